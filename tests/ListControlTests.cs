using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class ListControlTests : HostedTests
{
	private static string[] Texts(ListView list)
	{
		string[] texts = new string[list.Items.Count];
		for (int i = 0; i < texts.Length; i++) {
			texts[i] = list.Items[i].Text;
		}
		return texts;
	}

	// ---- ItemBrowserControl ----

	// 明細の表 (親キー, id, 名前, 並び順, 本文) の親 "A" の行を出す
	private ItemBrowserControl Browser(DataTable table)
	{
		table.Columns.Add("owner_id");
		table.Columns.Add("id");
		table.Columns.Add("name");
		table.Columns.Add("sort_order", typeof(int));
		table.Columns.Add("body");
		table.Rows.Add("A", "1", "alpha", 3, "");
		table.Rows.Add("A", "2", "beta", 7, "");
		table.Rows.Add("B", "3", "gamma", 9, "");
		ItemBrowserControl browser = this.Show(new ItemBrowserControl());
		browser.SetDataTable(table);
		browser.SetOwnerId("A");
		return browser;
	}

	private static void Select(ItemBrowserControl browser, int index)
	{
		browser.GetListView().Items[index].Selected = true;
	}

	private static void Click(ItemBrowserControl browser, int button)
	{
		browser.GetToolStrip().Items[button].PerformClick();
	}

	// 追加は親キーの下に新しい id と (全行の) 最大の並び順 + 1 で行を足し、一覧に出す
	[Fact]
	public void AddNewItemAddsARowWithAUniqueIdAndTheNextOrder()
	{
		DataTable table = new DataTable();
		ItemBrowserControl browser = this.Browser(table);
		ListViewItem item = browser.AddNewItem();
		DataRow row = (DataRow)item.Tag;
		Assert.Same(table, row.Table);
		Assert.Equal(new object[] { "A", "New Item", 10 }, new object[] { row["owner_id"], row["name"], row["sort_order"] });
		Assert.Single(table.Select("id = '" + row["id"] + "'"));
		Assert.Equal(new[] { "alpha", "beta", "New Item" }, Texts(browser.GetListView()));
		Assert.True(item.Selected);
	}

	// 名前の変更は EditorDialog の値を一覧と行に書き、空の名前は断って閉じない
	[Theory]
	[InlineData("renamed", null, "renamed")]
	[InlineData("", "Please enter a name.", "alpha")]
	public void RenameWritesTheEditorDialogValue(string value, string warning, string name)
	{
		DataTable table = new DataTable();
		ItemBrowserControl browser = this.Browser(table);
		string renamed = null;
		browser.AddNameChanged((s, e) => renamed = e.GetNewName());
		Select(browser, 0);
		string shown = null;
		string message = null;
		Timer timer = new Timer();
		timer.Interval = 50;
		timer.Tick += delegate {
			foreach (Form form in Application.OpenForms) {
				MessageBoxDialog box = form as MessageBoxDialog;
				if (box != null && box.Visible) {
					message = box.Message;
					box.DialogResult = DialogResult.OK;
					return;
				}
			}
			foreach (Form form in Application.OpenForms) {
				EditorDialog dialog = form as EditorDialog;
				if (dialog == null) {
					continue;
				}
				if (shown == null) {
					shown = dialog.Caption();
					dialog.Caption(value);
					dialog.BeginInvoke((Action)((Button)dialog.AcceptButton).PerformClick);
				} else {
					timer.Dispose();
					dialog.CancelButton.PerformClick();
				}
				return;
			}
		};
		timer.Start();
		bool done = browser.RenameSelectedItem();
		timer.Dispose();
		Assert.Equal("alpha", shown);
		Assert.Equal(warning, message);
		Assert.Equal(warning == null, done);
		Assert.Equal(warning == null ? name : null, renamed);
		Assert.Equal(name, table.Rows[0]["name"]);
		Assert.Equal(name, browser.GetListView().Items[0].Text);
	}

	// 一覧の上で書き換えた名前も行に書く
	[Fact]
	public void LabelEditWritesTheRow()
	{
		DataTable table = new DataTable();
		ItemBrowserControl browser = this.Browser(table);
		ListView list = browser.GetListView();
		list.Items[1].Selected = true;
		list.Items[1].Focused = true;
		typeof(ListView).GetMethod("OnAfterLabelEdit", BindingFlags.NonPublic | BindingFlags.Instance)
			.Invoke(list, new object[] { new LabelEditEventArgs(1, "typed") });
		Assert.Equal("typed", table.Rows[1]["name"]);
	}

	// 削除 (ツールバーのボタンと Delete キー) は選択行を一覧と表から消す
	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void DeleteRemovesTheSelectedRow(bool key)
	{
		DataTable table = new DataTable();
		ItemBrowserControl browser = this.Browser(table);
		Select(browser, 0);
		if (key) {
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(browser.GetListView(), new object[] { new KeyEventArgs(Keys.Delete) });
		} else {
			Click(browser, 3);
		}
		Assert.Equal(new[] { "beta" }, Texts(browser.GetListView()));
		Assert.Equal(new object[] { "2", "3" }, new object[] { table.Rows[0]["id"], table.Rows[1]["id"] });
	}

	// ---- TableDiffControl ----

	private TableDiffControl Diff(params string[] printed)
	{
		DataTable source = new DataTable();
		source.Columns.Add("pidEntryID");
		source.Columns.Add("pidTest");
		source.Columns.Add("ListIndex", typeof(int));
		for (int i = 1; i <= 5; i++) {
			source.Rows.Add("E" + i, "T" + i, 0);
		}
		DataTable print = source.Clone();
		foreach (string id in printed) {
			print.Rows.Add(id, "T", 0);
		}
		TableDiffControl diff = this.Show(new TableDiffControl());
		diff.SetSourceTable(source);
		diff.CompareTables(print);
		return diff;
	}

	private static void Click(TableDiffControl diff, string button)
	{
		((Button)diff.Controls.Find(button, false)[0]).PerformClick();
	}

	private static string[] Ids(DataTable table)
	{
		string[] ids = new string[table.Rows.Count];
		for (int i = 0; i < ids.Length; i++) {
			Assert.Equal(i, table.Rows[i]["ListIndex"]);
			ids[i] = (string)table.Rows[i]["pidEntryID"];
		}
		return ids;
	}

	// 左には出力の表にない元の行、右には出力の表の行 (Tag は行) が並ぶ
	[Fact]
	public void CompareTablesSplitsTheRows()
	{
		TableDiffControl diff = this.Diff("E4", "E2");
		Assert.Equal(new[] { "E1", "E3", "E5" }, Texts(diff.GetLeftListView()));
		Assert.Equal(new[] { "E4", "E2" }, Texts(diff.GetRightListView()));
		Assert.Equal("T", ((DataRow)diff.GetRightListView().Items[0].Tag)["pidTest"]);
	}

	// チェックした行を左から右の末尾へ、右から左へ移す
	[Fact]
	public void CheckedRowsMoveBetweenTheLists()
	{
		TableDiffControl diff = this.Diff("E4");
		diff.GetLeftListView().Items[0].Checked = true;
		diff.GetLeftListView().Items[2].Checked = true;
		Click(diff, "cmdLeft");
		Assert.Equal(new[] { "E2", "E5" }, Texts(diff.GetLeftListView()));
		Assert.Equal(new[] { "E4", "E1", "E3" }, Texts(diff.GetRightListView()));
		diff.GetRightListView().Items[0].Checked = true;
		Click(diff, "cmdRight");
		Assert.Equal(new[] { "E2", "E5", "E4" }, Texts(diff.GetLeftListView()));
		Assert.Equal(new[] { "E1", "E3" }, Ids(diff.BuildRightTable()));
	}

	// 右の選択行を上 (cmdLeftAll) / 下 (cmdRightAll) へ動かし、BuildRightTable はその順に番号を振る
	[Theory]
	[InlineData(1, "cmdLeftAll", new[] { "E2", "E1", "E3" })]
	[InlineData(1, "cmdRightAll", new[] { "E1", "E3", "E2" })]
	[InlineData(0, "cmdLeftAll", new[] { "E1", "E2", "E3" })]
	[InlineData(2, "cmdRightAll", new[] { "E1", "E2", "E3" })]
	public void SelectedRowMovesUpOrDown(int index, string button, string[] order)
	{
		TableDiffControl diff = this.Diff("E1", "E2", "E3");
		diff.GetRightListView().Items[index].Selected = true;
		Click(diff, button);
		Assert.Equal(order, Ids(diff.BuildRightTable()));
		Assert.Equal("E" + (index + 1), diff.GetRightListView().SelectedItems[0].Text);
	}

	// ---- pickers ----

	// 分の候補は刻みごと、時の候補は最小から最大まで、候補にない値は選べない
	[Theory]
	[InlineData(15, 30, 30)]
	[InlineData(15, 20, -1)]
	public void TimePickerOffersMinutesInSteps(int step, int minute, int selected)
	{
		TimePicker picker = this.Show(new TimePicker());
		picker.Step((Interval)step);
		picker.MinValue(8);
		picker.MaxValue(18);
		picker.SelectedMinute(minute);
		picker.SelectedHour(7);
		Assert.Equal(selected, picker.SelectedMinute());
		Assert.Equal(-1, picker.SelectedHour());
		picker.SelectedHour(18);
		Assert.Equal(18, picker.SelectedHour());
		DataTable minutes = (DataTable)((ComboBox)picker.Controls[1]).DataSource;
		Assert.Equal(1 + 60 / step, minutes.Rows.Count);
		Assert.Equal("15", minutes.Rows[2]["text"]);
	}

	// 週は 1〜4 と最後 (9)、曜日は 0 (日)〜6 (土)、候補にない値は先頭になる
	[Theory]
	[InlineData(9, 9, "Last", 3, 3, "水曜日")]
	[InlineData(5, 1, "No. 1", 7, 0, "日曜日")]
	public void CountAndDayOfWeekPickersSelectValues(int count, int countValue, string countText, int day, int dayValue, string dayText)
	{
		CountPicker counts = this.Show(new CountPicker());
		DayOfWeekPicker days = this.Show(new DayOfWeekPicker());
		counts.SelectedValue(count);
		days.SelectedValue(day);
		Assert.Equal(new object[] { countValue, countText, dayValue, dayText },
			new object[] { counts.SelectedValue(), counts.Text, days.SelectedValue(), days.Text });
	}

	// チェック欄を出すと、チェックのない日付は null
	[Fact]
	public void DateRangePickerGivesNullWhenUnchecked()
	{
		DateRangePicker picker = this.Show(new DateRangePicker());
		picker.ShowCheckBoxes(true);
		Assert.Null(picker.StartDate());
		Assert.Null(picker.EndDate());
		picker.EndDate(new DateTime(2024, 5, 6));
		Assert.Null(picker.StartDate());
		Assert.Equal(new DateTime(2024, 5, 6), picker.EndDate().Value.Date);
		picker.StartDate(new DateTime(2024, 5, 1));
		picker.StartDate(null);
		picker.EndDate(null);
		Assert.Null(picker.StartDate());
		Assert.Null(picker.EndDate());
	}
}
