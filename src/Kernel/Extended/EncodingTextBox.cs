/*
 * A multiline TextBox with its own context menu for reopening the shown file in a program,
 * printing through registered callbacks and choosing a text encoding, plus its own undo and redo
 * history. The constructor builds the menu, fills the encoding submenu, then sets the encoding so
 * the matching item gets checked, and finally seeds the history through StartUndoRedoText. Each
 * TextChanged event adds a snapshot of text and selection to undoStates unless Undo or Redo caused
 * it; those two only move undoIndex over the array and set a flag so their own change is skipped.
 * Choosing an encoding rereads filePath with it, and that reload becomes one more undoable change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// 文字エンコードの選択とアンドゥ リドゥ を備えたテキスト ボックス
/// </summary>
internal sealed class EncodingTextBox : System.Windows.Forms.TextBox
{
    /// <summary>
    /// Owns contextMenu and menuImageList, which are created with it as their container, so Dispose
    /// releases both through this one field.
    /// </summary>
    private IContainer components;
    /// <summary>
    /// The menu kept for the whole life of the box; SetContextMenuEnabled swaps it in and out but
    /// never disposes it.
    /// </summary>
    private ContextMenuStrip contextMenu;
    private ImageList menuImageList;
    private ToolStripMenuItem openMenuItem;
    private ToolStripSeparator openSeparator;
    private ToolStripMenuItem printMenuItem;
    private ToolStripSeparator printSeparator;
    /// <summary>
    /// Parent of the encoding submenu; its Tag is never set, so CheckEncodingItems only uses it as
    /// a container to walk.
    /// </summary>
    private ToolStripMenuItem encodingMenuItem;
    /// <summary>
    /// 印刷が選ばれたとき発行するコールバック
    /// </summary>
    private EventHandler printHandler;
    /// <summary>
    /// タブ文字のスペース文字数。
    /// </summary>
    private int tabLength = 4;
    /// <summary>
    /// このテキスト ボックスのコンテキスト メニューが使用されるかどうか。
    /// デフォルトでは、コンテキスト メニューが存在して使用もされる。
    /// </summary>
    private bool contextMenuEnabled;
    /// <summary>
    /// ファイルを保存するときや開くときに使用しようする文字エンコードの規格
    /// </summary>
    private Encoding encoding;
    /// <summary>
    /// このテキスト ボックスに表示されているファイルのファイル名
    /// </summary>
    private string filePath;
    /// <summary>
    /// ファイルを開きなおすときに使用するパス。使用しないなら空である。
    /// </summary>
    private string programPath;
    /// <summary>
    /// アンドゥ と リドゥ に使用される状態の履歴
    /// </summary>
    private EncodingTextBox.UndoState[] undoStates;
    /// <summary>
    /// 履歴の最後の位置
    /// </summary>
    private int undoLastIndex;
    /// <summary>
    /// 1．概して、現状
    /// 2．アンドゥ の途中であるなら、一つ遡った位置
    /// 3．リドゥ の途中であるなら、一つ進んでいる位置
    /// </summary>
    private int undoIndex;
    /// <summary>
    /// アンドゥ リドゥ でテキストを変更中で、履歴に追加しないかどうか
    /// </summary>
    private bool isUndoRedoing;
    /// <summary>
    /// アンドゥ できるかどうか
    /// </summary>
    private bool canUndo;
    /// <summary>
    /// リドゥ できるかどうか
    /// </summary>
    private bool canRedo;
    /// <summary>
    /// StartUndoRedoText で設定されるテキスト
    /// </summary>
    private string undoStartText;
    /// <summary>
    /// Native SendMessage whose lParam is an int array, marshalled as a pointer to its first
    /// element; here it only carries EM_SETTABSTOPS with a single tab width.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("User32.dll")]
    private static extern IntPtr SendMessage(
        IntPtr hWnd, 	// handle to destination window
        int msg,		// 203 dec = EM_SETTABSTOPS (Tab Stops)
        int wParam,	// 値の数
        Int32[] lpParam     // 値
    );

    /// <summary>
    /// TextBox コントロールの新しいインスタンスを初期化します。
    /// </summary>
    public EncodingTextBox()
    {
        // Runs first because it creates components, contextMenu and menuImageList and wires
        // KeyDown and TextChanged, all of which the later steps use.
        this.CreateContextMenu();

        // Lets Tab insert a tab character instead of moving focus; SetAcceptsTab has an empty
        // body, so this setting stays.
        this.AcceptsTab = true;
        this.Multiline = true; // Single では TabStop 使用できない
        this.Height = 32;

        this.openMenuItem = new ToolStripMenuItem();
        this.openMenuItem.Name = StringResolver.ResolveString(-924981315);
        this.openMenuItem.Size = new System.Drawing.Size(32, 19);
        this.openMenuItem.Text = StringResolver.ResolveString(-924981326);
        this.openMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
        // The same handler is reached from code through ReopenWithProgram.
        this.openMenuItem.Click += new EventHandler(this.OpenFileMenuItem_Click);

        this.openSeparator = new ToolStripSeparator();

        this.printMenuItem = new ToolStripMenuItem();
        this.printMenuItem.Name = StringResolver.ResolveString(-924981345);
        this.printMenuItem.Size = new System.Drawing.Size(32, 19);
        this.printMenuItem.Text = StringResolver.ResolveString(-925001234);
        this.printMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
        // The same handler is reached from code through RaisePrintRequested.
        this.printMenuItem.Click += new EventHandler(this.PrintMenuItem_Click);

        this.printSeparator = new ToolStripSeparator();

        this.encodingMenuItem = new ToolStripMenuItem();
        this.encodingMenuItem.Name = StringResolver.ResolveString(-924981265);
        this.encodingMenuItem.Size = new System.Drawing.Size(32, 19);
        this.encodingMenuItem.Text = StringResolver.ResolveString(-924981250);

        // Menu order is open, separator, print, separator, then the encoding submenu.
        this.contextMenu.Items.AddRange(new ToolStripItem[] { this.openMenuItem, this.openSeparator, this.printMenuItem, this.printSeparator, this.encodingMenuItem });
        this.contextMenu.RenderMode = ToolStripRenderMode.System;
        // Must run before SetEncoding, because CheckEncodingItems can only check items that
        // already exist.
        this.BuildEncodingMenu();
        this.ContextMenuStrip = this.contextMenu;
        // Mono の TextBox が持つ既定のメニューより、このコントロールのメニューを出す
        this.ContextMenu = null;
        // Code page 932 is also the first preset built by BuildEncodingMenu, so that item starts
        // checked.
        this.SetEncoding(Encoding.GetEncoding(932));
        this.filePath = string.Empty;
        this.contextMenuEnabled = true;
        this.programPath = string.Empty;
        // Seeds the history with one empty-text state and sets undoIndex and undoLastIndex to 0,
        // so CanUndo and CanRedo both start false; RecordUndoState indexes this array.
        this.StartUndoRedoText = string.Empty;
        // Looks the icons up by the same keys that CreateContextMenu gives to image slots 3 and 4.
        this.openMenuItem.Image = this.menuImageList.Images[StringResolver.ResolveString(-925006136)];
        this.printMenuItem.Image = this.menuImageList.Images[StringResolver.ResolveString(-925001290)];
    }

    /// <summary>
    /// このコントロールが使用するリソースを解放する。
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows フォーム デザイナで生成されたコード

    private void CreateContextMenu()
    {
        this.components = new System.ComponentModel.Container();
        // The image stream for menuImageList is read from the resources stored for this type.
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EncodingTextBox));
        this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.menuImageList = new System.Windows.Forms.ImageList(this.components);
        this.SuspendLayout();
        // 
        // contextMenu
        // 
        this.contextMenu.Name = StringResolver.ResolveString(-924981311);
        this.contextMenu.Size = new System.Drawing.Size(61, 4);
        // 
        // menuImageList
        // 
        this.menuImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringResolver.ResolveString(-924994673))));
        this.menuImageList.TransparentColor = System.Drawing.Color.Transparent;
        this.menuImageList.Images.SetKeyName(0, StringResolver.ResolveString(-925005440));
        this.menuImageList.Images.SetKeyName(1, StringResolver.ResolveString(-925005390));
        this.menuImageList.Images.SetKeyName(2, StringResolver.ResolveString(-924992602));
        this.menuImageList.Images.SetKeyName(3, StringResolver.ResolveString(-925006136));
        this.menuImageList.Images.SetKeyName(4, StringResolver.ResolveString(-925001290));
        // 
        // EncodingTextBox
        // 
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_KeyDown);
        // Every text change, typed or set in code, goes through RecordUndoState.
        this.TextChanged += new System.EventHandler(this.TextBox_TextModified);
        // Passing false resumes layout without forcing an immediate layout pass.
        this.ResumeLayout(false);

    }

    #endregion

    /// <summary>
    /// 印刷が選ばれたとき発行するコールバックを定義する。
    /// </summary>
    internal void AddPrintHandler(EventHandler value)
    {
        // Lock-free add: reads the current delegate, builds a combined one and tries to publish
        // it.
        EventHandler current = this.printHandler;
        EventHandler previous;
        do
        {
            previous = current;
            EventHandler updated = (EventHandler)System.Delegate.Combine(previous, value);
            // CompareExchange stores updated only if the field still holds previous and returns
            // what it found; a different value means another thread changed the handler meanwhile,
            // so the loop retries from that value.
            current = System.Threading.Interlocked.CompareExchange(ref this.printHandler, updated, previous);
        } while ((object)current != (object)previous);
    }

    /// <summary>
    /// 定義された印刷が選ばれたとき発行するコールバックを取り消す。
    /// </summary>
    internal void RemovePrintHandler(EventHandler value){
        EventHandler current = this.printHandler;
        EventHandler previous;
        do
        {
            previous = current;
            // Delegate.Remove returns the source unchanged when value is not in the list; removing
            // the last handler leaves null, which PrintMenuItem_Click checks.
            EventHandler updated = (EventHandler)System.Delegate.Remove(previous, value);
            current = System.Threading.Interlocked.CompareExchange(ref this.printHandler, updated, previous);
        } while ((object)current != (object)previous);
    }

    /// <summary>
    /// スペース(半角)文字に置き換えられるタブの文字の置き換え数を取得する。
    /// </summary>
    /// <returns>いくつかの値。ユーザーが設定できる値は 2 ～ 16 の範囲である。</returns>
    public int GetTabLength(){
        return this.tabLength;
    }

    /// <summary>
    /// タブ文字のスペース文字数を取得または設定します。
    /// </summary>
    /// <param name="value">いくつかの値。ユーザーが設定できる値は 2 ～ 16 の範囲である。</param>
    [DefaultValue(4)]
    [Description("タブ文字のスペース文字数を取得または設定します。")]
    [Category("Appearance")]
    [System.ComponentModel.Localizable(true)]
    public int TabLength
    {
        set
        {
            // Accepts 2 through 16 only; for example 1 or 17 throws and leaves tabLength and the
            // tab stops as they were.
            if (value < 2 || 16 < value)
            {
                string errMsg = StringResolver.ResolveString(-924994430) + value.ToString() + StringResolver.ResolveString(-924981471);
                throw new ArgumentException(errMsg);
            }
            this.tabLength = value;
            // EM_SETTABSTOPS measures in dialog units, four per average character width, so
            // tabLength 4 gives 16 units, about four characters. There is no getter; GetTabLength
            // reads the value.
            this.SetTabStops(this.tabLength * 4);	// にしないとタブが 8 の倍数になってしまうから...
        }
    }

    /// <summary>
    /// このテキスト ボックスのコンテキスト メニューが使用されるかどうかを取得する。
    /// </summary>
    /// <returns>このテキスト ボックスのコンテキスト メニューが使用されるかどうかを true で取得する。</returns>
    public bool IsContextMenuEnabled(){
        return this.contextMenuEnabled;
    }

    /// <summary>
    /// このテキスト ボックスのコンテキスト メニューが使用されるかどうかを設定する。
    /// </summary>
    public void SetContextMenuEnabled(bool value){
        this.contextMenuEnabled = value;
        // Disposes any strip that replaced contextMenu. Example: disabling installs a new empty
        // strip; enabling again disposes that strip and restores contextMenu; disabling twice
        // disposes the first empty strip and makes another.
        if (this.ContextMenuStrip != null && this.ContextMenuStrip != this.contextMenu)
        {
            this.ContextMenuStrip.Dispose();
        }
        if (this.contextMenuEnabled)
        {
            this.ContextMenuStrip = this.contextMenu;
        }
        else
        {
            // An empty strip shows nothing, and ContextMenu was cleared in the constructor, so no
            // menu appears.
            this.ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
        }
    }

    /// <summary>
    /// ファイルを保存するときや開くときに使用しようする文字エンコードの規格を取得する。
    /// </summary>
    /// <returns>文字エンコードを示す Encoding。</returns>
    public System.Text.Encoding GetEncoding(){
        return this.encoding;
    }

    /// <summary>
    /// ファイルを保存するときや開くときに使用しようする文字エンコードの規格を設定する。
    /// </summary>
    /// <param name="value">文字エンコードを示す Encoding。</param>
    public void SetEncoding(System.Text.Encoding value){
        this.encoding = value;
        // Updates the check marks through every level of the encoding submenu.
        this.CheckEncodingItems(this.encodingMenuItem);
    }

    /// <summary>
    /// このテキスト ボックスに表示されているファイルのファイル名を取得する。
    /// </summary>
    /// <returns>ファイルが存在していないなら string.Empty である。</returns>
    public string GetFilePath(){
        return this.filePath;
    }

    /// <summary>
    /// このテキスト ボックスに表示されているファイルのファイル名を設定する。
    /// </summary>
    /// <param name="value"></param>
    public void SetFilePath(string value){
        this.filePath = value;
    }

    /// <summary>
    /// ファイルを開きなおすときに使用するパスを取得する。
    /// </summary>
    /// <returns>使用しないなら空です。</returns>
    public string GetProgramPath(){
        return this.programPath;
    }

    /// <summary>
    /// ファイルを開きなおすときに使用するパスを設定する。
    /// </summary>
    /// <param name="value">パス</param>
    public void SetProgramPath(string value){
        this.programPath = value;
    }

    /// <summary>
    /// 検索ダイアログを表示する。
    /// </summary>
    public void ShowFindDialog()
    {
        this.ShowFindReplaceDialog(false);
    }

    /// <summary>
    /// 置換ダイアログを表示する。
    /// </summary>
    public void ShowReplaceDialog()
    {
        this.ShowFindReplaceDialog(true);
    }

    /// <summary>
    /// ファイルを開きなおす処理を実行する。
    /// </summary>
    internal void ReopenWithProgram()
    {
        // Runs the menu handler directly, with this box as the sender.
        this.OpenFileMenuItem_Click(this, new System.EventArgs());
    }

    /// <summary>
    /// コールバック CallBack を実行する。
    /// </summary>
    internal void RaisePrintRequested()
    {
        this.PrintMenuItem_Click(this, new System.EventArgs());
    }

    /// <summary>
    /// ハンドルを作成したとき
    /// </summary>
    protected override void OnCreateControl()
    {
        // In design mode it returns before both SetTabStops and base.OnCreateControl.
        if (this.DesignMode)
        {
            return;
        }
        this.SetTabStops(this.tabLength * 4);	// にしないとタブが 8 の倍数になってしまうから...
        base.OnCreateControl();
    }

    /// <summary>
    /// 検索・置換ダイアログを表示する。
    /// </summary>
    /// <param name="replaceMode">置換モードにするかどうか</param>
    private void ShowFindReplaceDialog(bool replaceMode)
    {
        // A new form each call, shown modally with this box as owner and as the text it searches.
        FindReplaceForm form = new FindReplaceForm();
        form.SetTargetTextBox(this);
        form.SetReplaceMode(replaceMode);
        form.ShowDialog(this);
    }

    /// <summary>
    /// EM_SETTABSTOPS タブ位置を設定する。
    /// </summary>
    internal void SetTabStops(int value)
    {
        // Reading Handle creates the native window if it does not exist yet, so the message always
        // has a target.
        IntPtr handle = this.Handle;
        const int EM_SETTABSTOPS = 0x00CB;
        const int tabStopCount = 1;
        // With a count of one, the edit control places a tab stop at every multiple of this width.
        int[] tabStops = new int[]{ value };
        EncodingTextBox.SendMessage(handle, EM_SETTABSTOPS, tabStopCount, tabStops);
    }

    /// <summary>
    /// multiline プロパティの値を取得する。
    /// </summary>
    public bool IsMultiline(){
        return this.Multiline;
    }

    /// <summary>
    /// multiline プロパティは変更しない。
    /// </summary>
    /// <param name="multiline"></param>
    public void SetMultiline(bool multiline){
    }

    /// <summary>
    /// Tab ストップの判定値を取得する。
    /// </summary>
    public bool IsAcceptingTabs(){
        return this.AcceptsTab;
    }

    /// <summary>
    /// Tab ストップの判定値は変更しない。
    /// </summary>
    /// <param name="acceptsTab"></param>
    public void SetAcceptsTab(bool acceptsTab){
    }

    /// <summary>
    /// EM_SETTABSTOPS タブ位置を設定する。
    /// </summary>
    /// <param name="control"></param>
    /// <param name="value"></param>
    internal static void SetControlTabStops( Control control, int value )
    {
        // Same message as SetTabStops, sent to any control passed in; reading Handle may create
        // that control's window.
        IntPtr handle = control.Handle;
        const int EM_SETTABSTOPS = 0x00CB;
        const int tabStopCount = 1;
        int[] tabStops = new int[] { value };
        EncodingTextBox.SendMessage(handle, EM_SETTABSTOPS, tabStopCount, tabStops);
    }

    /// <summary>
    /// キー プレス
    /// </summary>
    private void TextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        // Selects all text; e.Handled is not set, so the key still goes on to normal processing.
        if( e.Control && System.Windows.Forms.Keys.A == e.KeyCode ){
            this.SelectAll();
        }
    }

    /// <summary>
    /// ファイルをプログラムで開きなおす。
    /// </summary>
    private void OpenFileMenuItem_Click( object sender, System.EventArgs e )
    {
        try
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // With no programPath, filePath is opened with exe and filePath is not checked first;
            // otherwise filePath must exist, and a missing programPath falls back to exe after
            // confirmation.
            string exe = StringResolver.ResolveString(-924981570);
            string message = string.Empty;


            // パスが設定されていない時は、既定のプログラムでファイルを開く。
            if (this.programPath.Length == 0)
            {
                // 最初に開かれたファイルを開きなおす。
                ErrorReporter.OpenWithProgram(exe, this.filePath);
                return;
            }
            else
            {
                // 最初に開かれたファイルが存在するはず。
                if (!File.Exists(this.filePath))
                {
                    // The shown file is missing, so only a warning is shown and nothing is opened.
                    message = StringResolver.ResolveString(-924981620);
                    ErrorReporter.ShowWarning(this, message);
                    return;
                }

                // 設定されたパスが存在しない場合がある。
                if (!File.Exists(this.programPath))
                {
                    message = StringResolver.ResolveString(-924981531);
                    // Cancel stops here; any other answer opens filePath with exe instead of the
                    // missing program.
                    if (DialogResult.Cancel == ErrorReporter.ConfirmMessage(this, message))
                    {
                        return;
                    }
                    // 最初に開かれたファイルを開きなおす。
                    ErrorReporter.OpenWithProgram(exe, this.filePath);
                    return;
                }
                
            }

            // 設定されたパスで、ファイルを開きなおす。
            ErrorReporter.OpenWithProgram(this.programPath, this.filePath);
        }
        catch (Exception exx)
        {
            ErrorReporter.ShowError(this, exx);
        }
        finally
        {
            // Runs after every early return and after errors, so the wait cursor never stays.
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    /// <summary>
    /// 定義されたコールバックを実行する。
    /// </summary>
    private void PrintMenuItem_Click( object sender, System.EventArgs e )
    {
        try
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // Null when no handler is registered or all were removed; then the command does
            // nothing.
            if (this.printHandler != null)
            {
                // Passes the sender through; an exception from any handler is shown by
                // ErrorReporter instead of escaping the menu click.
                this.printHandler(sender, e);
            }
        }
        catch (Exception exx)
        {
            ErrorReporter.ShowError(this, exx);
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    /// <summary>
    /// 文字エンコードのメニューを構築する。
    /// </summary>
    private void BuildEncodingMenu()
    {
        // いずれにしてもメニュー内のアイテムを再構築する。
        this.encodingMenuItem.DropDownItems.Clear();
        // The list is used twice: to build the preset items and, by Contains, to keep presets out
        // of the other submenu.
        ArrayList presetEncodings = new ArrayList();
        // 規定の決められた文字列 エンコーディング
        System.Text.Encoding shiftJis = Encoding.GetEncoding(932);
        presetEncodings.Add( shiftJis );
        System.Text.Encoding eucJp = Encoding.GetEncoding( 51932 );
        presetEncodings.Add( eucJp );
        System.Text.Encoding iso2022Jp = Encoding.GetEncoding( 50220 );
        presetEncodings.Add( iso2022Jp );
        System.Text.Encoding utf7 = System.Text.Encoding.UTF7;
        presetEncodings.Add( utf7 );
        System.Text.Encoding utf8 = System.Text.Encoding.UTF8;
        presetEncodings.Add( utf8 );
        System.Text.Encoding utf16 = System.Text.Encoding.Unicode;
        presetEncodings.Add( utf16 );
        System.Text.Encoding utf32 = System.Text.Encoding.UTF32;
        presetEncodings.Add( utf32 );
        presetEncodings.TrimToSize();
        // 決められた文字セットを入力する。
        foreach( System.Text.Encoding preset in (System.Text.Encoding[])presetEncodings.ToArray( typeof( System.Text.Encoding ) )){
            ToolStripMenuItem presetItem = new ToolStripMenuItem();
            presetItem.Text = preset.EncodingName;
            presetItem.Tag = preset;
            presetItem.Click += new System.EventHandler( this.EncodingMenuItem_Click );
            this.encodingMenuItem.DropDownItems.Add( presetItem );
        }
        {
            ToolStripSeparator separator = new ToolStripSeparator();
            this.encodingMenuItem.DropDownItems.Add( separator );
        }
        // その他、システムに定義された文字セットを入力する。
        {
            ToolStripMenuItem othersMenuItem = new ToolStripMenuItem();
            // This submenu has no Tag and no Click handler; only its children select encodings.
            othersMenuItem.Text = StringResolver.ResolveString(-924981748);

            this.encodingMenuItem.DropDownItems.Add( othersMenuItem );
            // Lists every encoding the system reports; one that Equals a preset
            // (ArrayList.Contains uses Equals) is not repeated here.
            foreach( System.Text.EncodingInfo info in System.Text.Encoding.GetEncodings() ){
                string displayName = info.DisplayName;
                int codePage = info.CodePage;
                System.Text.Encoding other = System.Text.Encoding.GetEncoding( codePage );
                if( !presetEncodings.Contains( other ) ){
                    ToolStripMenuItem otherItem = new ToolStripMenuItem();
                    otherItem.Text = displayName;
                    otherItem.Tag = other;
                    otherItem.Click += new System.EventHandler( this.EncodingMenuItem_Click );
                    othersMenuItem.DropDownItems.Add( otherItem );
                }
            }
        }
    }

    /// <summary>
    /// 規定の決められた文字列 エンコーディング、システムに定義された文字セット のいずれかが選択された。
    /// </summary>
    private void EncodingMenuItem_Click( object sender, System.EventArgs e )
    {
        try
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // Only items built in BuildEncodingMenu are wired to this handler, so the cast holds.
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            if( item.Tag != null ){
                this.SetEncoding( (System.Text.Encoding)item.Tag );
                // Rereads the file after the encoding changes, so the text is decoded again with
                // the new choice.
                this.ReloadFromFile();
            }
        }
        catch (Exception exx)
        {
            ErrorReporter.ShowError(this, exx);
        }
        finally
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    /// <summary>
    /// ファイルを読み込みなおす。
    /// </summary>
    internal void ReloadFromFile(){
        // Does nothing when no encoding is set or filePath does not exist, for example while
        // filePath is still empty.
        if( this.encoding == null )return;
        if( !File.Exists( this.filePath ) )return;

        // Setting Text raises TextChanged, so a reload is recorded as one undoable state.
        this.Text = File.ReadAllText( this.filePath, this.encoding );
    }

    /// <summary>
    /// 選択されている文字エンコードのメニューにチェックを付ける。
    /// </summary>
    private void CheckEncodingItems( ToolStripMenuItem menuItem )
    {
        Type dataType;
        System.Text.Encoding itemEncoding;
        ToolStripMenuItem item;
        // The exact type test skips separators and any subclass of ToolStripMenuItem.
        foreach( object entry in menuItem.DropDownItems ){
            dataType = entry.GetType();
            if( typeof( ToolStripMenuItem ) == dataType ){
                item = (ToolStripMenuItem)entry;
                if( item.Tag != null ){
                    itemEncoding = (System.Text.Encoding)item.Tag;
                    // Compares the two Encoding references with ==, not Equals.
                    if (this.encoding == itemEncoding)
                    {
                        item.Checked = true;
                    }
                    else
                    {
                        item.Checked = false;
                    }
                }
                // Recurses into nested submenus, such as the one holding the other system
                // encodings.
                if( 0 < item.DropDownItems.Count ){
                    this.CheckEncodingItems(item);
                }
            }
        }
    }

    /// <summary>
    /// テキストが変更されたとき、アンドゥ の履歴に追加する。
    /// </summary>
    private void TextBox_TextModified( object sender, System.EventArgs e )
    {
        // Each change adds a state unless Undo or Redo caused it.
        this.RecordUndoState();
    }

    /// <summary>
    /// Ctrl＋Z キーでアンドゥ、Ctrl＋Y キーでリドゥ を実行する。
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData )
    {
        // アンドゥ
        if ( (keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.Z ) {
            // Only the Control bit and key code are tested, so Ctrl+Shift+Z also undoes. Returning
            // true claims the key even when ReadOnly or disabled, so the base TextBox never
            // handles Ctrl+Z or Ctrl+Y.
            if (!this.ReadOnly && this.Enabled)
            {
                this.Undo();
            }
            return true; // Keyeventargs.Handled
        }
        // リドゥ
        if ( (keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.Y ) {
            if (!this.ReadOnly && this.Enabled)
            {
                this.Redo();
            }
            return true; // Keyeventargs.Handled
        }
        // Every other key combination keeps its normal handling.
        return base.ProcessCmdKey( ref msg, keyData );
    }

    /// <summary>
    /// アンドゥ できるかどうか
    /// </summary>
    public new bool CanUndo()
    {
        // Hides the base CanUndo; true only past the first state, so undoIndex 0 gives false.
        this.canUndo = false;
        if (0 < this.undoIndex){
            this.canUndo = true;
        }
        return this.canUndo;
    }

    /// <summary>
    /// リドゥ できるかどうか
    /// </summary>
    public bool CanRedo(){
        this.canRedo = false;
        // Example: undoIndex 1 and undoLastIndex 2 gives true.
        if( this.undoIndex < this.undoLastIndex ){
            this.canRedo = true;
        }
        return this.canRedo;
    }

    /// <summary>
    /// アンドゥ リドゥ を開始するテキストを返す。
    /// </summary>
    public string GetUndoStartText()
    {
        return this.undoStartText;
    }

    /// <summary>
    /// アンドゥ リドゥ を開始するテキストを定義する。
    /// </summary>
    [System.ComponentModel.Localizable(true)]
    [Category( "Appearance" )]
    [DefaultValue("")]
    [Description("アンドゥ リドゥ を開始するテキストの値を取得または設定します。")]
    public string StartUndoRedoText
    {
        set
        {
            this.undoStartText = value;
            // Replaces the whole history with one state holding this text and no selection,
            // dropping all earlier states.
            this.undoStates = new EncodingTextBox.UndoState[]{ new EncodingTextBox.UndoState(0 ,0, this.undoStartText) };
            this.undoLastIndex = 0;
            this.undoIndex = 0;
        }
    }

    /// <summary>
    /// アンドゥ
    /// </summary>
    public new void Undo()
    {
        if (!this.CanUndo())
        {
            return;
        }
        // Set before Text changes, because the assignment raises TextChanged and RecordUndoState
        // must skip that one change.
        this.isUndoRedoing = true;
        // Example: undoIndex 2 becomes 1 and states[1] is restored; undoLastIndex stays 2, so Redo
        // can return to states[2].
        this.undoIndex--;
        int index = this.undoIndex;
        this.Text = this.undoStates[index].Text;
        // Selection is restored after Text, because replacing the text changes the selection.
        this.SelectionStart = this.undoStates[index].SelectionStart;
        this.SelectionLength = this.undoStates[index].SelectionLength;
        this.ScrollToCaret();
    }

    /// <summary>
    /// リドゥ
    /// </summary>
    public void Redo()
    {
        if (!this.CanRedo())
        {
            return;
        }
        this.isUndoRedoing = true;
        // Example: undoIndex 1 becomes 2 and states[2] is restored.
        this.undoIndex++;
        int index = this.undoIndex;
        this.Text = this.undoStates[index].Text;
        this.SelectionStart = this.undoStates[index].SelectionStart;
        this.SelectionLength = this.undoStates[index].SelectionLength;
        this.ScrollToCaret();
    }

    /// <summary>
    /// 現在の状態を アンドゥ の履歴に追加する。
    /// </summary>
    private void RecordUndoState()
    {
        // Consumes the flag that Undo or Redo set, so only their own change is skipped.
        if (this.isUndoRedoing)
        {
            this.isUndoRedoing = false;
            return;
        }
        // 現在位置より後ろの履歴を捨てる
        ArrayList states = new ArrayList();
        // Keeps states 0 through undoIndex and drops any redo states. Example: states [S0,S1,S2]
        // with undoIndex 1 after an undo, then typing, gives [S0,S1,S3] with undoIndex and
        // undoLastIndex 2.
        for(int i = 0; i <= this.undoIndex; i++){
            states.Add(this.undoStates[i]);
        }
        this.undoIndex++;
        EncodingTextBox.UndoState state = new EncodingTextBox.UndoState();
        state.SelectionLength = this.SelectionLength;
        state.SelectionStart = this.SelectionStart;
        state.Text = this.Text;
        states.Add(state);
        this.undoStates = (EncodingTextBox.UndoState[])states.ToArray(typeof(EncodingTextBox.UndoState));
        // The new state is always the last one, so nothing is left to redo after an edit.
        this.undoLastIndex = this.undoIndex;
    }

    /// <summary>
    /// One snapshot of text and selection, kept in undoStates.
    /// </summary>
    private sealed class UndoState
    {
        /// <summary>
        /// 選択の長さ
        /// </summary>
        internal int SelectionLength;
        /// <summary>
        /// 選択開始位置
        /// </summary>
        internal int SelectionStart;
        /// <summary>
        /// テキスト
        /// </summary>
        internal string Text;

        /// <summary>
        /// 空の状態を生成する。
        /// </summary>
        internal UndoState()
        {
            // An empty state: no text, caret at 0.
            this.SelectionLength = 0;
            this.SelectionStart = 0;
            this.Text = string.Empty;
        }

        /// <summary>
        /// 状態を生成する。
        /// </summary>
        /// <param name="selectionLength">選択の長さ</param>
        /// <param name="selectionStart">選択開始位置</param>
        /// <param name="text">テキスト</param>
        internal UndoState(int selectionLength, int selectionStart, string text)
        {
            this.SelectionLength = selectionLength;
            this.SelectionStart = selectionStart;
            this.Text = text;
        }
    }
}
