using System;
using System.Runtime.InteropServices;


internal struct FileInfoRecord
{
	internal IntPtr FirstHandle;

	internal IntPtr SecondHandle;

	internal uint Flags;

	[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
	internal string FullPath;

	[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
	internal string Description;
}
