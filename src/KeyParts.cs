// レジストリのキーの断片 (ただの文字。LicenseManager がつないで HKCU のキーにする)
internal static class KeyParts
{
	internal static string Part01()
	{
		return "a";
	}

	internal static string Part02()
	{
		return "b";
	}

	internal static string Part03()
	{
		return "c";
	}

	internal static string Part04()
	{
		return "d";
	}

	internal static string Part05()
	{
		return "e";
	}

	internal static string Part06()
	{
		return "f";
	}

	internal static string Part07()
	{
		return "g";
	}

	internal static string Part08()
	{
		return "h";
	}

	internal static string Part09()
	{
		return "i";
	}

	internal static string Part10()
	{
		return "j";
	}

	internal static string Part11()
	{
		return "k";
	}

	internal static string Part12()
	{
		return "l";
	}

	internal static string Part13()
	{
		return "m";
	}

	internal static string Part14()
	{
		return "n";
	}

	internal static string Part15()
	{
		return "o";
	}

	internal static string Part16()
	{
		return "p";
	}

	internal static string Part17()
	{
		return "q";
	}
}
