// Keyboard: stand-in for Microsoft.VisualBasic.Devices.Keyboard (Microsoft.VisualBasic.dll), which Mono does not ship.
// Only the members the project calls (AppStatusBar.UpdateStatus): CapsLock and NumLock, read from Windows Forms.
using System.Windows.Forms;

namespace Microsoft.VisualBasic.Devices
{
	/// <summary>
	/// キーボードの状態
	/// </summary>
	public class Keyboard
	{
		/// <summary>
		/// CAPS LOCK がオンか
		/// </summary>
		public bool CapsLock
		{
			get { return Control.IsKeyLocked(Keys.CapsLock); }
		}

		/// <summary>
		/// NUM LOCK がオンか
		/// </summary>
		public bool NumLock
		{
			get { return Control.IsKeyLocked(Keys.NumLock); }
		}
	}
}
