using System;
using System.Data;
using System.Windows.Forms;

/// <summary>
/// マスタの一覧
/// </summary>
internal sealed class ItemList : UserControl
{
	private ListView listView = new ListView();

	internal void SetDataTable(DataTable table) { }
	internal ListView GetListView() { return this.listView; }
	internal bool IsLoading() { return false; }
	internal void ClearAll() { }
	internal void AttachImageList(ImageList images) { }
	internal void DoGroupBy(string column) { }
	internal void SetSortColumn(string column) { }
	internal void AddItemHandler(ItemEventHandler handler) { }
}

internal sealed class SearchArgs : EventArgs
{
	private string searchText;

	internal SearchArgs(string text)
	{
		this.searchText = text;
	}

	internal string GetSearchText()
	{
		return this.searchText;
	}
}
