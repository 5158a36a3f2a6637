/// <summary>
/// 日付選択のモード
/// </summary>
internal enum PickerMode
{
	Range,
}
