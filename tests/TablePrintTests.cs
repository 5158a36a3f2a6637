using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Xunit;

public class TablePrintTests
{
	private const int MARGIN = 60;

	// 3 列 rows 行の表: 見出しは文字色 (赤)、行は色の配列 (青)、罫線は緑
	private static TablePrintPreviewForm Preview(int rows)
	{
		DataTable table = new DataTable();
		table.Columns.Add("A");
		table.Columns.Add("B");
		table.Columns.Add("C");
		Color[,] colors = new Color[rows + 1, 3];
		for (int r = 0; r < rows; r++) {
			table.Rows.Add("ab", "ab", "ab");
			colors[r + 1, 0] = colors[r + 1, 1] = colors[r + 1, 2] = Color.Blue;
		}
		TablePrintPreviewForm form = new TablePrintPreviewForm();
		form.SetLineMode(true);
		form.SetDataTable(table);
		form.SetAlignments(new TextAlignment[] { TextAlignment.Left, TextAlignment.Right, TextAlignment.Center });
		form.SetColors(colors);
		form.SetPaperKind(PaperKind.A4);
		form.SetTextColor(Color.Red);
		form.SetLineColor(Color.Lime);
		form.SetBodyFont(new Font(FontFamily.GenericSansSerif, 9f));
		form.SetMargins(new Margins(MARGIN, MARGIN, MARGIN, MARGIN));
		return form;
	}

	private static bool IsLine(Color c) { return c.G > 200 && c.R < 80 && c.B < 80; }
	private static bool IsRed(Color c) { return c.R > 150 && c.G < 100 && c.B < 100; }
	private static bool IsBlue(Color c) { return c.B > 150 && c.R < 100 && c.G < 100; }

	// 表の左端のすぐ内側を縦に見た横罫線の y
	private static List<int> RuledRows(Bitmap page)
	{
		List<int> ys = new List<int>();
		for (int y = 0; y < page.Height; y++) {
			if (IsLine(page.GetPixel(MARGIN + 2, y)) && !(ys.Count > 0 && ys[ys.Count - 1] == y - 1)) {
				ys.Add(y);
			}
		}
		return ys;
	}

	// 帯 (y0..y1) の中で色が合う点の x の範囲 (なければ null)
	private static int[] Extent(Bitmap page, int x0, int x1, int y0, int y1, Func<Color, bool> match)
	{
		int[] range = null;
		for (int y = y0 + 1; y < y1; y++) {
			for (int x = x0 + 1; x < x1; x++) {
				if (match(page.GetPixel(x, y))) {
					range = range == null ? new int[] { x, x } : new int[] { Math.Min(range[0], x), Math.Max(range[1], x) };
				}
			}
		}
		return range;
	}

	// プレビューを開くと行がページに分かれ、各ページの先頭に見出しが付く
	[Fact]
	public void PreviewSplitsRowsIntoPagesEachUnderTheHeader()
	{
		List<Bitmap> pages = new List<Bitmap>();
		using (TablePrintPreviewForm form = Preview(80))
		using (Timer timer = new Timer()) {
			timer.Interval = 50;
			timer.Tick += (s, e) => {
				timer.Stop();
				foreach (Control box in form.Controls[0].Controls) {
					pages.Add((Bitmap)((PictureBox)box).Image.Clone());
				}
				form.Close();
			};
			timer.Start();
			form.ShowDialog();
		}
		Assert.True(pages.Count >= 2);
		int total = 0;
		int full = RuledRows(pages[0]).Count - 2;
		foreach (Bitmap page in pages) {
			List<int> ys = RuledRows(page);
			int rows = ys.Count - 2;
			Assert.True(page == pages[pages.Count - 1] ? rows <= full : rows == full);
			Assert.True(ys[ys.Count - 1] <= page.Height - MARGIN);
			Assert.NotNull(Extent(page, MARGIN, page.Width - MARGIN, ys[0], ys[1], IsRed));
			Assert.Null(Extent(page, MARGIN, page.Width - MARGIN, ys[0], ys[1], IsBlue));
			Assert.NotNull(Extent(page, MARGIN, page.Width - MARGIN, ys[1], ys[2], IsBlue));
			total += rows;
		}
		Assert.Equal(80, total);
	}

	// 列の文字揃え: 左、右、中央
	[Fact]
	public void ColumnsAreAlignedAsAsked()
	{
		Bitmap page;
		using (TablePrintPreviewForm form = Preview(3)) {
			page = form.RenderPages()[0];
		}
		List<int> ys = RuledRows(page);
		int mid = (ys[1] + ys[2]) / 2;
		List<int> xs = new List<int>();
		for (int x = 0; x < page.Width; x++) {
			if (IsLine(page.GetPixel(x, mid)) && !(xs.Count > 0 && xs[xs.Count - 1] == x - 1)) {
				xs.Add(x);
			}
		}
		Assert.Equal(4, xs.Count);
		int[] left = Extent(page, xs[0], xs[1], ys[1], ys[2], IsBlue);
		int[] right = Extent(page, xs[1], xs[2], ys[1], ys[2], IsBlue);
		int[] center = Extent(page, xs[2], xs[3], ys[1], ys[2], IsBlue);
		Assert.True(left[0] - xs[0] < 10 && xs[1] - left[1] > 50);
		Assert.True(xs[2] - right[1] < 10 && right[0] - xs[1] > 50);
		Assert.InRange((center[0] - xs[2]) - (xs[3] - center[1]), -4, 4);
	}
}
