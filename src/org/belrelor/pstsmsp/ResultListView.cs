using System;
using System.Data;
using System.Windows.Forms;

/// <summary>
/// 詳細表示のリストビュー
/// </summary>
public class ResultListView : ListView
{
	private int minimumWidth;

	public ResultListView()
	{
		this.View = View.Details;
		this.FullRowSelect = true;
	}

	// 行を追加する
	internal ListViewItem AddRange(bool check, params string[] cells)
	{
		ListViewItem item = new ListViewItem(cells);
		item.Checked = check;
		this.Items.Add(item);
		return item;
	}

	// 列幅を合わせる
	internal void AutoResize()
	{
		this.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
		foreach (ColumnHeader column in this.Columns) {
			if (column.Width < this.minimumWidth) {
				column.Width = this.minimumWidth;
			}
		}
	}

	// 最小の列幅
	internal void __SetupMinimun(int width)
	{
		this.minimumWidth = width;
	}

	// すべての行をチェック/チェック解除する
	internal void selectAll(bool check)
	{
		foreach (ListViewItem item in this.Items) {
			item.Checked = check;
		}
	}

	internal void BeginEdit(ListViewItem item, bool edit)
	{
		throw new NotImplementedException();
	}

	internal void AddItemInserted(AlertEventHandler handler)
	{
		throw new NotImplementedException();
	}

	internal void AddEditRequested(KeyEventHandler handler)
	{
		throw new NotImplementedException();
	}

	internal void AddItemRenamed(WarningEventHandler handler)
	{
		throw new NotImplementedException();
	}

	internal void bie(DataTable table)
	{
		throw new NotImplementedException();
	}

	internal void dds()
	{
		throw new NotImplementedException();
	}

	internal void bif()
	{
		throw new NotImplementedException();
	}

	internal void big()
	{
		throw new NotImplementedException();
	}
}
