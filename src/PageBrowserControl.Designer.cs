using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

sealed partial class PageBrowserControl {
	
	public PageBrowserControl()
	{
		InitializeComponent();

		//Perform a preformatting of the controls.
		_borderPanel.Dock = DockStyle.Fill;
		_leftSplit.BringToFront();
		_leftSplit.Dock = DockStyle.Fill;
		_masterList.Dock = DockStyle.Fill;
		_rightSplit.Dock = DockStyle.Fill;
		_detailList.Dock = DockStyle.Fill;
		_headerPanel.Dock = DockStyle.Top;
		_bodyTextBox.Dock = DockStyle.Fill;

		//Perform the preformatting of the split windows.
		_leftSplit.BringToFront();
		_leftSplit.FixedPanel = FixedPanel.Panel1;
		_rightSplit.FixedPanel = FixedPanel.Panel1;
		
		//Link the image list to the item list.
		_masterList.AttachImageList(iconList);

		//This header panel paints the text header.
		_headerPanel.BackColor = Color.Gray;
		_headerPanel.ForeColor = Color.White;

		//The header text box's background.
		detailNameTextBox.ReadOnly = true;
		detailNameTextBox.TabStop = false;
		detailNameTextBox.BorderStyle = BorderStyle.None;
		detailNameTextBox.BackColor = Color.Gray;
		detailNameTextBox.ForeColor = Color.White;

		//Perform the preformatting of the text body.
		this._lblDestination.Text = StringResolver.ResolveString(-924975900);
		this._bodyTextBox.Font = new Font(StringResolver.ResolveString(-924975887), 9.0f);
		this._bodyTextBox.ScrollBars = ScrollBars.Vertical;
		this._bodyTextBox.SetPrintEnabled(true);

		_masterList.DoGroupBy(StringResolver.ResolveString(-924975908));
		_masterList.SetSortColumn(StringResolver.ResolveString(-924975917));
		_masterList.GetListView().SelectedIndexChanged += new EventHandler(_masterList_SelectedIndexChanged);
		_masterList.AddItemRemoved(new SearchEventHandler(_masterList_ItemRemoved));

		_detailList.AddItemSelected(new ItemSelectedEventHandler(_detailList_ItemSelected));
		_detailList.AddSelectionCleared(new EventHandler(_detailList_SelectionCleared));
		_detailList.AddNameChanged(new NameChangedEventHandler(_detailList_NameChanged));

		_bodyTextBox.TextChanged += new EventHandler(_bodyTextBox_TextChanged);
		_bodyTextBox.AddPrintRequestedHandler(new EventHandler(_bodyTextBox_PrintRequested));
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
	private BorderPanel _borderPanel;
	private NonTabSplitContainer _leftSplit;
	private ItemList _masterList;
	private UndoableTextBox _bodyTextBox;
	internal System.Windows.Forms.ImageList iconList;
	private System.Windows.Forms.Panel _headerPanel;
	private NonTabSplitContainer _rightSplit;
	private System.Windows.Forms.Label _lblDestination;
	private System.Windows.Forms.TextBox detailNameTextBox;
	private ItemBrowserControl _detailList;
	private PrintPreviewForm _pageRenderer;

	private void InitializeComponent() {
		components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageBrowserControl));
		iconList = new System.Windows.Forms.ImageList(components);
		_borderPanel = new BorderPanel();
		_leftSplit = new NonTabSplitContainer();
		_masterList = new ItemList();
		_rightSplit = new NonTabSplitContainer();
		_detailList = new ItemBrowserControl();
		_bodyTextBox = new UndoableTextBox();
		_headerPanel = new System.Windows.Forms.Panel();
		detailNameTextBox = new System.Windows.Forms.TextBox();
		_lblDestination = new System.Windows.Forms.Label();
		_borderPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(_leftSplit)).BeginInit();
		_leftSplit.Panel1.SuspendLayout();
		_leftSplit.Panel2.SuspendLayout();
		_leftSplit.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(_rightSplit)).BeginInit();
		_rightSplit.Panel1.SuspendLayout();
		_rightSplit.Panel2.SuspendLayout();
		_rightSplit.SuspendLayout();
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
		//_borderPanel
		//
		_borderPanel.SetBorderColor(System.Drawing.Color.LightSlateGray);
		_borderPanel.Controls.Add(_leftSplit);
		_borderPanel.Location = new System.Drawing.Point(4, 8);
		_borderPanel.Name = StringResolver.ResolveString(-924976018);
		_borderPanel.Size = new System.Drawing.Size(548, 444);
		_borderPanel.TabIndex = 0;
		//
		//_leftSplit
		//
		_leftSplit.Location = new System.Drawing.Point(8, 8);
		_leftSplit.Name = StringResolver.ResolveString(-924976007);
		//
		//_leftSplit.Panel1
		//
		_leftSplit.Panel1.Controls.Add(_masterList);
		//
		//_leftSplit.Panel2
		//
		_leftSplit.Panel2.Controls.Add(_rightSplit);
		_leftSplit.Size = new System.Drawing.Size(532, 428);
		_leftSplit.SplitterDistance = 177;
		_leftSplit.TabIndex = 4;
		_leftSplit.TabStop = false;
		//
		//_masterList
		//
		_masterList.Location = new System.Drawing.Point(4, 4);
		_masterList.Name = StringResolver.ResolveString(-924976064);
		_masterList.Size = new System.Drawing.Size(168, 416);
		_masterList.TabIndex = 0;
		_masterList.DoGroupBy(StringResolver.ResolveString(-924994994));
		//
		//_rightSplit
		//
		_rightSplit.Location = new System.Drawing.Point(4, 4);
		_rightSplit.Name = StringResolver.ResolveString(-924976215);
		_rightSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
		//
		//_rightSplit.Panel1
		//
		_rightSplit.Panel1.Controls.Add(_detailList);
		//
		//_rightSplit.Panel2
		//
		_rightSplit.Panel2.Controls.Add(_bodyTextBox);
		_rightSplit.Panel2.Controls.Add(_headerPanel);
		_rightSplit.Size = new System.Drawing.Size(340, 416);
		_rightSplit.SplitterDistance = 208;
		_rightSplit.TabIndex = 3;
		_rightSplit.TabStop = false;
		//
		//_detailList
		//
		_detailList.Location = new System.Drawing.Point(4, 4);
		_detailList.Name = StringResolver.ResolveString(-924976248);
		_detailList.Size = new System.Drawing.Size(328, 196);
		_detailList.TabIndex = 0;
		//
		//_bodyTextBox
		//
		_bodyTextBox.AcceptsReturn = true;
		_bodyTextBox.AcceptsTab = true;
		_bodyTextBox.SetFindEnabled(false);
		_bodyTextBox.Location = new System.Drawing.Point(4, 32);
		_bodyTextBox.Multiline = true;
		_bodyTextBox.Name = StringResolver.ResolveString(-924976235);
		_bodyTextBox.Size = new System.Drawing.Size(328, 164);
		_bodyTextBox.StartUndoRedoText = null;
		_bodyTextBox.TabIndex = 0;
		//
		//_headerPanel
		//
		_headerPanel.Controls.Add(detailNameTextBox);
		_headerPanel.Controls.Add(_lblDestination);
		_headerPanel.Location = new System.Drawing.Point(4, 4);
		_headerPanel.Name = StringResolver.ResolveString(-924976157);
		_headerPanel.Size = new System.Drawing.Size(328, 24);
		_headerPanel.TabIndex = 1;
		//
		//detailNameTextBox
		//
		detailNameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		detailNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
		detailNameTextBox.Location = new System.Drawing.Point(56, 6);
		detailNameTextBox.Name = StringResolver.ResolveString(-924976142);
		detailNameTextBox.Size = new System.Drawing.Size(268, 12);
		detailNameTextBox.TabIndex = 1;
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
		Controls.Add(_borderPanel);
		Name = StringResolver.ResolveString(-924976189);
		Size = new Size(562, 461);
		_borderPanel.ResumeLayout(false);
		_leftSplit.Panel1.ResumeLayout(false);
		_leftSplit.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(_leftSplit)).EndInit();
		_leftSplit.ResumeLayout(false);
		_rightSplit.Panel1.ResumeLayout(false);
		_rightSplit.Panel2.ResumeLayout(false);
		_rightSplit.Panel2.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(_rightSplit)).EndInit();
		_rightSplit.ResumeLayout(false);
		_headerPanel.ResumeLayout(false);
		_headerPanel.PerformLayout();
		ResumeLayout(false);
	}
}
