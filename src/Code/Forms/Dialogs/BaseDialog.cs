using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class BaseDialog : BaseForm
{
	private System.ComponentModel.IContainer components = null;
	protected System.Windows.Forms.Button cancelButton;
	protected System.Windows.Forms.Button okButton;
	protected DividerLine divider;

	/////////////////////////////////////////////
	// public methods
	/////////////////////////////////////////////
	
	public BaseDialog()
	{
		InitializeComponent();
	}

	protected override void Dispose( bool disposing )
	{
		if( disposing && ( components != null ) )
		{
			components.Dispose();
		}

		base.Dispose( disposing );
	}

	private void InitializeComponent()
	{
		this.okButton = new System.Windows.Forms.Button();
		this.cancelButton = new System.Windows.Forms.Button();
		this.divider = new DividerLine();
		this.SuspendLayout();
		// 
		// okButton
		// 
		this.okButton.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
		this.okButton.Location = new System.Drawing.Point( 8, 230 );
		this.okButton.Name = StringResolver.ResolveString( -925000109 );
		this.okButton.Size = new System.Drawing.Size( 80, 28 );
		this.okButton.TabIndex = 1;
		this.okButton.Text = StringResolver.ResolveString( -924993890 );
		this.okButton.Click += new System.EventHandler( this.okButton_Click );
		// 
		// cancelButton
		// 
		this.cancelButton.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
		this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.cancelButton.Location = new System.Drawing.Point( 204, 230 );
		this.cancelButton.Name = StringResolver.ResolveString( -925000281 );
		this.cancelButton.Size = new System.Drawing.Size( 80, 28 );
		this.cancelButton.TabIndex = 2;
		this.cancelButton.Text = StringResolver.ResolveString( -924999662 );
		// 
		// divider
		// 
		this.divider.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left )
					| System.Windows.Forms.AnchorStyles.Right ) ) );
		this.divider.Location = new System.Drawing.Point( 4, 222 );
		this.divider.Name = StringResolver.ResolveString( -925000265 );
		this.divider.Size = new System.Drawing.Size( 284, 2 );
		this.divider.TabIndex = 0;
		this.divider.TabStop = false;
		// 
		// BaseDialog
		// 
		this.AcceptButton = this.okButton;
		this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.cancelButton;
		this.ClientSize = new System.Drawing.Size( 292, 266 );
		this.Controls.Add( this.divider );
		this.Controls.Add( this.cancelButton );
		this.Controls.Add( this.okButton );
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = StringResolver.ResolveString( -925000319 );
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = StringResolver.ResolveString( -925000319 );
		this.ResumeLayout( false );
	}

	/////////////////////////////////////////////
	// event handlers
	/////////////////////////////////////////////

	private void okButton_Click( object sender, EventArgs e )
	{
		try
		{
			Cursor = Cursors.WaitCursor;

			// call the virtual ValidateSelection function, derived classes may override it
			if( !ValidateSelection() )
			{
				return;
			}

			DialogResult = DialogResult.OK;
		}
		catch( Exception exc )
		{
			ErrorReporter.ShowError( this, exc );
		}
		finally
		{
			Cursor = Cursors.Default;
		}
	}		

	/////////////////////////////////////////////
	// virtual methods
	/////////////////////////////////////////////

	protected virtual bool ValidateSelection()
	{			
		// default to no override required
		return true;
	}

	/////////////////////////////////////////////
	// helper methods
	/////////////////////////////////////////////		

	protected void PressOk()
	{
		okButton_Click( okButton, new EventArgs() );
	}		
}
