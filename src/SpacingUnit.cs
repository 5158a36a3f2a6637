// 行間の単位
internal enum SpacingUnit
{
	Point,
}
