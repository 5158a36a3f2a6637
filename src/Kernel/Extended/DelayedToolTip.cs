using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// 表示の遅延を設定したツールチップ
/// </summary>
public sealed class DelayedToolTip : ToolTip
{
    private IContainer components;

    /// <summary>
    /// 表示の遅延を設定したツールチップ
    /// </summary>
    public DelayedToolTip()
    {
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

    void InitializeComponent()
    {
        // Set up the delays for the ToolTip.
        this.AutoPopDelay = 5000;
        this.InitialDelay = 500;
        this.ReshowDelay = 100;
    }

    #endregion
}
