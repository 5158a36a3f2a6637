using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

/// <summary>
/// テキストページのプレビュー
/// </summary>
internal sealed class PageRenderer
{
	internal void SetPageFont(Font font) { }
	internal void SetPageBody(string text) { }
	internal void SetPageHeader(string text) { }
	internal void SetPageHeaderString(string text) { }
	internal void SetAlignment(Alignment value) { }
	internal void SetPagePadLeft(float value) { }
	internal void SetPagePadRight(float value) { }
	internal void SetPagePadTop(float value) { }
	internal void SetPagePadBottom(float value) { }
	internal void SetPageSpacing(float value) { }
	internal void SetPageMargin(Margins value) { }
	internal void ShowPreview(IWin32Window owner) { }
}
