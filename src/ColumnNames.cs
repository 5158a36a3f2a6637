using System;
using System.Data;

/// <summary>
/// 文書データセットの作成と列名
/// </summary>
internal static class ColumnNames
{
	// ヘッダテーブル
	internal static readonly string SelectedKey = "SelectedKey";

	// 項目テーブル
	internal static readonly string ayq = "Key";		// 一意のキー
	internal static readonly string ayr = "Name";		// 名前
	internal static readonly string ays = "Order";		// 表示順
	internal static readonly string ayt = "B1";		// 1 段目の分母
	internal static readonly string ayv = "N1";		// 1 段目の回数
	internal static readonly string ayu = "B2";		// 2 段目の分母
	internal static readonly string ayw = "N2";		// 2 段目の回数
	internal static readonly string ayy = "Enabled";	// 有効

	internal static DataSet CreateDataSet()
	{
		DataSet dataSet = new DataSet(AppConstants.AppTitle);
		DataTable header = dataSet.Tables.Add(AppConstants.HeaderTableName);
		header.Columns.Add(SelectedKey, typeof(string)).DefaultValue = string.Empty;
		header.Rows.Add(header.NewRow());

		DataTable main = dataSet.Tables.Add(AppConstants.EntriesTableName);
		main.Columns.Add(ayq, typeof(string));
		main.Columns.Add(ayr, typeof(string)).DefaultValue = string.Empty;
		main.Columns.Add(ays, typeof(int)).DefaultValue = 0;
		main.Columns.Add(ayt, typeof(decimal));
		main.Columns.Add(ayv, typeof(decimal));
		main.Columns.Add(ayu, typeof(decimal));
		main.Columns.Add(ayw, typeof(decimal));
		main.Columns.Add(ayy, typeof(bool)).DefaultValue = true;
		main.PrimaryKey = new DataColumn[] { main.Columns[ayq] };
		return dataSet;
	}

	// 必要なテーブルと列がすべてあるか
	internal static bool IsValid(DataSet dataSet)
	{
		DataSet current = CreateDataSet();
		foreach (DataTable table in current.Tables) {
			DataTable other = dataSet.Tables[table.TableName];
			if (other == null) {
				return false;
			}
			foreach (DataColumn column in table.Columns) {
				if (!other.Columns.Contains(column.ColumnName) || other.Columns[column.ColumnName].DataType != column.DataType) {
					return false;
				}
			}
		}
		return dataSet.Tables[AppConstants.HeaderTableName].Rows.Count == 1;
	}

	// 古いファイルの行を新しい形に写す
	internal static DataSet Upgrade(DataSet dataSet)
	{
		DataSet current = CreateDataSet();
		foreach (DataTable table in current.Tables) {
			DataTable other = dataSet.Tables[table.TableName];
			if (other == null) {
				continue;
			}
			if (table.TableName == AppConstants.HeaderTableName) {
				table.Rows.Clear();
			}
			foreach (DataRow oldRow in other.Rows) {
				DataRow row = table.NewRow();
				foreach (DataColumn column in table.Columns) {
					if (other.Columns.Contains(column.ColumnName) && oldRow[column.ColumnName] != DBNull.Value) {
						row[column] = Convert.ChangeType(oldRow[column.ColumnName], column.DataType);
					}
				}
				table.Rows.Add(row);
			}
			if (table.TableName == AppConstants.HeaderTableName && table.Rows.Count == 0) {
				table.Rows.Add(table.NewRow());
			}
		}
		return current;
	}
}
