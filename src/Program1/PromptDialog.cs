using System.Windows.Forms;

/// <summary>
/// 前回の文書を開くかの確認
/// </summary>
internal sealed class PromptDialog : BaseDialog
{
	private string message;
	private bool isChecked;

	internal void SetMessage(string value)
	{
		this.message = value;
	}

	internal void SetChecked(bool value)
	{
		this.isChecked = value;
	}

	internal bool IsChecked()
	{
		return this.isChecked;
	}
}
