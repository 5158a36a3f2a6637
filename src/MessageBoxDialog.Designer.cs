using System.Windows.Forms;

partial class MessageBoxDialog
{

	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Button _ButtonOk;
	private System.Windows.Forms.Label _LabelMessage;
	private System.Windows.Forms.Panel _panelIcon;
	private DividerLine _dividerLine;

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this._ButtonOk = new System.Windows.Forms.Button();
		this._LabelMessage = new System.Windows.Forms.Label();
		this._panelIcon = new System.Windows.Forms.Panel();
		this._dividerLine = new DividerLine();
		this.SuspendLayout();
		this._ButtonOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this._ButtonOk.Location = new System.Drawing.Point(426, 111);
		this._ButtonOk.Name = StringResolver.ResolveString(-925000109);
		this._ButtonOk.Size = new System.Drawing.Size(80, 28);
		this._ButtonOk.TabIndex = 0;
		this._ButtonOk.Text = StringResolver.ResolveString(-924993890);
		this._ButtonOk.UseVisualStyleBackColor = true;
		this._LabelMessage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this._LabelMessage.Location = new System.Drawing.Point(56, 16);
		this._LabelMessage.Name = StringResolver.ResolveString(-924992142);
		this._LabelMessage.Size = new System.Drawing.Size(446, 76);
		this._LabelMessage.TabIndex = 1;
		this._panelIcon.Location = new System.Drawing.Point(12, 12);
		this._panelIcon.Name = StringResolver.ResolveString(-924999555);
		this._panelIcon.Size = new System.Drawing.Size(32, 32);
		this._panelIcon.TabIndex = 2;
		this._dividerLine.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this._dividerLine.Location = new System.Drawing.Point(8, 103);
		this._dividerLine.Name = StringResolver.ResolveString(-925000265);
		this._dividerLine.Size = new System.Drawing.Size(498, 2);
		this._dividerLine.TabIndex = 3;
		this._dividerLine.TabStop = false;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(514, 148);
		this.Controls.Add(this._dividerLine);
		this.Controls.Add(this._panelIcon);
		this.Controls.Add(this._LabelMessage);
		this.Controls.Add(this._ButtonOk);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Name = StringResolver.ResolveString(-924976173);
		this.ResumeLayout(false);
	}
}
