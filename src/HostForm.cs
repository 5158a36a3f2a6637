/*
 * Builds an empty Windows Forms window with font-based scaling and a fixed caption, and releases
 * its component container when the form is disposed.
 */
#pragma warning disable
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

public sealed class HostForm : Form
{
    private IContainer components;

    public HostForm()
    {
        this.InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        // The container is released only when disposing is true, meaning an explicit Dispose call
        // rather than finalization.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new Container();
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Text = "aab";
    }
}
#pragma warning restore
