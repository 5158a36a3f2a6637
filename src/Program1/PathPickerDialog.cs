using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// リンク先のパスを選ぶダイアログ
/// </summary>
internal sealed class PathPickerDialog : BaseDialog
{
	private PathPicker picker;

	public PathPickerDialog()
	{
		this.picker = new PathPicker();
		this.picker.Location = new Point(4, 12);
		this.ClientSize = new Size(420, 266);
		this.Controls.Add(this.picker);
		this.Text = AppConstants.AppTitle;
	}

	internal string GetPath()
	{
		return this.picker.GetPath();
	}
}
