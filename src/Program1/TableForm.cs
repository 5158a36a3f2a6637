using System.Data;

/// <summary>
/// 表示設定のダイアログ
/// </summary>
internal sealed class TableForm : BaseDialog
{
	private DataTable settingsTable;

	internal void SetTable(DataTable table)
	{
		this.settingsTable = table;
	}
}
