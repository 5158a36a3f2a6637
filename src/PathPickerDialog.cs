using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Dialog for choosing the path of the link target
/// </summary>
internal sealed class PathPickerDialog : BaseDialog
{
    private PathPicker picker;

    public PathPickerDialog()
    {
        this.picker = new PathPicker();
        this.picker.Dock = DockStyle.Top;
        this.Padding = new Padding(4, 12, 4, 0);
        this.ClientSize = new Size(420, 130);
        this.Controls.Add(this.picker);
        this.Text = AppConstants.AppTitle;
    }

    internal string GetPath()
    {
        return this.picker.GetPath();
    }
}
