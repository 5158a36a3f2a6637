#pragma warning disable
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed class ImageListComponent : Component
{
    private IContainer components;
    private ImageList imageList;

    internal ImageListComponent()
    {
        this.InitializeComponent();
    }

    internal ImageListComponent(IContainer container)
    {
        container.Add(this);
        this.InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager manager = new ComponentResourceManager(typeof(ImageListComponent));
        this.imageList = new ImageList(this.components);
        this.imageList.ImageStream = (ImageListStreamer)manager.GetObject("cfj.ImageStream");
        this.imageList.TransparentColor = Color.Transparent;
        this.imageList.Images.SetKeyName(0, "CLOSE");
        this.imageList.Images.SetKeyName(1, "TRASH");
        this.imageList.Images.SetKeyName(2, "INBOX");
        this.imageList.Images.SetKeyName(3, "OUTBOX");
        this.imageList.Images.SetKeyName(4, "SENT");
        this.imageList.Images.SetKeyName(5, "SENDING");
        this.imageList.Images.SetKeyName(6, "Unread");
        this.imageList.Images.SetKeyName(7, "DRAFT");
        this.imageList.Images.SetKeyName(8, "Mail");
        this.imageList.Images.SetKeyName(9, "NEW_MAIL");
        this.imageList.Images.SetKeyName(10, "RULE");
        this.imageList.Images.SetKeyName(11, "MAIL");
        this.imageList.Images.SetKeyName(12, "BRIEFCASE");
    }

    internal ImageList CreateImageList(IntPtr handle)
    {
        ImageList list = new ImageList();
        list.ColorDepth = ColorDepth.Depth32Bit;
        string[] strArray = new string[] {
            "CLOSE", "TRASH", "INBOX", "OUTBOX", "SENT", "SENDING", "Unread", "DRAFT", "Mail", "NEW_MAIL",
            "RULE", "MAIL", "FOLDER_CLOSED", "FOLDER_OPENED", "FOLDER_CONTAINS_SELECTED", "PST_ROOT", "PST_CLOSED", "PST_OPENED"
        };
        Image image = null;
        foreach (string str in strArray)
        {
            if ("PST_CLOSED" == str)
            {
                image = null;
                string[] strArray2 = new string[] { AppConstants.IconKeys.PstClosed, AppConstants.IconKeys.PstClosedAlt };
                RegistryImageLoader loader = new RegistryImageLoader();
                ImageList list2 = loader.BuildImageList(false, strArray2);
                foreach (string str2 in strArray2)
                {
                    string str3 = str2.ToUpper();
                    try
                    {
                        if (list2.Images.ContainsKey(str3))
                        {
                            image = (Image)list2.Images[str3].Clone();
                        }
                    }
                    catch (Exception exception)
                    {
                        string str4 = exception.Message;
                    }
                }
                list2.Dispose();
                if (image == null)
                {
                    image = ShellIconExtractor.LoadIconImage(handle, str);
                }
            }
            else
            {
                image = ShellIconExtractor.LoadIconImage(handle, str);
            }
            list.Images.Add(str, (Image)image.Clone());
            image.Dispose();
        }
        image = null;
        return list;
    }

    private Image GetImage(string key)
    {
        try
        {
            return this.imageList.Images[key];
        }
        catch
        {
            return null;
        }
    }

    private ImageList GetDefaultIcons()
    {
        return this.LoadIcons((string[])null);
    }

    private ImageList LoadIcons(string[] s)
    {
        if (s == null)
        {
            s = new string[] { 
                "張り紙.png", "関数.png", "フォルダ閉.png", "フォルダ開.png", "フォルダ開ラベル付.png", "閉じたPST.png", "開いたPST.png", "完了済みタスク.png", "設定済みタスク.png"
             };
        }
        ImageList list = new ImageList();
        list.ColorDepth = ColorDepth.Depth32Bit;
        foreach (string str in s)
        {
            try
            {
                Icon icon = this.LoadIcon(str);
                if (icon != null)
                {
                    list.Images.Add(str, icon);
                }
            }
            catch
            {
            }
        }
        return list;
    }

    private Icon LoadIcon(string file)
    {
        string name = PowerControl.ResolveSystemPath(file);
        return IconLoader.LoadIcon(name);
    }

    private Image LoadBitmap(string file)
    {
        Icon icon2 = this.LoadIcon(file);
        return icon2.ToBitmap();
    }

    internal static Icon LoadIconFile(string file)
    {
        string name = PowerControl.ResolveSystemPath(file);
        return IconLoader.LoadIcon(name);
    }

    internal static Image LoadBitmapFile(string file)
    {
        Icon icon2 = LoadIconFile(file);
        return icon2.ToBitmap();
    }

    private ImageList CreateFolderLineImageList()
    {
        Image image;
        string[] strArray = new string[] { AppConstants.IconKeys.FolderLineNormal, AppConstants.IconKeys.FolderLineLeft, AppConstants.IconKeys.FolderLineRight };
        string[] strArray2 = new string[] { "FOLDER_LN_N.png", "FOLDER_LN_L.png", "FOLDER_LN_R.png" };
        IconCatalog catalog = new IconCatalog();
        RegistryImageLoader loader = new RegistryImageLoader();
        ImageList list = loader.CreateImageList(strArray);
        ImageList list2 = new ImageList();
        list2.ColorDepth = ColorDepth.Depth32Bit;
        for (int i = 0; i < strArray.Length; i++)
        {
            string key = strArray[i].ToUpper();
            string str2 = strArray2[i];
            image = null;
            try
            {
                if (list.Images.ContainsKey(key))
                {
                    image = (Image)list.Images[key].Clone();
                }
                if (image == null)
                {
                    image = catalog.GetPrimaryImage();
                }
                list2.Images.Add(str2, image);
            }
            catch (Exception exception)
            {
                string str3 = exception.Message;
            }
        }
        loader = null;
        list.Dispose();
        list = null;
        return list2;
    }

    internal ImageList CreateCombinedImageList(IntPtr handle)
    {
        ImageList iconList = this.GetDefaultIcons();
        ImageList list2 = this.CreateFolderLineImageList();
        ImageList list3 = new ImageList();
        list3.ColorDepth = ColorDepth.Depth32Bit;
        for (int i = 0; i < this.imageList.Images.Count; i++)
        {
            list3.Images.Add(this.imageList.Images.Keys[i], (Image)this.imageList.Images[i].Clone());
        }
        for (int j = 0; j < iconList.Images.Count; j++)
        {
            list3.Images.Add(iconList.Images.Keys[j], (Image)iconList.Images[j].Clone());
        }
        for (int k = 0; k < list2.Images.Count; k++)
        {
            list3.Images.Add(list2.Images.Keys[k], (Image)list2.Images[k].Clone());
        }
        Image image = ShellIconExtractor.LoadIconImage(handle, "CLOSE");
        list3.Images.Add("PIL_LONGVIEW", (Image)image.Clone());
        iconList.Dispose();
        iconList = null;
        list2.Dispose();
        list2 = null;
        image.Dispose();
        image = null;
        return list3;
    }
}
#pragma warning restore
