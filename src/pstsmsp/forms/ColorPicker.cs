using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// 色の選択
/// </summary>
internal sealed class ColorPicker : UserControl
{
	internal bool CanSelectEmptyColor { get; set; }
	internal void SetFirstColor(Color color) { }
	internal Color GetSelectedColor() { return Color.Empty; }
	internal void SetPickerMode(PickerMode2 mode) { }
	internal void AddColorChangedHandler(ChangeEventHandler handler) { }
}

internal enum PickerMode2
{
	ForeColor,
}
