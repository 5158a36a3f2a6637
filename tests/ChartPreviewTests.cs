using System;
using System.Drawing.Printing;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

public class ChartPreviewTests
{
	// Enter を押したのと同じ
	private static void PressEnter(Control box)
	{
		typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyPressEventArgs('\r') });
	}

	// プレビューのドキュメントを印刷したページ数
	private static int PrintPages(PrintPreviewForm form)
	{
		PreviewPrintController controller = new PreviewPrintController();
		form.GetDocument().PrintController = controller;
		form.GetDocument().Print();
		return controller.GetPreviewPageInfo().Length;
	}

	// open で開いたプレビューを check で調べて閉じる。途中の例外と出たエラーはあとで投げる
	private static void WithPreview(Action open, Action<PrintPreviewForm> check)
	{
		Exception error = null;
		using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer()) {
			timer.Interval = 50;
			timer.Tick += (s, e) => {
				foreach (Form open_form in Application.OpenForms) {
					MessageBoxDialog dialog = open_form as MessageBoxDialog;
					if (dialog != null && dialog.Visible) {
						error = error ?? new Exception(dialog.Message);
						dialog.DialogResult = DialogResult.OK;
					}
				}
				PrintPreviewForm form = Application.OpenForms["PrintPreviewForm"] as PrintPreviewForm;
				if (form == null || !form.Visible) {
					return;
				}
				timer.Stop();
				try { check(form); } catch (Exception ex) { error = error ?? ex; }
				form.Close();
			};
			timer.Start();
			open();
		}
		if (error != null) throw new Exception(error.Message, error);
	}

	private static PrintPreviewForm TextPreview(int lines)
	{
		StringBuilder text = new StringBuilder();
		for (int i = 1; i <= lines; i++) {
			text.Append("line " + i + "\r\n");
		}
		PrintPreviewForm form = new PrintPreviewForm();
		form.SetHeaderText("header");
		form.SetContentText(text.ToString());
		return form;
	}

	// InterestControl のグラフの「印刷プレビュー」でグラフ 1 ページのプレビューが開き、拡大・縮小でき、ページ番号は 1 に戻る
	[Fact]
	public void ChartMenuPreviewsTheChart()
	{
		TestHelpers.OnSta(() => {
			using (Form host = new Form())
			using (InterestControl control = new InterestControl()) {
				host.Controls.Add(control);
				host.Show();
				Chart chart = TestHelpers.Field<Chart>(control, "m_chart_chart");
				WithPreview(() => TestHelpers.Field<ToolStripMenuItem>(chart, "printMenuItem").PerformClick(), form => {
					Assert.Same(chart.Printing.PrintDocument, form.GetDocument());
					Assert.Equal(1, PrintPages(form));
					Assert.Equal(1, form.GetPageCount());

					PrintPreviewControl preview = TestHelpers.Field<PrintPreviewControl>(form, "previewControl");
					TestHelpers.Field<ToolStripButton>(form, "zoomIn").PerformClick();
					TestHelpers.Field<ToolStripButton>(form, "zoomIn").PerformClick();
					Assert.Equal(1.25, preview.Zoom);
					TestHelpers.Field<ToolStripButton>(form, "zoomOut").PerformClick();
					Assert.Equal(1.0, preview.Zoom);

					ToolStripTextBox page = TestHelpers.Field<ToolStripTextBox>(form, "pageTextBox");
					page.Text = "7";
					PressEnter(page.TextBox);
					Assert.Equal("1", page.Text);
					Assert.Equal(1, form.GetCurrentPage());
				});
			}
		});
	}

	// ページ番号の入力は 1～最終ページに収まる
	[Theory]
	[InlineData("2", 2)]
	[InlineData("0", 1)]
	[InlineData("999", int.MaxValue)]
	public void PageNumberBoxKeepsThePageInRange(string typed, int expected)
	{
		TestHelpers.OnSta(() => {
			using (PrintPreviewForm preview = TextPreview(300)) {
				preview.SetToolbarMode(ToolbarMode.TOOL_BUTTON_MODE_ON);
				WithPreview(() => preview.ShowDialog(), form => {
					int pages = PrintPages(form);
					PageNumberBox box = TestHelpers.Field<PageNumberBox>(form, "pageNumberBox");
					box.Text = typed;
					PressEnter(box);
					Assert.Equal(Math.Min(expected, pages), form.GetCurrentPage());
					Assert.Equal(form.GetCurrentPage().ToString(), box.Text);
				});
			}
		});
	}

	// グラフのないテキストは幅で折り返し、ページに収まらない分を次のページに送る
	[Theory]
	[InlineData(3, 0, false)]
	[InlineData(300, 0, true)]
	[InlineData(0, 10000, true)]
	public void TextPagePaginates(int lines, int paragraph, bool several)
	{
		TestHelpers.OnSta(() => {
			using (PrintPreviewForm preview = TextPreview(lines)) {
				if (paragraph != 0) {
					preview.SetContentText(new string('x', paragraph));
				}
				WithPreview(() => preview.ShowDialog(), form => {
					int pages = PrintPages(form);
					Assert.Equal(several, 1 < pages);
					Assert.Equal(pages, form.GetPageCount());
				});
			}
		});
	}

	// プリンタへの印刷と同じくプレビューでない印刷
	private sealed class PrinterController : PreviewPrintController
	{
		public override bool IsPreview { get { return false; } }
	}

	// 印刷でページを指定すると、その範囲のページだけを印刷する (プレビューは全ページのまま)
	[Fact]
	public void TextPagePrintsOnlyTheChosenPages()
	{
		TestHelpers.OnSta(() => {
			using (PrintPreviewForm preview = TextPreview(300)) {
				WithPreview(() => preview.ShowDialog(), form => {
					PrintDocument document = form.GetDocument();
					document.PrinterSettings.PrintRange = PrintRange.SomePages;
					document.PrinterSettings.FromPage = 2;
					document.PrinterSettings.ToPage = 3;
					Assert.True(3 < PrintPages(form));
					PrinterController controller = new PrinterController();
					document.PrintController = controller;
					document.Print();
					Assert.Equal(2, controller.GetPreviewPageInfo().Length);
				});
			}
		});
	}

	// RTF で渡した文章も、その文字列をページに並べて印刷する
	[Fact]
	public void RtfSourceIsPrintedAsItsText()
	{
		TestHelpers.OnSta(() => {
			using (PrintPreviewForm preview = new PrintPreviewForm()) {
				StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi ");
				for (int i = 1; i <= 300; i++) {
					rtf.Append("line " + i + @"\par ");
				}
				preview.SetRtfSource(rtf.Append("}").ToString());
				WithPreview(() => preview.ShowDialog(), form => Assert.True(1 < PrintPages(form)));
			}
		});
	}
}
