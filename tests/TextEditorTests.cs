using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

public class TextEditorTests
{
	// UndoableTextBox と同じ手順で置換モードの検索ダイアログを開き、欄を埋める
	static FindReplaceForm Open(TextBox box, string find, string replace, bool matchCase, bool searchUp)
	{
		FindReplaceForm form = new FindReplaceForm();
		form.SetTargetTextBox(box);
		form.SetReplaceMode(true);
		form.Show();
		TestHelpers.Field<TextBox>(form, "findTextBox").Text = find;
		TestHelpers.Field<TextBox>(form, "replaceTextBox").Text = replace;
		TestHelpers.Field<CheckBox>(form, "matchCaseCheckBox").Checked = matchCase;
		TestHelpers.Field<CheckBox>(form, "searchUpCheckBox").Checked = searchUp;
		return form;
	}

	// ボタンを押し、出たメッセージを閉じてその文を返す (出なければ null)
	static string Click(FindReplaceForm form, string button)
	{
		string shown = null;
		using (Timer timer = new Timer()) {
			timer.Interval = 50;
			timer.Tick += delegate {
				foreach (Form f in Application.OpenForms) {
					MessageBoxDialog message = f as MessageBoxDialog;
					if (message != null) {
						shown = message.Message;
						message.DialogResult = DialogResult.OK;
						return;
					}
				}
			};
			timer.Start();
			TestHelpers.Field<Button>(form, button).PerformClick();
		}
		return shown;
	}

	[Fact]
	public void UndoableTextBoxUndoesAndRedoesEachChange()
	{
		using (UndoableTextBox box = new UndoableTextBox()) {
			box.Text = "a";
			box.StartUndoRedoText = "a";
			box.Text = "ab";
			box.Text = "abc";
			box.PerformUndo();
			box.PerformUndo();
			box.PerformUndo();
			Assert.Equal("a", box.Text);
			box.PerformRedo();
			Assert.Equal("ab", box.Text);
			box.Text = "aX";
			Assert.False(box.HasRedoStates());
			box.PerformUndo();
			Assert.Equal("ab", box.Text);
		}
	}

	// 次を検索: 大文字小文字の区別、上へ検索、端での折り返し
	[Theory]
	[InlineData("Foo foo FOO foo", "foo", true, false, 4, 12)]
	[InlineData("Foo foo FOO foo", "foo", false, false, 4, 8)]
	[InlineData("Foo foo FOO foo", "foo", true, false, 12, 4)]
	[InlineData("Foo foo FOO foo", "foo", true, true, 12, 4)]
	[InlineData("Foo foo FOO foo", "foo", true, true, 4, 12)]
	public void FindNextSelectsTheMatch(string text, string find, bool matchCase, bool searchUp, int start, int expected)
	{
		using (TextBox box = new TextBox())
		using (FindReplaceForm form = Open(box, find, "", matchCase, searchUp)) {
			box.Text = text;
			box.Select(start, find.Length);
			Assert.Null(Click(form, "findNextButton"));
			Assert.Equal(expected, box.SelectionStart);
			Assert.Equal(find.Length, box.SelectionLength);
		}
	}

	// 検索できないときは情報メッセージで知らせ、テキストは変えない
	[Theory]
	[InlineData("zzz", "x", "findNextButton", "The text was not found.")]
	[InlineData("", "x", "replaceButton", "Enter the text to find.")]
	[InlineData("foo", "foo", "replaceAllButton", "The find text and the replace text are the same.")]
	public void UnfoundOrInvalidSearchIsReported(string find, string replace, string button, string message)
	{
		using (TextBox box = new TextBox())
		using (FindReplaceForm form = Open(box, find, replace, false, false)) {
			box.Text = "Foo foo";
			Assert.Equal(message, Click(form, button));
			Assert.Equal("Foo foo", box.Text);
		}
	}

	[Fact]
	public void ReplaceReplacesTheNextMatchEachClick()
	{
		using (TextBox box = new TextBox())
		using (FindReplaceForm form = Open(box, "foo", "bar", true, false)) {
			box.Text = "Foo foo FOO foo";
			Click(form, "replaceButton");
			Assert.Equal("Foo bar FOO foo", box.Text);
			Assert.Equal("bar", box.SelectedText);
			Click(form, "replaceButton");
			Assert.Equal("Foo bar FOO bar", box.Text);
			// 大文字小文字を区別しないなら、選ばれている "FOO" をそのまま置き換える
			TestHelpers.Field<CheckBox>(form, "matchCaseCheckBox").Checked = false;
			box.Select(8, 3);
			Click(form, "replaceButton");
			Assert.Equal("Foo bar bar bar", box.Text);
		}
	}

	// 検索と「TAB, ENTER の表示」を使わない間にメニューを作り直しても、使うようにすれば元の位置に戻る
	[Fact]
	public void MenuItemsReturnWhenFindAndTabDisplayAreEnabled()
	{
		using (UndoableTextBox box = new UndoableTextBox()) {
			ContextMenuStrip menu = TestHelpers.Field<ContextMenuStrip>(box, "edittextbox_ContextMenuStrip");
			string[] names = new string[menu.Items.Count];
			for (int i = 0; i < names.Length; i++) {
				names[i] = menu.Items[i].Name;
			}
			box.ReadOnly = true;
			Assert.Equal(names.Length - 5, menu.Items.Count);
			box.SetFindEnabled(true);
			box.SetPrintEnabled(true);
			string[] back = new string[menu.Items.Count];
			for (int i = 0; i < back.Length; i++) {
				back[i] = menu.Items[i].Name;
			}
			Assert.Equal(names, back);
		}
	}

	// すべて置換は一度の変更で、UndoableTextBox の元に戻すで戻る
	[Theory]
	[InlineData("foo", "x", true, "Foo x FOO x")]
	[InlineData("FOO", "$1", false, "$1 $1 $1 $1")]
	public void ReplaceAllReplacesEveryMatchAndUndoes(string find, string replace, bool matchCase, string expected)
	{
		using (UndoableTextBox box = new UndoableTextBox())
		using (FindReplaceForm form = Open(box, find, replace, matchCase, false)) {
			box.Text = "Foo foo FOO foo";
			box.StartUndoRedoText = "Foo foo FOO foo";
			Assert.Equal("All matches were replaced.", Click(form, "replaceAllButton"));
			Assert.Equal(expected, box.Text);
			box.PerformUndo();
			Assert.Equal("Foo foo FOO foo", box.Text);
		}
	}

	// Shift-JIS のファイルを読み、メニューで選んだエンコードで読み直す
	[Fact]
	public void EncodingTextBoxReloadsAShiftJisFileInTheChosenEncoding()
	{
		string path = Path.Combine(Path.GetTempPath(), "TextEditorTests-sjis.txt");
		File.WriteAllBytes(path, new byte[] { 0x82, 0xA0, 0x82, 0xA2, 0x93, 0xFA, 0x96, 0x7B });
		try {
			using (EncodingTextBox box = new EncodingTextBox()) {
				box.SetFilePath(path);
				box.ReloadFromFile();
				Assert.Equal("あい日本", box.Text);
				ToolStripMenuItem menu = (ToolStripMenuItem)box.ContextMenuStrip.Items[4];
				foreach (ToolStripItem item in menu.DropDownItems) {
					if (item.Tag == Encoding.UTF8) {
						item.PerformClick();
					}
				}
				Assert.Equal(65001, box.GetEncoding().CodePage);
				Assert.NotEqual("あい日本", box.Text);
				box.Undo();
				Assert.Equal("あい日本", box.Text);
			}
		}
		finally {
			File.Delete(path);
		}
	}
}
