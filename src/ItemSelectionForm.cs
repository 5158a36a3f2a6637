/*
 * A dialog that asks for a name and a kind, built on a base dialog that provides the OK and Cancel
 * buttons and the divider. The kind drop-down is filled at construction from the catalog's combo
 * images and the default names, and the Load handler makes sure one entry is chosen. The getters
 * read the controls live, while the setters push values into them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed class ItemSelectionForm : BaseDialog
{
	private ImageList comboImages = null;

	private DataTable dataTable = null;

	private string text = null;

	private int selectedIndex = 0;

	private ImageList kindImages = null;

	private IContainer components = null;

	private Panel contentPanel;

	private LabeledTextBox nameBox;

	private Label kindLabel;

	private ImageComboBox kindComboBox;

	public ItemSelectionForm()
		: base()
	{
		// Must run before LoadKinds, which fills the combo box that this call creates.
		this.InitializeComponent();
		this.LoadKinds();
		base.Load += this.HandleLoad;
	}

	internal ImageList GetComboImages()
	{
		return this.comboImages;
	}

	internal void SetComboImages(ImageList images)
	{
		this.comboImages = images;
	}

	internal DataTable GetDataTable()
	{
		return this.dataTable;
	}

	internal void SetDataTable(DataTable table)
	{
		this.dataTable = table;
	}

	/// <summary>
	/// Reads the text box each time, so the cached field only mirrors its last value.
	/// </summary>
	public string GetText()
	{
		this.text = this.nameBox.Text;
		return this.text;
	}

	public void SetText(string value)
	{
		this.text = value;
		this.nameBox.Text = this.text;
	}

	public int GetSelectedIndex()
	{
		this.selectedIndex = this.kindComboBox.SelectedIndex;
		return this.selectedIndex;
	}

	/// <summary>
	/// An index the combo rejects falls back to the first item, but the field keeps the request:
	/// SetSelectedIndex(99) on 13 items shows item 0 while the field holds 99 until
	/// GetSelectedIndex refreshes it.
	/// </summary>
	public void SetSelectedIndex(int index)
	{
		this.selectedIndex = index;
		try
		{
			this.kindComboBox.SelectedIndex = this.selectedIndex;
		}
		catch
		{
			this.kindComboBox.SelectedIndex = 0;
		}
	}

	/// <summary>
	/// Names are matched to images by position, so there must be at least as many combo images as
	/// names. Each item carries its position i, which is the index the Get and Set methods use.
	/// </summary>
	private void LoadKinds()
	{
		IconCatalog catalog = new IconCatalog();
		this.kindImages = catalog.comboImages;
		this.kindComboBox.Images = this.kindImages;
		this.kindComboBox.Items.Clear();
		string[] names = AppConstants.GetDefaultNames();
		for (int i = 0; i < names.Length; i++)
		{
			string name = names[i];
			Image itemImage = this.kindImages.Images[i];
			DropDownItem item = new DropDownItem(name, i);
			this.kindComboBox.Items.Add(item);
		}
	}

	/// <summary>
	/// Skipped in the designer; at run time an empty selection becomes the first item, so
	/// GetSelectedIndex returns 0 or more.
	/// </summary>
	private void HandleLoad(object sender, EventArgs e)
	{
		if (base.DesignMode)
		{
			return;
		}
		if (this.kindComboBox.SelectedIndex < 0)
		{
			this.kindComboBox.SelectedIndex = 0;
		}
	}

	/// <summary>
	/// Only an empty name is rejected; it shows a message, moves focus back to the text box and
	/// returns false.
	/// </summary>
	protected override bool ValidateSelection()
	{
		string name = this.nameBox.Text;
		if (name == string.Empty)
		{
			ErrorReporter.ShowInfo(this, StringResolver.ResolveString(-924994967));
			this.nameBox.Focus();
			return false;
		}
		return true;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// All three panel children dock to the top, where the last one added is placed highest:
	/// nameBox at y 0, its height 43 puts the label at 43, and 43 + 24 puts the combo at 67.
	/// </summary>
	private void InitializeComponent()
	{
		this.contentPanel = new Panel();
		this.kindComboBox = new ImageComboBox();
		this.kindLabel = new Label();
		this.nameBox = new LabeledTextBox();
		this.contentPanel.SuspendLayout();
		base.SuspendLayout();
		this.cancelButton.Location = new Point(204, 116);
		this.cancelButton.TabIndex = 3;
		this.okButton.Location = new Point(8, 116);
		this.okButton.TabIndex = 2;
		this.divider.Location = new Point(4, 108);
		this.divider.TabIndex = 1;
		this.contentPanel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		this.contentPanel.Controls.Add(this.kindComboBox);
		this.contentPanel.Controls.Add(this.kindLabel);
		this.contentPanel.Controls.Add(this.nameBox);
		this.contentPanel.Location = new Point(8, 8);
		this.contentPanel.Name = StringResolver.ResolveString(-924995027);
		this.contentPanel.Size = new Size(276, 94);
		this.contentPanel.TabIndex = 0;
		this.kindComboBox.Dock = DockStyle.Top;
		this.kindComboBox.DrawMode = DrawMode.OwnerDrawFixed;
		this.kindComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.kindComboBox.FormattingEnabled = true;
		this.kindComboBox.ItemHeight = 18;
		this.kindComboBox.Location = new Point(0, 67);
		this.kindComboBox.Name = StringResolver.ResolveString(-925007723);
		this.kindComboBox.Size = new Size(276, 24);
		this.kindComboBox.TabIndex = 2;
		this.kindLabel.Dock = DockStyle.Top;
		this.kindLabel.Location = new Point(0, 43);
		this.kindLabel.Name = StringResolver.ResolveString(-925007623);
		this.kindLabel.Size = new Size(276, 24);
		this.kindLabel.TabIndex = 1;
		this.kindLabel.Text = StringResolver.ResolveString(-925007666);
		this.kindLabel.TextAlign = ContentAlignment.MiddleLeft;
		this.nameBox.SetLabelText(StringResolver.ResolveString(-924995039));
		this.nameBox.Dock = DockStyle.Top;
		this.nameBox.Location = new Point(0, 0);
		this.nameBox.Name = StringResolver.ResolveString(-924995060);
		this.nameBox.Size = new Size(276, 43);
		this.nameBox.TabIndex = 0;
		base.AutoScaleDimensions = new SizeF(6f, 12f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(292, 152);
		base.Controls.Add(this.contentPanel);
		base.Name = StringResolver.ResolveString(-925007827);
		this.Text = StringResolver.ResolveString(-924995070);
		base.Controls.SetChildIndex(this.contentPanel, 0);
		base.Controls.SetChildIndex(this.okButton, 0);
		base.Controls.SetChildIndex(this.cancelButton, 0);
		base.Controls.SetChildIndex(this.divider, 0);
		this.contentPanel.ResumeLayout(false);
		base.ResumeLayout(false);
	}
}
