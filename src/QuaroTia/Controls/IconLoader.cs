using System.Drawing;

/// <summary>
/// ファイル・フォルダのアイコンの読み込み
/// </summary>
internal static class IconLoader
{
	internal static Icon ExtractIcon(string path)
	{
		return Icon.ExtractAssociatedIcon(path);
	}

	internal static Icon LoadIcon(string path)
	{
		return Icon.ExtractAssociatedIcon(path);
	}
}
