using System;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// ページ番号の入力。数字だけを受け付け、Enter またはフォーカス移動で 1～最終ページに収めて Validated を発生させる
/// </summary>
internal sealed class PageNumberBox : TextBox
{
	private int lastPage;

	// 最終ページを設定する
	internal void SetLastPage(int value)
	{
		this.lastPage = value;
	}

	// 現在のページを設定する
	internal void SetPage(int value)
	{
		this.Text = Math.Max(1, Math.Min(value, this.lastPage)).ToString();
	}

	// 現在のページを読む
	internal int GetPage()
	{
		int value;
		int.TryParse(this.Text, out value);
		return value;
	}

	// 数字以外は入力させず、Enterで確定する
	protected override void OnKeyPress(KeyPressEventArgs e)
	{
		base.OnKeyPress(e);
		if(e.KeyChar == '\r')
		{
			e.Handled = true;
			this.OnValidating(new CancelEventArgs());
			this.OnValidated(EventArgs.Empty);
		}
		else if((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '\b')
		{
			e.Handled = true;
		}
	}

	// 入力されたページを範囲に収める
	protected override void OnValidating(CancelEventArgs e)
	{
		base.OnValidating(e);
		this.SetPage(this.GetPage());
	}
}
