// Keyboard: stand-in for Microsoft.VisualBasic.Devices.Keyboard (Microsoft.VisualBasic.dll), which Mono does not ship.
// Only the members the project calls (AppStatusBar.UpdateStatus): CapsLock and NumLock. On Windows they come from
// Control.IsKeyLocked; Mono's X11 driver answers false there always, so on Unix the X server's locked modifiers are read.
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.Devices
{
	/// <summary>
	/// キーボードの状態
	/// </summary>
	public class Keyboard
	{
		private const uint XkbUseCoreKbd = 0x0100;
		private const int XK_Caps_Lock = 0xFFE5;
		private const int XK_Num_Lock = 0xFF7F;

		//X サーバーへの接続(最初に使うときに開く).
		//
		private static IntPtr display = IntPtr.Zero;

		[DllImport("libX11.so.6")]
		private static extern IntPtr XOpenDisplay(IntPtr name);

		[DllImport("libX11.so.6")]
		private static extern uint XkbKeysymToModifiers(IntPtr display, IntPtr keysym);

		[DllImport("libX11.so.6")]
		private static extern int XkbGetState(IntPtr display, uint device, byte[] state);

		/// <summary>
		/// CAPS LOCK がオンか
		/// </summary>
		public bool CapsLock
		{
			get { return Keyboard.IsLocked(Keys.CapsLock, XK_Caps_Lock); }
		}

		/// <summary>
		/// NUM LOCK がオンか
		/// </summary>
		public bool NumLock
		{
			get { return Keyboard.IsLocked(Keys.NumLock, XK_Num_Lock); }
		}

		//キーがロックされているか.
		//
		private static bool IsLocked(Keys key, int keysym)
		{
			if (PlatformID.Unix != Environment.OSVersion.Platform)
			{
				return Control.IsKeyLocked(key);
			}
			try
			{
				if (IntPtr.Zero == Keyboard.display)
				{
					Keyboard.display = XOpenDisplay(IntPtr.Zero);
					if (IntPtr.Zero == Keyboard.display)
					{
						return false;
					}
				}

				//XkbStateRec の locked_mods (9 バイト目) とキーの修飾ビットを比べる.
				//
				byte[] state = new byte[32];
				if (0 != XkbGetState(Keyboard.display, XkbUseCoreKbd, state))
				{
					return false;
				}
				uint mask = XkbKeysymToModifiers(Keyboard.display, new IntPtr(keysym));
				return 0 != (state[9] & mask);
			}
			catch (DllNotFoundException)
			{
				return false;
			}
		}
	}
}
