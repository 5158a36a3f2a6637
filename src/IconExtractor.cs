using System.Drawing;
using System.IO;
using System.Windows.Forms;

// 実行ファイルのアイコンの取り出し
internal static class IconExtractor
{
    internal static bool ExtractIcon(string exe, int index, ImageList target, string key)
    {
        Image image = ExtractIcon(exe, index);
        if (image == null)
        {
            return false;
        }
        target.Images.Add(key, image);
        return true;
    }

    // 管理コードで取れるのはファイルに関連付けられたアイコン (0 番) だけ。ほかの番号やないファイルは null
    internal static Image ExtractIcon(string exe, int index)
    {
        if (index != 0 || !File.Exists(exe))
        {
            return null;
        }
        using (Icon icon = Icon.ExtractAssociatedIcon(exe))
        {
            return icon.ToBitmap();
        }
    }
}
