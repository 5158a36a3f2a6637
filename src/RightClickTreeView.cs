/*
 * Tree view that moves the selection to the node under a right mouse press, so the selected node
 * matches the node that was clicked; connecting lines are hidden and labels can be edited in
 * place.
 */
using System.Windows.Forms;
using System.ComponentModel;

/// <summary>
/// ﾂﾘｰﾋﾞｭｰ
/// </summary>
public sealed class RightClickTreeView : TreeView
{
	// Constructor
	public RightClickTreeView()
	{
		this.InitializeComponent();
		this.ShowLines      = false;
		this.ShowRootLines  = false;
		this.HideSelection  = false;	// ﾌｫｰｶｽが外れても非表示にしない！
		this.LabelEdit      = true;		// ｴﾃﾞｨｯﾄ可能
		this.MouseDown     += new MouseEventHandler(this.RightClickTreeView_MouseDown);
	}
	
	// EventHandlers
	private void RightClickTreeView_MouseDown(object sender, MouseEventArgs e)
	{
		if (MouseButtons.Right != e.Button) { return; }
		// GetNodeAt returns null over empty space, and the current selection then stays unchanged.
		TreeNode node = this.GetNodeAt(e.Location);
		if (null != node)
		{
			this.SelectedNode = node;
		}
	}
	
	#region Windows Form Designer generated code
	
	protected override void Dispose(bool disposing)
	{
		// Only the disposing path releases components; a call from a finalizer skips it.
		if (disposing && (this.components != null))
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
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
	
	private System.ComponentModel.IContainer components;
	#endregion
}
