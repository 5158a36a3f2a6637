/// <summary>
/// 種類アイコンの種別
/// </summary>
internal enum IconKind
{
	iank,
	suza,
	kadan,
	jendel,
	manzara,
	gelecek,
	teknik,
	pano,
	magaza,
	arae,
}
