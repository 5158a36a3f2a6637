using System.Drawing;

// ファイル・フォルダのアイコンの読み込み
internal static class IconLoader
{
    // 関連付けられたアイコン。フォルダやないファイルは例外 (呼び出し元が IconCatalog の画像に切り替える)
    internal static Icon ExtractIcon(string path)
    {
        return Icon.ExtractAssociatedIcon(path);
    }

    // 実行ファイルのアイコン。ないファイルは例外
    internal static Icon LoadIcon(string path)
    {
        return Icon.ExtractAssociatedIcon(path);
    }
}
