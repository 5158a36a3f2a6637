/// <summary>
/// 時刻選択の刻み (分)
/// </summary>
public enum Interval
{
	OneMinute = 1,
}
