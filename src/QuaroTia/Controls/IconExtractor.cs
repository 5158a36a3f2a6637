using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// 実行ファイルのアイコンの取り出し
/// </summary>
internal static class IconExtractor
{
	internal static bool ExtractIcon(string exe, int index, ImageList target, string key)
	{
		Image image = ExtractIcon(exe, index);
		if (image == null) {
			return false;
		}
		target.Images.Add(key, image);
		return true;
	}

	internal static Image ExtractIcon(string exe, int index)
	{
		return null;
	}
}
