/*
 * Shows a font-and-color dialog on top of BaseDialog, where a FontPicker and a ColorPicker each
 * drive a preview. A font change from the picker is copied onto the sample label. A color change
 * forces a repaint of the small color panel, whose Paint handler reads the picker's current color
 * every time it draws. Callers seed the dialog with SetSelectedFont and SetSelectedColor before it
 * is shown and read results back with GetSelectedFont and GetSelectedColor. The stored color
 * reaches the picker only in the Load handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// フォント選択フォーム
/// </summary>
public sealed class SettingsForm : BaseDialog
{
	/// <summary>
	/// デザイン時使用変数
	/// </summary>
	private System.ComponentModel.IContainer components = null;
	/// <summary>
	/// フォントフォーム中核パネル
	/// </summary>
	private FontPicker fontPanel;
	private System.Windows.Forms.GroupBox boxSamplePanel;
	private System.Windows.Forms.Label labelSamplePanel;
	private System.Windows.Forms.Label labelFontUIName;
	private ColorPicker colorPanel;
	private System.Windows.Forms.Label labelFontColor;
	private System.Windows.Forms.GroupBox boxColorPanel;
	private BorderPanel sampleBorderPanel;
	private BorderPanel colorBorderPanel;
	private System.Windows.Forms.Panel panelSelectedColor;
	private System.Drawing.Color orgColor;
	/// <summary>
	/// フォントフォームコンストラクタ
	/// </summary>
	public SettingsForm()
	{
		InitializeComponent();

		this.Text = "Print with Settings";
		// Replaces the placeholder text that InitializeComponent put on the label, so the preview
		// shows these characters in the chosen font.
		labelSamplePanel.Text = "AaBbYyZz 0123456789";

		// The handlers are attached only after InitializeComponent, so the SetFontName,
		// SetFontSize and SetFirstColor calls made there cannot reach the previews through them.
		colorPanel.SetPickerMode(ColorListMode.ForeColor);
		colorPanel.AddColorChangedHandler(new ChangeEventHandler(this.colorPanel_ColorChanged));
		fontPanel.AddFontChangedHandler(new ValueEventHandler(this.fontPanel_FontChanged));

		panelSelectedColor.Paint += new PaintEventHandler(this.panelSelectedColor_Paint);
		this.Load += new EventHandler(SettingsForm_Load);
	}
	/// <summary>
	/// 使用中リソースのクリア
	/// </summary>
	/// <param name="disposing"></param>
	protected override void Dispose(bool disposing)
	{
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}
	/// <summary>
	/// フォームレイアウト
	/// </summary>
	private void InitializeComponent()
	{
		this.fontPanel = new FontPicker();
		this.boxSamplePanel = new System.Windows.Forms.GroupBox();
		this.sampleBorderPanel = new BorderPanel();
		this.labelSamplePanel = new System.Windows.Forms.Label();
		this.labelFontUIName = new System.Windows.Forms.Label();
		this.colorPanel = new ColorPicker();
		this.labelFontColor = new System.Windows.Forms.Label();
		this.boxColorPanel = new System.Windows.Forms.GroupBox();
		this.colorBorderPanel = new BorderPanel();
		this.panelSelectedColor = new System.Windows.Forms.Panel();
		this.boxSamplePanel.SuspendLayout();
		this.sampleBorderPanel.SuspendLayout();
		this.boxColorPanel.SuspendLayout();
		this.colorBorderPanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// cancelButton
		// 
		this.cancelButton.Location = new System.Drawing.Point(440, 168);
		this.cancelButton.TabIndex = 8;
		// 
		// okButton
		// 
		this.okButton.Location = new System.Drawing.Point(8, 168);
		this.okButton.TabIndex = 7;
		// 
		// divider
		// 
		this.divider.Location = new System.Drawing.Point(4, 160);
		this.divider.Size = new System.Drawing.Size(520, 2);
		this.divider.TabIndex = 6;
		// 
		// fontPanel
		// 
		this.fontPanel.ForeColor = System.Drawing.SystemColors.WindowText;
		this.fontPanel.Location = new System.Drawing.Point(8, 24);
		this.fontPanel.Name = "font_panel";
		this.fontPanel.SetFontName("Default Font");
		this.fontPanel.SetFontSize(9f);
		this.fontPanel.Size = new System.Drawing.Size(360,28);
		this.fontPanel.TabIndex = 1;
		// 
		// boxSamplePanel
		// 
		this.boxSamplePanel.Controls.Add(this.sampleBorderPanel);
		this.boxSamplePanel.Location = new System.Drawing.Point(8, 56);
		this.boxSamplePanel.Name = "sample_panel";
		this.boxSamplePanel.Size = new System.Drawing.Size(360, 96);
		this.boxSamplePanel.TabIndex = 4;
		this.boxSamplePanel.TabStop = false;
		this.boxSamplePanel.Text = "Font sample";
		// 
		// sampleBorderPanel
		// 
		this.sampleBorderPanel.SetBorderColor(Color.LightSlateGray);
		this.sampleBorderPanel.Controls.Add(this.labelSamplePanel);
		this.sampleBorderPanel.Location = new System.Drawing.Point(8, 16);
		this.sampleBorderPanel.Name = "sample_flat_panel";
		this.sampleBorderPanel.Size = new System.Drawing.Size(344, 72);
		this.sampleBorderPanel.TabIndex = 0;
		// 
		// labelSamplePanel
		// 
		this.labelSamplePanel.BackColor = System.Drawing.Color.White;
		this.labelSamplePanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.labelSamplePanel.ForeColor = System.Drawing.Color.Black;
		this.labelSamplePanel.Location = new System.Drawing.Point(0, 0);
		this.labelSamplePanel.Name = "sample_label";
		this.labelSamplePanel.Size = new System.Drawing.Size(344, 72);
		this.labelSamplePanel.TabIndex = 0;
		this.labelSamplePanel.Text = "{CommonForm_SampleMessage}";
		this.labelSamplePanel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// labelFontUIName
		// 
		this.labelFontUIName.Location = new System.Drawing.Point(8, 4);
		this.labelFontUIName.Name = "font_name_label";
		this.labelFontUIName.Size = new System.Drawing.Size(120, 20);
		this.labelFontUIName.TabIndex = 0;
		this.labelFontUIName.Text = "Font";
		this.labelFontUIName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// colorPanel
		// 
		this.colorPanel.BackColor = System.Drawing.SystemColors.Window;
		this.colorPanel.CanSelectEmptyColor = false;
		this.colorPanel.ForeColor = System.Drawing.SystemColors.WindowText;
		this.colorPanel.Location = new System.Drawing.Point(376, 24);
		this.colorPanel.Name = "font_color_panel";
		this.colorPanel.SetFirstColor(System.Drawing.Color.Empty);
		this.colorPanel.Size = new System.Drawing.Size(144, 28);
		this.colorPanel.TabIndex = 3;
		// 
		// labelFontColor
		// 
		this.labelFontColor.Location = new System.Drawing.Point(376, 4);
		this.labelFontColor.Name = "font_color_label";
		this.labelFontColor.Size = new System.Drawing.Size(120, 20);
		this.labelFontColor.TabIndex = 2;
		this.labelFontColor.Text = "Color";
		this.labelFontColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// boxColorPanel
		// 
		this.boxColorPanel.Controls.Add(this.colorBorderPanel);
		this.boxColorPanel.Location = new System.Drawing.Point(376, 56);
		this.boxColorPanel.Name = "select_box";
		this.boxColorPanel.Size = new System.Drawing.Size(144, 96);
		this.boxColorPanel.TabIndex = 5;
		this.boxColorPanel.TabStop = false;
		this.boxColorPanel.Text = "Color sample";
		// 
		// colorBorderPanel
		// 
		this.colorBorderPanel.BackColor = System.Drawing.Color.White;
		this.colorBorderPanel.SetBorderColor(Color.LightSlateGray);
		this.colorBorderPanel.Controls.Add(this.panelSelectedColor);
		this.colorBorderPanel.Location = new System.Drawing.Point(8, 16);
		this.colorBorderPanel.Name = "select_flat_panel";
		this.colorBorderPanel.Size = new System.Drawing.Size(128, 72);
		this.colorBorderPanel.TabIndex = 0;
		// 
		// panelSelectedColor
		// 
		this.panelSelectedColor.Location = new System.Drawing.Point(28, 24);
		this.panelSelectedColor.Name = "selected_font_color";
		this.panelSelectedColor.Size = new System.Drawing.Size(72, 24);
		this.panelSelectedColor.TabIndex = 0;
		// 
		// SettingsForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(528, 204);
		this.Controls.Add(this.boxColorPanel);
		this.Controls.Add(this.labelFontColor);
		this.Controls.Add(this.colorPanel);
		this.Controls.Add(this.labelFontUIName);
		this.Controls.Add(this.boxSamplePanel);
		this.Controls.Add(this.fontPanel);
		this.Name = "FontForm";
		this.Text = "FontForm";
		this.Controls.SetChildIndex(this.fontPanel, 0);
		this.Controls.SetChildIndex(this.boxSamplePanel, 0);
		this.Controls.SetChildIndex(this.labelFontUIName, 0);
		this.Controls.SetChildIndex(this.colorPanel, 0);
		this.Controls.SetChildIndex(this.labelFontColor, 0);
		this.Controls.SetChildIndex(this.boxColorPanel, 0);
		this.Controls.SetChildIndex(this.okButton, 0);
		this.Controls.SetChildIndex(this.cancelButton, 0);
		this.Controls.SetChildIndex(this.divider, 0);
		this.boxSamplePanel.ResumeLayout(false);
		this.sampleBorderPanel.ResumeLayout(false);
		this.boxColorPanel.ResumeLayout(false);
		this.colorBorderPanel.ResumeLayout(false);
		this.ResumeLayout(false);

	}
	/// <summary>
	/// ユーザが選択したフォントを取り出す
	/// </summary>
	/// <returns>フォント書式情報</returns>
	internal Font GetSelectedFont()
	{
		return fontPanel.GetSelectedFont();
	}
	/// <summary>
	/// 表示中のフォント情報を設定
	/// </summary>
	/// <param name="source">フォント情報</param>
	internal void SetSelectedFont(Font source)
	{
		// Only the name and size are carried into the picker, so the style of source (bold,
		// italic) is dropped, and a null source throws NullReferenceException here.
		string name = source.Name;
		float size = source.Size;
		fontPanel.SetFontName(name);
		fontPanel.SetFontSize(size);
	}
	internal Color GetSelectedColor()
	{
		return colorPanel.GetSelectedColor();
	}
	internal void SetSelectedColor(Color source)
	{
		// Only stores the color. The picker receives it in SettingsForm_Load, so this must be
		// called before the dialog is first shown to have any effect.
		orgColor = source;
	}
	private void SettingsForm_Load(object sender, System.EventArgs ev)
	{
		if (DesignMode)
			return;

		try {
			// A failure is reported through ErrorReporter and is not propagated, so the dialog
			// still opens.
			colorPanel.SetFirstColor(orgColor);
		} catch (Exception ex) {
			ErrorReporter.ShowError(this, ex);
		}
	}

	private void panelSelectedColor_Paint(object sender, PaintEventArgs ev)
	{
		if (DesignMode)
			return;

		try {
			this.Cursor = Cursors.WaitCursor;
			Color color = colorPanel.GetSelectedColor();
			Color borderColor = System.Drawing.Color.DimGray;
			Color textColor = System.Drawing.Color.Black;

			// Bounds cover the whole panel, and the text box is inset one pixel per side to stay
			// inside the border; for a 72x24 panel the text area is 70x22 at (1,1).
			RectangleF bounds = new RectangleF(0, 0, panelSelectedColor.Width, panelSelectedColor.Height);
			RectangleF textBounds = new RectangleF(1, 1, panelSelectedColor.Width - 2, panelSelectedColor.Height - 2);

			Graphics g = ev.Graphics;
			// The vertical gradient runs from white at the top to the selected color at the
			// bottom.
			System.Drawing.Drawing2D.LinearGradientBrush backBrush = new System.Drawing.Drawing2D.LinearGradientBrush(bounds, Color.White, color, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
			Pen borderPen = new Pen(borderColor);
			Brush textBrush = new SolidBrush(textColor);
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;

			try {
				g.FillRectangle(backBrush, bounds);
				// Width - 1 and Height - 1 keep the right and bottom edges on the last visible
				// pixel; a 72-pixel-wide panel gets a frame over columns 0 through 71.
				g.DrawRectangle(borderPen, 0, 0, panelSelectedColor.Width - 1, panelSelectedColor.Height - 1);
				g.DrawString("Sample", panelSelectedColor.Font, textBrush, textBounds, sf);
			} finally {
				// The inner finally disposes every GDI object even when a draw call throws, and
				// the outer finally still restores the cursor.
				backBrush.Dispose();
				borderPen.Dispose();
				textBrush.Dispose();
				sf.Dispose();
			}
		} catch (Exception ex) {
			ErrorReporter.ShowError(this, ex);
		} finally {
			this.Cursor = Cursors.Default;
		}
	}

	private void fontPanel_FontChanged(object sender, FontChangedEventArgs ev)
	{
		try {
			this.Cursor = Cursors.WaitCursor;
			labelSamplePanel.Font = ev.GetSelectionFont();
		} catch (Exception ex) {
			ErrorReporter.ShowError(this, ex);
		} finally {
			this.Cursor = Cursors.Default;
		}
	}

	private void colorPanel_ColorChanged(object sender, RefreshEventArgs ev)
	{
		try {
			this.Cursor = Cursors.WaitCursor;
			// Refresh repaints synchronously, so panelSelectedColor_Paint runs at once and picks
			// up the new color from colorPanel.
			panelSelectedColor.Refresh();
		} catch (Exception ex) {
			ErrorReporter.ShowError(this, ex);
		} finally {
			this.Cursor = Cursors.Default;
		}
	}
}
