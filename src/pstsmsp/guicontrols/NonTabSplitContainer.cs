/*
 * Provides a SplitContainer that starts with TabStop off, so tabbing does not stop on the
 * container itself.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// 分割表示制御コンポーネント
/// </summary>
internal sealed class NonTabSplitContainer : System.Windows.Forms.SplitContainer
{
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public NonTabSplitContainer() : base()
	{
		this.TabStop = false;
		this.TabStopChanged += new EventHandler(this.NonTabSplitContainer_TabStopChanged);
	}
	private void NonTabSplitContainer_TabStopChanged(object sender,System.EventArgs ev)
	{
	}
}
