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
		String key_list = String.Empty;
		try
		{
			string file = ErrorReporter.GetInstallFolder() + AppConstants.RecentListPathSeparator + AppConstants.RecentListFileName;

			if (File.Exists(file))
			{
				key_list = File.ReadAllText(file);
			}
		}
		catch
		{
		}

		return key_list;
	}

	// ファイル一覧を保存し、保存した内容から一覧を作ります。
	internal static DataTable SaveList(DataTable datatable)
	{
		try
		{
			string key_string = BuildListText(datatable);

			// 一覧を書き戻す
			string file = ErrorReporter.GetInstallFolder() + AppConstants.RecentListPathSeparator + AppConstants.RecentListFileName;
			File.WriteAllText(file, key_string);

			// 記録された文字列からDataTableを再生成する
			DataTable returned_table = ParseFileList(key_string);

			return returned_table;
		}
		catch
		{
			return ParseFileList(BuildListText(datatable));
		}
	}

	// ファイルを一覧に追加します。
	internal static DataTable AddEntry(DataTable dt, string key)
	{
		DataTable result = dt.Copy();

		if (key == null)
		{
			return result;
		}

		if (key.Trim().Length == 0)
		{
			return result;
		}

		DataRow[] dr = dt.Select(StringResolver.ResolveString(-924994381) + key.Replace("'", "''") + StringResolver.ResolveString(-924994430));
		if (0 < dr.Length)
		{
			return result;
		}

		DataRow row = result.NewRow();
		row[StringResolver.ResolveString(-924994233)] = false;
		row[StringResolver.ResolveString(-924994214)] = key;
		row[StringResolver.ResolveString(-924994389)] = true;

		result.Rows.Add(row);

		return result;
	}

	// 文字列からファイル一覧を作ります。
	internal static DataTable ParseFileList(String key_list)
	{
		DataTable new_key_list = new DataTable(AppConstants.RecentFilesTableName);

		new_key_list.Columns.Add(StringResolver.ResolveString(-924994233), typeof(Boolean));
		new_key_list.Columns.Add(StringResolver.ResolveString(-924994214), typeof(String));
		new_key_list.Columns.Add(StringResolver.ResolveString(-924994389), typeof(Boolean));

		String trim = key_list.Trim();
		trim = trim.Replace(StringResolver.ResolveString(-924999693), StringResolver.ResolveString(-925005424));
		trim = trim.Replace('\r', '\n');

		String[] list = trim.Split('\n');

		foreach (String key in list)
		{
			String key2 = key;								// ファイル名
			key2 = key2.Trim();
			if (key2.Length == 0)
			{
				continue;
			}

			// ファイルの有無
			bool existence = File.Exists(key2);

			DataRow dr = new_key_list.NewRow();
			dr[StringResolver.ResolveString(-924994233)] = false;
			dr[StringResolver.ResolveString(-924994214)] = key2;
			// ファイルが無ければ無効表示
			dr[StringResolver.ResolveString(-924994389)] = existence;

			new_key_list.Rows.Add(dr);
		}

		return new_key_list;
	}

	//-------------
	// 一覧を文字列に
	//-------------

	// DataTableを、保存用文字列に変換する。
	internal static String BuildListText(DataTable TABLE)
	{
		StringBuilder sb = new StringBuilder();
		for (int j = 0; j < TABLE.Rows.Count; j++)
		{
			DataRow searched_row = TABLE.Rows[j];

			// 除外されていないものだけを出力
			bool exclusion = Convert.ToBoolean(searched_row[StringResolver.ResolveString(-924994233)]);
			if (exclusion == false)
			{
				String search = searched_row[StringResolver.ResolveString(-924994214)].ToString();

				String separator = StringResolver.ResolveString(-924999693);
				if (TABLE.Rows.Count - 1 == j)
				{
					separator = String.Empty;
				}

				sb.Append(search + separator);
			}
		}
		String key_string = sb.ToString();
		return key_string;
	}
	#endregion
}
