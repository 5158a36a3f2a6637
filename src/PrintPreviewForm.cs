/*
 * Shows a print preview of either a chart's PrintDocument or a plain-text document it builds and
 * paginates, with two interchangeable toolbars picked by SetToolbarMode. Callers set the fields
 * through the Set methods before the form loads. preview_Load then picks the document, and
 * OrigInitializeComponent attaches it to the preview and resets paging to page 1 of 1. For text,
 * the BeginPrint and PrintPage handlers walk printContentText through the shared textPosition and
 * textPageCount, and EndPrint turns the final count into the page limits. Zoom and page input from
 * both toolbars, keys and the mouse wheel ends in previewControl's Zoom, AutoZoom and StartPage.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms.DataVisualization.Charting;

/// <summary>
/// 印刷プレビューのフォーム
/// </summary>
public sealed class PrintPreviewForm : Form
{
	//--------------------------------------------
	private struct ScrollInfo
	{ 
		/// <summary>
		/// Byte size of this struct, which OnMouseWheel fills with Marshal.SizeOf before
		/// GetScrollInfo. The fields follow the native SCROLLINFO order, and the by-ref calls
		/// depend on that order.
		/// </summary>
		public int  Size;	//  UINT
		public ScrollInfoMask Mask; // UINT 
		public int  Min;	// int 
		public int  Max;	// int 
		public uint Page;	// UINT 
		/// <summary>
		/// Thumb position that OnMouseWheel reads, shifts and writes back.
		/// </summary>
		public int  Position; // int 
		public int  TrackPosition; // int 
	}

	/// <summary>
	/// Chooses which scroll bar of a window the scroll info calls act on; only SB_VERT is used
	/// here.
	/// </summary>
	private enum ScrollBarKind
	{
		SB_HORZ = 0,
		SB_VERT = 1,
	}

	/// <summary>
	/// Flags for ScrollInfo.Mask that tell the API which fields to read or write. OnMouseWheel uses
	/// SIF_POS alone, so only Position is exchanged.
	/// </summary>
	private enum ScrollInfoMask
	{
		SIF_RANGE = 0x0001,
		SIF_PAGE  = 0x0002,
		SIF_POS   = 0x0004,
		SIF_DISABLENOSCROLL = 0x0008,
		SIF_TRACKPOS = 0x0010,
		SIF_ALL = (SIF_RANGE | SIF_PAGE | SIF_POS | SIF_TRACKPOS),
	}

	// 縦スクロールメッセージ
	private static readonly uint WM_VSCROLL = 0x0115;
	/// <summary>
	/// Scroll code that goes in the low word of WM_VSCROLL's wParam, with the new position in the
	/// high word.
	/// </summary>
	private static readonly uint SB_THUMBPOSITION = 4;

	/// <summary>
	/// ズームボタンで変更する倍率（％）
	/// </summary>
	private const int ZOOM_STEP = 25;
	
	/// <summary>
	/// Array overload of SendMessage, used for EM_SETTABSTOPS, whose lParam points to an int array
	/// of tab stops.
	/// </summary>
	[DllImport("User32.dll", EntryPoint = "SendMessage")]
	private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, int wParam, int[] lParam);

	[DllImport("user32.dll", EntryPoint = "SetScrollInfo")]
	private static extern int SetScrollInfo(IntPtr hwnd, ScrollBarKind fnBar, ref ScrollInfo lpsi, bool fRedraw); 

	[DllImport("user32.dll", EntryPoint = "GetScrollInfo")]
	private static extern int GetScrollInfo(IntPtr hwnd, ScrollBarKind fnBar, ref ScrollInfo lpsi); 

	/// <summary>
	/// Posts WM_VSCROLL so the preview control moves its content to the position just set on its
	/// scroll bar.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "PostMessage")]
	private static extern bool PostMessage(
		IntPtr hWnd, // 送信先ウィンドウのハンドル
		UInt32 Msg,  // メッセージ
		IntPtr wParam, // メッセージの最初のパラメータ
		IntPtr lParam  // メッセージの 2 番目のパラメータ
		);

	//--------------------------------------------


	private Chart grapher;

	/// <summary>
	/// Receives the content as RTF from SetContentText and SetRtfSource, and takes its font from
	/// SetBodyFont; SetRtfSource copies its plain text back into printContentText.
	/// </summary>
	private PrintableRichTextBox printRichTextBox;


	/// <summary>
	/// ダミーRichTextBox。タブ位置を設定したRTFを作るために使用する。
	/// </summary>
	private System.Windows.Forms.RichTextBox dummyRichTextBox;

	/// <summary>
	/// 総ページ数
	/// </summary>
	int pageCount;

	/// <summary>
	/// 現在ページ番号
	/// </summary>
	int currentPage;

	/// <summary>
	/// プレビュー・ダイアログClassオブジェクト。
	/// </summary>
	PrintDocument printDocument;

	/// <summary>
	/// 印刷用紙サイズ
	/// </summary>
	PaperKind printPaperKind;

	/// <summary>
	/// 印刷の縦横
	/// </summary>
	bool printPaperLandscape;

	/// <summary>
	/// ドキュメント名
	/// </summary>
	string documentName;

	/// <summary>
	/// 印刷文字の大きさ
	/// </summary>
	FontMode printFontMode;

	/// <summary>
	/// 印刷文章（テキスト）
	/// </summary>
	string printContentText;

	/// <summary>
	/// 文字フォント
	/// </summary>
	System.Drawing.Font printFont;

	/// <summary>
	/// 印刷天地マージン
	/// </summary>
	System.Drawing.Printing.Margins printPaperMargins;

	/// <summary>
	/// 印刷文章（RTF）
	/// </summary>
	string printRTF;

	/// <summary>
	/// 印刷のタブスペース
	/// </summary>
	int printTabSpace;

	/// <summary>
	/// 印刷行書式
	/// </summary>
	Alignment printAlignment;

	/// <summary>
	/// 印刷ヘッダ文字列
	/// </summary>
	string printHeaderText;

	/// <summary>
	/// 印刷左マージン
	/// </summary>
	float printLeftMargin;

	/// <summary>
	/// 印刷フッタ文字列
	/// </summary>
	string printFooterText;

	/// <summary>
	/// 印刷上マージン
	/// </summary>
	float printTopMargin;

	/// <summary>
	/// 印刷右マージン
	/// </summary>
	float printRightMargin;

	/// <summary>
	/// ステータス文字列
	/// </summary>
	string printStatusText;

	/// <summary>
	/// 印刷下マージン
	/// </summary>
	float printBottomMargin;

	/// <summary>
	/// 印刷行間
	/// </summary>
	float printLineSpacing;

	/// <summary>
	/// ツールバーボタン表示モード
	/// </summary>
	ToolbarMode toolButtonMode;

	/// <summary>
	/// Ctrlキーが押下されているかどうか
	/// </summary>
	bool isKeyDownCtrl;

	/// <summary>
	/// 印刷文章（テキスト）の次に印刷する文字位置
	/// </summary>
	int textPosition;

	/// <summary>
	/// 印刷文章（テキスト）を印刷したページ数
	/// </summary>
	int textPageCount;

	//----------------------------------------

	private System.ComponentModel.IContainer components;

	/// <summary>
	/// プレビュー本体
	/// </summary>
	private System.Windows.Forms.PrintPreviewControl previewControl;

	/// <summary>
	/// プレビュー用の標準ツールバー
	/// </summary>
	private System.Windows.Forms.ToolStrip toolStripActiveReports;

	private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
	private System.Windows.Forms.ToolStripButton print;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
	private System.Windows.Forms.ToolStripButton zoomIn;
	private System.Windows.Forms.ToolStripComboBox toolStripZoomComboBox;
	private System.Windows.Forms.ToolStripButton zoomOut;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
	private System.Windows.Forms.ToolStripButton GotoFirstPage;
	private System.Windows.Forms.ToolStripButton gotoPriorPage;
	private System.Windows.Forms.ToolStripTextBox pageTextBox;
	private System.Windows.Forms.ToolStripLabel pageCountLabel;
	private System.Windows.Forms.ToolStripButton gotoNextPage;
	private System.Windows.Forms.ToolStripButton gotoLastPage;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
	private System.Windows.Forms.ToolStripButton setting;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
	private System.Windows.Forms.ToolStripButton closeToolButton;
	/// <summary>
	/// Image source for the ToolStrip buttons, looked up by the keys set in InitializeComponent.
	/// </summary>
	private System.Windows.Forms.ImageList imageList1;

	/// <summary>
	/// プレビュー用のオリジナルツールバー
	/// </summary>
	private System.Windows.Forms.Panel panelPreviewOriginal;
	private System.Windows.Forms.Panel panelClose;
	private System.Windows.Forms.Button closeButton;
	
	/// <summary>
	/// ページ設定を行うオリジナルツールバーのボタン
	/// </summary>
	private System.Windows.Forms.Panel panelSetting;
	private System.Windows.Forms.Button settingButton;
	/// <summary>
	/// プレビューのページ位置を表示するオリジナルツールバーのボックス
	/// </summary>
	private System.Windows.Forms.Panel panelPage;
	private System.Windows.Forms.Button priorPageButton;
	private System.Windows.Forms.Button nextPageButton;
	/// <summary>
	/// Page box of the panel toolbar. SetLastPage and SetPage keep it in step with pageCount and
	/// currentPage, and its Validated event jumps to the typed page.
	/// </summary>
	private PageNumberBox pageNumberBox;

	/// <summary>
	/// プレビューの拡大倍率を表示するオリジナルツールバーのズームボックス
	/// </summary>
	private System.Windows.Forms.Panel panelZoom;
	private System.Windows.Forms.Button zoomInButton;
	private System.Windows.Forms.Button zoomOutButton;
	private System.Windows.Forms.Panel panelPrint;
	private System.Windows.Forms.Button printButton;
	/// <summary>
	/// One-pixel line docked under the panel toolbar.
	/// </summary>
	private System.Windows.Forms.Panel panel3;

	/// <summary>
	/// フォーム初期設定
	/// </summary>
	public PrintPreviewForm()
	{
		//
		// Windows フォーム デザイナ サポートに必要です。
		//
		InitializeComponent();
		toolStripActiveReports.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;

		pageCount = 0;
	
		// ページ番号
		currentPage = 0;

		// 用紙サイズ
		printPaperKind = PaperKind.A4;

		//-------------------------------------
		printPaperLandscape = false;
		//-------------------------------------

		// ドキュメント名
		documentName = AppConstants.AppTitle;

		//--------------------------------
		// とりあえず初期値を代入
		//--------------------------------

		// 印刷文字列
		printContentText = string.Empty;
		printRTF = string.Empty;

		// 印刷のタブスペース
		printTabSpace = 4;

		// 印刷行書式
		printAlignment = default(Alignment);

		// ヘッダ・フッタ・マージン
		printHeaderText = string.Empty;
		printLeftMargin = 30f;
		printFooterText = string.Empty;
		printTopMargin = 30f;
		printRightMargin = 30f;
		printStatusText = string.Empty;
		printBottomMargin = 30f;
		printLineSpacing = 30f;

		// Must follow InitializeComponent because it toggles the two toolbar containers; OFF shows
		// the ToolStrip and hides the button panel.
		this.SetToolbarMode(ToolbarMode.TOOL_BUTTON_MODE_OFF);

		// Created here and added to components so that Dispose releases them along with the
		// designer-made image list.
		printRichTextBox = new PrintableRichTextBox();
		dummyRichTextBox = new System.Windows.Forms.RichTextBox();
		components.Add(printRichTextBox);
		components.Add(dummyRichTextBox);

		// オリジナルツールバーのイベント
		closeButton.Click += new System.EventHandler(Close_Click);
		// The panel toolbar buttons share the handlers that InitializeToolStrip gives the
		// ToolStrip buttons, so both toolbars behave alike.
		settingButton.Click += new System.EventHandler(PageSetup_Click);
		priorPageButton.Click += new System.EventHandler(PriorPage_Click);
		nextPageButton.Click += new System.EventHandler(NextPage_Click);
		zoomInButton.Click += new System.EventHandler(ZoomIn_Click);
		zoomOutButton.Click += new System.EventHandler(ZoomOut_Click);
		printButton.Click += new System.EventHandler(PrintButton_Click);
		// The page box and zoom box act on Validated, which fires when focus leaves them, not on
		// each keystroke.
		pageNumberBox.Validated += new System.EventHandler(PageNumberBox_Validated);
		zoomComboBox.SelectedIndexChanged += new System.EventHandler(ZoomComboBox_SelectedIndexChanged);
		zoomComboBox.Validated += new System.EventHandler(ZoomComboBox_Validated);
		previewControl.Click += new System.EventHandler(PreviewControl_Click);
		// Choosing the document and setting up the toolbar wait for Load, so Set calls made after
		// construction are already in place.
		this.Load += new System.EventHandler(preview_Load);

		documentName = AppConstants.AppTitle;
	}

	/// <summary>
	/// プレビューがクリックされたときはページ番号を確定する
	/// </summary>
	private void PreviewControl_Click(object sender, System.EventArgs e)
	{
		// Moves focus to the ToolStrip page box and commits its text, so a page number that was
		// typed but not confirmed takes effect when the preview is clicked.
		pageTextBox.Focus();
		this.ApplyPageText();
	}

	/// <summary>
	/// 印刷するグラフを取得
	/// </summary>
	internal Chart GetChart()
	{
		return grapher;
	}

	/// <summary>
	/// 印刷するグラフを設定
	/// </summary>
	internal void SetChart(Chart chart)
	{
		// If set before Load, preview_Load previews this chart's document in landscape instead of
		// the text document.
		grapher = chart;
	}

	/// <summary>
	/// 総ページ数を取得
	/// </summary>
	internal int GetPageCount()
	{
		return pageCount;
	}

	/// <summary>
	/// 総ページ数を設定
	/// </summary>
	internal void SetPageCount(int value)
	{
		// Updates the panel page box limit and the ToolStrip label together so that both toolbars
		// show the same total. ApplyPageText and the next/last buttons clamp against this value.
		pageCount = value; 
		pageNumberBox.SetLastPage(pageCount);
		pageCountLabel.Text = "総頁数/" + pageCount.ToString() + "頁まで"; 
	}

	/// <summary>
	/// プレビューの現在ページ数を取得
	/// </summary>
	internal int GetCurrentPage()
	{
		return currentPage;
	}

	/// <summary>
	/// プレビューの現在ページ数を設定
	/// </summary>
	internal void SetCurrentPage(int value)
	{
		// currentPage is 1-based while PrintPreviewControl.StartPage is 0-based, so page 3 sets
		// StartPage 2. Button enabling is left to UpdatePageChangeButton, which callers run
		// afterwards.
		currentPage = value; 
		pageNumberBox.SetPage(currentPage);
		previewControl.StartPage = currentPage - 1;

		// ページ番号
		pageTextBox.Text = currentPage.ToString();
	}

	/// <summary>
	/// プレビュー・ダイアログ・オブジェクトを取得
	/// </summary>
	internal PrintDocument GetDocument()
	{
		return printDocument;
	}

	/// <summary>
	/// プレビュー・ダイアログ・オブジェクトを設定
	/// </summary>
	internal void SetDocument(PrintDocument value)
	{
		// On Load, OrigInitializeComponent replaces the document again with the one preview_Load
		// picks.
		printDocument = value;
		previewControl.Document = printDocument;
	}

	/// <summary>
	/// 印刷用紙サイズを取得
	/// </summary>
	internal PaperKind GetPaperKind()
	{
		return printPaperKind;
	}

	/// <summary>
	/// 印刷用紙サイズを設定
	/// </summary>
	internal void SetPaperKind(PaperKind value)
	{
		// Read only by CreateTextDocument, so it affects the text document and not a chart's
		// document.
		printPaperKind = value;
	}

	/// <summary>
	/// 印刷の縦横を取得<br/>
	/// false:縦<br/>
	/// true :横
	/// </summary>
	internal bool GetLandscape()
	{
		return printPaperLandscape;
	}

	/// <summary>
	/// 印刷の縦横を設定
	/// </summary>
	internal void SetLandscape(bool value)
	{
		// Applied in OrigInitializeComponent; preview_Load forces true when a chart is set.
		printPaperLandscape = value;
	}

	/// <summary>
	/// ドキュメント名を取得
	/// </summary>
	internal string GetDocumentName()
	{
		return documentName;
	}

	/// <summary>
	/// ドキュメント名を設定
	/// </summary>
	internal void SetDocumentName(string value)
	{
		// Becomes the name of the text document's PrintDocument; the constructor defaults it to
		// the application title.
		documentName = value;
	}

	/// <summary>
	/// 印刷文字の大きさを取得
	/// </summary>
	internal FontMode GetFontMode()
	{
		return printFontMode;
	}

	/// <summary>
	/// 印刷文字の大きさを設定
	/// </summary>
	internal void SetFontMode(FontMode value)
	{
		// Set this before SetBodyFont, which applies the font to the text boxes only in the
		// ichinji mode.
		printFontMode = value; 
	}

	/// <summary>
	/// 印刷文字列（テキスト）を取得
	/// </summary>
	internal string GetContentText()
	{
		return printContentText;
	}

	/// <summary>
	/// 印刷文字列（テキスト）を設定し、タブ位置を反映したRTFにする
	/// </summary>
	internal void SetContentText(string value)
	{
		printContentText = value;
		// Builds RTF through the hidden box: the plain text goes in, tab stops are set on that
		// box, and its Rtf is copied to the printable box. Setting the tab stops reads the box's
		// Handle, which creates its window if none exists yet.
		dummyRichTextBox.Text = printContentText;
		this.ApplyTabStops();
		printRichTextBox.Rtf = dummyRichTextBox.Rtf;
	}

	/// <summary>
	/// 印刷文字フォントを取得
	/// </summary>
	internal System.Drawing.Font GetBodyFont()
	{
		return printFont;
	}

	/// <summary>
	/// 印刷文字フォントを設定
	/// </summary>
	internal void SetBodyFont(System.Drawing.Font value)
	{
		printFont = value;
		// In other font modes the font is only stored. TextDocument_PrintPage still draws with it,
		// falling back to the form font when it is null.
		if(printFontMode == FontMode.ichinji)
		{
			// テキストボックスへ設定
			dummyRichTextBox.Font = printFont;
			printRichTextBox.Font = printFont;
			
			// 選択文字へ設定
			dummyRichTextBox.SelectionFont = printFont;
			printRichTextBox.SelectionFont = printFont;
		}
	}

	/// <summary>
	/// 印刷天地マージンを取得
	/// </summary>
	internal System.Drawing.Printing.Margins GetMargins()
	{
		return printPaperMargins;
	}

	/// <summary>
	/// 印刷天地マージンを設定
	/// </summary>
	internal void SetMargins(System.Drawing.Printing.Margins value)
	{
		// CreateTextDocument copies this to the text document's DefaultPageSettings when it is not
		// null; a chart document does not use it.
		printPaperMargins = value;
	}

	/// <summary>
	/// 印刷文字列（RTF）を取得
	/// </summary>
	internal string GetRtfSource()
	{
		return printRTF;
	}

	/// <summary>
	/// 印刷文字列（RTF）を設定
	/// </summary>
	internal void SetRtfSource(string value)
	{
		// Null becomes empty so that the RichTextBox assignments below always receive a string.
		printRTF = value;
		if(printRTF == null) 
		{
			printRTF = string.Empty;
		}

		// RTFとして読めない場合はテキストとして設定する
		try
		{
			// Setting Rtf throws ArgumentException for text that is not valid RTF, and the catch
			// then loads it as plain text, so ordinary strings are accepted too.
			printRichTextBox.Rtf = printRTF;
		} 
		catch
		{
			// Either way, the box's plain text then replaces printContentText, which is what the
			// text document prints.
			printRichTextBox.Text = printRTF;
		}

		// 印刷するのはその文字列
		printContentText = printRichTextBox.Text;
	}

	/// <summary>
	/// 印刷のタブスペースを取得
	/// </summary>
	internal int GetTabStops()
	{
		return printTabSpace;
	}

	/// <summary>
	/// 印刷のタブスペースを設定
	/// </summary>
	internal void SetTabStops(int value)
	{
		// Only stored here. It takes effect in ApplyTabStops on the next SetContentText, and in
		// the tab width drawn by TextDocument_PrintPage.
		printTabSpace = value;
	}

	/// <summary>
	/// 印刷行書式を取得
	/// </summary>
	internal Alignment GetPrintAlignment()
	{
		return printAlignment;
	}

	/// <summary>
	/// 印刷行書式を設定
	/// </summary>
	internal void SetPrintAlignment(Alignment value)
	{
		printAlignment = value;
	}

	/// <summary>
	/// 印刷ヘッダ文字列を取得
	/// </summary>
	internal string GetHeaderText()
	{
		return printHeaderText;
	}

	/// <summary>
	/// 印刷ヘッダ文字列を設定
	/// </summary>
	internal void SetHeaderText(string value)
	{
		// Drawn at the top of every text page when non-empty, using two line heights.
		printHeaderText = value;
	}

	/// <summary>
	/// 印刷左マージンを取得
	/// </summary>
	internal float GetLeftMargin()
	{
		return printLeftMargin;
	}

	/// <summary>
	/// 印刷左マージンを設定
	/// </summary>
	internal void SetLeftMargin(float value)
	{
		printLeftMargin = value;
	}

	/// <summary>
	/// 印刷フッタ文字列を取得
	/// </summary>
	internal string GetFooterText()
	{
		return printFooterText;
	}

	/// <summary>
	/// 印刷フッタ文字列を設定
	/// </summary>
	internal void SetFooterText(string value)
	{
		// Drawn near the bottom of every text page when non-empty, reserving two line heights.
		printFooterText = value;
	}

	/// <summary>
	/// 印刷上マージンを取得
	/// </summary>
	internal float GetTopMargin()
	{
		return printTopMargin;
	}

	/// <summary>
	/// 印刷上マージンを設定
	/// </summary>
	internal void SetTopMargin(float value)
	{
		printTopMargin = value;
	}

	/// <summary>
	/// 印刷右マージンを取得
	/// </summary>
	internal float GetRightMargin()
	{
		return printRightMargin;
	}

	/// <summary>
	/// 印刷右マージンを設定
	/// </summary>
	internal void SetRightMargin(float value)
	{
		printRightMargin = value;
	}

	/// <summary>
	/// ステータス文字列を取得
	/// </summary>
	internal string GetStatusText()
	{
		return printStatusText;
	}

	/// <summary>
	/// ステータス文字列を設定
	/// </summary>
	internal void SetStatusText(string value)
	{
		printStatusText = value;
	}

	/// <summary>
	/// 印刷下マージンを取得
	/// </summary>
	internal float GetBottomMargin()
	{
		return printBottomMargin;
	}

	/// <summary>
	/// 印刷下マージンを設定
	/// </summary>
	internal void SetBottomMargin(float value)
	{
		printBottomMargin = value;
	}

	/// <summary>
	/// 印刷行間を取得
	/// </summary>
	internal float GetLineSpacing()
	{
		return printLineSpacing;
	}

	/// <summary>
	/// 印刷行間を設定
	/// </summary>
	internal void SetLineSpacing(float value)
	{
		// Percentage of the font height added to each line's advance: 30 with a 40-unit font gives
		// 52.
		printLineSpacing = value;
	}

	/// <summary>
	/// ツールバーボタン表示モードを取得
	/// </summary>
	internal ToolbarMode GetToolbarMode()
	{
		return toolButtonMode;
	}

	/// <summary>
	/// ツールバーボタン表示モードを設定
	/// </summary>
	internal void SetToolbarMode(ToolbarMode value)
	{
		toolButtonMode = value;
		
		// ON shows the panel of buttons and hides the ToolStrip; any other value does the reverse.
		// ZoomIn_Click and ZoomOut_Click read this mode to decide which combo box holds the
		// current zoom.
		if(toolButtonMode == ToolbarMode.TOOL_BUTTON_MODE_ON)
		{
			// オリジナルのツールバーを表示
			panelPreviewOriginal.Visible = true;

			// 標準のツールバーを非表示
			toolStripActiveReports.Visible = false;
			return;
		}

		// オリジナルのツールバーを非表示
		panelPreviewOriginal.Visible = false;
		
		// 標準のツールバーを表示
		toolStripActiveReports.Visible = true;
	}

	/// <summary>
	/// 表示データの処理
	/// フォームが表示されたときの処理。
	/// </summary>
	private void preview_Load(object sender, System.EventArgs e)
	{
		// Skips all setup inside the designer, where no document is built.
		if(this.DesignMode) return;

		try
		{
			//--------------------------------------
			// プレビュー表示データ
			//--------------------------------------
			
			// プレビューダイアログで表示するデータを取得
			PrintDocument doc;
			// A chart takes priority over text. Its own PrintDocument is used and the page is
			// forced to landscape, overriding SetLandscape.
			if(grapher == null)
			{
				// グラフが無ければ印刷文章（テキスト）
				doc = this.CreateTextDocument();
			}
			else
			{
				doc = grapher.Printing.PrintDocument;
				printPaperLandscape = true;
			}
			
			Visible = false;

			// Attaches the document, hooks EndPrint and resets paging to 1 of 1. The real text
			// page total arrives when the preview's print run ends.
			this.OrigInitializeComponent(doc);

			// ツールバーの初期設定
			this.InitializeToolStrip();

			//--------------------------
			// キー押下状態とするか
			//--------------------------
			this.KeyPreview = true;

			// プレビューのフォーカス破棄
			previewControl.TabStop = false;
		}
		catch(Exception ex)
		{
			// A failure in choosing or wiring the document is shown to the user instead of leaving
			// Load as an exception.
			ErrorReporter.ShowError(this, ex);
		}
	}

	/// <summary>
	/// Shared setup for preview_Load and PrintWithDialog. Null text fields become empty strings so
	/// TextDocument_PrintPage can read their Length, and the panel zoom box is filled. The given
	/// document then becomes the current one, with the chosen orientation, its EndPrint hooked and
	/// paging reset to page 1.
	/// </summary>
	private void OrigInitializeComponent(PrintDocument document)
	{
		// NULLは空データに変更
		if( documentName == null)
		{
			documentName = string.Empty;
		}
		if( printContentText == null)
		{
			printContentText = string.Empty;
		}
		if( printRTF == null)
		{
			printRTF = string.Empty;
		}
		if( printHeaderText == null)
		{
			printHeaderText = string.Empty;
		}
		if( printFooterText == null)
		{
			printFooterText = string.Empty;
		}
		if( printStatusText == null)
		{
			printStatusText = string.Empty;
		}

		// ズーム倍率の選択肢
		zoomComboBox.PopulateItems();

		//------------------
		// 印刷オブジェクト
		//------------------
		this.printDocument = document;
		printDocument.DefaultPageSettings.Landscape = printPaperLandscape;		// 印刷縦横
	
		previewControl.Document = printDocument;

		// 印刷リスナ
		printDocument.EndPrint += new PrintEventHandler(PrintDocument_EndPrint);
		
		// 最大ページ数、および現在表示中のページ数　設定
		this.SetPageCount(1);
		this.SetCurrentPage(1);
	}

	/// <summary>
	/// 印刷が終了したときに発生するイベント
	/// </summary>
	private void PrintDocument_EndPrint(object sender, PrintEventArgs e)
	{
		// Only the text document counts pages in textPageCount, so for a chart the total stays as
		// set. After a text run the count becomes the page total, and currentPage is pulled back
		// if it now lies past the end; for example, page 5 of a text that shrank to 3 pages
		// becomes page 3.
		if(0 < textPageCount)
		{
			// 印刷文章（テキスト）は印刷したページ数が総ページ数
			this.SetPageCount(textPageCount);
			if(pageCount < currentPage)
			{
				this.SetCurrentPage(pageCount);
			}
		}
		this.UpdatePageChangeButton();
	}

	/// <summary>
	/// 印刷文章（テキスト）を印刷するドキュメントを作成する
	/// </summary>
	private PrintDocument CreateTextDocument()
	{
		// Builds a new document on each call. Paper matching printPaperKind is chosen only if the
		// printer lists it; otherwise the printer's default size stays.
		PrintDocument document = new PrintDocument();
		document.DocumentName = documentName;
		foreach(PaperSize paperSize in document.PrinterSettings.PaperSizes)
		{
			if(paperSize.Kind == printPaperKind)
			{
				document.DefaultPageSettings.PaperSize = paperSize;
			}
		}
		if(printPaperMargins != null)
		{
			document.DefaultPageSettings.Margins = printPaperMargins;
		}
		// The handlers read the form's fields at print time, so later changes appear when the
		// preview is regenerated.
		document.BeginPrint += new PrintEventHandler(TextDocument_BeginPrint);
		document.PrintPage += new PrintPageEventHandler(TextDocument_PrintPage);
		return document;
	}

	/// <summary>
	/// 印刷文章（テキスト）を先頭から印刷し直す
	/// </summary>
	private void TextDocument_BeginPrint(object sender, PrintEventArgs e)
	{
		// Each run, whether preview or real print, starts again from the first character with zero
		// pages counted, because the document is printed from its start each time.
		textPosition = 0;
		textPageCount = 0;
	}

	/// <summary>
	/// 印刷文章（テキスト）を1ページ印刷する。
	/// 天地マージンと上下左右マージンの内側の左上から、ヘッダ文字列・本文を折り返して並べ、フッタ文字列を下端に置く。
	/// 行の送りは文字の高さに行間（文字の高さに対する％）を足したもの。
	/// </summary>
	private void TextDocument_PrintPage(object sender, PrintPageEventArgs e)
	{
		// ページを指定した印刷では、FromPage より前のページは描かずに送り、ToPage で止める
		PrintDocument document = (PrintDocument)sender;
		// The page range applies only to a real print; the preview always lays out every page so
		// that navigation can reach all of them.
		bool somePages = document.PrinterSettings.PrintRange == PrintRange.SomePages && !document.PrintController.IsPreview;
		// A page before FromPage is laid out under an empty clip, so nothing appears but
		// textPosition advances exactly as on a printed page. With FromPage 3, pages 1 and 2 are
		// laid out invisibly inside one PrintPage call.
		bool skipped = somePages && textPageCount + 1 < document.PrinterSettings.FromPage;
		if(skipped)
		{
			e.Graphics.SetClip(RectangleF.Empty);
		}
		// Falls back to the form's font when no body font was set.
		System.Drawing.Font font = (printFont != null) ? printFont : this.Font;
		Rectangle margin = e.MarginBounds;
		// The text area is the page's margin rectangle shrunk on each side by the extra inner
		// margins.
		RectangleF area = RectangleF.FromLTRB(margin.Left + printLeftMargin, margin.Top + printTopMargin, margin.Right - printRightMargin, margin.Bottom - printBottomMargin);
		// Line advance is the font height × (100 + spacing) / 100: a 40-unit font with spacing 30
		// gives 40 × 130 / 100 = 52.
		float lineHeight = font.GetHeight(e.Graphics) * (100f + printLineSpacing) / 100f;
		using(StringFormat format = new StringFormat(StringFormat.GenericTypographic))
		{
			// LineLimit stops MeasureString from counting a partly visible second line, so the
			// one-line box yields only the characters that fit on one row. MeasureTrailingSpaces
			// keeps spaces in the width.
			format.FormatFlags |= StringFormatFlags.LineLimit | StringFormatFlags.MeasureTrailingSpaces;
			// One repeating tab stop every printTabSpace widths of the digit 0: with a 10-unit "0"
			// and a setting of 4, tabs fall every 40 units.
			format.SetTabStops(0f, new float[] { e.Graphics.MeasureString("0", font, PointF.Empty, format).Width * printTabSpace });

			float top = area.Top;
			float bottom = area.Bottom;
			// The header takes one line plus a blank line, so the body starts two line heights
			// down.
			if(printHeaderText.Length != 0)
			{
				e.Graphics.DrawString(printHeaderText, font, Brushes.Black, new RectangleF(area.Left, top, area.Width, lineHeight), format);
				top += lineHeight * 2f;
			}
			// The footer sits one line above the bottom of the area, and the body stops a further
			// line above it.
			if(printFooterText.Length != 0)
			{
				bottom -= lineHeight;
				e.Graphics.DrawString(printFooterText, font, Brushes.Black, new RectangleF(area.Left, bottom, area.Width, lineHeight), format);
				bottom -= lineHeight;
			}

			// 1行ずつ、幅に収まる文字数で折り返す
			do
			{
				// Each pass takes the rest of the current source line, up to '\n' or the end of
				// the text, and drops a trailing '\r', so both CRLF and LF text work.
				int end = printContentText.IndexOf('\n', textPosition);
				if(end < 0)
				{
					end = printContentText.Length;
				}
				string line = printContentText.Substring(textPosition, end - textPosition).TrimEnd('\r');
				int fitted = line.Length;
				int lines;
				// An empty line draws nothing but still uses a line height; fitted stays 0, so the
				// position moves past its '\n'.
				if(line.Length != 0)
				{
					// 測るのは1行に入りうる文字数まで（文字の幅は高さの1/8以上）
					string head = line.Substring(0, Math.Min(line.Length, (int)(area.Width * 8f / font.GetHeight(e.Graphics)) + 1));
					// The measured prefix is capped at width × 8 / height + 1 characters: a width
					// of 650 and a height of 40 give at most 131. MeasureString then reports in
					// fitted how many of those fit on one row of the area.
					e.Graphics.MeasureString(head, font, new SizeF(area.Width, lineHeight), format, out fitted, out lines);
					// At least one character is taken per row, so a glyph wider than the area
					// still advances and the loop cannot stall.
					fitted = Math.Max(1, fitted);
					e.Graphics.DrawString(head.Substring(0, fitted), font, Brushes.Black, new RectangleF(area.Left, top, area.Width, lineHeight), format);
				}
				// If the line did not fit, the next row resumes at the first unfitted character;
				// otherwise it moves past the '\n'. At the end of the text, end + 1 is one past
				// Length, which the loop test also treats as finished.
				textPosition = (fitted < line.Length) ? textPosition + fitted : end + 1;
				top += lineHeight;
			}
			while(textPosition < printContentText.Length && top + lineHeight <= bottom);
		}
		// Counts every page laid out, skipped ones included, so textPageCount is the absolute page
		// number compared with FromPage and ToPage.
		textPageCount++;
		// More pages follow while text remains, except in a ranged print once ToPage is reached:
		// with ToPage 2, printing stops after the second page.
		e.HasMorePages = textPosition < printContentText.Length && !(somePages && document.PrinterSettings.ToPage <= textPageCount);
		if(skipped)
		{
			// A skipped page has drawn nothing, so this same call goes on to lay out the next page
			// on the same Graphics. The printer receives the first page that is not skipped.
			e.Graphics.ResetClip();
			if(e.HasMorePages)
			{
				this.TextDocument_PrintPage(sender, e);
			}
		}
	}

	/// <summary>
	/// 印刷する
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void PrintButton_Click(object sender, System.EventArgs e)
	{
		try
		{
			// ボタン変更
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			// 印刷画面を表示する
			if(this.ShowPrintDialog() == false) {
				// 印刷を取り止めて終了
				return;
			}

			// 印刷実行（プレビューの出力先を外してプリンタへ送り、プレビューを作り直す）
			printDocument.PrintController = new StandardPrintController();
			// StandardPrintController sends pages straight to the printer without a status dialog.
			// Its IsPreview is false, which turns on the range handling in TextDocument_PrintPage.
			printDocument.Print();
			// Regenerating the preview runs the document again from page 1, which also resets the
			// page total through EndPrint.
			previewControl.InvalidatePreview();
		}
		catch(Exception ex)
		{
			ErrorReporter.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// 印刷のズーム倍率を変更する(拡大)
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void ZoomIn_Click(object sender, System.EventArgs e)
	{
		try
		{
			// ボタン変更
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			// When the ToolStrip is showing, the panel zoom box first takes the ToolStrip's
			// selection so that both share one current zoom.
			if(toolButtonMode == ToolbarMode.TOOL_BUTTON_MODE_OFF)
			{
				zoomComboBox.SelectedIndex = toolStripZoomComboBox.SelectedIndex;
			}

			// 倍率表示
			Int32 zoomRatio = zoomComboBox.GetZoomPercent();
			
			// A negative percent stands for the auto-fit entry. Stepping from it starts at a fixed
			// 100% instead of the auto-fit size.
			if(zoomRatio < 0)
			{
				// 自動調整を解除
				previewControl.AutoZoom = false;
				zoomRatio = 100;
			} 
			else
			{
				// 25%増
				zoomRatio = zoomRatio + ZOOM_STEP;
			}

			// The panel box holds the new percent, for example 100 + 25 = 125, and converts it to
			// the factor given to the preview. The ToolStrip text is rebuilt from that factor, so
			// 1.25 shows as 125%.
			zoomComboBox.SetZoomPercent(zoomRatio);
			previewControl.Zoom = zoomComboBox.GetZoomFactor();

			// パーセント値にして表示
			toolStripZoomComboBox.Text = System.Convert.ToInt32(previewControl.Zoom * 100).ToString("n0") + "%";
		}
		catch
		{
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// オリジナルツールバーのズーム倍率が選択されたとき
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void ZoomComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		try
		{
			// ボタン変更
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			// A negative factor is the auto-fit choice and turns AutoZoom on; otherwise AutoZoom
			// is cleared before Zoom is set.
			if(zoomComboBox.GetZoomFactor() < 0d)
			{
				// 自動調整に設定
				previewControl.AutoZoom = true;
			} 
			else
			{
				previewControl.AutoZoom = false;
				previewControl.Zoom = zoomComboBox.GetZoomFactor();
			}
		}
		catch
		{
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// オリジナルツールバーのズーム倍率を確定する
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void ZoomComboBox_Validated(object sender, System.EventArgs e)
	{
		try
		{
			// ボタン変更
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			// Repeats the same mapping when focus leaves the panel zoom box, so a typed value
			// takes effect as well as a picked one.
			if(zoomComboBox.GetZoomFactor() < 0d)
			{
				// 自動調整に設定
				previewControl.AutoZoom = true;
			} 
			else
			{
				previewControl.AutoZoom = false;
				previewControl.Zoom = zoomComboBox.GetZoomFactor();
			}
		}
		catch
		{
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// 印刷のズーム倍率を変更する(縮小)
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void ZoomOut_Click(object sender, System.EventArgs e)
	{
		try
		{
			// ボタン変更
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			if(toolButtonMode == ToolbarMode.TOOL_BUTTON_MODE_OFF)
			{
				zoomComboBox.SelectedIndex = toolStripZoomComboBox.SelectedIndex;
			}

			// 倍率表示
			Int32 zoomRatio = zoomComboBox.GetZoomPercent();

			if(zoomRatio < 0)
			{
				// 自動調整を解除
				previewControl.AutoZoom = false;
				zoomRatio = 100;
			} 
			else
			{
				// 25%減
				zoomRatio = zoomRatio - ZOOM_STEP;
			}

			// Each click subtracts 25 points, so 100% becomes 75%, and starting from auto-fit
			// gives 100%.
			zoomComboBox.SetZoomPercent(zoomRatio);
			previewControl.Zoom = zoomComboBox.GetZoomFactor();

			// パーセント値にして表示
			toolStripZoomComboBox.Text = System.Convert.ToInt32(previewControl.Zoom * 100).ToString("n0") + "%";
		}
		catch
		{
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// 前ページに変更
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void PriorPage_Click(object sender, EventArgs e)
	{
		try
		{
			// ボタン変更
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			// Already on the first page, so nothing changes; the finally block still restores the
			// cursor.
			if(currentPage <= 1)
			{
				return;
			}

			// ページ数を引く
			this.SetCurrentPage(this.GetCurrentPage() - 1);
			this.UpdatePageChangeButton();
		}
		catch
		{
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// 指定ページに変更
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void PageNumberBox_Validated(object sender, System.EventArgs e)
	{
		try
		{
			// ボタン変更
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			// Uses whatever page the panel box reports; the ToolStrip box and the preview follow
			// through SetCurrentPage.
			this.SetCurrentPage(pageNumberBox.GetPage());
			this.UpdatePageChangeButton();
		}
		catch
		{
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// 次ページに変更
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void NextPage_Click(object sender, System.EventArgs e)
	{
		try
		{
			// ボタン変更
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			// On or past the last page, so there is no move.
			if(pageCount <= currentPage)
			{
				return;
			}

			// ページ数を足す
			this.SetCurrentPage(this.GetCurrentPage() + 1);
			this.UpdatePageChangeButton();
		}
		catch
		{
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// ページ設定を行い、プレビューを更新する
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void PageSetup_Click(object sender, System.EventArgs e)
	{
		try
		{
			// ボタン変更
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			// The dialog edits printDocument's page settings in place, and the preview is
			// regenerated only when the user confirms.
			if(this.ShowPageSetupDialog() == false)
			{
				return;
			}

			previewControl.InvalidatePreview();
		}
		catch
		{
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// プレビューを閉じるイベントハンドラ。
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void Close_Click(object sender, System.EventArgs e)
	{
		try
		{
			// ボタン変更
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			this.Close();	//プレビューを閉じる
		}
		catch
		{
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// 印刷画面を表示する。
	/// </summary>
	/// <returns>印刷する場合true</returns>
	private bool ShowPrintDialog()
	{
		// 印刷画面表示ページ通知
		PrintDialog printDialog = new PrintDialog();
		// Attaching the document gives the dialog printDocument's PrinterSettings, so the range
		// chosen here is the one TextDocument_PrintPage reads.
		printDialog.Document = printDocument;

		// ページ指定を許可
		printDialog.AllowSomePages = true;

		// 最小ページと最大ページ
		printDialog.PrinterSettings.MinimumPage = 1;
		// The range is limited to the pages counted by the last preview run, and it starts out
		// covering all of them.
		printDialog.PrinterSettings.MaximumPage = pageCount;

		// 全ページを初期値とする
		printDialog.PrinterSettings.FromPage = printDialog.PrinterSettings.MinimumPage;
		printDialog.PrinterSettings.ToPage = printDialog.PrinterSettings.MaximumPage;

		// 印刷画面表示
		if(DialogResult.Cancel == printDialog.ShowDialog(this)) {
			// 印刷を取り止めて終了
			return false;
		}

		return true;
	}

	/// <summary>
	/// ページ設定画面を表示する。
	/// </summary>
	/// <returns>設定した場合true</returns>
	private bool ShowPageSetupDialog()
	{
		// ページ設定画面
		PageSetupDialog pageSetupDialog = new PageSetupDialog();
		pageSetupDialog.Document = printDocument;
		// Shows margins in millimetres when the system uses metric units.
		pageSetupDialog.EnableMetric = true;

		// 実際に書式設定する
		if(DialogResult.Cancel == pageSetupDialog.ShowDialog(this))
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// Ctrlキーの押下状態を保存する
	/// </summary>
	protected override void OnKeyDown(KeyEventArgs e)
	{
		// KeyPreview, set on Load, lets this see keys pressed while a child control has focus. The
		// Ctrl state it stores drives OnMouseWheel.
		base.OnKeyDown(e);
		isKeyDownCtrl = e.Control;
	}

	/// <summary>
	/// キーが離されたときは押下状態を解除する
	/// </summary>
	protected override void OnKeyUp(KeyEventArgs e)
	{
		base.OnKeyUp(e);
		// Releasing any key clears the flag, not only Ctrl.
		isKeyDownCtrl = false;
	}

	/// <summary>
	/// マウスホイール。Ctrl押下時はズーム、それ以外は縦スクロール
	/// </summary>
	protected override void OnMouseWheel(MouseEventArgs e)
	{
		base.OnMouseWheel(e);
		// Ctrl with the wheel steps the zoom one 25-point click per wheel event, down for a
		// negative Delta and up for a positive one. Without Ctrl, the wheel scrolls the preview.
		if(isKeyDownCtrl)
		{
			if(e.Delta < 0)
			{
				this.ZoomOut_Click(this, e);
			}
			if(0 < e.Delta)
			{
				this.ZoomIn_Click(this, e);
				return;
			}
		}
		else
		{
			// Scrolls by reading the preview's vertical scroll position, moving it and writing it
			// back, then posting WM_VSCROLL so the control moves its content to match the bar.
			IntPtr handle = previewControl.Handle;
			ScrollInfo scrollInfo = default(ScrollInfo);
			scrollInfo.Size = Marshal.SizeOf((object)scrollInfo);
			scrollInfo.Mask = ScrollInfoMask.SIF_POS;

			// スクロール量はズーム倍率に合わせる
			int scrollAmount = System.Convert.ToInt32(previewControl.Zoom * 100d);
			// The step comes from Zoom × 100, so it grows with zoom: at Zoom 1.5 the position
			// moves 150 units per event, up for a positive Delta and down otherwise.
			GetScrollInfo(handle, ScrollBarKind.SB_VERT, ref scrollInfo);
			if(e.Delta > 0)
			{
				scrollInfo.Position = scrollInfo.Position - scrollAmount;
			}
			else
			{
				scrollInfo.Position = scrollInfo.Position + scrollAmount;
			}
			SetScrollInfo(handle, ScrollBarKind.SB_VERT, ref scrollInfo, true);

			// wParam packs the new position in the high word and SB_THUMBPOSITION in the low word:
			// position 300 gives (300 << 16) + 4.
			IntPtr wParam = (IntPtr)((scrollInfo.Position << 16) + SB_THUMBPOSITION);
			PostMessage(handle, WM_VSCROLL, wParam, IntPtr.Zero);
		}
	}

	/// <summary>
	/// ダミーRichTextBoxにタブ位置を設定する
	/// </summary>
	private void ApplyTabStops()
	{
		// EM_SETTABSTOPS counts in dialog units, four per average character width, so a
		// 4-character tab becomes 16.
		int tabWidth = printTabSpace * 4;
		this.SetTabStop(dummyRichTextBox, tabWidth);
	}

	/// <summary>
	/// テキストボックスのタブ位置を設定する
	/// </summary>
	/// <param name="control">TextBox または RichTextBox</param>
	/// <param name="tabWidth">タブ幅</param>
	private void SetTabStop(Control control, int tabWidth)
	{
		// Compares exact types, so subclasses of TextBox or RichTextBox are passed over;
		// dummyRichTextBox is a plain RichTextBox and qualifies.
		Type controlType = control.GetType();
		if(typeof(TextBox) == controlType || typeof(RichTextBox) == controlType)
		{
			IntPtr handle = control.Handle;
			int msg = 0x00CB;	// EM_SETTABSTOPS
			int count = 1;
			int[] tabStops = new int[1];
			tabStops[0] = tabWidth;
			// With a count of one, the single value sets the spacing between all tab stops.
			SendMessage(handle, msg, count, tabStops);
		}
	}

	/// <summary>
	/// 印刷画面を表示して印刷する（プレビューは表示しない）
	/// </summary>
	internal void PrintWithDialog()
	{
		if(this.DesignMode) return;

		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.Visible = false;

			// Requires SetChart first, because the chart's document is read directly; this path
			// prints without showing the preview.
			PrintDocument doc = grapher.Printing.PrintDocument;
			// No preview run happens here, so the page count the dialog offers is the 1 set by
			// OrigInitializeComponent.
			this.OrigInitializeComponent(doc);
			this.KeyPreview = true;

			if(this.ShowPrintDialog() == false)
			{
				// 印刷を取り止めて終了
				return;
			}

			// 印刷実行（プレビューの出力先を外してプリンタへ送る）
			printDocument.PrintController = new StandardPrintController();
			printDocument.Print();
		}
		catch(Exception ex)
		{
			ErrorReporter.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// ページ移動ボタンの有効・無効を更新する
	/// </summary>
	private void UpdatePageChangeButton()
	{
		// The prior buttons of both toolbars are off on page 1, and the next buttons are off on
		// the last page. For example, page 1 of 3 leaves only next and last enabled.
		if(this.GetCurrentPage() <= 1)
		{
			priorPageButton.Enabled = false;
			gotoPriorPage.Enabled = false;
			GotoFirstPage.Enabled = false;
		}
		else
		{
			priorPageButton.Enabled = true;
			gotoPriorPage.Enabled = true;
			GotoFirstPage.Enabled = true;
		}

		if(pageCount <= this.GetCurrentPage())
		{
			nextPageButton.Enabled = false;
			gotoNextPage.Enabled = false;
			gotoLastPage.Enabled = false;
		}
		else
		{
			nextPageButton.Enabled = true;
			gotoNextPage.Enabled = true;
			gotoLastPage.Enabled = true;
		}

		// The first and last jumps stay off for a document of one page, even if the checks above
		// enabled them.
		if(pageCount <= 1)
		{
			GotoFirstPage.Enabled = false;
			gotoLastPage.Enabled = false;
		}
	}

	/// <summary>
	/// 標準ツールバーの初期設定
	/// </summary>
	private void InitializeToolStrip()
	{
		// ボタン画像
		print.Image = imageList1.Images["print"];
		// Replaces the designer images with those from imageList1, looked up by key; the buttons
		// below are then wired to the same handlers as the panel toolbar.
		zoomIn.Image = imageList1.Images["zoomIn"];
		zoomOut.Image = imageList1.Images["zoomOut"];
		GotoFirstPage.Image = imageList1.Images["first"];
		gotoPriorPage.Image = imageList1.Images["prior"];
		gotoNextPage.Image = imageList1.Images["next"];
		gotoLastPage.Image = imageList1.Images["last"];
		setting.Image = imageList1.Images["setting"];
		closeToolButton.Image = imageList1.Images["close"];

		// ボタンのイベント
		print.Click += new System.EventHandler(PrintButton_Click);
		zoomIn.Click += new System.EventHandler(ZoomIn_Click);
		zoomOut.Click += new System.EventHandler(ZoomOut_Click);
		GotoFirstPage.Click += new System.EventHandler(GotoFirstPage_Click);
		gotoPriorPage.Click += new System.EventHandler(PriorPage_Click);
		gotoNextPage.Click += new System.EventHandler(NextPage_Click);
		gotoLastPage.Click += new System.EventHandler(GotoLastPage_Click);
		setting.Click += new System.EventHandler(PageSetup_Click);
		closeToolButton.Click += new System.EventHandler(Close_Click);

		// ズーム倍率の選択肢
		toolStripZoomComboBox.Items.Clear();
		// The ToolStrip list copies the panel box's entries as strings, so the indices line up and
		// ZoomIn_Click and ZoomOut_Click can copy SelectedIndex across.
		for(int index = 0; index < zoomComboBox.Items.Count; index++)
		{
			toolStripZoomComboBox.Items.Add(zoomComboBox.Items[index].ToString());
		}
		// Starts on the auto-fit entry. Because the handlers are attached below, this selection
		// applies no zoom now.
		toolStripZoomComboBox.SelectedIndex = ZoomComboBox.AutoFitIndex;
		// Three digits cap typed input at 999, which NormalizeZoomText then clamps to 400.
		toolStripZoomComboBox.MaxLength = 3;

		// ページ番号
		pageTextBox.Text = "1";
		pageTextBox.MaxLength = 9;

		toolStripZoomComboBox.SelectedIndexChanged += new System.EventHandler(ToolStripZoomComboBox_SelectedIndexChanged);
		toolStripZoomComboBox.Validating += new System.ComponentModel.CancelEventHandler(ToolStripZoomComboBox_Validating);
		toolStripZoomComboBox.KeyPress += new KeyPressEventHandler(ToolStripZoomComboBox_KeyPress);
		pageTextBox.TextChanged += new System.EventHandler(PageTextBox_TextChanged);
		pageTextBox.KeyPress += new KeyPressEventHandler(PageTextBox_KeyPress);
		pageTextBox.Validating += new System.ComponentModel.CancelEventHandler(PageTextBox_Validating);
	}

	/// <summary>
	/// 標準ツールバーのズーム倍率が選択されたとき
	/// </summary>
	private void ToolStripZoomComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		this.ApplyZoomText();
	}

	/// <summary>
	/// 標準ツールバーのズーム倍率を確定する
	/// </summary>
	private void ToolStripZoomComboBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
	{
		// Normalizes the typed text first, then applies it to the preview.
		this.NormalizeZoomText();
		this.ApplyZoomText();
	}

	/// <summary>
	/// ズーム倍率入力（数字キーのみ、Enterで確定）
	/// </summary>
	private void ToolStripZoomComboBox_KeyPress(object sender, KeyPressEventArgs e)
	{
		// Only digits and Backspace reach the box. Enter is blocked here too, and the check below
		// then commits the value.
		if(e.KeyChar < '0' || e.KeyChar > '9')
		{
			if(e.KeyChar != '\b')
			{
				e.Handled = true;
			}
		}

		if(e.KeyChar == '\r')
		{
			e.Handled = true;
			this.NormalizeZoomText();
			this.ApplyZoomText();
		}
	}

	/// <summary>
	/// 入力されたズーム倍率を25%～400%の表示に整える
	/// </summary>
	private void NormalizeZoomText()
	{
		string zoomText = toolStripZoomComboBox.Text;
		// Auto-fit text is left unchanged.
		if(ZoomComboBox.AutoFitItem == zoomText)
		{
			return;
		}

		// A full-width percent sign is treated like '%' before the sign is trimmed, so "150％"
		// reads as 150.
		zoomText = zoomText.Replace('％', '%');
		zoomText = zoomText.TrimEnd('%');

		int zoomRatio = 0;
		if(!int.TryParse(zoomText, out zoomRatio))
		{
			// Unparseable text becomes 100, and the value is clamped to 25..400: 10 becomes 25%
			// and 999 becomes 400%.
			zoomRatio = 100;
		}
		if(zoomRatio < 25)
		{
			zoomRatio = 25;
		}
		if(400 < zoomRatio)
		{
			zoomRatio = 400;
		}

		toolStripZoomComboBox.Text = zoomRatio.ToString() + "%";
	}

	/// <summary>
	/// 入力されたズーム倍率をプレビューに反映する
	/// </summary>
	private void ApplyZoomText()
	{
		string zoomText = toolStripZoomComboBox.Text;
		// Auto-fit text turns AutoZoom on and leaves Zoom alone.
		if(ZoomComboBox.AutoFitItem == zoomText)
		{
			// 自動調整に設定
			previewControl.AutoZoom = true;
			return;
		}

		// Repeats the parse and clamp because SelectedIndexChanged calls this without normalizing
		// first; for example, "150%" sets Zoom to 1.5.
		zoomText = zoomText.TrimEnd('%');

		int zoomRatio = 0;
		if(!int.TryParse(zoomText, out zoomRatio))
		{
			zoomRatio = 100;
		}
		if(zoomRatio < 25)
		{
			zoomRatio = 25;
		}
		if(400 < zoomRatio)
		{
			zoomRatio = 400;
		}

		// Decimal division keeps 150 / 100 exactly 1.5 before the conversion to double.
		decimal zoom = (decimal)zoomRatio / 100m;
		previewControl.AutoZoom = false;
		previewControl.Zoom = (double)zoom;
		toolStripZoomComboBox.Text = zoomRatio.ToString() + "%";
	}

	/// <summary>
	/// ページ番号の変更
	/// </summary>
	private void PageTextBox_TextChanged(object sender, System.EventArgs e)
	{
		string pageText = pageTextBox.Text;
		int page = 0;
		if(!int.TryParse(pageText, out page))
		{
			pageText = "1";
		}
	}

	/// <summary>
	/// ページ入力（数字キーのみ、Enterで確定）
	/// </summary>
	private void PageTextBox_KeyPress(object sender, KeyPressEventArgs e)
	{
		if(e.KeyChar < '0' || e.KeyChar > '9')
		{
			if(e.KeyChar != '\b')
			{
				e.Handled = true;
			}
		}

		// Enter commits the page number at once instead of waiting for focus to leave.
		if(e.KeyChar == '\r')
		{
			e.Handled = true;
			this.ApplyPageText();
		}
	}

	/// <summary>
	/// ページ入力の確定
	/// </summary>
	private void PageTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
	{
		// Runs when focus leaves the box; Cancel is never set, so focus always moves on.
		this.ApplyPageText();
	}

	/// <summary>
	/// 入力されたページ番号をプレビューに反映する
	/// </summary>
	/// <returns>入力が正しい範囲だった場合true</returns>
	private bool ApplyPageText()
	{
		// Returns false when the text needed correcting, but always leaves the box and the preview
		// on a clamped page; the callers here ignore the result.
		bool isValid = true;
		string pageText = pageTextBox.Text;
		int page = 0;

		// Unparseable text falls back to the current page, and numbers out of range are clamped: 0
		// becomes 1, and 9 with 5 pages becomes 5.
		if(!int.TryParse(pageText, out page))
		{
			isValid = false;
			page = currentPage;
			pageTextBox.Text = page.ToString();
		}
		if(page < 1)
		{
			isValid = false;
			page = 1;
		}
		if(pageCount < page)
		{
			isValid = false;
			page = pageCount;
		}

		// SetCurrentPage is skipped when the page is unchanged, and the text is rewritten only
		// when it differs, so "007" becomes "7" while "7" is left as it is.
		if(currentPage != page)
		{
			this.SetCurrentPage(page);
		}
		if(page.ToString() != pageTextBox.Text)
		{
			pageTextBox.Text = page.ToString();
		}

		this.UpdatePageChangeButton();
		return isValid;
	}

	/// <summary>
	/// 先頭ページへ移動
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void GotoFirstPage_Click(object sender, System.EventArgs e)
	{
		try
		{
			// ボタン変更
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			if(currentPage != 1) {
				this.SetCurrentPage(1);
			}

			this.UpdatePageChangeButton();
		}
		catch(Exception ex)
		{
			ErrorReporter.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// 最後尾へ移動
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	private void GotoLastPage_Click(object sender, System.EventArgs e)
	{
		try
		{
			// ボタン変更
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			if(currentPage != pageCount) {
				this.SetCurrentPage(pageCount);
			}

			this.UpdatePageChangeButton();
		}
		catch(Exception ex)
		{
			ErrorReporter.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// グラフを横向きでプレビュー表示する。
	/// </summary>
	/// <param name="chart"></param>
	internal void ShowChartPreview(Chart chart)
	{
		// Shows the chart's document in landscape as a modal dialog. preview_Load runs during
		// ShowDialog and, because grapher is now set, attaches the same chart document again in
		// landscape and resets paging.
		this.SetChart(chart);
		PrintDocument aDocument = chart.Printing.PrintDocument;

		// 印刷横
		aDocument.DefaultPageSettings.Landscape = true;

		this.previewControl.Document = aDocument;

		this.ShowDialog();
	}

	/// <summary>
	/// コンポーネントを使用しているすべてのリソースを破棄します。
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		// components holds the designer's image list and the two RichTextBoxes added in the
		// constructor, so disposing it releases them.
		if( disposing && components != null )
		{
			components.Dispose();
		}

		base.Dispose( disposing );
	}

	#region Windows フォーム デザイナで生成されたコード 
	/// <summary>
	/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
	/// コード エディタで変更しないでください。
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintPreviewForm));
		this.previewControl = new System.Windows.Forms.PrintPreviewControl();
		this.toolStripActiveReports = new System.Windows.Forms.ToolStrip();
		this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.print = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		this.zoomIn = new System.Windows.Forms.ToolStripButton();
		this.toolStripZoomComboBox = new System.Windows.Forms.ToolStripComboBox();
		this.zoomOut = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
		this.GotoFirstPage = new System.Windows.Forms.ToolStripButton();
		this.gotoPriorPage = new System.Windows.Forms.ToolStripButton();
		this.pageTextBox = new System.Windows.Forms.ToolStripTextBox();
		this.pageCountLabel = new System.Windows.Forms.ToolStripLabel();
		this.gotoNextPage = new System.Windows.Forms.ToolStripButton();
		this.gotoLastPage = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
		this.setting = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
		this.closeToolButton = new System.Windows.Forms.ToolStripButton();
		this.imageList1 = new System.Windows.Forms.ImageList(this.components);
		this.panelPreviewOriginal = new System.Windows.Forms.Panel();
		this.panelClose = new System.Windows.Forms.Panel();
		this.closeButton = new System.Windows.Forms.Button();
		this.panelSetting = new System.Windows.Forms.Panel();
		this.settingButton = new System.Windows.Forms.Button();
		this.panelPage = new System.Windows.Forms.Panel();
		this.priorPageButton = new System.Windows.Forms.Button();
		this.nextPageButton = new System.Windows.Forms.Button();
		this.pageNumberBox = new PageNumberBox();
		this.panelZoom = new System.Windows.Forms.Panel();
		this.zoomInButton = new System.Windows.Forms.Button();
		this.zoomOutButton = new System.Windows.Forms.Button();
		this.zoomComboBox = new ZoomComboBox();
		this.panelPrint = new System.Windows.Forms.Panel();
		this.printButton = new System.Windows.Forms.Button();
		this.panel3 = new System.Windows.Forms.Panel();
		this.toolStripActiveReports.SuspendLayout();
		this.panelPreviewOriginal.SuspendLayout();
		this.panelClose.SuspendLayout();
		this.panelSetting.SuspendLayout();
		this.panelPage.SuspendLayout();
		this.panelZoom.SuspendLayout();
		this.panelPrint.SuspendLayout();
		this.SuspendLayout();
		// 
		// previewControl
		// 
		this.previewControl.Dock = System.Windows.Forms.DockStyle.Fill;
		this.previewControl.Location = new System.Drawing.Point(0, 55);
		this.previewControl.Name = "pnlipag";
		this.previewControl.Size = new System.Drawing.Size(792, 511);
		this.previewControl.TabIndex = 2;
		this.previewControl.TabStop = false;
		// 
		// toolStripActiveReports
		// 
		this.toolStripActiveReports.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.toolStripActiveReports.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
		this.toolStripSeparator1,
		this.print,
		this.toolStripSeparator2,
		this.zoomOut,
		this.toolStripZoomComboBox,
		this.zoomIn,
		this.toolStripSeparator3,
		this.GotoFirstPage,
		this.gotoPriorPage,
		this.pageTextBox,
		this.pageCountLabel,
		this.gotoNextPage,
		this.gotoLastPage,
		this.toolStripSeparator4,
		this.setting,
		this.toolStripSeparator5,
		this.closeToolButton});
		this.toolStripActiveReports.Location = new System.Drawing.Point(0, 29);
		this.toolStripActiveReports.Name = "toolStripActiveReports";
		this.toolStripActiveReports.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
		this.toolStripActiveReports.Size = new System.Drawing.Size(792, 26);
		this.toolStripActiveReports.TabIndex = 1;
		this.toolStripActiveReports.Text = "toolStripPreview";
		// 
		// toolStripSeparator1
		// 
		this.toolStripSeparator1.Name = "toolStripSeparator1";
		this.toolStripSeparator1.Size = new System.Drawing.Size(6, 26);
		// 
		// print
		// 
		this.print.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.print.Image = ((System.Drawing.Image)(resources.GetObject("print.Image")));
		this.print.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.print.Name = "print";
		this.print.Size = new System.Drawing.Size(23, 23);
		this.print.Text = "印刷(&P)";
		// 
		// toolStripSeparator2
		// 
		this.toolStripSeparator2.Name = "toolStripSeparator2";
		this.toolStripSeparator2.Size = new System.Drawing.Size(6, 26);
		// 
		// zoomIn
		// 
		this.zoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.zoomIn.Image = ((System.Drawing.Image)(resources.GetObject("zoomIn.Image")));
		this.zoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.zoomIn.Name = "zoomIn";
		this.zoomIn.Size = new System.Drawing.Size(23, 23);
		this.zoomIn.Text = "拡大";
		// 
		// toolStripZoomComboBox
		// 
		this.toolStripZoomComboBox.Name = "toolStripComboBox1";
		this.toolStripZoomComboBox.Size = new System.Drawing.Size(75, 26);
		// 
		// zoomOut
		// 
		this.zoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.zoomOut.Image = ((System.Drawing.Image)(resources.GetObject("zoomOut.Image")));
		this.zoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.zoomOut.Name = "zoomOut";
		this.zoomOut.Size = new System.Drawing.Size(23, 23);
		this.zoomOut.Text = "縮小";
		// 
		// toolStripSeparator3
		// 
		this.toolStripSeparator3.Name = "toolStripSeparator3";
		this.toolStripSeparator3.Size = new System.Drawing.Size(6, 26);
		// 
		// GotoFirstPage
		// 
		this.GotoFirstPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.GotoFirstPage.Image = ((System.Drawing.Image)(resources.GetObject("GotoFirstPage.Image")));
		this.GotoFirstPage.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.GotoFirstPage.Name = "GotoFirstPage";
		this.GotoFirstPage.Size = new System.Drawing.Size(23, 23);
		this.GotoFirstPage.Text = "最初のページ";
		// 
		// gotoPriorPage
		// 
		this.gotoPriorPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.gotoPriorPage.Image = ((System.Drawing.Image)(resources.GetObject("gotoPriorPage.Image")));
		this.gotoPriorPage.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.gotoPriorPage.Name = "gotoPriorPage";
		this.gotoPriorPage.Size = new System.Drawing.Size(23, 23);
		this.gotoPriorPage.Text = "前ページ";
		// 
		// pageTextBox
		// 
		this.pageTextBox.Name = "textBox1";
		this.pageTextBox.Size = new System.Drawing.Size(75, 26);
		this.pageTextBox.Text = "0";
		this.pageTextBox.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		// 
		// pageCountLabel
		// 
		this.pageCountLabel.Name = "textBox1Label1";
		this.pageCountLabel.Size = new System.Drawing.Size(81, 23);
		this.pageCountLabel.Text = "/   ページ";
		// 
		// gotoNextPage
		// 
		this.gotoNextPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.gotoNextPage.Image = ((System.Drawing.Image)(resources.GetObject("gotoNextPage.Image")));
		this.gotoNextPage.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.gotoNextPage.Name = "gotoNextPage";
		this.gotoNextPage.Size = new System.Drawing.Size(23, 23);
		this.gotoNextPage.Text = "次ページ";
		// 
		// gotoLastPage
		// 
		this.gotoLastPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.gotoLastPage.Image = ((System.Drawing.Image)(resources.GetObject("gotoLastPage.Image")));
		this.gotoLastPage.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.gotoLastPage.Name = "gotoLastPage";
		this.gotoLastPage.Size = new System.Drawing.Size(23, 23);
		this.gotoLastPage.Text = "最後のページ";
		// 
		// toolStripSeparator4
		// 
		this.toolStripSeparator4.Name = "toolStripSeparator4";
		this.toolStripSeparator4.Size = new System.Drawing.Size(6, 26);
		// 
		// setting
		// 
		this.setting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.setting.Image = ((System.Drawing.Image)(resources.GetObject("setting.Image")));
		this.setting.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.setting.Name = "setting";
		this.setting.Size = new System.Drawing.Size(23, 23);
		this.setting.Text = "ページ設定";
		// 
		// toolStripSeparator5
		// 
		this.toolStripSeparator5.Name = "toolStripSeparator5";
		this.toolStripSeparator5.Size = new System.Drawing.Size(6, 26);
		// 
		// closeToolButton
		// 
		this.closeToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.closeToolButton.Image = ((System.Drawing.Image)(resources.GetObject("closeToolButton.Image")));
		this.closeToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.closeToolButton.Name = "closeToolButton";
		this.closeToolButton.Size = new System.Drawing.Size(23, 23);
		this.closeToolButton.Text = "閉じる";
		// 
		// imageList1
		// 
		this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
		this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
		this.imageList1.Images.SetKeyName(0, "print");
		this.imageList1.Images.SetKeyName(1, "zoomIn");
		this.imageList1.Images.SetKeyName(2, "zoomOut");
		this.imageList1.Images.SetKeyName(3, "prior");
		this.imageList1.Images.SetKeyName(4, "last");
		this.imageList1.Images.SetKeyName(5, "next");
		this.imageList1.Images.SetKeyName(6, "first");
		this.imageList1.Images.SetKeyName(7, "setting");
		this.imageList1.Images.SetKeyName(8, "close");
		// 
		// panelPreviewOriginal
		// 
		this.panelPreviewOriginal.Controls.Add(this.panelClose);
		this.panelPreviewOriginal.Controls.Add(this.panelSetting);
		this.panelPreviewOriginal.Controls.Add(this.panelPage);
		this.panelPreviewOriginal.Controls.Add(this.panelZoom);
		this.panelPreviewOriginal.Controls.Add(this.panelPrint);
		this.panelPreviewOriginal.Dock = System.Windows.Forms.DockStyle.Top;
		this.panelPreviewOriginal.Location = new System.Drawing.Point(0, 0);
		this.panelPreviewOriginal.Name = "panelPreviewOriginal";
		this.panelPreviewOriginal.Size = new System.Drawing.Size(792, 28);
		this.panelPreviewOriginal.TabIndex = 0;
		// 
		// panelClose
		// 
		this.panelClose.Controls.Add(this.closeButton);
		this.panelClose.Dock = System.Windows.Forms.DockStyle.Left;
		this.panelClose.Location = new System.Drawing.Point(584, 0);
		this.panelClose.Name = "panelClose";
		this.panelClose.Size = new System.Drawing.Size(76, 28);
		this.panelClose.TabIndex = 4;
		// 
		// closeButton
		// 
		this.closeButton.ImageKey = "close";
		this.closeButton.Location = new System.Drawing.Point(4, 4);
		this.closeButton.Name = "closeButton";
		this.closeButton.Size = new System.Drawing.Size(72, 20);
		this.closeButton.TabIndex = 0;
		this.closeButton.Text = "閉じる";
		this.closeButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.closeButton.UseVisualStyleBackColor = true;
		// 
		// panelSetting
		// 
		this.panelSetting.Controls.Add(this.settingButton);
		this.panelSetting.Dock = System.Windows.Forms.DockStyle.Left;
		this.panelSetting.Location = new System.Drawing.Point(508, 0);
		this.panelSetting.Name = "panelSetting";
		this.panelSetting.Size = new System.Drawing.Size(76, 28);
		this.panelSetting.TabIndex = 3;
		// 
		// settingButton
		// 
		this.settingButton.ImageKey = "close";
		this.settingButton.Location = new System.Drawing.Point(4, 4);
		this.settingButton.Name = "settingButton";
		this.settingButton.Size = new System.Drawing.Size(72, 20);
		this.settingButton.TabIndex = 0;
		this.settingButton.Text = "ページ設定";
		this.settingButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.settingButton.UseVisualStyleBackColor = true;
		// 
		// panelPage
		// 
		this.panelPage.Controls.Add(this.priorPageButton);
		this.panelPage.Controls.Add(this.nextPageButton);
		this.panelPage.Controls.Add(this.pageNumberBox);
		this.panelPage.Dock = System.Windows.Forms.DockStyle.Left;
		this.panelPage.Location = new System.Drawing.Point(252, 0);
		this.panelPage.Name = "panelPage";
		this.panelPage.Size = new System.Drawing.Size(256, 28);
		this.panelPage.TabIndex = 2;
		// 
		// priorPageButton
		// 
		this.priorPageButton.ImageKey = "prior";
		this.priorPageButton.Location = new System.Drawing.Point(4, 4);
		this.priorPageButton.Name = "priorPageButton";
		this.priorPageButton.Size = new System.Drawing.Size(88, 20);
		this.priorPageButton.TabIndex = 0;
		this.priorPageButton.Text = "前ページ";
		this.priorPageButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.priorPageButton.UseVisualStyleBackColor = true;
		// 
		// nextPageButton
		// 
		this.nextPageButton.ImageKey = "next";
		this.nextPageButton.Location = new System.Drawing.Point(168, 4);
		this.nextPageButton.Name = "nextPageButton";
		this.nextPageButton.Size = new System.Drawing.Size(88, 20);
		this.nextPageButton.TabIndex = 2;
		this.nextPageButton.Text = "次ページ";
		this.nextPageButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.nextPageButton.UseVisualStyleBackColor = true;
		// 
		// pageNumberBox
		// 
		this.pageNumberBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
		this.pageNumberBox.Location = new System.Drawing.Point(92, 4);
		this.pageNumberBox.Name = "textBox1Read";
		this.pageNumberBox.SetLastPage(0);
		this.pageNumberBox.SetPage(0);
		this.pageNumberBox.Size = new System.Drawing.Size(76, 19);
		this.pageNumberBox.TabIndex = 1;
		this.pageNumberBox.Text = "0";
		this.pageNumberBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// panelZoom
		// 
		this.panelZoom.Controls.Add(this.zoomInButton);
		this.panelZoom.Controls.Add(this.zoomOutButton);
		this.panelZoom.Controls.Add(this.zoomComboBox);
		this.panelZoom.Dock = System.Windows.Forms.DockStyle.Left;
		this.panelZoom.Location = new System.Drawing.Point(76, 0);
		this.panelZoom.Name = "panelZoom";
		this.panelZoom.Size = new System.Drawing.Size(176, 28);
		this.panelZoom.TabIndex = 1;
		// 
		// zoomInButton
		// 
		this.zoomInButton.ImageKey = "";
		this.zoomInButton.Location = new System.Drawing.Point(116, 4);
		this.zoomInButton.Name = "zoomInButton";
		this.zoomInButton.Size = new System.Drawing.Size(60, 20);
		this.zoomInButton.TabIndex = 2;
		this.zoomInButton.Text = "拡大";
		this.zoomInButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.zoomInButton.UseVisualStyleBackColor = true;
		// 
		// zoomOutButton
		// 
		this.zoomOutButton.ImageKey = "";
		this.zoomOutButton.Location = new System.Drawing.Point(4, 4);
		this.zoomOutButton.Name = "zoomOutButton";
		this.zoomOutButton.Size = new System.Drawing.Size(60, 20);
		this.zoomOutButton.TabIndex = 0;
		this.zoomOutButton.Text = "縮小";
		this.zoomOutButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.zoomOutButton.UseVisualStyleBackColor = true;
		// 
		// zoomComboBox
		// 
		this.zoomComboBox.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.zoomComboBox.FormattingEnabled = true;
		this.zoomComboBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
		this.zoomComboBox.Location = new System.Drawing.Point(64, 4);
		this.zoomComboBox.SetZoomPercent(100);
		this.zoomComboBox.MaxLength = 4;
		this.zoomComboBox.Name = "zoomLateComboBox";
		this.zoomComboBox.Size = new System.Drawing.Size(52, 20);
		this.zoomComboBox.TabIndex = 1;
		this.zoomComboBox.Text = "100%";
		// 
		// panelPrint
		// 
		this.panelPrint.Controls.Add(this.printButton);
		this.panelPrint.Dock = System.Windows.Forms.DockStyle.Left;
		this.panelPrint.Location = new System.Drawing.Point(0, 0);
		this.panelPrint.Name = "panelPrint";
		this.panelPrint.Size = new System.Drawing.Size(76, 28);
		this.panelPrint.TabIndex = 0;
		// 
		// printButton
		// 
		this.printButton.ImageKey = "";
		this.printButton.Location = new System.Drawing.Point(4, 4);
		this.printButton.Name = "printButton";
		this.printButton.Size = new System.Drawing.Size(72, 20);
		this.printButton.TabIndex = 0;
		this.printButton.Text = "印刷";
		this.printButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.printButton.UseVisualStyleBackColor = true;
		// 
		// panel3
		// 
		this.panel3.BackColor = System.Drawing.Color.LightSlateGray;
		this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
		this.panel3.Location = new System.Drawing.Point(0, 28);
		this.panel3.Name = "panel3";
		this.panel3.Size = new System.Drawing.Size(792, 1);
		this.panel3.TabIndex = 6;
		// 
		// PrintPreviewForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(792, 566);
		this.Controls.Add(this.previewControl);
		this.Controls.Add(this.toolStripActiveReports);
		this.Controls.Add(this.panel3);
		this.Controls.Add(this.panelPreviewOriginal);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.Name = "PrintPreviewForm";
		this.Text = "プレビュー";
		this.toolStripActiveReports.ResumeLayout(false);
		this.toolStripActiveReports.PerformLayout();
		this.panelPreviewOriginal.ResumeLayout(false);
		this.panelClose.ResumeLayout(false);
		this.panelSetting.ResumeLayout(false);
		this.panelPage.ResumeLayout(false);
		this.panelPage.PerformLayout();
		this.panelZoom.ResumeLayout(false);
		this.panelPrint.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion

	/// <summary>
	/// オリジナルツールバーのプレビューの拡大倍率を表示するComboBox
	/// </summary>
	private ZoomComboBox zoomComboBox;
}
