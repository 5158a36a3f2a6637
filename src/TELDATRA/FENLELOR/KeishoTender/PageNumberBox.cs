using System.Windows.Forms;

/// <summary>
/// ページ番号の入力
/// </summary>
internal sealed class PageNumberBox : TextBox
{
	private int lastPage;

	// 最終ページを設定する
	internal void bux(int value)
	{
		this.lastPage = value;
	}

	// 現在のページを設定する
	internal void buw(int value)
	{
		this.Text = value.ToString();
	}

	// 現在のページを読む
	internal int buw()
	{
		int value;
		int.TryParse(this.Text, out value);
		return value;
	}
}
