using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

public sealed class FileListDialog : BaseDialog
{
	ListViewGroup ExistingFilesGroup = null;
	ListViewGroup MissingFilesGroup = null;

	private DataTable m_OriginalTable;
	private DataTable m_FileTable;
	private string m_SelectedPath;

	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.ListView m_FileList;
	private System.Windows.Forms.Label m_DescriptionLabel;
	private System.Windows.Forms.ImageList m_ImageList;
	private System.Windows.Forms.Button m_RemoveCheckedButton;
	private System.Windows.Forms.ColumnHeader m_StateColumn;
	private System.Windows.Forms.Button m_OpenFolderButton;
	private System.Windows.Forms.ColumnHeader m_PathColumn;
	private System.Windows.Forms.ContextMenuStrip m_ContextMenu;
	private System.Windows.Forms.ToolStripMenuItem m_openFolderMenuItem;
	private System.Windows.Forms.ToolStripMenuItem m_removeCheckedMenuItem;

	/////////////////////////////////////////////
	// Constructor
	/////////////////////////////////////////////

	public FileListDialog()
	{
		InitializeComponent();

		m_SelectedPath = string.Empty;

		Load += new EventHandler( FileListDialog_Load );
		m_ContextMenu.RenderMode = ToolStripRenderMode.System;
		m_FileList.ContextMenuStrip = m_ContextMenu;
		m_OpenFolderButton.EnabledChanged += new EventHandler( m_OpenFolderButton_EnabledChanged );
		m_RemoveCheckedButton.EnabledChanged += new EventHandler( m_RemoveCheckedButton_EnabledChanged );
		m_openFolderMenuItem.Click += new EventHandler( m_openFolderMenuItem_Click );
		m_removeCheckedMenuItem.Click += new EventHandler( m_removeCheckedMenuItem_Click );	
	}

	/////////////////////////////////////////////
	// public methods
	/////////////////////////////////////////////

	/// <summary>
	/// Gets the current file table
	/// </summary>
	/// <returns>The current file table</returns>

	public DataTable GetTable()
	{
		return m_FileTable;
	}

	/// <summary>
	/// Sets the current file table
	/// </summary>
	/// <param name="table">The new file table</param>		

	public void SetTable( DataTable table )
	{
		m_FileTable = table;
	}

	/// <summary>
	/// Gets the location of the full path to selected file
	/// </summary>
	/// <returns>The full path to selected file</returns>			

	public string GetSelectedPath()
	{
		return m_SelectedPath;
	}

	/////////////////////////////////////////////
	// event handlers
	/////////////////////////////////////////////

	private void FileListDialog_Load( object sender, EventArgs e )
	{
		if( DesignMode )
		{
			return;
		}

		m_FileList.SmallImageList = m_ImageList;
		m_FileList.HideSelection = false;			
		m_FileList.MultiSelect = false;
		m_FileList.FullRowSelect = true;
		m_FileList.View = System.Windows.Forms.View.Details;			
		m_FileList.Columns[0].Width = 45;
		m_FileList.Columns[1].Width = 310;		

		// Existing files group
		ExistingFilesGroup = new System.Windows.Forms.ListViewGroup( StringResolver.ResolveString( -924994247 ) );

		// Missing files group
		MissingFilesGroup = new System.Windows.Forms.ListViewGroup( StringResolver.ResolveString( -924994304 ) );

		// load the file list
		LoadFileList();

		// make a copy of the file table
		m_OriginalTable = m_FileTable.Copy();
		
		m_openFolderMenuItem.Image = m_ImageList.Images[ StringResolver.ResolveString( -924994207 ) ];
		m_removeCheckedMenuItem.Image =m_ImageList.Images[ StringResolver.ResolveString( -924994192 ) ];
	}

	private void LoadFileList()
	{
		m_OpenFolderButton.Enabled = false;
		m_RemoveCheckedButton.Enabled = false;
		okButton.Enabled = false;

		ListView.ListViewItemCollection items = m_FileList.Items;
		items.Clear();

		ListViewGroupCollection groups = m_FileList.Groups;
		groups.AddRange( new ListViewGroup[] { ExistingFilesGroup, MissingFilesGroup } );

		// Insert each file into the file list
		for( Int32 index = 0; index < GetTable().Rows.Count; index++ )
		{
			DataRow row = GetTable().Rows[ index ];
			Boolean excluded = Convert.ToBoolean( row[ StringResolver.ResolveString( -924994233 ) ] );

			// check to see if row is hidden 
			if( !excluded )
			{						
				string filePath = row[ StringResolver.ResolveString( -924994214 ) ].ToString();
				bool exists = Convert.ToBoolean( row[ StringResolver.ResolveString( -924994389 ) ] );

				//Create a listViewItem and group to place the files into the file list.
				ListViewItem item = m_FileList.Items.Add( string.Empty );
				item.SubItems.Add( filePath );										
				
				if( exists == true )
				{
					item.Group = ExistingFilesGroup;
				}
				else
				{
					item.Group = MissingFilesGroup;
				}
				
				item.ImageKey = StringResolver.ResolveString( -924994370 );
			}					
		}

		// resize the location colume
		if( m_FileList.Items.Count > 0 )
		{
			m_FileList.AutoResizeColumn( 1, ColumnHeaderAutoResizeStyle.HeaderSize );
		}
	}

	private void UpdateFileTable()
	{
		for( Int32 index = 0; index < m_FileList.Items.Count; index++ )
		{
			ListViewItem item = m_FileList.Items[ index ];

			bool excluded = false;

			if( item.Checked )
			{
				excluded = true;
			}

			string path = item.SubItems[ 1 ].Text;
			bool exists = true;

			if( item.Group == MissingFilesGroup )
			{
				exists = false;
			}

			DataRow[] rows = m_FileTable.Select( StringResolver.ResolveString( -924994381 ) + path.Replace( "'", "''" ) + StringResolver.ResolveString( -924994430 ) );

			int count = rows.Length;
			if( count != 0 && count <= 1 )
			{
				DataRow row = rows[ 0 ];
				row[ StringResolver.ResolveString( -924994233 ) ] = excluded;
				row[ StringResolver.ResolveString( -924994214 ) ] = path;
				row[ StringResolver.ResolveString( -924994389 ) ] = exists;
			}
		}
	}

	private void m_FileList_SelectedIndexChanged( object sender, EventArgs e )
	{
		if( m_FileList.SelectedItems.Count == 0 )
		{
			m_OpenFolderButton.Enabled = false;
			okButton.Enabled = false;
		}
		else
		{
			m_OpenFolderButton.Enabled = true;

			ListViewItem item = m_FileList.SelectedItems[ 0 ];

			if( item.Group == ExistingFilesGroup )
			{
				okButton.Enabled = true;
			}
			else
			{
				okButton.Enabled = false;
			}
		}
	}

	private void m_FileList_ItemChecked( object sender, ItemCheckedEventArgs e )
	{
		if( m_FileList.CheckedItems.Count == 0 )
		{
			m_RemoveCheckedButton.Enabled = false;
		}
		else
		{
			m_RemoveCheckedButton.Enabled = true;
		}
	}

	private void m_FileList_DoubleClick( object sender, EventArgs e )
	{
	}

	private void m_openFolderMenuItem_Click( object sender, EventArgs e )
	{
		try
		{
			Cursor = Cursors.WaitCursor;

			for( int index = 0, count = m_FileList.SelectedItems.Count; index < count; ++index )
			{
				try
				{
					ListViewItem item = m_FileList.SelectedItems[ index ];
					string filePath = item.SubItems[ 1 ].Text;

					FileInfo info = new FileInfo( filePath );
					string dirPath = info.DirectoryName;

					if( false == Directory.Exists( dirPath ) )
					{
						ErrorReporter.ShowInfo( this, dirPath + StringResolver.ResolveString( -924994406 ) );
						continue;
					}

					ErrorReporter.LaunchFileOrFolder( dirPath );
				}
				catch( Exception ex )
				{
					ErrorReporter.ShowError( this, ex );
				}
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

	private void m_removeCheckedMenuItem_Click( object sender, EventArgs e )
	{
		try
		{
			Cursor = Cursors.WaitCursor;

			UpdateFileTable();
			m_FileTable = FileListStorage.SaveList( m_FileTable );
			LoadFileList();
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

	private void m_OpenFolderButton_EnabledChanged( object sender, EventArgs e )
	{
		m_openFolderMenuItem.Enabled = m_OpenFolderButton.Enabled;
	}

	private void m_RemoveCheckedButton_EnabledChanged( object sender, EventArgs e )
	{
		m_removeCheckedMenuItem.Enabled = m_RemoveCheckedButton.Enabled;
	}

	/////////////////////////////////////////////
	// virtual methods
	/////////////////////////////////////////////

	protected override bool ValidateSelection()
	{
		if( m_FileList.SelectedItems.Count == 0 )
		{
			return false;
		}

		m_SelectedPath = m_FileList.SelectedItems[ 0 ].SubItems[ 1 ].Text;
		return true;
	}
	
	protected override void OnClosing( System.ComponentModel.CancelEventArgs e )
	{
		bool changesMade = false;
		string query = StringResolver.ResolveString( -924994353 );

		DataRow[] missingRows = m_FileTable.Select( string.Format( query, StringResolver.ResolveString( -924994513 ), 
			StringResolver.ResolveString( -924994513 ) ) );
        
		// if greater then 0 d something else don't d anything.
		if( 0 < missingRows.Length )
		{
			string message = StringResolver.ResolveString( -924994525 );

			if( DialogResult.Yes == ErrorReporter.ShowQuestion( this, message, MessageBoxButtons.YesNo ) )
			{
				for( int index = 0; index < missingRows.Length; index++ )
				{
					DataRow row = missingRows[ index ];
					row[ StringResolver.ResolveString( -924994233 ) ] = true;
				}
				
				changesMade = true;
			}
		}

		if( changesMade ) 
		{
			m_FileTable = FileListStorage.SaveList( m_FileTable );
		}

		// base the form base form onclosing function
		base.OnClosing( e );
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
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FileListDialog ) );
		this.m_FileList = new System.Windows.Forms.ListView();
		this.m_StateColumn = new System.Windows.Forms.ColumnHeader();
		this.m_PathColumn = new System.Windows.Forms.ColumnHeader();
		this.m_DescriptionLabel = new System.Windows.Forms.Label();
		this.m_ImageList = new System.Windows.Forms.ImageList( this.components );
		this.m_RemoveCheckedButton = new System.Windows.Forms.Button();
		this.m_OpenFolderButton = new System.Windows.Forms.Button();
		this.m_ContextMenu = new System.Windows.Forms.ContextMenuStrip( this.components );
		this.m_openFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.m_removeCheckedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.m_ContextMenu.SuspendLayout();
		this.SuspendLayout();
		// 
		// cancelButton
		// 
		this.cancelButton.Location = new System.Drawing.Point( 306, 332 );
		this.cancelButton.TabIndex = 6;
		// 
		// okButton
		// 
		this.okButton.Location = new System.Drawing.Point( 8, 332 );
		this.okButton.TabIndex = 5;
		// 
		// divider
		// 
		this.divider.Location = new System.Drawing.Point( 4, 324 );
		this.divider.Size = new System.Drawing.Size( 386, 2 );
		this.divider.TabIndex = 4;
		// 
		// m_FileList
		// 
		this.m_FileList.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
					| System.Windows.Forms.AnchorStyles.Left )
					| System.Windows.Forms.AnchorStyles.Right ) ) );
		this.m_FileList.CheckBoxes = true;
		this.m_FileList.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
			this.m_StateColumn,
			this.m_PathColumn} );
		this.m_FileList.FullRowSelect = true;
		this.m_FileList.Location = new System.Drawing.Point( 8, 32 );
		this.m_FileList.MultiSelect = false;
		this.m_FileList.Name = StringResolver.ResolveString( -924994464 );
		this.m_FileList.Size = new System.Drawing.Size( 378, 252 );
		this.m_FileList.TabIndex = 1;
		this.m_FileList.UseCompatibleStateImageBehavior = false;
		this.m_FileList.View = System.Windows.Forms.View.Details;
		this.m_FileList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler( this.m_FileList_ItemChecked );
		this.m_FileList.SelectedIndexChanged += new System.EventHandler( this.m_FileList_SelectedIndexChanged );
		this.m_FileList.DoubleClick += new System.EventHandler( this.m_FileList_DoubleClick );
		// 
		// m_StateColumn
		// 
		this.m_StateColumn.Text = StringResolver.ResolveString( -924994447 );
		this.m_StateColumn.Width = 50;
		// 
		// m_PathColumn
		// 
		this.m_PathColumn.Text = StringResolver.ResolveString( -924994486 );
		this.m_PathColumn.Width = 300;
		// 
		// m_DescriptionLabel
		// 
		this.m_DescriptionLabel.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
					| System.Windows.Forms.AnchorStyles.Right ) ) );
		this.m_DescriptionLabel.Location = new System.Drawing.Point( 8, 8 );
		this.m_DescriptionLabel.Name = StringResolver.ResolveString( -924994469 );
		this.m_DescriptionLabel.Size = new System.Drawing.Size( 378, 24 );
		this.m_DescriptionLabel.TabIndex = 0;
		this.m_DescriptionLabel.Text = StringResolver.ResolveString( -924994642 );
		this.m_DescriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// m_ImageList
		// 
		this.m_ImageList.ImageStream = ( ( System.Windows.Forms.ImageListStreamer )( resources.GetObject( StringResolver.ResolveString( -924994673 ) ) ) );
		this.m_ImageList.TransparentColor = System.Drawing.Color.Transparent;
		this.m_ImageList.Images.SetKeyName( 0, StringResolver.ResolveString( -924994370 ) );
		this.m_ImageList.Images.SetKeyName( 1, StringResolver.ResolveString( -924994207 ) );
		this.m_ImageList.Images.SetKeyName( 2, StringResolver.ResolveString( -924994192 ) );
		// 
		// m_RemoveCheckedButton
		// 
		this.m_RemoveCheckedButton.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
		this.m_RemoveCheckedButton.Location = new System.Drawing.Point( 262, 288 );
		this.m_RemoveCheckedButton.Name = StringResolver.ResolveString( -924994669 );
		this.m_RemoveCheckedButton.Size = new System.Drawing.Size( 124, 28 );
		this.m_RemoveCheckedButton.TabIndex = 3;
		this.m_RemoveCheckedButton.Text = StringResolver.ResolveString( -924994589 );
		this.m_RemoveCheckedButton.UseVisualStyleBackColor = true;
		this.m_RemoveCheckedButton.Click += new System.EventHandler( this.m_removeCheckedMenuItem_Click );
		// 
		// m_OpenFolderButton
		// 
		this.m_OpenFolderButton.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
		this.m_OpenFolderButton.Location = new System.Drawing.Point( 8, 288 );
		this.m_OpenFolderButton.Name = StringResolver.ResolveString( -924994618 );
		this.m_OpenFolderButton.Size = new System.Drawing.Size( 124, 28 );
		this.m_OpenFolderButton.TabIndex = 2;
		this.m_OpenFolderButton.Text = StringResolver.ResolveString( -924994606 );
		this.m_OpenFolderButton.UseVisualStyleBackColor = true;
		this.m_OpenFolderButton.Click += new System.EventHandler( this.m_openFolderMenuItem_Click );
		// 
		// m_ContextMenu
		// 
		this.m_ContextMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
			this.m_openFolderMenuItem,
			this.m_removeCheckedMenuItem} );
		this.m_ContextMenu.Name = StringResolver.ResolveString( -924994807 );
		this.m_ContextMenu.Size = new System.Drawing.Size( 252, 48 );
		// 
		// m_openFolderMenuItem
		// 
		this.m_openFolderMenuItem.Name = StringResolver.ResolveString( -924994794 );
		this.m_openFolderMenuItem.ShortcutKeys = ( ( System.Windows.Forms.Keys )( ( System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F ) ) );
		this.m_openFolderMenuItem.Size = new System.Drawing.Size( 251, 22 );
		this.m_openFolderMenuItem.Text = StringResolver.ResolveString( -924994691 );
		// 
		// m_removeCheckedMenuItem
		// 
		this.m_removeCheckedMenuItem.Name = StringResolver.ResolveString( -924994750 );
		this.m_removeCheckedMenuItem.ShortcutKeyDisplayString = string.Empty;
		this.m_removeCheckedMenuItem.ShortcutKeys = ( ( System.Windows.Forms.Keys )( ( System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D ) ) );
		this.m_removeCheckedMenuItem.Size = new System.Drawing.Size( 251, 22 );
		this.m_removeCheckedMenuItem.Text = StringResolver.ResolveString( -924994899 );
		// 
		// FileListDialog
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size( 394, 368 );
		this.Controls.Add( this.m_OpenFolderButton );
		this.Controls.Add( this.m_RemoveCheckedButton );
		this.Controls.Add( this.m_FileList );
		this.Controls.Add( this.m_DescriptionLabel );
		this.Name = StringResolver.ResolveString( -924994932 );
		this.Text = StringResolver.ResolveString( -924994913 );
		this.Controls.SetChildIndex( this.m_DescriptionLabel, 0 );
		this.Controls.SetChildIndex( this.m_FileList, 0 );
		this.Controls.SetChildIndex( this.m_RemoveCheckedButton, 0 );
		this.Controls.SetChildIndex( this.okButton, 0 );
		this.Controls.SetChildIndex( this.cancelButton, 0 );
		this.Controls.SetChildIndex( this.divider, 0 );
		this.Controls.SetChildIndex( this.m_OpenFolderButton, 0 );
		this.m_ContextMenu.ResumeLayout( false );
		this.ResumeLayout( false );
	}
}
