using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// 最近使ったファイルの一覧、その画面、設定データセットの保存と移行
public class SupportTests : IDisposable
{
	private readonly string folder = Path.Combine(Path.GetTempPath(), "SupportTests-" + Guid.NewGuid().ToString("N"));
	private readonly string existing;
	private readonly string missing;

	public SupportTests()
	{
		Directory.CreateDirectory(folder);
		existing = Path.Combine(folder, "a.xml");
		missing = Path.Combine(folder, "b.xml");
		File.WriteAllText(existing, string.Empty);
	}

	public void Dispose()
	{
		Directory.Delete(folder, true);
		File.Delete(ListFile);
	}

	// 一覧ファイルはプログラムのフォルダにある
	private static string ListFile
	{
		get { return Path.Combine(ErrorReporter.GetInstallFolder(), AppConstants.RecentListFileName); }
	}

	private static string[] Paths(DataTable table)
	{
		return table.Rows.Cast<DataRow>().Select(row => row[StringResolver.ResolveString(-924994214)].ToString()).ToArray();
	}

	private static T Find<T>(Form form, int nameId) where T : Control
	{
		return (T)form.Controls.Find(StringResolver.ResolveString(nameId), true)[0];
	}

	// 次に開くモーダル画面に答える
	private static void Answer(Action<Form> action)
	{
		Timer timer = new Timer();
		timer.Interval = 50;
		timer.Tick += delegate {
			foreach (Form form in Application.OpenForms) {
				if (form.Modal) {
					timer.Dispose();
					action(form);
					return;
				}
			}
		};
		timer.Start();
	}

	[Fact]
	public void RecentListSurvivesTheListFileAndMarksMissingFiles()
	{
		DataTable table = FileListStorage.ParseFileList(string.Empty);
		table = FileListStorage.AddEntry(table, existing);
		table = FileListStorage.AddEntry(table, missing);

		DataTable saved = FileListStorage.SaveList(table);

		Assert.True(File.Exists(ListFile));
		DataTable loaded = FileListStorage.ParseFileList(FileListStorage.LoadListText());
		Assert.Equal(new[] { existing, missing }, Paths(saved));
		Assert.Equal(new[] { existing, missing }, Paths(loaded));
		Assert.Equal(new object[] { true, false }, loaded.Rows.Cast<DataRow>().Select(row => row[StringResolver.ResolveString(-924994389)]).ToArray());

		// 一覧ファイルが書けなくても一覧は失われない
		File.Delete(ListFile);
		Directory.CreateDirectory(ListFile);
		try {
			Assert.Equal(new[] { existing, missing }, Paths(FileListStorage.SaveList(table)));
		}
		finally {
			Directory.Delete(ListFile);
		}
	}

	[Theory]
	[InlineData("/nowhere/it's.xml", 1)]
	[InlineData("  ", 1)]
	[InlineData(null, 1)]
	[InlineData("/nowhere/other.xml", 2)]
	public void AddEntrySkipsDuplicatesAndBlanks(string key, int rows)
	{
		DataTable table = FileListStorage.ParseFileList("/nowhere/it's.xml");
		Assert.Equal(rows, FileListStorage.AddEntry(table, key).Rows.Count);
	}

	[Fact]
	public void DialogReturnsTheSelectedExistingFile()
	{
		string other = Path.Combine(folder, "c.xml");
		File.WriteAllText(other, string.Empty);
		using (FileListDialog dialog = new FileListDialog()) {
			dialog.SetTable(FileListStorage.ParseFileList(existing + "\r\n" + other));
			Answer(form => {
				Find<ListView>(form, -924994464).Items[1].Selected = true;
				Find<Button>(form, -925000109).PerformClick();
			});

			Assert.Equal(DialogResult.OK, dialog.ShowDialog());
			Assert.Equal(other, dialog.GetSelectedPath());
		}
	}

	[Fact]
	public void DialogRemovesCheckedEntriesAndOnCloseTheMissingOnes()
	{
		string other = Path.Combine(folder, "c.xml");
		File.WriteAllText(other, string.Empty);
		using (FileListDialog dialog = new FileListDialog()) {
			dialog.SetTable(FileListStorage.ParseFileList(existing + "\r\n" + missing + "\r\n" + other));
			dialog.Show();
			Find<ListView>(dialog, -924994464).Items[0].Checked = true;
			Find<Button>(dialog, -924994669).PerformClick();

			Assert.Equal(new[] { missing, other }, Paths(dialog.GetTable()));
			Assert.Equal(new[] { missing, other }, Paths(FileListStorage.ParseFileList(FileListStorage.LoadListText())));

			Answer(form => form.DialogResult = DialogResult.Yes);
			dialog.Close();
			Assert.Equal(new[] { other }, Paths(dialog.GetTable()));
		}
	}

	// 列が一つ足りない古いファイル (スキーマ付き・なし)
	[Theory]
	[InlineData(XmlWriteMode.WriteSchema)]
	[InlineData(XmlWriteMode.IgnoreSchema)]
	public void UpgradeKeepsOldValuesAndFillsTheMissingColumn(XmlWriteMode mode)
	{
		DataSet old = DataSetFactory.CreateDataSet();
		old.Tables[AppConstants.WindowTableName].Rows[0][StringResolver.ResolveString(-924979924)] = 555;
		old.Tables[AppConstants.OptionsTableName].Columns.Remove(DataSetFactory.SeriesColorKey);
		string path = Path.Combine(folder, "settings.xml");
		old.WriteXml(path, mode);

		DataSet read = ErrorReporter.ReadDataSet(path);
		Assert.False(DataSetFactory.IsValid(read));
		DataSet upgraded = DataSetFactory.Upgrade(read);

		Assert.True(DataSetFactory.IsValid(upgraded));
		Assert.Equal((object)555, upgraded.Tables[AppConstants.WindowTableName].Rows[0][StringResolver.ResolveString(-924979924)]);
		Assert.Equal((object)AppConstants.PaletteColors.PinkAccent.ToArgb(), upgraded.Tables[AppConstants.OptionsTableName].Rows[0][DataSetFactory.SeriesColorKey]);
	}
}
