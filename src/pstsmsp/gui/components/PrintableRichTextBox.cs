/*
 * Renders a character range of the box's content onto a print page by sending message 0x0439 to
 * its own window along with a marshalled structure. FormatRange scales the page and margin bounds,
 * takes the HDC from the print Graphics, and copies the structure into unmanaged memory for the
 * call. It then frees that memory, releases the HDC and returns the message result as an int.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

/// <summary>
/// 拡張 RichTextBox を提供します。
/// </summary>
internal sealed class PrintableRichTextBox : RichTextBox
{
	private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// コントロールをSystem.Windows.Forms.Controlのサブクラスに転送するWin32関数
	/// を提供します。
	/// </summary>
	/// <param name="hWnd">メッセージを受信するメッセージ処理が割り当てられているウィンドウのハンドル</param>
	/// <param name="msg">送信するメッセージ</param>
	/// <param name="wParam">メッセージの処理に追加の情報を提供する整数。この整数のパラメータは、メッセージによって異なる</param>
	/// <param name="lParam">メッセージの処理に追加の情報を提供する整数。この整数のパラメータは、メッセージによって異なる</param>
	/// <returns>メッセージによって異なる値</returns>
	[DllImport("User32.dll", CharSet=CharSet.Auto)]
	internal static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

	/// <summary>
	/// コンストラクタ
	/// </summary>
	internal PrintableRichTextBox()
	{
		InitializeComponent();
		// Turns off automatic URL detection for every instance.
		DetectUrls = false;
	}

	protected override void Dispose(bool disposing)
	{
		if( disposing ) {
			if (components != null) {
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	#region コンポーネント デザイナで生成されたコード 
	/// <summary>
	/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
	/// コード エディタで変更しないでください。
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
	}
	#endregion

	/// <summary>
	/// 指定したDC(デバイスコンテキスト）に対して、テキストを更新する
	/// </summary>
	/// <param name="charFrom">文字列の範囲の開始位置</param>
	/// <param name="charTo">文字列の範囲の終了位置</param>
	/// <param name="e">印刷イベント</param>
	/// <returns>システムコール</returns>
	internal int FormatRange(int charFrom, int charTo, PrintPageEventArgs e)
	{
		// charFrom and charTo go into the structure unchecked.
		CharRange range = new CharRange();
		range.Min = charFrom;
		range.Max = charTo;

		PrintRect marginRect = new PrintRect();
		Rectangle marginBounds = e.MarginBounds;
		// Each edge of the bounds, which are in hundredths of an inch, is multiplied by 14.40 and
		// rounded to an int; a Left of 100 becomes 1440 and a Bottom of 1050 becomes 15120.
		marginRect.Top = Convert.ToInt32(marginBounds.Top * 14.40);
		marginRect.Bottom = Convert.ToInt32(marginBounds.Bottom * 14.40);
		marginRect.Left = Convert.ToInt32(marginBounds.Left * 14.40);
		marginRect.Right = Convert.ToInt32(marginBounds.Right * 14.40);

		PrintRect pageRect = new PrintRect();
		Rectangle pageBounds = e.PageBounds;
		pageRect.Top = Convert.ToInt32(pageBounds.Top * 14.40);
		pageRect.Bottom = Convert.ToInt32(pageBounds.Bottom * 14.40);
		pageRect.Left = Convert.ToInt32(pageBounds.Left * 14.40);
		pageRect.Right = Convert.ToInt32(pageBounds.Right * 14.40);

		// GetHdc locks the Graphics until ReleaseHdc below, so nothing may draw through e.Graphics
		// in between.
		IntPtr hdc = e.Graphics.GetHdc();
		FormatRangeData fr = new FormatRangeData();
		fr.Range = range;
		fr.Hdc = hdc;
		// The same printer DC serves as both the rendering DC and the target DC.
		fr.HdcTarget = hdc;
		fr.MarginRect = marginRect;
		fr.PageRect = pageRect;

		// システム関数へ処理を依頼するために使用するポインタ
		IntPtr wParam = new IntPtr(1);
		// The buffer is sized from the structure's marshalled size. StructureToPtr is passed false
		// because the fresh buffer holds no earlier structure to free.
		IntPtr lParam = Marshal.AllocCoTaskMem(Marshal.SizeOf( fr ) );
		Marshal.StructureToPtr( fr, lParam, false );
		IntPtr ret = SendMessage(this.Handle, 0x0439, wParam, lParam);
		// SendMessage is synchronous, so the buffer can be freed as soon as it returns.
		Marshal.FreeCoTaskMem(lParam);
		e.Graphics.ReleaseHdc(hdc);
		return ret.ToInt32();
	}

	// 整数の範囲指定
	[StructLayout(LayoutKind.Sequential)]
	private struct CharRange
	{
		internal int Min;
		internal int Max;
	}

	[StructLayout(LayoutKind.Sequential)]
	private struct PrintRect
	{
		internal int Left;
		internal int Top;
		internal int Right;
		internal int Bottom;
	}

	// フォーマット範囲の指定
	[StructLayout(LayoutKind.Sequential)]
	private struct FormatRangeData
	{
		/// <summary>
		/// The field order and types are the marshalled layout the window reads, so reordering or
		/// retyping any field changes what it receives.
		/// </summary>
		internal IntPtr Hdc;
		internal IntPtr HdcTarget;
		internal PrintRect MarginRect;
		internal PrintRect PageRect;
		internal CharRange Range;
	}
}
