using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// フォント名とサイズの選択
/// </summary>
internal sealed class FontPicker : UserControl
{
	private static readonly float[] Sizes = { 8f, 9f, 10f, 10.5f, 11f, 12f, 14f, 16f, 18f, 20f, 24f, 28f, 36f, 48f, 72f };

	private ComboBox nameComboBox;
	private ComboBox sizeComboBox;
	private ValueEventHandler fontChanged;

	public FontPicker()
	{
		this.nameComboBox = new ComboBox();
		this.sizeComboBox = new ComboBox();
		this.SuspendLayout();
		this.nameComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.nameComboBox.Dock = DockStyle.Fill;
		this.nameComboBox.Sorted = true;
		foreach (FontFamily family in FontFamily.Families) {
			if (!this.nameComboBox.Items.Contains(family.Name)) {
				this.nameComboBox.Items.Add(family.Name);
			}
		}
		this.sizeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.sizeComboBox.Dock = DockStyle.Right;
		this.sizeComboBox.Width = 64;
		foreach (float size in Sizes) {
			this.sizeComboBox.Items.Add(size);
		}
		this.nameComboBox.SelectedIndexChanged += new EventHandler(this.comboBox_SelectedIndexChanged);
		this.sizeComboBox.SelectedIndexChanged += new EventHandler(this.comboBox_SelectedIndexChanged);
		this.Controls.Add(this.nameComboBox);
		this.Controls.Add(this.sizeComboBox);
		this.Size = new Size(360, 28);
		this.ResumeLayout(false);
	}

	/// <summary>
	/// フォント名を選ぶ (ないフォントは代わりに使われるフォントを選ぶ)
	/// </summary>
	internal void SetFontName(string name)
	{
		int index = this.nameComboBox.FindStringExact(name);
		if (index < 0) {
			using (Font font = new Font(name, 9f)) {
				index = this.nameComboBox.FindStringExact(font.Name);
			}
		}
		this.nameComboBox.SelectedIndex = index;
	}

	/// <summary>
	/// サイズを選ぶ (一覧にないサイズは加える)
	/// </summary>
	internal void SetFontSize(float size)
	{
		int index = this.sizeComboBox.Items.IndexOf(size);
		if (index < 0) {
			index = this.sizeComboBox.Items.Add(size);
		}
		this.sizeComboBox.SelectedIndex = index;
	}

	/// <summary>
	/// 選ばれたフォント
	/// </summary>
	internal Font GetSelectedFont()
	{
		string name = this.nameComboBox.SelectedIndex < 0 ? this.Font.Name : (string)this.nameComboBox.SelectedItem;
		float size = this.sizeComboBox.SelectedIndex < 0 ? this.Font.Size : (float)this.sizeComboBox.SelectedItem;
		return new Font(name, size);
	}

	internal void AddFontChangedHandler(ValueEventHandler handler)
	{
		this.fontChanged += handler;
	}

	private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (this.fontChanged != null) {
			this.fontChanged(this, new FontChangedEventArgs(this.GetSelectedFont()));
		}
	}
}

/// <summary>
/// 選ばれたフォントを渡すイベント引数
/// </summary>
public sealed class FontChangedEventArgs : EventArgs
{
	private Font font;

	internal FontChangedEventArgs(Font font)
	{
		this.font = font;
	}

	public Font GetSelectionFont()
	{
		return this.font;
	}
}
