using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

/// <summary>
/// グラデーションの背景を持つ見出しパネル
/// </summary>
internal sealed class HeaderPanel : Panel
{
	private Color startColor = Color.White;
	private Color endColor = Color.LightSteelBlue;
	private Color edgeColor = Color.DimGray;
	private bool edgeVisible = true;

	public HeaderPanel()
	{
		this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
	}

	// 上端の色 (StartColor)
	internal void SetStartColor(Color value)
	{
		this.startColor = value;
		this.Invalidate();
	}

	// 下端の色 (EndColor)
	internal void SetEndColor(Color value)
	{
		this.endColor = value;
		this.Invalidate();
	}

	// 枠線の色
	internal void SetEdgeColor(Color value)
	{
		this.edgeColor = value;
		this.Invalidate();
	}

	// 枠線を描くか
	internal void SetEdgeVisible(bool value)
	{
		this.edgeVisible = value;
		this.Invalidate();
	}

	// 背景を上から下へのグラデーションで塗る
	protected override void OnPaintBackground(PaintEventArgs e)
	{
		if (this.Width <= 0 || this.Height <= 0)
		{
			return;
		}
		Rectangle rect = this.ClientRectangle;
		using (LinearGradientBrush backBrush = new LinearGradientBrush(rect, this.startColor, this.endColor, LinearGradientMode.Vertical))
		{
			e.Graphics.FillRectangle(backBrush, rect);
		}
		if (this.edgeVisible)
		{
			using (Pen pen = new Pen(this.edgeColor))
			{
				e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
			}
		}
	}
}
