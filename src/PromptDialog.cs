using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Confirmation of whether to open the previous document
/// </summary>
internal sealed class PromptDialog : BaseDialog
{
    private Label messageLabel;
    private CheckBox autoOpenCheckBox;

    public PromptDialog()
    {
        this.messageLabel = new Label();
        this.messageLabel.Location = new Point(12, 12);
        this.messageLabel.Size = new Size(380, 150);
        this.autoOpenCheckBox = new CheckBox();
        this.autoOpenCheckBox.Location = new Point(12, 168);
        this.autoOpenCheckBox.Size = new Size(380, 24);
        this.autoOpenCheckBox.Text = "Open the last document automatically";
        this.ClientSize = new Size(404, 266);
        this.Controls.Add(this.messageLabel);
        this.Controls.Add(this.autoOpenCheckBox);
        this.Text = AppConstants.AppTitle;
    }

    internal void SetMessage(string value)
    {
        this.messageLabel.Text = value;
    }

    internal void SetChecked(bool value)
    {
        this.autoOpenCheckBox.Checked = value;
    }

    internal bool IsChecked()
    {
        return this.autoOpenCheckBox.Checked;
    }
}
