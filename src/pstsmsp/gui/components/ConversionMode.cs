/// <summary>
/// ふりがなの変換モード
/// </summary>
public enum ConversionMode
{
	None,
	HIRAGANA,
	KANA,
}
