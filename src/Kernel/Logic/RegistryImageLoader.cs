/*
 * Wraps registry access by hive: each helper maps a RegistryHive to a root key through GetBaseKey,
 * opens or creates a subkey, and turns failures into false or null instead of exceptions. On top
 * of this, LoadIconEntries walks the children of one key under ClassesRoot, reads the default
 * value of each child's icon subkey as "path,index", extracts that icon into entryImageList and
 * collects IconEntry records. GetImageList copies those images into a reused 32-bit ImageList
 * keyed by entry key. BuildImageList does the same lookup for a given list of class ids,
 * optionally filling gaps with a catalog image.
 */
using System;
using System.Drawing;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

internal sealed partial class RegistryImageLoader
{
    /// <summary>
    /// 関連付けのアイコンを読み込む ImageList
    /// </summary>
    private ImageList entryImageList;
    /// <summary>
    /// GetImageList が返す ImageList
    /// </summary>
    private ImageList resultImageList;

    /// <summary>
    /// Holds no state at creation; both image lists are made on first use.
    /// </summary>
    public RegistryImageLoader()
    {
    }

    /// <summary>
    /// レジストリ サブ キーが存在するかどうかを調べる。
    /// </summary>
    /// <param name="baseKey">ベース キー</param>
    /// <param name="subKey">サブ キー</param>
    /// <returns>bool</returns>
    internal bool KeyExists(RegistryHive baseKey, string subKey)
    {
        // GetBaseKey returns null for an unmapped hive; OpenSubKey on null then throws inside the
        // try, and the method returns false.
        RegistryKey regKey = this.GetBaseKey(baseKey);
        try
        {
            regKey = regKey.OpenSubKey(subKey);
            if (regKey == null)
            {
                return false;
            }
            // Closes only the opened subkey; the root key is a shared static from Registry and
            // stays open.
            regKey.Close();
        }
        catch
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// レジストリ サブ キーが存在するかどうかを調べる。
    /// かつ、存在するならその時その RegistryKey を返す。
    /// </summary>
    /// <param name="baseKey">ベース キー</param>
    /// <param name="subKey">サブ キー</param>
    /// <param name="regKey"></param>
    /// <returns>bool</returns>
    internal bool TryOpenKey(RegistryHive baseKey, string subKey, out RegistryKey regKey)
    {
        regKey = null;
        RegistryKey baseRegKey = this.GetBaseKey(baseKey);
        try
        {
            // Opened read-only; on success the caller owns the key and must close it, as
            // LoadIconEntries and BuildImageList do.
            baseRegKey = baseRegKey.OpenSubKey(subKey);
            if (baseRegKey == null)
            {
                return false;
            }
            regKey = baseRegKey;
        }
        catch
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// レジストリ キーを作成する。(もし存在しなければ)
    /// </summary>
    /// <param name="baseKey">ベース キー</param>
    /// <param name="subKey">サブ キー</param>
    /// <returns>RegistryKey</returns>
    internal RegistryKey CreateKey(RegistryHive baseKey, string subKey)
    {
        RegistryKey regKey = this.GetBaseKey(baseKey);
        try
        {
            // キーを作成する。(もし存在しなければ)
            regKey = regKey.CreateSubKey(subKey);
            // CreateSubKey opens an existing key or creates it, writable; the caller must close
            // it. An unmapped hive or an access error gives null.
            return regKey;
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// レジストリのキーを削除する。(サブ キーのないキー)
    /// </summary>
    /// <param name="baseKey">ベース キー</param>
    /// <param name="subKey">サブ キー</param>
    /// <returns>bool</returns>
    internal bool DeleteKey(RegistryHive baseKey, string subKey)
    {
        // The existence check returns false for a missing key before any delete is tried.
        if (!this.KeyExists(baseKey, subKey))
        {
            // もし存在しなければ、存在しないというコードを返す。
            return false;
        }
        RegistryKey regKey = this.GetBaseKey(baseKey);
        try
        {
            // サブ キーを削除する。(サブ キーのないキー)
            regKey.DeleteSubKey(subKey);
        }
        catch
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// RegistryKey を削除する。
    /// </summary>
    /// <param name="baseKey">ベース キー</param>
    /// <param name="subKey">サブ キー</param>
    /// <returns>bool</returns>
    internal bool DeleteKeyTree(RegistryHive baseKey, string subKey)
    {
        if (!this.KeyExists(baseKey, subKey))
        {
            // もし存在しなければ、存在しないというコードを返す。
            return false;
        }
        RegistryKey regKey = this.GetBaseKey(baseKey);
        try
        {
            // サブ キーを削除する。
            regKey.DeleteSubKeyTree(subKey);
        }
        catch
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// サブ グループのオブジェクトを取得する
    /// </summary>
    /// <param name="baseKey">親となるキー</param>
    /// <param name="subKey">欲しいサブ グループのキー</param>
    /// <returns>結果</returns>
    internal object ReadValue(RegistryHive baseKey, string subKey)
    {
        if (!this.KeyExists(baseKey, subKey))
        {
            // もし存在しなければ、存在しないというコードを返す。
            return null;
        }
        RegistryKey regKey = this.GetBaseKey(baseKey);
        try
        {
            // The existence check has already passed, but a key removed in between makes GetValue
            // throw, which yields null.
            regKey = regKey.OpenSubKey(subKey);
            // An empty value name reads the key's default value; null when it has none.
            object obj = regKey.GetValue(string.Empty);
            regKey.Close();
            return obj;
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// サブ グループのオブジェクトを取得する
    /// </summary>
    /// <param name="registryKey">親となるキー</param>
    /// <param name="valueName">データ名</param>
    /// <returns>結果</returns>
    internal object ReadValueFromKey( RegistryKey registryKey, string valueName)
    {
        try
        {
            // The passed key stays open, unlike in WriteValueToKey.
            return registryKey.GetValue(valueName);
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// コンテキストにオブジェクトを設置する。(デフォルト コンテキスト)
    /// </summary>
    /// <param name="baseKey">ベース キー</param>
    /// <param name="subKey">サブ キー</param>
    /// <param name="obj">オブジェクト</param>
    /// <returns>成功したか</returns>
    internal bool WriteDefaultValue(RegistryHive baseKey, string subKey, object obj)
    {
        // Opens or creates the key, so a missing key is made before writing.
        RegistryKey regKey = CreateKey(baseKey, subKey);
        if (regKey == null)
        {
            return false;
        }
        try
        {
            // An empty name writes the key's default value.
            regKey.SetValue(string.Empty, obj);
        }
        catch
        {
            return false;
        }
        finally
        {
            regKey.Close();
        }
        return true;
    }

    /// <summary>
    /// 指定した名前でオブジェクトを設置する。
    /// </summary>
    /// <param name="regKey">RegistryKey</param>
    /// <param name="valueName">データ名</param>
    /// <param name="obj">オブジェクト</param>
    /// <returns>成功したか</returns>
    internal bool WriteValueToKey(RegistryKey regKey, string valueName, object obj)
    {
        try
        {
            regKey.SetValue(valueName, obj);
        }
        catch
        {
            return false;
        }
        finally
        {
            // Closes the caller's key on success and on failure, so the caller must not use it
            // afterwards.
            regKey.Close();
        }
        return true;
    }

    /// <summary>
    /// オブジェクトの内容をキーと値に保存する。
    /// </summary>
    /// <param name="baseKey">ベース キー</param>
    /// <param name="subKey">サブ キー</param>
    /// <param name="valueName">データ名</param>
    /// <param name="obj">保存するオブジェクト</param>
    /// <returns>成功したか否か</returns>
    internal bool WriteValue(RegistryHive baseKey, string subKey, string valueName, object obj)
    {
        RegistryKey key = this.CreateKey(baseKey, subKey);
        if (key == null)
        {
            return false;
        }
        try
        {
            key.SetValue(valueName, obj);
            // The return inside try still runs finally, so the key is closed on both paths.
            return true;
        }
        catch
        {
            return false;
        }
        finally
        {
            key.Close();
        }
    }

    /// <summary>
    /// RegistryKey を取得するんやで。
    /// </summary>
    /// <param name="baseKey">ベース キー</param>
    /// <returns>RegistryKey</returns>
    private RegistryKey GetBaseKey(RegistryHive baseKey)
    {
        RegistryKey rKey = null;
        // Maps the six hives listed; any other value, such as RegistryHive.DynData, gives null.
        switch (baseKey)
        {
            case RegistryHive.ClassesRoot:
                rKey = Registry.ClassesRoot;
                break;
            case RegistryHive.CurrentConfig:
                rKey = Registry.CurrentConfig;
                break;
            case RegistryHive.CurrentUser:
                rKey = Registry.CurrentUser;
                break;
            case RegistryHive.LocalMachine:
                rKey = Registry.LocalMachine;
                break;
            case RegistryHive.PerformanceData:
                rKey = Registry.PerformanceData;
                break;
            case RegistryHive.Users:
                rKey = Registry.Users;
                break;
            default:
                break;
        }
        return rKey;
    }

    /// <summary>
    /// 関連付けられているアイコンをとってくる。
    /// </summary>
    /// <returns>ImageList</returns>
    internal ImageList GetImageList()
    {
        // Rereads the registry and re-extracts every icon on each call.
        IconEntry[] entries = this.LoadIconEntries();
        // 32 ビットの ImageList を作成する。
        if (this.resultImageList == null)
        {
            // Created once and reused; each call clears it, so a list returned earlier changes
            // too.
            this.resultImageList = new ImageList();
            this.resultImageList.ColorDepth = ColorDepth.Depth32Bit;
        }
        this.resultImageList.Images.Clear();
        // entries is null when the root key could not be opened, which leaves an empty list.
        for (int i = 0; entries != null && i < entries.Length; i++)
        {
            IconEntry entry = entries[i];
            if (entry.GetImage() != null)
            {
                // Entries without an image are skipped; each image is stored under its entry's
                // key.
                this.resultImageList.Images.Add(entry.GetKey(), entry.GetImage());
            }
        }
        return this.resultImageList;
    }

    /// <summary>
    /// 関連付けられているアイコンをとってくる。
    /// </summary>
    /// <returns>IconEntry の配列</returns>
    internal IconEntry[] LoadIconEntries()
    {
        new IconCatalog();
        if (this.entryImageList == null)
        {
            this.entryImageList = new ImageList();
        }
        else
        {
            // Cleared on each call, so Images[Count - 1] always means an icon added during this
            // run.
            this.entryImageList.Images.Clear();
        }
        this.entryImageList.ColorDepth = ColorDepth.Depth32Bit;
        ArrayList entryList = new ArrayList();
        string defaultIconKey = StringResolver.ResolveString(-924977057);
        string rootKeyName = StringResolver.ResolveString(-924981335);
        RegistryKey rootKey = null;
        // ルート キーを取得する。
        bool opened = this.TryOpenKey(RegistryHive.ClassesRoot, rootKeyName, out rootKey);
        // Null means the root key could not be opened; an empty array means it opened but held no
        // usable entries.
        if (!opened)
        {
            return null;
        }
        string[] keyNames = rootKey.GetSubKeyNames();
        for (int i = 0; i < keyNames.Length; i++)
        {
            try
            {
                string keyName = keyNames[i];
                // A child that cannot be opened gives null here, GetSubKeyNames then throws, and
                // the outer catch skips that child.
                RegistryKey subKey = rootKey.OpenSubKey(keyName);
                string[] subKeyNames = subKey.GetSubKeyNames();
                for (int k = 0; k < subKeyNames.Length; k++)
                {
                    try
                    {
                        string subKeyName = subKeyNames[k];
                        // Only the child named defaultIconKey is read; other children are passed
                        // over.
                        if (subKeyName == defaultIconKey)
                        {
                            // DefaultIcon キーである。
                            RegistryKey defaultIconRegKey = subKey.OpenSubKey(subKeyName);
                            object value = defaultIconRegKey.GetValue(string.Empty); // すでに (既定) が作られている
                            defaultIconRegKey.Close();
                            // Without a default value no entry is made and scanning goes on.
                            if (value != null)
                            {
                                string iconLocation = value.ToString(); //アイコンの場所。
                                // ToString はこんな具合になっている => "<実行ファイルのパス>,1"
                                IconEntry entry = new IconEntry();
                                entry.SetKey(keyName);
                                entry.SetIconLocation(iconLocation);
                                // アイコンの場所の末端にある , が邪魔だから消す。
                                string[] parts = iconLocation.Split(',');
                                // Example: "tool.exe,2" splits into "tool.exe" and "2", giving
                                // index 2; "tool.exe" alone gives index 0.
                                if (0 < parts.Length)
                                {
                                    string exe = parts[0].Trim();
                                    // Only an existing file is used for extraction; otherwise the
                                    // entry keeps no image.
                                    if (File.Exists(exe))
                                    {
                                        // アイコン番号。
                                        int iconIndex = 0;
                                        // アイコンのインデックス番号を取得する。
                                        if (1 < parts.Length)
                                        {
                                            // 数字が","の後ろにあるので分離する。
                                            string indexText = parts[1].Trim();
                                            // A non-numeric index leaves the entry without an
                                            // image.
                                            if (int.TryParse(indexText, out iconIndex))
                                            {
                                                // This ExtractIcon overload adds the icon to
                                                // entryImageList under keyName; on true the newest
                                                // image is taken. Example: after the add Count is 5,
                                                // so index 4 is read.
                                                if (IconExtractor.ExtractIcon(exe, iconIndex, entryImageList, keyName))
                                                {
                                                    int lastIndex = this.entryImageList.Images.Count - 1;
                                                    // アイコンを取得する。
                                                    entry.SetImage(this.entryImageList.Images[lastIndex]);
                                                }
                                            }
                                        }
                                        else if (IconExtractor.ExtractIcon(exe, iconIndex, entryImageList, keyName))
                                        {
                                            int lastIndex = this.entryImageList.Images.Count - 1;
                                            // アイコンを取得する。
                                            entry.SetImage(this.entryImageList.Images[lastIndex]);
                                        }
                                    }
                                }
                                // Added whenever the default value exists, with or without an
                                // image.
                                entryList.Add(entry);
                                // Stops scanning this child's subkeys once its icon subkey is
                                // handled.
                                break;
                            }
                        }
                    }
                    catch (Exception exx2)
                    {
                        // へんなエラーが出ると、そのクラスが使用できなくなるみたいだから、対策してあるよ。
                        string message = exx2.Message;
                    }
                }
                subKey.Close();
            }
            catch (Exception exx1)
            {
                // へんなエラーが出ると、そのクラスが使用できなくなるみたいだから、対策してあるよ。
                string message = exx1.Message;
            }
        }
        rootKey.Close();
        // Copies the collected entries into a typed array, empty when none were found.
        return (IconEntry[])entryList.ToArray( typeof(IconEntry) );
    }

    internal ImageList CreateImageList( string[] classIds )
    {
        // Always fills missing icons with the catalog image.
        return this.BuildImageList(true, classIds);
    }

    internal ImageList BuildImageList(bool useDefaultIcon, string[] classIds)
    {
        // ImageList 作成。
        ImageList imageList = new ImageList();
        imageList.ColorDepth = ColorDepth.Depth32Bit;
        // Only used for the fallback image when useDefaultIcon is true.
        IconCatalog catalog = new IconCatalog();
        // classIds must not be null, since its Length is read directly.
        for (int i = 0; i < classIds.Length; i++)
        {
            Image image = null;

            string subKeyName = classIds[i];

            // アイコンの場所を取得する。
            string rootKeyPath = StringResolver.ResolveString(-924981335);
            string defaultIconKey = StringResolver.ResolveString(-924977057);
            // Path under ClassesRoot: the root name, a separator, the class id, a separator and
            // the icon subkey name.
            string subKey = rootKeyPath + StringResolver.ResolveString(-924994870) + subKeyName + StringResolver.ResolveString(-924994870) + defaultIconKey;

            RegistryKey subRegKey = null;

            bool opened = this.TryOpenKey(RegistryHive.ClassesRoot, subKey, out subRegKey);
            if (opened)
            {
                object value = subRegKey.GetValue(string.Empty); // すでに (既定) が作られている
                // Closed right after the default value is read; nothing else uses the key.
                subRegKey.Close();
                if (value != null)
                {
                    string iconLocation = value.ToString(); //アイコンの場所。
                    // ToString はこんな具合になっている => "<実行ファイルのパス>,1"

                    // アイコンの場所の末端にある , が邪魔だから消す。
                    string[] parts = iconLocation.Split(',');
                    if (0 < parts.Length)
                    {
                        string exe = parts[0].Trim();
                        if (File.Exists(exe))
                        {
                            // アイコン番号。
                            int iconIndex = 0;
                            // アイコンのインデックス番号を取得する。
                            if (1 < parts.Length)
                            {
                                // 数字が","の後ろにあるので分離する。
                                string indexText = parts[1].Trim();
                                if (int.TryParse(indexText, out iconIndex))
                                {
                                    // This overload returns the image without adding it to any
                                    // list.
                                    image = IconExtractor.ExtractIcon(exe, iconIndex);
                                }
                            }
                            else
                            {
                                image = IconExtractor.ExtractIcon(exe, iconIndex);
                            }
                        }
                    }
                }
            }
            // With useDefaultIcon every id gets an image, the catalog one when none was found;
            // without it only found icons are added. Example: 3 ids with one found gives 3 images
            // or 1.
            if (useDefaultIcon)
            {
                if (image == null)
                {
                    // 取得できなかった場合は、デフォルトアイコンを使用する。
                    image = catalog.GetPrimaryImage();
                }
                imageList.Images.Add(subKeyName, image);
            }
            else
            {
                if (image != null)
                {
                    // 取得できていないと、ImageList に要素追加できないから。
                    imageList.Images.Add(subKeyName, image);
                }
            }
        }
        // A new list each call, owned by the caller.
        return imageList;
    }


    /// <summary>
    /// IconEntry
    /// 関連付けへのショートカットの情報を格納する。
    /// </summary>
    internal sealed partial class IconEntry
    {
        /// <summary>
        /// 関連付けのキー名
        /// </summary>
        private string key;

        /// <summary>
        /// アイコンの場所 (実行ファイルのパス,番号)
        /// </summary>
        private string iconLocation;

        /// <summary>
        /// オブジェクトに関連付けられたアイコン
        /// </summary>
        private Image image;

        /// <summary>
        /// 初期化する。
        /// </summary>
        internal IconEntry()
        {
        }

        /// <summary>
        /// 初期化させてください
        /// </summary>
        /// <param name="key">キー名</param>
        /// <param name="iconLocation">アイコンの場所</param>
        /// <param name="image">Image</param>
        internal IconEntry(string key, string iconLocation, Image image)
        {
            // LoadIconEntries uses the empty constructor and the setters instead.
            this.key = key;
            this.iconLocation = iconLocation;
            this.image = image;
        }

        /// <summary>
        /// In LoadIconEntries this is the ClassesRoot child key name, and GetImageList uses it as
        /// the image key.
        /// </summary>
        internal string GetKey()
        {
            return this.key;
        }

        internal void SetKey(string value)
        {
            this.key = value;
        }

        internal void SetIconLocation(string value)
        {
            this.iconLocation = value;
        }

        internal Image GetImage()
        {
            return this.image;
        }

        /// <summary>
        /// Set only when extraction succeeded; GetImageList skips entries whose image stays null.
        /// </summary>
        internal void SetImage(Image value)
        {
            this.image = value;
        }
    }
}
