/*
 * Draws a one-pixel frame around a Panel using four docked one-pixel child panels instead of
 * custom painting. The frame color is simply their BackColor, which SetBorderColor writes to all
 * four. Children added later, such as a label docked Fill, end up inside the frame because they
 * dock after the edges.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// アウトラインを描画するパネルコンポーネント
/// </summary>
public sealed class BorderPanel : Panel
{
	private System.Windows.Forms.Panel paintPanelTop;
	private System.Windows.Forms.Panel paintPanelLeft;
	private System.Windows.Forms.Panel paintPanelBottom;
	private System.Windows.Forms.Panel paintPanelRight;
	private Color borderColor;
	private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// フォームコンストラクタ
	/// </summary>
	public BorderPanel()
	{
		InitializeComponent();

		// The edge panels must exist before SetBorderColor runs, because it writes to each of
		// them.
		paintPanelTop = new Panel();
		paintPanelLeft = new Panel();
		paintPanelBottom = new Panel();
		paintPanelRight = new Panel();

		// The frame thickness is fixed here at one pixel per edge.
		paintPanelTop.Height = 1;
		paintPanelLeft.Width = 1;
		paintPanelBottom.Height = 1;
		paintPanelRight.Width = 1;

		this.paintPanelTop.Dock = DockStyle.Top;
		this.paintPanelLeft.Dock = DockStyle.Left;
		this.paintPanelBottom.Dock = DockStyle.Bottom;
		this.paintPanelRight.Dock = DockStyle.Right;

		SetBorderColor(Color.LightSlateGray);
		this.Controls.AddRange(new System.Windows.Forms.Control[]{paintPanelTop,paintPanelLeft,paintPanelBottom,paintPanelRight});

		// Docking is laid out from the back of the z-order forward. Top is sent back last, so it
		// docks first across the full width. Left, Bottom and Right then fit into what remains,
		// and any content in front of them docks inside all four.
		paintPanelBottom.SendToBack();
		paintPanelRight.SendToBack();
		paintPanelLeft.SendToBack();
		paintPanelTop.SendToBack();
	}
	/// <summary>
	/// パネルカラーの取得
	/// </summary>
	/// <returns>Color値</returns>
	public Color GetBorderColor()
	{
		return borderColor;
	}
	/// <summary>
	/// パネルカラーの設定
	/// </summary>
	/// <param name="newColor">Color値</param>
	public void SetBorderColor(Color newColor)
	{
		borderColor = newColor;

		paintPanelTop.BackColor = borderColor;
		paintPanelLeft.BackColor = borderColor;
		paintPanelBottom.BackColor = borderColor;
		paintPanelRight.BackColor = borderColor;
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

	#region コンポーネント デザイナで生成されたコード 
	/// <summary> 
	/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
	/// コード エディタで変更しないでください。
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
	}
	#endregion
}
