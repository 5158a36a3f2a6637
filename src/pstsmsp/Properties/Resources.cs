using System.Globalization;
using System.Resources;

/// <summary>
/// 厳密に型指定されたリソースクラス
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[System.Diagnostics.DebuggerNonUserCode]
internal sealed class Resources
{
	private static ResourceManager resourceManager;
	private static CultureInfo resourceCulture;

	internal Resources()
	{
	}

	internal static ResourceManager GetResourceManager()
	{
		if (object.ReferenceEquals(resourceManager, null)) {
			resourceManager = new ResourceManager("pstsmsp.Properties.Resources", typeof(Resources).Assembly);
		}
		return resourceManager;
	}

	internal static CultureInfo GetResourceCulture()
	{
		return resourceCulture;
	}

	internal static void SetResourceCulture(CultureInfo culture)
	{
		resourceCulture = culture;
	}
}
