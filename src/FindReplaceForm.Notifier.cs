using System;

internal sealed partial class FindReplaceForm
{
	internal sealed partial class Notifier
	{
		// 情報を知らせる
		internal void ShowInfo(string message)
		{
			ErrorReporter.ShowInfo(null, message);
		}

		// エラーを知らせる
		internal void ShowError(Exception ex)
		{
			ErrorReporter.ShowError(null, ex);
		}
	}
}
