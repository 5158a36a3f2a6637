using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

public sealed class FileListDialog : BaseDialog
{
	ListViewGroup CheckedMSPGroup = null;
	ListViewGroup UncheckedMSPGroup = null;

	private DataTable m_TempMSPTable;
	private DataTable m_MSPTable;
	private string m_SelectedPackage;

	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.ListView m_PackageList;
	private System.Windows.Forms.Label m_DescriptionLabel;
	private System.Windows.Forms.ImageList m_ImageList;
	private System.Windows.Forms.Button m_UndoButton;
	private System.Windows.Forms.ColumnHeader m_StateColumn;
	private System.Windows.Forms.Button m_RemoveButton;
	private System.Windows.Forms.ColumnHeader m_PathColumn;
	private System.Windows.Forms.ContextMenuStrip m_ContextMenu;
	private System.Windows.Forms.ToolStripMenuItem m_gotoMenuItem;
	private System.Windows.Forms.ToolStripMenuItem m_duplicateMenuItem;

	/////////////////////////////////////////////
	// Constructor
	/////////////////////////////////////////////

	public FileListDialog()
	{
		InitializeComponent();

		m_SelectedPackage = string.Empty;

		Load += new EventHandler( FileListDialog_Load );
		m_ContextMenu.RenderMode = ToolStripRenderMode.System;
		m_PackageList.ContextMenuStrip = m_ContextMenu;
		m_RemoveButton.EnabledChanged += new EventHandler( m_RemoveButton_EnabledChanged );
		m_UndoButton.EnabledChanged += new EventHandler( m_UndoButton_EnabledChanged );
		m_gotoMenuItem.Click += new EventHandler( m_gotoMenuItem_Click );
		m_duplicateMenuItem.Click += new EventHandler( m_duplicateMenuItem_Click );	
	}

	/////////////////////////////////////////////
	// public methods
	/////////////////////////////////////////////

	/// <summary>
	/// Gets the current MSP Table
	/// </summary>
	/// <returns>The current MSP Table</returns>

	public DataTable GetTable()
	{
		return m_MSPTable;
	}

	/// <summary>
	/// Sets the current MSP Table
	/// </summary>
	/// <param name="table">The new MSP Table</param>		

	public void SetTable( DataTable table )
	{
		m_MSPTable = table;
	}

	/// <summary>
	/// Gets the location of the full path to selected package
	/// </summary>
	/// <returns>The full path to selected package</returns>			

	public string GetSelectedPath()
	{
		return m_SelectedPackage;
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

		m_PackageList.SmallImageList = m_ImageList;
		m_PackageList.HideSelection = false;			
		m_PackageList.MultiSelect = false;
		m_PackageList.FullRowSelect = true;
		m_PackageList.View = System.Windows.Forms.View.Details;			
		m_PackageList.Columns[0].Width = 45;
		m_PackageList.Columns[1].Width = 310;		

		// Checked MSP Group
		CheckedMSPGroup = new System.Windows.Forms.ListViewGroup( StringResolver.ResolveString( -924994247 ) );

		// Unchecked MSP Group
		UncheckedMSPGroup = new System.Windows.Forms.ListViewGroup( StringResolver.ResolveString( -924994304 ) );

		// load the package list
		LoadPackageList();

		// make a copy of the mspTable
		m_TempMSPTable = m_MSPTable.Copy();
		
		m_gotoMenuItem.Image = m_ImageList.Images[ StringResolver.ResolveString( -924994207 ) ];
		m_duplicateMenuItem.Image =m_ImageList.Images[ StringResolver.ResolveString( -924994192 ) ];
	}

	private void LoadPackageList()
	{
		m_RemoveButton.Enabled = false;
		m_UndoButton.Enabled = false;
		okButton.Enabled = false;

		ListView.ListViewItemCollection Items = m_PackageList.Items;
		Items.Clear();

		ListViewGroupCollection Groups = m_PackageList.Groups;
		Groups.AddRange( new ListViewGroup[] { CheckedMSPGroup, UncheckedMSPGroup } );

		// Insert each .msp file into the package list
		for( Int32 index = 0; index < GetTable().Rows.Count; index++ )
		{
			DataRow row = GetTable().Rows[ index ];
			Boolean deleted = Convert.ToBoolean( row[ StringResolver.ResolveString( -924994233 ) ] );

			// check to see if row is hidden 
			if( !deleted )
			{						
				string mspPath = row[ StringResolver.ResolveString( -924994214 ) ].ToString();
				bool state = Convert.ToBoolean( row[ StringResolver.ResolveString( -924994389 ) ] );

				//Create a listViewItem and group to place the .msp files into the package list.
				ListViewItem item = m_PackageList.Items.Add( string.Empty );
				item.SubItems.Add( mspPath );										
				
				if( state == true )
				{
					item.Group = CheckedMSPGroup;
				}
				else
				{
					item.Group = UncheckedMSPGroup;
				}
				
				item.ImageKey = StringResolver.ResolveString( -924994370 );
			}					
		}

		// resize the location colume
		if( m_PackageList.Items.Count > 0 )
		{
			m_PackageList.AutoResizeColumn( 1, ColumnHeaderAutoResizeStyle.HeaderSize );
		}
	}

	private void UpdateTempMSPTable()
	{
		for( Int32 index = 0; index < m_PackageList.Items.Count; index++ )
		{
			ListViewItem item = m_PackageList.Items[ index ];

			bool check = false;

			if( item.Checked )
			{
				check = true;
			}

			string path = item.SubItems[ 1 ].Text;
			bool group = true;

			if( item.Group == UncheckedMSPGroup )
			{
				group = false;
			}

			DataRow[] rows = m_MSPTable.Select( StringResolver.ResolveString( -924994381 ) + path.Replace( "'", "''" ) + StringResolver.ResolveString( -924994430 ) );

			int count = rows.Length;
			if( count != 0 && count <= 1 )
			{
				DataRow row = rows[ 0 ];
				row[ StringResolver.ResolveString( -924994233 ) ] = check;
				row[ StringResolver.ResolveString( -924994214 ) ] = path;
				row[ StringResolver.ResolveString( -924994389 ) ] = group;
			}
		}
	}

	private void m_PackageList_SelectedIndexChanged( object sender, EventArgs e )
	{
		if( m_PackageList.SelectedItems.Count == 0 )
		{
			m_RemoveButton.Enabled = false;
			okButton.Enabled = false;
		}
		else
		{
			m_RemoveButton.Enabled = true;

			ListViewItem item = m_PackageList.SelectedItems[ 0 ];

			if( item.Group == CheckedMSPGroup )
			{
				okButton.Enabled = true;
			}
			else
			{
				okButton.Enabled = false;
			}
		}
	}

	private void m_PackageList_ItemChecked( object sender, ItemCheckedEventArgs e )
	{
		if( m_PackageList.CheckedItems.Count == 0 )
		{
			m_UndoButton.Enabled = false;
		}
		else
		{
			m_UndoButton.Enabled = true;
		}
	}

	private void m_PackageList_DoubleClick( object sender, EventArgs e )
	{
	}

	private void m_gotoMenuItem_Click( object sender, EventArgs e )
	{
		try
		{
			Cursor = Cursors.WaitCursor;

			for( int index = 0, count = m_PackageList.SelectedItems.Count; index < count; ++index )
			{
				try
				{
					ListViewItem item = m_PackageList.SelectedItems[ index ];
					string mspPath = item.SubItems[ 1 ].Text;

					FileInfo info = new FileInfo( mspPath );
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

	private void m_duplicateMenuItem_Click( object sender, EventArgs e )
	{
		try
		{
			Cursor = Cursors.WaitCursor;

			UpdateTempMSPTable();
			m_MSPTable = FileListStorage.SaveList( m_MSPTable );
			LoadPackageList();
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

	private void m_RemoveButton_EnabledChanged( object sender, EventArgs e )
	{
		m_gotoMenuItem.Enabled = m_RemoveButton.Enabled;
	}

	private void m_UndoButton_EnabledChanged( object sender, EventArgs e )
	{
		m_duplicateMenuItem.Enabled = m_UndoButton.Enabled;
	}

	/////////////////////////////////////////////
	// virtual methods
	/////////////////////////////////////////////

	protected override bool ValidateSelection()
	{
		if( m_PackageList.SelectedItems.Count == 0 )
		{
			return false;
		}

		m_SelectedPackage = m_PackageList.SelectedItems[ 0 ].SubItems[ 1 ].Text;
		return true;
	}
	
	protected override void OnClosing( System.ComponentModel.CancelEventArgs e )
	{
		bool changesMade = false;
		string query = StringResolver.ResolveString( -924994353 );

		DataRow[] deletedRows = m_MSPTable.Select( string.Format( query, StringResolver.ResolveString( -924994513 ), 
			StringResolver.ResolveString( -924994513 ) ) );
        
		// if greater then 0 d something else don't d anything.
		if( 0 < deletedRows.Length )
		{
			string message = StringResolver.ResolveString( -924994525 );

			if( DialogResult.Yes == ErrorReporter.ShowQuestion( this, message, MessageBoxButtons.YesNo ) )
			{
				for( int index = 0; index < deletedRows.Length; index++ )
				{
					DataRow row = deletedRows[ index ];
					row[ StringResolver.ResolveString( -924994233 ) ] = true;
				}
				
				changesMade = true;
			}
		}

		if( changesMade ) 
		{
			m_MSPTable = FileListStorage.SaveList( m_MSPTable );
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
		this.m_PackageList = new System.Windows.Forms.ListView();
		this.m_StateColumn = new System.Windows.Forms.ColumnHeader();
		this.m_PathColumn = new System.Windows.Forms.ColumnHeader();
		this.m_DescriptionLabel = new System.Windows.Forms.Label();
		this.m_ImageList = new System.Windows.Forms.ImageList( this.components );
		this.m_UndoButton = new System.Windows.Forms.Button();
		this.m_RemoveButton = new System.Windows.Forms.Button();
		this.m_ContextMenu = new System.Windows.Forms.ContextMenuStrip( this.components );
		this.m_gotoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.m_duplicateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
		// m_PackageList
		// 
		this.m_PackageList.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
					| System.Windows.Forms.AnchorStyles.Left )
					| System.Windows.Forms.AnchorStyles.Right ) ) );
		this.m_PackageList.CheckBoxes = true;
		this.m_PackageList.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
			this.m_StateColumn,
			this.m_PathColumn} );
		this.m_PackageList.FullRowSelect = true;
		this.m_PackageList.Location = new System.Drawing.Point( 8, 32 );
		this.m_PackageList.MultiSelect = false;
		this.m_PackageList.Name = StringResolver.ResolveString( -924994464 );
		this.m_PackageList.Size = new System.Drawing.Size( 378, 252 );
		this.m_PackageList.TabIndex = 1;
		this.m_PackageList.UseCompatibleStateImageBehavior = false;
		this.m_PackageList.View = System.Windows.Forms.View.Details;
		this.m_PackageList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler( this.m_PackageList_ItemChecked );
		this.m_PackageList.SelectedIndexChanged += new System.EventHandler( this.m_PackageList_SelectedIndexChanged );
		this.m_PackageList.DoubleClick += new System.EventHandler( this.m_PackageList_DoubleClick );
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
		// m_UndoButton
		// 
		this.m_UndoButton.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
		this.m_UndoButton.Location = new System.Drawing.Point( 262, 288 );
		this.m_UndoButton.Name = StringResolver.ResolveString( -924994669 );
		this.m_UndoButton.Size = new System.Drawing.Size( 124, 28 );
		this.m_UndoButton.TabIndex = 3;
		this.m_UndoButton.Text = StringResolver.ResolveString( -924994589 );
		this.m_UndoButton.UseVisualStyleBackColor = true;
		this.m_UndoButton.Click += new System.EventHandler( this.m_duplicateMenuItem_Click );
		// 
		// m_RemoveButton
		// 
		this.m_RemoveButton.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
		this.m_RemoveButton.Location = new System.Drawing.Point( 8, 288 );
		this.m_RemoveButton.Name = StringResolver.ResolveString( -924994618 );
		this.m_RemoveButton.Size = new System.Drawing.Size( 124, 28 );
		this.m_RemoveButton.TabIndex = 2;
		this.m_RemoveButton.Text = StringResolver.ResolveString( -924994606 );
		this.m_RemoveButton.UseVisualStyleBackColor = true;
		this.m_RemoveButton.Click += new System.EventHandler( this.m_gotoMenuItem_Click );
		// 
		// m_ContextMenu
		// 
		this.m_ContextMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
			this.m_gotoMenuItem,
			this.m_duplicateMenuItem} );
		this.m_ContextMenu.Name = StringResolver.ResolveString( -924994807 );
		this.m_ContextMenu.Size = new System.Drawing.Size( 252, 48 );
		// 
		// m_gotoMenuItem
		// 
		this.m_gotoMenuItem.Name = StringResolver.ResolveString( -924994794 );
		this.m_gotoMenuItem.ShortcutKeys = ( ( System.Windows.Forms.Keys )( ( System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F ) ) );
		this.m_gotoMenuItem.Size = new System.Drawing.Size( 251, 22 );
		this.m_gotoMenuItem.Text = StringResolver.ResolveString( -924994691 );
		// 
		// m_duplicateMenuItem
		// 
		this.m_duplicateMenuItem.Name = StringResolver.ResolveString( -924994750 );
		this.m_duplicateMenuItem.ShortcutKeyDisplayString = string.Empty;
		this.m_duplicateMenuItem.ShortcutKeys = ( ( System.Windows.Forms.Keys )( ( System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D ) ) );
		this.m_duplicateMenuItem.Size = new System.Drawing.Size( 251, 22 );
		this.m_duplicateMenuItem.Text = StringResolver.ResolveString( -924994899 );
		// 
		// FileListDialog
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size( 394, 368 );
		this.Controls.Add( this.m_RemoveButton );
		this.Controls.Add( this.m_UndoButton );
		this.Controls.Add( this.m_PackageList );
		this.Controls.Add( this.m_DescriptionLabel );
		this.Name = StringResolver.ResolveString( -924994932 );
		this.Text = StringResolver.ResolveString( -924994913 );
		this.Controls.SetChildIndex( this.m_DescriptionLabel, 0 );
		this.Controls.SetChildIndex( this.m_PackageList, 0 );
		this.Controls.SetChildIndex( this.m_UndoButton, 0 );
		this.Controls.SetChildIndex( this.okButton, 0 );
		this.Controls.SetChildIndex( this.cancelButton, 0 );
		this.Controls.SetChildIndex( this.divider, 0 );
		this.Controls.SetChildIndex( this.m_RemoveButton, 0 );
		this.m_ContextMenu.ResumeLayout( false );
		this.ResumeLayout( false );
	}
}
