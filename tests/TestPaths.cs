using System;
using System.IO;

// テストから見たリポジトリの場所
internal static class TestPaths
{
	internal static string Root
	{
		get {
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(dir, "README.md"))) {
				dir = Path.GetDirectoryName(dir);
			}
			return dir;
		}
	}
}
