using System.Windows.Forms;

/// <summary>
/// リンク先のパスを選ぶダイアログ
/// </summary>
internal sealed class PathPickerDialog : BaseDialog
{
	internal string GetPath()
	{
		return string.Empty;
	}
}
