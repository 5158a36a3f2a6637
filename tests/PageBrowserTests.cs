using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class PageBrowserTests : IDisposable
{
	private readonly Form host = new Form();
	private readonly Timer timer = new Timer();
	private readonly List<string> errors = new List<string>();
	private readonly DataTable master = new DataTable();
	private readonly DataTable detail = new DataTable();
	private readonly PageBrowserControl browser = new PageBrowserControl();

	// マスタ (id, 名前, グループ) と明細 (親キー, id, 名前, 並び順, 本文) を出す。出たエラーは閉じて覚える
	public PageBrowserTests()
	{
		this.master.Columns.Add("id");
		this.master.Columns.Add("name");
		this.master.Columns.Add("group_name");
		this.master.Rows.Add("2", "Bob", "Work");
		this.master.Rows.Add("1", "Alice", "Friends");
		this.detail.Columns.Add("owner_id");
		this.detail.Columns.Add("id");
		this.detail.Columns.Add("name");
		this.detail.Columns.Add("sort_order", typeof(int));
		this.detail.Columns.Add("body");
		this.detail.Rows.Add("1", "m1", "Hello", 1, "Hi Alice");
		this.detail.Rows.Add("1", "m2", "Party", 2, "Bring cake");
		this.detail.Rows.Add("2", "m3", "Report", 1, "Attached");

		this.timer.Interval = 50;
		this.timer.Tick += delegate {
			foreach (Form form in Application.OpenForms) {
				MessageBoxDialog dialog = form as MessageBoxDialog;
				if (dialog != null && dialog.Visible) {
					this.errors.Add(dialog.Message);
					dialog.DialogResult = DialogResult.OK;
				}
			}
		};
		this.timer.Start();
		this.host.Controls.Add(this.browser);
		this.host.Show();
		this.browser.MasterTable = this.master;
		this.browser.DetailTable = this.detail;
	}

	public void Dispose()
	{
		this.timer.Dispose();
		this.host.Dispose();
		Assert.Empty(this.errors);
	}

	private T Field<T>(string name)
	{
		return (T)typeof(PageBrowserControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.browser);
	}

	private ListView Masters
	{
		get { return this.Field<ItemList>("_masterList").GetListView(); }
	}

	private ListView Details
	{
		get { return this.Field<ItemBrowserControl>("_detailList").GetListView(); }
	}

	private TextBox Body
	{
		get { return this.Field<UndoableTextBox>("_bodyTextBox"); }
	}

	private static string[] Texts(ListView list)
	{
		string[] texts = new string[list.Items.Count];
		for (int i = 0; i < texts.Length; i++) {
			texts[i] = list.Items[i].Text;
		}
		return texts;
	}

	// 明細を開く (マスタは名前順)
	private void Open(int masterIndex, int detailIndex)
	{
		this.Masters.Items[masterIndex].Selected = true;
		this.Details.Items[detailIndex].Selected = true;
	}

	// マスタの行を選ぶと、その id を親キーに持つ明細だけが出る
	[Theory]
	[InlineData(0, new[] { "Hello", "Party" })]
	public void SelectingAMasterRowFiltersTheDetails(int index, string[] names)
	{
		Assert.Equal(new[] { "Alice", "Bob" }, Texts(this.Masters));
		this.Masters.Items[index].Selected = true;
		Assert.Equal(names, Texts(this.Details));
	}

	// 明細を選ぶと本文が出て、書き換えた本文はその行に書かれる
	[Fact]
	public void EditingTheBodyWritesTheRow()
	{
		this.Open(0, 1);
		Assert.Equal("Bring cake", this.Body.Text);
		this.Body.Text = "Bring tea";
		Assert.Equal("Bring tea", this.detail.Rows[1]["body"]);
		Assert.Equal("Hi Alice", this.detail.Rows[0]["body"]);
	}

	// マスタの行を Delete で消すと、その明細も表から消える
	[Fact]
	public void RemovingAMasterRowRemovesItsDetails()
	{
		this.Masters.Items[0].Selected = true;
		typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
			.Invoke(this.Masters, new object[] { new KeyEventArgs(Keys.Delete) });
		Assert.Equal(new[] { "Bob" }, Texts(this.Masters));
		Assert.Single(this.master.Rows);
		Assert.Equal(new object[] { "m3" }, Array.ConvertAll(this.detail.Select(), row => row["id"]));
	}

	// 本文の「TAB, ENTER の表示」(Ctrl+P) はマスタ名/明細名を見出し、いまの本文を中身にしたテキストのページを毎回新しく開く
	[Fact]
	public void PreviewShowsTheHeaderAndTheBody()
	{
		ToolStripMenuItem print = (ToolStripMenuItem)typeof(UndoableTextBox)
			.GetField("toolStripMenuItemTabCodeEnter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.Body);
		this.timer.Tick += delegate {
			foreach (Form form in Application.OpenForms) {
				if (form is PrintPreviewForm && form.Visible) {
					form.Close();
					return;
				}
			}
		};
		List<PrintPreviewForm> shown = new List<PrintPreviewForm>();

		this.Open(0, 0);
		print.PerformClick();
		shown.Add(this.Field<PrintPreviewForm>("_pageRenderer"));
		this.Body.Text = "Hi again";
		print.PerformClick();
		shown.Add(this.Field<PrintPreviewForm>("_pageRenderer"));
		Assert.Equal(new[] { "Alice/Hello|Hi Alice|Message", "Alice/Hello|Hi again|Message" },
			shown.ConvertAll(form => form.GetHeaderText() + "|" + form.GetContentText() + "|" + form.GetDocument().DocumentName));
		Assert.NotSame(shown[0], shown[1]);
	}
}
