/*
 * Shows the rows of a DataTable that belong to one owner id as a single-column list sorted by
 * name. The user can add, rename and delete entries through a toolbar, a context menu and in-place
 * label editing. Each list item's Tag holds its DataRow, so renames are written straight back into
 * the table. Setting the table or the owner id rebuilds the list and then refreshes which commands
 * are enabled. Selection changes reach subscribers through ItemSelected or SelectionCleared, and
 * renames through NameChanged.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

public sealed class ItemBrowserControl : UserControl
{
	/// <summary>
	/// Column names are resolved once when the type loads; every table read, filter and new row in
	/// this class goes through these fields.
	/// </summary>
	private static readonly string ColumnOwnerId		= StringResolver.ResolveString(-924975745);
	private static readonly string ColumnUniqueId	= StringResolver.ResolveString(-924995185);
	private static readonly string ColumnName		= StringResolver.ResolveString(-924995162);
	private static readonly string ColumnOrder		= StringResolver.ResolveString(-924995141);
	private static readonly string ColumnBody	= StringResolver.ResolveString(-924975796);
	private static readonly string DefaultItemName	= StringResolver.ResolveString(-924975779);

	/// <summary>
	/// Source table; null leaves the list empty. Every list item's Tag points to one of its rows,
	/// and the handlers cast Tag back to DataRow.
	/// </summary>
	private DataTable			table	= null;
	/// <summary>
	/// Owner whose rows are listed; an empty string shows nothing. AddItem also stamps this value
	/// onto each row it creates.
	/// </summary>
	private string				ownerId	= string.Empty;
	private bool				readOnly	= false;

	/// <summary>
	/// The events are private and reached only through the Add/Remove methods below; each one is
	/// raised only when it has subscribers.
	/// </summary>
	private event ItemSelectedEventHandler		ItemSelected;
	private event EventHandler				SelectionCleared;
	private event NameChangedEventHandler			NameChanged;

	private IContainer				components = null;
	private ResultListView			category;
	private ColumnHeader			category_column;
	private ToolStrip				toolstrip;
	private ToolStripSeparator		toolbar_separator;
	private ToolStripButton			toolbar_category_add;
	private ToolStripButton			toolbar_category_del;
	private ToolStripButton			toolbar_category_rename;
	private ImageList				action_icon_images;
	private ContextMenuStrip		list_action_menu;
	private ToolStripMenuItem		category_new;
	private ToolStripMenuItem		category_rename;
	private ToolStripMenuItem		category_delete;
	private ImageList				list_icon_images;
	private SectionHeader			section_header;

	internal void AddItemSelected(ItemSelectedEventHandler handler)
	{
		this.ItemSelected += handler;
	}

	internal void RemoveItemSelected(ItemSelectedEventHandler handler)
	{
		this.ItemSelected -= handler;
	}

	internal void AddSelectionCleared(EventHandler handler)
	{
		this.SelectionCleared += handler;
	}

	internal void RemoveSelectionCleared(EventHandler handler)
	{
		this.SelectionCleared -= handler;
	}

	internal void AddNameChanged(NameChangedEventHandler handler)
	{
		this.NameChanged += handler;
	}

	internal void RemoveNameChanged(NameChangedEventHandler handler)
	{
		this.NameChanged -= handler;
	}

	internal DataTable GetDataTable()
	{
		return this.table;
	}

	/// <summary>
	/// Replacing the table rebuilds the list, which also clears the selection, so SwitchEditMenu
	/// must run afterwards to disable rename and delete.
	/// </summary>
	internal void SetDataTable(DataTable value)
	{
		this.table = value;

		this.SearchingDataTable();
		this.SwitchEditMenu();
	}

	internal string GetOwnerId()
	{
		return this.ownerId;
	}

	/// <summary>
	/// Uses the same rebuild-then-refresh order as SetDataTable; the new id becomes the filter
	/// value.
	/// </summary>
	internal void SetOwnerId(string value)
	{
		this.ownerId = value;

		this.SearchingDataTable();
		this.SwitchEditMenu();
	}

	internal ResultListView GetListView()
	{
		return this.category;
	}

	internal ToolStrip GetToolStrip()
	{
		return this.toolstrip;
	}

	internal bool IsReadOnly()
	{
		return this.readOnly;
	}

	/// <summary>
	/// Disabling the toolbar and the context menu blocks the add, rename and delete commands that
	/// those two controls carry.
	/// </summary>
	internal void SetReadOnly(bool value)
	{
		this.readOnly = value;
		if (this.readOnly)
		{
			this.toolstrip.Enabled		= false;
			this.list_action_menu.Enabled	= false;
		}
		else
		{
			this.toolstrip.Enabled		= true;
			this.list_action_menu.Enabled	= true;
		}
	}

	/// <summary>
	/// Overrides some designer settings, including hiding the header, which makes
	/// category_SelectedIndexChanged re-fit the column. Menu items and toolbar buttons share the
	/// same three click handlers, so both routes behave the same way.
	/// </summary>
	public ItemBrowserControl()
	{
		this.InitializeComponent();

		this.category.Dock			= DockStyle.Fill;
		this.toolstrip.RenderMode	= ToolStripRenderMode.System;
		this.list_action_menu.RenderMode	= ToolStripRenderMode.System;

		this.category.HeaderStyle			= ColumnHeaderStyle.None;
		this.category.FullRowSelect			= true;
		this.category.SmallImageList		= list_icon_images;
		this.category.ContextMenuStrip		= list_action_menu;
		this.category.SelectedIndexChanged	+= new EventHandler(this.category_SelectedIndexChanged);
		this.category.AddItemInserted(new ItemEventHandler(this.category_ItemInserted));
		this.category.AddEditRequested(new EditRequestEventHandler(this.category_EditRequested));
		this.category.AddItemRenamed(new TextEventHandler(this.category_ItemRenamed));

		this.category_new.Click			+= new EventHandler(this.category_new_Click);
		this.category_rename.Click			+= new EventHandler(this.category_rename_Click);
		this.category_delete.Click			+= new EventHandler(this.category_delete_Click);
		this.toolbar_category_add.Click		+= new EventHandler(this.category_new_Click);
		this.toolbar_category_rename.Click	+= new EventHandler(this.category_rename_Click);
		this.toolbar_category_del.Click		+= new EventHandler(this.category_delete_Click);

		this.list_action_menu.Opening		+= new CancelEventHandler(this.list_action_menu_Opening);
		this.Load							+= new EventHandler(this.ItemBrowserControl_Load);
	}

	/// <summary>
	/// Skipped in the designer. Icons are looked up by the key names assigned in
	/// InitializeComponent, so changing a key there leaves the matching image null here.
	/// </summary>
	private void ItemBrowserControl_Load(object sender, EventArgs e)
	{
		if (this.DesignMode)
		{
			return;
		}

		this.category.View	= View.Details;
		this.category_new.Image	= action_icon_images.Images["status_online.ico"];
		this.category_rename.Image	= action_icon_images.Images["status_away.ico"];
		this.category_delete.Image	= action_icon_images.Images["appoint_manage.ico"];
		this.toolbar_category_add.Image	= action_icon_images.Images["status_online.ico"];
		this.toolbar_category_rename.Image	= action_icon_images.Images["status_away.ico"];
		this.toolbar_category_del.Image	= action_icon_images.Images["appoint_manage.ico"];

		this.SwitchEditMenu();
	}

	/// <summary>
	/// Clears only the list rows; unlike ClearAll, it leaves the table untouched and does not
	/// refresh command states.
	/// </summary>
	internal void ClearItems()
	{
		this.category.Items.Clear();
	}

	internal void ClearAll()
	{
		this.category.Items.Clear();
		this.SwitchEditMenu();
	}

	/// <summary>
	/// Rebuilds the list from scratch. It clears the list, then adds one item per matching row in
	/// name order, but only when a table and a non-empty owner id both exist. The try/finally pairs
	/// BeginUpdate with EndUpdate, so redraw resumes even on the early returns.
	/// </summary>
	private void SearchingDataTable()
	{
		string filter = string.Empty;
		string sorted = "";
		DataRow[] rows = null;
		ListViewItem item = null;

		try
		{
			this.category.BeginUpdate();

			this.ClearItems();

			if (this.table == null)
			{
				return;
			}

			if (this.ownerId.Length == 0)
			{
				return;
			}

			// Single quotes are doubled so the id stays one string literal in the DataTable filter
			// expression; for example, owner O'Neil becomes the filter value 'O''Neil'.
			filter = ColumnOwnerId + " = '" + this.ownerId.Replace("'", "''") + "'";
			sorted = ColumnName;

			rows = this.table.Select(filter, sorted);
			foreach (DataRow row in rows)
			{
				string body	= row[ColumnBody].ToString();
				string name	= row[ColumnName     ].ToString();

				item = this.category.AddRow(false, new string[] { name });

				// Selection, rename and the edit handlers all read this row reference back from
				// Tag.
				item.Tag = row;
				item.ImageIndex = 0;
			}

			this.category.AutoResize();
		}
		finally
		{
			this.category.EndUpdate();
		}
	}

	/// <summary>
	/// Refreshes command states first. It then reports the first selected item with its name
	/// (MultiSelect is off, so there is at most one), or raises SelectionCleared when nothing is
	/// selected. Exceptions from subscribers are shown to the user rather than passed on.
	/// </summary>
	private void category_SelectedIndexChanged(object sender, EventArgs e)
	{
		try
		{
			this.Cursor	= Cursors.WaitCursor;

			this.SwitchEditMenu();

			if (0 < this.category.SelectedItems.Count)
			{
				ListViewItem selectedItem = this.category.SelectedItems[0];
				DataRow selectedRow = (DataRow)selectedItem.Tag;

				string name	= selectedRow[ColumnName].ToString();
				string body	= selectedRow[ColumnBody].ToString();
				
				if (this.ItemSelected != null)
				{
					ItemSelectedEventArgs args = new ItemSelectedEventArgs();
					args.SetName(name);
					args.SetItem(selectedItem);

					this.ItemSelected.Invoke(this, args);
				}
			}
			else
			{
				if (this.SelectionCleared != null)
				{
					this.SelectionCleared.Invoke(this, e);
				}
			}
			
			// The constructor hides the header, so this normally runs and re-fits the single
			// column.
			if (this.category.HeaderStyle == ColumnHeaderStyle.None)
			{
				this.category.AutoResize();
			}
		}
		catch (Exception ex)
		{
			ErrorReporter.ShowError(this, ex);
		}
		finally
		{
			this.Cursor	= Cursors.Default;
		}
	}

	/// <summary>
	/// Creates a row with the default name and opens in-place editing on it at once; editing works
	/// because the designer turns LabelEdit on.
	/// </summary>
	private void category_new_Click(object sender, EventArgs e)
	{
		try
		{
			this.Cursor	= Cursors.WaitCursor;
			ListViewItem item = this.AddNewItem();
			item.BeginEdit();
		}
		catch (Exception exception)
		{
			ErrorReporter.ShowError(this, exception);
		}
		finally
		{
			this.Cursor	= Cursors.Default;
		}
	}

	private void category_rename_Click(object sender, EventArgs e)
	{
		try
		{
			this.Cursor	= Cursors.WaitCursor;
			this.RenameSelectedItem();
		}
		catch (Exception exception)
		{
			ErrorReporter.ShowError(this, exception);
		}
		finally
		{
			this.Cursor	= Cursors.Default;
		}
	}

	private void category_delete_Click(object sender, EventArgs e)
	{
		try
		{
			this.Cursor	= Cursors.WaitCursor;
			this.DeleteSelectedItem();
		}
		catch (Exception exception)
		{
			ErrorReporter.ShowError(this, exception);
		}
		finally
		{
			this.Cursor	= Cursors.Default;
		}
	}

	internal ListViewItem AddNewItem()
	{
		return this.AddItem(DefaultItemName);
	}

	/// <summary>
	/// Adds a row for the current owner with a fresh unique id. Its order value is one past the
	/// value in the first row of the order-sorted table. A matching list item is then appended,
	/// selected and focused. The order scan covers the whole table, not just this owner's rows.
	/// </summary>
	internal ListViewItem AddItem(string value)
	{
		try
		{
			this.category.BeginUpdate();

			string id = ErrorReporter.CreateUniqueID(this.table, ColumnUniqueId);
			string orderSort = ColumnOrder + StringResolver.ResolveString(-924995284);
			DataRow[] rows = this.table.Select(string.Empty, orderSort);
			int order = 0;

			// An empty table or an unparsable value leaves order at 0, so the new row gets 1; a
			// first row holding 7 gives 8.
			if (0 < rows.Length)
			{
				string lastOrder = rows[0][ColumnOrder].ToString();
				int.TryParse(lastOrder, out order);
			}
			order++;

			DataRow row = this.table.NewRow();
			row[ColumnOwnerId ] = this.ownerId;
			row[ColumnUniqueId] = id;
			row[ColumnName    ] = value;
			row[ColumnOrder	  ] = order;
			this.table.Rows.Add(row);

			// The item is appended directly instead of re-running SearchingDataTable, so it sits
			// at the end rather than in name order until the next rebuild.
			ListViewItem item = this.category.Items.Add(value);
			item.Tag = row;
			item.ImageIndex = 0;

			this.category.AutoResize();

			// Selecting the item can raise SelectedIndexChanged, which refreshes command states
			// and notifies ItemSelected subscribers.
			item.Selected = true;
			item.Focused = true;

			return item;
		}
		finally
		{
			this.category.EndUpdate();
		}
	}

	/// <summary>
	/// Edits the selected item's name in a dialog seeded with the current name. Returns false when
	/// nothing is selected or the dialog is cancelled. Otherwise it updates the list text and the
	/// row together, re-fits the column and raises NameChanged.
	/// </summary>
	internal bool RenameSelectedItem()
	{
		NameChangedEventArgs args = null;

		try
		{
			if (this.category.SelectedItems.Count == 0)
			{
				return false;
			}

			this.category.BeginUpdate();

			ListViewItem item = this.category.SelectedItems[0];
			DataRow row = (DataRow)item.Tag;
			string name = row[ColumnName].ToString();

			EditorDialog dialog = new EditorDialog();
			dialog.Text = "ﾀﾌｸｧﾀｸｷﾎ ¹≒ﾊﾂﾇﾏｰﾚｽﾀｴﾏｱ昧・";
			dialog.Caption(name);
			// The dialog is disposed on both the cancel path and the accept path.
			if (DialogResult.Cancel == dialog.ShowDialog(this))
			{
				dialog.Dispose();
				return false;
			}

			name = dialog.Caption();
			dialog.Dispose();
			item.Text = name;
			row[ColumnName] = name;

			this.category.AutoResize();

			if (this.NameChanged != null)
			{
				args = new NameChangedEventArgs();
				args.SetNewName(name);
				this.NameChanged.Invoke(this, args);
			}

			return true;
		}
		finally
		{
			this.category.EndUpdate();
		}
	}

	/// <summary>
	/// Rename and delete, on both the context menu and the toolbar, need a selected item. Add is
	/// never touched here and is governed only by SetReadOnly.
	/// </summary>
	private void SwitchEditMenu()
	{
		if (this.category.SelectedItems.Count == 0)
		{
			this.category_rename.Enabled = false;
			this.category_delete.Enabled = false;
			this.toolbar_category_rename.Enabled = false;
			this.toolbar_category_del.Enabled = false;
		}
		else
		{
			this.category_rename.Enabled = true;
			this.category_delete.Enabled = true;
			this.toolbar_category_rename.Enabled = true;
			this.toolbar_category_del.Enabled = true;
		}
	}

	/// <summary>
	/// Removes only the first selected item; with no selection it does nothing.
	/// </summary>
	private void DeleteSelectedItem()
	{
		if (this.category.SelectedItems.Count == 0)
		{
			return;
		}

		ListViewItem item = this.category.SelectedItems[0];

		this.category.RemoveItem(item, true);
	}

	/// <summary>
	/// Re-checks command states each time the context menu opens, because the selection may have
	/// changed since the last refresh.
	/// </summary>
	private void list_action_menu_Opening(object sender, CancelEventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.SwitchEditMenu();
		}
		catch (Exception exception)
		{
			ErrorReporter.ShowError(this, exception);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	private void category_ItemInserted(object sender, ItemEventArgs e)
	{
		try
		{
			this.Cursor	= Cursors.WaitCursor;
		}
		catch (Exception ex)
		{
			ErrorReporter.ShowError(this, ex);
		}
		finally
		{
			this.Cursor	= Cursors.Default;
		}
	}

	private void category_EditRequested(object sender, EditRequestEventArgs e)
	{
		try
		{
			this.Cursor	= Cursors.WaitCursor;
			this.DeleteSelectedItem();
		}
		catch (Exception ex)
		{
			ErrorReporter.ShowError(this, ex);
		}
		finally
		{
			this.Cursor	= Cursors.Default;
		}
	}

	/// <summary>
	/// Handles in-place label edits: writes the new text into the row behind the focused item and
	/// raises NameChanged with that text.
	/// </summary>
	private void category_ItemRenamed(object sender, TextEventArgs e)
	{
		try
		{
			this.Cursor	= Cursors.WaitCursor;
			((DataRow)this.category.FocusedItem.Tag)[ColumnName] = e.GetText();

			if (this.NameChanged != null)
			{
				NameChangedEventArgs args = new NameChangedEventArgs();
				args.SetNewName(e.GetText());
				this.NameChanged.Invoke(this, args);
			}
		}
		catch (Exception exception)
		{
			ErrorReporter.ShowError(this, exception);
		}
		finally
		{
			this.Cursor	= Cursors.Default;
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the child controls. The constructor and Load later override the header style, view
	/// and menu icons set here. The icon key names given to action_icon_images are the keys Load
	/// uses to fetch the images.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(ItemBrowserControl));
		this.category = new ResultListView();
		this.category_column = new ColumnHeader();
		this.toolstrip = new ToolStrip();
		this.toolbar_separator = new ToolStripSeparator();
		this.toolbar_category_add = new ToolStripButton();
		this.toolbar_category_rename = new ToolStripButton();
		this.toolbar_category_del = new ToolStripButton();
		this.action_icon_images = new ImageList(this.components);
		this.list_action_menu = new ContextMenuStrip(this.components);
		this.category_new = new ToolStripMenuItem();
		this.category_rename = new ToolStripMenuItem();
		this.category_delete = new ToolStripMenuItem();
		this.list_icon_images = new ImageList(this.components);
		this.section_header = new SectionHeader();
		this.toolstrip.SuspendLayout();
		this.list_action_menu.SuspendLayout();
		this.SuspendLayout();

		this.category.Columns.AddRange(new ColumnHeader[] { this.category_column });
		this.category.HeaderStyle = ColumnHeaderStyle.Nonclickable;
		this.category.HideSelection = false;
		this.category.LabelEdit = true;
		this.category.Location = new Point(4, 64);
		this.category.MultiSelect = false;
		this.category.Name = StringResolver.ResolveString(-924991880);
		this.category.Size = new Size(132, 133);
		this.category.TabIndex = 9;
		this.category.UseCompatibleStateImageBehavior = false;
		this.category.View = View.Details;

		this.category_column.Text = StringResolver.ResolveString(-924991931);

		this.toolstrip.GripStyle = ToolStripGripStyle.Hidden;
		this.toolstrip.Items.AddRange(new ToolStripItem[] {
			this.toolbar_separator,
			this.toolbar_category_add,
			this.toolbar_category_rename,
			this.toolbar_category_del });
		this.toolstrip.Location = new Point(0, 24);
		this.toolstrip.Name = StringResolver.ResolveString(-924995277);
		this.toolstrip.RenderMode = ToolStripRenderMode.System;
		this.toolstrip.Size = new Size(183, 25);
		this.toolstrip.TabIndex = 10;
		this.toolstrip.Text = StringResolver.ResolveString(-924992716);

		this.toolbar_separator.Name = StringResolver.ResolveString(-924995334);
		this.toolbar_separator.Size = new Size(6, 25);

		this.toolbar_category_add.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.toolbar_category_add.Image = (Image)resources.GetObject(StringResolver.ResolveString(-924995226));
		this.toolbar_category_add.ImageTransparentColor = Color.Magenta;
		this.toolbar_category_add.Name = StringResolver.ResolveString(-924995214);
		this.toolbar_category_add.Size = new Size(23, 22);
		this.toolbar_category_add.Text = StringResolver.ResolveString(-924995264);

		this.toolbar_category_rename.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.toolbar_category_rename.Image = (Image)resources.GetObject(StringResolver.ResolveString(-924995243));
		this.toolbar_category_rename.ImageTransparentColor = Color.Magenta;
		this.toolbar_category_rename.Name = StringResolver.ResolveString(-924995396);
		this.toolbar_category_rename.Size = new Size(23, 22);
		this.toolbar_category_rename.Text = StringResolver.ResolveString(-924995447);

		this.toolbar_category_del.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.toolbar_category_del.Image = (Image)resources.GetObject(StringResolver.ResolveString(-924995454));
		this.toolbar_category_del.ImageTransparentColor = Color.Magenta;
		this.toolbar_category_del.Name = StringResolver.ResolveString(-924995349);
		this.toolbar_category_del.Size = new Size(23, 22);
		this.toolbar_category_del.Text = StringResolver.ResolveString(-924994447);

		this.action_icon_images.ImageStream = (ImageListStreamer)resources.GetObject(StringResolver.ResolveString(-924994673));
		this.action_icon_images.TransparentColor = Color.Transparent;
		this.action_icon_images.Images.SetKeyName(0, "status_online.ico");
		this.action_icon_images.Images.SetKeyName(1, "status_away.ico");
		this.action_icon_images.Images.SetKeyName(2, "appoint_manage.ico");
		this.action_icon_images.Images.SetKeyName(3, StringResolver.ResolveString(-924995096));
		this.action_icon_images.Images.SetKeyName(4, StringResolver.ResolveString(-924995101));
		this.action_icon_images.Images.SetKeyName(5, StringResolver.ResolveString(-924995084));

		this.list_action_menu.Items.AddRange(new ToolStripItem[] {
			this.category_new,
			this.category_rename,
			this.category_delete });
		this.list_action_menu.Name = StringResolver.ResolveString(-924994807);
		this.list_action_menu.Size = new Size(178, 92);

		this.category_new.Name = StringResolver.ResolveString(-924991695);
		this.category_new.ShortcutKeys = Keys.Control | Keys.N;
		this.category_new.Size = new Size(177, 22);
		this.category_new.Text = StringResolver.ResolveString(-924991737);

		this.category_rename.Name = StringResolver.ResolveString(-924991728);
		this.category_rename.ShortcutKeys = Keys.Control | Keys.R;
		this.category_rename.Size = new Size(177, 22);
		this.category_rename.Text = StringResolver.ResolveString(-924991619);

		this.category_delete.Name = StringResolver.ResolveString(-924994750);
		this.category_delete.ShortcutKeyDisplayString = StringResolver.ResolveString(-924991676);
		this.category_delete.Size = new Size(177, 22);
		this.category_delete.Text = StringResolver.ResolveString(-924991650);

		this.list_icon_images.ImageStream = (ImageListStreamer)resources.GetObject(StringResolver.ResolveString(-924975961));
		this.list_icon_images.TransparentColor = Color.Transparent;
		this.list_icon_images.Images.SetKeyName(0, StringResolver.ResolveString(-924975994));

		this.section_header.BackColor = Color.SlateGray;
		this.section_header.Dock = DockStyle.Top;
		this.section_header.ForeColor = Color.White;
		this.section_header.Location = new Point(0, 0);
		this.section_header.Name = StringResolver.ResolveString(-924991906);
		this.section_header.ShowBottomBar(true);
		this.section_header.ShowLeftBar(true);
		this.section_header.ShowRightBar(true);
		this.section_header.Size = new Size(183, 24);
		this.section_header.TabIndex = 0;
		this.section_header.TabStop = false;
		this.section_header.Title(StringResolver.ResolveString(-925002079));

		this.AutoScaleDimensions = new SizeF(6f, 12f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.Controls.Add(this.category);
		this.Controls.Add(this.toolstrip);
		this.Controls.Add(this.section_header);
		this.Name = StringResolver.ResolveString(-924975973);
		this.Size = new Size(183, 234);
		this.toolstrip.ResumeLayout(false);
		this.toolstrip.PerformLayout();
		this.list_action_menu.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
