/*
 * Keeps a recent-file list as one text file in the install folder and converts it to and from a
 * three-column DataTable: an exclusion flag, the file name and an existence flag. LoadListText
 * reads the raw text and ParseFileList turns text into rows, checking each file on disk.
 * BuildListText turns rows back into text, and SaveList writes that text and re-parses it.
 * AddEntry appends a name to a copy of a table.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

// ファイル一覧の保存と読み込み
internal sealed class FileListStorage
{
	#region コンストラクタ

	public FileListStorage()
	{
	}

	#endregion

	#region ファイル一覧

	//------------
	// ファイル一覧
	//------------

	// 保存されたファイル一覧を読み込みます。
	internal static String LoadListText()
	{
		String list_text = String.Empty;
		// Any exception while building the path or reading falls through to the empty string, so
		// callers always get non-null text to pass to ParseFileList.
		try
		{
			string file = ErrorReporter.GetInstallFolder() + AppConstants.RecentListPathSeparator + AppConstants.RecentListFileName;

			if (File.Exists(file))
			{
				list_text = File.ReadAllText(file);
			}
		}
		catch
		{
		}

		return list_text;
	}

	// ファイル一覧を保存し、保存した内容から一覧を作ります。
	internal static DataTable SaveList(DataTable datatable)
	{
		try
		{
			// Re-parsing the built text drops rows marked excluded, resets every exclusion flag to
			// false and rechecks each file's existence.
			string list_text = BuildListText(datatable);

			// 一覧を書き戻す
			string file = ErrorReporter.GetInstallFolder() + AppConstants.RecentListPathSeparator + AppConstants.RecentListFileName;
			File.WriteAllText(file, list_text);

			// 記録された文字列からDataTableを再生成する
			return ParseFileList(list_text);
		}
		catch
		{
			// If writing fails, the same rebuilt list is still returned. The caller gets the
			// filtered, rechecked table whether or not the file was saved.
			return ParseFileList(BuildListText(datatable));
		}
	}

	// ファイルを一覧に追加します。
	internal static DataTable AddEntry(DataTable dt, string file_name)
	{
		// The input table is never modified. Each path returns a copy, which is unchanged when the
		// name is null, blank or already listed.
		DataTable result = dt.Copy();

		if (file_name == null)
		{
			return result;
		}

		if (file_name.Trim().Length == 0)
		{
			return result;
		}

		// Single quotes are doubled to escape them inside the DataTable filter expression, so
		// it's.txt is searched as it''s.txt.
		DataRow[] found_rows = dt.Select(StringResolver.ResolveString(-924994381) + file_name.Replace("'", "''") + StringResolver.ResolveString(-924994430));
		if (0 < found_rows.Length)
		{
			return result;
		}

		DataRow row = result.NewRow();
		row[StringResolver.ResolveString(-924994233)] = false;
		row[StringResolver.ResolveString(-924994214)] = file_name;
		// A new entry is marked as existing without checking the disk; the next ParseFileList
		// rechecks it.
		row[StringResolver.ResolveString(-924994389)] = true;

		result.Rows.Add(row);

		return result;
	}

	// 文字列からファイル一覧を作ります。
	internal static DataTable ParseFileList(String list_text)
	{
		DataTable file_list = new DataTable(AppConstants.RecentFilesTableName);

		file_list.Columns.Add(StringResolver.ResolveString(-924994233), typeof(Boolean));
		file_list.Columns.Add(StringResolver.ResolveString(-924994214), typeof(String));
		file_list.Columns.Add(StringResolver.ResolveString(-924994389), typeof(Boolean));

		// list_text must not be null, because Trim is called on it.
		String text = list_text.Trim();
		text = text.Replace(StringResolver.ResolveString(-924999693), StringResolver.ResolveString(-925005424));
		// After the separator is replaced, carriage returns become newlines. For example, "a\r\nb"
		// becomes "a\n\nb" and splits into "a", "" and "b"; the empty piece is skipped below.
		// Duplicate names are kept.
		text = text.Replace('\r', '\n');

		String[] lines = text.Split('\n');

		foreach (String line in lines)
		{
			String file_name = line;								// ファイル名
			file_name = file_name.Trim();
			if (file_name.Length == 0)
			{
				continue;
			}

			// ファイルの有無
			bool existence = File.Exists(file_name);

			DataRow row = file_list.NewRow();
			row[StringResolver.ResolveString(-924994233)] = false;
			row[StringResolver.ResolveString(-924994214)] = file_name;
			// ファイルが無ければ無効表示
			row[StringResolver.ResolveString(-924994389)] = existence;

			file_list.Rows.Add(row);
		}

		return file_list;
	}

	//-------------
	// 一覧を文字列に
	//-------------

	// DataTableを、保存用文字列に変換する。
	internal static String BuildListText(DataTable table)
	{
		StringBuilder sb = new StringBuilder();
		for (int j = 0; j < table.Rows.Count; j++)
		{
			DataRow row = table.Rows[j];

			// 除外されていないものだけを出力
			bool exclusion = Convert.ToBoolean(row[StringResolver.ResolveString(-924994233)]);
			if (exclusion == false)
			{
				String file_name = row[StringResolver.ResolveString(-924994214)].ToString();

				String separator = StringResolver.ResolveString(-924999693);
				// The separator is left off only for the table's last row by index. If that row is
				// excluded, the text ends with a separator after the last written name.
				if (table.Rows.Count - 1 == j)
				{
					separator = String.Empty;
				}

				sb.Append(file_name + separator);
			}
		}
		return sb.ToString();
	}
	#endregion
}
