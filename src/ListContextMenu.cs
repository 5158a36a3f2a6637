/*
 * Provides a context menu with two items that check or uncheck every item of a ListView assigned
 * through SetTargetListView. The constructor first builds an image list from resources, then
 * creates the items and takes their images from it by key. It wires Opening so the items are
 * enabled only when a target with items exists. The list view is held by reference only and is not
 * disposed by this menu.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

// リストビューの右クリックメニュー
public sealed class ListContextMenu : ContextMenuStrip
{
	#region メンバー変数

	//------------
	// フィールド
	//------------
	private IContainer components;				// コンポーネント
	/// <summary>
	/// The image list is created inside components, so Dispose releases it together with the
	/// container.
	/// </summary>
	private ImageList imageList_context;
	private ToolStripMenuItem menu_check;
	private ToolStripMenuItem menu_uncheck;
	private System.Windows.Forms.ListView listview_target;

	#endregion

	#region コンストラクタ
	//---------------
	// コンストラクタ
	//---------------
	public ListContextMenu()
	{
		// This has to run first because it creates imageList_context, which the image lookups
		// below read.
		InitializeComponentEx();

		menu_check = new ToolStripMenuItem();     // チェックの選択メニュー     
		menu_uncheck = new ToolStripMenuItem();   // チェックの解除メニュー

		// メニュー追加
		this.Items.AddRange(new ToolStripItem[] { menu_check
											   , menu_uncheck
		});

		// 表示のスタイル
		this.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;

		// メニューの名前と表示文字
		menu_check.Name = StringResolver.ResolveString(-925005208);
		menu_check.Text = StringResolver.ResolveString(-925005195);
		menu_uncheck.Name = StringResolver.ResolveString(-925005220);
		menu_uncheck.Text = StringResolver.ResolveString(-925005397);

		// ポップアップに対してイメージを設定
		menu_check.Image = imageList_context.Images[StringResolver.ResolveString(-925005390)];
		menu_uncheck.Image = imageList_context.Images[StringResolver.ResolveString(-925005440)];

		// イベント登録
		this.Opening += new System.ComponentModel.CancelEventHandler(this.context_Opening);
		menu_check.Click += new System.EventHandler(this.check_menu_Click);
		menu_uncheck.Click += new System.EventHandler(this.uncheck_menu_Click);
	}

	#endregion

	#region 破棄

	//------
	// 破棄
	//------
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
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListContextMenu));
		this.imageList_context = new System.Windows.Forms.ImageList(this.components);
		this.SuspendLayout();

		// imageList_context
		this.imageList_context.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringResolver.ResolveString(-924994673))));
		this.imageList_context.TransparentColor = System.Drawing.Color.Transparent;
		this.imageList_context.Images.SetKeyName(0, StringResolver.ResolveString(-925005390));
		this.imageList_context.Images.SetKeyName(1, StringResolver.ResolveString(-925005440));
		this.ResumeLayout(false);
	}

	#endregion

	#region プロパティ

	//------------
	// プロパティ
	//------------
	internal System.Windows.Forms.ListView GetTargetListView()
	{
		return listview_target;
	}

	internal void SetTargetListView(System.Windows.Forms.ListView value)
	{
		listview_target = value;
	}

	#endregion

	#region イベント

	//------------
	// イベント
	//------------
	private void context_Opening(object sender, CancelEventArgs e)					// 項目が0の場合は押せないようにする
	{
		// With no target assigned, both items are disabled but the menu still opens.
		if (listview_target == null)
		{
			menu_check.Enabled = false;
			menu_uncheck.Enabled = false;
			return;
		}

		// The state is recomputed on every opening, so items added to or removed from the list
		// since the last opening are reflected.
		if (listview_target.Items.Count == 0)
		{
			menu_check.Enabled = false;
			menu_uncheck.Enabled = false;
		}
		else
		{
			menu_check.Enabled = true;
			menu_uncheck.Enabled = true;
		}
	}

	private void check_menu_Click(object sender, System.EventArgs e)					// リストビューの全てにチェック
	{
		SetAllChecked(true);
	}

	private void uncheck_menu_Click(object sender, System.EventArgs e)					// リストビューの全てのチェックを外す
	{
		SetAllChecked(false);
	}

	#endregion

	#region 他機能

	//--------------
	// 他機能
	//--------------
	internal void SetAllChecked(bool check)											// 全項目のチェック状態を設定
	{
		if (listview_target == null)
		{
			return;
		}

		// Nothing happens on a list view without checkboxes, even though the menu items are
		// enabled.
		if (listview_target.CheckBoxes == false)
		{
			return;
		}
		// Each assignment can raise the list view's ItemCheck and ItemChecked events, once for
		// every item whose state changes.
		for (int j = 0; j < listview_target.Items.Count; j++)
		{
			listview_target.Items[j].Checked = check;
		}
	}
	#endregion
}
