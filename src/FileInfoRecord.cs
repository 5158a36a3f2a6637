/*
 * Native interop record holding an icon handle, icon index, attribute bits, and fixed-size display
 * and type name strings.
 */
using System;
using System.Runtime.InteropServices;


internal struct FileInfoRecord
{
	internal IntPtr IconHandle;

	internal IntPtr IconIndex;

	internal uint Attributes;

	[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
	internal string DisplayName;

	[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
	internal string TypeName;
}
