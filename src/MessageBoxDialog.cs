/*
 * A notice window: callers set Message and Icon, and only when the form loads are they applied,
 * copying the text into the label, making the OK button the Enter-key default that returns OK, and
 * drawing a system icon in the icon panel.
 */
using System.Drawing;
using System.Windows.Forms;

internal sealed partial class MessageBoxDialog : BaseForm
{
	private string _bodyText;
	private MessageBoxIcon _messageIcon;

	public MessageBoxDialog()
	{
		InitializeComponent();
		this.Text = AppConstants.AppTitle;
		TopMost = true;
		StartPosition = FormStartPosition.CenterScreen;
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		Load += new System.EventHandler(MessageBoxDialog_Load);
	}

	public string Message
	{
		get
		{
			return _bodyText;
		}
		set
		{
			_bodyText = value;
		}
	}

	public new MessageBoxIcon Icon
	{
		get
		{
			return _messageIcon;
		}
		set
		{
			_messageIcon = value;
		}
	}

	/// <summary>
	/// Values set after this handler runs are not shown, since nothing else pushes them to the
	/// controls.
	/// </summary>
	private void MessageBoxDialog_Load(object sender, System.EventArgs e)
	{
		if (this.DesignMode)
		{
			return;
		}

		_LabelMessage.Text = _bodyText;
		this.AcceptButton = _ButtonOk;
		_ButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;

		_panelIcon.BackgroundImageLayout = ImageLayout.Center;
		switch (_messageIcon)
		{
			case MessageBoxIcon.Hand:
				_panelIcon.BackgroundImage = SystemIcons.Error.ToBitmap();
				break;
			case MessageBoxIcon.Exclamation:
				_panelIcon.BackgroundImage = SystemIcons.Exclamation.ToBitmap();
				break;
			case MessageBoxIcon.Asterisk:
				_panelIcon.BackgroundImage = SystemIcons.Information.ToBitmap();
				break;
			// Any other value, including None, falls back to the information icon.
			default:
				_panelIcon.BackgroundImage = SystemIcons.Information.ToBitmap();
				break;
		}
	}
}
