using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// グラデーションの背景を持つ見出しパネル
/// </summary>
internal sealed class HeaderPanel : Panel
{
	internal void cdc(Color value) { }
	internal void cdd(Color value) { }
	internal void cde(Color value) { }
	internal void cde(bool value) { }
}
