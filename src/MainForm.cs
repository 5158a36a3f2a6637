/*
 * Runs the main window of a desktop editor whose document is a DataSet of entries shown and edited
 * through InterestControl. The constructor builds the controls and wires menu items, and the
 * toolbar buttons that mirror them, to shared handlers. Load reads the settings file, restores
 * window geometry and opens a startup file, the last-closed file or a new document; endFileLoad
 * then swaps the placeholder for the workspace. documentDataSet is the live document and
 * savedDocument a copy taken after each load and save, which checkSaveNeed compares before edits
 * can be discarded. Closing asks to save, then records the file list and window settings.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Main window. ApplySettings, GetSetting, SetSetting, GetViewOptions, BindDocument and ShowAbout
/// are called unqualified and are not declared in this class, so they are inherited from BaseForm
/// or one of its ancestors.
/// </summary>
internal sealed class MainForm : BaseForm
{
#region Fields

    /// <summary>
    /// Container for designer components; the image list is created inside it, so Dispose releases
    /// the images through this container.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.MenuStrip mainMenu;
    private AppStatusBar statusBar;
    private System.Windows.Forms.ToolStripMenuItem fileMenu;
    private System.Windows.Forms.ToolStripMenuItem fileNewItem;
    private System.Windows.Forms.ToolStripMenuItem fileOpenItem;
    private System.Windows.Forms.ToolStripSeparator fileSeparator1;
    private System.Windows.Forms.ToolStripMenuItem fileSaveItem;
    private System.Windows.Forms.ToolStripMenuItem fileSaveAsItem;
    private System.Windows.Forms.ToolStripSeparator fileSeparator2;
    private System.Windows.Forms.ToolStripMenuItem fileExitItem;
    private System.Windows.Forms.ToolStripMenuItem helpMenu;
    private System.Windows.Forms.ToolStripMenuItem helpAboutItem;
    private System.Windows.Forms.ToolStripMenuItem helpInfoItem;
    private System.Windows.Forms.ImageList imageList;
    private System.Windows.Forms.ToolStripMenuItem navigateMenu;
    private System.Windows.Forms.ToolStrip mainToolStrip;
    private System.Windows.Forms.ToolStripButton newButton;
    private System.Windows.Forms.ToolStripButton openButton;
    private System.Windows.Forms.ToolStripSeparator toolSeparator2;
    private System.Windows.Forms.ToolStripButton saveButton;
    private System.Windows.Forms.ToolStripSeparator toolSeparator3;
    private System.Windows.Forms.ToolStripSeparator toolSeparator1;
    private System.Windows.Forms.ToolStripMenuItem toolsMenu;
    private System.Windows.Forms.ToolStripMenuItem fileListItem;
    private System.Windows.Forms.ToolStripSeparator fileSeparator3;
    private System.Windows.Forms.ToolStripMenuItem tableItem;
    private System.Windows.Forms.ToolStripMenuItem viewMenu;
    private System.Windows.Forms.ToolStripMenuItem viewLeftItem;
    private System.Windows.Forms.ToolStripMenuItem viewRightItem;
    private System.Windows.Forms.ToolStripMenuItem viewTopItem;
    private System.Windows.Forms.ToolStripMenuItem viewBottomItem;
    private System.Windows.Forms.ToolStripMenuItem viewFullItem;
    /// <summary>
    /// Bordered workspace holding interestControl; it stays hidden until endFileLoad shows it in
    /// place of placeholderPanel.
    /// </summary>
    private BorderPanel borderPanel;
    private InterestControl interestControl;
    private System.Windows.Forms.ToolStripMenuItem editMenu;
    private System.Windows.Forms.ToolStripButton addButton;
    private System.Windows.Forms.ToolStripMenuItem editAddItem;
    private System.Windows.Forms.ToolStripMenuItem editEditItem;
    private System.Windows.Forms.ToolStripMenuItem editDeleteItem;
    private System.Windows.Forms.ToolStripButton editButton;
    private System.Windows.Forms.ToolStripButton deleteButton;
    private System.Windows.Forms.ToolStripSeparator toolSeparator5;
    private System.Windows.Forms.ToolStripButton resultsButton;
    private System.Windows.Forms.ToolStripMenuItem linkItem;
    private System.Windows.Forms.ToolStripButton linkButton;
    private System.Windows.Forms.ToolStripMenuItem moveUpItem;
    private System.Windows.Forms.ToolStripMenuItem moveDownItem;
    private System.Windows.Forms.ToolStripSeparator navigateSeparator;
    private System.Windows.Forms.ToolStripMenuItem resultsItem;
    private System.Windows.Forms.ToolStripSeparator toolsSeparator1;
    private System.Windows.Forms.ToolStripSeparator toolSeparator4;
    private System.Windows.Forms.ToolStripButton moveUpButton;
    private System.Windows.Forms.ToolStripButton moveDownButton;
    private System.Windows.Forms.ToolStripSeparator toolSeparator6;
    private System.Windows.Forms.ToolStripMenuItem licenseItem;
    private System.Windows.Forms.ToolStripSeparator toolsSeparator2;
    private System.Windows.Forms.ToolStripMenuItem helpLinkItem;
    /// <summary>
    /// Path passed to the one-argument constructor; null when none was passed, in which case
    /// updateFromUserFile falls back to the last-closed file recorded in the settings.
    /// </summary>
    private string startupFileName;
    /// <summary>
    /// When true, FormClosing skips the save prompt and settings write, and Load's error path
    /// leaves the menu, toolbar and status bar untouched.
    /// </summary>
    private bool noFile;
    /// <summary>
    /// Plain panel shown in the client area while no document is on screen; endFileLoad hides it
    /// and shows borderPanel, and initializeScreen(true) reverses that.
    /// </summary>
    private Panel placeholderPanel;
    /// <summary>
    /// Set by the Shown handler; FormClosing does nothing until it is true, so a window closed
    /// before it was first shown neither prompts nor writes settings.
    /// </summary>
    private bool isShown;
    private DataSet optionsDataSet;
    private DataSet settingsDataSet;
    /// <summary>
    /// Window layout table from the settings DataSet; its first row holds main window and result
    /// list geometry, splitter widths and the last-closed file path and title.
    /// </summary>
    private DataTable windowTable;
    /// <summary>
    /// Options table from the settings DataSet; its first row carries the auto-save flag read
    /// during startup and is the table TableForm edits.
    /// </summary>
    private DataTable settingsTable;
    /// <summary>
    /// In-memory recent-file table; loaded on demand by saveFileList and fileListItem_Click and
    /// written back by saveFileList.
    /// </summary>
    private DataTable fileListTable;
    /// <summary>
    /// Full path of the open document, or the empty string for a document not yet saved, which
    /// makes saveFile show its dialog.
    /// </summary>
    private string currentFileName;
    private string currentFileTitle;
    /// <summary>
    /// Live document being edited; its named tables are cached in the fields below by
    /// updateAfterDataChanged.
    /// </summary>
    private DataSet documentDataSet;
    private DataTable entriesTable;
    private DataTable scheduleTable;
    private DataTable totalsTable;
    private DataTable headerTable;
    /// <summary>
    /// Copy of the document as last loaded or saved; checkSaveNeed compares it with documentDataSet
    /// to detect unsaved edits.
    /// </summary>
    private DataSet savedDocument;
    /// <summary>
    /// Result list tool window; created once in Load, reused and shown on demand, and its position
    /// is restored from and saved to the settings.
    /// </summary>
    private ResultListForm resultListForm;
    /// <summary>
    /// Options dialog; created on each use and disposed and reset to null in tableItem_Click's
    /// finally block.
    /// </summary>
    private TableForm tableForm;
    /// <summary>
    /// Polls the status bar; it stays stopped until Load enables it, so nothing is polled before
    /// the form loads.
    /// </summary>
    private System.Windows.Forms.Timer idleTimer;
    private DateTime startDate;

#endregion

#region Constructors

    /// <summary>
    /// Builds the designer controls first because setUpControls configures those controls and would
    /// fail on null fields if called earlier.
    /// </summary>
    public MainForm()
    {
        //
        // Required for Windows Forms Designer support
        //
        InitializeComponent();

        //--------------------
        // Initialize fields.
        //--------------------
        startDate = DateTime.Today;
        // documentDataSet and savedDocument start null; checkSaveNeed treats that pair as having
        // no document loaded.
        settingsDataSet = null;
        documentDataSet = null;
        savedDocument = null;
        placeholderPanel = new Panel();
        placeholderPanel.BringToFront();
        idleTimer = new Timer();
        // Each tick only refreshes the status bar; see idleTimer_Tick.
        idleTimer.Tick += new EventHandler(idleTimer_Tick);
        idleTimer.Stop();

        // Control setup and handler wiring run only outside the designer.
        if (false == DesignMode)
        {
            //-------------------------------
            // Set up controls and handlers.
            //-------------------------------
            setUpControls();
        }

        // Lifecycle handlers are attached last; Load runs on first show, so everything the
        // constructor sets is in place by then.
        Load+=new EventHandler(MainForm_Load);
        Shown+=new EventHandler(MainForm_Shown);
        FormClosing+=new FormClosingEventHandler(MainForm_FormClosing);
        FormClosed+=new FormClosedEventHandler(MainForm_FormClosed);
    }

    /// <summary>
    /// Chains to the default constructor, then stores the path; because Load runs after
    /// construction, updateFromUserFile sees the path and opens it during startup.
    /// </summary>
    public MainForm(string fileName) : this()
    {
        startupFileName = fileName;
    }

    /// <summary>
    /// Releases the designer components container when disposing is true, then lets the base form
    /// release the rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion

    /// <summary>
    /// Builds the menu bar, toolbar, status bar, image list and bordered workspace, taking item
    /// names, texts and resource keys from StringResolver. Layout is suspended while items are
    /// added and resumed at the end, so the form lays out once rather than after every property
    /// change.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        this.mainMenu = new System.Windows.Forms.MenuStrip();
        this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.fileNewItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fileOpenItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fileSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.fileSaveItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fileSaveAsItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fileSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.fileListItem = new System.Windows.Forms.ToolStripMenuItem();
        this.fileSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.fileExitItem = new System.Windows.Forms.ToolStripMenuItem();
        this.editMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.editAddItem = new System.Windows.Forms.ToolStripMenuItem();
        this.editEditItem = new System.Windows.Forms.ToolStripMenuItem();
        this.editDeleteItem = new System.Windows.Forms.ToolStripMenuItem();
        this.navigateMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.moveUpItem = new System.Windows.Forms.ToolStripMenuItem();
        this.moveDownItem = new System.Windows.Forms.ToolStripMenuItem();
        this.navigateSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.linkItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolsMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.resultsItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolsSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.licenseItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolsSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.tableItem = new System.Windows.Forms.ToolStripMenuItem();
        this.viewMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.viewLeftItem = new System.Windows.Forms.ToolStripMenuItem();
        this.viewRightItem = new System.Windows.Forms.ToolStripMenuItem();
        this.viewTopItem = new System.Windows.Forms.ToolStripMenuItem();
        this.viewBottomItem = new System.Windows.Forms.ToolStripMenuItem();
        this.viewFullItem = new System.Windows.Forms.ToolStripMenuItem();
        this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
        this.helpAboutItem = new System.Windows.Forms.ToolStripMenuItem();
        this.helpLinkItem = new System.Windows.Forms.ToolStripMenuItem();
        this.helpInfoItem = new System.Windows.Forms.ToolStripMenuItem();
        this.statusBar = new AppStatusBar();
        this.imageList = new System.Windows.Forms.ImageList(this.components);
        this.mainToolStrip = new System.Windows.Forms.ToolStrip();
        this.toolSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.newButton = new System.Windows.Forms.ToolStripButton();
        this.openButton = new System.Windows.Forms.ToolStripButton();
        this.toolSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.saveButton = new System.Windows.Forms.ToolStripButton();
        this.toolSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.addButton = new System.Windows.Forms.ToolStripButton();
        this.editButton = new System.Windows.Forms.ToolStripButton();
        this.deleteButton = new System.Windows.Forms.ToolStripButton();
        this.toolSeparator4 = new System.Windows.Forms.ToolStripSeparator();
        this.moveUpButton = new System.Windows.Forms.ToolStripButton();
        this.moveDownButton = new System.Windows.Forms.ToolStripButton();
        this.toolSeparator5 = new System.Windows.Forms.ToolStripSeparator();
        this.linkButton = new System.Windows.Forms.ToolStripButton();
        this.toolSeparator6 = new System.Windows.Forms.ToolStripSeparator();
        this.resultsButton = new System.Windows.Forms.ToolStripButton();
        this.borderPanel = new BorderPanel();
        this.interestControl = new InterestControl();
        this.mainMenu.SuspendLayout();
        this.mainToolStrip.SuspendLayout();
        this.borderPanel.SuspendLayout();
        this.SuspendLayout();
        this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.editMenu,
            this.navigateMenu,
            this.toolsMenu,
            this.viewMenu,
            this.helpMenu});
        this.mainMenu.Location = new System.Drawing.Point(0, 0);
        this.mainMenu.Name = StringResolver.ResolveString(-924983309);
        this.mainMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
        this.mainMenu.Size = new System.Drawing.Size(792, 26);
        this.mainMenu.TabIndex = 1;
        this.mainMenu.Text = StringResolver.ResolveString(-924983357);
        this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileNewItem,
            this.fileOpenItem,
            this.fileSeparator1,
            this.fileSaveItem,
            this.fileSaveAsItem,
            this.fileSeparator2,
            this.fileListItem,
            this.fileSeparator3,
            this.fileExitItem});
        this.fileMenu.Name = StringResolver.ResolveString(-924983342);
        this.fileMenu.Size = new System.Drawing.Size(85, 22);
        this.fileMenu.Text = StringResolver.ResolveString(-924983517);
        this.fileNewItem.Name = StringResolver.ResolveString(-924983544);
        this.fileNewItem.Size = new System.Drawing.Size(310, 22);
        this.fileNewItem.Text = StringResolver.ResolveString(-924983522);
        this.fileOpenItem.Name = StringResolver.ResolveString(-924981315);
        this.fileOpenItem.ShortcutKeys = System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control;
        this.fileOpenItem.Size = new System.Drawing.Size(310, 22);
        this.fileOpenItem.Text = StringResolver.ResolveString(-924983449);
        this.fileSeparator1.Name = StringResolver.ResolveString(-924983474);
        this.fileSeparator1.Size = new System.Drawing.Size(307, 6);
        this.fileSaveItem.Name = StringResolver.ResolveString(-924978019);
        this.fileSaveItem.ShortcutKeys = System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control;
        this.fileSaveItem.Size = new System.Drawing.Size(310, 22);
        this.fileSaveItem.Text = StringResolver.ResolveString(-924983636);
        this.fileSaveAsItem.Name = StringResolver.ResolveString(-924983623);
        this.fileSaveAsItem.ShortcutKeys = System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control;
        this.fileSaveAsItem.Size = new System.Drawing.Size(310, 22);
        this.fileSaveAsItem.Text = StringResolver.ResolveString(-924983672);
        this.fileSeparator2.Name = StringResolver.ResolveString(-924983577);
        this.fileSeparator2.Size = new System.Drawing.Size(307, 6);
        this.fileListItem.Name = StringResolver.ResolveString(-924983611);
        this.fileListItem.ShortcutKeys = System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control;
        this.fileListItem.Size = new System.Drawing.Size(310, 22);
        this.fileListItem.Text = StringResolver.ResolveString(-924983600);
        this.fileSeparator3.Name = StringResolver.ResolveString(-924983797);
        this.fileSeparator3.Size = new System.Drawing.Size(307, 6);
        this.fileExitItem.Name = StringResolver.ResolveString(-924983790);
        this.fileExitItem.ShortcutKeys = System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt;
        this.fileExitItem.Size = new System.Drawing.Size(310, 22);
        this.fileExitItem.Text = StringResolver.ResolveString(-924983709);
        this.editMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editAddItem,
            this.editEditItem,
            this.editDeleteItem});
        this.editMenu.Name = StringResolver.ResolveString(-924983732);
        this.editMenu.Size = new System.Drawing.Size(61, 22);
        this.editMenu.Text = StringResolver.ResolveString(-924983715);
        this.editAddItem.Name = StringResolver.ResolveString(-924975208);
        this.editAddItem.ShortcutKeys = System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control;
        this.editAddItem.Size = new System.Drawing.Size(251, 22);
        this.editAddItem.Text = StringResolver.ResolveString(-924975129);
        this.editEditItem.Name = StringResolver.ResolveString(-924975166);
        this.editEditItem.ShortcutKeys = System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control;
        this.editEditItem.Size = new System.Drawing.Size(251, 22);
        this.editEditItem.Text = StringResolver.ResolveString(-924975324);
        this.editDeleteItem.Name = StringResolver.ResolveString(-924975355);
        this.editDeleteItem.ShortcutKeyDisplayString = StringResolver.ResolveString(-924991676);
        this.editDeleteItem.Size = new System.Drawing.Size(251, 22);
        this.editDeleteItem.Text = StringResolver.ResolveString(-924975251);
        this.navigateMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moveUpItem,
            this.moveDownItem,
            this.navigateSeparator,
            this.linkItem});
        this.navigateMenu.Name = StringResolver.ResolveString(-924983890);
        this.navigateMenu.Size = new System.Drawing.Size(62, 22);
        this.navigateMenu.Text = StringResolver.ResolveString(-924983873);
        this.moveUpItem.Name = StringResolver.ResolveString(-924975244);
        this.moveUpItem.ShortcutKeys = System.Windows.Forms.Keys.Up | System.Windows.Forms.Keys.Control;
        this.moveUpItem.Size = new System.Drawing.Size(243, 22);
        this.moveUpItem.Text = StringResolver.ResolveString(-924991843);
        this.moveDownItem.Name = StringResolver.ResolveString(-924975296);
        this.moveDownItem.ShortcutKeys = System.Windows.Forms.Keys.Down | System.Windows.Forms.Keys.Control;
        this.moveDownItem.Size = new System.Drawing.Size(243, 22);
        this.moveDownItem.Text = StringResolver.ResolveString(-924991749);
        this.navigateSeparator.Name = StringResolver.ResolveString(-924977686);
        this.navigateSeparator.Size = new System.Drawing.Size(240, 6);
        this.linkItem.Name = StringResolver.ResolveString(-924983928);
        this.linkItem.ShortcutKeys = System.Windows.Forms.Keys.U | System.Windows.Forms.Keys.Control;
        this.linkItem.Size = new System.Drawing.Size(243, 22);
        this.linkItem.Text = StringResolver.ResolveString(-924983910);
        this.toolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resultsItem,
            this.toolsSeparator1,
            this.licenseItem,
            this.toolsSeparator2,
            this.tableItem});
        this.toolsMenu.Name = StringResolver.ResolveString(-924983823);
        this.toolsMenu.Size = new System.Drawing.Size(74, 22);
        this.toolsMenu.Text = StringResolver.ResolveString(-924983866);
        this.resultsItem.Name = StringResolver.ResolveString(-924984019);
        this.resultsItem.ShortcutKeys = System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Control;
        this.resultsItem.Size = new System.Drawing.Size(229, 22);
        this.resultsItem.Text = StringResolver.ResolveString(-924984009);
        this.toolsSeparator1.Name = StringResolver.ResolveString(-924995458);
        this.toolsSeparator1.Size = new System.Drawing.Size(226, 6);
        this.licenseItem.Name = StringResolver.ResolveString(-924984042);
        this.licenseItem.Size = new System.Drawing.Size(229, 22);
        this.licenseItem.Text = StringResolver.ResolveString(-924983940);
        this.toolsSeparator2.Name = StringResolver.ResolveString(-924983997);
        this.toolsSeparator2.Size = new System.Drawing.Size(226, 6);
        this.tableItem.Name = StringResolver.ResolveString(-924984129);
        this.tableItem.Size = new System.Drawing.Size(229, 22);
        this.tableItem.Text = StringResolver.ResolveString(-924984178);
        this.viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewLeftItem,
            this.viewRightItem,
            this.viewTopItem,
            this.viewBottomItem,
            this.viewFullItem});
        this.viewMenu.Name = StringResolver.ResolveString(-924984081);
        this.viewMenu.Size = new System.Drawing.Size(102, 22);
        this.viewMenu.Text = StringResolver.ResolveString(-924984066);
        this.viewLeftItem.Name = StringResolver.ResolveString(-924984127);
        this.viewLeftItem.Size = new System.Drawing.Size(177, 22);
        this.viewLeftItem.Text = StringResolver.ResolveString(-924984276);
        this.viewRightItem.Name = StringResolver.ResolveString(-924984271);
        this.viewRightItem.Size = new System.Drawing.Size(177, 22);
        this.viewRightItem.Text = StringResolver.ResolveString(-924984289);
        this.viewTopItem.Name = StringResolver.ResolveString(-924984224);
        this.viewTopItem.Size = new System.Drawing.Size(177, 22);
        this.viewTopItem.Text = StringResolver.ResolveString(-924984244);
        this.viewBottomItem.Name = StringResolver.ResolveString(-924984239);
        this.viewBottomItem.Size = new System.Drawing.Size(177, 22);
        this.viewBottomItem.Text = StringResolver.ResolveString(-924984386);
        this.viewFullItem.Name = StringResolver.ResolveString(-924984445);
        this.viewFullItem.Size = new System.Drawing.Size(177, 22);
        this.viewFullItem.Text = StringResolver.ResolveString(-924984338);
        this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpAboutItem,
            this.helpLinkItem,
            this.helpInfoItem});
        this.helpMenu.Name = StringResolver.ResolveString(-924984371);
        this.helpMenu.Size = new System.Drawing.Size(75, 22);
        this.helpMenu.Text = StringResolver.ResolveString(-924984382);
        this.helpAboutItem.Name = StringResolver.ResolveString(-924984535);
        this.helpAboutItem.Size = new System.Drawing.Size(203, 22);
        this.helpAboutItem.Text = StringResolver.ResolveString(-924984518);
        this.helpLinkItem.Name = StringResolver.ResolveString(-924984557);
        this.helpLinkItem.Size = new System.Drawing.Size(203, 22);
        this.helpLinkItem.Text = StringResolver.ResolveString(-924984478);
        this.helpInfoItem.Name = StringResolver.ResolveString(-924984483);
        this.helpInfoItem.Size = new System.Drawing.Size(203, 22);
        this.helpInfoItem.Text = StringResolver.ResolveString(-924984658);
        this.statusBar.Location = new System.Drawing.Point(0, 543);
        this.statusBar.Name = StringResolver.ResolveString(-924984693);
        this.statusBar.Size = new System.Drawing.Size(792, 23);
        this.statusBar.TabIndex = 3;
        this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringResolver.ResolveString(-924994673))));
        this.imageList.TransparentColor = System.Drawing.Color.Transparent;
        this.imageList.Images.SetKeyName(0, StringResolver.ResolveString(-924994370));
        this.imageList.Images.SetKeyName(1, StringResolver.ResolveString(-924984595));
        this.imageList.Images.SetKeyName(2, StringResolver.ResolveString(-924992570));
        this.imageList.Images.SetKeyName(3, StringResolver.ResolveString(-925006136));
        this.imageList.Images.SetKeyName(4, StringResolver.ResolveString(-924992235));
        this.imageList.Images.SetKeyName(5, StringResolver.ResolveString(-924984601));
        this.imageList.Images.SetKeyName(6, StringResolver.ResolveString(-924984585));
        this.imageList.Images.SetKeyName(7, StringResolver.ResolveString(-924984640));
        this.imageList.Images.SetKeyName(8, StringResolver.ResolveString(-924984621));
        this.imageList.Images.SetKeyName(9, StringResolver.ResolveString(-924984798));
        this.imageList.Images.SetKeyName(10, StringResolver.ResolveString(-925001290));
        this.imageList.Images.SetKeyName(11, StringResolver.ResolveString(-925005986));
        this.imageList.Images.SetKeyName(12, StringResolver.ResolveString(-924995199));
        this.imageList.Images.SetKeyName(13, StringResolver.ResolveString(-924994192));
        this.imageList.Images.SetKeyName(14, StringResolver.ResolveString(-924978370));
        this.imageList.Images.SetKeyName(15, StringResolver.ResolveString(-924984820));
        this.imageList.Images.SetKeyName(16, StringResolver.ResolveString(-924995096));
        this.imageList.Images.SetKeyName(17, StringResolver.ResolveString(-924995101));
        this.imageList.Images.SetKeyName(18, StringResolver.ResolveString(-924984831));
        this.imageList.Images.SetKeyName(19, StringResolver.ResolveString(-924984806));
        this.imageList.Images.SetKeyName(20, StringResolver.ResolveString(-924984728));
        this.imageList.Images.SetKeyName(21, StringResolver.ResolveString(-924984711));
        this.imageList.Images.SetKeyName(22, StringResolver.ResolveString(-924984760));
        this.imageList.Images.SetKeyName(23, StringResolver.ResolveString(-924997960));
        this.imageList.Images.SetKeyName(24, StringResolver.ResolveString(-925001290));
        this.imageList.Images.SetKeyName(25, StringResolver.ResolveString(-925001366));
        this.imageList.Images.SetKeyName(26, StringResolver.ResolveString(-924984737));
        this.imageList.Images.SetKeyName(27, StringResolver.ResolveString(-925006005));
        this.mainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolSeparator1,
            this.newButton,
            this.openButton,
            this.toolSeparator2,
            this.saveButton,
            this.toolSeparator3,
            this.addButton,
            this.editButton,
            this.deleteButton,
            this.toolSeparator4,
            this.moveUpButton,
            this.moveDownButton,
            this.toolSeparator5,
            this.linkButton,
            this.toolSeparator6,
            this.resultsButton});
        this.mainToolStrip.Location = new System.Drawing.Point(0, 26);
        this.mainToolStrip.Name = StringResolver.ResolveString(-924984750);
        this.mainToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
        this.mainToolStrip.Size = new System.Drawing.Size(792, 25);
        this.mainToolStrip.TabIndex = 2;
        this.mainToolStrip.Text = StringResolver.ResolveString(-924992716);
        this.toolSeparator1.Name = StringResolver.ResolveString(-924977971);
        this.toolSeparator1.Size = new System.Drawing.Size(6, 25);
        this.newButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.newButton.Image = ((System.Drawing.Image)(resources.GetObject(StringResolver.ResolveString(-924984898))));
        this.newButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.newButton.Name = StringResolver.ResolveString(-924984950);
        this.newButton.Size = new System.Drawing.Size(23, 22);
        this.newButton.Text = StringResolver.ResolveString(-924984936);
        this.openButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.openButton.Image = ((System.Drawing.Image)(resources.GetObject(StringResolver.ResolveString(-924984851))));
        this.openButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.openButton.Name = StringResolver.ResolveString(-924984840);
        this.openButton.Size = new System.Drawing.Size(23, 22);
        this.openButton.Text = StringResolver.ResolveString(-924984887);
        this.toolSeparator2.Name = StringResolver.ResolveString(-924978091);
        this.toolSeparator2.Size = new System.Drawing.Size(6, 25);
        this.saveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.saveButton.Image = ((System.Drawing.Image)(resources.GetObject(StringResolver.ResolveString(-924977731))));
        this.saveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.saveButton.Name = StringResolver.ResolveString(-924977784);
        this.saveButton.Size = new System.Drawing.Size(23, 22);
        this.saveButton.Text = StringResolver.ResolveString(-924984894);
        this.toolSeparator3.Name = StringResolver.ResolveString(-924984873);
        this.toolSeparator3.Size = new System.Drawing.Size(6, 25);
        this.addButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.addButton.Image = ((System.Drawing.Image)(resources.GetObject(StringResolver.ResolveString(-924985031))));
        this.addButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.addButton.Name = StringResolver.ResolveString(-924985086);
        this.addButton.Size = new System.Drawing.Size(23, 22);
        this.addButton.Text = StringResolver.ResolveString(-924984983);
        this.editButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.editButton.Image = ((System.Drawing.Image)(resources.GetObject(StringResolver.ResolveString(-924984970))));
        this.editButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.editButton.Name = StringResolver.ResolveString(-924985002);
        this.editButton.Size = new System.Drawing.Size(23, 22);
        this.editButton.Text = StringResolver.ResolveString(-924985160);
        this.deleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject(StringResolver.ResolveString(-924985205))));
        this.deleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.deleteButton.Name = StringResolver.ResolveString(-924985111);
        this.deleteButton.Size = new System.Drawing.Size(23, 22);
        this.deleteButton.Text = StringResolver.ResolveString(-924985103);
        this.toolSeparator4.Name = StringResolver.ResolveString(-924978077);
        this.toolSeparator4.Size = new System.Drawing.Size(6, 25);
        this.moveUpButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.moveUpButton.Image = ((System.Drawing.Image)(resources.GetObject(StringResolver.ResolveString(-924985152))));
        this.moveUpButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.moveUpButton.Name = StringResolver.ResolveString(-924985302);
        this.moveUpButton.Size = new System.Drawing.Size(23, 22);
        this.moveUpButton.Text = StringResolver.ResolveString(-924985290);
        this.moveDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.moveDownButton.Image = ((System.Drawing.Image)(resources.GetObject(StringResolver.ResolveString(-924985313))));
        this.moveDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.moveDownButton.Name = StringResolver.ResolveString(-924985245);
        this.moveDownButton.Size = new System.Drawing.Size(23, 22);
        this.moveDownButton.Text = StringResolver.ResolveString(-924985271);
        this.toolSeparator5.Name = StringResolver.ResolveString(-924995334);
        this.toolSeparator5.Size = new System.Drawing.Size(6, 25);
        this.linkButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.linkButton.Image = ((System.Drawing.Image)(resources.GetObject(StringResolver.ResolveString(-924985258))));
        this.linkButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.linkButton.Name = StringResolver.ResolveString(-924989506);
        this.linkButton.Size = new System.Drawing.Size(23, 22);
        this.linkButton.Text = StringResolver.ResolveString(-924976573);
        this.toolSeparator6.Name = StringResolver.ResolveString(-924989560);
        this.toolSeparator6.Size = new System.Drawing.Size(6, 25);
        this.resultsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.resultsButton.Image = ((System.Drawing.Image)(resources.GetObject(StringResolver.ResolveString(-924989550))));
        this.resultsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.resultsButton.Name = StringResolver.ResolveString(-924989454);
        this.resultsButton.Size = new System.Drawing.Size(23, 22);
        this.resultsButton.Text = StringResolver.ResolveString(-924977162);
        this.borderPanel.SetBorderColor(System.Drawing.Color.LightSlateGray);
        this.borderPanel.Controls.Add(this.interestControl);
        this.borderPanel.Location = new System.Drawing.Point(4, 56);
        this.borderPanel.Name = StringResolver.ResolveString(-924989484);
        this.borderPanel.Size = new System.Drawing.Size(780, 480);
        this.borderPanel.TabIndex = 0;
        this.interestControl.Location = new System.Drawing.Point(8, 8);
        this.interestControl.Name = StringResolver.ResolveString(-924989654);
        this.interestControl.Size = new System.Drawing.Size(756, 460);
        this.interestControl.TabIndex = 0;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(792, 566);
        this.Controls.Add(this.borderPanel);
        this.Controls.Add(this.statusBar);
        this.Controls.Add(this.mainToolStrip);
        this.Controls.Add(this.mainMenu);
        ContextHelp.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TableOfContents);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResolver.ResolveString(-924997897))));
        this.MainMenuStrip = this.mainMenu;
        this.Name = StringResolver.ResolveString(-924989641);
        ContextHelp.SetShowHelp(this, true);
        this.Text = StringResolver.ResolveString(-925004548);
        this.mainMenu.ResumeLayout(false);
        this.mainMenu.PerformLayout();
        this.mainToolStrip.ResumeLayout(false);
        this.mainToolStrip.PerformLayout();
        this.borderPanel.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    /// <summary>
    /// Refreshes the status bar on every timer tick, except in the designer.
    /// </summary>
    private void idleTimer_Tick(object sender, EventArgs e)
    {
        if (DesignMode)
        {
            return;
        }

        statusBar.UpdateStatus();
    }

    /// <summary>
    /// Adds the placeholder, hides the workspace, sets images, wires handlers, disables saving
    /// until a document exists, and hides the license command when the license check fails.
    /// </summary>
    private void setUpControls()
    {
        //
        // placeholderPanel
        //
        placeholderPanel = new Panel();
        // Fills the client area with the system workspace colour until a document is displayed.
        placeholderPanel.BackColor = SystemColors.AppWorkspace;
        placeholderPanel.Dock = DockStyle.Fill;
        Controls.Add(placeholderPanel);
        //
        // borderPanel
        //
        borderPanel.Dock = DockStyle.Fill;
        // Hidden here and shown by endFileLoad once a document is loaded, so an empty workspace
        // never appears.
        borderPanel.Visible = false;

        //-------
        // Title
        //-------
        this.Text = AppConstants.AppTitle;

        //----------------------
        // Set menu item images
        //----------------------
        setMenuImages();

        //------------------
        // Get user options
        //------------------
        optionsDataSet = DataSetFactory.CreateDataSet();

        //---------
        // Layout
        //---------
        interestControl.Dock = DockStyle.Fill;

        //--------------
        // Add handlers
        //--------------
        fileNewItem.Click += new EventHandler(fileNewItem_Click);
        // Each menu item gets its own handler; the toolbar buttons below reuse the same handlers
        // so both routes behave identically.
        fileOpenItem.Click += new EventHandler(fileOpenItem_Click);
        fileSaveItem.Click += new EventHandler(fileSaveItem_Click);
        fileSaveAsItem.Click += new EventHandler(fileSaveAsItem_Click);
        fileListItem.Click += new EventHandler(fileListItem_Click);
        fileExitItem.Click += new EventHandler(fileExitItem_Click);
        editAddItem.Click += new EventHandler(editAddItem_Click);
        editEditItem.Click += new EventHandler(editEditItem_Click);
        editDeleteItem.Click += new EventHandler(editDeleteItem_Click);
        moveUpItem.Click += new EventHandler(moveUpItem_Click);
        moveDownItem.Click += new EventHandler(moveDownItem_Click);
        linkItem.Click += new EventHandler(linkItem_Click);
        resultsItem.Click += new EventHandler(resultsItem_Click);
        licenseItem.Click += new EventHandler(licenseItem_Click);
        tableItem.Click += new EventHandler(tableItem_Click);
        viewLeftItem.Click += new EventHandler(viewLeftItem_Click);
        viewRightItem.Click += new EventHandler(viewRightItem_Click);
        viewTopItem.Click += new EventHandler(viewTopItem_Click);
        viewBottomItem.Click += new EventHandler(viewBottomItem_Click);
        viewFullItem.Click += new EventHandler(viewFullItem_Click);
        helpAboutItem.Click += new EventHandler(helpAboutItem_Click);
        helpInfoItem.Click += new EventHandler(helpInfoItem_Click);
        // Toolbar buttons share their menu item's handler; there is no toolbar button for the
        // list, exit, view, license, table or help commands.
        newButton.Click += new EventHandler(fileNewItem_Click);
        openButton.Click += new EventHandler(fileOpenItem_Click);
        saveButton.Click += new EventHandler(fileSaveItem_Click);
        addButton.Click += new EventHandler(editAddItem_Click);
        editButton.Click += new EventHandler(editEditItem_Click);
        deleteButton.Click += new EventHandler(editDeleteItem_Click);
        moveUpButton.Click += new EventHandler(moveUpItem_Click);
        moveDownButton.Click += new EventHandler(moveDownItem_Click);
        linkButton.Click += new EventHandler(linkItem_Click);
        resultsButton.Click += new EventHandler(resultsItem_Click);
        helpLinkItem.Click += new EventHandler(helpLinkItem_Click);

        //------------------
        // Set titles
        //------------------
        helpAboutItem.Text = string.Format(helpAboutItem.Text, AppConstants.AppTitle);

        //------
        // Misc
        //------
        enableSaveItems(false);

        //-------------------
        // Workspace handlers
        //-------------------
        interestControl.AddSelectionChanged(new EventHandler(interestControl_SelectionChanged));
        // Selection events drive which entry commands are enabled; see the two interestControl
        // selection handlers.
        interestControl.AddSelectionCleared(new EventHandler(interestControl_SelectionCleared));

        //---------------------
        // Check for commercial
        //---------------------
        LicenseManager pro = new LicenseManager();
        // Asked once at construction; a later activation through licenseItem_Click does not change
        // the menu until the next start.
        bool isCommercial = pro.IsLicensed();
        // When the license check returns false, both the license item and the separator above it
        // are hidden and disabled, so the Tools menu ends with the table item.
        if (!isCommercial)
        {
            licenseItem.Visible = false;
            toolsSeparator2.Visible = false;
            licenseItem.Enabled = false;
            toolsSeparator2.Enabled = false;
        }
    }

    /// <summary>
    /// Startup: shows status, starts the idle timer, shows the placeholder, creates the result list
    /// window, then loads settings and the first document. Any exception lands in the catch below.
    /// </summary>
    private void MainForm_Load(object sender, EventArgs e)
    {
        if (DesignMode)
        {
            return;
        }
        try
        {
            //-----------
            // Statusbar
            //-----------
            statusBar.UpdateStatus();

            //-------------------
            // Turn on idle time
            //-------------------
            idleTimer.Enabled = true;

            //-------------------
            // Initialize screen
            //-------------------
            initializeScreen(true);

            //--------------
            // Tool windows
            //--------------
            resultListForm = new ResultListForm();
            // When the result list window is hidden, focus returns to the main window.
            resultListForm.VisibleChanged += new EventHandler(ToolForm_VisibleChanged);

            //------------------------
            // Create settings file
            //------------------------
            bool settingsFileExists;
            // resultListForm must already exist here, because updateFromUserFile sets its
            // position, size and window state from the settings.
            loadSettingsFile(out settingsFileExists);
            string settingsFile = getSettingsFileName();
            // On first run the defaults just created are written out so the settings file exists
            // next time; a denied write is ignored so startup continues without it.
            if (!settingsFileExists)
            {
                try
                {
                    ErrorReporter.WriteDataSet(settingsFile, settingsDataSet);
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }
        catch (Exception)
        {
            // If the form was already disposed during startup there is nothing left to show or
            // hide.
            if (IsDisposed)
            {
                return;
            }
            // A startup failure hides the menu, toolbar and status bar, reports the error and
            // disables saving, leaving only the error message and the window.
            if (!noFile)
            {
                mainMenu.Visible = false;
                mainToolStrip.Visible = false;
                statusBar.Visible = false;
                ErrorReporter.ShowError(this, AppConstants.AppTitle + StringResolver.ResolveString(-924989695));
                enableSaveItems(false);
            }
        }
        finally
        {
            // Hides the progress bar endFileLoad may have left visible, on success or failure
            // alike.
            if (!noFile)
            {
                statusBar.GetStatusProgress().Visible = false;
            }
        }
    }

    /// <summary>
    /// Handles VisibleChanged for tool windows; when one becomes hidden the main form is reselected
    /// and pending messages processed so focus actually moves. Any failure, such as a sender that
    /// is not a Form, is ignored.
    /// </summary>
    private void ToolForm_VisibleChanged(object sender, EventArgs e)
    {
        try
        {
            Form form = (Form) sender;
            if (false == form.Visible)
            {
                Select();
                Application.DoEvents();  // Move the focus back to main form
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Marks the form as shown, which arms the save prompt in FormClosing, and gives the entry
    /// control keyboard focus.
    /// </summary>
    private void MainForm_Shown(object sender, EventArgs e)
    {
        isShown = true;
        interestControl.Focus();
        Application.DoEvents();  // Move the focus back to main form
    }

    /// <summary>
    /// Assigns menu and toolbar images by key from imageList; each menu item and its toolbar button
    /// use the same key, so they show the same picture. A key not in the list yields null from the
    /// ImageList indexer, leaving that item without an image.
    /// </summary>
    private void setMenuImages()
    {
        fileNewItem.Image = imageList.Images[StringResolver.ResolveString(-924984595)];
        fileOpenItem.Image = imageList.Images[StringResolver.ResolveString(-925006136)];
        fileSaveItem.Image = imageList.Images[StringResolver.ResolveString(-925001366)];
        fileSaveAsItem.Image = imageList.Images[StringResolver.ResolveString(-924984737)];
        fileExitItem.Image = imageList.Images[StringResolver.ResolveString(-924992570)];
        editAddItem.Image = imageList.Images[StringResolver.ResolveString(-924995199)];
        editEditItem.Image = imageList.Images[StringResolver.ResolveString(-924978370)];
        editDeleteItem.Image = imageList.Images[StringResolver.ResolveString(-924994192)];
        moveUpItem.Image = imageList.Images[StringResolver.ResolveString(-924995096)];
        moveDownItem.Image = imageList.Images[StringResolver.ResolveString(-924995101)];
        linkItem.Image = imageList.Images[StringResolver.ResolveString(-925005986)];
        resultsItem.Image = imageList.Images[StringResolver.ResolveString(-924984820)];
        tableItem.Image = imageList.Images[StringResolver.ResolveString(-924984760)];
        viewLeftItem.Image = imageList.Images[StringResolver.ResolveString(-924984621)];
        viewRightItem.Image = imageList.Images[StringResolver.ResolveString(-924984798)];
        viewTopItem.Image = imageList.Images[StringResolver.ResolveString(-924984601)];
        viewBottomItem.Image = imageList.Images[StringResolver.ResolveString(-924984585)];
        viewFullItem.Image = imageList.Images[StringResolver.ResolveString(-924984640)];
        helpAboutItem.Image = imageList.Images[StringResolver.ResolveString(-924984831)];
        newButton.Image = imageList.Images[StringResolver.ResolveString(-924984595)];
        openButton.Image = imageList.Images[StringResolver.ResolveString(-925006136)];
        saveButton.Image = imageList.Images[StringResolver.ResolveString(-925001366)];
        addButton.Image = imageList.Images[StringResolver.ResolveString(-924995199)];
        editButton.Image = imageList.Images[StringResolver.ResolveString(-924978370)];
        deleteButton.Image = imageList.Images[StringResolver.ResolveString(-924994192)];
        moveUpButton.Image = imageList.Images[StringResolver.ResolveString(-924995096)];
        moveDownButton.Image = imageList.Images[StringResolver.ResolveString(-924995101)];
        linkButton.Image = imageList.Images[StringResolver.ResolveString(-925005986)];
        resultsButton.Image = imageList.Images[StringResolver.ResolveString(-924984820)];
    }

    /// <summary>
    /// Save, Save As and the save button are always toggled together; they are disabled until a
    /// document is loaded and again after New or Open fails.
    /// </summary>
    private void enableSaveItems(bool enabled)
    {
        fileSaveItem.Enabled = enabled;
        fileSaveAsItem.Enabled = enabled;
        saveButton.Enabled = enabled;
    }

    /// <summary>
    /// Asks to save unsaved edits, then records the file list and window settings; setting e.Cancel
    /// keeps the window open.
    /// </summary>
    private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (false == isShown)
        {
            return;
        }

        // Returns before any prompt or write when noFile is set.
        if (noFile)  //No file
        {
            return;
        }

        try
        {
            this.Cursor = Cursors.WaitCursor;
            bool save;

            //-------------------
            // Check save needed
            //-------------------
            if (false == checkSaveNeed(out save))
            {
                // Cancel in the save prompt aborts the close.
                e.Cancel = true;
                return;
            }
            // If the user chose to save and saveFile fails or its dialog is cancelled, the close
            // is aborted so the edits are not lost.
            if (save && false == saveFile())
            {
                e.Cancel = true;
                return;
            }

            //-------------------
            // Save file list
            //-------------------
            saveFileList();

            //-------------------
            // Save last-closed file, so next time we can use this reference
            //-------------------
            saveSettingsFile();
        }
        catch (Exception ex)
        {
            if (false == isShown)
            {
                return;
            }
            // Errors are reported but the close is not cancelled, so the window still closes.
            ErrorReporter.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        if (false == isShown)
        {
            return;
        }
    }

    /// <summary>
    /// Loads the settings DataSet, or creates a default one, then applies the options and restores
    /// the window. A missing file yields defaults with settingsFileExists false; an unreadable file
    /// also yields defaults but leaves the flag true, so Load does not overwrite it. A readable
    /// file that fails validation is upgraded instead of replaced. There is no false return;
    /// exceptions from later steps reach Load's catch.
    /// </summary>
    private bool loadSettingsFile(out bool settingsFileExists)
    {
        settingsFileExists = false;
        string fullName = getSettingsFileName();

        //-----------------------------------------
        // Check file if it exists, so load it;---
        // otherwise, create an empty one.
        //-----------------------------------------
        if (false == File.Exists(fullName))
        {
            settingsDataSet = DataSetFactory.CreateDataSet();
        }
        else
        {
            settingsFileExists = true;
            try
            {
                System.Data.DataSet loaded = ErrorReporter.ReadDataSet(fullName);
                if (DataSetFactory.IsValid(loaded))
                {
                    settingsDataSet = loaded;
                }
                else
                {
                    // Older or incomplete settings are upgraded rather than discarded, so existing
                    // window and option values survive.
                    settingsDataSet = DataSetFactory.Upgrade(loaded);
                }
            }
            catch
            {
                // Any read or upgrade failure falls back to defaults instead of stopping startup.
                settingsDataSet = DataSetFactory.CreateDataSet();
            }
        }

        //-------------------
        // Get data for table
        //-------------------
        windowTable = settingsDataSet.Tables[AppConstants.WindowTableName];
        settingsTable = settingsDataSet.Tables[AppConstants.OptionsTableName];
        // Options are applied before the window is restored, so applyViewOptions in
        // updateFromUserFile reads settings already in effect.
        ApplySettings(settingsTable);

        //--------------
        // Update forms
        //--------------
        updateFromUserFile();
        return true;
    }

    /// <summary>
    /// Builds the settings path as data folder, separator and file name.
    /// </summary>
    private string getSettingsFileName()
    {
        return ErrorReporter.GetDataFolder() + AppConstants.SettingsPathSeparator + AppConstants.SettingsFileName;
    }

    /// <summary>
    /// Restores window geometry from the first window row, then opens the first document: the
    /// startup path if one was given, else the last-closed file, else a new one. Every branch ends
    /// with endFileLoad and enabled save items. An empty window table or a null cell throws here
    /// and the exception goes to Load's catch.
    /// </summary>
    private bool updateFromUserFile()
    {
        //------------------------
        // Get data from settings file
        //------------------------
        System.Data.DataRow mainRow = windowTable.Rows[0];
        int mainTop = Convert.ToInt32(mainRow[StringResolver.ResolveString(-924979924)]);
        int mainLeft = Convert.ToInt32(mainRow[StringResolver.ResolveString(-924979749)]);
        int mainWidth = Convert.ToInt32(mainRow[StringResolver.ResolveString(-924979930)]);
        int mainHeight = Convert.ToInt32(mainRow[StringResolver.ResolveString(-924979910)]);
        int mainWindowState = Convert.ToInt32(mainRow[StringResolver.ResolveString(-924979959)]);
        string lastPath = mainRow[StringResolver.ResolveString(-924979941)].ToString();
        string lastTitle = mainRow[StringResolver.ResolveString(-924979868)].ToString();
        int treeWidth = Convert.ToInt32(mainRow[StringResolver.ResolveString(-924979856)]);
        int listWidth = Convert.ToInt32(mainRow[StringResolver.ResolveString(-924979879)]);
        int docTop = Convert.ToInt32(mainRow[StringResolver.ResolveString(-924980082)]);
        int docLeft = Convert.ToInt32(mainRow[StringResolver.ResolveString(-924980062)]);
        int docWidth = Convert.ToInt32(mainRow[StringResolver.ResolveString(-924980069)]);
        int docHeight = Convert.ToInt32(mainRow[StringResolver.ResolveString(-924979994)]);
        int docWindowState = Convert.ToInt32(mainRow[StringResolver.ResolveString(-924980020)]);

        //----------------
        // Update GUI form
        //----------------
        Location = new Point(mainLeft, mainTop);
        Size = new Size(mainWidth, mainHeight);
        // The stored integer is cast straight to FormWindowState, so 0, 1 and 2 restore Normal,
        // Minimized and Maximized.
        WindowState = (FormWindowState) mainWindowState;
        interestControl.SetTreeWidth(treeWidth);
        interestControl.SetListWidth(listWidth);
        // Manual placement makes the restored location take effect when the result list is first
        // shown.
        resultListForm.StartPosition = FormStartPosition.Manual;
        resultListForm.ShowInTaskbar = false;
        resultListForm.Location = new Point(docLeft, docTop);
        resultListForm.Size = new Size(docWidth, docHeight);
        resultListForm.WindowState = (FormWindowState) docWindowState;
        borderPanel.Visible = false;
        // View options from the settings are pushed into the entry control before any document is
        // bound.
        applyViewOptions();

        //-------------------------
        // Check for opening files
        //-------------------------
        if (startupFileName != null)  // Drag & Drop
        {
            // A startup path that cannot be opened, or does not exist, falls back silently to a
            // new document.
            if (File.Exists(startupFileName))
            {
                if (false == openFile(startupFileName))
                {
                    initializeNewDocument();
                }
                endFileLoad();
                enableSaveItems(true);
            }
            else
            {
                initializeNewDocument();
                endFileLoad();
                enableSaveItems(true);
            }
        }
        else if (lastPath != string.Empty)  // Load last-closed file
        {
            // A recorded last file that still exists is reopened, with or without asking depending
            // on the auto-save option; a missing one is reported and replaced by a new document.
            if (File.Exists(lastPath))
            {
                System.Data.DataRow settingsRow = settingsTable.Rows[0];
                // The first options row holds the auto-save flag; a null value throws and ends in
                // Load's catch.
                bool autoSave = Convert.ToBoolean(settingsRow[StringResolver.ResolveString(-924979762)]);

                //---------------
                // Ask autoSave
                //---------------
                bool notAutoSave = false == autoSave;
                bool allow = false;
                // Only when auto-save is off does the user get asked; the dialog's checkbox lets
                // them turn it on for later starts.
                if (notAutoSave)
                {
                    string text = string.Empty;
                    text = text + StringResolver.ResolveString(-924989594) + lastTitle + StringResolver.ResolveString(-924989621);
                    text = text + StringResolver.ResolveString(-924989788);
                    text = text + lastPath;
                    PromptDialog prompt = new PromptDialog();
                    prompt.SetMessage(text);
                    prompt.SetChecked(autoSave);
                    if (DialogResult.OK == prompt.ShowDialog(this))
                    {
                        allow = true;
                        autoSave = prompt.IsChecked();

                        //------------------------------
                        // Part of About-Auto-Save logic
                        //------------------------------
                        settingsRow[StringResolver.ResolveString(-924979762)] = autoSave;
                    }
                    // Disposed after either answer.
                    prompt.Dispose();
                }
                else
                {
                    allow = true;
                }
                if (allow)
                {
                    if (false == openFile(lastPath, lastTitle))
                    {
                        initializeNewDocument();
                    }
                    endFileLoad();
                    enableSaveItems(true);
                }
                else
                {
                    // Declining to reopen starts a new document; the last path in the settings
                    // stays until a file is saved or opened.
                    initializeNewDocument();
                    endFileLoad();
                    enableSaveItems(true);
                }
            }
            else
            {
                string text = string.Empty;
                text = text + StringResolver.ResolveString(-924989594) + lastTitle + StringResolver.ResolveString(-924989813);
                text = text + StringResolver.ResolveString(-924989788);
                text = text + lastPath;
                // The message names the missing file's title and path before a new document
                // replaces it.
                ErrorReporter.ShowInfo(this, text);
                initializeNewDocument();
                endFileLoad();
                enableSaveItems(true);
            }
        }
        else  // Start with a new document
        {
            initializeNewDocument();
            endFileLoad();
            enableSaveItems(true);
        }
        return true;
    }

    /// <summary>
    /// Copies the window state, geometry, splitter widths, last file and result list bounds into
    /// the first window row and writes the settings file. There is no false return; a denied write
    /// is ignored.
    /// </summary>
    private bool saveSettingsFile()
    {
        //------------------------
        // Get data from settings file
        //------------------------
        System.Data.DataRow windowRow = windowTable.Rows[0];

        //----------------
        // Update GUI form
        //----------------
        if (FormWindowState.Minimized == WindowState)
        {
            // A minimized window is first restored, so Normal is stored instead of Minimized and
            // the next start does not open minimized.
            WindowState = FormWindowState.Normal;
        }
        windowRow[StringResolver.ResolveString(-924979959)] = (int) WindowState;
        // The window is switched to Normal after its state is stored, so Top, Left, Width and
        // Height below read the restored bounds. Example: a maximized window stores state 2 and
        // then its normal rectangle, so the next start maximizes with a sensible restore size.
        WindowState = FormWindowState.Normal;
        windowRow[StringResolver.ResolveString(-924979924)] = Top;
        windowRow[StringResolver.ResolveString(-924979749)] = Left;
        windowRow[StringResolver.ResolveString(-924979930)] = Width;
        windowRow[StringResolver.ResolveString(-924979910)] = Height;
        // An untitled document leaves the previous last path and title in place.
        if (currentFileName != string.Empty)
        {
            windowRow[StringResolver.ResolveString(-924979941)] = currentFileName;
            windowRow[StringResolver.ResolveString(-924979868)] = currentFileTitle;
        }
        windowRow[StringResolver.ResolveString(-924979856)] = interestControl.GetTreeWidth();
        windowRow[StringResolver.ResolveString(-924979879)] = interestControl.GetListWidth();

        //-----------------
        // Result list form
        //-----------------
        FormWindowState docWindowState = resultListForm.WindowState;
        int docTop = resultListForm.Top;
        int docLeft = resultListForm.Left;
        int docWidth = resultListForm.Width;
        int docHeight = resultListForm.Height;
        // The result list's state is not changed; RestoreBounds supplies its normal rectangle when
        // it is minimized or maximized.
        if (docWindowState != FormWindowState.Normal)
        {
            docTop = resultListForm.RestoreBounds.Top;
            docLeft = resultListForm.RestoreBounds.Left;
            docWidth = resultListForm.RestoreBounds.Width;
            docHeight = resultListForm.RestoreBounds.Height;
        }
        windowRow[StringResolver.ResolveString(-924980020)] = (int) docWindowState;
        windowRow[StringResolver.ResolveString(-924980082)] = docTop;
        windowRow[StringResolver.ResolveString(-924980062)] = docLeft;
        windowRow[StringResolver.ResolveString(-924980069)] = docWidth;
        windowRow[StringResolver.ResolveString(-924979994)] = docHeight;

        //-----------------
        // Save to settings file
        //-----------------
        string fullName = getSettingsFileName();
        try
        {
            ErrorReporter.WriteDataSet(fullName, settingsDataSet);
        }
        catch (UnauthorizedAccessException)
        {
        }
        return true;
    }

    /// <summary>
    /// Reads the stored recent-file text and parses it into fileListTable; there is no false
    /// return.
    /// </summary>
    private bool loadFileList()
    {
        //---------------------------
        // Get stored file list
        //---------------------------
        string listText = FileListStorage.LoadListText();
        fileListTable = FileListStorage.ParseFileList(listText);
        return true;
    }

    /// <summary>
    /// Adds currentFileName to the recent-file table and writes it. openFile and saveFile call this
    /// before changing currentFileName, so the name recorded is the file open before the operation,
    /// and for an untitled document it is the empty string.
    /// </summary>
    private bool saveFileList()
    {
        //--------------------
        // Ensure data loaded
        //--------------------
        if (fileListTable == null)
        {
            loadFileList();
        }

        //-----------------------------------------------
        // Record current file name
        //-----------------------------------------------
        fileListTable = FileListStorage.AddEntry(fileListTable, currentFileName);

        //-----------------
        // Save option file
        //-----------------
        fileListTable = FileListStorage.SaveList(fileListTable);
        return true;
    }

    /// <summary>
    /// Empty path and title: the open dialog is shown and the title comes from the chosen file.
    /// </summary>
    private bool openFile()
    {
        return openFile(string.Empty, string.Empty);
    }

    /// <summary>
    /// Opens a known path; the title is derived from the file name.
    /// </summary>
    private bool openFile(string fullName)
    {
        return openFile(fullName, string.Empty);
    }

    /// <summary>
    /// Loads a document from fullName, or from a dialog when it is empty, rebinds the workspace and
    /// records the new file name and title. Returns false on dialog cancel or read failure, leaving
    /// the current document, file name and title unchanged.
    /// </summary>
    private bool openFile(string fullName, string name)
    {
        saveFileList();
        string fileName = fullName;
        string fileTitle = name;
        if (fullName == string.Empty)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = AppConstants.DocumentFileFilter;
            fd.Title = AppConstants.OpenDialogTitle;
            // Only Cancel is checked; any other dialog result proceeds with the chosen file.
            if (DialogResult.Cancel == fd.ShowDialog(this))
            {
                fd.Dispose();
                return false;
            }
            fileName = fd.FileName;
            fileTitle = fd.SafeFileName;
            fd.Dispose();
        }
        // Derives a title from the path when none was given. Example: openFile(path) passes an
        // empty title, so the title comes from ErrorReporter.GetFileName(path).
        if (fileTitle == string.Empty && fileName != string.Empty)
        {
            fileTitle = ErrorReporter.GetFileName(fileName);
        }

        //------------------------
        // Note DataSet name !!!!
        //------------------------
        try
        {
            System.Data.DataSet loaded = ErrorReporter.ReadDataSet(fileName);
            if (ColumnNames.IsValid(loaded))
            {
                documentDataSet = loaded;
            }
            else
            {
                // A document that fails validation is upgraded rather than rejected.
                documentDataSet = ColumnNames.Upgrade(loaded);
            }
        }
        catch (Exception ex)
        {
            // Failures from reading or upgrading are reported here, so callers only need the false
            // return.
            ErrorReporter.ShowError(this, ex);
            return false;
        }
        // Rebinds tables and takes a fresh snapshot before the file name changes, so the new
        // document starts with no unsaved changes.
        updateAfterDataChanged();

        //------------------
        // Save file status
        //------------------
        currentFileName = fileName;
        currentFileTitle = fileTitle;
        return true;
    }

    private bool saveFile()
    {
        return saveFile(false);
    }

    /// <summary>
    /// Writes the document to currentFileName, or to a path chosen in a dialog when the document is
    /// untitled or forceDialog is true. Returns false on cancel or write failure; callers use that
    /// to abort closing, New, Open and the file list command.
    /// </summary>
    private bool saveFile(bool forceDialog)
    {
        //-----------------------
        // Check file name first
        //-----------------------
        saveFileList();
        string fileName = string.Empty;
        string fileTitle = string.Empty;
        if (string.Empty == currentFileName || forceDialog)
        {
            SaveFileDialog fd = new SaveFileDialog();
            fd.Filter = AppConstants.DocumentFileFilter;
            fd.Title = AppConstants.SaveAsDialogTitle;
            // File.Exists is false for an empty name, so an untitled document opens the dialog
            // without a proposed name.
            if (File.Exists(currentFileName))
            {
                fd.FileName = currentFileName;
            }
            if (DialogResult.Cancel == fd.ShowDialog(this))
            {
                return false;
            }
            fileName = fd.FileName;
            fileTitle = ErrorReporter.GetFileName(fileName);
        }
        else
        {
            fileName = currentFileName;
            fileTitle = currentFileTitle;
        }

        //----------------
        // Write to file
        //----------------
        try
        {
            ErrorReporter.WriteDataSet(fileName, documentDataSet);
        }
        catch (Exception ex)
        {
            // Only the exception message is shown; the document, snapshot and file name are left
            // unchanged.
            ErrorReporter.ShowError(this, ex.Message);
            return false;
        }

        //---------------------
        // Save clean copy map
        //---------------------
        savedDocument = null;
        // The snapshot is refreshed only after a successful write, so checkSaveNeed finds no
        // changes until the next edit.
        savedDocument = documentDataSet.Copy();

        //-------------------
        // Store current file
        //-------------------
        currentFileName = fileName;
        currentFileTitle = fileTitle;
        // The status bar message shows the full path of the saved file.
        statusBar.GetMessageLabel().Text = currentFileName;
        return true;
    }

    /// <summary>
    /// Shows the loaded document, stepping the status progress bar while it swaps the placeholder
    /// for the workspace and scrolls the selected node into view. The six steps, then three more,
    /// total 9, which equals Maximum, so no step pushes Value past it and throws. A failure
    /// anywhere puts the placeholder back; the bar is hidden either way. There is no false return.
    /// </summary>
    private bool endFileLoad()
    {
        ToolStripProgressBar bar = statusBar.GetStatusProgress();
        try
        {
            //-----------------
            // Update progress
            //-----------------
            statusBar.UpdateStatus();
            bar.Value = 0;
            bar.Maximum = 9;
            bar.Visible = true;

            //---------
            // Set.File
            //---------
            statusBar.GetMessageLabel().Text = currentFileName;

            //-------
            // Set01
            //-------
            bar.Value += 1;
            bar.Value += 1;
            bar.Value += 1;
            bar.Value += 1;
            bar.Value += 1;
            bar.Value += 1;

            //--------
            // Set02
            //--------
            try
            {
                // Both panels change visibility inside one suspended layout so the form redraws
                // once.
                SuspendLayout();
                borderPanel.Visible = true;
                placeholderPanel.Visible = false;
                interestControl.RefreshSelectedNode();  // on Mono the display run while the tree's window is created fails in ListView: show it again
            }
            finally
            {
                ResumeLayout();
            }

            //------
            // Set1
            //------
            bar.Value += 1;
            // Processes pending messages so the workspace and progress bar repaint between steps.
            Application.DoEvents();

            //------
            // Set2
            //------
            bar.Value += 1;
            Application.DoEvents();

            //------
            // Set4
            //------
            try
            {
                // A failure to scroll the selected node into view is ignored; the document is
                // already shown.
                if (interestControl.GetSelectedNode() != null)
                {
                    interestControl.GetSelectedNode().EnsureVisible();  // Bring it up to visible area!!!
                }
            }
            catch
            {
            }

            //------
            // Set5
            //------
            bar.Value += 1;
        }
        catch
        {
            //---------------------
            // Not yet initialized
            //---------------------
            try
            {
                // Any failure restores the placeholder so a partly set-up workspace is not left on
                // screen.
                SuspendLayout();
                borderPanel.Visible = false;
                placeholderPanel.Visible = true;
            }
            finally
            {
                ResumeLayout();
            }
        }
        finally
        {
            bar.Visible = false;
        }
        return true;
    }

    /// <summary>
    /// Clears the document, snapshot, file name, title, status message and entry details. With
    /// showPlaceholder true it also hides the workspace; Load passes true, initializeNewDocument
    /// false, so a visible workspace stays visible while a new document replaces the old one.
    /// </summary>
    private void initializeScreen(bool showPlaceholder)
    {
        if (showPlaceholder)
        {
            borderPanel.Visible = false;
            placeholderPanel.Visible = true;
        }

        //------------------------------------------
        // Release all elements and reset status
        //------------------------------------------
        documentDataSet = null;
        savedDocument = null;
        currentFileName = string.Empty;
        currentFileTitle = string.Empty;
        statusBar.GetMessageLabel().Text = string.Empty;
        interestControl.ClearDetails();
    }

    /// <summary>
    /// Replaces the current document with an empty one from ColumnNames and rebinds it, leaving it
    /// unmodified by checkSaveNeed's measure until it is edited.
    /// </summary>
    private void initializeNewDocument()
    {
        initializeScreen(false);
        documentDataSet = ColumnNames.CreateDataSet();
        savedDocument = documentDataSet.Copy();
        updateAfterDataChanged();
    }

    /// <summary>
    /// Asks whether to save unsaved edits. Returns false only when the user cancels, and callers
    /// then stop; needSave is true only when the user answers Yes. With a loaded document, pending
    /// edits are committed and the prompt appears only if HasChanges finds differences. With no
    /// document but the workspace visible, the prompt is always shown.
    /// </summary>
    private bool checkSaveNeed(out bool needSave)
    {
        needSave = false;
        if (documentDataSet != null && savedDocument != null)
        {
            // commitEdits writes the selected key into the header row and renumbers entries first,
            // so those values are part of what is compared.
            commitEdits();
            if (ErrorReporter.HasChanges(savedDocument, documentDataSet))
            {
                string title = currentFileTitle;
                // A blank or whitespace title is replaced by a formatted string built around the
                // application title.
                if (title.Trim().Length == 0)
                {
                    title = string.Format(StringResolver.ResolveString(-924989718), AppConstants.AppTitle);
                }
                DialogResult answer = ErrorReporter.AskSaveChanges(this, title);
                if (DialogResult.Cancel == answer)
                {
                    return false;
                }
                // No leaves needSave false and returns true, so the caller discards the edits and
                // carries on.
                if (DialogResult.Yes == answer)
                {
                    needSave = true;
                    return true;
                }
            }
        }
        else
        {
            if (borderPanel.Visible)
            {
                string title = string.Format(StringResolver.ResolveString(-924989718), AppConstants.AppTitle);
                DialogResult answer = ErrorReporter.AskSaveChanges(this, title);
                if (DialogResult.Cancel == answer)
                {
                    return false;
                }
                if (DialogResult.Yes == answer)
                {
                    needSave = true;
                    return true;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Creates a new document after offering to save the current one; an error disables saving and
    /// is reported.
    /// </summary>
    private void fileNewItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            //----------------
            // Check dirty data
            //----------------
            bool needSave;
            if (false == checkSaveNeed(out needSave))
            {
                return;
            }
            // A failed or cancelled save stops the command so unsaved edits are kept.
            if (needSave && false == saveFile(false))
            {
                return;
            }

            //---------------
            // Loading setup
            //---------------
            initializeNewDocument();
            endFileLoad();
            enableSaveItems(true);
        }
        catch (Exception ex)
        {
            enableSaveItems(false);
            ErrorReporter.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Opens a document chosen in a dialog after offering to save the current one. Cancelling the
    /// dialog keeps the current document, though a save the user already agreed to has been written
    /// by then.
    /// </summary>
    private void fileOpenItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            //----------------
            // Check dirty data
            //----------------
            bool needSave;
            if (false == checkSaveNeed(out needSave))
            {
                return;
            }
            if (needSave && false == saveFile(false))
            {
                return;
            }

            //-----------------
            // File operations
            //-----------------
            if (false == openFile())
            {
                return;
            }

            //---------------
            // Loading setup
            //---------------
            endFileLoad();
            enableSaveItems(true);
        }
        catch (Exception ex)
        {
            enableSaveItems(false);
            ErrorReporter.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Commits pending edits so the selected key and renumbering reach the file, then saves;
    /// saveFile reports its own failures, so its result is not checked.
    /// </summary>
    private void fileSaveItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            //-------------------------------------------------
            // Commit pending edits
            //-------------------------------------------------
            commitEdits();

            saveFile();
        }
        catch (Exception ex)
        {
            ErrorReporter.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Same as Save, but the dialog is always shown so the document can be written under a new
    /// name.
    /// </summary>
    private void fileSaveAsItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            //-------------------------------------------------
            // Commit pending edits
            //-------------------------------------------------
            commitEdits();

            saveFile(true);
        }
        catch (Exception ex)
        {
            ErrorReporter.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Shows the recent-file dialog and opens the chosen path after offering to save the current
    /// document.
    /// </summary>
    private void fileListItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            loadFileList();
            FileListDialog dialog = new FileListDialog();
            dialog.SetTable(fileListTable);
            DialogResult result = dialog.ShowDialog(this);
            // The table is taken back from the dialog before Cancel is checked, so changes made to
            // the list in the dialog are kept in memory either way.
            fileListTable = dialog.GetTable();
            dialog.Dispose();
            if (DialogResult.Cancel == result)
            {
                return;
            }
            string selectedPath = dialog.GetSelectedPath();

            //----------------
            // Check dirty data
            //----------------
            bool needSave;
            if (false == checkSaveNeed(out needSave))
            {
                return;
            }
            if (needSave && false == saveFile(false))
            {
                return;
            }

            //-----------------
            // File operations
            //-----------------
            if (false == openFile(selectedPath))
            {
                return;
            }

            //---------------
            // Loading setup
            //---------------
            endFileLoad();
            enableSaveItems(true);
        }
        catch (Exception ex)
        {
            ErrorReporter.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Close raises FormClosing, which runs the save prompt and the settings write.
    /// </summary>
    private void fileExitItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            Close();
        }
        catch (Exception ex)
        {
            ErrorReporter.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Adds an entry through the entry control; errors are reported.
    /// </summary>
    private void editAddItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            interestControl.AddEntry();
        }
        catch (Exception ex)
        {
            ErrorReporter.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Edits the selected entry through the entry control; errors are reported.
    /// </summary>
    private void editEditItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            interestControl.EditEntry();
        }
        catch (Exception ex)
        {
            ErrorReporter.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Deletes the selected entry through the entry control; errors are reported.
    /// </summary>
    private void editDeleteItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            interestControl.DeleteEntry();
        }
        catch (Exception ex)
        {
            ErrorReporter.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Moves the selected entry up through the entry control.
    /// </summary>
    private void moveUpItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            interestControl.MoveEntryUp();
        }
        catch (Exception ex)
        {
            ErrorReporter.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Moves the selected entry down through the entry control.
    /// </summary>
    private void moveDownItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            interestControl.MoveEntryDown();
        }
        catch (Exception ex)
        {
            ErrorReporter.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Opens the stored link path, asking for one through a picker the first time and storing it as
    /// a setting. Cancel in the picker opens nothing.
    /// </summary>
    private void linkItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            string path = GetSetting(DataSetFactory.LinkPathKey, string.Empty);
            if (path.Length == 0)
            {
                using (PathPickerDialog dialog = new PathPickerDialog())
                {
                    if (DialogResult.Cancel == dialog.ShowDialog(this))
                    {
                        return;
                    }
                    path = dialog.GetPath();
                    SetSetting(DataSetFactory.LinkPathKey, path);  // In-session recording
                }
            }
            // An empty path from the picker is stored but nothing is launched.
            if (0 < path.Length)
            {
                ErrorReporter.LaunchFileOrFolder(path);
            }
        }
        catch (Exception ex)
        {
            ErrorReporter.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Shows the result list window, or brings it forward if already visible. The entry control is
    /// passed to it on every call.
    /// </summary>
    private void resultsItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor =Cursors.WaitCursor;

            //----------------------
            // Check ToolForm exist
            //----------------------
            if (resultListForm == null)
            {
                resultListForm = new ResultListForm();
            }

            //----------------------
            // Check ToolForm visiblity
            //----------------------
            resultListForm.SetCalculator(interestControl);
            if (resultListForm.Visible)
            {
                resultListForm.Select();
                // TopMost is set and cleared around a repaint so the window comes to the front
                // without staying above other windows.
                resultListForm.TopMost = true;
                resultListForm.Refresh();
                Application.DoEvents();
                resultListForm.TopMost = false;
                return;
            }

            //-----------------
            // Update & Show
            //-----------------
            resultListForm.SetSourceTable(entriesTable);
            resultListForm.ReloadItems();
            // Shown with the main form as owner.
            resultListForm.Show(this);
        }
        catch (Exception ex)
        {
            ErrorReporter.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Builds a message from resolved strings around the application title and, if the user
    /// confirms, calls Activate with a resource text, reporting success when it returns true.
    /// </summary>
    private void licenseItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            string ad = string.Empty;
            ad += StringResolver.ResolveString(-924989755);
            ad = ad + AppConstants.AppTitle + StringResolver.ResolveString(-924989910);
            ad += StringResolver.ResolveString(-924989893);
            ad += StringResolver.ResolveString(-924989832);
            ad += StringResolver.ResolveString(-924977428);
            if (DialogResult.Cancel == ErrorReporter.ConfirmMessage(this, ad))
            {
                return;
            }
            LicenseManager pro = new LicenseManager();
            bool isCommercial = pro.Activate(AppConstants.ResourceText02);
            if (isCommercial)
            {
                ErrorReporter.ShowInfo(this, StringResolver.ResolveString(-924989867));
            }
        }
        catch (Exception ex)
        {
            ErrorReporter.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Edits the options table in a fresh TableForm; OK reapplies view options to the entry
    /// control, while Cancel leaves the current view as it is.
    /// </summary>
    private void tableItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;

            //--------------------
            // Set building tools
            //--------------------
            if (tableForm == null)
            {
                tableForm = new TableForm();
            }
            tableForm.SetTable(settingsTable);

            //------------
            // Build form
            //------------
            if (DialogResult.Cancel == tableForm.ShowDialog(this))
            {
                return;
            }
            applyViewOptions();
        }
        catch (Exception ex)
        {
            ErrorReporter.ShowError(this, ex);
        }
        finally
        {
            // The dialog is disposed and the field reset after every use, so the next call always
            // creates a new one.
            if (tableForm != null)
            {
                try
                {
                    tableForm.Dispose();
                }
                catch
                {
                }
                tableForm = null;
            }
            this.Cursor = Cursors.Default;
        }

    }

    /// <summary>
    /// Places the window on the left half of the primary screen's working area.
    /// </summary>
    private void viewLeftItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            setFormWindowMode(WindowPlacement.LeftHalf);
        }
        catch (Exception ex)
        {
            ErrorReporter.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Places the window on the right half of the working area.
    /// </summary>
    private void viewRightItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            setFormWindowMode(WindowPlacement.RightHalf);
        }
        catch (Exception ex)
        {
            ErrorReporter.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Places the window on the top half of the working area.
    /// </summary>
    private void viewTopItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            setFormWindowMode(WindowPlacement.TopHalf);
        }
        catch (Exception ex)
        {
            ErrorReporter.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Places the window on the bottom half of the working area.
    /// </summary>
    private void viewBottomItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            setFormWindowMode(WindowPlacement.BottomHalf);
        }
        catch (Exception ex)
        {
            ErrorReporter.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Makes the window fill the whole working area.
    /// </summary>
    private void viewFullItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            setFormWindowMode(WindowPlacement.FullScreen);
        }
        catch (Exception ex)
        {
            ErrorReporter.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Shows the About box through the inherited ShowAbout.
    /// </summary>
    private void helpAboutItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            ShowAbout();
        }
        catch (Exception ex)
        {
            ErrorReporter.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Opens a fixed resolved target through ErrorReporter.LaunchFileOrFolder.
    /// </summary>
    private void helpLinkItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            ErrorReporter.LaunchFileOrFolder(StringResolver.ResolveString(-925004560));
        }
        catch (Exception ex)
        {
            ErrorReporter.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Shows the information dialog modally and disposes it when it closes.
    /// </summary>
    private void helpInfoItem_Click(object sender, EventArgs e)
    {
        try
        {
            this.Cursor = Cursors.WaitCursor;
            using (MessageDialog dialog = new MessageDialog())
            {
                dialog.ShowDialog(this);
            }
        }
        catch (Exception ex)
        {
            ErrorReporter.ShowError(this, ex);
        }
        finally
        {
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// With no entry selected, edit, delete and move commands are disabled in both menu and
    /// toolbar; Add stays enabled.
    /// </summary>
    private void interestControl_SelectionCleared(object sender, EventArgs e)
    {
        editEditItem.Enabled = false;
        editDeleteItem.Enabled = false;
        moveUpItem.Enabled = false;
        moveDownItem.Enabled = false;
        editButton.Enabled = false;
        deleteButton.Enabled = false;
        moveUpButton.Enabled = false;
        moveDownButton.Enabled = false;
    }

    /// <summary>
    /// Any selection re-enables the edit, delete and move commands in both menu and toolbar.
    /// </summary>
    private void interestControl_SelectionChanged(object sender, EventArgs e)
    {
        editEditItem.Enabled = true;
        editDeleteItem.Enabled = true;
        moveUpItem.Enabled = true;
        moveDownItem.Enabled = true;
        editButton.Enabled = true;
        deleteButton.Enabled = true;
        moveUpButton.Enabled = true;
        moveDownButton.Enabled = true;
    }

    /// <summary>
    /// Caches the document's named tables, binds the entries and selected key to the entry control,
    /// takes a fresh snapshot, and refreshes the result list if it is showing. Needs
    /// documentDataSet to be non-null.
    /// </summary>
    private void updateAfterDataChanged()
    {
        //-----------------------
        // Individual initialize
        //-----------------------
        headerTable = documentDataSet.Tables[AppConstants.HeaderTableName];
        string selectedKey = string.Empty;
        // A missing header table, row or column leaves the selected key empty instead of failing
        // the load.
        try
        {
            DataRow headerRow = headerTable.Rows[0];
            selectedKey = headerRow[ColumnNames.SelectedKey].ToString();
        }
        catch
        {
        }
        entriesTable = documentDataSet.Tables[AppConstants.EntriesTableName];
        interestControl.SetData(entriesTable);
        interestControl.SetSelectedKey(selectedKey);
        scheduleTable = documentDataSet.Tables[AppConstants.ScheduleTableName];
        totalsTable = documentDataSet.Tables[AppConstants.TotalsTableName];
        // A new snapshot means a freshly loaded or created document reports no unsaved changes.
        savedDocument = documentDataSet.Copy();

        //--------------
        // Fit to users
        //--------------
        BindDocument(documentDataSet);

        //--------------------------
        // Fit to result list tool
        //--------------------------
        if (resultListForm != null && resultListForm.Visible)
        {
            resultListForm.SetSourceTable(entriesTable);
            resultListForm.ReloadItems();
        }
    }

    /// <summary>
    /// Writes the entry control's selected key into the first header row and renumbers entries,
    /// stepping the progress bar. Maximum is 8 but only three steps are taken, and each is guarded
    /// against exceeding it. Exceptions, such as a missing header row, pass to the caller; the bar
    /// is hidden and reset either way.
    /// </summary>
    private bool commitEdits()
    {
        try
        {
            statusBar.GetStatusProgress().Value = 0;
            statusBar.GetStatusProgress().Maximum = 8;
            statusBar.GetStatusProgress().Visible = true;

            //------------------
            // Update selected key
            //------------------
            if (statusBar.GetStatusProgress().Value < statusBar.GetStatusProgress().Maximum)
            {
                statusBar.GetStatusProgress().Value += 1;  // 1
            }
            System.Data.DataRow headerRow = headerTable.Rows[0];
            headerRow[ColumnNames.SelectedKey] = interestControl.GetSelectedKey();
            if (statusBar.GetStatusProgress().Value < statusBar.GetStatusProgress().Maximum)
            {
                statusBar.GetStatusProgress().Value += 1;  // 2
            }

            //---------
            // Renumber
            //---------
            interestControl.RenumberNodes();
            if (statusBar.GetStatusProgress().Value < statusBar.GetStatusProgress().Maximum)
            {
                statusBar.GetStatusProgress().Value += 1;  // 3
            }
            return true;
        }
        finally
        {
            statusBar.GetStatusProgress().Visible = false;
            statusBar.GetStatusProgress().Value = 0;
        }
    }

    /// <summary>
    /// Moves and resizes the window to a half or all of the primary screen's working area. Example:
    /// a 1920 by 1040 area gives LeftHalf at (0,0) sized 960 by 1040, and BottomHalf at (0,520)
    /// sized 1920 by 520. Integer division rounds odd sizes down, so a width of 1367 gives halves
    /// of 683.
    /// </summary>
    private void setFormWindowMode(WindowPlacement mode)
    {
        Rectangle workingArea = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
        int width = workingArea.Width;
        int height = workingArea.Height;

        //------------------------
        // Half sizes
        //------------------------
        int halfWidth = width / 2;
        int halfHeight = height / 2;
        Point location = new Point(0, 0);
        Size size = new Size(width, height);

        #region setFormWindowMode
        switch (mode)
        {
            //----------------------------
            // Left half
            //----------------------------
            case WindowPlacement.LeftHalf:
                size = new Size(halfWidth, height);
                break;
            //-----------------------------
            // Right half
            //-----------------------------
            case WindowPlacement.RightHalf:
                location = new Point(halfWidth, 0);
                size = new Size(halfWidth, height);
                break;
            //--------------------------
            // Top half
            //--------------------------
            case WindowPlacement.TopHalf:
                size = new Size(width, halfHeight);
                break;
            //----------------------
            // Bottom half
            //----------------------
            case WindowPlacement.BottomHalf:
                location = new Point(0, halfHeight);
                size = new Size(width, halfHeight);
                break;
            //----------------------
            // Full working area
            //----------------------
            case WindowPlacement.FullScreen:
                // FullScreen keeps the defaults set above: origin and full working-area size.
                break;
        }
        #endregion

        Location = location;
        Size = size;
    }

    /// <summary>
    /// Reads the inherited view options, pushes the cumulative flag, period count and colours into
    /// the entry control, then refreshes the selected node so the new options appear at once. Runs
    /// at startup and after TableForm closes with OK.
    /// </summary>
    private void applyViewOptions()
    {
        ViewOptions options = GetViewOptions();
        bool isCumulative = options.IsCumulative;
        int periods = options.Periods;
        Color chartBackColor = options.ChartBackSecondaryColor;
        Color areaBackColor = options.AreaBackSecondaryColor;
        Color seriesColor = options.SeriesColor;
        interestControl.SetIsCumulative(isCumulative);
        interestControl.SetPeriods(periods);
        interestControl.SetChartBackSecondaryColor(chartBackColor);
        interestControl.SetAreaBackSecondaryColor(areaBackColor);
        interestControl.SetSeriesColor(seriesColor);
        interestControl.RefreshSelectedNode();
    }
}
