using System.Windows.Forms;

/// <summary>
/// 数値入力のテキストボックス
/// </summary>
internal sealed class DecimalUpDown : TextBox
{
	internal void SetDecimalPlaces(int value) { }
	internal void SetFixedDecimals(bool value) { }
	internal void SetThousandsSeparator(bool value) { }
	internal void SetMinimum(decimal value) { }
	internal void SetMaximum(decimal value) { }
	internal void SetAllowEmpty(bool value) { }

	internal void SetDecimal(decimal? value)
	{
		this.Text = value.HasValue ? value.Value.ToString() : string.Empty;
	}

	internal decimal? GetDecimal()
	{
		decimal value;
		return decimal.TryParse(this.Text, out value) ? (decimal?)value : null;
	}

	internal decimal? GetValue()
	{
		return GetDecimal();
	}
}
