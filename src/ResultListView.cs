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
	internal ListViewItem AddRow(bool check, params string[] cells)
	{
		ListViewItem item = new ListViewItem(cells);
		item.Checked = check;
		this.Items.Add(item);
		if (this.ItemInserted != null) {
			ItemEventArgs args = new ItemEventArgs();
			args.SetListViewItem(item);
			this.ItemInserted(this, args);
		}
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
	internal void SetMinimumWidth(int width)
	{
		this.minimumWidth = width;
	}

	// すべての行をチェック/チェック解除する
	internal void CheckAll(bool check)
	{
		foreach (ListViewItem item in this.Items) {
			item.Checked = check;
		}
	}

	// 行を消す (removeRow = true なら Tag の DataRow もその表から消す)
	internal void RemoveItem(ListViewItem item, bool removeRow)
	{
		DataRow tag = item.Tag as DataRow;
		if (removeRow && tag != null) {
			tag.Table.Rows.Remove(tag);
		}
		item.Remove();
	}

	// Delete キーで行の削除を求める
	protected override void OnKeyDown(KeyEventArgs e)
	{
		base.OnKeyDown(e);
		if (e.KeyCode == Keys.Delete && this.EditRequested != null) {
			this.EditRequested(this, new EditRequestEventArgs());
		}
	}

	// ラベルを書き換えたら新しい名前を知らせる
	protected override void OnAfterLabelEdit(LabelEditEventArgs e)
	{
		base.OnAfterLabelEdit(e);
		if (e.Label != null && !e.CancelEdit && this.ItemRenamed != null) {
			TextEventArgs args = new TextEventArgs();
			args.SetText(e.Label);
			this.ItemRenamed(this, args);
		}
	}

	private event ItemEventHandler ItemInserted;
	private event EditRequestEventHandler EditRequested;
	private event TextEventHandler ItemRenamed;

	internal void AddItemInserted(ItemEventHandler handler)
	{
		this.ItemInserted += handler;
	}

	internal void AddEditRequested(EditRequestEventHandler handler)
	{
		this.EditRequested += handler;
	}

	internal void AddItemRenamed(TextEventHandler handler)
	{
		this.ItemRenamed += handler;
	}

	// 表の一行を一行 (Tag = DataRow) にして並べ直す
	internal void LoadTable(DataTable table)
	{
		this.Items.Clear();
		foreach (DataRow row in table.Rows) {
			string[] cells = Array.ConvertAll(row.ItemArray, Convert.ToString);
			this.AddRow(false, cells).Tag = row;
		}
	}

	// 選択行を一つ上へ
	internal void MoveSelectedUp()
	{
		this.MoveSelected(-1);
	}

	// 選択行を一つ下へ
	internal void MoveSelectedDown()
	{
		this.MoveSelected(1);
	}

	private void MoveSelected(int offset)
	{
		ListViewItem item = this.SelectedItems[0];
		int index = item.Index + offset;
		if (index < 0 || index >= this.Items.Count) {
			return;
		}
		this.Items.Remove(item);
		this.Items.Insert(index, item);
		item.Selected = true;
		item.Focused = true;
		item.EnsureVisible();
	}
}
