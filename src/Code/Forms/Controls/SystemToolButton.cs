using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

public sealed class SystemToolButton : System.Windows.Forms.Button
{
	// members

	private System.ComponentModel.IContainer components = null;
	private System.Windows.Forms.ToolTip theToolTip;

	/////////////////////////////////////////////
	// Constructor
	/////////////////////////////////////////////

	public SystemToolButton()
	{
		InitializeComponent();

		this.Size = new System.Drawing.Size( 28, 28 );
		theToolTip.InitialDelay = 100;

		Initialize();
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
		this.components = new System.ComponentModel.Container();
		this.theToolTip = new System.Windows.Forms.ToolTip( this.components );
		this.SuspendLayout();
		this.ResumeLayout( false );
	}

	/////////////////////////////////////////////
	// helper methods & functions
	/////////////////////////////////////////////

	private void Initialize()
	{
		if( this.DesignMode )
		{
			return;
		}

		// this button launches a program from the system folder

		// clear the text field
		this.Text = string.Empty;
										
		// set the tool tip
		theToolTip.SetToolTip( this, StringResolver.ResolveString( -924994848 ) );

		// try to locate the program
		// (the same lookup as PowerControl, which falls back to the command folder under Mono)
		string toolPath = PowerControl.ResolveSystemPath( StringResolver.ResolveString( -924994878 ) );

		if( false == File.Exists( toolPath ) )
		{
			// could not locate the program so hide the button
			this.Visible = false;
			return;
		}				

		// store the path so it's available in Click
		this.Tag = toolPath;

		// add event handler
		this.Click += new EventHandler( OnClick );

		// set picture.  
		Image image = ImageListComponent.LoadBitmapFile( StringResolver.ResolveString( -924994878 ) );
		if( null != image )
		{
			this.Image = image;
		}
	}

	private void OnClick( object sender, EventArgs e )
	{
		try
		{
			if( null != this.Tag )
			{
				string path = this.Tag.ToString();

				if( false == File.Exists( path ) )
				{
					return;
				}

				// run the program
				ErrorReporter.LaunchFileOrFolder( path );
			}
		}
		catch
		{
			// don't show errors
		}
	}
}
