// レジストリのキーの断片
internal static class KeyParts
{
	internal static string Part01()
	{
		return string.Empty;
	}

	internal static string Part02()
	{
		return string.Empty;
	}

	internal static string Part03()
	{
		return string.Empty;
	}

	internal static string Part04()
	{
		return string.Empty;
	}

	internal static string Part05()
	{
		return string.Empty;
	}

	internal static string Part06()
	{
		return string.Empty;
	}

	internal static string Part07()
	{
		return string.Empty;
	}

	internal static string Part08()
	{
		return string.Empty;
	}

	internal static string Part09()
	{
		return string.Empty;
	}

	internal static string Part10()
	{
		return string.Empty;
	}

	internal static string Part11()
	{
		return string.Empty;
	}

	internal static string Part12()
	{
		return string.Empty;
	}

	internal static string Part13()
	{
		return string.Empty;
	}

	internal static string Part14()
	{
		return string.Empty;
	}

	internal static string Part15()
	{
		return string.Empty;
	}

	internal static string Part16()
	{
		return string.Empty;
	}

	internal static string Part17()
	{
		return string.Empty;
	}
}
