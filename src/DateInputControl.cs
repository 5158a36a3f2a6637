/*
 * A user control that lays out a message label above three input boxes separated by two labels,
 * and returns the three box texts joined into one string. The constructor builds every child
 * through InitializeComponentEx, then asks for focus on the first box when not in design mode.
 * GetDateText reads the boxes in left-to-right order and puts the same resolved separator between
 * each pair, so the caller gets one string built from the current texts, with no checking or
 * parsing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

// 日付入力
public sealed class DateInputControl : UserControl
{
	#region メンバー変数

	//--------------
	// フィールド
	//--------------
	private System.ComponentModel.IContainer components = null;	// コンポーネント
	/// <summary>
	/// First of the three input boxes, placed at x=4. Its text is the first part of the GetDateText
	/// result.
	/// </summary>
	private System.Windows.Forms.TextBox textbox_id;
	/// <summary>
	/// Label between the first and second boxes, at x=88. It gets the same resolved text as
	/// label_expiration_date.
	/// </summary>
	private System.Windows.Forms.Label label_slush;
	private System.Windows.Forms.Label label_expiration_date;
	/// <summary>
	/// Second input box, at x=116 between the two labels. GetDateText reads it as the middle part.
	/// </summary>
	private System.Windows.Forms.TextBox textbox_validity_period;
	/// <summary>
	/// Third input box, at x=228. GetDateText reads it as the last part.
	/// </summary>
	private System.Windows.Forms.TextBox textbox_standard_time;
	private System.Windows.Forms.Label label_message;

	#endregion

	#region コンストラクタ

	//--------------
	// コンストラクタ
	//--------------
	public DateInputControl()
	{
		// The children must exist before the focus call below, because that call dereferences
		// textbox_id.
		InitializeComponentEx();
		if (!this.DesignMode)
		{
			this.textbox_id.Focus();
		}
	}

	#endregion

	#region 破棄

	// 破棄
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	// 内容
	private void InitializeComponentEx()
	{
		this.textbox_id = new System.Windows.Forms.TextBox();
		this.label_slush = new System.Windows.Forms.Label();
		this.label_expiration_date = new System.Windows.Forms.Label();
		this.textbox_validity_period = new System.Windows.Forms.TextBox();
		this.textbox_standard_time = new System.Windows.Forms.TextBox();
		this.label_message = new System.Windows.Forms.Label();
		// Layout is suspended while the six children are placed and sized, then resumed once at
		// the end.
		this.SuspendLayout();

		// textbox_id
		this.textbox_id.Location = new System.Drawing.Point(4, 28);
		this.textbox_id.Name = StringResolver.ResolveString(-925004367);
		this.textbox_id.Size = new System.Drawing.Size(80, 19);
		// TabIndex runs from 0 for the message to 5 for the last box, in the on-screen order: box,
		// label, box, label, box.
		this.textbox_id.TabIndex = 1;

		// label_slush
		this.label_slush.Location = new System.Drawing.Point(88, 28);
		this.label_slush.Name = StringResolver.ResolveString(-924994469);
		this.label_slush.Size = new System.Drawing.Size(24, 19);
		this.label_slush.TabIndex = 2;
		this.label_slush.Text = StringResolver.ResolveString(-925004413);
		this.label_slush.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

		// label_expiration_date
		this.label_expiration_date.Location = new System.Drawing.Point(200, 28);
		this.label_expiration_date.Name = StringResolver.ResolveString(-925004389);
		this.label_expiration_date.Size = new System.Drawing.Size(24, 19);
		this.label_expiration_date.TabIndex = 4;
		this.label_expiration_date.Text = StringResolver.ResolveString(-925004413);
		this.label_expiration_date.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

		// textbox_validity_period
		this.textbox_validity_period.Location = new System.Drawing.Point(116, 28);
		this.textbox_validity_period.Name = StringResolver.ResolveString(-925004306);
		this.textbox_validity_period.Size = new System.Drawing.Size(80, 19);
		this.textbox_validity_period.TabIndex = 3;

		// textbox_standard_time
		this.textbox_standard_time.Location = new System.Drawing.Point(228, 28);
		this.textbox_standard_time.Name = StringResolver.ResolveString(-925004296);
		this.textbox_standard_time.Size = new System.Drawing.Size(80, 19);
		this.textbox_standard_time.TabIndex = 5;

		// label_message
		this.label_message.Location = new System.Drawing.Point(4, 4);
		this.label_message.Name = StringResolver.ResolveString(-925000985);
		this.label_message.Size = new System.Drawing.Size(300, 20);
		this.label_message.TabIndex = 0;
		this.label_message.Text = StringResolver.ResolveString(-925004342);
		this.label_message.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

		// DateInputControl
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		// The order of adding sets only z-order; tab order comes from the TabIndex values set
		// above.
		this.Controls.Add(this.label_message);
		this.Controls.Add(this.textbox_standard_time);
		this.Controls.Add(this.label_expiration_date);
		this.Controls.Add(this.textbox_validity_period);
		this.Controls.Add(this.label_slush);
		this.Controls.Add(this.textbox_id);
		this.Name = StringResolver.ResolveString(-925004483);
		// A width of 312 fits the last box, which ends at 228 + 80 = 308.
		this.Size = new System.Drawing.Size(312, 52);
		this.ResumeLayout(false);
		this.PerformLayout();

	}
	#endregion

	#region 機能

	//-------------
	// 入力された日付
	//-------------
	internal String GetDateText()
	{
		String returns;
		// Example: if the boxes hold A, B and C and the separator resolves to S, the result is
		// ASBSC. Empty boxes still keep both separators, so all-empty boxes give SS.
		returns = this.textbox_id.Text + StringResolver.ResolveString(-925003358) + this.textbox_validity_period.Text + StringResolver.ResolveString(-925003358) + this.textbox_standard_time.Text;

		return returns;
	}

	#endregion

}
