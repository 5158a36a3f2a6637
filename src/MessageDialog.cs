/*
 * Shows a fixed-size, always-on-top dialog with a message, a system icon chosen from a
 * MessageBoxIcon value, a close button and an about link. Callers set the text and icon with
 * SetMessage and SetIcon before the form loads. Both values are read only once, in the Load
 * handler, which copies them into the label and the icon panel. A null message is replaced there
 * with AppConstants.BuildHeaderText(). Clicking the link calls ShowAbout.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

/// <summary>
/// アイコン付きのメッセージを表示するダイアログです。
/// </summary>
internal sealed class MessageDialog : BaseForm
{
    /// <summary>
    /// 格納先の変数。
    /// </summary>
    private string m_message;
    /// <summary>
    /// 格納先の変数。
    /// </summary>
    private MessageBoxIcon m_messageBoxIcon;
    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// OKButton の制御をするオブジェクト。
    /// </summary>
	private System.Windows.Forms.Button OKButton;
    /// <summary>
    /// MessageLabel の制御をするオブジェクト。
    /// </summary>
    private System.Windows.Forms.Label MessageLabel;
    /// <summary>
    /// PictureBoxMessage の制御をするオブジェクト。
    /// </summary>
	private System.Windows.Forms.Panel PictureBoxMessage;
    /// <summary>
    /// HorizontalLine1 の制御をするオブジェクト。
    /// </summary>
    private DividerLine HorizontalLine1;
    /// <summary>
    /// LinkLabel1 の制御をするオブジェクト。
    /// </summary>
    private System.Windows.Forms.LinkLabel LinkLabel1;
    /// <summary>
    /// MessageDialog クラスの新しいインスタンスを初期化します。
    /// </summary>
    public MessageDialog()
        : base()
    {
        //
        // Windows フォーム デザイナ サポートに必要です。
        //
        InitializeComponent();

        this.Text = AppConstants.AppTitle;
        this.TopMost = true;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        // Size is set after InitializeComponent, so it overrides the designer's 514x148 client
        // size. The Bottom/Right anchors of the button, line and link then move those controls
        // with the new edges.
        this.Size = new System.Drawing.Size(360, 200);
        // Replaces the designer's fixed link text with one built from the application title.
        this.LinkLabel1.Text = AppConstants.AppTitle + "について";
        // The Load handler is wired here, after InitializeComponent, rather than in the designer
        // code.
        this.Load += new EventHandler(this.dlgMessageShow_Load);
    }
    /// <summary>
    /// 変数のプロパティです。
    /// </summary>
    /// <returns></returns>
    public string GetMessage()
    {
        return m_message;
    }
    /// <summary>
    /// 変数のプロパティです。
    /// </summary>
    /// <param name="value"></param>
    public void SetMessage(string value)
    {
        m_message = value;
    }
    /// <summary>
    /// 変数のプロパティです。
    /// </summary>
    /// <returns></returns>
	public MessageBoxIcon GetIcon()
    {
        return m_messageBoxIcon;
    }
    /// <summary>
    /// 変数のプロパティです。
    /// </summary>
    /// <param name="value"></param>
	public void SetIcon(MessageBoxIcon value)
    {
        m_messageBoxIcon = value;
    }
    /// <summary>
    /// dlgMessageShow_Load メッセージを表示します。
    /// </summary>
    private void dlgMessageShow_Load(object sender, EventArgs e)
    {
        // デザイン モードなら処理しない
        if (this.DesignMode)
        {
            return;
        }
		// Only null is replaced; an empty string set through SetMessage is shown as an empty
		// label.
		if (null == this.m_message)
		{
			this.m_message = AppConstants.BuildHeaderText();
		}
        this.MessageLabel.Text = this.m_message;
        // Makes Enter press the close button, which ends the dialog with DialogResult.OK.
        this.AcceptButton = this.OKButton;
        this.OKButton.DialogResult = DialogResult.OK;
        this.PictureBoxMessage.BackgroundImageLayout = ImageLayout.Center;
        // Disposes any bitmap left by an earlier load before a new one is assigned below.
        if (this.PictureBoxMessage.BackgroundImage != null)
        {
            this.PictureBoxMessage.BackgroundImage.Dispose();
        }
        // MessageBoxIcon.Error and Stop share Hand's value, Warning shares Exclamation's and
        // Information shares Asterisk's, so those names land in the matching cases. Question, None
        // and any other value fall to the default and show the information icon.
        switch (this.m_messageBoxIcon)
        {
            case MessageBoxIcon.Hand:
                this.PictureBoxMessage.BackgroundImage = System.Drawing.SystemIcons.Error.ToBitmap();
                break;
            case MessageBoxIcon.Exclamation:
                this.PictureBoxMessage.BackgroundImage = System.Drawing.SystemIcons.Exclamation.ToBitmap();
                break;
            case MessageBoxIcon.Asterisk:
                this.PictureBoxMessage.BackgroundImage = System.Drawing.SystemIcons.Information.ToBitmap();
                break;
            default:
                this.PictureBoxMessage.BackgroundImage = System.Drawing.SystemIcons.Information.ToBitmap();
                break;
        }
    }

    /// <summary>
    /// リンクがクリックされたときに発生します。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void LinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        ShowAbout();
    }
    #region コンポーネント デザイナで生成されたコード
    /// <summary>
    /// 使用されているすべてのリソースをクリーンアップします。
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
        this.OKButton = new System.Windows.Forms.Button();
        this.MessageLabel = new System.Windows.Forms.Label();
        this.PictureBoxMessage = new System.Windows.Forms.Panel();
        this.HorizontalLine1 = new DividerLine();
        this.LinkLabel1 = new System.Windows.Forms.LinkLabel();
        this.SuspendLayout();
        // 
        // OKButton
        // 
        this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.OKButton.Location = new System.Drawing.Point(426, 111);
        this.OKButton.Name = "OKButton";
		this.OKButton.Size = new System.Drawing.Size(80, 28);
        this.OKButton.TabIndex = 0;
        this.OKButton.Text = "閉じる";
        this.OKButton.UseVisualStyleBackColor = true;
        // 
        // MessageLabel
        // 
		this.MessageLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
					| System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right)));
        this.MessageLabel.Location = new System.Drawing.Point(56, 16);
        this.MessageLabel.Name = "MessageLabel";
        this.MessageLabel.Size = new System.Drawing.Size(446, 76);
        this.MessageLabel.TabIndex = 2;
        // 
        // PictureBoxMessage
        // 
        this.PictureBoxMessage.Location = new System.Drawing.Point(12, 12);
        this.PictureBoxMessage.Name = "PictureBoxMessage";
        this.PictureBoxMessage.Size = new System.Drawing.Size(32, 32);
        this.PictureBoxMessage.TabIndex = 1;
        // 
        // HorizontalLine1
        // 
		this.HorizontalLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right)));
        this.HorizontalLine1.Location = new System.Drawing.Point(8, 103);
        this.HorizontalLine1.Name = "HorizontalLine1";
        this.HorizontalLine1.Size = new System.Drawing.Size(498, 2);
        this.HorizontalLine1.TabIndex = 3;
        this.HorizontalLine1.TabStop = false;
        // 
        // LinkLabel1
        // 
		this.LinkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right)));
		this.LinkLabel1.Location = new System.Drawing.Point(12, 111);
        this.LinkLabel1.Name = "LinkLabel1";
		this.LinkLabel1.Size = new System.Drawing.Size(408, 28);
        this.LinkLabel1.TabIndex = 4;
        this.LinkLabel1.TabStop = true;
		this.LinkLabel1.Text = "Plain Text Editor Simple について";
        this.LinkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.LinkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel1_LinkClicked);
        // 
        // MessageDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(514, 148);
        this.Controls.Add(this.LinkLabel1);
        this.Controls.Add(this.HorizontalLine1);
        this.Controls.Add(this.PictureBoxMessage);
        this.Controls.Add(this.MessageLabel);
        this.Controls.Add(this.OKButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Name = "dlgMessageShow";
        this.ResumeLayout(false);
    }
    #endregion
}
