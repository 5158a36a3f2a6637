using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

sealed partial class PageBrowserControl {
	
	public PageBrowserControl()
	{
		InitializeComponent();

		//Perform a preformatting of the controls.
		_splitMain.Dock = DockStyle.Fill;
		_splitBoth.BringToFront();
		_splitBoth.Dock = DockStyle.Fill;
		_selectPhone.Dock = DockStyle.Fill;
		_splitTrio.Dock = DockStyle.Fill;
		_selectContact.Dock = DockStyle.Fill;
		_headerPanel.Dock = DockStyle.Top;
		_visibleSplitter.Dock = DockStyle.Fill;

		//Perform the preformatting of the split windows.
		_splitBoth.BringToFront();
		_splitBoth.FixedPanel = FixedPanel.Panel1;
		_splitTrio.FixedPanel = FixedPanel.Panel1;
		
		//Link the image list to the item list.
		_selectPhone.AttachImageList(iconList);

		//This header panel paints the text header.
		_headerPanel.BackColor = Color.Gray;
		_headerPanel.ForeColor = Color.White;

		//The header text box's background.
		contactFromTextBox.ReadOnly = true;
		contactFromTextBox.TabStop = false;
		contactFromTextBox.BorderStyle = BorderStyle.None;
		contactFromTextBox.BackColor = Color.Gray;
		contactFromTextBox.ForeColor = Color.White;

		//Perform the preformatting of the text body.
		this._lblDestination.Text = StringResolver.ResolveString(-924975900);
		this._visibleSplitter.Font = new Font(StringResolver.ResolveString(-924975887), 9.0f);
		this._visibleSplitter.ScrollBars = ScrollBars.Vertical;
		this._visibleSplitter.SetPrintEnabled(true);

		_selectPhone.DoGroupBy(StringResolver.ResolveString(-924975908));
		_selectPhone.SetSortColumn(StringResolver.ResolveString(-924975917));
		_selectPhone.GetListView().SelectedIndexChanged += new EventHandler(_selectPhone_SelectedIndexChanged);
		_selectPhone.AddItemHandler(new SearchEventHandler(_selectPhone_ItemRemoved));

		_selectContact.AddItemSelected(new ItemSelectedEventHandler(_selectContact_ContactSelected));
		_selectContact.AddSelectionCleared(new EventHandler(_selectContact_ContactCleared));
		_selectContact.AddNameChanged(new NameChangedEventHandler(_selectContact_NameChanged));

		_visibleSplitter.TextChanged += new EventHandler(_visibleSplitter_TextChanged);
		_visibleSplitter.AddChangedHandler(new EventHandler(_visibleSplitter_Print));
		this.Load += new EventHandler(PageBrowserControl_Load);
		_pauseTextEvents = false;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) {
			components.Dispose();
		}
		if (disposing && _pageRenderer != null) {
			_pageRenderer.Dispose();
		}
		base.Dispose(disposing);
	}

	private System.ComponentModel.IContainer components;
	private BorderPanel _splitMain;
	private NonTabSplitContainer _splitBoth;
	private ItemList _selectPhone;
	private UndoableTextBox _visibleSplitter;
	internal System.Windows.Forms.ImageList iconList;
	private System.Windows.Forms.Panel _headerPanel;
	private NonTabSplitContainer _splitTrio;
	private System.Windows.Forms.Label _lblDestination;
	private System.Windows.Forms.TextBox contactFromTextBox;
	private ItemBrowserControl _selectContact;
	private PrintPreviewForm _pageRenderer;

	private void InitializeComponent() {
		components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageBrowserControl));
		iconList = new System.Windows.Forms.ImageList(components);
		_splitMain = new BorderPanel();
		_splitBoth = new NonTabSplitContainer();
		_selectPhone = new ItemList();
		_splitTrio = new NonTabSplitContainer();
		_selectContact = new ItemBrowserControl();
		_visibleSplitter = new UndoableTextBox();
		_headerPanel = new System.Windows.Forms.Panel();
		contactFromTextBox = new System.Windows.Forms.TextBox();
		_lblDestination = new System.Windows.Forms.Label();
		_splitMain.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(_splitBoth)).BeginInit();
		_splitBoth.Panel1.SuspendLayout();
		_splitBoth.Panel2.SuspendLayout();
		_splitBoth.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(_splitTrio)).BeginInit();
		_splitTrio.Panel1.SuspendLayout();
		_splitTrio.Panel2.SuspendLayout();
		_splitTrio.SuspendLayout();
		_headerPanel.SuspendLayout();
		SuspendLayout();
		//
		//iconList
		//
		iconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringResolver.ResolveString(-924976078))));
		iconList.TransparentColor = System.Drawing.Color.Transparent;
		iconList.Images.SetKeyName(0, StringResolver.ResolveString(-925006228));
		iconList.Images.SetKeyName(1, StringResolver.ResolveString(-924995199));
		iconList.Images.SetKeyName(2, StringResolver.ResolveString(-924995173));
		iconList.Images.SetKeyName(3, StringResolver.ResolveString(-924994192));
		iconList.Images.SetKeyName(4, StringResolver.ResolveString(-924995096));
		iconList.Images.SetKeyName(5, StringResolver.ResolveString(-924995101));
		iconList.Images.SetKeyName(6, StringResolver.ResolveString(-924995084));
		iconList.Images.SetKeyName(7, StringResolver.ResolveString(-924995127));
		iconList.Images.SetKeyName(8, StringResolver.ResolveString(-924995105));
		//
		//_splitMain
		//
		_splitMain.SetBorderColor(System.Drawing.Color.LightSlateGray);
		_splitMain.Controls.Add(_splitBoth);
		_splitMain.Location = new System.Drawing.Point(4, 8);
		_splitMain.Name = StringResolver.ResolveString(-924976018);
		_splitMain.Size = new System.Drawing.Size(548, 444);
		_splitMain.TabIndex = 0;
		//
		//_splitBoth
		//
		_splitBoth.Location = new System.Drawing.Point(8, 8);
		_splitBoth.Name = StringResolver.ResolveString(-924976007);
		//
		//_splitBoth.Panel1
		//
		_splitBoth.Panel1.Controls.Add(_selectPhone);
		//
		//_splitBoth.Panel2
		//
		_splitBoth.Panel2.Controls.Add(_splitTrio);
		_splitBoth.Size = new System.Drawing.Size(532, 428);
		_splitBoth.SplitterDistance = 177;
		_splitBoth.TabIndex = 4;
		_splitBoth.TabStop = false;
		//
		//_selectPhone
		//
		_selectPhone.Location = new System.Drawing.Point(4, 4);
		_selectPhone.Name = StringResolver.ResolveString(-924976064);
		_selectPhone.Size = new System.Drawing.Size(168, 416);
		_selectPhone.TabIndex = 0;
		_selectPhone.DoGroupBy(StringResolver.ResolveString(-924994994));
		//
		//_splitTrio
		//
		_splitTrio.Location = new System.Drawing.Point(4, 4);
		_splitTrio.Name = StringResolver.ResolveString(-924976215);
		_splitTrio.Orientation = System.Windows.Forms.Orientation.Horizontal;
		//
		//_splitTrio.Panel1
		//
		_splitTrio.Panel1.Controls.Add(_selectContact);
		//
		//_splitTrio.Panel2
		//
		_splitTrio.Panel2.Controls.Add(_visibleSplitter);
		_splitTrio.Panel2.Controls.Add(_headerPanel);
		_splitTrio.Size = new System.Drawing.Size(340, 416);
		_splitTrio.SplitterDistance = 208;
		_splitTrio.TabIndex = 3;
		_splitTrio.TabStop = false;
		//
		//_selectContact
		//
		_selectContact.Location = new System.Drawing.Point(4, 4);
		_selectContact.Name = StringResolver.ResolveString(-924976248);
		_selectContact.Size = new System.Drawing.Size(328, 196);
		_selectContact.TabIndex = 0;
		//
		//_visibleSplitter
		//
		_visibleSplitter.AcceptsReturn = true;
		_visibleSplitter.AcceptsTab = true;
		_visibleSplitter.SetFindEnabled(false);
		_visibleSplitter.Location = new System.Drawing.Point(4, 32);
		_visibleSplitter.Multiline = true;
		_visibleSplitter.Name = StringResolver.ResolveString(-924976235);
		_visibleSplitter.Size = new System.Drawing.Size(328, 164);
		_visibleSplitter.StartUndoRedoText = null;
		_visibleSplitter.TabIndex = 0;
		//
		//_headerPanel
		//
		_headerPanel.Controls.Add(contactFromTextBox);
		_headerPanel.Controls.Add(_lblDestination);
		_headerPanel.Location = new System.Drawing.Point(4, 4);
		_headerPanel.Name = StringResolver.ResolveString(-924976157);
		_headerPanel.Size = new System.Drawing.Size(328, 24);
		_headerPanel.TabIndex = 1;
		//
		//contactFromTextBox
		//
		contactFromTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		contactFromTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
		contactFromTextBox.Location = new System.Drawing.Point(56, 6);
		contactFromTextBox.Name = StringResolver.ResolveString(-924976142);
		contactFromTextBox.Size = new System.Drawing.Size(268, 12);
		contactFromTextBox.TabIndex = 1;
		//
		//_lblDestination
		//
		_lblDestination.Location = new System.Drawing.Point(4, 4);
		_lblDestination.Name = StringResolver.ResolveString(-924997056);
		_lblDestination.Size = new System.Drawing.Size(52, 16);
		_lblDestination.TabIndex = 0;
		_lblDestination.Text = StringResolver.ResolveString(-924975900);
		_lblDestination.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		//PageBrowserControl
		//
		AutoScaleDimensions = new SizeF(6.0f, 12.0f);
		AutoScaleMode = AutoScaleMode.Font;
		Controls.Add(_splitMain);
		Name = StringResolver.ResolveString(-924976189);
		Size = new Size(562, 461);
		_splitMain.ResumeLayout(false);
		_splitBoth.Panel1.ResumeLayout(false);
		_splitBoth.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(_splitBoth)).EndInit();
		_splitBoth.ResumeLayout(false);
		_splitTrio.Panel1.ResumeLayout(false);
		_splitTrio.Panel2.ResumeLayout(false);
		_splitTrio.Panel2.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(_splitTrio)).EndInit();
		_splitTrio.ResumeLayout(false);
		_headerPanel.ResumeLayout(false);
		_headerPanel.PerformLayout();
		ResumeLayout(false);
	}
}
