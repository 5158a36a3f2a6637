using System;
using System.ComponentModel;
using System.Windows.Forms;

 internal sealed class PathPicker : UserControl
{
	/////////////////////////////////////////////
	// data
	/////////////////////////////////////////////

	private string m_Label = string.Empty;
	private string m_Path = string.Empty;
	private IContainer components = null;
	private System.Windows.Forms.Panel mainPanel;
	private System.Windows.Forms.Label theLabel;
	private System.Windows.Forms.Button theFileBrowserButton;
	private System.Windows.Forms.TextBox thePathField;
	private System.Windows.Forms.Button theFolderBrowserButton;
	private System.Windows.Forms.Button theWebBrowserButton;
	private System.Windows.Forms.ToolTip theToolTip;
	private System.Windows.Forms.ImageList buttonIconsImageList;

	/////////////////////////////////////////////
	// Constructor
	/////////////////////////////////////////////
		
	public PathPicker()
	{
		InitializeComponent();

		mainPanel.Dock = System.Windows.Forms.DockStyle.Top;
		thePathField.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
		thePathField.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.AllSystemSources;
		theFileBrowserButton.TabStop = false;
		theFolderBrowserButton.TabStop = false;
		theWebBrowserButton.TabStop = false;
		theFileBrowserButton.Click += new EventHandler( theFileBrowserButton_Click );
		theFolderBrowserButton.Click += new EventHandler( theFolderBrowserButton_Click );
		theWebBrowserButton.Click += new EventHandler( theWebBrowserButton_Click );
		this.Resize += new EventHandler( PathPicker_Resize );
		this.Load += new EventHandler( PathPicker_Load );
		this.OnResize();
	}

	/////////////////////////////////////////////
	// public methods
	/////////////////////////////////////////////

	public string GetLabelText()
	{
		m_Label = theLabel.Text;
		return m_Label;
	}

	public void SetLabelText( string label )
	{
		m_Label = label;
		theLabel.Text = m_Label;
	}

	public string GetPath()
	{
		m_Path = thePathField.Text;
		return m_Path;
	}

	public void SetPath( string path )
	{
		m_Path = path;
		thePathField.Text = m_Path;
	}

	public Label GetCaptionLabel()
	{
		return theLabel;
	}

	public TextBox GetPathBox()
	{
		return thePathField;
	}

	private void PathPicker_Load( object sender, EventArgs e )
	{
		if( this.DesignMode )
		{
			return;
		}

		try
		{	

			theToolTip.InitialDelay = 100;
			theToolTip.SetToolTip( theFileBrowserButton, StringResolver.ResolveString( -925004913 ) );
			theToolTip.SetToolTip( theFolderBrowserButton, StringResolver.ResolveString( -925004902 ) );
			theToolTip.SetToolTip( theWebBrowserButton, StringResolver.ResolveString( -925004829 ) );

			// add button icons
			theFileBrowserButton.Image = buttonIconsImageList.Images[ StringResolver.ResolveString( -924994370 ) ];
			theFolderBrowserButton.Image = buttonIconsImageList.Images[ StringResolver.ResolveString( -925006005 ) ];
			theWebBrowserButton.Image = ImageListComponent.LoadBitmapFile( StringResolver.ResolveString( -925004846 ) );
		}
		catch ( Exception ex )
		{
			ErrorReporter.ShowError( this, ex );
		}
	}

	private void PathPicker_Resize( object sender, EventArgs e )
	{
		try
		{
			OnResize();
		}
		catch ( Exception ex )
		{
			ErrorReporter.ShowError( this, ex );
		}
	}

	private void theFileBrowserButton_Click( object sender, EventArgs e )
	{
		try
		{
			Cursor = Cursors.WaitCursor;

			//To store the value of thePathFiled text box in a string
			string path = thePathField.Text;

			System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();

			dialog.Title = AppConstants.OpenDialogTitle;		
			dialog.Filter = AppConstants.AllFilesFilter;

			if( System.IO.File.Exists( path ) )
			{
				try
				{
					System.IO.FileInfo info = new System.IO.FileInfo( path );
					dialog.InitialDirectory = info.DirectoryName;
					dialog.FileName = info.Name;
				}
				catch
				{
				}
			}

			if( System.IO.Directory.Exists( path ) )
			{
				try
				{						
					dialog.InitialDirectory = path;
				}
				catch
				{
				}
			}

			//Opens a file
			if( DialogResult.Cancel == dialog.ShowDialog( this ) )
			{
				dialog.Dispose();
				return;
			}

			thePathField.Text = dialog.FileName;
			dialog.Dispose();
		}
		catch( Exception ex )
		{
			ErrorReporter.ShowError( this, ex );
		}
		finally
		{
			Cursor = Cursors.Default;
		}
	}

	private void theFolderBrowserButton_Click( object sender, EventArgs e )
	{
		try
		{
			Cursor = Cursors.WaitCursor;

			// To store the value of thePathFiled text box in a string
			string path = thePathField.Text;

			FolderBrowserDialog dialog = new FolderBrowserDialog();

			dialog.Description = StringResolver.ResolveString( -925004997 );

			if( System.IO.Directory.Exists( path ) )
			{
				try
				{						
					dialog.SelectedPath = path;
				}
				catch
				{
				}
			}

			// opens a folder
			if( DialogResult.Cancel == dialog.ShowDialog( this ) )
			{
				dialog.Dispose();
				return;
			}

			thePathField.Text = dialog.SelectedPath;
			dialog.Dispose();
		}
		catch( Exception ex )
		{
			ErrorReporter.ShowError( this, ex );
		}
		finally
		{
			Cursor = Cursors.Default;
		}
	}

	private void theWebBrowserButton_Click( object sender, EventArgs e )
	{
		try
		{
			Cursor = Cursors.WaitCursor;

			try
			{
				if( !ErrorReporter.LaunchFileOrFolder( AppConstants.BrowserCommand ) )
				{
					ErrorReporter.ShowWarning( this, StringResolver.ResolveString( -925004952 ) );
				}
			}
			catch( Exception ex )
			{
				ErrorReporter.ShowError( this, ex );
			}

		}
		catch( Exception ex )
		{
			ErrorReporter.ShowError( this, ex );
		}
		finally
		{
			Cursor = Cursors.Default;
		}
	}

	private void OnResize()
	{
		this.Height = mainPanel.Size.Height;						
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
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( PathPicker ) );
		this.mainPanel = new System.Windows.Forms.Panel();
		this.theLabel = new System.Windows.Forms.Label();
		this.theFileBrowserButton = new System.Windows.Forms.Button();
		this.thePathField = new System.Windows.Forms.TextBox();
		this.theFolderBrowserButton = new System.Windows.Forms.Button();
		this.theWebBrowserButton = new System.Windows.Forms.Button();
		this.theToolTip = new System.Windows.Forms.ToolTip( this.components );
		this.buttonIconsImageList = new System.Windows.Forms.ImageList( this.components );
		this.mainPanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// mainPanel
		// 
		this.mainPanel.Controls.Add( this.theLabel );
		this.mainPanel.Controls.Add( this.theFileBrowserButton );
		this.mainPanel.Controls.Add( this.thePathField );
		this.mainPanel.Controls.Add( this.theFolderBrowserButton );
		this.mainPanel.Controls.Add( this.theWebBrowserButton );
		this.mainPanel.Location = new System.Drawing.Point( 4, 4 );
		this.mainPanel.Name = StringResolver.ResolveString( -925005141 );
		this.mainPanel.Size = new System.Drawing.Size( 402, 40 );
		this.mainPanel.TabIndex = 11;
		// 
		// theLabel
		// 
		this.theLabel.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
					| System.Windows.Forms.AnchorStyles.Right ) ) );
		this.theLabel.Location = new System.Drawing.Point( 0, 0 );
		this.theLabel.Name = StringResolver.ResolveString( -925005127 );
		this.theLabel.Size = new System.Drawing.Size( 312, 20 );
		this.theLabel.TabIndex = 0;
		this.theLabel.Text = StringResolver.ResolveString( -925005169 );
		this.theLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// theFileBrowserButton
		// 
		this.theFileBrowserButton.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
		this.theFileBrowserButton.Location = new System.Drawing.Point( 318, 11 );
		this.theFileBrowserButton.Name = StringResolver.ResolveString( -925005164 );
		this.theFileBrowserButton.Size = new System.Drawing.Size( 28, 28 );
		this.theFileBrowserButton.TabIndex = 2;
		this.theFileBrowserButton.UseVisualStyleBackColor = true;
		// 
		// thePathField
		// 
		this.thePathField.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
					| System.Windows.Forms.AnchorStyles.Right ) ) );
		this.thePathField.Location = new System.Drawing.Point( 0, 20 );
		this.thePathField.Name = StringResolver.ResolveString( -925005078 );
		this.thePathField.Size = new System.Drawing.Size( 318, 19 );
		this.thePathField.TabIndex = 1;
		// 
		// theFolderBrowserButton
		// 
		this.theFolderBrowserButton.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
		this.theFolderBrowserButton.Location = new System.Drawing.Point( 346, 11 );
		this.theFolderBrowserButton.Name = StringResolver.ResolveString( -925005064 );
		this.theFolderBrowserButton.Size = new System.Drawing.Size( 28, 28 );
		this.theFolderBrowserButton.TabIndex = 3;
		this.theFolderBrowserButton.UseVisualStyleBackColor = true;
		// 
		// theWebBrowserButton
		// 
		this.theWebBrowserButton.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
		this.theWebBrowserButton.Location = new System.Drawing.Point( 374, 11 );
		this.theWebBrowserButton.Name = StringResolver.ResolveString( -925005112 );
		this.theWebBrowserButton.Size = new System.Drawing.Size( 28, 28 );
		this.theWebBrowserButton.TabIndex = 4;
		this.theWebBrowserButton.UseVisualStyleBackColor = true;
		// 
		// buttonIconsImageList
		// 
		this.buttonIconsImageList.ImageStream = ( ( System.Windows.Forms.ImageListStreamer )( resources.GetObject( StringResolver.ResolveString( -924994673 ) ) ) );
		this.buttonIconsImageList.TransparentColor = System.Drawing.Color.Transparent;
		this.buttonIconsImageList.Images.SetKeyName( 0, StringResolver.ResolveString( -924994370 ) );
		this.buttonIconsImageList.Images.SetKeyName( 1, StringResolver.ResolveString( -925006005 ) );
		// 
		// PathPicker
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add( this.mainPanel );
		this.Name = StringResolver.ResolveString( -925005089 );
		this.Size = new System.Drawing.Size( 411, 61 );
		this.mainPanel.ResumeLayout( false );
		this.mainPanel.PerformLayout();
		this.ResumeLayout( false );

	}
}
