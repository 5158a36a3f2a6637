/// <summary>
/// ライセンスの状態
/// </summary>
internal enum LicenseStatus
{
	Valid,
	Invalid,
	Expired,
	CountExceeded,
	Error,
}
