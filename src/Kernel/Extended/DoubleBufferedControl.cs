using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// 独自拡張する UserControl の雛形
/// </summary>
public sealed class DoubleBufferedControl : UserControl
{
    private IContainer components;

    /// <summary>
    /// 独自拡張する UserControl の雛形
    /// </summary>
    public DoubleBufferedControl()
    {
        this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
        this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
        this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
        this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
        this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);

        InitializeComponent();
    }

    /// <summary>
    /// このコントロールが使用するリソースを解放する。
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    }

    #endregion
}
