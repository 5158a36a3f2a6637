/*
 * Provides a StatusStrip with a springing message label, a progress bar, and labels for Caps Lock,
 * Num Lock, time and date. UpdateStatus refreshes the last four from the clock and keyboard state
 * and then repaints. The items are created in InitializeComponent but are only added to the strip
 * by the constructor.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// ステータスバー
/// </summary>
public sealed class AppStatusBar : System.Windows.Forms.StatusStrip
{
	private System.ComponentModel.IContainer components = null;
	/// <summary>
	/// In UpdateStatus, timeLabel receives the date string and dateLabel receives the time string,
	/// which matches their designer names label_date and label_time.
	/// </summary>
	public System.Windows.Forms.ToolStripStatusLabel timeLabel;
	public System.Windows.Forms.ToolStripStatusLabel dateLabel;
	public System.Windows.Forms.ToolStripStatusLabel numLockLabel;
	public System.Windows.Forms.ToolStripStatusLabel capsLockLabel;
	public System.Windows.Forms.ToolStripProgressBar statusProgress;
	public System.Windows.Forms.ToolStripStatusLabel messageLabel;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public AppStatusBar()
	{
		//デザイナ
		InitializeComponent();
		// Array order is the left-to-right display order, and messageLabel with Spring takes up
		// the leftover width.
		this.Items.AddRange( new ToolStripItem[] {messageLabel, statusProgress, capsLockLabel, numLockLabel, dateLabel, timeLabel});
	}

	/// <summary>
	/// ステータス応答参照
	/// </summary>
	/// <returns></returns>
	public ToolStripStatusLabel GetMessageLabel()
	{
		return messageLabel;
	}
	/// <summary>
	/// プログレスバー参照
	/// </summary>
	/// <returns></returns>
	public ToolStripProgressBar GetStatusProgress()
	{
		return statusProgress;
	}
	/// <summary>
	/// 現在日時情報のステータスバーペインを更新
	/// </summary>
	internal void UpdateStatus()
	{
		DateTime dt = System.DateTime.Now;
		// Two spaces pad each side; 9:05:03 becomes "  09:05:03  ".
		string time = "  " + dt.ToString("HH:mm:ss") + "  ";
		// Month and day have no leading zeros, and each '/' is replaced by the current culture's
		// date separator.
		string date = "  " + dt.ToString("M/d/yyyy") + "  ";
		string capslock = string.Empty;
		string numlock = string.Empty;

		// A new Keyboard is read on every call, so the lock state is current; a key that is off
		// leaves its label empty.
		Microsoft.VisualBasic.Devices.Keyboard keyboard = new Microsoft.VisualBasic.Devices.Keyboard();
		if (keyboard.CapsLock)
			capslock = "CAPS";
		if (keyboard.NumLock)
			numlock = "NUM";

		capsLockLabel.Text = capslock;
		numLockLabel.Text = numlock;
		// The time string goes to dateLabel and the date string to timeLabel, as their designer
		// names expect.
		dateLabel.Text = time;
		timeLabel.Text = date;

		// Refresh repaints the strip immediately.
		Refresh();
		//アイドル タイマーから Application.DoEvents() を入れ子で呼ぶと、Mono では終了の通知を取りこぼして終わらない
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
		this.timeLabel = new System.Windows.Forms.ToolStripStatusLabel();
		this.dateLabel = new System.Windows.Forms.ToolStripStatusLabel();
		this.numLockLabel = new System.Windows.Forms.ToolStripStatusLabel();
		this.capsLockLabel = new System.Windows.Forms.ToolStripStatusLabel();
		this.statusProgress = new System.Windows.Forms.ToolStripProgressBar();
		this.messageLabel = new System.Windows.Forms.ToolStripStatusLabel();
		this.SuspendLayout();
		// 
		// timeLabel
		// 
		this.timeLabel.Name = "label_date";
		this.timeLabel.Size = new System.Drawing.Size(38, 18);
		this.timeLabel.Text = "Date:";
		// 
		// dateLabel
		// 
		this.dateLabel.Name = "label_time";
		this.dateLabel.Size = new System.Drawing.Size(36, 18);
		this.dateLabel.Text = "00:00:00";
		this.dateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// numLockLabel
		// 
		this.numLockLabel.Name = "label_numlock";
		this.numLockLabel.Size = new System.Drawing.Size(36, 18);
		this.numLockLabel.Text = "NUM";
		// 
		// capsLockLabel
		// 
		this.capsLockLabel.Name = "label_capslock";
		this.capsLockLabel.Size = new System.Drawing.Size(36, 18);
		this.capsLockLabel.Text = "CAPS";
		// 
		// statusProgress
		// 
		this.statusProgress.Name = "progressbar";
		this.statusProgress.Size = new System.Drawing.Size(140, 17);
		// 
		// messageLabel
		// 
		this.messageLabel.AutoSize = false;
		this.messageLabel.Name = "window_status_label";
		this.messageLabel.Size = new System.Drawing.Size(480, 18);
		this.messageLabel.Spring = true;
		this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.ResumeLayout(false);
	}
	#endregion
}
