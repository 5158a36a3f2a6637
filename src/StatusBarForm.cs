/*
 * Base form with a status strip that holds a hidden progress bar and a label sized by Spring.
 * Subclasses reach both through the protected fields or the internal getters, and SetStatusText
 * keeps the cached text and the label in step.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// フォーム基底
/// </summary>
public class StatusBarForm : Form {
    private string statusText;
    private System.ComponentModel.IContainer components;
    protected StatusStrip statusStrip;
    protected ToolStripProgressBar progressBar;
    protected ToolStripStatusLabel statusLabel;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public StatusBarForm() {
        this.InitializeComponent();


        // Spring with AutoSize off lets the label take whatever width the progress bar leaves, and
        // this keeps its text at the left.
        this.statusLabel.TextAlign = ContentAlignment.MiddleLeft;
        this.progressBar.Visible = false;
    }

    internal string GetStatusText() {
        return this.statusText;
    }

    /// <summary>
    /// GetStatusText returns this cached value rather than the label's current text, so text
    /// written straight to statusLabel.Text is not reflected there.
    /// </summary>
    internal void SetStatusText(string value) {
        this.statusText = value;
        this.statusLabel.Text = this.statusText;
    }

    internal ToolStripStatusLabel GetStatusLabel() {
        return this.statusLabel;
    }

    internal ToolStripProgressBar GetProgressBar() {
        return this.progressBar;
    }

    internal StatusStrip GetStatusPanel() {
        return this.statusStrip;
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
        this.statusStrip = new StatusStrip();
        this.progressBar = new ToolStripProgressBar();
        this.statusLabel = new ToolStripStatusLabel();
        this.statusStrip.SuspendLayout();
        this.SuspendLayout();
        // 
        // statusStrip
        // 
        this.statusStrip.Items.AddRange(new ToolStripItem[] {
            this.progressBar,
            this.statusLabel});
        this.statusStrip.Location = new System.Drawing.Point(0, 244);
        this.statusStrip.Name = StringResolver.ResolveString(-924983293);
        this.statusStrip.Size = new System.Drawing.Size(292, 22);
        this.statusStrip.TabIndex = 4;
        this.statusStrip.Text = StringResolver.ResolveString(-924983293);
        // 
        // progressBar
        // 
        this.progressBar.Name = StringResolver.ResolveString(-924983169);
        this.progressBar.Size = new System.Drawing.Size(100, 16);
        // 
        // statusLabel
        // 
        this.statusLabel.AutoSize = false;
        this.statusLabel.Name = StringResolver.ResolveString(-924983187);
        this.statusLabel.Size = new System.Drawing.Size(175, 17);
        this.statusLabel.Spring = true;
        // 
        // StatusBarForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(292, 266);
        this.Controls.Add(this.statusStrip);
        this.Name = StringResolver.ResolveString(-924979288);
        this.Text = StringResolver.ResolveString(-924979288);
        this.statusStrip.ResumeLayout(false);
        this.statusStrip.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
