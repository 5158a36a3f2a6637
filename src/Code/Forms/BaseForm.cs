using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// フォームの基底 (設定の読み書き、ヘルプ、バージョン情報)
/// </summary>
public class BaseForm : Form
{
	protected HelpProvider ContextHelp = new HelpProvider();
	private DataTable settingsTable;
	private DataSet document;

	// 設定テーブルを受け取る
	internal void ApplySettings(DataTable table)
	{
		this.settingsTable = table;
	}

	// 新しく読み込んだ文書を結び付ける
	internal void BindDocument(DataSet dataSet)
	{
		this.document = dataSet;
	}

	internal string GetSetting(string key, string defaultValue)
	{
		if (this.settingsTable == null || !this.settingsTable.Columns.Contains(key) || this.settingsTable.Rows[0][key] == DBNull.Value) {
			return defaultValue;
		}
		return this.settingsTable.Rows[0][key].ToString();
	}

	internal void SetSetting(string key, string value)
	{
		this.settingsTable.Rows[0][key] = value;
	}

	// 表示設定を読む
	internal ViewOptions GetViewOptions()
	{
		DataRow row = this.settingsTable.Rows[0];
		ViewOptions options = new ViewOptions();
		options.IsCumulative = Convert.ToBoolean(row[DataSetFactory.IsCumulativeKey]);
		options.Periods = Convert.ToInt32(row[DataSetFactory.PeriodsKey]);
		options.ChartBackSecondaryColor = Color.FromArgb(Convert.ToInt32(row[DataSetFactory.ChartBackSecondaryColorKey]));
		options.AreaBackSecondaryColor = Color.FromArgb(Convert.ToInt32(row[DataSetFactory.AreaBackSecondaryColorKey]));
		options.SeriesColor = Color.FromArgb(Convert.ToInt32(row[DataSetFactory.SeriesColorKey]));
		return options;
	}

	// バージョン情報
	internal void ShowAbout()
	{
		using (AboutForm about = new AboutForm()) {
			about.ShowDialog(this);
		}
	}
}

/// <summary>
/// 表示設定
/// </summary>
internal sealed class ViewOptions
{
	internal bool IsCumulative;
	internal int Periods;
	internal Color ChartBackSecondaryColor;
	internal Color AreaBackSecondaryColor;
	internal Color SeriesColor;
}
