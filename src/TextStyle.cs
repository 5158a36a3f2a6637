// 文字スタイル
internal sealed class TextStyle
{
	#region フィールド

	private float line_spacing;				// 行間
	private SpacingUnit unit;				// 単位

	#endregion

	#region コンストラクタ

	/// <summary>
	/// A new instance starts at 15 with SpacingUnit.Point. The setters accept any value without a
	/// range check.
	/// </summary>
	public TextStyle()
	{
		line_spacing = 15f;						// 行間
		unit = SpacingUnit.Point;				// 単位
	}

	#endregion

	#region プロパティ

	public float GetLineSpacing()
	{
		return line_spacing;
	}

	/// <summary>
	/// The value is stored as given and returned unchanged by GetLineSpacing.
	/// </summary>
	public void SetLineSpacing(float spacing)
	{
		line_spacing = spacing;
	}

	public SpacingUnit GetUnit()
	{
		return unit;
	}

	public void SetUnit(SpacingUnit value)
	{
		unit = value;
	}

	#endregion
}
