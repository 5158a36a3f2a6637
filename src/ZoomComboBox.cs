/*
 * Combo box for a zoom percentage from 25 to 400, whose first item stands for auto-fit and reads
 * as -1. Enter saves the current text in Tag. Validating normalises typed input to a clamped "N%",
 * or restores the saved text when the input isn't plain digits. PopulateItems fills the list, and
 * GetZoomPercent and GetZoomFactor parse the current text.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// 表示倍率を選択するコンボボックスです。
/// </summary>
internal sealed class ZoomComboBox : ComboBox
{
	/// <summary>
	/// 必要なデザイナ変数です。
	/// </summary>
	private System.ComponentModel.IContainer components;
	/// <summary>
	/// 変数。機能しない項目を指定したときに、これで置き換えます。
	/// </summary>
	static internal readonly string AutoFitItem = "(サイズ)";
	/// <summary>
	/// 変数。「(サイズ)」の位置に格納されているアイテムのインデックス。
	/// </summary>
	static internal readonly int AutoFitIndex = 0;
	/// <summary>
	/// ZoomComboBox クラスの新しいインスタンスを初期化します。
	/// </summary>
	public ZoomComboBox()
		: base()
	{
		//
		// Windows フォーム デザイナ サポートに必要です。
		//
		InitializeComponent();

		this.ImeMode = System.Windows.Forms.ImeMode.Disable;
		// 文字数制限。サイズのコンボボックスは 5 文字に制限。
		this.MaxLength = 5;
		// The initial text stands before any item exists, so SelectedIndex is -1 and GetNumber
		// parses this text, giving 100.
		this.Text = "100%";
	}

	/// <summary>
	/// 使用されているすべてのリソースをクリーンアップします。
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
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
		this.SuspendLayout();
		// 
		// ZoomComboBox
		// 
		this.Validating += new System.ComponentModel.CancelEventHandler(this.ZoomComboBox_Validating);
		this.Enter += new System.EventHandler(this.ZoomComboBox_Enter);
		this.ResumeLayout(false);
	}
	#endregion

	#region メソッド
	/// <summary>
	/// コンボボックスに設定されている数値を取得します。
	/// </summary>
	/// <returns></returns>
	public int GetZoomPercent()
	{
		return this.GetNumber();
	}

	/// <summary>
	/// コンボボックスに値を設定します。設定できる値は 25 から 400 の範囲。
	/// </summary>
	/// <param name="value"></param>
	public void SetZoomPercent(int value)
	{
		// Clamps into 25 to 400, e.g. 10 shows "25%" and 500 shows "400%". Only Text is set, not
		// SelectedIndex.
		int percent = value;
		if (percent < 25)
		{
			percent = 25;
		}
		if (400 < percent)
		{
			percent = 400;
		}
		this.Text = percent.ToString() + "%";
	}

	/// <summary>
	/// コンボボックスに設定されている数値を 0.0 での計算の値として取得します。
	/// </summary>
	/// <returns></returns>
	internal double GetZoomFactor()
	{
		// Example: "150%" gives 1.5. With the auto-fit item selected, GetNumber gives -1, so the
		// factor is -0.01.
		return System.Convert.ToDouble(this.GetNumber()) / 100;
	}

	/// <summary>
	/// 初期化します。
	/// </summary>
	internal void PopulateItems()
	{
		// Skipped in design mode so the designer doesn't store the items.
		if (this.DesignMode)
		{
			return;
		}
		// 項目の初期化
		this.Items.Clear();
		// 選択の項目
		this.Items.Add(AutoFitItem);
		// Items are added in this order, not sorted: 75% and 150% come after 400%.
		this.Items.Add("25%");
		this.Items.Add("50%");
		this.Items.Add("100%");
		this.Items.Add("200%");
		this.Items.Add("300%");
		this.Items.Add("400%");
		this.Items.Add("75%");
		this.Items.Add("150%");
		// The list starts on the auto-fit item, which makes GetNumber return -1 until another
		// value is chosen.
		this.SelectedIndex = AutoFitIndex;
	}
	/// <summary>
	/// コンボボックスに設定されている数値を整数値で取得します。
	/// </summary>
	/// <returns></returns>
	private int GetNumber()
	{
		// The index check comes first, so the auto-fit text is never parsed.
		if (AutoFitIndex == this.SelectedIndex)
		{
			// (サイズ)が選択されていたら
			return -1;
		}
		// Only spaces and trailing '%' are removed; Convert.ToInt32 throws FormatException on any
		// other non-numeric text.
		string str = this.Text.Trim();
		str = str.TrimEnd('%');
		return System.Convert.ToInt32(str);
	}

	#endregion

	#region ユーザー操作に関するイベント
	/// <summary>
	/// フォーカスが取得されたときに発生します。
	/// </summary>
	private void ZoomComboBox_Enter(object sender, EventArgs e)
	{
		// Saves the text at focus time so Validating can put it back after bad input.
		this.Tag = this.Text;
	}

	/// <summary>
	/// 検証が完了したときに発生します。
	/// </summary>
	private void ZoomComboBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
	{
		string str = this.Text.Trim();
		if (AutoFitItem == str)
		{
			return;	// 設定しない
		}
		// Turns a full-width percent sign into '%' so the trim below removes it.
		str = str.Replace('％', '%');
		str = str.TrimEnd('%');
		str = str.TrimEnd();
		// Input must be one or more ASCII digits after the sign is trimmed; "12a" puts back the
		// saved text.
		if (System.Text.RegularExpressions.Regex.IsMatch(str, "^[0-9]+$") == false)
		{
			this.Text = this.Tag.ToString();
			return;
		}
		if (str.Equals(string.Empty))
		{
			// 空なら直前のまま
			this.Text = this.Tag.ToString();
			return;
		}
		// Examples: "700" becomes "400%", "7" becomes "25%" and "150" becomes "150%".
		int percent = System.Convert.ToInt32(str);
		if (percent < 25)
		{
			percent = 25;
		}
		if (400 < percent)
		{
			percent = 400;
		}
		this.Text = percent.ToString() + "%";
	}
	#endregion
}
