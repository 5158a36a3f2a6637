using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

// Program が作るメイン画面 (MainForm) のメニューの仕事
public class MainFormTests : IDisposable
{
	private readonly string folder = Path.Combine(Path.GetTempPath(), "MainFormTests" + Guid.NewGuid().ToString("N"));
	private readonly string oldConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

	public MainFormTests()
	{
		// 設定ファイルは ApplicationData (Mono では XDG_CONFIG_HOME を呼び出しのたびに読む) の下
		Directory.CreateDirectory(this.folder);
		Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", this.folder);
	}

	public void Dispose()
	{
		Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", this.oldConfig);
		Directory.Delete(this.folder, true);
	}

	private string SettingsFile
	{
		get { return ErrorReporter.GetDataFolder() + AppConstants.SettingsPathSeparator + AppConstants.SettingsFileName; }
	}

	private static void Click(MainForm form, string item)
	{
		TestHelpers.Field<ToolStripMenuItem>(form, item).PerformClick();
	}

	// 次に開くモーダル画面 (型名で探す) をタイマーから操作する
	private static System.Windows.Forms.Timer Answer(string typeName, Action<Form> action)
	{
		System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
		timer.Interval = 50;
		timer.Tick += delegate {
			foreach (Form form in Application.OpenForms) {
				if (form.GetType().Name == typeName && form.Visible) {
					timer.Dispose();
					action(form);
					return;
				}
			}
		};
		timer.Start();
		return timer;
	}

	// Mono のファイル ダイアログにファイル名を入れて開く/保存する (null は取り消し)
	private static System.Windows.Forms.Timer AnswerFile(string path)
	{
		return Answer("DialogForm", f => {
			foreach (Control c in f.Controls) {
				ComboBox box = c as ComboBox;
				if (path != null && box != null && box.GetType() == typeof(ComboBox) && box.DropDownStyle == ComboBoxStyle.DropDown) {
					box.Text = path;
				}
			}
			foreach (Control c in f.Controls) {
				if (c is Button && (path == null) == (c.Text == "Cancel") && c.Text != "Help") {
					((Button)c).PerformClick();
					return;
				}
			}
		});
	}

	private static MainForm Start(string file)
	{
		MainForm form = file == null ? new MainForm() : new MainForm(file);
		form.Show();
		Application.DoEvents();
		return form;
	}

	// 保存の確認には「いいえ」と答えて閉じる (止まらないアイドル タイマーも止める)
	private static void Close(MainForm form)
	{
		using (Answer("MessageBoxForm", f => f.DialogResult = DialogResult.No)) {
			form.Close();
		}
		form.Dispose();
		TestHelpers.Field<System.Windows.Forms.Timer>(form, "idleTimer").Dispose();
	}

	// 編集 > 追加 で項目を 1 つ足す
	private static void AddEntry(MainForm form, string name)
	{
		Answer("ValueEditorForm", f => {
			ValueEditorForm editor = (ValueEditorForm)f;
			editor.SetEntryName(name);
			editor.SetFirstOdds(319.68m);
			editor.SetFirstTries(10m);
			editor.SetSecondOdds(null);
			editor.SetSecondTries(null);
			editor.AcceptButton.PerformClick();
		});
		Click(form, "editAddItem");
	}

	private static string[] Names(MainForm form)
	{
		DataTable table = TestHelpers.Field<DataTable>(form, "entriesTable");
		string[] names = new string[table.Rows.Count];
		for (int i = 0; i < names.Length; i++) {
			names[i] = table.Rows[i][ColumnNames.Name].ToString();
		}
		return names;
	}

	private DataRow Settings(string table)
	{
		return ErrorReporter.ReadDataSet(this.SettingsFile).Tables[table].Rows[0];
	}

	// 初回の起動で設定ファイルを作り、閉じるときに窓の位置と文書を書き、次の起動で (確認のうえ) 戻す
	[Fact]
	public void SettingsAreWrittenAtCloseAndReadAtTheNextStart()
	{
		string doc = Path.Combine(this.folder, "a.pstsmsp");
		DataSet ds = ColumnNames.CreateDataSet();
		DataRow row = ds.Tables[AppConstants.EntriesTableName].NewRow();
		row[ColumnNames.Key] = "k1";
		row[ColumnNames.Name] = "Alpha";
		ds.Tables[AppConstants.EntriesTableName].Rows.Add(row);
		ErrorReporter.WriteDataSet(doc, ds);

		MainForm form = Start(doc);
		Assert.True(File.Exists(this.SettingsFile));
		Assert.Equal(new[] { "Alpha" }, Names(form));
		form.Bounds = new Rectangle(30, 40, 700, 500);
		Close(form);
		Assert.Equal(doc, Settings(AppConstants.WindowTableName)[StringResolver.ResolveString(-924979941)]);

		string message = null;
		Answer("PromptDialog", f => {
			message = TestHelpers.Field<Label>(f, "messageLabel").Text;
			f.AcceptButton.PerformClick();
		});
		form = Start(null);
		Assert.Contains(doc, message);
		Assert.Equal(new Rectangle(30, 40, 700, 500), form.Bounds);
		Assert.Equal(new[] { "Alpha" }, Names(form));
		Close(form);
	}

	// 新規 > 追加 > 名前を付けて保存 > 新規 > 開く で項目が戻る
	[Fact]
	public void NewSaveOpenRoundTripKeepsTheEntries()
	{
		string doc = Path.Combine(this.folder, "b.pstsmsp");
		MainForm form = Start(null);
		Click(form, "fileNewItem");
		AddEntry(form, "Alpha");
		AddEntry(form, "Beta");
		AnswerFile(doc);
		Click(form, "fileSaveAsItem");
		Assert.True(File.Exists(doc));
		Click(form, "fileNewItem");
		Assert.Empty(Names(form));
		AnswerFile(doc);
		Click(form, "fileOpenItem");
		Assert.Equal(new[] { "Alpha", "Beta" }, Names(form));
		Assert.Equal(doc, TestHelpers.Field<AppStatusBar>(form, "statusBar").GetMessageLabel().Text);
		Close(form);
	}

	// 読めない文書は起動でも 開く でもエラーを出し、その名前も空の文書も引き継がない
	[Fact]
	public void DamagedDocumentIsReportedAndNotTakenOver()
	{
		string damaged = Path.Combine(this.folder, "damaged.pstsmsp");
		File.WriteAllText(damaged, "damaged");
		MainForm form;
		using (Answer("MessageBoxDialog", f => f.DialogResult = DialogResult.OK)) {
			form = Start(damaged);
		}
		Assert.Equal(string.Empty, TestHelpers.Field<string>(form, "currentFileName"));
		AddEntry(form, "Alpha");
		Answer("MessageBoxForm", f => f.DialogResult = DialogResult.No);
		AnswerFile(damaged);
		using (Answer("MessageBoxDialog", f => f.DialogResult = DialogResult.OK)) {
			Click(form, "fileOpenItem");
		}
		Assert.Equal(new[] { "Alpha" }, Names(form));
		Assert.Equal(string.Empty, TestHelpers.Field<string>(form, "currentFileName"));
		Close(form);
	}

	// 閉じるときの保存が入出力エラーで失敗したら閉じない
	[Fact]
	public void CloseIsCancelledWhenTheSaveFails()
	{
		string sub = Path.Combine(this.folder, "sub");
		MainForm form = Start(null);
		AddEntry(form, "Alpha");
		AnswerFile(Path.Combine(sub, "d.pstsmsp"));
		Click(form, "fileSaveAsItem");
		Directory.Delete(sub, true);
		File.WriteAllText(sub, string.Empty);
		AddEntry(form, "Beta");
		Answer("MessageBoxForm", f => f.DialogResult = DialogResult.Yes);
		using (Answer("MessageBoxDialog", f => f.DialogResult = DialogResult.OK)) {
			form.Close();
		}
		Assert.True(form.Visible);
		Close(form);
	}

	// 文書を渡して起動すると、選ばれていた項目の内容が出ていて、一覧は 3 列のまま (列幅合わせの補助列は残らない)
	[Fact]
	public void StartingWithADocumentShowsItsSelectedEntry()
	{
		string doc = Path.Combine(this.folder, "c.pstsmsp");
		DataSet data = ColumnNames.CreateDataSet();
		data.Tables[AppConstants.EntriesTableName].Rows.Add("k1", "Alpha", 1, 319.68m, 300m, DBNull.Value, 0m, true);
		data.Tables[AppConstants.HeaderTableName].Rows[0][ColumnNames.SelectedKey] = "k1";
		ErrorReporter.WriteDataSet(doc, data);
		MainForm form = Start(doc);
		InterestControl control = TestHelpers.Field<InterestControl>(form, "interestControl");
		Assert.Equal("Alpha", TestHelpers.Field<Label>(control, "m_name_label").Text);
		Assert.Equal(3, TestHelpers.Field<ListView>(control, "m_target_listview").Columns.Count);
		Close(form);
	}

	// ヘルプ: バージョン情報は AboutForm、情報は MessageDialog を開き、Web サイトはアドレスを xdg-open に渡す
	[Fact]
	public void HelpMenuOpensAboutInformationAndTheWebSite()
	{
		MainForm form = Start(null);
		string opened = string.Empty;
		Answer("AboutForm", f => { opened += f.GetType().Name; f.Close(); });
		Click(form, "helpAboutItem");
		Answer("MessageDialog", f => { opened += " " + f.GetType().Name; f.Close(); });
		Click(form, "helpInfoItem");
		Assert.Equal("AboutForm MessageDialog", opened);
		string[] lines = TestHelpers.RecordCommands(new[] { "xdg-open" }, 1, () => Click(form, "helpLinkItem"));
		Assert.Equal(new[] { "xdg-open " + StringResolver.ResolveString(-925004560) }, lines);
		Close(form);
	}

	// 変更があるときの新規: いいえは捨てる、キャンセルと保存の取り消しは残す
	[Theory]
	[InlineData(DialogResult.No, 0)]
	[InlineData(DialogResult.Cancel, 1)]
	[InlineData(DialogResult.Yes, 1)]
	public void UnsavedChangesAreAskedAbout(DialogResult answer, int left)
	{
		MainForm form = Start(null);
		AddEntry(form, "Alpha");
		Answer("MessageBoxForm", f => f.DialogResult = answer);
		using (AnswerFile(null)) {
			Click(form, "fileNewItem");
		}
		Assert.Equal(left, Names(form).Length);
		Close(form);
	}

	// 移動 > リンク: 初回に選んだパスを設定に残す (開けないときのエラーは閉じる)
	[Fact]
	public void LinkPathIsStoredInTheSettings()
	{
		string path = Path.Combine(this.folder, "missing.txt");
		MainForm form = Start(null);
		Answer("PathPickerDialog", f => {
			TestHelpers.Field<PathPicker>(f, "picker").SetPath(path);
			f.AcceptButton.PerformClick();
		});
		using (Answer("MessageBoxDialog", f => f.DialogResult = DialogResult.OK)) {
			Click(form, "linkItem");
		}
		Close(form);
		Assert.Equal(path, Settings(AppConstants.OptionsTableName)[DataSetFactory.LinkPathKey]);
	}

	// 表示 > 左半分など: 作業領域の半分/全体に置く
	[Theory]
	[InlineData("viewLeftItem", 0, 0, 1, 2)]
	[InlineData("viewRightItem", 1, 0, 1, 2)]
	[InlineData("viewTopItem", 0, 0, 2, 1)]
	[InlineData("viewBottomItem", 0, 1, 2, 1)]
	[InlineData("viewFullItem", 0, 0, 2, 2)]
	public void ViewItemsPlaceTheWindow(string item, int x, int y, int width, int height)
	{
		Rectangle area = Screen.PrimaryScreen.WorkingArea;
		MainForm form = Start(null);
		Click(form, item);
		Assert.Equal(new Rectangle(x * area.Width / 2, y * area.Height / 2, width == 2 ? area.Width : area.Width / 2, height == 2 ? area.Height : area.Height / 2), form.Bounds);
		Close(form);
	}

	// ライセンスのない間はツール > ライセンスを出さない
	[Fact]
	public void LicenseItemIsHiddenWhileUnlicensed()
	{
		MainForm form = Start(null);
		Assert.False(TestHelpers.Field<ToolStripMenuItem>(form, "licenseItem").Available);
		Close(form);
	}

	// ツール > 表示設定: OK で設定の行とグラフに渡し、キャンセルでは変えない
	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void OptionsDialogChangesTheViewOptions(bool ok)
	{
		MainForm form = Start(null);
		InterestControl control = TestHelpers.Field<InterestControl>(form, "interestControl");
		Answer("TableForm", f => {
			TestHelpers.Field<CheckBox>(f, "cumulativeCheckBox").Checked = false;
			TestHelpers.Field<DecimalUpDown>(f, "periodsBox").SetDecimal(12);
			TestHelpers.Field<ColorPicker>(f, "chartBackPicker").SetFirstColor(Color.Red);
			TestHelpers.Field<ColorPicker>(f, "areaBackPicker").SetFirstColor(Color.Blue);
			TestHelpers.Field<ColorPicker>(f, "seriesPicker").SetFirstColor(Color.Black);
			(ok ? f.AcceptButton : f.CancelButton).PerformClick();
		});
		Click(form, "tableItem");
		Assert.Equal(!ok, control.GetIsCumulative());
		Assert.Equal(ok ? 12 : InterestControl.DefaultTerm, control.GetPeriods());
		Assert.Equal((ok ? Color.Red : AppConstants.PaletteColors.PaleCyan).ToArgb(), control.GetChartBackSecondaryColor().ToArgb());
		Assert.Equal((ok ? Color.Blue : AppConstants.PaletteColors.Ivory).ToArgb(), control.GetAreaBackSecondaryColor().ToArgb());
		Assert.Equal((ok ? Color.Black : AppConstants.PaletteColors.PinkAccent).ToArgb(), control.GetSeriesColor().ToArgb());
		Close(form);
		Assert.Equal(ok ? 12 : InterestControl.DefaultTerm, Settings(AppConstants.OptionsTableName)[DataSetFactory.PeriodsKey]);
	}

	// ツール > 結果: 閉じたあとも同じ窓をまた出す
	[Fact]
	public void ResultsWindowShowsAgainAfterItWasClosed()
	{
		MainForm form = Start(null);
		AddEntry(form, "Alpha");
		Click(form, "resultsItem");
		ResultListForm results = TestHelpers.Field<ResultListForm>(form, "resultListForm");
		Assert.True(results.Visible);
		results.Close();
		Assert.False(results.Visible);
		Click(form, "resultsItem");
		Assert.True(results.Visible);
		Close(form);
	}

	[DllImport("libX11.so.6")]
	private static extern IntPtr XOpenDisplay(IntPtr name);

	[DllImport("libX11.so.6")]
	private static extern bool XkbLockModifiers(IntPtr display, uint device, uint affect, uint values);

	[DllImport("libX11.so.6")]
	private static extern int XSync(IntPtr display, bool discard);

	[DllImport("libX11.so.6")]
	private static extern int XCloseDisplay(IntPtr display);

	// X サーバーの CAPS (Lock) と NUM (Mod2) のロックを変える
	private static void Lock(bool caps, bool num)
	{
		IntPtr display = XOpenDisplay(IntPtr.Zero);
		XkbLockModifiers(display, 0x100, 0x12, (caps ? 0x02u : 0) | (num ? 0x10u : 0));
		XSync(display, false);
		XCloseDisplay(display);
	}

	// 状態バー: 時刻と日付、CAPS/NUM はキーのロックに従う
	[Theory]
	[InlineData(true, false)]
	public void StatusBarShowsTheClockAndTheLockKeys(bool caps, bool num)
	{
		using (AppStatusBar bar = new AppStatusBar()) {
			Lock(caps, num);
			try {
				bar.UpdateStatus();
			}
			finally {
				Lock(false, false);
			}
			Assert.Equal(caps ? "CAPS" : string.Empty, bar.capsLockLabel.Text);
			Assert.Equal(num ? "NUM" : string.Empty, bar.numLockLabel.Text);
			DateTime.ParseExact(bar.dateLabel.Text.Trim(), "HH:mm:ss", CultureInfo.InvariantCulture);
			Assert.Equal(DateTime.Today, DateTime.ParseExact(bar.timeLabel.Text.Trim(), "M/d/yyyy", CultureInfo.InvariantCulture));
		}
	}

	// 状態バーの更新は待ち行列を回さない (アイドル タイマーの中で回すと終了を取りこぼす)
	[Fact]
	public void StatusUpdateDoesNotPumpMessages()
	{
		using (AppStatusBar bar = new AppStatusBar()) {
			bool ran = false;
			bar.CreateControl();
			bar.BeginInvoke(new MethodInvoker(() => ran = true));
			bar.UpdateStatus();
			Assert.False(ran);
			Application.DoEvents();
			Assert.True(ran);
		}
	}
}
