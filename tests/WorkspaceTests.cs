using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class WorkspaceTests : IDisposable
{
	private readonly Form host = new Form();

	public void Dispose()
	{
		this.host.Dispose();
	}

	// 文書の項目テーブル (ColumnNames.CreateDataSet) に行を足す
	private static DataTable MainTable(params object[][] rows)
	{
		DataTable table = ColumnNames.CreateDataSet().Tables[AppConstants.EntriesTableName];
		foreach (object[] r in rows) {
			DataRow row = table.NewRow();
			row[ColumnNames.Key] = r[0];
			row[ColumnNames.Name] = r[1];
			row[ColumnNames.Order] = r[2];
			row[ColumnNames.FirstOdds] = r[3];
			row[ColumnNames.FirstTries] = r[4];
			row[ColumnNames.Enabled] = r[5];
			table.Rows.Add(row);
		}
		return table;
	}

	// 次に開くモーダル画面 (型名で探す) をタイマーから操作する
	private static void Answer(string typeName, Action<Form> action)
	{
		Timer timer = new Timer();
		timer.Interval = 50;
		timer.Tick += delegate {
			foreach (Form form in Application.OpenForms) {
				if (form.GetType().Name == typeName) {
					timer.Dispose();
					action(form);
					return;
				}
			}
		};
		timer.Start();
	}

	private InterestControl Show(DataTable table, int periods = 3)
	{
		InterestControl control = new InterestControl();
		this.host.Controls.Add(control);
		control.SetPeriods(periods);
		control.SetData(table);
		this.host.Show();
		return control;
	}

	private static string[] Names(InterestControl control)
	{
		TreeNodeCollection nodes = TestHelpers.Field<TreeView>(control, "m_target_treeview").Nodes;
		string[] names = new string[nodes.Count];
		for (int i = 0; i < names.Length; i++) {
			names[i] = nodes[i].Text;
		}
		return names;
	}

	// 1 段目・2 段目 (累積/非累積) の当たり率と逆数
	[Theory]
	[InlineData(2, 3, null, null, true, "87.50", "", "8.00", "")]
	[InlineData(2, 1, 2, 3, true, "50.00", "87.50", "2.00", "8.00")]
	[InlineData(2, 1, 2, 3, false, "50.00", "93.75", "2.00", "16.00")]
	[InlineData(2, 1, 2, 0, true, "50.00", "", "2.00", "")]
	public void ComputeRatesGivesPercentAndInverse(int b1, int n1, int? b2, int? n2, bool cumulative, string p1, string p2, string i1, string i2)
	{
		InterestControl control = new InterestControl();
		control.SetIsCumulative(cumulative);
		string first, second, firstInverse, secondInverse;
		control.ComputeRates(b1, n1, b2, n2, out first, out second, out firstInverse, out secondInverse);
		Assert.Equal(new[] { p1, p2, i1, i2 }, new[] { first, second, firstInverse, secondInverse });
	}

	// 連続 k 回の確率 p^(k-1) とその逆数
	[Fact]
	public void BuildScheduleTableListsEveryStep()
	{
		DataTable table = InterestControl.BuildScheduleTable("50", "10", 3);
		Assert.Equal(3, table.Rows.Count);
		DataRow last = table.Rows[2];
		Assert.Equal("3x", last["Label"]);
		Assert.Equal(25m, (decimal)last["Rate1"]);
		Assert.Equal("25.00%", last["Rate1Text"]);
		Assert.Equal("4.00x", last["Inverse1Text"]);
		Assert.Equal(1m, (decimal)last["Rate2"]);
	}

	[Theory]
	[InlineData("50", 0, 0)]
	[InlineData("", 2, 2)]
	public void BuildScheduleTableWithoutCountOrRate(string rate, int count, int rows)
	{
		DataTable table = InterestControl.BuildScheduleTable(rate, string.Empty, count);
		Assert.Equal(rows, table.Rows.Count);
		if (rows > 0) {
			Assert.Equal(DBNull.Value, table.Rows[0]["Rate1"]);
		}
	}

	// 当たり率が低い項目も表示される: 推移の値が 0 になった行は 0.00% で逆数なし
	[Fact]
	public void LowRateEntryShowsItsScheduleDownToZero()
	{
		InterestControl control = Show(MainTable(new object[] { "a", "A", 0, 2m, 1m, true }, new object[] { "k1", "Low", 1, 100m, 10m, true }), 40);
		control.SetSelectedKey("k1");
		Assert.Equal("Low", TestHelpers.Field<Label>(control, "m_name_label").Text);
		Assert.Equal("9.56", TestHelpers.Field<Control>(control, "m_first_rate_textbox").Text);
		ListView list = TestHelpers.Field<ListView>(control, "m_target_listview");
		Assert.Equal(40, list.Items.Count);
		Assert.Equal(new[] { "40x", "0.00%", "" }, list.Items[39].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text).ToArray());
	}

	// 追加と編集は入力画面の値を項目テーブルの行に書く
	[Fact]
	public void AddEntryAndEditEntryWriteTheRow()
	{
		DataTable table = MainTable(new object[] { "k1", "One", 4, 2m, 1m, true });
		InterestControl control = Show(table);
		Answer("ValueEditorForm", f => {
			ValueEditorForm form = (ValueEditorForm)f;
			form.SetEntryName("Two");
			form.SetFirstOdds(10m);
			form.SetFirstTries(5m);
			form.SetEnabled(true);
			form.AcceptButton.PerformClick();
		});
		control.AddEntry();
		DataRow added = table.Rows[1];
		Assert.Equal(new object[] { "Two", 5, 10m, 5m, DBNull.Value, 0m, true },
			new object[] { added["Name"], added["Order"], added["B1"], added["N1"], added["B2"], added["N2"], added["Enabled"] });
		Assert.NotEqual("k1", added["Key"]);
		Assert.Equal(added["Key"], control.GetSelectedKey());

		string shown = null;
		Answer("ValueEditorForm", f => {
			ValueEditorForm form = (ValueEditorForm)f;
			shown = form.GetEntryName();
			form.SetEntryName("Two'");
			form.SetSecondOdds(4m);
			form.SetEnabled(false);
			form.AcceptButton.PerformClick();
		});
		control.EditEntry();
		Assert.Equal("Two", shown);
		Assert.Equal(new object[] { "Two'", 4m, false }, new object[] { added["Name"], added["B2"], added["Enabled"] });
		Assert.Equal(new[] { "One", "Two'" }, Names(control));
	}

	// 上へ/下へはツリーの順を変え、RenumberNodes がそれを表示順の列に写す
	[Fact]
	public void MoveEntriesAndRenumber()
	{
		DataTable table = MainTable(
			new object[] { "a", "A", 0, 2m, 1m, true },
			new object[] { "b", "B", 1, 2m, 1m, true },
			new object[] { "c", "C", 2, 2m, 1m, true });
		InterestControl control = Show(table);
		control.SetSelectedKey("c");
		control.MoveEntryUp();
		control.MoveEntryUp();
		control.MoveEntryUp();
		Assert.Equal(new[] { "C", "A", "B" }, Names(control));
		control.SetSelectedKey("a");
		control.MoveEntryDown();
		control.MoveEntryDown();
		Assert.Equal(new[] { "C", "B", "A" }, Names(control));
		control.RenumberNodes();
		Assert.Equal(new object[] { 2, 1, 0 }, new object[] { table.Rows[0]["Order"], table.Rows[1]["Order"], table.Rows[2]["Order"] });
	}

	// 削除は確認のうえ行とノードを消し、詳細表示を空にする
	[Theory]
	[InlineData(DialogResult.OK, 1)]
	[InlineData(DialogResult.Cancel, 2)]
	public void DeleteEntryAsksThenRemoves(DialogResult answer, int left)
	{
		DataTable table = MainTable(
			new object[] { "a", "A", 0, 2m, 1m, true },
			new object[] { "b", "B", 1, 4m, 3m, true });
		InterestControl control = Show(table);
		control.SetSelectedKey("b");
		Answer("MessageBoxForm", f => f.DialogResult = answer);
		control.DeleteEntry();
		Assert.Equal(left, table.Rows.Count);
		Assert.Equal(left, Names(control).Length);
		string shown = answer == DialogResult.OK ? string.Empty : "B";
		Assert.Equal(shown, TestHelpers.Field<Label>(control, "m_name_label").Text);
		Assert.Equal(answer == DialogResult.OK ? 0 : 3, TestHelpers.Field<ListView>(control, "m_target_listview").Items.Count);
		foreach (string name in new[] { "m_first_rate_textbox", "m_first_inverse_textbox", "m_first_tries_label", "m_first_odds_label" }) {
			Assert.Equal(answer == DialogResult.OK, TestHelpers.Field<Control>(control, name).Text.Length == 0);
		}
	}

	// 結果一覧は有効な項目だけを表示順に並べる
	[Fact]
	public void ResultListShowsEnabledEntriesInOrder()
	{
		DataTable table = MainTable(
			new object[] { "b", "B", 2, 2m, 3m, true },
			new object[] { "x", "X", 0, 2m, 1m, false },
			new object[] { "a", "A", 1, 2m, 1m, true });
		using (ResultListForm form = new ResultListForm()) {
			form.SetCalculator(new InterestControl());
			form.SetSourceTable(table);
			form.ReloadItems();
			ListView list = TestHelpers.Field<ListView>(form, "uListViewEx");
			Assert.Equal(2, list.Items.Count);
			Assert.Equal(new[] { "A", "50.00%", "2.00x", "", "" }, Cells(list.Items[0]));
			Assert.Equal(new[] { "B", "87.50%", "8.00x", "", "" }, Cells(list.Items[1]));
		}
	}

	private static string[] Cells(ListViewItem item)
	{
		string[] cells = new string[item.SubItems.Count];
		for (int i = 0; i < cells.Length; i++) {
			cells[i] = item.SubItems[i].Text;
		}
		return cells;
	}

	// 推移リストの[コピー]は見出し付きのタブ区切りテキストをクリップボードに置く
	[Fact]
	public void ListCopyPutsTabSeparatedText()
	{
		InterestControl control = Show(MainTable(new object[] { "a", "A", 0, 2m, 1m, true }));
		control.SetSelectedKey("a");
		Answer("MessageBoxDialog", f => f.DialogResult = DialogResult.OK);
		TestHelpers.Field<ToolStripMenuItem>(control, "m_operate_copy_toolstripmenuitem").PerformClick();
		Assert.Equal("Streak\tHit rate\tInverse\r\n1x\t100.00%\t1.00x\r\n2x\t50.00%\t2.00x\r\n3x\t25.00%\t4.00x\r\n", Clipboard.GetText());
	}
}
