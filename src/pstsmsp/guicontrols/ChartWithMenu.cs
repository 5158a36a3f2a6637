/*
 * Extends a chart with a right-click menu whose one item, also bound to Ctrl+P, opens a modal
 * print preview of the chart. The constructor builds the designer components, then attaches the
 * menu, click handler and icon; errors raised while previewing are reported instead of thrown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

/// <summary>
/// 印刷プレビューメニュー付きチャート
/// </summary>
internal sealed class ChartWithMenu : Chart
{
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.ContextMenuStrip contextMenu;
	private System.Windows.Forms.ToolStripMenuItem printMenuItem;
	private System.Windows.Forms.ImageList imageList;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public ChartWithMenu()
	{
		InitializeComponent();
		contextMenu.RenderMode = ToolStripRenderMode.System;
		this.ContextMenuStrip = contextMenu;
		printMenuItem.Click += new EventHandler(this.printMenuItem_Click);
		// This key resolves only because InitializeComponent names the twelfth list image.
		printMenuItem.Image = imageList.Images["image11"];
	}

	private void printMenuItem_Click(object sender, System.EventArgs ev)
	{
		try {
			this.Cursor = Cursors.WaitCursor;
			ShowPrintPreview(this);
		} catch (Exception ex) {
			ErrorReporter.ShowError(this, ex);
		} finally {
			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// 印刷プレビューを表示
	/// </summary>
	/// <param name="chart">対象チャート</param>
	private void ShowPrintPreview(Chart chart)
	{
		// The using block disposes the preview form once its modal dialog closes.
		using (PrintPreviewForm form = new PrintPreviewForm()) {
			form.SetChart(chart);
			form.ShowDialog(this.FindForm());
		}
	}

	/// <summary>
	/// 使用中リソースのクリア
	/// </summary>
	/// <param name="disposing"></param>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartWithMenu));
		this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.printMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.imageList = new System.Windows.Forms.ImageList(this.components);
		this.contextMenu.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this).BeginInit();
		this.SuspendLayout();
		// 
		// contextMenu
		// 
		this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.printMenuItem });
		this.contextMenu.Name = "contextMenu";
		this.contextMenu.Size = new System.Drawing.Size(178, 26);
		// 
		// printMenuItem
		// 
		this.printMenuItem.Name = "printMenuItem";
		this.printMenuItem.Size = new System.Drawing.Size(177, 22);
		this.printMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P;
		this.printMenuItem.Text = "Print Preview";
		// 
		// imageList
		// 
		this.imageList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList.ImageStream");
		this.imageList.TransparentColor = System.Drawing.Color.Transparent;
		this.imageList.Images.SetKeyName(0, "image00");
		this.imageList.Images.SetKeyName(1, "image01");
		this.imageList.Images.SetKeyName(2, "image02");
		this.imageList.Images.SetKeyName(3, "image03");
		this.imageList.Images.SetKeyName(4, "image04");
		this.imageList.Images.SetKeyName(5, "image05");
		this.imageList.Images.SetKeyName(6, "image06");
		this.imageList.Images.SetKeyName(7, "image07");
		this.imageList.Images.SetKeyName(8, "image08");
		this.imageList.Images.SetKeyName(9, "image09");
		this.imageList.Images.SetKeyName(10, "image10");
		this.imageList.Images.SetKeyName(11, "image11");
		this.contextMenu.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this).EndInit();
		this.ResumeLayout(false);
	}
}
