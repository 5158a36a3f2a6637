using System;
using System.Collections.Generic;

internal sealed class SpecialFolderResolver
{
    internal static string ResolveSpecialFolder(string folderName)
    {
        string folder = string.Empty;
        string key;
        if ((key = folderName) != null)
        {
            if (LookupTables.SpecialFolderIndex == null)
            {
                var dictionary = new Dictionary<string, int>(24);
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
                dictionary.Add(StringResolver.ResolveString(-924982138), 22);
                dictionary.Add(StringResolver.ResolveString(-924982035), 23);
                LookupTables.SpecialFolderIndex = dictionary;
            }
            int index;
            if (LookupTables.SpecialFolderIndex.TryGetValue(key, out index))
            {
                switch (index)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 16:
                        break;
                    case 4:
                        folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        break;
                    case 5:
                        folder = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                        break;
                    case 6:
                        folder = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
                        break;
                    case 7:
                        folder = Environment.GetFolderPath(Environment.SpecialFolder.MyVideos);
                        break;
                    case 8:
                        folder = Environment.GetFolderPath(Environment.SpecialFolder.StartMenu);
                        break;
                    case 9:
                        folder = Environment.GetFolderPath(Environment.SpecialFolder.Programs);
                        break;
                    case 10:
                        folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
                        break;
                    case 11:
                        folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonPictures);
                        break;
                    case 12:
                        folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonMusic);
                        break;
                    case 13:
                        folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonVideos);
                        break;
                    case 14:
                        folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonStartMenu);
                        break;
                    case 15:
                        folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonPrograms);
                        break;
                    case 17:
                        folder = Environment.GetFolderPath(Environment.SpecialFolder.Favorites);
                        break;
                    case 18:
                        folder = Environment.GetFolderPath(Environment.SpecialFolder.SendTo);
                        break;
                    case 19:
                        folder = Environment.GetFolderPath(Environment.SpecialFolder.PrinterShortcuts);
                        break;
                    case 20:
                        folder = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
                        break;
                    case 21:
                        folder = Environment.GetFolderPath(Environment.SpecialFolder.Recent);
                        break;
                    case 22:
                        folder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
                        if (folder.Length == 0)
                        {
                            folder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                        }
                        break;
                    case 23:
                        folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFilesX86);
                        if (folder.Length == 0)
                        {
                            folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
                        }
                        break;
                }
                return folder;
            }
        }
        throw new ApplicationException(StringResolver.ResolveString(-924982028));
    }
}
