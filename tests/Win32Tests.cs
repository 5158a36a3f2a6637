using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Windows の DLL を呼ぶ処理 (PhoneticTextBox, PowerControl, PrintPreviewForm, ShellIconExtractor) を stubs/win32 の代わりで動かす
public class Win32Tests
{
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

	// 「ブラウザ」は PATH 上のコマンドとして起動し、「Web サイト」の URL は xdg-open に渡す (どちらも PATH の先頭に置いた代わりが受ける)
	[Fact]
	public void ProgramsAreStartedAndAddressesGoToXdgOpen()
	{
		string[] lines = TestHelpers.RecordCommands(new[] { "sensible-browser", "xdg-open" }, 2, () => {
			Assert.True(PowerControl.ExecuteAction("Browser"));
			Assert.True(PowerControl.ExecuteAction("WebSite"));
		});
		Assert.Equal(new[] { "sensible-browser ", "xdg-open " + AppConstants.HomePageUrl }, lines);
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
						PrintPreviewControl preview = TestHelpers.Field<PrintPreviewControl>(form, "previewControl");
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
