using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

/// <summary>
/// 表の印刷プレビュー
/// </summary>
internal sealed class PrintPreviewForm2 : Form
{
	internal void _SetLMode(bool value) { }
	internal void _SetHDataTable(object value) { }
	internal void _SetHHAlign(TextAlignment[] value) { }
	internal void _SetHColor(Color[,] value) { }
	internal void _SetPaperType(PaperKind value) { }
	internal void _SetLandscape(bool value) { }
	internal void _SetTextColor(Color value) { }
	internal void _SetLineColor(Color value) { }
	internal void _SetupVisible(bool value) { }
	internal void _SetupTitleString(string value) { }
	internal void _SetupFont(Font value) { }
	internal void _SetupMargins(Margins value) { }
	internal void _SetupHeaderFont(Font value) { }
	internal void _SetupLogoScale(float value) { }
}
