using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class ImageComboBox : ComboBox
{
    private bool alwaysIndent;
    private bool showImages;
    private IContainer components;
    private ImageList imageList;

    public ImageComboBox()
    {
        InitializeComponent();
        this.DropDownStyle = ComboBoxStyle.DropDownList;
        this.DrawMode = DrawMode.OwnerDrawFixed;
        this.alwaysIndent = false;
        this.showImages = true;
        this.DrawItem += new DrawItemEventHandler(this.HandleDrawItem);
    }

    public ImageList Images
    {
        get
        {
            return this.imageList;
        }
        set
        {
            this.imageList = value;
        }
    }

    private void HandleDrawItem(object sender, DrawItemEventArgs e)
    {
        try
        {
            this.DrawImageItem(sender, e);
        }
        catch (Exception exception)
        {
            throw exception;
        }
    }

    private void DrawImageItem(object sender, DrawItemEventArgs e)
    {
        if (this.Items.Count == 0)
        {
            return;
        }
        if (e.Index < 0)
        {
            return;
        }
        e.DrawBackground();
        SolidBrush solidBrush = new SolidBrush(e.ForeColor);
        int height = 0;
        int width = 0;
        DropDownItem item = null;
        int offset = 2;
        int imageIndex = -1;
        string imageKey = string.Empty;
        string text = string.Empty;
        bool hasImage = true;
        if (this.Items.Count <= e.Index)
        {
            hasImage = false;
        }
        else
        {
            item = (DropDownItem)this.Items[e.Index];
            text = item.GetText();
            imageIndex = item.GetImageIndex();
            imageKey = item.GetImageKey();

            if (0 <= imageIndex && imageIndex < this.imageList.Images.Count)
            {
                item.SetImage(this.imageList.Images[imageIndex]);
            }
            else if (imageKey != null && 0 < imageKey.Length && this.imageList.Images.ContainsKey(imageKey))
            {
                item.SetImage(this.imageList.Images[imageKey]);
            }
            if (this.alwaysIndent)
            {
                offset += item.GetIndentWidth();
            }
            else if ((DrawItemState.ComboBoxEdit | DrawItemState.Focus | DrawItemState.Selected) != e.State && DrawItemState.ComboBoxEdit != e.State)
            {
                offset += item.GetIndentWidth();
            }
            if (item.GetImage() == null)
            {
                hasImage = false;
            }
            else
            {
                height = item.GetImage().Height;
                width = item.GetImage().Width;
            }
        }
        if (this.showImages)
        {
            if (hasImage)
            {
                Image image = item.GetImage();
                if (-1 != imageIndex && string.Empty == imageKey)
                {
                    image = this.imageList.Images[imageIndex];
                }
                if (-1 == imageIndex && string.Empty != imageKey)
                {
                    image = this.imageList.Images[imageKey];
                }
                if (image != null)
                {
                    float imageTop = (this.ItemHeight - height) / 2;
                    e.Graphics.DrawImage(image, (float)(e.Bounds.X + offset), e.Bounds.Y + imageTop);
                }
            }
        }
        else
        {
            width = 0;
        }
        float textTop = (this.ItemHeight - this.Font.Height) / 2;
        e.Graphics.DrawString(text, this.Font, solidBrush, (float)(e.Bounds.X + offset + width), e.Bounds.Y + textTop);
        solidBrush.Dispose();
        e.DrawFocusRectangle();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.imageList = new ImageList(this.components);
        this.SuspendLayout();
        this.imageList.ColorDepth = ColorDepth.Depth8Bit;
        this.imageList.ImageSize = new Size(16, 16);
        this.imageList.TransparentColor = Color.Transparent;
        this.ResumeLayout(false);
    }
}
