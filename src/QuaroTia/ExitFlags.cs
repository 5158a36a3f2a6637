/// <summary>
/// ExitWindowsEx のフラグ
/// </summary>
internal enum ExitFlags : uint
{
	LogOff = 0,
	Reboot = 2,
	PowerOff = 8,
}
