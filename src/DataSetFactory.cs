/*
 * Builds the settings DataSet: a window table and an options table, each with one row whose cells
 * start at the column defaults. IsValid and Upgrade both build a fresh set as a template and
 * compare a loaded set with it table by table and column by column. Adding a column here therefore
 * makes older data fail IsValid, while Upgrade fills the new column with its default.
 */
using System.Data;

internal sealed class DataSetFactory
{
	// 設定テーブルの列名 (表示設定)
	internal static readonly string LinkPathKey = "LinkPath";
	internal static readonly string IsCumulativeKey = "IsCumulative";
	internal static readonly string PeriodsKey = "Periods";
	internal static readonly string ChartBackSecondaryColorKey = "ChartBackSecondaryColor";
	internal static readonly string AreaBackSecondaryColorKey = "AreaBackSecondaryColor";
	internal static readonly string SeriesColorKey = "SeriesColor";

	// Constructor
	public DataSetFactory()
		: base()
	{
	}
	
	/// <summary>
	/// Each call returns a new, independent set, which IsValid and Upgrade use as their template.
	/// </summary>
	internal static DataSet CreateDataSet()
	{
		DataSet dataSet = new DataSet(AppConstants.AppTitle);
		DataSetFactory.CreateTables(dataSet);
		return dataSet;
	}
	private static void CreateTables(DataSet dataSet)
	{
		// ウィンドウ
		DataTable window = dataSet.Tables.Add(AppConstants.WindowTableName);
		// Each entry pairs a resolved column-name id with a default value, and the default's
		// runtime type becomes the column type. For example, 100 gives an Int32 column defaulting
		// to 100, and string.Empty gives a String column.
		object[][] windowColumns = new object[][] {
			new object[] { -924979924, 100 }, new object[] { -924979749, 100 },
			new object[] { -924979930, 800 }, new object[] { -924979910, 600 }, new object[] { -924979959, 0 },
			new object[] { -924979941, string.Empty }, new object[] { -924979868, string.Empty },
			new object[] { -924979856, 172 }, new object[] { -924979879, 164 },
			new object[] { -924980082, 120 }, new object[] { -924980062, 120 },
			new object[] { -924980069, 400 }, new object[] { -924979994, 400 }, new object[] { -924980020, 0 },
		};
		foreach (object[] column in windowColumns) {
			window.Columns.Add(StringResolver.ResolveString((int)column[0]), column[1].GetType()).DefaultValue = column[1];
		}
		// The new row takes every default, giving the single row that IsValid requires.
		window.Rows.Add(window.NewRow());

		// オプション
		DataTable options = dataSet.Tables.Add(AppConstants.OptionsTableName);
		options.Columns.Add(StringResolver.ResolveString(-924979762), typeof(bool)).DefaultValue = false;
		options.Columns.Add(LinkPathKey, typeof(string)).DefaultValue = string.Empty;
		options.Columns.Add(IsCumulativeKey, typeof(bool)).DefaultValue = true;
		options.Columns.Add(PeriodsKey, typeof(int)).DefaultValue = InterestControl.DefaultTerm;
		// Colors are kept as ARGB integers in Int32 columns.
		options.Columns.Add(ChartBackSecondaryColorKey, typeof(int)).DefaultValue = AppConstants.PaletteColors.PaleCyan.ToArgb();
		options.Columns.Add(AreaBackSecondaryColorKey, typeof(int)).DefaultValue = AppConstants.PaletteColors.Ivory.ToArgb();
		options.Columns.Add(SeriesColorKey, typeof(int)).DefaultValue = AppConstants.PaletteColors.PinkAccent.ToArgb();
		options.Rows.Add(options.NewRow());
	}

	// 必要なテーブルと列がすべてあるか
	internal static bool IsValid(DataSet dataSet)
	{
		DataSet current = CreateDataSet();
		foreach (DataTable table in current.Tables) {
			DataTable other = dataSet.Tables[table.TableName];
			// A missing table, or any row count other than exactly one, fails the check; columns
			// that exist only in the loaded set are not looked at.
			if (other == null || other.Rows.Count != 1) {
				return false;
			}
			foreach (DataColumn column in table.Columns) {
				if (!other.Columns.Contains(column.ColumnName) || other.Rows[0][column.ColumnName] == System.DBNull.Value) {
					return false;
				}
			}
		}
		return true;
	}

	// 古いファイルの値を残し、足りないものを既定値で補う
	internal static DataSet Upgrade(DataSet dataSet)
	{
		DataSet current = CreateDataSet();
		foreach (DataTable table in current.Tables) {
			DataTable other = dataSet.Tables[table.TableName];
			// Tables with no rows keep the template defaults, and only the first row of a loaded
			// table is read.
			if (other == null || other.Rows.Count == 0) {
				continue;
			}
			foreach (DataColumn column in table.Columns) {
				if (other.Columns.Contains(column.ColumnName) && other.Rows[0][column.ColumnName] != System.DBNull.Value) {
					// The value goes into the template's typed column, so it is converted to that
					// column's type. The returned set is the new template, and the argument is
					// left as it was.
					table.Rows[0][column] = other.Rows[0][column.ColumnName];
				}
			}
		}
		return current;
	}
}
