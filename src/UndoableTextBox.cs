/*
 * Multiline text box that keeps its own undo/redo history and offers a context menu for editing,
 * find/replace and a "TAB, ENTER" display request. Its tab width is set with a Win32 message.
 * Every TextChanged calls Collect_UndoRedoState, which keeps the history up to the current
 * position and appends a snapshot of the text and selection. PerformUndo and PerformRedo move that
 * position and write the stored snapshot back, setting a flag so the TextChanged this raises is
 * not recorded. Each time the menu opens or ReadOnly changes, its visible items are rebuilt from
 * ReadOnly, Enabled and two feature flags.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

/// <summary>
/// アンドゥ リドゥ と検索・置換のメニューを持つテキストボックスです。
/// </summary>
internal sealed class UndoableTextBox : System.Windows.Forms.TextBox
{
	/// <summary>
	/// タブ位置を設定するメッセージ。
	/// </summary>
	private const Int32 EM_SETTABSTOPS = 0xCB;

	/// <summary>
	/// An int array as lParam is marshalled as a pointer to its first element, which is the form
	/// EM_SETTABSTOPS expects.
	/// </summary>
	[DllImport("User32.dll")]
	private static extern IntPtr SendMessage(
		IntPtr hWnd,
		Int32 Msg,
		Int32 wParam,
		Int32[] lParam);
	/// <summary>
	/// 必要なデザイナ変数です。
	/// </summary>
	private System.ComponentModel.IContainer components = null;
	private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUndo;
	private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRedo;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparatorUndoRedo;
	private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCut;
	private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCopy;
	private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPaste;
	private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSelect;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparatorCut;
	private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFind;
	private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFindText;
	private System.Windows.Forms.ContextMenuStrip edittextbox_ContextMenuStrip;

	private System.Windows.Forms.ImageList imageList;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparatorTab;
	private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTabCodeEnter;
	/// <summary>
	/// Handlers raised by the TAB, ENTER menu item; changed only through AddPrintRequestedHandler
	/// and RemovePrintRequestedHandler.
	/// </summary>
	private EventHandler m_printRequestedEvent;
	/// <summary>
	/// タブ文字に置き換えられるスペース文字数を表します。
	/// </summary>
	private int int_TabLength;

	/// <summary>
	/// 検索と置換機能を使用している場合に値を取得または設定します。
	/// </summary>
	private bool m_bUse_EditorSearch;
	/// <summary>
	/// TAB, ENTER の表示メニューを使用している場合に値を取得または設定します。
	/// </summary>
	private bool m_bUse_DrawTab;
	/// <summary>
	/// History of snapshots, with index 0 as the starting text. Every collect truncates and
	/// appends, so the array length always equals m_intLastUndoRedoPos + 1.
	/// </summary>
	private UndoState[] m_arrUndoRedo;
	/// <summary>
	/// Index of the snapshot matching the current text; kept between 0 and m_intLastUndoRedoPos.
	/// </summary>
	private int m_intUndoRedoPos;
	/// <summary>
	/// Index of the newest snapshot; when the current position is below it, redo is possible.
	/// </summary>
	private int m_intLastUndoRedoPos;
	/// <summary>
	/// Set by PerformUndo and PerformRedo just before they assign Text. The next
	/// Collect_UndoRedoState then clears it and records nothing.
	/// </summary>
	private bool m_bUndoRedoCollect;
	/// <summary>
	/// Cached results of HasUndoStates and HasRedoStates; those methods recompute the values on
	/// every call.
	/// </summary>
	private bool m_bUndoRedoCanUndo;
	private bool m_bUndoRedoCanRedo;
	/// <summary>
	/// Text of the base snapshot given through StartUndoRedoText; null until that setter is used.
	/// </summary>
	private string m_strDefaultText;
	/// <summary>
	/// UndoableTextBox クラスの新しいインスタンスを初期化します。
	/// </summary>
	public UndoableTextBox()
	{
		//
		// Windows フォーム デザイナ サポートに必要です。
		//
		InitializeComponent();

		this.AcceptsTab = true;
		this.AcceptsReturn = true;
		this.Multiline = true;
		this.Height = 32;
		// Default of 4 spaces, matching the DefaultValue on TabLength; turned into tab stops in
		// OnCreateControl.
		int_TabLength = 4;
		this.edittextbox_ContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
		this.ContextMenuStrip = this.edittextbox_ContextMenuStrip;
		// Mono の TextBox が持つ既定のメニューより、このコントロールのメニューを出す
		this.ContextMenu = null;
		// 変数の初期化
		m_bUndoRedoCollect = false;
		m_bUndoRedoCanUndo = false;
		m_bUndoRedoCanRedo = false;
		// Both features start off, which hides their menu items until a caller passes true.
		this.SetFindEnabled(false);
		this.SetPrintEnabled(false);
		// Initial history is one empty snapshot with position and last index at 0, so nothing can
		// be undone or redone yet.
		this.m_arrUndoRedo = new UndoState[] { new UndoState(0, 0, "") };
		this.m_intUndoRedoPos = 0;
		this.m_intLastUndoRedoPos = 0;
		// Hooked only after the history array exists, because Collect_UndoRedoState indexes it on
		// every change.
		this.TextChanged += new EventHandler(this.EditTextBox_TextChanged);
		this.toolStripMenuItemUndo.Click += new EventHandler(this.toolStripMenuItemUndo_Click);
		this.toolStripMenuItemRedo.Click += new EventHandler(this.toolStripMenuItemRedo_Click);
		this.toolStripMenuItemCut.Click += new EventHandler(this.toolStripMenuItemCut_Click);
		this.toolStripMenuItemCopy.Click += new EventHandler(this.toolStripMenuItemCopy_Click);
		this.toolStripMenuItemPaste.Click += new EventHandler(this.toolStripMenuItemPaste_Click);
		this.toolStripMenuItemSelect.Click += new EventHandler(this.toolStripMenuItemSelect_Click);
		this.toolStripMenuItemFind.Click += new EventHandler(this.toolStripMenuItemFind_Click);
		this.toolStripMenuItemFindText.Click += new EventHandler(this.toolStripMenuItemFindText_Click);
		this.toolStripMenuItemTabCodeEnter.Click += new EventHandler(this.toolStripMenuItemTabCodeEnter_Click);
		this.edittextbox_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.edittextbox_ContextMenuStrip_Opening);
		// Images are looked up by the key names given through SetKeyName in InitializeComponent,
		// so those keys and these strings must match.
		this.toolStripMenuItemUndo.Image = this.imageList.Images["toolStripMenuItemUndo.Image"];
		this.toolStripMenuItemRedo.Image = this.imageList.Images["toolStripMenuItemRedo.Image"];
		this.toolStripMenuItemCut.Image = this.imageList.Images["toolStripMenuItemCut.Image"];
		this.toolStripMenuItemCopy.Image = this.imageList.Images["toolStripMenuItemCopy.Image"];
		this.toolStripMenuItemPaste.Image = this.imageList.Images["toolStripMenuItemPaste.Image"];
		this.toolStripMenuItemTabCodeEnter.Image = this.imageList.Images["toolStripMenuItemTabCodeEnter.Image"];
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
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UndoableTextBox));
		this.toolStripMenuItemUndo = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItemRedo = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparatorUndoRedo = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripMenuItemCut = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItemSelect = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparatorTab = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripMenuItemTabCodeEnter = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparatorCut = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripMenuItemFind = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItemFindText = new System.Windows.Forms.ToolStripMenuItem();
		this.edittextbox_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.imageList = new System.Windows.Forms.ImageList(this.components);
		this.edittextbox_ContextMenuStrip.SuspendLayout();
		this.SuspendLayout();
		//
		// toolStripMenuItemUndo
		//
		this.toolStripMenuItemUndo.Name = "toolStripMenuItemUndo";
		this.toolStripMenuItemUndo.ShortcutKeys = ((System.Windows.Forms.Keys) ((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
		this.toolStripMenuItemUndo.Text = "&Undo";
		//
		// toolStripMenuItemRedo
		//
		this.toolStripMenuItemRedo.Name = "toolStripMenuItemRedo";
		this.toolStripMenuItemRedo.ShortcutKeys = ((System.Windows.Forms.Keys) ((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
		this.toolStripMenuItemRedo.Text = "&Redo";
		//
		// toolStripSeparatorUndoRedo
		//
		this.toolStripSeparatorUndoRedo.Name = "toolStripSeparatorUndoRedo";
		//
		// toolStripMenuItemCut
		//
		this.toolStripMenuItemCut.Name = "toolStripMenuItemCut";
		this.toolStripMenuItemCut.ShortcutKeys = ((System.Windows.Forms.Keys) ((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
		this.toolStripMenuItemCut.Text = "Cut";
		//
		// toolStripMenuItemCopy
		//
		this.toolStripMenuItemCopy.Name = "toolStripMenuItemCopy";
		this.toolStripMenuItemCopy.ShortcutKeys = ((System.Windows.Forms.Keys) ((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
		this.toolStripMenuItemCopy.Text = "Copy";
		//
		// toolStripMenuItemPaste
		//
		this.toolStripMenuItemPaste.Name = "toolStripMenuItemPaste";
		this.toolStripMenuItemPaste.ShortcutKeys = ((System.Windows.Forms.Keys) ((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
		this.toolStripMenuItemPaste.Text = "Paste";
		//
		// toolStripMenuItemSelect
		//
		this.toolStripMenuItemSelect.Name = "toolStripMenuItemSelect";
		this.toolStripMenuItemSelect.ShortcutKeys = ((System.Windows.Forms.Keys) ((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
		this.toolStripMenuItemSelect.Text = "Select All";
		//
		// toolStripSeparatorTab
		//
		this.toolStripSeparatorTab.Name = "toolStripSeparatorTab";
		//
		// toolStripMenuItemTabCodeEnter
		//
		this.toolStripMenuItemTabCodeEnter.Name = "toolStripMenuItemTabCodeEnter";
		this.toolStripMenuItemTabCodeEnter.ShortcutKeys = ((System.Windows.Forms.Keys) ((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
		this.toolStripMenuItemTabCodeEnter.Text = "TAB, ENTER の表示";
		//
		// toolStripSeparatorCut
		//
		this.toolStripSeparatorCut.Name = "toolStripSeparatorCut";
		//
		// toolStripMenuItemFind
		//
		this.toolStripMenuItemFind.Name = "toolStripMenuItemFind";
		this.toolStripMenuItemFind.ShortcutKeys = ((System.Windows.Forms.Keys) ((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
		this.toolStripMenuItemFind.Text = "検索";
		//
		// toolStripMenuItemFindText
		//
		this.toolStripMenuItemFindText.Name = "toolStripMenuItemFindText";
		this.toolStripMenuItemFindText.ShortcutKeys = ((System.Windows.Forms.Keys) ((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
		this.toolStripMenuItemFindText.Text = "検索と置換";
		//
		// edittextbox_ContextMenuStrip
		//
		this.edittextbox_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolStripMenuItemUndo,
        this.toolStripMenuItemRedo,
        this.toolStripSeparatorUndoRedo,
        this.toolStripMenuItemCut,
        this.toolStripMenuItemCopy,
        this.toolStripMenuItemPaste,
        this.toolStripMenuItemSelect,
        this.toolStripSeparatorTab,
        this.toolStripMenuItemTabCodeEnter,
        this.toolStripSeparatorCut,
        this.toolStripMenuItemFind,
        this.toolStripMenuItemFindText});
		this.edittextbox_ContextMenuStrip.Name = "edittextbox_ContextMenuStrip";
		//
		// imageList
		//
		this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("imageList.ImageStream")));
		this.imageList.TransparentColor = System.Drawing.Color.Transparent;
		this.imageList.Images.SetKeyName(0, "toolStripMenuItemUndo.Image");
		this.imageList.Images.SetKeyName(1, "toolStripMenuItemRedo.Image");
		this.imageList.Images.SetKeyName(2, "toolStripMenuItemCut.Image");
		this.imageList.Images.SetKeyName(3, "toolStripMenuItemCopy.Image");
		this.imageList.Images.SetKeyName(4, "toolStripMenuItemPaste.Image");
		this.imageList.Images.SetKeyName(5, "toolStripMenuItemTabCodeEnter.Image");
		//
		// UndoableTextBox
		//
		this.ReadOnlyChanged += new System.EventHandler(this.EditTextBox_ReadOnlyChanged);
		this.edittextbox_ContextMenuStrip.ResumeLayout(false);
		this.ResumeLayout(false);

	}
	#endregion

	/// <summary>
	/// Lock-free add. It reads the current delegate, combines it with the handler, and stores the
	/// result only if the field still holds the value read. If another thread changed the field
	/// meanwhile, it retries with that newer value.
	/// </summary>
	internal void AddPrintRequestedHandler(EventHandler handler)
	{
		EventHandler oldHandler;
		EventHandler newHandler;
		EventHandler tempHandler = this.m_printRequestedEvent;
		do
		{
			oldHandler = tempHandler;
			newHandler = (EventHandler) System.Delegate.Combine(oldHandler, handler);
			tempHandler = System.Threading.Interlocked.CompareExchange(ref this.m_printRequestedEvent, newHandler, oldHandler);
		}
		while (tempHandler != oldHandler);
	}

	/// <summary>
	/// Same compare-exchange loop as AddPrintRequestedHandler. Delegate.Remove leaves the list as
	/// it was when the handler is absent, and gives null once the last handler is removed.
	/// </summary>
	internal void RemovePrintRequestedHandler(EventHandler handler)
	{
		EventHandler oldHandler;
		EventHandler newHandler;
		EventHandler tempHandler = this.m_printRequestedEvent;
		do
		{
			oldHandler = tempHandler;
			newHandler = (EventHandler) System.Delegate.Remove(oldHandler, handler);
			tempHandler = System.Threading.Interlocked.CompareExchange(ref this.m_printRequestedEvent, newHandler, oldHandler);
		}
		while (tempHandler != oldHandler);
	}

	#region プロパティ
	/// <summary>
	/// タブ文字のスペース文字数を取得します。
	/// </summary>
	public int GetTabLength()
	{
		return int_TabLength;
	}

	/// <summary>
	/// タブ文字のスペース文字数を設定します。
	/// </summary>
	[DefaultValue(4), Localizable(true), Description("タブ文字のスペース文字数を取得または設定します。"), Category("Appearance")]
	public int TabLength
	{
		set
		{
			// Accepts 2 to 16 spaces; any other value throws ArgumentException with the value in
			// the message and leaves the current width unchanged.
			if (value < 2 || 16 < value)
			{
				string msg = "指定されたタブ文字のスペース文字数は無効です。[value = " + value + "]";
				throw new ArgumentException(msg);
			}
			this.int_TabLength = value;
			// Tab stops are in dialog units, four per average character width, so 4 spaces become
			// 16 units.
			this.SetTabStops(this.int_TabLength * 4);
		}
	}

	/// <summary>
	/// 検索ダイアログを表示します。
	/// </summary>
	public void ShowFindDialog()
	{
		this.ShowFindReplaceDialog(false);
	}

	/// <summary>
	/// 検索と置換ダイアログを表示します。
	/// </summary>
    public void ShowReplaceDialog()
	{
		this.ShowFindReplaceDialog(true);
	}

	/// <summary>
	/// 検索と置換機能を使用するかどうかを取得します。
	/// </summary>
	/// <returns></returns>
	public bool GetFindEnabled()
	{
		return this.m_bUse_EditorSearch;
	}

	/// <summary>
	/// 検索と置換機能を使用しているかどうかを設定します。
	/// </summary>
	/// <param name="value">検索と置換機能を使用しているなら true、それ以外なら false を指定します。</param>
	public void SetFindEnabled(bool value)
	{
		// Turning search off only hides and disables the items here; the menu-loading code then
		// removes them from the collection.
		this.m_bUse_EditorSearch = value;
		if (this.m_bUse_EditorSearch == false)
		{
			// 非表示にする
			this.toolStripSeparatorCut.Visible = false;
			this.toolStripMenuItemFind.Visible = false;
			this.toolStripMenuItemFindText.Visible = false;
			this.toolStripMenuItemFind.Enabled = false;
			this.toolStripMenuItemFindText.Enabled = false;
		}
		else
		{
			// 表示する
			this.toolStripSeparatorCut.Visible = true;
			this.toolStripMenuItemFind.Visible = true;
			this.toolStripMenuItemFindText.Visible = true;
			this.toolStripMenuItemFind.Enabled = true;
			this.toolStripMenuItemFindText.Enabled = true;
			// メニューから削除されていたら末尾に戻す
			if (false == this.edittextbox_ContextMenuStrip.Items.Contains(this.toolStripMenuItemFind))
			{
				this.edittextbox_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripSeparatorCut, this.toolStripMenuItemFind, this.toolStripMenuItemFindText });
			}
		}
    }

    /// <summary>
	/// TAB, ENTER の表示メニューを使用しているかどうかを取得します。
	/// </summary>
	/// <returns></returns>
	public bool GetPrintEnabled()
	{
		return this.m_bUse_DrawTab;
	}

	/// <summary>
	/// TAB, ENTER の表示メニューを使用しているかどうかを設定します。
	/// </summary>
	/// <param name="value">TAB, ENTER の表示メニューを使用しているなら true、それ以外なら false を指定します。</param>
	public void SetPrintEnabled(bool value)
	{
		this.m_bUse_DrawTab = value;
		if (this.m_bUse_DrawTab == false)
		{
			// 非表示にする
			this.toolStripSeparatorTab.Visible = false;
			this.toolStripMenuItemTabCodeEnter.Visible = false;
			this.toolStripMenuItemTabCodeEnter.Enabled = false;
		}
		else
		{
			// 表示する
			this.toolStripSeparatorTab.Visible = true;
			this.toolStripMenuItemTabCodeEnter.Visible = true;
			this.toolStripMenuItemTabCodeEnter.Enabled = true;
			// メニューから削除されていたら [すべて選択] の後に戻す
			if (false == this.edittextbox_ContextMenuStrip.Items.Contains(this.toolStripMenuItemTabCodeEnter))
			{
				// Both items are inserted at the same index, so the separator, inserted second,
				// ends up before the TAB, ENTER item. For example, with Select All at 6, the item
				// goes to 7 and is pushed to 8 by the separator.
				int index = this.edittextbox_ContextMenuStrip.Items.IndexOf(this.toolStripMenuItemSelect) + 1;
				this.edittextbox_ContextMenuStrip.Items.Insert(index, this.toolStripMenuItemTabCodeEnter);
				this.edittextbox_ContextMenuStrip.Items.Insert(index, this.toolStripSeparatorTab);
			}
		}
	}

	/// <summary>
	/// Ctrl+Z キー (元に戻す) が押せるかどうかを取得します。
	/// </summary>
	/// <returns>元に戻せる場合は true、それ以外は false。</returns>
	public bool HasUndoStates()
	{
		this.m_bUndoRedoCanUndo = false;
		// Undo is possible whenever some snapshot lies before the current position.
		if (0 < this.m_intUndoRedoPos)
		{
			// Undo 可能
			this.m_bUndoRedoCanUndo = true;
		}
		return this.m_bUndoRedoCanUndo;
	}

	/// <summary>
	/// Ctrl+Y キー (やり直し) が押せるかどうかを取得します。
	/// </summary>
	/// <returns>やり直せる場合は true、それ以外は false。</returns>
	public bool HasRedoStates()
	{
		this.m_bUndoRedoCanRedo = false;
		// Redo is possible when newer snapshots remain above the current position after an undo.
		if (this.m_intUndoRedoPos < this.m_intLastUndoRedoPos)
		{
			// Redo 可能
			this.m_bUndoRedoCanRedo = true;
		}
		return this.m_bUndoRedoCanRedo;
	}
	/// <summary>
	/// アンドゥ リドゥ を開始するテキストの値を取得します。
	/// </summary>
	public string GetStartUndoRedoText()
	{
		return this.m_strDefaultText;
	}
	/// <summary>
	/// アンドゥ リドゥ を開始するテキストの値を設定します。
	/// </summary>
	[Localizable(true), Description("アンドゥ リドゥ を開始するテキストの値を取得または設定します。"), Category("Appearance"), DefaultValue("")]
	public string StartUndoRedoText
	{
		set
		{
			// Resets the history to a single snapshot of this text with selection 0,0, dropping
			// every earlier step. The box's own Text is not changed here.
			this.m_strDefaultText = value;
			// 変数の初期化
			this.m_arrUndoRedo = new UndoState[] { new UndoState(0, 0, this.m_strDefaultText) };
			this.m_intUndoRedoPos = 0;
			this.m_intLastUndoRedoPos = 0;
		}
	}
	#endregion

	#region メソッド
	/// <summary>
	/// 検索と置換ダイアログを表示します。
	/// </summary>
	/// <param name="replaceMode">置換モードで表示するなら true を指定します。</param>
	private void ShowFindReplaceDialog(bool replaceMode)
	{
		// Opened modally, with this box as both owner and target, and disposed once it closes.
		FindReplaceForm dialog = new FindReplaceForm();
		dialog.SetTargetTextBox(this);
		dialog.SetReplaceMode(replaceMode);
		dialog.ShowDialog(this);
		dialog.Dispose();
	}

	/// <summary>
	/// タブ位置を設定します。
	/// </summary>
	/// <param name="tabStops">ダイアログ単位でのタブ位置を指定します。</param>
	internal void SetTabStops(int tabStops)
	{
		// Reading Handle creates the window handle if it doesn't exist yet. With a single stop the
		// control puts a tab every that many dialog units.
		IntPtr handle = this.Handle;
		int[] stops = new int[1];
		stops[0] = tabStops;
		SendMessage(handle, EM_SETTABSTOPS, 1, stops);
	}

	/// <summary>
	/// Ctrl+Z, Ctrl+Y キーを処理します。
	/// </summary>
	protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
	{
		// Only the Control bit is tested, so Ctrl+Shift+Z also matches. Returning true even when
		// the box is read-only or disabled consumes the key, so the native undo never runs.
		if ((keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.Z)
		{
			if (!this.ReadOnly && this.Enabled)
			{
				this.PerformUndo();
			}
			return true;
		}
		if ((keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.Y)
		{
			if (!this.ReadOnly && this.Enabled)
			{
				this.PerformRedo();
			}
			return true;
		}
		return base.ProcessCmdKey(ref msg, keyData);
	}

	/// <summary>
	/// アンドゥ リドゥ を行い、テキストを元に戻します。
	/// </summary>
	public void PerformUndo()
	{
		// Example: history [A,B,C] at position 2 moves to 1 and restores B. The last index stays
		// 2, so C can still be redone.
		if (this.HasUndoStates() == false)
		{
			return;
		}
		// Must be set before Text is assigned, or the TextChanged raised by that assignment would
		// record the restored text as a new step.
		this.m_bUndoRedoCollect = true;
		this.m_intUndoRedoPos--;
		int pos = this.m_intUndoRedoPos;
		this.Text = this.m_arrUndoRedo[pos].Text;
		this.SelectionStart = this.m_arrUndoRedo[pos].SelectionStart;
		this.SelectionLength = this.m_arrUndoRedo[pos].SelectionLength;
		this.ScrollToCaret();
	}

	/// <summary>
	/// アンドゥ リドゥ を行い、テキストをやり直します。
	/// </summary>
	public void PerformRedo()
	{
		// Mirror of PerformUndo: moves one step forward and restores that snapshot's text,
		// selection and scroll.
		if (this.HasRedoStates() == false)
		{
			return;
		}
		this.m_bUndoRedoCollect = true;
		this.m_intUndoRedoPos++;
		int pos = this.m_intUndoRedoPos;
		this.Text = this.m_arrUndoRedo[pos].Text;
		this.SelectionStart = this.m_arrUndoRedo[pos].SelectionStart;
		this.SelectionLength = this.m_arrUndoRedo[pos].SelectionLength;
		this.ScrollToCaret();
	}

	/// <summary>
	/// 記憶しておいた Undo Redo の状態を 現在の状態として確定します。
	/// </summary>
	private void Collect_UndoRedoState()
	{
		// フラグを見る
		if (this.m_bUndoRedoCollect)
		{
			// Clearing the flag here means only the single TextChanged caused by an undo or redo
			// is skipped.
			this.m_bUndoRedoCollect = false;
			return;	// 以下の処理は行わない
		}

		// Keeps entries 0 through the current position and drops any redo entries. Example: with
		// history [A,B,C] at position 1 after an undo, typing D gives [A,B,D] at position 2, so C
		// is lost.
		ArrayList states = new ArrayList();
		for (int i = 0; i <= this.m_intUndoRedoPos; i++)
		{
			states.Add(this.m_arrUndoRedo[i]);	// 現在のカーソルのインデックスまで
		}
		this.m_intUndoRedoPos++;
		// The snapshot holds the whole text and the selection as they are after the change.
		UndoState state = new UndoState();
		state.SelectionLength = this.SelectionLength;
		state.SelectionStart = this.SelectionStart;
		state.Text = this.Text;
		// 上書き
		states.Add(state);
		this.m_arrUndoRedo = (UndoState[]) states.ToArray(typeof(UndoState));
		this.m_intLastUndoRedoPos = this.m_intUndoRedoPos;	// 最後に追加したテキストのインデックス
	}
	#endregion

	#region ユーザー操作に関するイベント
	/// <summary>
	/// Ctrl+Z が押されたときに発生します。
	/// </summary>
	private void toolStripMenuItemUndo_Click(object sender, EventArgs e)
	{
		// The menu handlers below share this pattern: a wait cursor while acting, any exception
		// swallowed, and the cursor reset to Default in finally, even on the catch path.
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.PerformUndo();
		}
		catch
		{
			return;
		}
		finally
		{
			// カーソルを元に戻す
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// Ctrl+Y が押されたときに発生します。
	/// </summary>
	private void toolStripMenuItemRedo_Click(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.PerformRedo();
		}
		catch
		{
			return;
		}
		finally
		{
			// カーソルを元に戻す
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// 切り取りが実行されたときに発生します。
	/// </summary>
	private void toolStripMenuItemCut_Click(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.Cut();
		}
		catch
		{
			return;
		}
		finally
		{
			// カーソルを元に戻す
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// コピーが実行されたときに発生します。
	/// </summary>
	private void toolStripMenuItemCopy_Click(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.Copy();
		}
		catch
		{
			return;
		}
		finally
		{
			// カーソルを元に戻す
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// 貼り付けが実行されたときに発生します。
	/// </summary>
	private void toolStripMenuItemPaste_Click(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			// ※SelectedText プロパティで貼り付けすると入力モードの状態をチェックするため、イベントの登録に失敗する場合がある。このため Paste メソッド使用。
			// Paste メソッドは改行文字を置換しないので基本クラスのメソッド使用
			base.Paste();
		}
		catch
		{
			return;
		}
		finally
		{
			// カーソルを元に戻す
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// すべて選択が実行されたときに発生します。
	/// </summary>
	private void toolStripMenuItemSelect_Click(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.SelectAll();
		}
		catch
		{
			return;
		}
		finally
		{
			// カーソルを元に戻す
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// タブ文字の表示文字が実行されたときに発生します。
	/// </summary>
	private void toolStripMenuItemTabCodeEnter_Click(object sender, EventArgs e)
	{
		try
		{
			// Raises the print request with this box as sender, and the menu click's args are
			// passed on. Nothing happens when no handler is registered.
			if (this.m_printRequestedEvent != null)
			{
				this.m_printRequestedEvent(this, e);
			}
		}
		catch
		{
			return;
		}
	}

	/// <summary>
	/// 検索が実行されたときに発生します。
	/// </summary>
	private void toolStripMenuItemFind_Click(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.ShowFindDialog();
		}
		catch
		{
			return;
		}
		finally
		{
			// カーソルを元に戻す
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// 検索と置換が実行されたときに発生します。
	/// </summary>
	private void toolStripMenuItemFindText_Click(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.ShowReplaceDialog();
		}
		catch
		{
			return;
		}
		finally
		{
			// カーソルを元に戻す
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// ボタンの表示をする直前に発生します。
	/// </summary>
	private void edittextbox_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
	{
		try
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			// Rebuilds item visibility and enabled state from the current state every time the
			// menu is about to open.
			this.edittextbox_ContextMenuStrip_Loading();
		}
		catch
		{
			return;
		}
		finally
		{
			// カーソルを元に戻す
			this.Cursor = System.Windows.Forms.Cursors.Default;
		}
	}

	/// <summary>
	/// ReadOnly プロパティの値が変更されたときに発生します。
	/// </summary>
	private void EditTextBox_ReadOnlyChanged(object sender, EventArgs e)
	{
		try
		{
			this.edittextbox_ContextMenuStrip_Loading();
		}
		catch
		{
			return;
		}
	}

	/// <summary>
	/// ボタンの表示、使用許可の初期化をします。
	/// </summary>
	private void edittextbox_ContextMenuStrip_Loading()
	{
		// A disabled box disables the whole strip, but the feature checks below still run.
		if (this.Enabled == false)
		{
			// すべて使用不可
			this.edittextbox_ContextMenuStrip.Enabled = false;
		}
		else
		{
			// ContextMenuStrip OK
			this.edittextbox_ContextMenuStrip.Enabled = true;

			// Read-only mode hides the items that would change the text; Copy, Select All and Find
			// stay.
			if (this.ReadOnly)
			{
				// Undo, Redo, Cut, Paste を非表示にする
				this.toolStripMenuItemUndo.Visible = false;
				this.toolStripMenuItemRedo.Visible = false;
				this.toolStripSeparatorUndoRedo.Visible = false;
				this.toolStripMenuItemCut.Visible = false;
				this.toolStripMenuItemPaste.Visible = false;
				this.toolStripMenuItemFindText.Visible = false;
				// Undo, Redo, Cut, Paste のボタンの使用を不許可にする
				this.toolStripMenuItemUndo.Enabled = false;
				this.toolStripMenuItemRedo.Enabled = false;
				this.toolStripMenuItemCut.Enabled = false;
				this.toolStripMenuItemPaste.Enabled = false;
				this.toolStripMenuItemFindText.Enabled = false;
			}
			else
			{
				// すべて使用可
				this.toolStripMenuItemUndo.Visible = true;
				this.toolStripMenuItemRedo.Visible = true;
				this.toolStripSeparatorUndoRedo.Visible = true;
				this.toolStripMenuItemCut.Visible = true;
				this.toolStripMenuItemPaste.Visible = true;
				this.toolStripMenuItemFindText.Visible = true;
				// Undo, Redo, Cut, Paste のボタンの使用を許可にする
				this.toolStripMenuItemUndo.Enabled = this.HasUndoStates();
				this.toolStripMenuItemRedo.Enabled = this.HasRedoStates();
				this.toolStripMenuItemCut.Enabled = true;
				this.toolStripMenuItemPaste.Enabled = true;
				this.toolStripMenuItemFindText.Enabled = true;
			}
		}

		// Runs after the ReadOnly block, so the Visible = true set there on FindText is overridden
		// when search is off. The items are removed from the collection, not only hidden, which is
		// why SetFindEnabled(true) adds them back.
		if (this.m_bUse_EditorSearch == false)
		{
			this.toolStripSeparatorCut.Visible = false;
			this.toolStripMenuItemFind.Visible = false;
			this.toolStripMenuItemFindText.Visible = false;
			this.toolStripMenuItemFind.Enabled = false;
			this.toolStripMenuItemFindText.Enabled = false;
			// すでに追加されていたら削除
			if (this.edittextbox_ContextMenuStrip.Items.Contains(this.toolStripSeparatorCut))
			{
				this.edittextbox_ContextMenuStrip.Items.Remove(this.toolStripSeparatorCut);
			}
			if (this.edittextbox_ContextMenuStrip.Items.Contains(this.toolStripMenuItemFind))
			{
				this.edittextbox_ContextMenuStrip.Items.Remove(this.toolStripMenuItemFind);
			}
			if (this.edittextbox_ContextMenuStrip.Items.Contains(this.toolStripMenuItemFindText))
			{
				this.edittextbox_ContextMenuStrip.Items.Remove(this.toolStripMenuItemFindText);
			}
			if (this.edittextbox_ContextMenuStrip.Items.Contains(this.toolStripMenuItemFind))
			{
				this.edittextbox_ContextMenuStrip.Items.Remove(this.toolStripMenuItemFind);
			}
			if (this.edittextbox_ContextMenuStrip.Items.Contains(this.toolStripMenuItemFindText))
			{
				this.edittextbox_ContextMenuStrip.Items.Remove(this.toolStripMenuItemFindText);
			}
		}

		// Same removal for the TAB, ENTER item and its separator; SetPrintEnabled(true) reinserts
		// them after Select All.
		if (this.m_bUse_DrawTab == false)
		{
			this.toolStripSeparatorTab.Visible = false;
			this.toolStripMenuItemTabCodeEnter.Visible = false;
			this.toolStripMenuItemTabCodeEnter.Enabled = false;
			// すでに追加されていたら削除
			if (this.edittextbox_ContextMenuStrip.Items.Contains(this.toolStripSeparatorTab))
			{
				this.edittextbox_ContextMenuStrip.Items.Remove(this.toolStripSeparatorTab);
			}
			if (this.edittextbox_ContextMenuStrip.Items.Contains(this.toolStripMenuItemTabCodeEnter))
			{
				this.edittextbox_ContextMenuStrip.Items.Remove(this.toolStripMenuItemTabCodeEnter);
			}
			if (this.edittextbox_ContextMenuStrip.Items.Contains(this.toolStripMenuItemTabCodeEnter))
			{
				this.edittextbox_ContextMenuStrip.Items.Remove(this.toolStripMenuItemTabCodeEnter);
			}
		}
	}

	/// <summary>
	/// 変更された時に発生します。
	/// </summary>
	private void EditTextBox_TextChanged(object sender, EventArgs e)
	{
		// Any change, whether typing, paste, cut, a find/replace edit or Text set from outside,
		// adds a snapshot unless an undo or redo set the skip flag.
		this.Collect_UndoRedoState();
	}

	/// <summary>
	/// コントロールが作成されたときにタブ位置を設定します。
	/// </summary>
	protected override void OnCreateControl()
	{
		if (this.DesignMode)
		{
			// デザイン モードなら処理しない
			return;
		}
		// Applies the tab width once the control exists, e.g. 4 spaces give 16 dialog units.
		this.SetTabStops(this.int_TabLength * 4);
		base.OnCreateControl();
	}
	#endregion

	/// <summary>
	/// アンドゥリドゥ用クラス。
	/// </summary>
	private sealed class UndoState
	{
		/// <summary>
		/// このクラスの新しいインスタンスを初期化します。
		/// </summary>
		internal UndoState()
		{
			// 変数の初期化
			this.SelectionLength = 0;
			// Parameterless form gives an empty snapshot at selection 0,0.
			this.SelectionStart = 0;
			this.Text = string.Empty;
		}
		/// <summary>
		/// 選択されたテキストの文字数。
		/// </summary>
		internal int SelectionLength;
		/// <summary>
		/// 選択開始位置。
		/// </summary>
		internal int SelectionStart;
		/// <summary>
		/// テキスト。
		/// </summary>
		internal string Text;
		/// <summary>
		/// UndoState クラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="length">選択されたテキストの内容の文字数を指定します。</param>
		/// <param name="start">選択開始位置を表す 0 から始まるインデックスを指定します。</param>
		/// <param name="str">テキストの値を指定します。</param>
		internal UndoState(int length, int start, string str)
		{
			// Parameters come as length first, then start; callers must keep that order.
			this.SelectionLength = length;
			this.SelectionStart = start;
			this.Text = str;
		}
	}
}
