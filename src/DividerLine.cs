/*
 * Draws a two-pixel horizontal divider from two one-pixel panels docked to the top, dark gray
 * above white, and the resize handler pins the height at 2 whatever size a layout assigns.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// 分割線用コントロール
/// </summary>
public sealed class DividerLine : UserControl {
    private System.ComponentModel.IContainer components;
    private Panel panelTop;
    private Panel panelBottom;

    public DividerLine() {
        this.InitializeComponent();

        // Overrides the 8-pixel panel heights set in InitializeComponent so the two panels exactly
        // fill the 2-pixel control.
        panelTop.Height = 1;
        panelBottom.Height = 1;

        panelTop.BackColor = Color.DarkGray;
        panelBottom.BackColor = Color.White;

        this.Height = 2;
        this.TabStop = false;
    }

    /// <summary>
    /// リソースを解放します。
    /// </summary>
    /// <param name="disposing">マネージド リソースが破棄される場合 <c>true</c>、破棄されない場合は <c>false</c>。</param>
    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        this.panelTop = new Panel();
        this.panelBottom = new Panel();
        this.SuspendLayout();
        // 
        // panelTop
        // 
        this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelTop.Location = new System.Drawing.Point(0, 0);
        this.panelTop.Name = "panelTop";
        this.panelTop.Size = new System.Drawing.Size(150, 8);
        this.panelTop.TabIndex = 0;
        // 
        // panelBottom
        // 
        this.panelBottom.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelBottom.Location = new System.Drawing.Point(0, 8);
        this.panelBottom.Name = "panelBottom";
        this.panelBottom.Size = new System.Drawing.Size(150, 8);
        this.panelBottom.TabIndex = 1;
        // 
        // DividerLine
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.panelBottom);
        this.Controls.Add(this.panelTop);
        this.Name = "SplitLineView";
        this.Resize += new System.EventHandler(this.DividerLine_Resize);
        this.ResumeLayout(false);
    }

    private void DividerLine_Resize(object sender, System.EventArgs e) {
        this.Height = 2;
    }
}
