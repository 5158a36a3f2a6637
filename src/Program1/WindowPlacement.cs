/// <summary>
/// 画面内のウィンドウ配置
/// </summary>
internal enum WindowPlacement
{
	LeftHalf,
	RightHalf,
	TopHalf,
	BottomHalf,
	FullScreen,
}
