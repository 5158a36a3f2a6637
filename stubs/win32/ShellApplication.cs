// ShellApplication: stand-in for the COM object Shell.Application (shell32.dll), which Mono cannot create
// (Type.GetTypeFromProgID throws NotImplementedException). Only the methods PowerControl.ExecuteAction calls by name.
// Each one only prints the call through the native stand-in (user32.c): no window of this machine is minimised or
// arranged and no dialog of the host opens.
using System.Runtime.InteropServices;

/// <summary>
/// Shell.Application の代わり
/// </summary>
internal sealed class ShellApplication
{
	[DllImport("libwin32.so")]
	private static extern void Win32StandInRecord(string call);

	public void MinimizeAll() { Win32StandInRecord("Shell.Application.MinimizeAll()"); }
	public void UndoMinimizeALL() { Win32StandInRecord("Shell.Application.UndoMinimizeALL()"); }
	public void TileHorizontally() { Win32StandInRecord("Shell.Application.TileHorizontally()"); }
	public void TileVertically() { Win32StandInRecord("Shell.Application.TileVertically()"); }
	public void CascadeWindows() { Win32StandInRecord("Shell.Application.CascadeWindows()"); }
	public void FileRun() { Win32StandInRecord("Shell.Application.FileRun()"); }
	public void SetTime() { Win32StandInRecord("Shell.Application.SetTime()"); }
	public void ShutdownWindows() { Win32StandInRecord("Shell.Application.ShutdownWindows()"); }
}
