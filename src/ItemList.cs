using System;
using System.Data;
using System.Windows.Forms;

/// <summary>
/// マスタの一覧。表の行を名前で並べ、グループ列でまとめる。Delete キーで行を消す。
/// </summary>
internal sealed class ItemList : UserControl
{
	private static readonly string ColumnUniqueId	= StringResolver.ResolveString(-924995185);
	private static readonly string ColumnName		= StringResolver.ResolveString(-924995162);

	private ResultListView		listView	= new ResultListView();
	private DataTable			table		= null;
	private string				groupColumn	= null;
	private string				sortColumn	= string.Empty;
	private bool				loading		= false;

	private event SearchEventHandler	ItemRemoved;

	public ItemList()
	{
		this.listView.Columns.Add(string.Empty);
		this.listView.HeaderStyle	= ColumnHeaderStyle.None;
		this.listView.HideSelection	= false;
		this.listView.MultiSelect	= false;
		this.listView.Dock			= DockStyle.Fill;
		this.listView.AddEditRequested(this.listView_EditRequested);
		this.Controls.Add(this.listView);
	}

	internal void SetDataTable(DataTable value)
	{
		this.table = value;

		try
		{
			this.loading = true;
			this.listView.BeginUpdate();
			this.ClearAll();

			if (this.table == null)
			{
				return;
			}

			foreach (DataRow row in this.table.Select(string.Empty, this.sortColumn))
			{
				ListViewItem item = this.listView.AddRow(false, row[ColumnName].ToString());
				item.Tag = row;
				item.ImageIndex = 0;

				if (this.groupColumn != null)
				{
					string group = row[this.groupColumn].ToString();
					item.Group = this.listView.Groups[group] ?? this.listView.Groups.Add(group, group);
				}
			}

			this.listView.AutoResize();
		}
		finally
		{
			this.listView.EndUpdate();
			this.loading = false;
		}
	}

	internal ListView GetListView()
	{
		return this.listView;
	}

	/// <summary>
	/// 表を読み込み中なら true (その間の SelectedIndexChanged は無視してよい)
	/// </summary>
	internal bool IsLoading()
	{
		return this.loading;
	}

	internal void ClearAll()
	{
		this.listView.Items.Clear();
		this.listView.Groups.Clear();
	}

	internal void AttachImageList(ImageList images)
	{
		this.listView.SmallImageList = images;
	}

	internal void DoGroupBy(string column)
	{
		this.groupColumn = column;
	}

	internal void SetSortColumn(string column)
	{
		this.sortColumn = column;
	}

	internal void AddItemRemoved(SearchEventHandler handler)
	{
		this.ItemRemoved += handler;
	}

	/// <summary>
	/// 選んだ行を表から消し、その行のキーを知らせる
	/// </summary>
	private void listView_EditRequested(object sender, EditRequestEventArgs e)
	{
		if (this.listView.SelectedItems.Count == 0)
		{
			return;
		}

		ListViewItem item = this.listView.SelectedItems[0];
		string key = ((DataRow)item.Tag)[ColumnUniqueId].ToString();
		this.listView.RemoveItem(item, true);

		if (this.ItemRemoved != null)
		{
			this.ItemRemoved.Invoke(this, new SearchArgs(key));
		}
	}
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
