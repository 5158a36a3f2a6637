using System.Collections.Generic;


internal sealed class LookupTables
{
	internal static Dictionary<string, int> FirstCodeMap;

	internal static Dictionary<string, int> SecondCodeMap;

	internal static Dictionary<string, int> ThirdCodeMap;

	internal static Dictionary<string, int> FourthCodeMap;
}
