/*
 * Holds the data for one entry of an ImageComboBox drop-down: display text, an image chosen either
 * by index or by key, an indent width, a tag and a tooltip. Index and key exclude each other,
 * because setting one resets the other to its empty value (-1 or the empty string). The image
 * getters check against the cached imageList field and may reset stored values as they read them.
 * GetImageList refreshes that cache from the owner, so it should run before GetImageIndex,
 * GetImageKey or GetImage can validate anything.
 */
#pragma warning disable
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

public sealed class DropDownItem
{
    private string text;
    /// <summary>
    /// -1 means no image by index; the ImageKey setter and the key constructors store -1 here.
    /// </summary>
    private int imageIndex;
    /// <summary>
    /// The empty string means no image by key; the ImageIndex setter and the index constructors
    /// clear it.
    /// </summary>
    private string imageKey;
    /// <summary>
    /// Only the IndentWidth setter rejects negative values; the constructors store what they are
    /// given.
    /// </summary>
    private int indentWidth;
    private object tag;
    private string toolTip;
    internal ImageComboBox owner;
    /// <summary>
    /// Cached list that the validating getters use; only GetImageList refreshes it from owner.
    /// </summary>
    internal ImageList imageList;
    /// <summary>
    /// Last resolved image; GetImage keeps it when no list lookup succeeds, so a value from
    /// SetImage survives until a lookup replaces it.
    /// </summary>
    private Image image;

    public DropDownItem()
    {
        this.owner = null;
        this.text = string.Empty;
        this.imageIndex = -1;
        this.imageKey = string.Empty;
        this.indentWidth = 0;
        this.tag = null;
        this.toolTip = string.Empty;
    }

    public DropDownItem(string text) : this(text, -1, 0, null)
    {
    }

    public DropDownItem(string text, int imageIndex) : this(text, imageIndex, 0, null)
    {
    }

    public DropDownItem(string text, string imageKey) : this(text, imageKey, 0, null)
    {
    }

    /// <summary>
    /// Passes -1 as the image index, so the item has neither an index nor a key.
    /// </summary>
    public DropDownItem(string text, int indentWidth, object tag) : this(text, -1, indentWidth, tag)
    {
    }

    public DropDownItem(string text, int imageIndex, int indentWidth) : this(text, imageIndex, indentWidth, null)
    {
    }

    public DropDownItem(string text, string imageKey, int indentWidth) : this(text, imageKey, indentWidth, null)
    {
    }

    /// <summary>
    /// Unlike the setters, neither imageIndex nor indentWidth is range-checked here.
    /// </summary>
    public DropDownItem(string text, int imageIndex, int indentWidth, object tag)
    {
        this.text = text;
        this.imageIndex = imageIndex;
        this.imageKey = string.Empty;
        this.indentWidth = indentWidth;
        this.tag = tag;
        this.toolTip = string.Empty;
    }

    public DropDownItem(string text, string imageKey, int indentWidth, object tag)
    {
        this.text = text;
        this.imageIndex = -1;
        this.imageKey = imageKey;
        this.indentWidth = indentWidth;
        this.tag = tag;
        this.toolTip = string.Empty;
    }

    public string GetText()
    {
        return this.text;
    }

    public void SetText(string text)
    {
        this.text = text;
    }

    /// <summary>
    /// Clamps a stale index to the last image and stores it; with 3 images an index of 5 becomes 2,
    /// and with an empty list an index of 0 becomes -1. Without a cached list nothing is checked.
    /// </summary>
    public int GetImageIndex()
    {
        if (((this.imageList != null) && (this.imageIndex != -1)) && (this.imageList.Images.Count <= this.imageIndex))
        {
            this.imageIndex = this.imageList.Images.Count - 1;
        }
        return this.imageIndex;
    }

    [Category("Behavior"), Description("アイテムに表示するイメージのインデックスを取得または設定します。"), RefreshProperties(RefreshProperties.Repaint), Localizable(true), DefaultValue(-1), Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor)), TypeConverter(typeof(ImageIndexConverter)), RelatedImageList("ImageDropDownListBox.ImageList"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public int ImageIndex
    {
        // Rejects values below -1; the key is cleared only when the index actually changes, so
        // assigning the current index leaves the key alone.
        set
        {
            if (value < -1)
            {
                throw new ArgumentException("InvalidArgument" + value.ToString() + "'imageIndex'" + "-1");
            }
            if (this.imageIndex != value)
            {
                this.imageIndex = value;
                this.imageKey = string.Empty;
            }
        }
    }

    /// <summary>
    /// Clears a key the cached list no longer contains and returns the empty string from then on.
    /// </summary>
    public string GetImageKey()
    {
        if (((this.imageList != null) && (this.imageKey != string.Empty)) && !this.imageList.Images.ContainsKey(this.imageKey))
        {
            this.imageKey = string.Empty;
        }
        return this.imageKey;
    }

    [DefaultValue(""), Category("Behavior"), Description("アイテムに表示するイメージのインデックスを取得または設定します。"), Localizable(true), Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor)), TypeConverter(typeof(ImageKeyConverter)), RelatedImageList("ImageDropDownListBox.ImageList"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), RefreshProperties(RefreshProperties.Repaint)]
    public string ImageKey
    {
        // There is no validation here; a key that is not in the list is cleared later by
        // GetImageKey.
        set
        {
            if (this.imageKey != value)
            {
                this.imageKey = value;
                this.imageIndex = -1;
            }
        }
    }

    public int GetIndentWidth()
    {
        return this.indentWidth;
    }

    [Browsable(true), Localizable(true), Description("コントロールにおけるオブジェクトのインデントの幅を取得または設定します。"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DefaultValue(0), RefreshProperties(RefreshProperties.Repaint), Category("Appearance"), EditorBrowsable(EditorBrowsableState.Always)]
    public int IndentWidth
    {
        set
        {
            if (value < 0)
            {
                throw new ArgumentException("InvalidArgument" + value.ToString() + "'indent'" + "0");
            }
            this.indentWidth = value;
        }
    }

    public object GetTag()
    {
        return this.tag;
    }

    public void SetTag(object tag)
    {
        this.tag = tag;
    }

    public string GetToolTip()
    {
        return this.toolTip;
    }

    public void SetToolTip(string toolTip)
    {
        this.toolTip = toolTip;
    }

    public ImageComboBox GetOwner()
    {
        return this.owner;
    }

    /// <summary>
    /// When an owner exists, its Images list replaces the cache on every call; otherwise the cached
    /// list is returned as is, possibly null.
    /// </summary>
    public ImageList GetImageList()
    {
        if (this.owner != null)
        {
            this.imageList = this.owner.Images;
        }
        return this.imageList;
    }

    public override string ToString()
    {
        return this.text;
    }

    /// <summary>
    /// Tries the index first and then the key, so a key that resolves wins. Because the setters
    /// keep only one of them set, usually only one lookup applies.
    /// </summary>
    internal Image GetImage()
    {
        if (this.imageList != null)
        {
            if ((0 <= this.imageIndex) && (this.imageIndex < this.imageList.Images.Count))
            {
                this.image = this.imageList.Images[this.imageIndex];
            }
            if (((this.imageKey != null) && (string.Empty != this.imageKey)) && this.imageList.Images.ContainsKey(this.imageKey))
            {
                this.image = this.imageList.Images[this.GetImageKey()];
            }
        }
        return this.image;
    }

    internal void SetImage(Image image)
    {
        this.image = image;
    }
}
#pragma warning restore
