using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// フォント名とサイズの選択
/// </summary>
internal sealed class FontPicker : UserControl
{
	internal void SetFontName(string name) { }
	internal void SetFontSize(float size) { }
	internal Font GetSelectedFontInformation() { return this.Font; }
	internal void AddFontChangedHandler(ValueEventHandler handler) { }
}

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
