using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Windows の DLL を呼ぶ処理 (PhoneticTextBox, PowerControl, PrintPreviewForm, ShellIconExtractor) を stubs/win32 の代わりで動かす
public class Win32Tests
{
	// 代わり (stubs/win32) が最後に受けた呼び出し
	[DllImport("libwin32.so")]
	private static extern IntPtr Win32StandInLastCall();

	// 半角の文字を打つと、ひらがな / カタカナ (全角) の読みが出る。文字を消すと TextEmptied
	[Theory]
	[InlineData(ConversionMode.HIRAGANA, '\uFF71', "あ")]
	[InlineData(ConversionMode.KANA, '\uFF71', "ア")]
	public void PhoneticTextBoxRaisesTheReading(ConversionMode mode, char typed, string reading)
	{
		TestHelpers.OnSta(() => {
			using (Form host = new Form())
			using (PhoneticTextBox box = new PhoneticTextBox()) {
				host.Controls.Add(box);
				host.Show();
				box.SetConversionMode(mode);
				string raised = null;
				int emptied = 0;
				box.AddPhoneticHandler((s, e) => raised = e.GetPhoneticText());
				box.AddTextEmptiedHandler((s, e) => emptied++);
				object[] message = { Message.Create(box.Handle, 0x0102, (IntPtr)typed, IntPtr.Zero) };
				typeof(PhoneticTextBox).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, message);
				Assert.Equal(reading, raised);
				Assert.Equal(typed.ToString(), box.Text);
				Assert.Equal(0, emptied);
				box.Clear();
				Assert.Equal(1, emptied);
			}
		});
	}

	// 電源などの操作は名前どおりの処理に届き、代わりが受ける (このマシンには何もしない)。Suspend / Hibernate は Mono が false を返すだけ
	[Theory]
	[InlineData("PowerOff", "ExitWindowsEx(8, 0)")]
	[InlineData("Reboot", "ExitWindowsEx(2, 0)")]
	[InlineData("LogOff", "ExitWindowsEx(0, 0)")]
	[InlineData("Lock", "LockWorkStation()")]
	[InlineData("Suspend", null)]
	[InlineData("Hibernate", null)]
	[InlineData("MinimizeAll", "Shell.Application.MinimizeAll()")]
	[InlineData("UndoMinimizeALL", "Shell.Application.UndoMinimizeALL()")]
	[InlineData("TileHorizontally", "Shell.Application.TileHorizontally()")]
	[InlineData("TileVertically", "Shell.Application.TileVertically()")]
	[InlineData("CascadeWindows", "Shell.Application.CascadeWindows()")]
	[InlineData("FileRun", "Shell.Application.FileRun()")]
	[InlineData("SetTime", "Shell.Application.SetTime()")]
	[InlineData("ShutdownWindows", "Shell.Application.ShutdownWindows()")]
	public void PowerActionReachesItsBranch(string action, string call)
	{
		string before = Marshal.PtrToStringAnsi(Win32StandInLastCall());
		Assert.True(PowerControl.ExecuteAction(action));
		Assert.Equal(call ?? before, Marshal.PtrToStringAnsi(Win32StandInLastCall()));
	}

	// 「ブラウザ」は PATH 上のコマンドとして起動し、「Web サイト」の URL は xdg-open に渡す (どちらも PATH の先頭に置いた代わりが受ける)
	[Fact]
	public void ProgramsAreStartedAndAddressesGoToXdgOpen()
	{
		string bin = Path.Combine(Path.GetTempPath(), "Win32Tests-" + Guid.NewGuid().ToString("N"));
		string log = Path.Combine(bin, "log");
		string path = Environment.GetEnvironmentVariable("PATH");
		Directory.CreateDirectory(bin);
		foreach (string command in new[] { "sensible-browser", "xdg-open" }) {
			File.WriteAllText(Path.Combine(bin, command), "#!/bin/sh\necho \"" + command + " $*\" >> '" + log + "'\n");
			System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, command)).WaitForExit();
		}
		try {
			Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
			Assert.True(PowerControl.ExecuteAction("Browser"));
			Assert.True(PowerControl.ExecuteAction("WebSite"));
			for (int i = 0; i < 100 && (!File.Exists(log) || File.ReadAllLines(log).Length < 2); i++) {
				Thread.Sleep(50);
			}
			string[] lines = File.ReadAllLines(log);
			Array.Sort(lines);
			Assert.Equal(new[] { "sensible-browser ", "xdg-open " + AppConstants.ResourceText66 }, lines);
		}
		finally {
			Environment.SetEnvironmentVariable("PATH", path);
			Directory.Delete(bin, true);
		}
	}

	// ホイールでプレビューが倍率 x 100 ずつ縦に動き、先頭より上には行かない
	[Fact]
	public void PreviewScrollsWithTheWheel()
	{
		TestHelpers.OnSta(() => {
			System.Text.StringBuilder text = new System.Text.StringBuilder();
			for (int i = 1; i <= 100; i++) {
				text.Append("line " + i + "\r\n");
			}
			using (PrintPreviewForm form = new PrintPreviewForm())
			using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer()) {
				form.SetContentText(text.ToString());
				Exception error = null;
				timer.Interval = 50;
				timer.Tick += (s, e) => {
					timer.Stop();
					try {
						PrintPreviewControl preview = TestHelpers.Field<PrintPreviewControl>(form, "pnlipag");
						preview.Zoom = 2.0;
						Application.DoEvents();
						ScrollBar bar = TestHelpers.Field<ScrollBar>(preview, "vbar");
						MethodInfo wheel = typeof(PrintPreviewForm).GetMethod("OnMouseWheel", BindingFlags.NonPublic | BindingFlags.Instance);
						wheel.Invoke(form, new object[] { new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120) });
						Assert.Equal(200, bar.Value);
						wheel.Invoke(form, new object[] { new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120) });
						wheel.Invoke(form, new object[] { new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120) });
						Assert.Equal(0, bar.Value);
					} catch (Exception ex) {
						error = ex;
					}
					form.Close();
				};
				timer.Start();
				form.ShowDialog();
				if (error != null) throw new Exception(error.Message, error);
			}
		});
	}

	// フォルダの名前から画像が出る (shell32 がないので既定の画像。フォルダがない名前も、ある名前も)
	[Theory]
	[InlineData("Desktop")]
	[InlineData("MyDocuments")]
	public void FolderNameGivesAnImage(string folder)
	{
		using (Image image = ShellIconExtractor.LoadIconImage(IntPtr.Zero, folder)) {
			Assert.NotNull(image);
		}
	}
}
