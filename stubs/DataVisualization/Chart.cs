// Chart: stand-in for System.Windows.Forms.DataVisualization.Charting.Chart (the .NET Framework Chart control), whose
// Mono copy throws NotImplementedException. Only the members the project calls (InterestControl, ChartWithMenu,
// PrintPreviewForm). It paints plainly: back colours, visible titles, legend, and for each chart area a line chart
// of the series bound to DataSource (a DataTable) with axes, labels, grid lines and markers.
// Printing.PrintDocument prints the same drawing, scaled to fit the page margins.
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace System.Windows.Forms.DataVisualization.Charting
{
	/// <summary>
	/// グラフ
	/// </summary>
	public class Chart : Control, ISupportInitialize
	{
		//系列の色が未設定のときの色.
		//
		private static readonly Color DefaultSeriesColor = Color.Blue;

		private readonly ChartAreaCollection chartAreas;
		private readonly LegendCollection legends;
		private readonly SeriesCollection series;
		private readonly TitleCollection titles;
		private readonly PrintingManager printing;
		private object dataSource;
		private GradientStyle backGradientStyle = GradientStyle.None;
		private Color backSecondaryColor = Color.Empty;

		public Chart()
		{
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			this.BackColor = Color.White;
			this.chartAreas = new ChartAreaCollection(this);
			this.legends = new LegendCollection(this);
			this.series = new SeriesCollection(this);
			this.titles = new TitleCollection(this);
			this.printing = new PrintingManager(this);
		}

		public ChartAreaCollection ChartAreas
		{
			get { return this.chartAreas; }
		}

		public LegendCollection Legends
		{
			get { return this.legends; }
		}

		public SeriesCollection Series
		{
			get { return this.series; }
		}

		public TitleCollection Titles
		{
			get { return this.titles; }
		}

		public PrintingManager Printing
		{
			get { return this.printing; }
		}

		/// <summary>
		/// データソース(DataTable)。描画のたびに系列の XValueMember / YValueMembers 列を読む。
		/// </summary>
		public object DataSource
		{
			get { return this.dataSource; }
			set { this.dataSource = value; this.Invalidate(); }
		}

		public GradientStyle BackGradientStyle
		{
			get { return this.backGradientStyle; }
			set { this.backGradientStyle = value; this.Invalidate(); }
		}

		public Color BackSecondaryColor
		{
			get { return this.backSecondaryColor; }
			set { this.backSecondaryColor = value; this.Invalidate(); }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			this.Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			this.DrawChart(e.Graphics, this.ClientRectangle);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.printing.Dispose();
			}
			base.Dispose(disposing);
		}

		//グラフ全体を描画.
		//
		internal void DrawChart(Graphics g, Rectangle bounds)
		{
			if ((bounds.Width <= 0) || (bounds.Height <= 0))
			{
				return;
			}
			Chart.FillBack(g, bounds, this.BackColor, this.backSecondaryColor, this.backGradientStyle);
			g.SmoothingMode = SmoothingMode.AntiAlias;
			Font font = this.Font;
			Rectangle rest = Rectangle.Inflate(bounds, -4, -4);

			//タイトル.
			//
			foreach (Title title in this.titles)
			{
				if ((false == title.Visible) || (0 == title.Text.Length))
				{
					continue;
				}
				SizeF size = g.MeasureString(title.Text, font, rest.Width);
				RectangleF place = new RectangleF(rest.Left, rest.Top, rest.Width, size.Height);
				using (StringFormat format = new StringFormat())
				{
					format.Alignment = StringAlignment.Center;
					g.DrawString(title.Text, font, Brushes.Black, place, format);
				}
				int used = (int)Math.Ceiling(size.Height) + 2;
				rest = new Rectangle(rest.Left, rest.Top + used, rest.Width, rest.Height - used);
			}

			//凡例(右側).
			//
			foreach (Legend legend in this.legends)
			{
				List<Series> items = new List<Series>();
				foreach (Series one in this.series)
				{
					if (one.IsVisibleInLegend && ((one.Legend == legend.Name) || ((0 == one.Legend.Length) && (legend == this.legends[0]))))
					{
						items.Add(one);
					}
				}
				if (0 == items.Count)
				{
					continue;
				}
				rest = this.DrawLegend(g, rest, font, legend, items);
			}

			//グラフ領域(上下に等分).
			//
			int count = this.chartAreas.Count;
			for (int loop = 0; loop < count; loop++)
			{
				ChartArea area = this.chartAreas[loop];
				int top = rest.Top + (rest.Height * loop / count);
				int bottom = rest.Top + (rest.Height * (loop + 1) / count);
				List<Series> members = new List<Series>();
				foreach (Series one in this.series)
				{
					if ((one.ChartArea == area.Name) || ((0 == one.ChartArea.Length) && (0 == loop)))
					{
						members.Add(one);
					}
				}
				this.DrawArea(g, new Rectangle(rest.Left, top, rest.Width, bottom - top), font, area, members);
			}
		}

		//背景を塗る(TopBottom なら上の色から第二色へ).
		//
		private static void FillBack(Graphics g, Rectangle rect, Color color, Color secondary, GradientStyle style)
		{
			if ((rect.Width <= 0) || (rect.Height <= 0))
			{
				return;
			}
			if ((GradientStyle.TopBottom == style) && (false == secondary.IsEmpty))
			{
				using (LinearGradientBrush brush = new LinearGradientBrush(rect, color, secondary, LinearGradientMode.Vertical))
				{
					g.FillRectangle(brush, rect);
				}
				return;
			}
			using (SolidBrush brush = new SolidBrush(color))
			{
				g.FillRectangle(brush, rect);
			}
		}

		//凡例を描画して残りの領域を返す.
		//
		private Rectangle DrawLegend(Graphics g, Rectangle rest, Font font, Legend legend, List<Series> items)
		{
			const int sample = 20;
			float width = 0f;
			foreach (Series one in items)
			{
				width = Math.Max(width, g.MeasureString(one.Name, font).Width);
			}
			int line = font.Height + 2;
			int boxwidth = (int)Math.Ceiling(width) + sample + 12;
			int boxheight = (line * items.Count) + 6;
			Rectangle box = new Rectangle(rest.Right - boxwidth - legend.ShadowOffset, rest.Top + 4, boxwidth, boxheight);
			if (0 < legend.ShadowOffset)
			{
				using (SolidBrush shadow = new SolidBrush(Color.FromArgb(128, Color.Black)))
				{
					g.FillRectangle(shadow, new Rectangle(box.Left + legend.ShadowOffset, box.Top + legend.ShadowOffset, box.Width, box.Height));
				}
			}
			g.FillRectangle(Brushes.White, box);
			if (false == legend.BorderColor.IsEmpty)
			{
				using (Pen border = new Pen(legend.BorderColor))
				{
					g.DrawRectangle(border, box);
				}
			}
			int y = box.Top + 3;
			foreach (Series one in items)
			{
				using (Pen pen = new Pen(Chart.SeriesColor(one), Math.Max(1, one.BorderWidth)))
				{
					g.DrawLine(pen, box.Left + 4, y + (line / 2), box.Left + 4 + sample, y + (line / 2));
				}
				g.DrawString(one.Name, font, Brushes.Black, box.Left + sample + 8, y);
				y += line;
			}
			return new Rectangle(rest.Left, rest.Top, rest.Width - boxwidth - legend.ShadowOffset - 4, rest.Height);
		}

		private static Color SeriesColor(Series one)
		{
			return one.Color.IsEmpty ? Chart.DefaultSeriesColor : one.Color;
		}

		//系列の点を DataSource から読む(X は行の順に 1, 2, ...; Y が DBNull の点は NaN).
		//
		private void BindPoints(Series one, List<string> labels, List<double> values)
		{
			DataTable table = this.dataSource as DataTable;
			if ((null == table) || (0 == one.YValueMembers.Length) || (false == table.Columns.Contains(one.YValueMembers)))
			{
				return;
			}
			bool hasx = (0 < one.XValueMember.Length) && table.Columns.Contains(one.XValueMember);
			foreach (DataRow row in table.Rows)
			{
				if (DataRowState.Deleted == row.RowState)
				{
					continue;
				}
				labels.Add(hasx ? Convert.ToString(row[one.XValueMember]) : (labels.Count + 1).ToString());
				object y = row[one.YValueMembers];
				values.Add(((null == y) || (DBNull.Value == y)) ? double.NaN : Convert.ToDouble(y));
			}
		}

		//目盛の間隔を自動で決める(1, 2, 5 × 10^n).
		//
		private static double NiceInterval(double range)
		{
			if (range <= 0.0)
			{
				return 1.0;
			}
			double raw = range / 5.0;
			double scale = Math.Pow(10.0, Math.Floor(Math.Log10(raw)));
			double step = raw / scale;
			if (step <= 1.0)
			{
				return scale;
			}
			if (step <= 2.0)
			{
				return 2.0 * scale;
			}
			if (step <= 5.0)
			{
				return 5.0 * scale;
			}
			return 10.0 * scale;
		}

		private static Pen GridPen(Grid grid)
		{
			Pen pen = new Pen(grid.LineColor);
			if (ChartDashStyle.Dot == grid.LineDashStyle)
			{
				pen.DashStyle = DashStyle.Dot;
			}
			return pen;
		}

		//グラフ領域を描画.
		//
		private void DrawArea(Graphics g, Rectangle rect, Font font, ChartArea area, List<Series> members)
		{
			//点を読む.
			//
			List<List<string>> alllabels = new List<List<string>>();
			List<List<double>> allvalues = new List<List<double>>();
			int points = 0;
			double datamin = 0.0;
			double datamax = 0.0;
			foreach (Series one in members)
			{
				List<string> labels = new List<string>();
				List<double> values = new List<double>();
				this.BindPoints(one, labels, values);
				alllabels.Add(labels);
				allvalues.Add(values);
				points = Math.Max(points, values.Count);
				foreach (double value in values)
				{
					if (false == double.IsNaN(value))
					{
						datamin = Math.Min(datamin, value);
						datamax = Math.Max(datamax, value);
					}
				}
			}

			//Y 軸の範囲と間隔.
			//
			Axis axisy = area.AxisY;
			double interval = (0.0 < axisy.Interval) ? axisy.Interval : Chart.NiceInterval((double.IsNaN(axisy.Maximum) ? datamax : axisy.Maximum) - datamin);
			double ymin = Math.Floor(datamin / interval) * interval;
			double ymax = double.IsNaN(axisy.Maximum) ? Math.Ceiling(datamax / interval) * interval : axisy.Maximum;
			if (ymax <= ymin)
			{
				ymax = ymin + interval;
			}
			List<double> ticks = new List<double>();
			for (int step = 0; ymin + (step * interval) <= ymax + (interval * 1e-9); step++)
			{
				ticks.Add(ymin + (step * interval));
			}
			List<string> ytexts = new List<string>();
			float ylabelwidth = 0f;
			foreach (double tick in ticks)
			{
				string text = (0 < axisy.LabelStyle.Format.Length) ? tick.ToString(axisy.LabelStyle.Format) : tick.ToString();
				ytexts.Add(text);
				ylabelwidth = Math.Max(ylabelwidth, g.MeasureString(text, font).Width);
			}

			//描画領域.
			//
			int fontheight = font.Height;
			int left = rect.Left + (int)Math.Ceiling(ylabelwidth) + 6;
			int top = rect.Top + (fontheight / 2) + 2;
			int right = rect.Right - 10;
			int bottom = rect.Bottom - fontheight - 6;
			if ((right <= left) || (bottom <= top))
			{
				return;
			}
			Rectangle plot = Rectangle.FromLTRB(left, top, right, bottom);
			g.SmoothingMode = SmoothingMode.None;
			Chart.FillBack(g, plot, Color.White, area.BackSecondaryColor, area.BackGradientStyle);
			Func<double, float> ypos = (double value) => (float)(bottom - ((value - ymin) / (ymax - ymin) * (bottom - top)));
			Func<int, float> xpos = (int index) => left + ((float)(index + 1) * (right - left) / (points + 1));

			//Y 軸の目盛線とラベル(点が無ければ軸線だけ).
			//
			using (Pen pen = Chart.GridPen(axisy.MajorGrid))
			{
				for (int loop = 0; (0 < points) && (loop < ticks.Count); loop++)
				{
					float y = ypos(ticks[loop]);
					g.DrawLine(pen, left, y, right, y);
					SizeF size = g.MeasureString(ytexts[loop], font);
					g.DrawString(ytexts[loop], font, Brushes.Black, left - 3 - size.Width, y - (size.Height / 2));
				}
			}

			//X 軸の目盛線とラベル(ラベルが重なるなら間隔の倍数おきに描く).
			//
			Axis axisx = area.AxisX;
			List<string> xlabels = null;
			foreach (List<string> labels in alllabels)
			{
				if ((null == xlabels) || (xlabels.Count < labels.Count))
				{
					xlabels = labels;
				}
			}
			if (0 < points)
			{
				int every = Math.Max(1, (int)Math.Round(axisx.Interval));
				float labelwidth = 0f;
				foreach (string label in xlabels)
				{
					labelwidth = Math.Max(labelwidth, g.MeasureString(label, font).Width);
				}
				float spacing = xpos(1) - xpos(0);
				int labelevery = every * Math.Max(1, (int)Math.Ceiling((labelwidth + 2f) / (spacing * every)));
				using (Pen pen = Chart.GridPen(axisx.MajorGrid))
				{
					for (int index = 0; index < points; index += every)
					{
						float x = xpos(index);
						g.DrawLine(pen, x, top, x, bottom);
						if (0 == (index % labelevery))
						{
							SizeF size = g.MeasureString(xlabels[index], font);
							g.DrawString(xlabels[index], font, Brushes.Black, x - (size.Width / 2), bottom + 3);
						}
					}
				}
			}

			//軸線.
			//
			g.DrawLine(Pens.Black, left, top, left, bottom);
			g.DrawLine(Pens.Black, left, bottom, right, bottom);

			//系列(折れ線とマーカー).
			//
			g.SmoothingMode = SmoothingMode.AntiAlias;
			GraphicsState state = g.Save();
			g.IntersectClip(new Rectangle(plot.Left, plot.Top - 4, plot.Width + 5, plot.Height + 4));
			for (int loop = 0; loop < members.Count; loop++)
			{
				this.DrawSeries(g, members[loop], allvalues[loop], xpos, ypos);
			}
			g.Restore(state);
		}

		//折れ線を描画.
		//
		private void DrawSeries(Graphics g, Series one, List<double> values, Func<int, float> xpos, Func<double, float> ypos)
		{
			int count = values.Count;
			if (0 == count)
			{
				return;
			}

			//空の点は前後の点の平均の高さに置く.
			//
			PointF[] places = new PointF[count];
			for (int index = 0; index < count; index++)
			{
				double value = values[index];
				if (double.IsNaN(value))
				{
					double before = double.NaN;
					double after = double.NaN;
					for (int back = index - 1; (0 <= back) && double.IsNaN(before); back--)
					{
						before = values[back];
					}
					for (int next = index + 1; (next < count) && double.IsNaN(after); next++)
					{
						after = values[next];
					}
					value = double.IsNaN(before) ? (double.IsNaN(after) ? 0.0 : after) : (double.IsNaN(after) ? before : (before + after) / 2.0);
				}
				places[index] = new PointF(xpos(index), ypos(value));
			}
			Color color = Chart.SeriesColor(one);
			int width = Math.Max(1, one.BorderWidth);
			using (Pen shadowpen = new Pen(Color.FromArgb(128, Color.Black), width))
			using (Pen linepen = new Pen(color, width))
			using (Pen emptypen = new Pen(one.EmptyPointStyle.Color, width))
			{
				for (int pass = 0; pass < 2; pass++)
				{
					if ((0 == pass) && (one.ShadowOffset <= 0))
					{
						continue;
					}
					float offset = (0 == pass) ? one.ShadowOffset : 0f;
					for (int index = 0; index + 1 < count; index++)
					{
						bool empty = double.IsNaN(values[index]) || double.IsNaN(values[index + 1]);
						if (empty && one.EmptyPointStyle.Color.IsEmpty)
						{
							continue;
						}
						Pen pen = (0 == pass) ? shadowpen : (empty ? emptypen : linepen);
						g.DrawLine(pen, places[index].X + offset, places[index].Y + offset, places[index + 1].X + offset, places[index + 1].Y + offset);
					}
				}
			}
			if (MarkerStyle.Circle == one.MarkerStyle)
			{
				using (SolidBrush brush = new SolidBrush(color))
				{
					for (int index = 0; index < count; index++)
					{
						if (false == double.IsNaN(values[index]))
						{
							g.FillEllipse(brush, places[index].X - 2.5f, places[index].Y - 2.5f, 5f, 5f);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// グラフの印刷
	/// </summary>
	public class PrintingManager : IDisposable
	{
		private readonly Chart chart;
		private PrintDocument printDocument;

		internal PrintingManager(Chart chart)
		{
			this.chart = chart;
		}

		/// <summary>
		/// グラフを 1 ページに印刷するドキュメント(余白の内側に縦横比を保って中央に拡大縮小)
		/// </summary>
		public PrintDocument PrintDocument
		{
			get
			{
				if (null == this.printDocument)
				{
					this.printDocument = new PrintDocument();
					this.printDocument.PrintPage += new PrintPageEventHandler(this.DoEventPrintPage);
				}
				return this.printDocument;
			}
		}

		private void DoEventPrintPage(object sender, PrintPageEventArgs e)
		{
			e.HasMorePages = false;
			int width = this.chart.Width;
			int height = this.chart.Height;
			if ((width <= 0) || (height <= 0))
			{
				return;
			}
			// Mono may draw a landscape page into a portrait image: keep the chart inside the page as well.
			Rectangle margin = Rectangle.Intersect(e.MarginBounds, new Rectangle(0, 0, e.PageSettings.PaperSize.Width, e.PageSettings.PaperSize.Height));
			float scale = Math.Min((float)margin.Width / width, (float)margin.Height / height);
			GraphicsState state = e.Graphics.Save();
			e.Graphics.TranslateTransform(margin.Left + ((margin.Width - (width * scale)) / 2f), margin.Top + ((margin.Height - (height * scale)) / 2f));
			e.Graphics.ScaleTransform(scale, scale);
			e.Graphics.IntersectClip(new Rectangle(0, 0, width, height));
			this.chart.DrawChart(e.Graphics, new Rectangle(0, 0, width, height));
			e.Graphics.Restore(state);
		}

		public void Dispose()
		{
			if (null != this.printDocument)
			{
				this.printDocument.Dispose();
				this.printDocument = null;
			}
		}
	}
}
