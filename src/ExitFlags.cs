// ExitWindowsEx のフラグ
internal enum ExitFlags : uint
{
    LogOff = 0,
    Reboot = 2,
    PowerOff = 8,
}
