using System.IO;
using System.Text.RegularExpressions;
using Xunit;

public class StringResolverTests
{
	// ビルドのソースが使う id はすべて表にある
	[Fact]
	public void EveryIdInTheSourcesIsInTheTable()
	{
		string src = Path.Combine(TestPaths.Root, "src");
		foreach (string file in Directory.GetFiles(src, "*.cs", SearchOption.AllDirectories)) {
			if (file.Contains(Path.DirectorySeparatorChar + "obj" + Path.DirectorySeparatorChar)) {
				continue;
			}
			foreach (Match m in Regex.Matches(File.ReadAllText(file), @"ResolveString\(\s*(-?\d+)\s*\)")) {
				StringResolver.ResolveString(int.Parse(m.Groups[1].Value));
			}
		}
	}

	[Fact]
	public void UnknownIdIsAnError()
	{
		Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => StringResolver.ResolveString(12345));
	}
}
