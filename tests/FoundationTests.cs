using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// 最初に組み込んだ小さな部品 (日付の書式、一覧の右クリック、画像付きコンボ、ツリー、枠線など)
public class FoundationTests : HostedTests
{
	// 保護されたイベント発生メソッド (OnOpening, OnMouseDown など) を呼ぶ
	private static void Raise(object target, string method, EventArgs e)
	{
		target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(target, new object[] { e });
	}

	// 和暦・曜日・六曜 (閏月は前の月として数える)。旧暦の範囲外は和暦と六曜なし
	[Theory]
	[InlineData(2019, 4, 30, "2019(平成31) 04/30(火) 仏滅")]
	[InlineData(2023, 3, 22, "2023(令和5) 03/22(水) 友引")]
	[InlineData(1959, 1, 1, "1959/01/01(木) ")]
	public void JapaneseDateShowsEraWeekdayAndRokuyo(int year, int month, int day, string expected)
	{
		Assert.Equal(expected, JapaneseDateFormatter.FormatJapaneseDate(new DateTime(year, month, day)));
	}

	// 日付に (曜) を付ける。書式の既定は yyyy/MM/dd
	[Fact]
	public void FormatWithWeekdayAppendsTheWeekday()
	{
		Assert.Equal("2024/05/06(月)", JapaneseDateFormatter.FormatWithWeekday(new DateTime(2024, 5, 6)));
		Assert.Equal("6(日)", JapaneseDateFormatter.FormatWithWeekday(new DateTime(2024, 10, 6), "%d"));
	}

	// 右クリックメニューで一覧の全項目にチェックを付け、外す。チェック欄のない一覧には触れない
	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void ListMenuChecksAndUnchecksAll(bool checkBoxes)
	{
		ListView list = new ListView();
		list.CheckBoxes = true;
		list.Items.Add("a").Checked = true;
		list.Items.Add("b");
		list.CheckBoxes = checkBoxes;
		using (ListContextMenu menu = new ListContextMenu()) {
			menu.SetTargetListView(list);
			menu.Items[0].PerformClick();
			Assert.Equal(new[] { true, checkBoxes }, new[] { list.Items[0].Checked, list.Items[1].Checked });
			menu.Items[1].PerformClick();
			Assert.Equal(new[] { !checkBoxes, false }, new[] { list.Items[0].Checked, list.Items[1].Checked });
		}
	}

	// 対象の一覧がないか空なら、メニューを開いたとき両方の項目を押せなくする
	[Theory]
	[InlineData(false, 0, false)]
	[InlineData(true, 0, false)]
	[InlineData(true, 1, true)]
	public void ListMenuOpensDisabledWithoutItems(bool target, int items, bool enabled)
	{
		ListView list = new ListView();
		list.CheckBoxes = true;
		for (int i = 0; i < items; i++) {
			list.Items.Add("a");
		}
		using (ListContextMenu menu = new ListContextMenu()) {
			menu.SetTargetListView(target ? list : null);
			menu.Items[0].Enabled = !enabled;
			menu.Items[1].Enabled = !enabled;
			Raise(menu, "OnOpening", new CancelEventArgs());
			Assert.Equal(new[] { enabled, enabled }, new[] { menu.Items[0].Enabled, menu.Items[1].Enabled });
		}
	}

	// 見出しは 4 行、種類の既定名は 13 個の別々の名前 (種類のアイコン 13 個に対応)
	[Fact]
	public void AppConstantsBuildTheHeaderAndTheKindNames()
	{
		string[] lines = AppConstants.BuildHeaderText().Split(new[] { "\r\n" }, StringSplitOptions.None);
		Assert.Equal(4, lines.Length);
		Assert.DoesNotContain(string.Empty, lines);
		string[] names = AppConstants.GetDefaultNames();
		Assert.Equal(13, names.Length);
		Assert.Equal(13, new System.Collections.Generic.HashSet<string>(names).Count);
		Assert.DoesNotContain(string.Empty, names);
	}

	// 情報ダイアログは渡された文を、渡されなければ見出しを出す
	[Theory]
	[InlineData("Saved.")]
	[InlineData(null)]
	public void MessageDialogShowsTheGivenMessageOrTheHeader(string message)
	{
		using (MessageDialog dialog = new MessageDialog()) {
			if (message != null) {
				dialog.SetMessage(message);
			}
			dialog.Show();
			Assert.Equal(message ?? AppConstants.BuildHeaderText(), TestHelpers.Field<Label>(dialog, "MessageLabel").Text);
		}
	}

	private static Bitmap Square(Color color)
	{
		Bitmap bitmap = new Bitmap(16, 16);
		using (Graphics g = Graphics.FromImage(bitmap)) {
			g.Clear(color);
		}
		return bitmap;
	}

	// 画像付きコンボは項目の画像を番号かキーで探し、字下げの位置に描く
	[Theory]
	[InlineData(1, null, 0, "Blue")]
	[InlineData(-1, "red", 10, "Red")]
	public void ImageComboDrawsTheItemImage(int index, string key, int indent, string color)
	{
		ImageComboBox combo = this.Show(new ImageComboBox());
		combo.Images.ColorDepth = ColorDepth.Depth24Bit;
		combo.Images.Images.Add("red", Square(Color.Red));
		combo.Images.Images.Add("blue", Square(Color.Blue));
		combo.Items.Add(key == null ? new DropDownItem("x", index, indent) : new DropDownItem("x", key, indent));
		using (Bitmap bitmap = new Bitmap(100, 20))
		using (Graphics g = Graphics.FromImage(bitmap)) {
			g.Clear(Color.White);
			Raise(combo, "OnDrawItem", new DrawItemEventArgs(g, combo.Font, new Rectangle(0, 0, 100, 20), 0, DrawItemState.None, Color.Black, Color.White));
			int left = 2 + indent;
			Assert.Equal(Color.FromName(color).ToArgb(), bitmap.GetPixel(left + 1, 8).ToArgb());
			Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(left - 1, 8).ToArgb());
		}
	}

	// 倍率の入力は 25～400 の % に直し、数でなければ入る前の値に戻す
	[Theory]
	[InlineData("30", "30%")]
	[InlineData("10%", "25%")]
	[InlineData("999", "400%")]
	[InlineData("50％", "50%")]
	[InlineData("abc", "100%")]
	public void ZoomBoxValidatesTheTypedPercent(string typed, string expected)
	{
		ZoomComboBox box = this.Show(new ZoomComboBox());
		Raise(box, "OnEnter", EventArgs.Empty);
		box.Text = typed;
		Raise(box, "OnValidating", new CancelEventArgs());
		Assert.Equal(expected, box.Text);
		Assert.Equal(int.Parse(expected.TrimEnd('%')) / 100.0, box.GetZoomFactor());
	}

	// 右クリックで下のノードを選ぶ。左クリックや空きでは選択を変えない
	[Theory]
	[InlineData(MouseButtons.Right, 2, 2)]
	[InlineData(MouseButtons.Left, 2, 0)]
	[InlineData(MouseButtons.Right, -1, 0)]
	public void RightClickSelectsTheNodeUnderTheMouse(MouseButtons button, int node, int selected)
	{
		RightClickTreeView tree = this.Show(new RightClickTreeView());
		tree.Nodes.AddRange(new[] { new TreeNode("a"), new TreeNode("b"), new TreeNode("c") });
		tree.SelectedNode = tree.Nodes[0];
		Point at = node < 0 ? new Point(5, tree.Height - 5) : new Point(tree.Nodes[node].Bounds.X + 2, tree.Nodes[node].Bounds.Y + 2);
		Raise(tree, "OnMouseDown", new MouseEventArgs(button, 1, at.X, at.Y, 0));
		Assert.Same(tree.Nodes[selected], tree.SelectedNode);
	}

	// 枠パネルは四辺に枠の色の線を置き、中は空ける
	[Fact]
	public void BorderPanelPaintsItsEdges()
	{
		BorderPanel panel = this.Show(new BorderPanel());
		panel.Size = new Size(40, 30);
		panel.SetBorderColor(Color.Red);
		foreach (Point edge in new[] { new Point(20, 0), new Point(0, 15), new Point(20, 29), new Point(39, 15) }) {
			Assert.Equal(Color.Red, panel.GetChildAtPoint(edge).BackColor);
		}
		Assert.Null(panel.GetChildAtPoint(new Point(20, 15)));
	}
}
