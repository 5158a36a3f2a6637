/*
 * Wraps a few user32.dll window calls in static helpers for repainting, showing, activating and
 * messaging a window and for releasing mouse capture. ReleaseCapture and SendMessage are private,
 * so callers reach them only through their wrappers, while the other imports can also be called
 * directly.
 */
using System;
using System.Runtime.InteropServices;

#region class NativeMethods
internal sealed class NativeMethods {
    /// <summary>
    /// The private constructor keeps the class from being created, since all its members are
    /// static.
    /// </summary>
    private NativeMethods() {
    }

    [DllImport("user32.dll")]
    public static extern bool InvalidateRect(IntPtr hWnd, IntPtr rect, bool bErase);

#region struct ScreenRect
    /// <summary>
    /// Fields follow the Win32 RECT order of left, top, right, bottom.
    /// </summary>
    public struct ScreenRect {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }
#endregion

    [DllImport("user32.dll")]
    private static extern bool ReleaseCapture();

    [DllImport("user32.dll")]
    public static extern bool SetForegroundWindow(IntPtr hWnd);

    [DllImport("user32.dll")]
    public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

    [DllImport("user32.dll")]
    private static extern void SendMessage(IntPtr hwnd, int msg, int wparam, int lparam);

    public static bool ReleaseMouseCapture() {
        return ReleaseCapture();
    }

    public static void SendWindowMessage(IntPtr hwnd, int msg, int wparam, int lparam) {
        SendMessage(hwnd, msg, wparam, lparam);
    }

    /// <summary>
    /// Passing IntPtr.Zero as rect marks the whole client area for repainting.
    /// </summary>
    public static bool InvalidateWindow(IntPtr hWnd, IntPtr rect, bool bErase) {
        return InvalidateRect(hWnd, rect, bErase);
    }

    public static bool ShowWindowState(IntPtr hWnd, int nCmdShow) {
        return ShowWindow(hWnd, nCmdShow);
    }

    public static bool ActivateWindow(IntPtr hWnd) {
        return SetForegroundWindow(hWnd);
    }
}

#endregion
