using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// メッセージ表示・ファイル・起動などの共通処理
/// </summary>
internal static class ErrorReporter
{
	#region メッセージ

	// 例外のエラーメッセージ
	internal static void ShowError(IWin32Window owner, Exception ex)
	{
		ShowDialog(owner, ex.Message, MessageBoxIcon.Hand);
	}

	// エラーメッセージ
	internal static void ShowError(IWin32Window owner, string message)
	{
		ShowDialog(owner, message, MessageBoxIcon.Hand);
	}
	internal static void ShowError(string message) { ShowError(null, message); }

	// 情報メッセージ
	internal static void ShowInfo(IWin32Window owner, string message)
	{
		ShowDialog(owner, message, MessageBoxIcon.Asterisk);
	}
	internal static void ShowMessage(string message) { ShowInfo(null, message); }

	// 警告メッセージ
	internal static void ShowWarning(IWin32Window owner, string message)
	{
		ShowDialog(owner, message, MessageBoxIcon.Exclamation);
	}

	// 文書を保存するかの確認 (はい/いいえ/キャンセル)
	internal static DialogResult AskSaveChanges(IWin32Window owner, string title)
	{
		return ShowQuestion(owner, "Do you want to save the changes to \"" + title + "\"?", MessageBoxButtons.YesNoCancel);
	}

	// OK/キャンセルの確認
	internal static DialogResult ConfirmMessage(IWin32Window owner, string message)
	{
		return ShowQuestion(owner, message, MessageBoxButtons.OKCancel);
	}

	internal static DialogResult ShowQuestion(IWin32Window owner, string message, MessageBoxButtons buttons)
	{
		return MessageBox.Show(owner, message, AppConstants.AppTitle, buttons, MessageBoxIcon.Question);
	}

	private static void ShowDialog(IWin32Window owner, string message, MessageBoxIcon icon)
	{
		using (MessageBoxDialog dialog = new MessageBoxDialog()) {
			dialog.Message = message;
			dialog.Icon = icon;
			dialog.ShowDialog(owner);
		}
	}

	#endregion

	#region ファイル

	// XML からデータセットを読み込む (スキーマがあればその型で)
	internal static DataSet ReadDataSet(string path)
	{
		DataSet dataSet = new DataSet();
		dataSet.ReadXml(path, XmlReadMode.Auto);
		return dataSet;
	}

	// データセットをスキーマ付き XML で書き込む
	internal static void WriteDataSet(string path, DataSet dataSet)
	{
		string folder = Path.GetDirectoryName(Path.GetFullPath(path));
		Directory.CreateDirectory(folder);
		dataSet.WriteXml(path, XmlWriteMode.WriteSchema);
	}

	// ユーザーごとのデータフォルダ
	internal static string GetDataFolder()
	{
		return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), AppConstants.AppTitle);
	}

	// プログラム (このアセンブリ) のフォルダ
	internal static string GetInstallFolder()
	{
		return Path.GetDirectoryName(typeof(ErrorReporter).Assembly.Location);
	}

	internal static string GetFileName(string path)
	{
		return Path.GetFileName(path);
	}

	// 保存時から変更されているか
	internal static bool HasChanges(DataSet saved, DataSet current)
	{
		return saved.GetXml() != current.GetXml();
	}

	#endregion

	#region 起動

	// ファイル・フォルダ・URL を関連付けられたプログラムで開く
	internal static bool LaunchFileOrFolder(string path)
	{
		try {
			Start(path);
			return true;
		}
		catch (Exception ex) {
			ShowError(null, ex);
			return false;
		}
	}

	// target を開き、開けなければ fallback を開く
	internal static void OpenLink(string target, string fallback)
	{
		try {
			Start(target);
		}
		catch (Exception) {
			LaunchFileOrFolder(fallback);
		}
	}

	// Mono は Process.Start(パス/URL) を xdg-open に渡さないので、Windows のシェルと同じく
	// 実行ファイルと PATH 上のコマンドは起動し、それ以外 (文書・フォルダ・URL) は xdg-open に渡す (端末からは切り離す)
	private static void Start(string target)
	{
		if (Environment.OSVersion.Platform != PlatformID.Unix) {
			Process.Start(target);
			return;
		}
		ProcessStartInfo info = IsProgram(target) ? new ProcessStartInfo(target) : new ProcessStartInfo("xdg-open", "\"" + target + "\"");
		info.UseShellExecute = false;
		info.RedirectStandardInput = info.RedirectStandardOutput = info.RedirectStandardError = true;
		Process process = Process.Start(info);
		process.BeginOutputReadLine();
		process.BeginErrorReadLine();
	}

	// 実行できるファイルか、PATH 上のコマンドか
	private static bool IsProgram(string target)
	{
		string path = target;
		if (path.IndexOf('/') < 0) {
			foreach (string folder in (Environment.GetEnvironmentVariable("PATH") ?? string.Empty).Split(':')) {
				if (folder.Length != 0 && File.Exists(Path.Combine(folder, target))) {
					path = Path.Combine(folder, target);
					break;
				}
			}
		}
		return File.Exists(path) && access(path, 1) == 0;
	}

	[System.Runtime.InteropServices.DllImport("libc")]
	private static extern int access(string path, int mode);

	internal static void OpenWithProgram(string exe, string file)
	{
		try {
			Process.Start(exe, "\"" + file + "\"");
		}
		catch (Exception ex) {
			ShowError(null, ex);
		}
	}

	#endregion

	#region データ

	// 列にまだない一意のキー
	internal static string CreateUniqueID(DataTable table, string column)
	{
		string key;
		do {
			key = Guid.NewGuid().ToString("N");
		} while (table.Select(column + " = '" + key + "'").Length > 0);
		return key;
	}

	// 列の最大値 + 1 (行がなければ 1)
	internal static int GetNextNumber(DataTable table, string column)
	{
		int max = 0;
		foreach (DataRow row in table.Rows) {
			if (row.RowState != DataRowState.Deleted && row[column] != DBNull.Value) {
				max = Math.Max(max, Convert.ToInt32(row[column]));
			}
		}
		return max + 1;
	}

	// リストの内容をタブ区切りテキストにする
	internal static string ListViewToText(ListView listView, bool header, bool checkedOnly)
	{
		StringBuilder text = new StringBuilder();
		if (header) {
			string[] names = new string[listView.Columns.Count];
			for (int i = 0; i < names.Length; i++) {
				names[i] = listView.Columns[i].Text;
			}
			text.Append(string.Join("\t", names)).Append("\r\n");
		}
		foreach (ListViewItem item in listView.Items) {
			if (checkedOnly && !item.Checked) {
				continue;
			}
			string[] cells = new string[item.SubItems.Count];
			for (int i = 0; i < cells.Length; i++) {
				cells[i] = item.SubItems[i].Text;
			}
			text.Append(string.Join("\t", cells)).Append("\r\n");
		}
		return text.ToString();
	}

	// リストの列と行をデータテーブルにする
	internal static DataTable ListViewToTable(ListView listView, bool header, bool checkedOnly)
	{
		DataTable table = new DataTable();
		for (int i = 0; i < listView.Columns.Count; i++) {
			table.Columns.Add(header ? listView.Columns[i].Text : i.ToString(), typeof(string));
		}
		foreach (ListViewItem item in listView.Items) {
			if (checkedOnly && !item.Checked) {
				continue;
			}
			DataRow row = table.NewRow();
			for (int i = 0; i < table.Columns.Count && i < item.SubItems.Count; i++) {
				row[i] = item.SubItems[i].Text;
			}
			table.Rows.Add(row);
		}
		return table;
	}
	internal static DataTable ListViewToTable(ListView listView) { return ListViewToTable(listView, true, false); }

	#endregion

	#region ライセンス

	// インストールごとの固定文字列
	internal static string GetSalt()
	{
		using (MD5 md5 = MD5.Create()) {
			byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(GetInstallFolder() + Environment.MachineName));
			return BitConverter.ToString(hash).Replace("-", string.Empty);
		}
	}

	internal static DateTime GetToday()
	{
		return DateTime.Today;
	}

	#endregion
}
