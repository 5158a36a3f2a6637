/*
 * Declares four shared static string-to-integer dictionaries with no initializers, so each stays
 * null until assigned.
 */
using System.Collections.Generic;


internal sealed class LookupTables
{
	internal static Dictionary<string, int> FolderCodeIndex;

	internal static Dictionary<string, int> SpecialFolderIndex;

	internal static Dictionary<string, int> SystemPathIndex;

	internal static Dictionary<string, int> ActionIndex;
}
