using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

// テストで共通に使う手順
internal static class TestHelpers
{
	// ウィンドウを作る処理を STA のスレッドで動かす
	internal static void OnSta(Action action)
	{
		Exception error = null;
		Thread thread = new Thread(() => {
			try { action(); } catch (Exception e) { error = e; }
		});
		thread.SetApartmentState(ApartmentState.STA);
		thread.Start();
		thread.Join();
		if (error != null) throw new Exception(error.Message, error);
	}

	internal static T Field<T>(object owner, string name)
	{
		return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
	}

	// PATH の先頭に呼ばれた名前と引数を書くだけのコマンドを置いて action を動かし、書かれた行 (expected 行まで待つ) を並べて返す
	internal static string[] RecordCommands(string[] commands, int expected, Action action)
	{
		string bin = Path.Combine(Path.GetTempPath(), "commands-" + Guid.NewGuid().ToString("N"));
		string log = Path.Combine(bin, "log");
		string path = Environment.GetEnvironmentVariable("PATH");
		Directory.CreateDirectory(bin);
		foreach (string command in commands) {
			File.WriteAllText(Path.Combine(bin, command), "#!/bin/sh\necho \"" + command + " $*\" >> '" + log + "'\n");
			System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, command)).WaitForExit();
		}
		try {
			Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
			action();
			for (int i = 0; i < 100 && (!File.Exists(log) || File.ReadAllLines(log).Length < expected); i++) {
				Thread.Sleep(50);
			}
			string[] lines = File.Exists(log) ? File.ReadAllLines(log) : new string[0];
			Array.Sort(lines);
			return lines;
		}
		finally {
			Environment.SetEnvironmentVariable("PATH", path);
			Directory.Delete(bin, true);
		}
	}

	// ボタンを押し、出たメッセージ (MessageBoxDialog) を閉じてその文を返す
	internal static List<string> Press(Form form, string buttonName)
	{
		List<string> messages = new List<string>();
		System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
		timer.Interval = 50;
		timer.Tick += (s, e) => {
			foreach (Form open in Application.OpenForms) {
				MessageBoxDialog dialog = open as MessageBoxDialog;
				if (dialog != null && dialog.Visible) {
					messages.Add(dialog.Message);
					dialog.DialogResult = DialogResult.OK;
					return;
				}
			}
		};
		timer.Start();
		((Button)form.Controls.Find(buttonName, true)[0]).PerformClick();
		timer.Dispose();
		return messages;
	}
}

// コントロールを載せて表示するフォームを持つテストの基底
public abstract class HostedTests : IDisposable
{
	protected readonly Form host = new Form();

	public void Dispose()
	{
		this.host.Dispose();
	}

	protected T Show<T>(T control) where T : Control
	{
		this.host.Controls.Add(control);
		this.host.Show();
		return control;
	}
}
