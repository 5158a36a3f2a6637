// Chart elements: stand-in for the element classes, collections and enums of System.Windows.Forms.DataVisualization
// (the .NET Framework Chart control), whose Mono copy throws NotImplementedException. Only the members the project
// calls (InterestControl, ChartWithMenu, PrintPreviewForm); each setter repaints the chart that holds the element.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
	public enum GradientStyle
	{
		None,
		TopBottom,
	}

	public enum SeriesChartType
	{
		Line,
	}

	public enum MarkerStyle
	{
		None,
		Circle,
	}

	public enum ChartDashStyle
	{
		Solid,
		Dot,
	}

	public enum ChartValueType
	{
		Auto,
		String,
	}

	/// <summary>
	/// グラフの要素(変更されたら持ち主のグラフを再描画する)
	/// </summary>
	public abstract class ChartElement
	{
		internal ChartElement ParentElement;
		internal Chart OwnerChart;

		internal void Changed()
		{
			ChartElement top = this;
			while (null != top.ParentElement)
			{
				top = top.ParentElement;
			}
			if (null != top.OwnerChart)
			{
				top.OwnerChart.Invalidate();
			}
		}
	}

	/// <summary>
	/// グラフの要素のコレクション
	/// </summary>
	public abstract class ChartElementCollection<T> : Collection<T> where T : ChartElement
	{
		private readonly Chart owner;

		internal ChartElementCollection(Chart owner)
		{
			this.owner = owner;
		}

		protected override void InsertItem(int index, T item)
		{
			item.OwnerChart = this.owner;
			base.InsertItem(index, item);
			this.owner.Invalidate();
		}

		protected override void SetItem(int index, T item)
		{
			item.OwnerChart = this.owner;
			base.SetItem(index, item);
			this.owner.Invalidate();
		}

		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			this.owner.Invalidate();
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			this.owner.Invalidate();
		}
	}

	public sealed class ChartAreaCollection : ChartElementCollection<ChartArea>
	{
		internal ChartAreaCollection(Chart owner) : base(owner) { }
	}

	public sealed class LegendCollection : ChartElementCollection<Legend>
	{
		internal LegendCollection(Chart owner) : base(owner) { }
	}

	public sealed class SeriesCollection : ChartElementCollection<Series>
	{
		internal SeriesCollection(Chart owner) : base(owner) { }
	}

	public sealed class TitleCollection : ChartElementCollection<Title>
	{
		internal TitleCollection(Chart owner) : base(owner) { }
	}

	/// <summary>
	/// グラフ領域(背景は白から第二色へのグラデーション)
	/// </summary>
	public class ChartArea : ChartElement
	{
		private string name = string.Empty;
		private GradientStyle backGradientStyle = GradientStyle.None;
		private Color backSecondaryColor = Color.Empty;
		private readonly Axis axisX;
		private readonly Axis axisY;

		public ChartArea()
		{
			this.axisX = new Axis(this);
			this.axisY = new Axis(this);
		}

		public string Name
		{
			get { return this.name; }
			set { this.name = value ?? string.Empty; this.Changed(); }
		}

		public GradientStyle BackGradientStyle
		{
			get { return this.backGradientStyle; }
			set { this.backGradientStyle = value; this.Changed(); }
		}

		public Color BackSecondaryColor
		{
			get { return this.backSecondaryColor; }
			set { this.backSecondaryColor = value; this.Changed(); }
		}

		public Axis AxisX
		{
			get { return this.axisX; }
		}

		public Axis AxisY
		{
			get { return this.axisY; }
		}
	}

	/// <summary>
	/// 軸(Interval, Maximum は 0 / NaN なら自動)
	/// </summary>
	public class Axis : ChartElement
	{
		private double interval = 0.0;
		private double maximum = double.NaN;
		private readonly LabelStyle labelStyle;
		private readonly Grid majorGrid;
		private readonly Grid minorGrid;

		internal Axis(ChartElement parent)
		{
			this.ParentElement = parent;
			this.labelStyle = new LabelStyle(this);
			this.majorGrid = new Grid(this);
			this.minorGrid = new Grid(this);
		}

		public double Interval
		{
			get { return this.interval; }
			set { this.interval = value; this.Changed(); }
		}

		public double Maximum
		{
			get { return this.maximum; }
			set { this.maximum = value; this.Changed(); }
		}

		public LabelStyle LabelStyle
		{
			get { return this.labelStyle; }
		}

		public Grid MajorGrid
		{
			get { return this.majorGrid; }
		}

		/// <summary>
		/// 補助目盛線(本物と同じく既定で無効なので描かない)
		/// </summary>
		public Grid MinorGrid
		{
			get { return this.minorGrid; }
		}
	}

	/// <summary>
	/// 軸ラベルの書式
	/// </summary>
	public class LabelStyle : ChartElement
	{
		private string format = string.Empty;

		internal LabelStyle(ChartElement parent)
		{
			this.ParentElement = parent;
		}

		public string Format
		{
			get { return this.format; }
			set { this.format = value ?? string.Empty; this.Changed(); }
		}
	}

	/// <summary>
	/// 目盛線
	/// </summary>
	public class Grid : ChartElement
	{
		private Color lineColor = Color.Black;
		private ChartDashStyle lineDashStyle = ChartDashStyle.Solid;

		internal Grid(ChartElement parent)
		{
			this.ParentElement = parent;
		}

		public Color LineColor
		{
			get { return this.lineColor; }
			set { this.lineColor = value; this.Changed(); }
		}

		public ChartDashStyle LineDashStyle
		{
			get { return this.lineDashStyle; }
			set { this.lineDashStyle = value; this.Changed(); }
		}
	}

	/// <summary>
	/// 凡例(表示する系列が無ければ描かない)
	/// </summary>
	public class Legend : ChartElement
	{
		private string name = string.Empty;
		private Color borderColor = Color.Empty;
		private int shadowOffset = 0;

		public string Name
		{
			get { return this.name; }
			set { this.name = value ?? string.Empty; this.Changed(); }
		}

		public Color BorderColor
		{
			get { return this.borderColor; }
			set { this.borderColor = value; this.Changed(); }
		}

		public int ShadowOffset
		{
			get { return this.shadowOffset; }
			set { this.shadowOffset = value; this.Changed(); }
		}
	}

	/// <summary>
	/// 系列。DataSource の各行の XValueMember 列が X のラベル、YValueMembers 列が Y の値。
	/// </summary>
	public class Series : ChartElement
	{
		private string name = string.Empty;
		private string chartArea = string.Empty;
		private string legend = string.Empty;
		private SeriesChartType chartType = SeriesChartType.Line;
		private Color color = Color.Empty;
		private int borderWidth = 1;
		private MarkerStyle markerStyle = MarkerStyle.None;
		private int shadowOffset = 0;
		private bool isVisibleInLegend = true;
		private GradientStyle backGradientStyle = GradientStyle.None;
		private readonly DataPointCustomProperties emptyPointStyle;
		private ChartValueType xValueType = ChartValueType.Auto;
		private string xValueMember = string.Empty;
		private string yValueMembers = string.Empty;

		public Series()
		{
			this.emptyPointStyle = new DataPointCustomProperties(this);
		}

		public string Name
		{
			get { return this.name; }
			set { this.name = value ?? string.Empty; this.Changed(); }
		}

		public string ChartArea
		{
			get { return this.chartArea; }
			set { this.chartArea = value ?? string.Empty; this.Changed(); }
		}

		public string Legend
		{
			get { return this.legend; }
			set { this.legend = value ?? string.Empty; this.Changed(); }
		}

		public SeriesChartType ChartType
		{
			get { return this.chartType; }
			set { this.chartType = value; this.Changed(); }
		}

		public Color Color
		{
			get { return this.color; }
			set { this.color = value; this.Changed(); }
		}

		public int BorderWidth
		{
			get { return this.borderWidth; }
			set { this.borderWidth = value; this.Changed(); }
		}

		public MarkerStyle MarkerStyle
		{
			get { return this.markerStyle; }
			set { this.markerStyle = value; this.Changed(); }
		}

		public int ShadowOffset
		{
			get { return this.shadowOffset; }
			set { this.shadowOffset = value; this.Changed(); }
		}

		public bool IsVisibleInLegend
		{
			get { return this.isVisibleInLegend; }
			set { this.isVisibleInLegend = value; this.Changed(); }
		}

		/// <summary>
		/// 塗りのグラデーション(折れ線には塗りが無いので描画には効かない)
		/// </summary>
		public GradientStyle BackGradientStyle
		{
			get { return this.backGradientStyle; }
			set { this.backGradientStyle = value; this.Changed(); }
		}

		/// <summary>
		/// 空の点(Y が DBNull)の書式。空の点は前後の平均の高さに置き、その前後の線をこの色で描く。
		/// </summary>
		public DataPointCustomProperties EmptyPointStyle
		{
			get { return this.emptyPointStyle; }
		}

		/// <summary>
		/// X の値の型(X は常に行の順に並べた文字列ラベルとして扱う)
		/// </summary>
		public ChartValueType XValueType
		{
			get { return this.xValueType; }
			set { this.xValueType = value; this.Changed(); }
		}

		public string XValueMember
		{
			get { return this.xValueMember; }
			set { this.xValueMember = value ?? string.Empty; this.Changed(); }
		}

		public string YValueMembers
		{
			get { return this.yValueMembers; }
			set { this.yValueMembers = value ?? string.Empty; this.Changed(); }
		}
	}

	/// <summary>
	/// 点の書式
	/// </summary>
	public class DataPointCustomProperties : ChartElement
	{
		private Color color = Color.Empty;

		internal DataPointCustomProperties(ChartElement parent)
		{
			this.ParentElement = parent;
		}

		public Color Color
		{
			get { return this.color; }
			set { this.color = value; this.Changed(); }
		}
	}

	/// <summary>
	/// タイトル
	/// </summary>
	public class Title : ChartElement
	{
		private string name = string.Empty;
		private string text = string.Empty;
		private bool visible = true;

		public string Name
		{
			get { return this.name; }
			set { this.name = value ?? string.Empty; this.Changed(); }
		}

		public string Text
		{
			get { return this.text; }
			set { this.text = value ?? string.Empty; this.Changed(); }
		}

		public bool Visible
		{
			get { return this.visible; }
			set { this.visible = value; this.Changed(); }
		}
	}
}
