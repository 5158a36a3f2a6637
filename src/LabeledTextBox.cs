/*
 * A user control that stacks a label above a text box, both docked to the top, and keeps its own
 * height equal to the sum of their heights. Any resize of the label, the box or the control itself
 * runs controls_bounds_adjust, which resets the control's height. Because of that, callers change
 * the layout through SetLabelHeight or the box rather than through the control's Height. Text and
 * the label getters and setters read from and write through to the child controls, copying each
 * value into a backing field on the way.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

// ラベル付きテキストボックス
public sealed class LabeledTextBox : UserControl
{
	#region メンバー変数

	//--------------
	// フィールド
	//--------------

	private System.ComponentModel.IContainer components = null;	// コンポーネント
	protected System.Windows.Forms.Label titleLabel;				// ラベル
	protected System.Windows.Forms.TextBox valueBox;				// テキストボックス
	/// <summary>
	/// Backing copies only. The getters refresh them from the children, so the children stay the
	/// source of each value.
	/// </summary>
	private String text;											// テキスト
	private String label_text;										// ラベルの文字
	private int label_height;										// ラベルの高さ

	#endregion

	#region コンストラクタ

	//--------------
	// コンストラクタ
	//--------------

	public LabeledTextBox()
	{
		InitializeComponentEx();
		// Brings the control height to label plus box height, for example 24 + 19 = 43 with the
		// sizes set in InitializeComponentEx.
		controls_bounds_adjust();

		valueBox.MaxLength = AppConstants.MaxLength;			// シングルテキストの最大文字数
		text = String.Empty;

		label_text = String.Empty;

		label_height = titleLabel.Height;	// 初期化するラベルの高さを取得
	}

	#endregion

	#region 破棄

	/// <summary>
	/// 使用されているリソースをすべてクリーンアップします。
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
	/// コード エディタで変更しないでください。
	/// </summary>
	private void InitializeComponentEx()
	{
		this.titleLabel = new System.Windows.Forms.Label();
		this.valueBox = new System.Windows.Forms.TextBox();
		this.SuspendLayout();

		// titleLabel
		this.titleLabel.Dock = System.Windows.Forms.DockStyle.Top;
		this.titleLabel.Location = new System.Drawing.Point(0, 0);
		this.titleLabel.Name = StringResolver.ResolveString(-924999593);
		this.titleLabel.Size = new System.Drawing.Size(150, 24);
		this.titleLabel.TabIndex = 0;
		this.titleLabel.Text = StringResolver.ResolveString(-925004237);
		this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// The same handler is attached to the label, the box and the control, so a height change
		// in any of them sums the heights again.
		this.titleLabel.Resize += new System.EventHandler(this.controls_Resize);

		// valueBox
		this.valueBox.Dock = System.Windows.Forms.DockStyle.Top;
		this.valueBox.Location = new System.Drawing.Point(0, 24);
		this.valueBox.Name = StringResolver.ResolveString(-925004260);
		this.valueBox.Size = new System.Drawing.Size(150, 19);
		this.valueBox.TabIndex = 1;
		this.valueBox.Resize += new System.EventHandler(this.controls_Resize);

		// LabeledTextBox
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		// Both children dock to Top. The control added last is docked first, so titleLabel sits
		// above valueBox.
		this.Controls.Add(this.valueBox);
		this.Controls.Add(this.titleLabel);
		this.Name = StringResolver.ResolveString(-925004270);
		this.Size = new System.Drawing.Size(150, 52);
		this.Resize += new System.EventHandler(this.controls_Resize);
		this.ResumeLayout(false);
		this.PerformLayout();

	}
	#endregion

	#region プロパティ

	//-------------
	// プロパティ
	//-------------

	public override string Text		// UserControl.Text
	{
		get {
			text = this.valueBox.Text;
			return text;
		}
		set {
			text = value;
			// The value is passed straight to the box, so the getter returns whatever the box then
			// holds.
			this.valueBox.Text = text;
		}
	}

	//-------------

	public String GetLabelText()
	{
		label_text = this.titleLabel.Text;
		return label_text;
	}

	//-------------

	public void SetLabelText(String text)
	{
		label_text = text;
		titleLabel.Text = label_text;
	}

	//-------------

	public int GetLabelHeight()
	{
		label_height = this.titleLabel.Height;
		return label_height;
	}

	//-------------

	public void SetLabelHeight(int height)
	{
		label_height = height;
		// Changing the label height raises its Resize, which sets the control height to the new
		// sum.
		titleLabel.Height = label_height;
	}

	//-------------

	public System.Windows.Forms.Label GetTitleLabel()
	{
		// Returns the child itself, so changes made through it skip the backing fields but still
		// trigger the height handler on resize.
		return titleLabel;
	}

	//-------------

	public System.Windows.Forms.TextBox GetValueBox()
	{
		return valueBox;
	}

	#endregion

	#region イベント

	//------------
	// イベント
	//------------

	private void controls_Resize(object sender, System.EventArgs e)
	{
		controls_bounds_adjust();
	}

	#endregion

	#region 初期化

	//------------
	// 初期化
	//------------

	private void controls_bounds_adjust()
	{
		int height = titleLabel.Height + valueBox.Height;
		// The check skips a redundant set. Setting Height raises the control's own Resize, which
		// calls back here and then finds the heights equal.
		if (this.Height != height)
		{
			this.Height = height;
		}
	}

	#endregion
}
