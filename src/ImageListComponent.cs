/*
 * Wraps a resource-backed ImageList whose first 13 images get named keys, and builds new 32-bit
 * ImageLists from other sources. CreateImageList loads shell icons through a window handle; for
 * one key it tries registry images first. CreateCombinedImageList joins the resource images, icon
 * files, folder line images and one extra shell icon into one list. Each builder clones images
 * into a fresh list and disposes its temporary lists. The caller owns the returned list.
 */
#pragma warning disable
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

internal sealed class ImageListComponent : Component
{
    /// <summary>
    /// Owns imageList, so Dispose(true) releases it through this container.
    /// </summary>
    private IContainer components;
    private ImageList imageList;

    internal ImageListComponent()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Adding itself to the container ties this component's disposal to the container's.
    /// </summary>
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

    /// <summary>
    /// Keys are assigned by position 0 to 12, so each name is correct only if the resource stream
    /// keeps that image order.
    /// </summary>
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

    /// <summary>
    /// Builds one entry per name in iconKeys, keyed by that name. Every entry comes from
    /// ShellIconExtractor with the given handle, except PST_CLOSED, which first tries the registry.
    /// </summary>
    internal ImageList CreateImageList(IntPtr handle)
    {
        ImageList list = new ImageList();
        list.ColorDepth = ColorDepth.Depth32Bit;
        string[] iconKeys = new string[] {
            "CLOSE", "TRASH", "INBOX", "OUTBOX", "SENT", "SENDING", "Unread", "DRAFT", "Mail", "NEW_MAIL",
            "RULE", "MAIL", "FOLDER_CLOSED", "FOLDER_OPENED", "FOLDER_CONTAINS_SELECTED", "PST_ROOT", "PST_CLOSED", "PST_OPENED"
        };
        Image image = null;
        foreach (string iconKey in iconKeys)
        {
            if ("PST_CLOSED" == iconKey)
            {
                image = null;
                string[] classIds = new string[] { AppConstants.IconKeys.PstClosed, AppConstants.IconKeys.PstClosedAlt };
                RegistryImageLoader loader = new RegistryImageLoader();
                // Both class ids are checked in order, so when both are present the image from the
                // second one replaces the first.
                ImageList registryImages = loader.BuildImageList(false, classIds);
                foreach (string classId in classIds)
                {
                    // ContainsKey is checked with the upper-cased class id.
                    string key = classId.ToUpper();
                    try
                    {
                        if (registryImages.Images.ContainsKey(key))
                        {
                            image = (Image)registryImages.Images[key].Clone();
                        }
                    }
                    catch (Exception ex)
                    {
                        string message = ex.Message;
                    }
                }
                // Safe to dispose only because any image taken from this list was cloned first.
                registryImages.Dispose();
                // Falls back to the shell icon when neither registry key produced an image.
                if (image == null)
                {
                    image = ShellIconExtractor.LoadIconImage(handle, iconKey);
                }
            }
            else
            {
                image = ShellIconExtractor.LoadIconImage(handle, iconKey);
            }
            // The list receives a clone, so disposing the loaded image afterwards leaves the entry
            // intact.
            list.Images.Add(iconKey, (Image)image.Clone());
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
        return this.LoadIcons(null);
    }

    /// <summary>
    /// A null argument selects the built-in file list. Files that throw or yield null are skipped
    /// silently, so the result can hold fewer entries than names given. Each entry is keyed by its
    /// file name.
    /// </summary>
    private ImageList LoadIcons(string[] files)
    {
        if (files == null)
        {
            files = new string[] { 
                "張り紙.png", "関数.png", "フォルダ閉.png", "フォルダ開.png", "フォルダ開ラベル付.png", "閉じたPST.png", "開いたPST.png", "完了済みタスク.png", "設定済みタスク.png"
             };
        }
        ImageList list = new ImageList();
        list.ColorDepth = ColorDepth.Depth32Bit;
        foreach (string file in files)
        {
            try
            {
                Icon icon = this.LoadIcon(file);
                if (icon != null)
                {
                    list.Images.Add(file, icon);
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
        return IconLoader.LoadIcon(PowerControl.ResolveSystemPath(file));
    }

    /// <summary>
    /// Has no catch, so a failed load reaches the caller instead of being skipped as in LoadIcons.
    /// </summary>
    private Image LoadBitmap(string file)
    {
        return this.LoadIcon(file).ToBitmap();
    }

    /// <summary>
    /// Static form of LoadIcon for callers without an instance.
    /// </summary>
    internal static Icon LoadIconFile(string file)
    {
        return IconLoader.LoadIcon(PowerControl.ResolveSystemPath(file));
    }

    internal static Image LoadBitmapFile(string file)
    {
        return LoadIconFile(file).ToBitmap();
    }

    /// <summary>
    /// classIds and fileNames are paired by index. Each registry image is stored under its paired
    /// file name, with catalog.GetPrimaryImage as the fallback. An entry whose load throws is left
    /// out.
    /// </summary>
    private ImageList CreateFolderLineImageList()
    {
        Image image;
        string[] classIds = new string[] { AppConstants.IconKeys.FolderLineNormal, AppConstants.IconKeys.FolderLineLeft, AppConstants.IconKeys.FolderLineRight };
        string[] fileNames = new string[] { "FOLDER_LN_N.png", "FOLDER_LN_L.png", "FOLDER_LN_R.png" };
        IconCatalog catalog = new IconCatalog();
        RegistryImageLoader loader = new RegistryImageLoader();
        ImageList registryImages = loader.CreateImageList(classIds);
        ImageList lineImages = new ImageList();
        lineImages.ColorDepth = ColorDepth.Depth32Bit;
        for (int i = 0; i < classIds.Length; i++)
        {
            string key = classIds[i].ToUpper();
            string fileName = fileNames[i];
            image = null;
            try
            {
                if (registryImages.Images.ContainsKey(key))
                {
                    image = (Image)registryImages.Images[key].Clone();
                }
                if (image == null)
                {
                    image = catalog.GetPrimaryImage();
                }
                lineImages.Images.Add(fileName, image);
            }
            catch (Exception ex)
            {
                string message = ex.Message;
            }
        }
        loader = null;
        registryImages.Dispose();
        registryImages = null;
        return lineImages;
    }

    /// <summary>
    /// Order sets the indices: resource images first, then icon files, then line images, then
    /// PIL_LONGVIEW last. With 13 resource images, all 9 icons and all 3 line images loaded,
    /// PIL_LONGVIEW sits at index 25.
    /// </summary>
    internal ImageList CreateCombinedImageList(IntPtr handle)
    {
        ImageList iconList = this.GetDefaultIcons();
        ImageList lineImages = this.CreateFolderLineImageList();
        ImageList combined = new ImageList();
        combined.ColorDepth = ColorDepth.Depth32Bit;
        for (int i = 0; i < this.imageList.Images.Count; i++)
        {
            combined.Images.Add(this.imageList.Images.Keys[i], (Image)this.imageList.Images[i].Clone());
        }
        for (int j = 0; j < iconList.Images.Count; j++)
        {
            combined.Images.Add(iconList.Images.Keys[j], (Image)iconList.Images[j].Clone());
        }
        for (int k = 0; k < lineImages.Images.Count; k++)
        {
            combined.Images.Add(lineImages.Images.Keys[k], (Image)lineImages.Images[k].Clone());
        }
        // The shell CLOSE icon is stored under a different key, so it does not clash with the
        // resource image named CLOSE.
        Image image = ShellIconExtractor.LoadIconImage(handle, "CLOSE");
        combined.Images.Add("PIL_LONGVIEW", (Image)image.Clone());
        // The temporary lists can be disposed because the combined list holds clones.
        iconList.Dispose();
        iconList = null;
        lineImages.Dispose();
        lineImages = null;
        image.Dispose();
        image = null;
        return combined;
    }
}
#pragma warning restore
