using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// 色の選択 (ColorPalette の色を見本付きで並べたコンボ)
/// </summary>
internal sealed class ColorPicker : UserControl
{
	// パレットの背景色 (ColorPalette の組の前側)
	private static readonly Color[] BackColors = {
		ColorPalette.LightRoseBackground, ColorPalette.LightBlueBackground, ColorPalette.WhiteBackground,
		ColorPalette.LightGrayBackground, ColorPalette.LightYellowBackground, ColorPalette.SoftBlueColor,
		ColorPalette.SalmonColor, ColorPalette.GrayColor, ColorPalette.PaleBlueBackground,
		ColorPalette.PaleRoseBackground, ColorPalette.PaleGrayBackground };
	// パレットの前景色 (ColorPalette の組の後側)
	private static readonly Color[] ForeColors = {
		ColorPalette.BlackColor, ColorPalette.RedColor, ColorPalette.BlueColor,
		ColorPalette.SilverColor, ColorPalette.OliveColor, ColorPalette.WhiteColor };

	private ImageComboBox colorComboBox;
	private ColorListMode mode = ColorListMode.AllColors;
	private bool canSelectEmptyColor = false;
	private ChangeEventHandler colorChanged;

	public ColorPicker()
	{
		this.colorComboBox = new ImageComboBox();
		this.colorComboBox.Images.ColorDepth = ColorDepth.Depth32Bit;
		this.colorComboBox.Images.ImageSize = new Size(24, 12);
		this.colorComboBox.ItemHeight = 16;
		this.colorComboBox.Dock = DockStyle.Top;
		this.colorComboBox.SelectedIndexChanged += new EventHandler(this.colorComboBox_SelectedIndexChanged);
		this.Controls.Add(this.colorComboBox);
		this.Size = new Size(144, 28);
		this.FillItems(Color.Empty);
	}

	/// <summary>
	/// 「色なし」を選べるか
	/// </summary>
	internal bool CanSelectEmptyColor
	{
		get { return this.canSelectEmptyColor; }
		set { this.canSelectEmptyColor = value; this.FillItems(this.GetSelectedColor()); }
	}

	internal void SetPickerMode(ColorListMode value)
	{
		this.mode = value;
		this.FillItems(this.GetSelectedColor());
	}

	/// <summary>
	/// 最初に選ぶ色 (パレットにない色は一覧の最後に加える)
	/// </summary>
	internal void SetFirstColor(Color color)
	{
		this.FillItems(color);
	}

	internal Color GetSelectedColor()
	{
		DropDownItem item = this.colorComboBox.SelectedItem as DropDownItem;
		return item == null ? Color.Empty : (Color)item.GetTag();
	}

	internal void AddColorChangedHandler(ChangeEventHandler handler)
	{
		this.colorChanged += handler;
	}

	// 一覧を作り直して color を選ぶ
	private void FillItems(Color color)
	{
		this.colorComboBox.BeginUpdate();
		this.colorComboBox.Items.Clear();
		this.colorComboBox.Images.Images.Clear();
		if (this.canSelectEmptyColor) {
			this.AddItem(Color.Empty);
		}
		if (this.mode == ColorListMode.AllColors) {
			foreach (Color c in BackColors) this.AddItem(c);
		}
		foreach (Color c in ForeColors) this.AddItem(c);
		int index = this.FindItem(color);
		if (index < 0 && !color.IsEmpty) {
			index = this.AddItem(color);
		}
		this.colorComboBox.SelectedIndex = Math.Max(index, 0);
		this.colorComboBox.EndUpdate();
	}

	private int FindItem(Color color)
	{
		for (int i = 0; i < this.colorComboBox.Items.Count; i++) {
			Color c = (Color)((DropDownItem)this.colorComboBox.Items[i]).GetTag();
			if (c.IsEmpty == color.IsEmpty && c.ToArgb() == color.ToArgb()) return i;
		}
		return -1;
	}

	// 色見本と名前の項目を加える (同じ色は二度加えない)
	private int AddItem(Color color)
	{
		int index = this.FindItem(color);
		if (0 <= index) return index;
		Bitmap swatch = new Bitmap(24, 12);
		using (Graphics g = Graphics.FromImage(swatch)) {
			g.Clear(color.IsEmpty ? Color.White : color);
			g.DrawRectangle(Pens.DimGray, 0, 0, 23, 11);
			if (color.IsEmpty) g.DrawLine(Pens.DimGray, 0, 11, 23, 0);
		}
		this.colorComboBox.Images.Images.Add(swatch);
		string text = color.IsEmpty ? "(none)" : color.IsNamedColor ? color.Name : "#" + (color.ToArgb() & 0xFFFFFF).ToString("X6");
		return this.colorComboBox.Items.Add(new DropDownItem(text, this.colorComboBox.Images.Images.Count - 1, 0, color));
	}

	// 高さはコンボに合わせる
	protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
	{
		base.SetBoundsCore(x, y, width, this.colorComboBox == null ? height : this.colorComboBox.Height, specified);
	}

	private void colorComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (this.colorChanged != null) {
			this.colorChanged(this, new RefreshEventArgs(this));
		}
	}
}

/// <summary>
/// 色の一覧の種類
/// </summary>
internal enum ColorListMode
{
	/// <summary>パレットの全色</summary>
	AllColors,
	/// <summary>文字や罫線の色 (パレットの前景色)</summary>
	ForeColor,
}
