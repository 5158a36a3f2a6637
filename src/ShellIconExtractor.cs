using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

internal sealed class ShellIconExtractor
{
    [DllImport("shell32.dll", EntryPoint = "SHGetSpecialFolderLocation")]
    private static extern IntPtr SHGetSpecialFolderLocation(IntPtr ownerHandle, uint folder, out IntPtr itemIdList);

    [DllImport("shell32.dll", EntryPoint = "SHGetPathFromIDList")]
    private static extern int SHGetPathFromIDList(IntPtr itemIdList, StringBuilder path);

    [DllImport("shell32.dll", EntryPoint = "SHGetFolderLocation")]
    private static extern IntPtr SHGetFolderLocation(IntPtr ownerHandle, uint folder, out IntPtr itemIdList);

    [DllImport("shell32.dll", EntryPoint = "SHGetFolderPath")]
    public static extern int SHGetFolderPath(IntPtr ownerHandle, int folder, IntPtr token, uint flags, StringBuilder path);

    [DllImport("shell32.dll", EntryPoint = "SHGetFileInfo")]
    private static extern IntPtr SHGetFileInfo(IntPtr itemIdList, uint fileAttributes, ref FileInfoRecord fileInfo, uint fileInfoSize, uint flags);

    [DllImport("shell32.dll", EntryPoint = "SHGetFileInfo")]
    private static extern IntPtr SHGetFileInfo(string path, uint fileAttributes, ref FileInfoRecord fileInfo, uint fileInfoSize, uint flags);

    [DllImport("ole32.dll", EntryPoint = "CoTaskMemFree")]
    private static extern IntPtr CoTaskMemFree(IntPtr memory);

    [DllImport("user32.dll", EntryPoint = "DestroyIcon")]
    private static extern int DestroyIcon(IntPtr iconHandle);

    private static Icon GetLargeFolderIcon(IntPtr ownerHandle, uint folder)
    {
        IntPtr itemIdList;
        FileInfoRecord info = default(FileInfoRecord);
        ShellIconExtractor.SHGetSpecialFolderLocation(ownerHandle, folder, out itemIdList);
        ShellIconExtractor.SHGetFileInfo(itemIdList, 0u, ref info, (uint)Marshal.SizeOf(info), 264u);
        Icon result = (Icon)Icon.FromHandle(info.IconHandle).Clone();
        ShellIconExtractor.DestroyIcon(info.IconHandle);
        ShellIconExtractor.CoTaskMemFree(itemIdList);
        return result;
    }

    private static Icon GetSmallFolderIcon(IntPtr ownerHandle, uint folder)
    {
        IntPtr itemIdList;
        FileInfoRecord info = default(FileInfoRecord);
        ShellIconExtractor.SHGetSpecialFolderLocation(ownerHandle, folder, out itemIdList);
        ShellIconExtractor.SHGetFileInfo(itemIdList, 0u, ref info, (uint)Marshal.SizeOf(info), 16649u);
        Icon result = (Icon)Icon.FromHandle(info.IconHandle).Clone();
        ShellIconExtractor.DestroyIcon(info.IconHandle);
        ShellIconExtractor.CoTaskMemFree(itemIdList);
        return result;
    }

    private static IconEntry CreateIconEntry(IntPtr ownerHandle, uint folder)
    {
        IntPtr itemIdList;
        FileInfoRecord info = default(FileInfoRecord);
        ShellIconExtractor.SHGetSpecialFolderLocation(ownerHandle, folder, out itemIdList);
        ShellIconExtractor.SHGetFileInfo(itemIdList, 0u, ref info, (uint)Marshal.SizeOf(info), 18185u);
        Icon icon = (Icon)Icon.FromHandle(info.IconHandle).Clone();
        ShellIconExtractor.DestroyIcon(info.IconHandle);
        StringBuilder stringBuilder = new StringBuilder(256);
        try
        {
            ShellIconExtractor.SHGetPathFromIDList(itemIdList, stringBuilder);
        }
        catch
        {
        }
        string displayName = info.DisplayName;
        string typeName = info.TypeName;
        string path = stringBuilder.ToString();
        ShellIconExtractor.CoTaskMemFree(itemIdList);
        return new IconEntry(icon, displayName, path, typeName, (int)folder);
    }

    internal static IconEntry[] EnumerateIcons(IntPtr ownerHandle)
    {
        ArrayList entries = new ArrayList();
        int index = 0;
        do
        {
            uint folder = (uint)index;
            try
            {
                IconEntry entry = ShellIconExtractor.CreateIconEntry(ownerHandle, folder);
                entries.Add(entry);
            }
            catch
            {
            }
            index++;
        }
        while (index <= 99);
        return (IconEntry[])entries.ToArray(typeof(IconEntry));
    }

    internal static Image LoadIconImage(IntPtr ownerHandle, string folderName)
    {
        try
        {
            uint folderCode = GetFolderCode(folderName);
            Icon icon = GetSmallFolderIcon(ownerHandle, folderCode);
            Image result = icon.ToBitmap();
            icon.Dispose();
            return result;
        }
        catch
        {
            try
            {
                string path = SpecialFolderResolver.ResolveSpecialFolder(folderName);
                if (File.Exists(path) || Directory.Exists(path))
                {
                    Icon associatedIcon = IconLoader.ExtractIcon(path);
                    Image bitmap = associatedIcon.ToBitmap();
                    associatedIcon.Dispose();
                    return bitmap;
                }
                throw new ApplicationException(StringResolver.ResolveString(-924982059));
            }
            catch
            {
                Image fallbackImage = new IconCatalog().GetPrimaryImage();
                return (Image)fallbackImage.Clone();
            }
        }
    }

    private static uint GetFolderCode(string folderName)
    {
        uint result = 0u;
        string key;
        if ((key = folderName) != null)
        {
            if (LookupTables.FolderCodeIndex == null)
            {
                var dictionary = new Dictionary<string, int>(22);
                dictionary.Add(StringResolver.ResolveString(-924981733), 0);
                dictionary.Add(StringResolver.ResolveString(-924981655), 1);
                dictionary.Add(StringResolver.ResolveString(-924981640), 2);
                dictionary.Add(StringResolver.ResolveString(-924981688), 3);
                dictionary.Add(StringResolver.ResolveString(-924981672), 4);
                dictionary.Add(StringResolver.ResolveString(-924981846), 5);
                dictionary.Add(StringResolver.ResolveString(-924981835), 6);
                dictionary.Add(StringResolver.ResolveString(-924981877), 7);
                dictionary.Add(StringResolver.ResolveString(-924981864), 8);
                dictionary.Add(StringResolver.ResolveString(-924981782), 9);
                dictionary.Add(StringResolver.ResolveString(-924981771), 10);
                dictionary.Add(StringResolver.ResolveString(-924981821), 11);
                dictionary.Add(StringResolver.ResolveString(-924981970), 12);
                dictionary.Add(StringResolver.ResolveString(-924981960), 13);
                dictionary.Add(StringResolver.ResolveString(-924982011), 14);
                dictionary.Add(StringResolver.ResolveString(-924981997), 15);
                dictionary.Add(StringResolver.ResolveString(-924981890), 16);
                dictionary.Add(StringResolver.ResolveString(-924981941), 17);
                dictionary.Add(StringResolver.ResolveString(-924981925), 18);
                dictionary.Add(StringResolver.ResolveString(-924982098), 19);
                dictionary.Add(StringResolver.ResolveString(-924982081), 20);
                dictionary.Add(StringResolver.ResolveString(-924982093), 21);
                LookupTables.FolderCodeIndex = dictionary;
            }
            int index;
            if (LookupTables.FolderCodeIndex.TryGetValue(key, out index))
            {
                switch (index)
                {
                    case 0:
                        result = 0u;
                        break;
                    case 1:
                        result = 17u;
                        break;
                    case 2:
                        result = 18u;
                        break;
                    case 3:
                        result = 10u;
                        break;
                    case 4:
                        result = 5u;
                        break;
                    case 5:
                        result = 39u;
                        break;
                    case 6:
                        result = 13u;
                        break;
                    case 7:
                        result = 14u;
                        break;
                    case 8:
                        result = 11u;
                        break;
                    case 9:
                        result = 2u;
                        break;
                    case 10:
                        result = 46u;
                        break;
                    case 11:
                        result = 54u;
                        break;
                    case 12:
                        result = 53u;
                        break;
                    case 13:
                        result = 55u;
                        break;
                    case 14:
                        result = 22u;
                        break;
                    case 15:
                        result = 23u;
                        break;
                    case 16:
                        result = 3u;
                        break;
                    case 17:
                        result = 6u;
                        break;
                    case 18:
                        result = 9u;
                        break;
                    case 19:
                        result = 4u;
                        break;
                    case 20:
                        result = 20u;
                        break;
                    case 21:
                        result = 8u;
                        break;
                }
                return result;
            }
        }
        throw new ApplicationException(StringResolver.ResolveString(-924982236));
    }

    internal sealed class IconEntry
    {
        private Icon icon;
        private string displayName;
        private string folderPath;
        private string typeName;
        private int folderId;

        internal IconEntry(Icon icon, string displayName, string folderPath, string typeName, int folderId)
        {
            this.icon = icon;
            this.displayName = displayName;
            this.folderPath = folderPath;
            this.typeName = typeName;
            this.folderId = folderId;
        }
    }
}
