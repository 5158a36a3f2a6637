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
	internal static readonly string Key = "Key";		// 一意のキー
	internal static readonly string Name = "Name";		// 名前
	internal static readonly string Order = "Order";		// 表示順
	internal static readonly string FirstOdds = "B1";		// 1 段目の分母
	internal static readonly string FirstTries = "N1";		// 1 段目の回数
	internal static readonly string SecondOdds = "B2";		// 2 段目の分母
	internal static readonly string SecondTries = "N2";		// 2 段目の回数
	internal static readonly string Enabled = "Enabled";	// 有効

	internal static DataSet CreateDataSet()
	{
		DataSet dataSet = new DataSet(AppConstants.AppTitle);
		DataTable header = dataSet.Tables.Add(AppConstants.HeaderTableName);
		header.Columns.Add(SelectedKey, typeof(string)).DefaultValue = string.Empty;
		header.Rows.Add(header.NewRow());

		DataTable main = dataSet.Tables.Add(AppConstants.EntriesTableName);
		main.Columns.Add(Key, typeof(string));
		main.Columns.Add(Name, typeof(string)).DefaultValue = string.Empty;
		main.Columns.Add(Order, typeof(int)).DefaultValue = 0;
		main.Columns.Add(FirstOdds, typeof(decimal));
		main.Columns.Add(FirstTries, typeof(decimal));
		main.Columns.Add(SecondOdds, typeof(decimal));
		main.Columns.Add(SecondTries, typeof(decimal));
		main.Columns.Add(Enabled, typeof(bool)).DefaultValue = true;
		main.PrimaryKey = new DataColumn[] { main.Columns[Key] };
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
