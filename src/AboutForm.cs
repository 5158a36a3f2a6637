/*
 * Shows an about box: a background panel with two labels and a small icon area, the inherited OK
 * button, and the inherited cancel button and divider, which are hidden. The constructor builds
 * the layout, centres the window and keeps it on top. It then replaces the title set during layout
 * with AppConstants.AppTitle. OK goes through ValidateSelection, which closes the form. Closing by
 * any route raises FormClosed, whose handler launches a resolved address and passes any failure to
 * ErrorReporter.ShowError.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

// バージョン情報画面
public sealed class AboutForm : BaseDialog
{
	#region フィールド

	//-------------
	// フィールド
	//-------------
	private System.ComponentModel.IContainer components = null;	// コンポーネント
	private System.Windows.Forms.Panel panel_front;
	private System.Windows.Forms.Label label_text;
	private System.Windows.Forms.Panel panel_icon;
	private System.Windows.Forms.Label label_url;

	#endregion

	#region コンストラクタ

	//---------------
	// コンストラクタ
	//---------------
	public AboutForm()
	{
		// Layout has to run first because it assigns this.Text itself; the assignment below then
		// overwrites that title.
		InitializeComponentEx();
		StartPosition = FormStartPosition.CenterScreen;
		TopMost = true;

		this.Text = AppConstants.AppTitle;
		// FormClosed fires however the form is closed, so the launch in the handler runs after OK,
		// after the title-bar close button and after any programmatic Close.
		this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AboutForm_FormClosed);
	}

	#endregion

	#region 破棄

	//----
	// 破棄
	//---- 
	protected override void Dispose(bool disposing)
	{
		// The container is disposed only on an explicit Dispose, not from a finalizer;
		// base.Dispose is called in both cases.
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	// 内容
	private void InitializeComponentEx()
	{
		// Resources are looked up for the AboutForm type, so the background image key resolved
		// below must name an entry in that type's resources.
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
		this.panel_front = new System.Windows.Forms.Panel();
		this.label_text = new System.Windows.Forms.Label();
		this.panel_icon = new System.Windows.Forms.Panel();
		this.label_url = new System.Windows.Forms.Label();
		this.panel_front.SuspendLayout();
		this.SuspendLayout();

		// Hiding cancel and the divider leaves OK as the only visible control below the panel.
		// OK's bottom-right anchor keeps it in that corner when the form resizes.
		this.cancelButton.Location = new System.Drawing.Point(117, 109);
		this.cancelButton.Visible = false;

		this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.okButton.Location = new System.Drawing.Point(249, 109);

		this.divider.Location = new System.Drawing.Point(20, 135);
		this.divider.Size = new System.Drawing.Size(197, 2);
		this.divider.TabIndex = 3;
		this.divider.Visible = false;

		// panel_front
		this.panel_front.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
					| System.Windows.Forms.AnchorStyles.Left)
					| System.Windows.Forms.AnchorStyles.Right)));
		// The panel is anchored on all four sides and its image is stretched, so the picture fills
		// the panel at whatever size the form takes.
		this.panel_front.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringResolver.ResolveString(-925004533))));
		this.panel_front.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.panel_front.Controls.Add(this.label_text);
		this.panel_front.Controls.Add(this.panel_icon);
		this.panel_front.Controls.Add(this.label_url);
		this.panel_front.Location = new System.Drawing.Point(0, 0);
		this.panel_front.Name = StringResolver.ResolveString(-925004439);
		this.panel_front.Size = new System.Drawing.Size(338, 101);
		this.panel_front.TabIndex = 0;

		// label_text
		this.label_text.BackColor = System.Drawing.Color.Transparent;
		this.label_text.Location = new System.Drawing.Point(12, 12);
		this.label_text.Name = StringResolver.ResolveString(-925004417);
		this.label_text.Size = new System.Drawing.Size(216, 20);
		this.label_text.TabIndex = 0;
		this.label_text.Text = StringResolver.ResolveString(-925004430);
		this.label_text.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

		// panel_icon
		this.panel_icon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.panel_icon.BackColor = System.Drawing.Color.Transparent;
		this.panel_icon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
		// The top-right anchor keeps the 16x16 icon area 338 - 252 - 16 = 70 pixels from the
		// panel's right edge as the panel widens.
		this.panel_icon.Location = new System.Drawing.Point(252, 16);
		this.panel_icon.Name = StringResolver.ResolveString(-924992008);
		this.panel_icon.Size = new System.Drawing.Size(16, 16);
		this.panel_icon.TabIndex = 2;

		// label_url
		this.label_url.BackColor = System.Drawing.Color.Transparent;
		this.label_url.Location = new System.Drawing.Point(12, 36);
		this.label_url.Name = StringResolver.ResolveString(-924994469);
		this.label_url.Size = new System.Drawing.Size(216, 20);
		this.label_url.TabIndex = 1;
		this.label_url.Text = StringResolver.ResolveString(-925004637);
		this.label_url.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

		// AboutForm
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(338, 145);
		this.Controls.Add(this.panel_front);
		ContextHelp.SetHelpNavigator(this, HelpNavigator.TableOfContents);
		this.Name = StringResolver.ResolveString(-925004648);
		ContextHelp.SetShowHelp(this, true);
		this.Text = StringResolver.ResolveString(-925004548);
		// Each SetChildIndex(…, 0) moves a control to the front. After the four calls the order
		// from the front is divider, cancel, OK, then the panel, so the buttons sit above the
		// background panel.
		this.Controls.SetChildIndex(this.panel_front, 0);
		this.Controls.SetChildIndex(this.okButton, 0);
		this.Controls.SetChildIndex(this.cancelButton, 0);
		this.Controls.SetChildIndex(this.divider, 0);
		this.panel_front.ResumeLayout(false);
		this.ResumeLayout(false);

	}
	#endregion

	#region 機能

	//------------
	// ドメイン名
	//------------

	// close
	protected override bool ValidateSelection()
	{
		// Closing here is what triggers the launch in AboutForm_FormClosed. True is returned to
		// the base dialog afterwards.
		Close();
		return true;
	}

	private void AboutForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
	{
		// ドメイン名を起動アドレスにします。
		try
		{
			// Exceptions from the launch are passed with this form to ErrorReporter.ShowError
			// instead of escaping the close event.
			ErrorReporter.LaunchFileOrFolder(StringResolver.ResolveString(-925004560));
		}
		catch (Exception ex)
		{
			ErrorReporter.ShowError(this, ex);
		}
	} 

	#endregion
}
