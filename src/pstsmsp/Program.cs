/*
 * Runs the application as a single instance, opening the main form with the first command-line
 * argument as a path when one is given.
 */
using System;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// アプリケーションのエントリポイント
/// </summary>
internal static class Program
{
	private static Mutex mutex;

	[STAThread]
	private static void Main(string[] args)
	{
		mutex = new Mutex(false, AppConstants.AppTitle);
		// A zero timeout checks without waiting; failing means another instance holds the named
		// mutex.
		if (!mutex.WaitOne(0, false)) {
			ErrorReporter.ShowMessage(AppConstants.AppTitle + " is already running.");
			return;
		}

		string path = null;
		if (args.Length > 0) {
			Console.WriteLine(args[0]);
			path = args[0];
		}

		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);
		if (path == null) {
			Application.Run(new MainForm());
			return;
		}
		Application.Run(new MainForm(path));
	}
}
