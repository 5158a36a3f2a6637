/*
 * Runs a master/detail editor over two DataTables. A selection in the master list passes that
 * row's id to the detail list as an owner filter. Selecting a detail item loads its name and body
 * into the header and the text box. Every edit in the text box is then written back into the body
 * column of _selectedRow. Removing a master item deletes the detail rows that carry its id, and a
 * print request builds a PrintPreviewForm from the current selection. _pauseTextEvents keeps text
 * set by code from being written back as if it were an edit.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

public sealed partial class PageBrowserControl : UserControl {
	private DataTable _masterTable;
	private DataTable _detailTable;
	/// <summary>
	/// The detail row that edits are written to. It is null when no detail item is selected, and
	/// then edits stay only in the text box.
	/// </summary>
	private DataRow _selectedRow;
	private int _leftSplitPosition;
	private int _rightSplitPosition;
	/// <summary>
	/// True only while LoadBodyData assigns text, so the TextChanged handler does not write loaded
	/// text back into a row.
	/// </summary>
	private bool _pauseTextEvents;

	/// <summary>
	/// COLUMN_ID and COLUMN_NAME are read from master rows. COLUMN_NAME and COLUMN_BODY are read
	/// from detail rows. COLUMN_OWNER_ID links a detail row to its master's id.
	/// </summary>
	private static readonly string COLUMN_OWNER_ID = StringResolver.ResolveString(-924975745);
	private static readonly string COLUMN_ID = StringResolver.ResolveString(-924995185);
	private static readonly string COLUMN_NAME = StringResolver.ResolveString(-924995162);
	private static readonly string COLUMN_BODY = StringResolver.ResolveString(-924975796);

	//Data Source Table related members.
	public DataTable MasterTable
	{
		get
		{
			return _masterTable;
		}
		set
		{
			// Setting the table also hands it to the master list, so assigning a new table rebinds
			// the list. DetailTable works the same way.
			_masterTable = value;
			_masterList.SetDataTable(_masterTable);
		}
	}

	public DataTable DetailTable
	{
		get
		{
			return _detailTable;
		}
		set
		{
			_detailTable = value;
			_detailList.SetDataTable(_detailTable);
		}
	}

	internal DataRow SelectedRow
	{
		get
		{
			return _selectedRow;
		}
		set
		{
			_selectedRow = value;
		}
	}

	internal int LeftSplitPosition
	{
		get
		{
			// Reads the live SplitterDistance, so the value reflects any splitter drag by the
			// user, not just the last value set.
			_leftSplitPosition = _leftSplit.SplitterDistance;
			return _leftSplitPosition;
		}
		set
		{
			_leftSplitPosition = value;
			// SplitContainer throws ArgumentOutOfRangeException for a distance outside its allowed
			// range, and that exception reaches the caller.
			this._leftSplit.SplitterDistance = this._leftSplitPosition;
		}
	}

	internal int RightSplitPosition
	{
		get
		{
			_rightSplitPosition = _rightSplit.SplitterDistance;
			return _rightSplitPosition;
		}
		set
		{
			_rightSplitPosition = value;
			this._rightSplit.SplitterDistance = this._rightSplitPosition;
		}
	}

	//UI interaction methods.
	private void PageBrowserControl_Load(object sender, System.EventArgs e)
	{
		// Skips list and body setup when the control is hosted in the designer.
		if (this.DesignMode)
		{
			return;
		}

		try {
			//Prepare the Body controls to be empty.
			_detailList.ClearItems();
			_detailList.SetReadOnly(true);
			ResetBodySelection();

			//Blank out the Body's text.
			_bodyTextBox.Enabled = false;
		} catch (Exception ex) {
			ErrorReporter.ShowError(this, ex);
		}
	}

	private void _masterList_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		try {
			this.Cursor = Cursors.WaitCursor;

			//Check if we need to ignore these changes. If so, quit.
			if (_masterList.IsLoading())
			{
				// Returning inside try still runs finally, so the wait cursor is restored.
				return;
			}

			this.Cursor = Cursors.WaitCursor;
			// With no master selection the view returns to the same empty state that Load sets up.
			if (_masterList.GetListView().SelectedItems.Count == 0)
			{
				_detailList.ClearItems();
				_detailList.SetReadOnly(true);

				ResetBodySelection();

				//Clear the body control, and prepare it for a switch to a new selection.
				_bodyTextBox.Enabled = false;
				return;
			}

			//Filter the detail list by the selected item.
			ListViewItem masterItem = _masterList.GetListView().SelectedItems[0];
			// Each list item's Tag holds its DataRow. A Tag of another type throws
			// InvalidCastException, which the catch below reports.
			DataRow masterRow = (DataRow)masterItem.Tag;
			string masterId = masterRow[COLUMN_ID].ToString();

			// The detail list is filtered by the master's id and becomes editable.
			_detailList.SetOwnerId(masterId);
			_detailList.SetReadOnly(false);

			// The body is enabled only if a detail item is still selected after filtering.
			if (_detailList.GetListView().SelectedItems.Count == 0)
			{
				_bodyTextBox.Enabled = false;
			}
			else
			{
				_bodyTextBox.Enabled = true;
			}
		} catch (Exception ex) {
			ErrorReporter.ShowError(this, ex);
		} finally {
			this.Cursor = Cursors.Default;
		}
	}

	private void _masterList_ItemRemoved(object sender, SearchArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;

			//Cycle through the data table and clear it of any reference to this item.
			string removedId = e.GetSearchText();
			// Doubling single quotes escapes them inside a DataColumn expression string literal,
			// so an id ab'c becomes ab''c. A null id becomes an empty string.
			string filter = COLUMN_OWNER_ID + StringResolver.ResolveString(-924975956) + (removedId ?? string.Empty).Replace("'", "''") + StringResolver.ResolveString(-924994430);

			DataRow[] selectedRows;
			selectedRows = this._detailTable.Select(filter);
			// Select returns an array separate from Rows, so removing rows from the table does not
			// disturb the loop. If _detailTable is null, the resulting exception is reported by
			// the catch.
			for (int intIndex = selectedRows.Length - 1; intIndex >= 0; intIndex--)
			{
				this._detailTable.Rows.Remove(selectedRows[intIndex]);
			}
		}
		catch (Exception ex)
		{
			ErrorReporter.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	private void _detailList_ItemSelected(object sender, ItemSelectedEventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			ListViewItem detailItem = e.GetItem();
			DataRow detailRow = (DataRow)detailItem.Tag;
			// Set before loading, so later edits in the text box are stored in this row.
			_selectedRow = detailRow;

			//Determine the name and the body text to load.
			string detailName = detailRow[COLUMN_NAME].ToString();
			string bodyText = detailRow[COLUMN_BODY].ToString();

			LoadBodyData(detailName, bodyText);
			_bodyTextBox.Enabled = true;
		}
		catch (Exception ex)
		{
			ErrorReporter.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	private void _detailList_SelectionCleared(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;

			//Clear the selected row.
			_selectedRow = null;
			ResetBodySelection();

			//Clear the body control, and prepare it for a switch to a new selection.
			_bodyTextBox.Enabled = false;
		}
		catch (Exception ex)
		{
			ErrorReporter.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	private void _detailList_NameChanged(object sender, NameChangedEventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			string newName = e.GetNewName();
			// Only the header text box is updated; this handler does not write the new name to any
			// row.
			detailNameTextBox.Text = newName;
		}
		catch (Exception ex)
		{
			ErrorReporter.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	private void _bodyTextBox_TextChanged(object sender, EventArgs e)
	{
		//Prevent this event from occuring in special cases.
		if (_pauseTextEvents) { return; }

		// Every text change copies the whole text into the selected row's body column.
		try {
			this.Cursor = Cursors.WaitCursor;
			UpdateMessageBody();
		} catch (Exception ex) {
			ErrorReporter.ShowError(this, ex);
		} finally {
			this.Cursor = Cursors.Default;
		}
	}

	private void _bodyTextBox_PrintRequested(object sender, System.EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			// Printing needs both a master and a detail selection; otherwise it returns without
			// any message.
			if (_masterList.GetListView().SelectedItems.Count == 0)
			{
				return;
			}

			if (_detailList.GetListView().SelectedItems.Count == 0)
			{
				return;
			}

			//Get the name of the selected master item.
			ListViewItem masterItem = _masterList.GetListView().SelectedItems[0];
			DataRow masterRow = (DataRow)masterItem.Tag;
			string masterName = masterRow[COLUMN_NAME].ToString();

			//Get the name of the selected detail item, and the body.
			ListViewItem detailItem = _detailList.GetListView().SelectedItems[0];
			DataRow detailRow = (DataRow)detailItem.Tag;
			string detailName = detailRow[COLUMN_NAME].ToString();
			// Uses the text box's current text rather than reading the row.
			string bodyText = _bodyTextBox.Text;

			//Prepare the page and show it.
			PreparePrintPreview(masterName, detailName, bodyText);
			// Modal. The form stays referenced until the next print replaces it or the control is
			// disposed.
			_pageRenderer.ShowDialog(this);
		}
		catch (Exception ex)
		{
			ErrorReporter.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	//Storyboarding subroutines.
	private void ResetBodySelection()
	{
		// Clearing the row first means edits are not stored until a new detail item is selected;
		// the header is hidden.
		_selectedRow = null;
		LoadBodyData(string.Empty, string.Empty, false);
	}

	private void LoadBodyData(string detailName, string bodyText)
	{
		LoadBodyData(detailName, bodyText, true);
	}

	private void LoadBodyData(string detailName, string bodyText, bool showHeader)
	{
		// finally resets the flag even if an assignment throws; otherwise every later edit would
		// be ignored.
		try
		{
			//Pause all events.
			_pauseTextEvents = true;

			//Load the data into the text boxes.
			detailNameTextBox.Text = detailName;
			_bodyTextBox.Text = bodyText;
			// Records the loaded text as the text box's starting undo text.
			_bodyTextBox.StartUndoRedoText = bodyText;

			//Display the header only if requested.
			_lblDestination.Visible = showHeader;
			detailNameTextBox.Visible = showHeader;
		}
		finally
		{
			//Resume all events.
			_pauseTextEvents = false;
		}
	}

	private void UpdateMessageBody()
	{
		if (_selectedRow != null)
		{
			string bodyText = _bodyTextBox.Text;
			_selectedRow[COLUMN_BODY] = bodyText;
		}
	}

	private void PreparePrintPreview(string masterName, string detailName, string bodyText)
	{
		// Disposes the previous preview form, so at most one is held at a time.
		if (_pageRenderer != null)
		{
			_pageRenderer.Dispose();
		}
		_pageRenderer = new PrintPreviewForm();

		// Uses the same font key as the body text box, at 9 points.
		_pageRenderer.SetBodyFont(new Font(StringResolver.ResolveString(-924975887), 9.0f, FontStyle.Regular, GraphicsUnit.Point, 128));
		_pageRenderer.SetContentText(bodyText);
		// The header is the master name and the detail name joined by one resolved separator.
		_pageRenderer.SetHeaderText(masterName + StringResolver.ResolveString(-924992417) + detailName);
		_pageRenderer.SetDocumentName(StringResolver.ResolveString(-924976068));
		_pageRenderer.SetPrintAlignment(Alignment.TopLeft);
		_pageRenderer.SetLeftMargin(AppConstants.DefaultSpacing);
		_pageRenderer.SetRightMargin(AppConstants.DefaultSpacing);
		_pageRenderer.SetTopMargin(AppConstants.DefaultSpacing);
		_pageRenderer.SetBottomMargin(AppConstants.DefaultSpacing);
		_pageRenderer.SetLineSpacing(AppConstants.DefaultSpacing);
		_pageRenderer.SetMargins(new Margins(AppConstants.PrintMargin, AppConstants.PrintMargin, AppConstants.PrintMargin, AppConstants.PrintMargin));
	}

	//Public methods for interfacing with the containing form.
	internal void Reset()
	{
		// Clears both lists and the body, but does not change the tables or the body's Enabled
		// state.
		_masterList.ClearAll();
		_detailList.ClearAll();
		ResetBodySelection();
	}
}
