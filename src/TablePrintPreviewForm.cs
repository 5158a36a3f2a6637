using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

/// <summary>
/// 表の印刷プレビュー
/// </summary>
/// <remarks>
/// ページは RenderPage で画像に描き、プレビューはそれを並べ、PrintDocument の PrintPage は
/// それを印刷する (PrintPreviewControl はプリンタがないと動かないため自前で並べる)。
/// </remarks>
internal sealed class TablePrintPreviewForm : Form
{
	// セルの左右の余白 (1/100 インチ)
	private const float CELL_PAD = 4f;
	// 1/100 インチをポイントに直す倍率 (行の高さ TextStyle はポイント)
	private const float POINT = 0.72f;

	private DataTable table;				// 印刷する表
	private TextAlignment[] aligns;			// 列の文字揃え
	private Color[,] colors;				// セルの文字色 (行0 = 見出し)
	private PaperKind paperKind = PaperKind.A4;
	private bool landscape;
	private bool lineMode;					// 罫線を引く
	private Color textColor = Color.Black;	// 色の指定がないセル (見出し) と表題の文字色
	private Color lineColor = Color.Black;	// 罫線の色
	private bool titleVisible;				// 表題を印刷する
	private string title = string.Empty;
	private Font font;						// 行のフォント
	private Font headerFont;				// 見出しのフォント
	private Margins margins = new Margins(AppConstants.PrintMargin, AppConstants.PrintMargin, AppConstants.PrintMargin, AppConstants.PrintMargin);
	private float titleScale = 1f;			// 表題の大きさ (見出しのフォントの倍率)

	private PrintDocument document;
	private CellGrid grid;					// 行0 = 見出し
	private int nextRow;					// 次のページの最初の行
	private Panel pagePanel;

	public TablePrintPreviewForm()
	{
		this.document = new PrintDocument();
		this.document.BeginPrint += new PrintEventHandler(this.document_BeginPrint);
		this.document.PrintPage += new PrintPageEventHandler(this.document_PrintPage);

		ToolStrip toolStrip = new ToolStrip();
		toolStrip.GripStyle = ToolStripGripStyle.Hidden;
		toolStrip.Items.Add(new ToolStripButton("&Print...", null, new EventHandler(this.printButton_Click)));
		toolStrip.Items.Add(new ToolStripButton("&Close", null, new EventHandler(this.closeButton_Click)));
		this.pagePanel = new Panel();
		this.pagePanel.AutoScroll = true;
		this.pagePanel.BackColor = SystemColors.AppWorkspace;
		this.pagePanel.Dock = DockStyle.Fill;
		this.Controls.Add(this.pagePanel);
		this.Controls.Add(toolStrip);
		this.ClientSize = new Size(900, 680);
		this.ShowInTaskbar = false;
		this.Text = "Print Preview";
		this.Load += new EventHandler(this.TablePrintPreviewForm_Load);
	}

	// 罫線を引くか
	internal void SetLineMode(bool value)
	{
		this.lineMode = value;
	}

	internal void SetDataTable(object value)
	{
		this.table = (DataTable)value;
	}

	internal void SetAlignments(TextAlignment[] value)
	{
		this.aligns = value;
	}

	internal void SetColors(Color[,] value)
	{
		this.colors = value;
	}

	internal void SetPaperKind(PaperKind value)
	{
		this.paperKind = value;
	}

	internal void SetLandscape(bool value)
	{
		this.landscape = value;
	}

	// 色の指定がないセル (見出し) と表題の文字色
	internal void SetTextColor(Color value)
	{
		this.textColor = value;
	}

	internal void SetLineColor(Color value)
	{
		this.lineColor = value;
	}

	// 表題を印刷するか
	internal void SetTitleVisible(bool value)
	{
		this.titleVisible = value;
	}

	internal void SetTitle(string value)
	{
		this.title = value;
	}

	internal void SetBodyFont(Font value)
	{
		this.font = value;
	}

	internal void SetMargins(Margins value)
	{
		this.margins = value;
	}

	internal void SetHeaderFont(Font value)
	{
		this.headerFont = value;
	}

	// 表題の大きさ (見出しのフォントの倍率)
	internal void SetTitleScale(float value)
	{
		this.titleScale = value;
	}

	private void TablePrintPreviewForm_Load(object sender, EventArgs e)
	{
		int y = 8;
		foreach (Bitmap page in this.RenderPages())
		{
			PictureBox box = new PictureBox();
			box.Image = page;
			box.Bounds = new Rectangle(8, y, page.Width, page.Height);
			this.pagePanel.Controls.Add(box);
			y += page.Height + 8;
		}
	}

	/// <summary>
	/// 全ページを 100dpi の画像に描く (プレビュー)
	/// </summary>
	internal List<Bitmap> RenderPages()
	{
		List<Bitmap> pages = new List<Bitmap>();
		this.document_BeginPrint(this.document, new PrintEventArgs());
		do
		{
			pages.Add(this.RenderPage(1f));
		}
		while (this.nextRow < this.grid.GetRows().Count);
		return pages;
	}

	// 用紙の大きさ (1/100 インチ)
	private Rectangle GetPageBounds()
	{
		Size size;
		switch (this.paperKind)
		{
		case PaperKind.A3: size = new Size(1169, 1654); break;
		case PaperKind.A5: size = new Size(583, 827); break;
		case PaperKind.B4: size = new Size(984, 1390); break;
		case PaperKind.B5: size = new Size(693, 984); break;
		case PaperKind.Letter: size = new Size(850, 1100); break;
		case PaperKind.Legal: size = new Size(850, 1400); break;
		default: size = new Size(827, 1169); break;
		}
		return this.landscape ? new Rectangle(0, 0, size.Height, size.Width) : new Rectangle(Point.Empty, size);
	}

	private void document_BeginPrint(object sender, PrintEventArgs e)
	{
		this.grid = null;
		this.nextRow = 1;
	}

	// 印刷もプレビューと同じ画像 (300dpi) で描く (Mono の印刷は文字の位置がずれるため)
	private void document_PrintPage(object sender, PrintPageEventArgs e)
	{
		using (Bitmap page = this.RenderPage(3f))
		{
			e.Graphics.DrawImage(page, this.GetPageBounds());
		}
		e.HasMorePages = this.nextRow < this.grid.GetRows().Count;
	}

	/// <summary>
	/// 次のページ (表題、見出し、入るだけの行) を 100dpi × scale の画像に描く
	/// </summary>
	private Bitmap RenderPage(float scale)
	{
		Rectangle page = this.GetPageBounds();
		Bitmap image = new Bitmap((int)(page.Width * scale), (int)(page.Height * scale));
		image.SetResolution(100f, 100f);
		using (Graphics g = Graphics.FromImage(image))
		{
			g.Clear(Color.White);
			g.ScaleTransform(scale, scale);
			Font bodyFont = this.font ?? this.Font;
			Font headFont = this.headerFont ?? bodyFont;
			Rectangle area = Rectangle.FromLTRB(this.margins.Left, this.margins.Top, page.Width - this.margins.Right, page.Height - this.margins.Bottom);
			if (this.grid == null)
			{
				this.grid = this.CreateGrid(g, bodyFont, headFont, area.Width);
			}
			float y = area.Top;
			if (this.titleVisible)
			{
				using (Font titleFont = new Font(headFont.FontFamily, headFont.SizeInPoints * this.titleScale, headFont.Style, GraphicsUnit.Point))
				using (SolidBrush brush = new SolidBrush(this.textColor))
				{
					g.DrawString(this.title, titleFont, brush, area.Left, y);
					y += titleFont.GetHeight(g) * 1.5f;
				}
			}
			y = this.DrawRow(g, 0, headFont, area.Left, y);
			int first = this.nextRow;
			while (this.nextRow < this.grid.GetRows().Count && (this.nextRow == first || y + this.grid.GetRows().GetItem(this.nextRow).GetLineSpacing() / POINT <= area.Bottom))
			{
				y = this.DrawRow(g, this.nextRow, bodyFont, area.Left, y);
				this.nextRow++;
			}
		}
		return image;
	}

	// 見出し (行0) と表の行、列幅 (1/100 インチ、ページ幅に合わせる) と行の高さ (ポイント) を作る
	private CellGrid CreateGrid(Graphics g, Font bodyFont, Font headFont, float width)
	{
		int rows = this.table.Rows.Count + 1;
		int cols = this.table.Columns.Count;
		CellGrid cellGrid = new CellGrid(rows, cols);
		for (int r = 0; r < rows; r++)
		{
			Font f = r == 0 ? headFont : bodyFont;
			cellGrid.GetRows().GetItem(r).SetLineSpacing(f.GetHeight(g) * 1.5f * POINT);
			for (int c = 0; c < cols; c++)
			{
				Cell cell = cellGrid.GetCell(r, c);
				cell.SetValue(r == 0 ? this.table.Columns[c].Caption : this.table.Rows[r - 1][c]);
				Color color = this.colors != null && r < this.colors.GetLength(0) && c < this.colors.GetLength(1) ? this.colors[r, c] : Color.Empty;
				cell.SetForeColor(color.IsEmpty ? this.textColor : color);
				GridColumn column = cellGrid.GetColumns().GetColumn(c);
				column.SetWidth(Math.Max(column.GetWidth(), g.MeasureString(cell.GetText(), f).Width + CELL_PAD * 2));
			}
		}
		float scale = width / cellGrid.GetTotalColumnWidth();
		for (int c = 0; c < cols; c++)
		{
			GridColumn column = cellGrid.GetColumns().GetColumn(c);
			column.SetWidth(column.GetWidth() * scale);
			if (this.aligns != null && c < this.aligns.Length)
			{
				column.SetAlignment(this.aligns[c]);
			}
		}
		return cellGrid;
	}

	// 1 行を描いて次の行の上端を返す
	private float DrawRow(Graphics g, int row, Font f, float left, float top)
	{
		float height = this.grid.GetRows().GetItem(row).GetLineSpacing() / POINT;
		using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
		using (Pen pen = new Pen(this.lineColor, this.grid.GetLineWidth()))
		{
			format.LineAlignment = StringAlignment.Center;
			format.Trimming = StringTrimming.EllipsisCharacter;
			float x = left;
			for (int c = 0; c < this.grid.GetColumns().Count; c++)
			{
				GridColumn column = this.grid.GetColumns().GetColumn(c);
				Cell cell = this.grid.GetCell(row, c);
				format.Alignment = column.GetAlignment() == TextAlignment.Right ? StringAlignment.Far : column.GetAlignment() == TextAlignment.Center ? StringAlignment.Center : StringAlignment.Near;
				using (SolidBrush brush = new SolidBrush(cell.GetForeColor()))
				{
					g.DrawString(cell.GetText(), f, brush, new RectangleF(x + CELL_PAD, top, column.GetWidth() - CELL_PAD * 2, height), format);
				}
				if (this.lineMode)
				{
					g.DrawRectangle(pen, x, top, column.GetWidth(), height);
				}
				x += column.GetWidth();
			}
		}
		return top + height;
	}

	private void printButton_Click(object sender, EventArgs e)
	{
		try
		{
			using (PrintDialog dialog = new PrintDialog())
			{
				dialog.Document = this.document;
				dialog.UseEXDialog = true;
				if (dialog.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
			}
			PageSettings settings = this.document.DefaultPageSettings;
			settings.Landscape = this.landscape;
			settings.Margins = this.margins;
			foreach (PaperSize size in this.document.PrinterSettings.PaperSizes)
			{
				if (size.Kind == this.paperKind)
				{
					settings.PaperSize = size;
				}
			}
			this.document.Print();
		}
		catch (Exception ex)
		{
			ErrorReporter.ShowError(this, ex);
		}
	}

	private void closeButton_Click(object sender, EventArgs e)
	{
		this.Close();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			this.document.Dispose();
			foreach (Control box in this.pagePanel.Controls)
			{
				((PictureBox)box).Image.Dispose();
			}
		}
		base.Dispose(disposing);
	}
}
