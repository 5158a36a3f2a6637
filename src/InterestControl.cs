/*
 * Shows entries stored in a DataTable as a tree and, for the selected entry, shows two-stage rate
 * figures, a schedule in a list view and a line chart of that schedule. SetData stores the table
 * and DisplayList makes one node per row, ordered by the order column, with the DataRow kept in
 * the node's Tag. Selecting a node runs DisplayNode, which reads the row, fills the header labels,
 * calls ComputeRates, builds the schedule with BuildScheduleTable, binds it to the chart, and then
 * raises the selection-changed or selection-cleared event. Menus and keys add, edit, delete and
 * reorder rows by writing directly into the shared table.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

public sealed class InterestControl : UserControl
{
	//コンストラクタ.
	//
	public InterestControl() : base()
	{
		//メンバ変数の初期化.
		//
		this.m_f_editing_enabled = true;

		//コンポーネントの初期化.
		//
		this.InitializeComponent();

		//フォームの表示設定.
		//
		this.m_main_panel.Dock = DockStyle.Fill;
		this.m_display_panel.Dock = DockStyle.Fill;
		// Docking follows z-order, so the chart is brought to front after the rates panel. The
		// top-docked panel is laid out first and the Fill-docked chart takes the space that is
		// left below it.
		this.m_rates_panel.BringToFront();
		this.m_chart_chart.BringToFront();
		this.m_rates_panel.Dock = DockStyle.Top;
		this.m_chart_chart.Dock = DockStyle.Fill;
		this.m_node_context_menustrip.RenderMode = ToolStripRenderMode.System;
		// The tree's menu holds new, edit, delete, up and down, which act on rows. The list view's
		// menu holds copy, save and both print commands, which act only on the displayed schedule.
		this.m_target_treeview.ContextMenuStrip = this.m_node_context_menustrip;
		this.m_target_operate_context_menustrip.RenderMode = ToolStripRenderMode.System;
		this.m_target_listview.ContextMenuStrip = this.m_target_operate_context_menustrip;

		//ツリービュー、リストビューのイメージリストを設定.
		//
		this.m_target_treeview.ImageList = this.m_node_imagelist;
		// Both controls share one image list. Its keys are set in InitializeComponent, and the
		// same keys give the enabled and disabled node icons and the menu images that DoEventLoad
		// assigns.
		this.m_target_listview.SmallImageList = this.m_node_imagelist;

		//ヘッダ部のラベルの表示色を初期化.
		//
		this.m_entry_header_panel.ForeColor = Color.White;
		// One bold Font is built from the header panel's own font name and size. It is assigned to
		// the panel and to three labels, so header labels that inherit the panel font are bold as
		// well.
		Font dest_font = this.m_entry_header_panel.Font;
		Font bold_font = new Font(dest_font.Name, dest_font.Size, FontStyle.Bold);
		this.m_entry_header_panel.Font = bold_font;
		this.m_name_label.Font = bold_font;
		this.m_first_odds_label.Font = bold_font;
		this.m_second_tries_label.Font = bold_font;

		// fr_color is read after the panel's ForeColor has been set to white, so every value label
		// gets white text. The labels have transparent backgrounds so the stretched header image
		// shows behind them.
		Color fr_color = this.m_entry_header_panel.ForeColor;
		this.m_name_label.BackColor = Color.Transparent;
		this.m_first_odds_label.BackColor = Color.Transparent;
		this.m_second_odds_label.BackColor = Color.Transparent;
		this.m_first_tries_label.BackColor = Color.Transparent;
		this.m_second_tries_label.BackColor = Color.Transparent;
		this.m_name_label.ForeColor = fr_color;
		this.m_first_odds_label.ForeColor = fr_color;
		this.m_second_odds_label.ForeColor = fr_color;
		this.m_first_tries_label.ForeColor = fr_color;
		this.m_second_tries_label.ForeColor = fr_color;
		this.m_name_label.TabStop = false;
		this.m_first_odds_label.TabStop = false;
		this.m_second_odds_label.TabStop = false;
		this.m_first_tries_label.TabStop = false;
		this.m_second_tries_label.TabStop = false;

		//テキストボックスの表示色を初期化.
		//
		this.m_rates_panel.BackColor = SystemColors.Window;
		// A read-only TextBox would otherwise take the control colour. Copying the panel's window
		// colours onto the four result boxes keeps them looking like ordinary fields while
		// preventing typing, and TabStop false keeps them out of the tab order.
		this.m_rates_panel.ForeColor = SystemColors.WindowText;
		this.m_first_rate_textbox.TextAlign = HorizontalAlignment.Right;
		this.m_first_inverse_textbox.TextAlign = HorizontalAlignment.Right;
		this.m_second_rate_textbox.TextAlign = HorizontalAlignment.Right;
		this.m_second_inverse_textbox.TextAlign = HorizontalAlignment.Right;
		Color textbox_back_color = this.m_rates_panel.BackColor;
		Color textbox_text_color = this.m_rates_panel.ForeColor;
		this.m_first_rate_textbox.ReadOnly = true;
		this.m_first_inverse_textbox.ReadOnly = true;
		this.m_second_rate_textbox.ReadOnly = true;
		this.m_second_inverse_textbox.ReadOnly = true;
		this.m_first_rate_textbox.BackColor = textbox_back_color;
		this.m_first_inverse_textbox.BackColor = textbox_back_color;
		this.m_second_rate_textbox.BackColor = textbox_back_color;
		this.m_second_inverse_textbox.BackColor = textbox_back_color;
		this.m_first_rate_textbox.ForeColor = textbox_text_color;
		this.m_first_inverse_textbox.ForeColor = textbox_text_color;
		this.m_second_rate_textbox.ForeColor = textbox_text_color;
		this.m_second_inverse_textbox.ForeColor = textbox_text_color;
		this.m_first_rate_textbox.TabStop = false;
		this.m_first_inverse_textbox.TabStop = false;
		this.m_second_rate_textbox.TabStop = false;
		this.m_second_inverse_textbox.TabStop = false;

		//グラフの外観を初期化.
		//
		this.m_chart_chart.BackGradientStyle = GradientStyle.TopBottom;
		// Only index 0 of the chart areas, legends, series and titles is used anywhere in this
		// class. Everything here and in DisplayGraph sets up that first entry made by
		// InitializeComponent.
		this.m_chart_chart.ChartAreas[0].BackGradientStyle = GradientStyle.TopBottom;
		this.m_chart_chart.Legends[0].BorderColor = Color.SlateGray;
		this.m_chart_chart.Legends[0].ShadowOffset = 4;
		this.m_chart_chart.Series[0].BackGradientStyle = GradientStyle.TopBottom;
		this.m_chart_chart.Series[0].BorderWidth = 2;
		this.m_chart_chart.Series[0].ChartType = SeriesChartType.Line;
		this.m_chart_chart.Series[0].MarkerStyle = MarkerStyle.None;
		this.m_chart_chart.Series[0].Name = StringResolver.ResolveString(-924978202);
		this.m_chart_chart.Series[0].ShadowOffset = 1;
		// The series stays out of the legend and the title is hidden. DisplayGraph still writes to
		// Titles[0].Text when it clears the chart.
		this.m_chart_chart.Series[0].IsVisibleInLegend = false;
		this.m_chart_chart.Titles[0].Visible = false;

		//設定を初期化.
		//
		this.m_is_cumulative = true;
		// Starting with a null table and a null saved key means SetData will not try to reselect
		// anything until a key has been read through GetSelectedKey or set through SetSelectedKey.
		this.m_source_table = null;
		this.m_saved_selected_key = null;

		//グラフの色を初期化.
		//
		this.SetChartBackSecondaryColor(AppConstants.PaletteColors.PaleCyan);
		// Each setter stores the colour in its field and also applies it to the chart, so each
		// getter returns the colour being shown.
		this.SetAreaBackSecondaryColor(AppConstants.PaletteColors.Ivory);
		this.SetSeriesColor(AppConstants.PaletteColors.PinkAccent);

		//コントロールのイベントを登録.
		//
		this.m_node_context_menustrip.Opening += new System.ComponentModel.CancelEventHandler(this.DoEventContextMenuStripOpening);
		// Handlers are attached only after every control has been configured, so none of the
		// property changes above runs these handlers.
		this.m_node_new_toolstripmenuitem.Click += new System.EventHandler(this.DoEventNodeNewToolStripMenuItemClick);
		this.m_node_edit_toolstripmenuitem.Click += new System.EventHandler(this.DoEventNodeEditToolStripMenuItemClick);
		this.m_node_delete_toolstripmenuitem.Click += new System.EventHandler(this.DoEventNodeDeleteToolStripMenuItemClick);
		this.m_node_up_toolstripmenuitem.Click += new System.EventHandler(this.DoEventNodeUpToolStripMenuItemClick);
		this.m_node_down_toolstripmenuitem.Click += new System.EventHandler(this.DoEventNodeDownToolStripMenuItemClick);
		this.m_operate_copy_toolstripmenuitem.Click += new System.EventHandler(this.DoEventOperateCopyToolStripMenuItemClick);
		this.m_operate_save_toolstripmenuitem.Click += new System.EventHandler(this.DoEventOperateSaveToolStripMenuItemClick);
		this.m_operate_print_toolstripmenuitem.Click += new System.EventHandler(this.DoEventOperatePrintToolStripMenuItemClick);
		this.m_operate_print_setting_toolstripmenuitem.Click += new System.EventHandler(this.DoEventOperatePrintSettingToolStripMenuItemClick);
		this.m_target_treeview.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.DoEventTargetTreeViewAfterSelect);
		this.m_target_treeview.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.DoEventTargetTreeViewAfterLabelEdit);
		this.m_target_treeview.KeyDown += new System.Windows.Forms.KeyEventHandler(DoEventTargetTreeViewKeyDown);
		this.m_target_treeview.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.DoEventTargetTreeViewNodeMouseDoubleClick);
		this.m_target_treeview.KeyPress += new KeyPressEventHandler(DoEventTargetTreeViewKeyPress);
		this.Load += new System.EventHandler(this.DoEventLoad);

		//ツールチップの説明文.
		//
		string tooltip_string = string.Empty;
		// The chart tooltip text is two resolved strings joined with no separator added.
		tooltip_string += StringResolver.ResolveString(-924978181);
		tooltip_string += StringResolver.ResolveString(-924978212);
		this.m_graph_toolTip.SetToolTip(this.m_chart_chart, tooltip_string);
	}

	//既定の期間.
	//
	internal static readonly int DefaultTerm = 30;
	/// <summary>
	/// AmountFormat formats the odds in the header labels and the labels on the chart's Y axis.
	/// </summary>
	internal static readonly string AmountFormat = StringResolver.ResolveString(-924978395);
	/// <summary>
	/// FirstTriesFormat and SecondTriesFormat format the tries values shown in the two header
	/// labels, and each result gets the same resolved suffix.
	/// </summary>
	internal static readonly string FirstTriesFormat = StringResolver.ResolveString(-924992425);
	internal static readonly string SecondTriesFormat = StringResolver.ResolveString(-924992425);

	//ツリービューの幅を取得/設定.
	//
	internal int GetTreeWidth()
	{
		// The live width is read first, so the cached value includes any splitter drag made since
		// the last SetTreeWidth.
		this.m_tree_width = this.m_target_treeview.Width;
		return this.m_tree_width;
	}
	internal void SetTreeWidth(int uvalue)
	{
		this.m_tree_width = uvalue;
		this.m_target_treeview.Width = this.m_tree_width;
	}

	//リストビューの幅を取得/設定.
	//
	internal int GetListWidth()
	{
		// The getter reads the list view's own width, while SetListWidth sizes the left panel that
		// holds it. The list view fills that panel below its header.
		this.m_list_width = this.m_target_listview.Width;
		return this.m_list_width;
	}
	internal void SetListWidth(int uvalue)
	{
		this.m_list_width = uvalue;
		this.m_target_listview_left_panel.Width = this.m_list_width;
	}

	//累積で計算するかどうかを取得/設定.
	//
	internal bool GetIsCumulative()
	{
		return this.m_is_cumulative;
	}
	internal void SetIsCumulative(bool uvalue)
	{
		// The flag is read only by ComputeRates. Changing it does not redraw the current entry, so
		// call RefreshSelectedNode afterwards.
		this.m_is_cumulative = uvalue;
	}

	//精度を取得/設定.
	//
	internal int GetPrecision()
	{
		return this.m_precision;
	}
	internal void SetPrecision(int uvalue)
	{
		this.m_precision = uvalue;
	}

	//期間数を取得/設定.
	//
	internal int GetPeriods()
	{
		// DisplayNode passes m_periods as the row count for BuildScheduleTable. It stays 0 until
		// SetPeriods runs, and 0 gives an empty schedule.
		return this.m_periods;
	}
	internal void SetPeriods(int uvalue)
	{
		// Like the cumulative flag, a new period count takes effect only at the next DisplayNode.
		this.m_periods = uvalue;
	}

	//グラフの背景の第二色を取得/設定.
	//
	internal Color GetChartBackSecondaryColor()
	{
		return this.m_chart_back_secondary_color;
	}
	internal void SetChartBackSecondaryColor(Color uvalue)
	{
		this.m_chart_back_secondary_color = uvalue;
		this.m_chart_chart.BackSecondaryColor = this.m_chart_back_secondary_color;
	}

	//グラフ領域の背景の第二色を取得/設定.
	//
	internal Color GetAreaBackSecondaryColor()
	{
		return this.m_area_back_secondary_color;
	}
	internal void SetAreaBackSecondaryColor(Color uvalue)
	{
		this.m_area_back_secondary_color = uvalue;
		this.m_chart_chart.ChartAreas[0].BackSecondaryColor = this.m_area_back_secondary_color;
	}

	//シリーズの色を取得/設定.
	//
	internal Color GetSeriesColor()
	{
		return this.m_series_color;
	}
	internal void SetSeriesColor(Color uvalue)
	{
		this.m_series_color = uvalue;
		this.m_chart_chart.Series[0].Color = this.m_series_color;
	}

	//素材DataTableを取得/設定.
	//
	internal DataTable GetData()
	{
		return this.m_source_table;
	}
	internal void SetData(DataTable uvalue)
	{
		// A null table is stored but the tree keeps its old nodes. A non-null table rebuilds the
		// tree and, if a key was saved, reselects that row, or clears the selection when no row
		// matches it.
		this.m_source_table = uvalue;
		if (null != this.m_source_table)
		{
			this.DisplayList();
			if (null != this.m_saved_selected_key)
			{
				this.SelectNodeByKey(this.m_saved_selected_key);
			}
		}
	}

	//選択ノードのキーを取得/設定.
	//
	internal string GetSelectedKey()
	{
		// Reading the key also saves it. A host that calls GetSelectedKey before replacing the
		// table therefore gets the same entry reselected by SetData. With nothing selected, the
		// saved key becomes an empty string.
		this.m_saved_selected_key = this.GetSelectedNodeKey();
		return this.m_saved_selected_key;
	}
	internal void SetSelectedKey(string uvalue)
	{
		this.m_saved_selected_key = uvalue;
		// SelectNodeByKey clears the selection when no node's key matches, which includes a null
		// uvalue.
		this.SelectNodeByKey(this.m_saved_selected_key);
	}

	//選択ノードを取得.
	//
	internal TreeNode GetSelectedNode()
	{
		return this.m_target_treeview.SelectedNode;
	}

	//「選択変更時」イベントの登録/解除.
	//
	internal void AddSelectionChanged(EventHandler uvalue)
	{
		EventHandler source;
		EventHandler compare;
		// The add works without a lock. It takes a snapshot of the delegate, builds a combined
		// delegate, and CompareExchange stores it only if the field still holds that snapshot. If
		// another thread changed the field in between, the returned value differs and the loop
		// tries again with it, so no registration is lost.
		source = this.m_selected_changed;
		do
		{
			compare = source;
			EventHandler destination = System.Delegate.Combine(compare, uvalue) as EventHandler;
			source = System.Threading.Interlocked.CompareExchange(ref this.m_selected_changed, destination, compare);
		}
		while ((object)source != (object)compare);
	}
	internal void RemoveSelectionChanged(EventHandler uvalue)
	{
		EventHandler source;
		EventHandler compare;
		// This is the same retry loop using Delegate.Remove. Removing a handler that was never
		// added leaves the invocation list as it was.
		source = this.m_selected_changed;
		do
		{
			compare = source;
			EventHandler destination = System.Delegate.Remove(compare, uvalue) as EventHandler;
			source = System.Threading.Interlocked.CompareExchange(ref this.m_selected_changed, destination, compare);
		}
		while ((object)source != (object)compare);
	}

	//「選択解除時」イベントの登録/解除.
	//
	internal void AddSelectionCleared(EventHandler uvalue)
	{
		EventHandler source;
		EventHandler compare;
		// The same compare-exchange loop, applied to the event raised when no node is selected.
		source = this.m_selected_changed_none;
		do
		{
			compare = source;
			EventHandler destination = System.Delegate.Combine(compare, uvalue) as EventHandler;
			source = System.Threading.Interlocked.CompareExchange(ref this.m_selected_changed_none, destination, compare);
		}
		while ((object)source != (object)compare);
	}
	internal void RemoveSelectionCleared(EventHandler uvalue)
	{
		EventHandler source;
		EventHandler compare;
		// The mirror of AddSelectionCleared. It uses Delegate.Remove inside the same retry loop.
		source = this.m_selected_changed_none;
		do
		{
			compare = source;
			EventHandler destination = System.Delegate.Remove(compare, uvalue) as EventHandler;
			source = System.Threading.Interlocked.CompareExchange(ref this.m_selected_changed_none, destination, compare);
		}
		while ((object)source != (object)compare);
	}

	//ロード時の処理（メニューのイメージを設定）.
	//
	private void DoEventLoad(object sender, EventArgs e)
	{
		// Images are looked up by key in the shared image list. A key with no image yields null,
		// and the menu item is then shown without an icon.
		this.m_node_new_toolstripmenuitem.Image = this.m_node_imagelist.Images[StringResolver.ResolveString(-924995199)];
		this.m_node_edit_toolstripmenuitem.Image = this.m_node_imagelist.Images[StringResolver.ResolveString(-924978370)];
		this.m_node_delete_toolstripmenuitem.Image = this.m_node_imagelist.Images[StringResolver.ResolveString(-924994192)];
		this.m_node_up_toolstripmenuitem.Image = this.m_node_imagelist.Images[StringResolver.ResolveString(-924995096)];
		this.m_node_down_toolstripmenuitem.Image = this.m_node_imagelist.Images[StringResolver.ResolveString(-924995101)];
		this.m_operate_copy_toolstripmenuitem.Image = this.m_node_imagelist.Images[StringResolver.ResolveString(-925001455)];
		this.m_operate_save_toolstripmenuitem.Image = this.m_node_imagelist.Images[StringResolver.ResolveString(-925001366)];
		this.m_operate_print_toolstripmenuitem.Image = this.m_node_imagelist.Images[StringResolver.ResolveString(-925001290)];
		this.m_operate_print_setting_toolstripmenuitem.Image = this.m_node_imagelist.Images[StringResolver.ResolveString(-924977213)];
		// Columns are fitted once at load time, before any schedule has been put in the list view.
		this.ResizeListColumns();
	}

	//ツリービューの選択変更時の処理.
	//
	private void DoEventTargetTreeViewAfterSelect(object sender, TreeViewEventArgs e)
	{
		try
		{
			// The wait cursor covers the redisplay. Errors are shown to the user instead of
			// leaving the event, and finally restores the cursor in every case.
			this.Cursor = Cursors.WaitCursor;
			this.DisplayNode(e.Node);
		}
		catch (Exception exc)
		{
			ErrorReporter.ShowError(this, exc);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	//ツリービューのラベル編集終了時の処理.
	//
	private void DoEventTargetTreeViewAfterLabelEdit(object sender, NodeLabelEditEventArgs e)
	{
		try
		{
			// Label is null when the edit ended without new text, for example when the user
			// cancels or leaves the text unchanged. Nothing is written then.
			if (null == e.Label)
			{
				return;
			}
			if (null == e.Node)
			{
				return;
			}
			// An empty name is refused. CancelEdit restores the node's previous text and the row
			// is left as it was.
			if (0 == e.Label.Length)
			{
				e.CancelEdit = true;
				return;
			}
			string label = e.Label;
			TreeNode node = e.Node;
			// The new name is written into the DataRow behind the node, and then the node text and
			// header are refreshed from it. Any exception here is swallowed by the empty catch.
			DataRow row = e.Node.Tag as DataRow;
			row[ColumnNames.Name] = label;
			node.Text = label;
			this.DisplayNode(node);
		}
		catch
		{
		}
	}

	//ツリービューのキー押下時の処理.
	//
	private void DoEventTargetTreeViewKeyDown(object sender, KeyEventArgs e)
	{
		// F2 starts in-place renaming, which works because LabelEdit is enabled on the tree. Enter
		// opens the full editor and Delete asks before removing the entry.
		if (Keys.F2 == e.KeyCode)
		{
			TreeNode node = this.m_target_treeview.SelectedNode;
			if (null != node)
			{
				node.BeginEdit();
			}
			return;
		}
		if (Keys.Return == e.KeyCode)
		{
			this.EditEntry();
			return;
		}
		if (Keys.Delete == e.KeyCode)
		{
			this.DeleteEntry();
		}
	}

	//ツリービューのキー入力時の処理（Enterキーの入力音を消す）.
	//
	private void DoEventTargetTreeViewKeyPress(object sender, KeyPressEventArgs e)
	{
		// KeyChar is cast to Keys only to compare it with Return, whose value equals the
		// carriage-return character. KeyDown has already handled Enter by opening the editor.
		Keys keydata = (Keys)e.KeyChar;
		switch (keydata)
		{
			case Keys.Return:
				e.Handled = true;
				break;
		}
	}

	//ツリービューのダブルクリック処理.
	//
	private void DoEventTargetTreeViewNodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
	{
		// Only the left button opens the editor. EditEntry works on the tree's selected node, not
		// on e.Node.
		if (MouseButtons.Left != e.Button)
		{
			return;
		}
		this.EditEntry();
	}

	//コンテキストメニュー表示時の処理.
	//
	private void DoEventContextMenuStripOpening(object sender, System.ComponentModel.CancelEventArgs e)
	{
		try
		{
			// This is recomputed each time the menu opens. With no selection, edit, delete and
			// both move items are disabled. Otherwise edit also follows m_f_editing_enabled. The
			// New item's state is left to SetEditingEnabled.
			if (null == this.m_target_treeview.SelectedNode)
			{
				this.m_node_edit_toolstripmenuitem.Enabled = false;
				this.m_node_delete_toolstripmenuitem.Enabled = false;
				this.m_node_up_toolstripmenuitem.Enabled = false;
				this.m_node_down_toolstripmenuitem.Enabled = false;
			}
			else
			{
				this.m_node_edit_toolstripmenuitem.Enabled = this.m_f_editing_enabled;
				this.m_node_delete_toolstripmenuitem.Enabled = true;
				this.m_node_up_toolstripmenuitem.Enabled = true;
				this.m_node_down_toolstripmenuitem.Enabled = true;
			}
		}
		catch (Exception exc)
		{
			ErrorReporter.ShowError(this, exc);
		}
	}

	//[新規]のクリック処理.
	//
	private void DoEventNodeNewToolStripMenuItemClick(object sender, EventArgs e)
	{
		try
		{
			// Every menu handler below has this shape: set a wait cursor, run one action, report
			// any exception through ErrorReporter.ShowError, and reset the cursor in finally.
			this.Cursor = Cursors.WaitCursor;
			this.AddEntry();
		}
		catch (Exception exc)
		{
			ErrorReporter.ShowError(this, exc);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	//[編集]のクリック処理.
	//
	private void DoEventNodeEditToolStripMenuItemClick(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.EditEntry();
		}
		catch (Exception exc)
		{
			ErrorReporter.ShowError(this, exc);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	//[削除]のクリック処理.
	//
	private void DoEventNodeDeleteToolStripMenuItemClick(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.DeleteEntry();
		}
		catch (Exception exc)
		{
			ErrorReporter.ShowError(this, exc);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	//[上へ]のクリック処理.
	//
	private void DoEventNodeUpToolStripMenuItemClick(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.MoveEntryUp();
		}
		catch (Exception exc)
		{
			ErrorReporter.ShowError(this, exc);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	//[下へ]のクリック処理.
	//
	private void DoEventNodeDownToolStripMenuItemClick(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.MoveEntryDown();
		}
		catch (Exception exc)
		{
			ErrorReporter.ShowError(this, exc);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	//[コピー]のクリック処理.
	//
	private void DoEventOperateCopyToolStripMenuItemClick(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.CopyList();
		}
		catch (Exception exc)
		{
			ErrorReporter.ShowError(this, exc);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	//[保存]のクリック処理.
	//
	private void DoEventOperateSaveToolStripMenuItemClick(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.SaveList();
		}
		catch (Exception exc)
		{
			ErrorReporter.ShowError(this, exc);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	//[印刷]のクリック処理.
	//
	private void DoEventOperatePrintToolStripMenuItemClick(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.PrintList();
		}
		catch (Exception exc)
		{
			ErrorReporter.ShowError(this, exc);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	//[設定して印刷]のクリック処理.
	//
	private void DoEventOperatePrintSettingToolStripMenuItemClick(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.PrintListWithSettings();
		}
		catch (Exception exc)
		{
			ErrorReporter.ShowError(this, exc);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	//選択状態に応じたイベントを通知する.
	//
	private void InvokeEventSelectedChanged()
	{
		// Exactly one of the two events is raised, chosen by whether the tree has a selection when
		// this runs, not by what changed. Both get a new, empty EventArgs.
		EventArgs e = new EventArgs();
		if (null == this.m_target_treeview.SelectedNode)
		{
			if (null != this.m_selected_changed_none)
			{
				this.m_selected_changed_none(this, e);
			}
		}
		else
		{
			if (null != this.m_selected_changed)
			{
				this.m_selected_changed(this, e);
			}
		}
	}

	//ツリービューの表示.
	//
	private void DisplayList()
	{
		try
		{
			//ツリービュー更新開始.
			//
			this.m_target_treeview.BeginUpdate();
			// Nodes are rebuilt between BeginUpdate and EndUpdate. The finally ends the update and
			// raises the selection event even when the table is null and the method returns early.
			this.m_target_treeview.Nodes.Clear();
			if (null == this.m_source_table)
			{
				return;
			}

			//ソートしたデータソースからノードを作成.
			//
			string sort = ColumnNames.Order;
			// Select with an empty filter returns every row, sorted by the order column, so the
			// tree order follows that column and not the order of rows in the table.
			foreach (DataRow addrow in this.m_source_table.Select(string.Empty, sort))
			{
				string displayname = addrow[ColumnNames.Name].ToString();
				string enabled = addrow[ColumnNames.Enabled].ToString();
				bool enabledbool = false;
				// A bool column value turns into "True" or "False" through ToString and parses.
				// DBNull or other text fails TryParse and counts as disabled, which gives the
				// default image key.
				bool.TryParse(enabled, out enabledbool);
				string imagekey = StringResolver.ResolveString(-924978381);
				if (enabledbool)
				{
					imagekey = StringResolver.ResolveString(-924978426);
				}
				TreeNode node = this.m_target_treeview.Nodes.Add(displayname);
				node.Tag = addrow;
				node.ImageKey = imagekey;
				node.SelectedImageKey = imagekey;
			}
		}
		finally
		{
			this.m_target_treeview.EndUpdate();
			this.InvokeEventSelectedChanged();
		}
	}

	//期間ごとの推移テーブルを構築.
	//
	internal static DataTable BuildScheduleTable(string uvalue_first_rate, string uvalue_second_rate, int uvalue_count)
	{
		//第一の比率値.
		//
		decimal? firstrate = new decimal?();
		//第二の比率値.
		//
		decimal? secondrate = new decimal?();
		// An empty or unparsable rate string leaves that stage's rate null, and its four columns
		// then stay DBNull in every row. Convert.ToDecimal parses using the current culture.
		if (0 < uvalue_first_rate.Length)
		{
			try
			{
				firstrate = new decimal?(Convert.ToDecimal(uvalue_first_rate));
			}
			catch
			{
			}
		}
		if (0 < uvalue_second_rate.Length)
		{
			try
			{
				secondrate = new decimal?(Convert.ToDecimal(uvalue_second_rate));
			}
			catch
			{
			}
		}

		// There are ten columns: an integer period number and its label, then for each stage a
		// numeric percent, its text, a numeric inverse and its text. DisplayScheduleTable and
		// DisplayGraph look these columns up by the same resolved names.
		DataTable dest = new DataTable();
		dest.Columns.Add(StringResolver.ResolveString(-925003483), typeof(int));
		dest.Columns.Add(StringResolver.ResolveString(-924978412), typeof(string));
		dest.Columns.Add(StringResolver.ResolveString(-924978329), typeof(decimal));
		dest.Columns.Add(StringResolver.ResolveString(-924978363), typeof(string));
		dest.Columns.Add(StringResolver.ResolveString(-924978522), typeof(decimal));
		dest.Columns.Add(StringResolver.ResolveString(-924978555), typeof(string));
		dest.Columns.Add(StringResolver.ResolveString(-924978457), typeof(decimal));
		dest.Columns.Add(StringResolver.ResolveString(-924978494), typeof(string));
		dest.Columns.Add(StringResolver.ResolveString(-924978636), typeof(decimal));
		dest.Columns.Add(StringResolver.ResolveString(-924978672), typeof(string));
		// Both running products start at 1. The first period multiplies by 100/100, so row 1
		// always shows 100, and each later period multiplies by rate/100. Example with rate 43.75:
		// row 1 is 100, row 2 is 43.75, row 3 is 43.75 × 0.4375 = 19.140625.
		decimal firstvalue = new decimal(1);
		decimal secondvalue = new decimal(1);
		// A uvalue_count of zero or less gives a table that has its columns but no rows.
		for (int index = 0; index < uvalue_count; index++)
		{
			int streak = index + 1;
			DataRow insert = dest.NewRow();
			insert[StringResolver.ResolveString(-925003483)] = streak;
			insert[StringResolver.ResolveString(-924978412)] = streak.ToString() + StringResolver.ResolveString(-924977320);
			if (firstrate.HasValue)
			{
				decimal firstdown;
				if (index == 0)
				{
					firstdown = new decimal(100);
				}
				else
				{
					firstdown = firstrate.Value;
				}
				firstdown = firstdown / new decimal(100);
				firstvalue = firstvalue * firstdown;
				insert[StringResolver.ResolveString(-924978329)] = firstvalue * new decimal(100);
				insert[StringResolver.ResolveString(-924978363)] = (firstvalue * new decimal(100)).ToString(StringResolver.ResolveString(-924978613)) + StringResolver.ResolveString(-924992593);
				// A product of zero, as with rate 0 from row 2 on, leaves the inverse columns
				// DBNull instead of dividing by zero. Otherwise the inverse is 1 over the product,
				// for example 1 / 0.4375 ≈ 2.2857 for row 2 above.
				if (0 != firstvalue)
				{
					decimal firstinverse = new decimal(1) / firstvalue;
					insert[StringResolver.ResolveString(-924978522)] = firstinverse;
					insert[StringResolver.ResolveString(-924978555)] = firstinverse.ToString(StringResolver.ResolveString(-924978597)) + StringResolver.ResolveString(-924978772);
				}
			}
			// The second stage runs its own chain from its own rate and does not continue from the
			// first stage's product.
			if (secondrate.HasValue)
			{
				decimal seconddown;
				if (index == 0)
				{
					seconddown = new decimal(100);
				}
				else
				{
					seconddown = secondrate.Value;
				}
				seconddown = seconddown / new decimal(100);
				secondvalue = secondvalue * seconddown;
				insert[StringResolver.ResolveString(-924978457)] = secondvalue * new decimal(100);
				insert[StringResolver.ResolveString(-924978494)] = (secondvalue * new decimal(100)).ToString(StringResolver.ResolveString(-924978613)) + StringResolver.ResolveString(-924992593);
				if (0 != secondvalue)
				{
					decimal secondinverse = new decimal(1) / secondvalue;
					insert[StringResolver.ResolveString(-924978636)] = secondinverse;
					insert[StringResolver.ResolveString(-924978672)] = secondinverse.ToString(StringResolver.ResolveString(-924978597)) + StringResolver.ResolveString(-924978772);
				}
			}
			dest.Rows.Add(insert);
		}
		return dest;
	}

	//推移テーブルを構築してリストビューに表示.
	//
	private bool DisplayScheduleTable(string uvalue_key, string uvalue_name, string uvalue_first_rate, string uvalue_second_rate, int uvalue_count, out DataTable ref_source_table, out DataTable ref_display_table)
	{
		// The out tables are null on the early return, so callers must handle nulls. DisplayGraph
		// treats a null table as clearing the chart.
		ref_source_table = null;
		ref_display_table = null;
		try
		{
			//リストビュー更新開始.
			//
			this.m_target_listview.BeginUpdate();
			this.m_target_listview.Items.Clear();
			// An empty key is how ClearDetails empties the list: the items are already cleared, no
			// table is built, and false is returned.
			if (0 == uvalue_key.Length)
			{
				return false;
			}

			//推移テーブルを構築.
			//
			DataTable dest = InterestControl.BuildScheduleTable(uvalue_first_rate, uvalue_second_rate, uvalue_count);

			//リストビューを作成.
			//
			string filter = string.Empty;
			// Rows are sorted again by the integer period column. Only the period label and the
			// first-stage percent and inverse texts reach the list view, which matches its three
			// columns.
			string sort = StringResolver.ResolveString(-925003483);
			DataRow[] rows = dest.Select(filter, sort);
			int loop = 0;
			for (loop = 0; loop < (rows.Length); loop++)
			{
				DataRow addrow = rows[loop];
				string axisx = addrow[StringResolver.ResolveString(-924978412)].ToString();
				string firstdisplay = addrow[StringResolver.ResolveString(-924978363)].ToString();
				string firstinverse = addrow[StringResolver.ResolveString(-924978555)].ToString();
				this.m_target_listview.AddRow(false, new string[] { axisx, firstdisplay, firstinverse });
			}

			//列幅を調整.
			//
			this.ResizeListColumns();

			//テーブルを返す.
			//
			DataTable copy = dest.Copy();
			// The display table is a sorted copy made apart from dest. The chart is bound to that
			// copy, while the caller also receives dest as the source table.
			DataView view = copy.DefaultView;
			view.RowFilter = filter;
			view.Sort = sort;
			ref_source_table = dest;
			ref_display_table = view.ToTable();
			return true;
		}
		finally
		{
			this.m_target_listview.EndUpdate();
		}
	}

	//リストビューの列幅を調整.
	//
	private void ResizeListColumns()
	{
		// A temporary empty column exists only for the duration of the AutoResize call. The
		// finally removes it even if AutoResize throws, so the list keeps its three designed
		// columns.
		ColumnHeader destinationcolumn = new ColumnHeader();
		try
		{
			this.m_target_listview.Columns.Add(destinationcolumn);
			this.m_target_listview.AutoResize();
		}
		finally
		{
			this.m_target_listview.Columns.Remove(destinationcolumn);
		}
	}

	//計算した現在値を表示.
	//
	private void DisplayCurrentValue(decimal? uvalue_first_odds, decimal? uvalue_first_tries, decimal? uvalue_second_odds, decimal? uvalue_second_tries)
	{
		// Without both the first odds and first tries there is nothing to compute, so all four
		// boxes are blanked. The second-stage values may be null, and ComputeRates then leaves
		// their text empty.
		if ((false == uvalue_first_odds.HasValue) || (false == uvalue_first_tries.HasValue))
		{
			this.m_first_rate_textbox.Text = string.Empty;
			this.m_second_rate_textbox.Text = string.Empty;
			this.m_first_inverse_textbox.Text = string.Empty;
			this.m_second_inverse_textbox.Text = string.Empty;
			return;
		}
		string first_percent = string.Empty;
		string second_percent = string.Empty;
		string first_inverse = string.Empty;
		string second_inverse = string.Empty;
		this.ComputeRates(uvalue_first_odds, uvalue_first_tries, uvalue_second_odds, uvalue_second_tries, out first_percent, out second_percent, out first_inverse, out second_inverse);
		this.m_first_rate_textbox.Text = first_percent;
		this.m_second_rate_textbox.Text = second_percent;
		this.m_first_inverse_textbox.Text = first_inverse;
		this.m_second_inverse_textbox.Text = second_inverse;
	}

	//グラフを表示.
	//
	private void DisplayGraph(DataTable ref_display_table)
	{
		// A null table binds an empty DataTable and blanks the title, so the previous schedule
		// disappears from the chart.
		if (null == ref_display_table)
		{
			this.m_chart_chart.DataSource = new DataTable();
			this.m_chart_chart.Titles[0].Text = string.Empty;
			return;
		}
		// X comes from the period label text and Y from the first-stage numeric percent. Row 1 of
		// every schedule is 100, which is where the fixed Y maximum sits, with grid steps of 10
		// and one label per period.
		this.m_chart_chart.DataSource = ref_display_table;
		this.m_chart_chart.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Gray;
		this.m_chart_chart.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Solid;
		this.m_chart_chart.ChartAreas[0].AxisY.MinorGrid.LineColor = Color.Gray;
		this.m_chart_chart.ChartAreas[0].AxisY.MinorGrid.LineDashStyle = ChartDashStyle.Dot;
		this.m_chart_chart.ChartAreas[0].AxisY.LabelStyle.Format = InterestControl.AmountFormat;
		this.m_chart_chart.ChartAreas[0].AxisY.Maximum = 100.0;
		this.m_chart_chart.Series[0].EmptyPointStyle.Color = Color.Silver;
		this.m_chart_chart.Series[0].XValueType = ChartValueType.String;
		this.m_chart_chart.Series[0].XValueMember = StringResolver.ResolveString(-924978412);
		this.m_chart_chart.Series[0].YValueMembers = StringResolver.ResolveString(-924978329);
		this.m_chart_chart.Series[0].MarkerStyle = MarkerStyle.Circle;
		this.m_chart_chart.Series[0].IsVisibleInLegend = false;
		this.m_chart_chart.ChartAreas[0].AxisX.Interval = 1.0;
		this.m_chart_chart.ChartAreas[0].AxisY.Interval = 10.0;
	}

	//詳細表示を初期化.
	//
	internal void ClearDetails()
	{
		// The DisplayCurrentValue call with nulls also blanks the second inverse box, which the
		// lines above do not touch. The empty-key schedule call empties the list, and
		// DisplayGraph(null) empties the chart.
		this.m_name_label.Text = string.Empty;
		this.m_first_odds_label.Text = string.Empty;
		this.m_first_tries_label.Text = string.Empty;
		this.m_second_odds_label.Text = string.Empty;
		this.m_second_tries_label.Text = string.Empty;
		this.m_first_rate_textbox.Text = string.Empty;
		this.m_first_inverse_textbox.Text = string.Empty;
		this.m_second_rate_textbox.Text = string.Empty;
		this.DisplayCurrentValue(null, null, null, null);
		DataTable sourcetable, displaytable;
		this.DisplayScheduleTable(string.Empty, string.Empty, string.Empty, string.Empty, 0, out sourcetable, out displaytable);
		this.DisplayGraph(null);
	}

	//選択ノードのキー文字列を取得.
	//
	private string GetSelectedNodeKey()
	{
		// Returns an empty string when nothing is selected. The Tag is cast to DataRow, as
		// DisplayList and AddEntry set it.
		string dest = string.Empty;
		if (null != this.m_target_treeview.SelectedNode)
		{
			DataRow row = (DataRow)this.m_target_treeview.SelectedNode.Tag;
			dest = row[ColumnNames.Key].ToString();
		}
		return dest;
	}

	//キーに一致するノードを選択.
	//
	private void SelectNodeByKey(string uvalue)
	{
		// This is a linear search over top-level nodes that compares key text. The first match is
		// selected, which fires AfterSelect and redisplays it, and is scrolled into view.
		int loop = 0;
		for (loop = 0; loop < (this.m_target_treeview.Nodes.Count); loop++)
		{
			TreeNode node = this.m_target_treeview.Nodes[loop];
			DataRow row = (DataRow)node.Tag;
			if (uvalue == row[ColumnNames.Key].ToString())
			{
				this.m_target_treeview.SelectedNode = node;
				node.EnsureVisible();
				return;
			}
		}
		this.m_target_treeview.SelectedNode = null;
	}

	//選択ノードの内容を表示.
	//
	private void DisplayNode(TreeNode node_value)
	{
		// While MoveEntryUp or MoveEntryDown reinserts a node, the AfterSelect it causes returns
		// here, before the try/finally, so a reorder causes neither a redisplay nor a selection
		// event.
		if (true == this.m_f_program_node_selected)
		{
			return;
		}
		try
		{
			try
			{
				// A null node still passes through the finally, so losing the selection raises the
				// selection-cleared event.
				if (null == node_value)
				{
					return;
				}

				//ノードのタグ値を取得.
				//
				DataRow row = (DataRow)node_value.Tag;
				string uniquekey = row[ColumnNames.Key].ToString();
				string displayname = row[ColumnNames.Name].ToString();
				decimal? firstodds = new decimal?();
				decimal? firsttries = new decimal?();
				decimal? secondodds = new decimal?();
				decimal? secondtries = new decimal?();
				// Convert.ToDecimal throws on DBNull and on text it cannot parse. Each such value
				// stays null and its header label is left blank.
				try
				{
					firstodds = new decimal?(Convert.ToDecimal(row[ColumnNames.FirstOdds]));
				}
				catch
				{
				}
				try
				{
					firsttries = new decimal?(Convert.ToDecimal(row[ColumnNames.FirstTries]));
				}
				catch
				{
				}
				try
				{
					secondodds = new decimal?(Convert.ToDecimal(row[ColumnNames.SecondOdds]));
				}
				catch
				{
				}
				try
				{
					secondtries = new decimal?(Convert.ToDecimal(row[ColumnNames.SecondTries]));
				}
				catch
				{
				}

				//ヘッダ部を表示.
				//
				this.m_name_label.Text = displayname;
				this.m_first_odds_label.Text = string.Empty;
				if (firstodds.HasValue)
				{
					// Each odds label is a resolved prefix followed by the value formatted with
					// AmountFormat. A null value leaves the label empty.
					this.m_first_odds_label.Text = StringResolver.ResolveString(-925005555) + firstodds.Value.ToString(InterestControl.AmountFormat);
				}
				this.m_first_tries_label.Text = string.Empty;
				if (firsttries.HasValue)
				{
					this.m_first_tries_label.Text = firsttries.Value.ToString(InterestControl.FirstTriesFormat) + StringResolver.ResolveString(-924977320);
				}
				this.m_second_odds_label.Text = string.Empty;
				if (secondodds.HasValue)
				{
					this.m_second_odds_label.Text = StringResolver.ResolveString(-925005555) + secondodds.Value.ToString(InterestControl.AmountFormat);
				}
				this.m_second_tries_label.Text = string.Empty;
				if (secondtries.HasValue)
				{
					this.m_second_tries_label.Text = secondtries.Value.ToString(InterestControl.SecondTriesFormat) + StringResolver.ResolveString(-924977320);
				}
				// The rate text just written by DisplayCurrentValue is read back and parsed again
				// by BuildScheduleTable. The schedule therefore uses the figures as displayed, and
				// text that does not parse as a decimal leaves that stage empty in the schedule.
				this.DisplayCurrentValue(firstodds, firsttries, secondodds, secondtries);
				string textboxfirst = this.m_first_rate_textbox.Text;
				string textboxsecond = this.m_second_rate_textbox.Text;
				DataTable refsourcetable, refdisplaytable;
				this.DisplayScheduleTable(uniquekey, displayname, textboxfirst, textboxsecond, this.m_periods, out refsourcetable, out refdisplaytable);
				this.DisplayGraph(refdisplaytable);
			}
			catch
			{
				// Any failure while reading or drawing clears the whole detail area rather than
				// leaving some labels updated and others not. The finally still raises the
				// selection event.
				this.ClearDetails();
				return;
			}
		}
		finally
		{
			this.InvokeEventSelectedChanged();
		}
	}

	//新規エントリを作成.
	//
	internal void AddEntry()
	{
		// The editor opens with a blank name, no values and the entry disabled. Cancelling returns
		// before anything is written to the table or the tree.
		string entryname = string.Empty;
		decimal? firstodds = new decimal?();
		decimal? firsttries = new decimal?();
		decimal? secondodds = new decimal?();
		decimal? secondtries = new decimal?();
		bool enabled = false;
		ValueEditorForm form = new ValueEditorForm();
		try
		{
			form.SetEntryName(entryname);
			form.SetFirstOdds(firstodds);
			form.SetFirstTries(firsttries);
			form.SetSecondOdds(secondodds);
			form.SetSecondTries(secondtries);
			form.SetEnabled(enabled);
			if (DialogResult.Cancel == form.ShowDialog(this))
			{
				return;
			}
			entryname = form.GetEntryName();
			firstodds = form.GetFirstOdds();
			firsttries = form.GetFirstTries();
			secondodds = form.GetSecondOdds();
			secondtries = form.GetSecondTries();
			enabled = form.GetEnabled();
		}
		finally
		{
			form.Dispose();
		}
		// The key and the order number come from ErrorReporter helpers run over the current table.
		// m_source_table must already have been set through SetData.
		string uniquekey = ErrorReporter.CreateUniqueID(this.m_source_table, ColumnNames.Key);
		int listorder = ErrorReporter.GetNextNumber(this.m_source_table, ColumnNames.Order);
		string imagekey = StringResolver.ResolveString(-924978381);
		if (enabled)
		{
			imagekey = StringResolver.ResolveString(-924978426);
		}
		DataRow insert = this.m_source_table.NewRow();
		insert[ColumnNames.Key] = uniquekey;
		insert[ColumnNames.Name] = entryname;
		insert[ColumnNames.Order] = listorder;
		// Casting an empty nullable decimal to object gives null, so ?? stores DBNull.Value. The
		// SecondOdds branch below does the same thing with an explicit HasValue test.
		insert[ColumnNames.FirstOdds] = (object)firstodds ?? DBNull.Value;
		insert[ColumnNames.FirstTries] = (object)firsttries ?? DBNull.Value;
		if (!secondodds.HasValue)
		{
			insert[ColumnNames.SecondOdds] = DBNull.Value;
		}
		else
		{
			insert[ColumnNames.SecondOdds] = secondodds;
		}
		insert[ColumnNames.SecondTries] = (object)secondtries ?? DBNull.Value;
		insert[ColumnNames.Enabled] = enabled;
		this.m_source_table.Rows.Add(insert);
		// The node is added as the last tree node and tagged with the new row. Selecting it fires
		// AfterSelect, which shows the new entry and raises the selection event.
		TreeNode node = this.m_target_treeview.Nodes.Add(entryname);
		node.Tag = insert;
		node.ImageKey = imagekey;
		node.SelectedImageKey = imagekey;
		this.m_target_treeview.SelectedNode = node;
		node.EnsureVisible();
	}

	//選択エントリを編集.
	//
	internal void EditEntry()
	{
		TreeNode node = this.m_target_treeview.SelectedNode;
		// Nothing happens when no node is selected or SetEditingEnabled has turned editing off.
		// This applies to Enter, double-click and the menu alike.
		if (null == node || false == this.m_f_editing_enabled)
		{
			return;
		}
		DataRow row = (DataRow)node.Tag;
		string entryname = System.Convert.ToString(row[ColumnNames.Name]);
		decimal? firstodds = new decimal?();
		decimal? firsttries = new decimal?();
		decimal? secondodds = new decimal?();
		decimal? secondtries = new decimal?();
		// Values are read as in DisplayNode, so DBNull or unparsable cells open in the editor as
		// empty.
		try
		{
			firstodds = new decimal?(Convert.ToDecimal(row[ColumnNames.FirstOdds]));
		}
		catch
		{
		}
		try
		{
			firsttries = new decimal?(Convert.ToDecimal(row[ColumnNames.FirstTries]));
		}
		catch
		{
		}
		try
		{
			secondodds = new decimal?(Convert.ToDecimal(row[ColumnNames.SecondOdds]));
		}
		catch
		{
		}
		try
		{
			secondtries = new decimal?(Convert.ToDecimal(row[ColumnNames.SecondTries]));
		}
		catch
		{
		}
		bool enabled = false;
		string enabledstring = System.Convert.ToString(row[ColumnNames.Enabled]);
		// Enabled is read through its text, so a bool cell ("True") and a string cell both work.
		// Anything TryParse rejects counts as false.
		bool.TryParse(enabledstring, out enabled);
		ValueEditorForm form = new ValueEditorForm();
		try
		{
			form.SetEntryName(entryname);
			form.SetFirstOdds(firstodds);
			form.SetFirstTries(firsttries);
			form.SetSecondOdds(secondodds);
			form.SetSecondTries(secondtries);
			form.SetEnabled(enabled);
			if (DialogResult.Cancel == form.ShowDialog(this))
			{
				return;
			}
			entryname = form.GetEntryName();
			firstodds = form.GetFirstOdds();
			firsttries = form.GetFirstTries();
			secondodds = form.GetSecondOdds();
			secondtries = form.GetSecondTries();
			enabled = form.GetEnabled();
		}
		finally
		{
			form.Dispose();
		}
		string imagekey = StringResolver.ResolveString(-924978381);
		if (enabled)
		{
			imagekey = StringResolver.ResolveString(-924978426);
		}
		// The row is updated in place and the icon is chosen again from the enabled flag. The
		// selection does not change, so DisplayNode is called directly to refresh the header,
		// rates, list and chart.
		row[ColumnNames.Name] = entryname;
		row[ColumnNames.FirstOdds] = (object)firstodds ?? DBNull.Value;
		row[ColumnNames.FirstTries] = (object)firsttries ?? DBNull.Value;
		if (!secondodds.HasValue)
		{
			row[ColumnNames.SecondOdds] = DBNull.Value;
		}
		else
		{
			row[ColumnNames.SecondOdds] = secondodds;
		}
		row[ColumnNames.SecondTries] = (object)secondtries ?? DBNull.Value;
		row[ColumnNames.Enabled] = enabled;
		node.Text = entryname;
		node.ImageKey = imagekey;
		node.SelectedImageKey = imagekey;
		this.DisplayNode(node);
	}

	//選択エントリを削除.
	//
	internal void DeleteEntry()
	{
		TreeNode node = this.m_target_treeview.SelectedNode;
		if (null == node)
		{
			return;
		}
		DataRow row = (DataRow)node.Tag;
		string name = row[ColumnNames.Name].ToString();
		string message = string.Empty;
		// The confirmation text is the entry name between two resolved strings, followed by a
		// third resolved line.
		message = message + StringResolver.ResolveString(-925003664) + name + StringResolver.ResolveString(-925003704);
		message += StringResolver.ResolveString(-924977428);
		if (DialogResult.Cancel == ErrorReporter.ConfirmMessage(this, message))
		{
			return;
		}
		// The row is removed from the shared table before its node. ClearDetails empties the
		// display, then DisplayNode shows whichever node the tree now reports as selected. If that
		// is null, DisplayNode only raises the selection-cleared event.
		this.m_source_table.Rows.Remove(row);
		this.m_target_treeview.Nodes.Remove(node);
		this.ClearDetails();
		this.DisplayNode(this.m_target_treeview.SelectedNode);
	}

	//選択エントリを上へ移動.
	//
	internal void MoveEntryUp()
	{
		TreeNode node = this.m_target_treeview.SelectedNode;
		if (null == node)
		{
			return;
		}
		// Nothing happens for the first node. Otherwise, for example, the node at index 3 is
		// removed and inserted again at index 2.
		int index = node.Index;
		if (0 == index)
		{
			return;
		}
		index--;
		try
		{
			// The flag is set before the node is reselected, so DisplayNode skips the AfterSelect
			// this causes. The finally clears it and ends the update even on failure. The order
			// column is not changed here; RenumberNodes writes the positions back.
			this.m_f_program_node_selected = true;
			this.m_target_treeview.BeginUpdate();
			this.m_target_treeview.Nodes.Remove(node);
			this.m_target_treeview.Nodes.Insert(index, node);
			this.m_target_treeview.SelectedNode = node;
			node.EnsureVisible();
		}
		finally
		{
			this.m_f_program_node_selected = false;
			this.m_target_treeview.EndUpdate();
		}
	}

	//選択エントリを下へ移動.
	//
	internal void MoveEntryDown()
	{
		TreeNode node = this.m_target_treeview.SelectedNode;
		if (null == node)
		{
			return;
		}
		int index = node.Index;
		// Nothing happens for the last node. With 5 nodes, the one at index 4 stays where it is
		// and the one at index 2 moves to 3.
		if ((this.m_target_treeview.Nodes.Count - 1) == index)
		{
			return;
		}
		index++;
		try
		{
			// Same guarded remove-and-insert as MoveEntryUp. The entry's contents do not change,
			// so no redisplay or selection event is needed.
			this.m_f_program_node_selected = true;
			this.m_target_treeview.BeginUpdate();
			this.m_target_treeview.Nodes.Remove(node);
			this.m_target_treeview.Nodes.Insert(index, node);
			this.m_target_treeview.SelectedNode = node;
			node.EnsureVisible();
		}
		finally
		{
			this.m_f_program_node_selected = false;
			this.m_target_treeview.EndUpdate();
		}
	}

	//リストビューの表示内容をコピー.
	//
	private void CopyList()
	{
		// The list view text is built by ErrorReporter.ListViewToText and replaces the clipboard
		// contents. Clipboard.SetText rejects an empty string, and the menu handler reports that
		// as an error.
		string display = ErrorReporter.ListViewToText(this.m_target_listview, true, false);
		Clipboard.SetText(display);
		ErrorReporter.ShowInfo(this, StringResolver.ResolveString(-924977447));
	}

	//リストビューの表示内容を保存.
	//
	private void SaveList()
	{
		System.Windows.Forms.SaveFileDialog saveDialog = new System.Windows.Forms.SaveFileDialog();
		saveDialog.Title = AppConstants.SaveAsDialogTitle;
		saveDialog.Filter = AppConstants.TsvFileFilter;
		// The dialog is disposed on both paths. The text is built only after a file name is
		// chosen.
		if (DialogResult.Cancel == saveDialog.ShowDialog(this))
		{
			saveDialog.Dispose();
			return;
		}
		string savepath = saveDialog.FileName;
		saveDialog.Dispose();
		string content = ErrorReporter.ListViewToText(this.m_target_listview, true, false);
		try
		{
			// The file is written with a fixed code page instead of the default encoding. A failed
			// write is reported with a message and does not reach the menu handler.
			System.IO.File.WriteAllText(savepath, content, System.Text.Encoding.GetEncoding(932));
		}
		catch
		{
			ErrorReporter.ShowError(this, StringResolver.ResolveString(-924977610));
		}
	}

	//リストビューの表示内容をプレビュー印刷.
	//
	private void PrintList()
	{
		// Prints with the control's own font and silver grid lines, which are also the starting
		// values offered by PrintListWithSettings.
		this.PrintList(this.Font, Color.Silver);
	}

	//フォントと罫線色を選んでプレビュー印刷.
	//
	private void PrintListWithSettings()
	{
		Font grid_font = this.Font;
		Color grid_color = Color.Silver;
		// The settings form starts from the same font and colour as the plain print command.
		// Cancelling it skips printing, and the form is disposed either way.
		SettingsForm form = new SettingsForm();
		try
		{
			form.SetSelectedFont(grid_font);
			form.SetSelectedColor(grid_color);
			if (DialogResult.Cancel == form.ShowDialog(this))
			{
				return;
			}
			grid_font = form.GetSelectedFont();
			grid_color = form.GetSelectedColor();
		}
		finally
		{
			form.Dispose();
		}
		this.PrintList(grid_font, grid_color);
	}

	//リストビューの表示内容をプレビュー印刷.
	//
	private void PrintList(Font dest_grid_font, Color dest_grid_color)
	{
		DataTable sourcetable = ErrorReporter.ListViewToTable(this.m_target_listview);
		// Entries 1 to 3 are right-aligned, which matches the rate and inverse headers. Entry 0
		// keeps the enum's default value.
		TextAlignment[] displayaligns = new TextAlignment[4];
		displayaligns[1] = TextAlignment.Right;
		displayaligns[2] = TextAlignment.Right;
		displayaligns[3] = TextAlignment.Right;
		int destcolumnlen = this.m_target_listview.Columns.Count;
		int maxrow = this.m_target_listview.Items.Count;
		// The colour matrix has one extra row. Row 0 keeps default Color values, and row r holds
		// the ForeColor of list item r−1 in every column. With 30 items and 3 columns the matrix
		// is 31 × 3.
		maxrow += 1;
		Color[,] textcolors = new Color[maxrow, destcolumnlen];
		int displayrowindex = 0;
		for (displayrowindex = 1; displayrowindex < maxrow; displayrowindex++)
		{
			ListViewItem displayitem = this.m_target_listview.Items[displayrowindex - 1];
			Color destcolor = displayitem.ForeColor;
			int displaycolumnindex = 0;
			for (displaycolumnindex = 0; displaycolumnindex < destcolumnlen; displaycolumnindex++)
			{
				textcolors[displayrowindex, displaycolumnindex] = destcolor;
			}
		}
		this.PrintList(sourcetable, displayaligns, textcolors, dest_grid_font, dest_grid_color);
	}

	//プレビュー印刷画面を表示.
	//
	private void PrintList(DataTable source_table, TextAlignment[] display_aligns, Color[,] text_colors, Font dest_grid_font, Color dest_grid_color)
	{
		TablePrintPreviewForm form = new TablePrintPreviewForm();
		try
		{
			// The preview form gets the table, the alignments and the per-cell colours, A4 paper,
			// the chosen grid colour, and the chosen font for both body and header. Its title is
			// the header name label's text, shown at double scale. The form is disposed when the
			// dialog closes.
			form.SetLineMode(true);
			form.SetDataTable(source_table);
			form.SetAlignments(display_aligns);
			form.SetColors(text_colors);
			form.SetPaperKind(System.Drawing.Printing.PaperKind.A4);
			form.SetTextColor(Color.DimGray);
			form.SetLineColor(dest_grid_color);
			form.SetTitleVisible(true);
			form.SetTitle(this.m_name_label.Text);
			form.SetBodyFont(dest_grid_font);
			form.SetMargins(new System.Drawing.Printing.Margins(AppConstants.PrintMargin, AppConstants.PrintMargin, AppConstants.PrintMargin, AppConstants.PrintMargin));
			form.SetHeaderFont(dest_grid_font);
			form.SetTitleScale(2.0f);
			form.StartPosition = FormStartPosition.CenterScreen;
			form.ShowDialog(this);
		}
		finally
		{
			form.Dispose();
		}
	}

	//選択ノードの表示を更新.
	//
	internal void RefreshSelectedNode()
	{
		// Redraws the current entry. This is needed after SetIsCumulative or SetPeriods, which do
		// not refresh the display themselves.
		this.DisplayNode(this.m_target_treeview.SelectedNode);
	}

	//編集操作の可否を設定.
	//
	internal void SetEditingEnabled(bool enabled)
	{
		// The Edit item is recomputed from this flag each time the menu opens, while the New item
		// keeps whatever is set here until this is called again.
		this.m_f_editing_enabled = enabled;
		this.m_node_new_toolstripmenuitem.Enabled = enabled;
		this.m_node_edit_toolstripmenuitem.Enabled = enabled;
	}

	//ノードの並び順を並び順列に反映.
	//
	internal void RenumberNodes()
	{
		int loop = 0;
		// Writes each top-level node's Index into the order column, so after moves the table
		// matches the tree and a later DisplayList rebuilds the same order. Example: after the
		// third node moves up it gets 1, and the node it passed gets 2.
		for (loop = 0; loop < (this.m_target_treeview.Nodes.Count); loop++)
		{
			TreeNode node = this.m_target_treeview.Nodes[loop];
			DataRow row = (DataRow)node.Tag;
			row[ColumnNames.Order] = node.Index;
		}
	}

	//比率を計算.
	//
	internal void ComputeRates(decimal? first_base, decimal? first_count, decimal? second_base, decimal? second_count, out string ref_first_percent, out string ref_second_percent, out string ref_first_inverse, out string ref_second_inverse)
	{
		// All four outputs start empty. Nothing is computed unless both the first base and the
		// first count have values.
		ref_first_percent = string.Empty;
		ref_second_percent = string.Empty;
		ref_first_inverse = string.Empty;
		ref_second_inverse = string.Empty;
		if ((false == first_base.HasValue) || (false == first_count.HasValue))
		{
			return;
		}
		decimal firstbase = first_base.Value;
		decimal firstcount = first_count.Value;
		decimal decreaserate = new decimal(0);
		decimal decreasevalue = new decimal(0);
		// Each step multiplies the remaining value by (base − 1) / base. Example: base 4 and count
		// 2 give 0.75 and then 0.5625, so the percent is (1 − 0.5625) × 100 = 43.75 and the
		// inverse is 1 / 0.5625 ≈ 1.7778. The loop counts in decimal steps, so a count of 2.5 runs
		// three times.
		decreaserate = firstbase - 1;
		decimal loop;
		for (loop = new decimal(0); loop < firstcount; loop++)
		{
			// A count of zero or less skips the loop and leaves the value at 0, as does base 1.
			// Then the percent is 100 and the method returns before any inverse. A base of 0
			// throws DivideByZeroException on the first step.
			if (loop == new decimal(0))
			{
				decreasevalue = decreaserate / firstbase;
			}
			else
			{
				decreasevalue = decreasevalue * (decreaserate / firstbase);
			}
		}
		decimal firstpercent = (new decimal(1) - decreasevalue) * new decimal(100);
		ref_first_percent = firstpercent.ToString(StringResolver.ResolveString(-924978395));
		// If the formatted percent equals either of two resolved strings, it is replaced with a
		// third resolved string. The same check is applied to the second stage.
		if (ref_first_percent == StringResolver.ResolveString(-924978757) || ref_first_percent == StringResolver.ResolveString(-924978803))
		{
			ref_first_percent = StringResolver.ResolveString(-924978816);
		}
		// A remaining value of zero has no inverse, and the method returns here, so the second
		// stage is not computed either.
		if (new decimal(0) == decreasevalue)
		{
			return;
		}
		decimal firstinverse = new decimal(1) / decreasevalue;
		ref_first_inverse = firstinverse.ToString(StringResolver.ResolveString(-924978395));
		// The second stage needs a base and a positive count, and it continues from the first
		// stage's remaining value. In cumulative mode the first count is subtracted. Base 2 with
		// count 5 after the example above runs 3 steps of 1/2, giving 0.0703125 and a percent of
		// 92.96875. If the first count is larger, no step runs and the second stage repeats the
		// first stage's figures.
		if (second_base.HasValue && second_count.HasValue && new decimal(0) < second_count.Value)
		{
			decimal secondbase = second_base.Value;
			decimal secondcount = second_count.Value;
			if (this.m_is_cumulative)
			{
				secondcount -= first_count.Value;
			}
			decreaserate = secondbase - 1;
			decimal step;
			for (step = new decimal(0); step < secondcount; step++)
			{
				decreasevalue = decreasevalue * (decreaserate / secondbase);
			}
			decimal secondpercent = (new decimal(1) - decreasevalue) * new decimal(100);
			ref_second_percent = secondpercent.ToString(StringResolver.ResolveString(-924978395));
			if (ref_second_percent == StringResolver.ResolveString(-924978757) || ref_second_percent == StringResolver.ResolveString(-924978803))
			{
				ref_second_percent = StringResolver.ResolveString(-924978816);
			}
			if (new decimal(0) == decreasevalue)
			{
				return;
			}
			decimal secondinverse = new decimal(1) / decreasevalue;
			ref_second_inverse = secondinverse.ToString(StringResolver.ResolveString(-924978395));
		}
	}

	//リソースを破棄.
	//
	protected override void Dispose(bool disposing)
	{
		// components holds the image list and both context menus created in InitializeComponent,
		// so disposing it releases them together with the control.
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Form Designer

	//部品構造を生成.
	//
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
		System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
		System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
		System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InterestControl));
		this.m_target_treeview_splitter = new System.Windows.Forms.Splitter();
		this.m_main_panel = new System.Windows.Forms.Panel();
		this.m_display_panel = new BorderPanel();
		this.m_chart_chart = new ChartWithMenu();
		this.m_rates_panel = new System.Windows.Forms.Panel();
		this.m_second_stage_label = new System.Windows.Forms.Label();
		this.m_first_stage_label = new System.Windows.Forms.Label();
		this.m_second_inverse_unit_label = new System.Windows.Forms.Label();
		this.m_second_inverse_textbox = new System.Windows.Forms.TextBox();
		this.m_second_inverse_caption_label = new System.Windows.Forms.Label();
		this.m_first_inverse_unit_label = new System.Windows.Forms.Label();
		this.m_second_rate_unit_label = new System.Windows.Forms.Label();
		this.m_first_rate_unit_label = new System.Windows.Forms.Label();
		this.m_first_inverse_textbox = new System.Windows.Forms.TextBox();
		this.m_second_rate_textbox = new System.Windows.Forms.TextBox();
		this.m_first_rate_textbox = new System.Windows.Forms.TextBox();
		this.m_first_inverse_caption_label = new System.Windows.Forms.Label();
		this.m_second_rate_caption_label = new System.Windows.Forms.Label();
		this.m_first_rate_caption_label = new System.Windows.Forms.Label();
		this.m_target_listview_splitter = new System.Windows.Forms.Splitter();
		this.m_target_listview_left_panel = new System.Windows.Forms.Panel();
		this.m_target_listview = new ResultListView();
		this.m_streak_header = new System.Windows.Forms.ColumnHeader();
		this.m_rate_header = new System.Windows.Forms.ColumnHeader();
		this.m_inverse_header = new System.Windows.Forms.ColumnHeader();
		this.m_target_header_panel = new HeaderPanel();
		this.m_listview_header_label = new System.Windows.Forms.Label();
		this.m_node_imagelist = new System.Windows.Forms.ImageList(this.components);
		this.m_node_context_menustrip = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.m_node_new_toolstripmenuitem = new System.Windows.Forms.ToolStripMenuItem();
		this.m_node_edit_toolstripmenuitem = new System.Windows.Forms.ToolStripMenuItem();
		this.m_node_delete_toolstripmenuitem = new System.Windows.Forms.ToolStripMenuItem();
		this.m_node_toolstripseparator = new System.Windows.Forms.ToolStripSeparator();
		this.m_node_up_toolstripmenuitem = new System.Windows.Forms.ToolStripMenuItem();
		this.m_node_down_toolstripmenuitem = new System.Windows.Forms.ToolStripMenuItem();
		this.m_entry_header_panel = new System.Windows.Forms.Panel();
		this.m_first_tries_caption_label = new System.Windows.Forms.Label();
		this.m_second_odds_label = new System.Windows.Forms.Label();
		this.m_second_odds_caption_label = new System.Windows.Forms.Label();
		this.m_first_tries_label = new System.Windows.Forms.Label();
		this.m_second_tries_caption_label = new System.Windows.Forms.Label();
		this.m_first_odds_label = new System.Windows.Forms.Label();
		this.m_first_odds_caption_label = new System.Windows.Forms.Label();
		this.m_name_label = new System.Windows.Forms.Label();
		this.m_second_tries_label = new System.Windows.Forms.Label();
		this.m_name_caption_label = new System.Windows.Forms.Label();
		this.m_target_operate_context_menustrip = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.m_operate_copy_toolstripmenuitem = new System.Windows.Forms.ToolStripMenuItem();
		this.m_operate_save_toolstripmenuitem = new System.Windows.Forms.ToolStripMenuItem();
		this.m_operate_toolstripseparator = new System.Windows.Forms.ToolStripSeparator();
		this.m_operate_print_toolstripmenuitem = new System.Windows.Forms.ToolStripMenuItem();
		this.m_operate_print_setting_toolstripmenuitem = new System.Windows.Forms.ToolStripMenuItem();
		this.m_target_treeview = new RightClickTreeView();
		this.m_graph_toolTip = new DelayedToolTip();
		this.m_main_panel.SuspendLayout();
		this.m_display_panel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.m_chart_chart)).BeginInit();
		this.m_rates_panel.SuspendLayout();
		this.m_target_listview_left_panel.SuspendLayout();
		this.m_target_header_panel.SuspendLayout();
		this.m_node_context_menustrip.SuspendLayout();
		this.m_entry_header_panel.SuspendLayout();
		this.m_target_operate_context_menustrip.SuspendLayout();
		this.SuspendLayout();
		// 
		// m_target_treeview_splitter
		// 
		this.m_target_treeview_splitter.Location = new System.Drawing.Point(172, 0);
		this.m_target_treeview_splitter.Name = StringResolver.ResolveString(-924978796);
		this.m_target_treeview_splitter.Size = new System.Drawing.Size(3, 430);
		this.m_target_treeview_splitter.TabIndex = 1;
		this.m_target_treeview_splitter.TabStop = false;
		// 
		// m_main_panel
		// 
		this.m_main_panel.Controls.Add(this.m_display_panel);
		this.m_main_panel.Controls.Add(this.m_target_listview_splitter);
		this.m_main_panel.Controls.Add(this.m_target_listview_left_panel);
		this.m_main_panel.Location = new System.Drawing.Point(180, 76);
		this.m_main_panel.Name = StringResolver.ResolveString(-924978718);
		this.m_main_panel.Size = new System.Drawing.Size(588, 348);
		this.m_main_panel.TabIndex = 3;
		// 
		// m_display_panel
		// 
		this.m_display_panel.SetBorderColor(System.Drawing.Color.LightSlateGray);
		this.m_display_panel.Controls.Add(this.m_chart_chart);
		this.m_display_panel.Controls.Add(this.m_rates_panel);
		this.m_display_panel.Location = new System.Drawing.Point(184, 4);
		this.m_display_panel.Name = StringResolver.ResolveString(-924978702);
		this.m_display_panel.Size = new System.Drawing.Size(384, 336);
		this.m_display_panel.TabIndex = 2;
		// 
		// m_chart_chart
		// 
		chartArea1.Name = StringResolver.ResolveString(-924978749);
		this.m_chart_chart.ChartAreas.Add(chartArea1);
		legend1.Name = StringResolver.ResolveString(-924978734);
		this.m_chart_chart.Legends.Add(legend1);
		this.m_chart_chart.Location = new System.Drawing.Point(12, 116);
		this.m_chart_chart.Name = StringResolver.ResolveString(-924978912);
		series1.ChartArea = StringResolver.ResolveString(-924978749);
		series1.Legend = StringResolver.ResolveString(-924978734);
		series1.Name = StringResolver.ResolveString(-924978892);
		this.m_chart_chart.Series.Add(series1);
		this.m_chart_chart.Size = new System.Drawing.Size(220, 212);
		this.m_chart_chart.TabIndex = 1;
		this.m_chart_chart.TabStop = false;
		this.m_chart_chart.Text = StringResolver.ResolveString(-924978934);
		title1.Name = StringResolver.ResolveString(-924978919);
		this.m_chart_chart.Titles.Add(title1);
		// 
		// m_rates_panel
		// 
		this.m_rates_panel.Controls.Add(this.m_second_stage_label);
		this.m_rates_panel.Controls.Add(this.m_first_stage_label);
		this.m_rates_panel.Controls.Add(this.m_second_inverse_unit_label);
		this.m_rates_panel.Controls.Add(this.m_second_inverse_textbox);
		this.m_rates_panel.Controls.Add(this.m_second_inverse_caption_label);
		this.m_rates_panel.Controls.Add(this.m_first_inverse_unit_label);
		this.m_rates_panel.Controls.Add(this.m_second_rate_unit_label);
		this.m_rates_panel.Controls.Add(this.m_first_rate_unit_label);
		this.m_rates_panel.Controls.Add(this.m_first_inverse_textbox);
		this.m_rates_panel.Controls.Add(this.m_second_rate_textbox);
		this.m_rates_panel.Controls.Add(this.m_first_rate_textbox);
		this.m_rates_panel.Controls.Add(this.m_first_inverse_caption_label);
		this.m_rates_panel.Controls.Add(this.m_second_rate_caption_label);
		this.m_rates_panel.Controls.Add(this.m_first_rate_caption_label);
		this.m_rates_panel.Dock = System.Windows.Forms.DockStyle.Top;
		this.m_rates_panel.Location = new System.Drawing.Point(0, 0);
		this.m_rates_panel.Name = StringResolver.ResolveString(-924978836);
		this.m_rates_panel.Size = new System.Drawing.Size(384, 58);
		this.m_rates_panel.TabIndex = 0;
		// 
		// m_second_stage_label
		// 
		this.m_second_stage_label.Location = new System.Drawing.Point(8, 32);
		this.m_second_stage_label.Name = StringResolver.ResolveString(-924978846);
		this.m_second_stage_label.Size = new System.Drawing.Size(56, 19);
		this.m_second_stage_label.TabIndex = 7;
		this.m_second_stage_label.Text = StringResolver.ResolveString(-924978832);
		this.m_second_stage_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// m_first_stage_label
		// 
		this.m_first_stage_label.Location = new System.Drawing.Point(8, 8);
		this.m_first_stage_label.Name = StringResolver.ResolveString(-924978879);
		this.m_first_stage_label.Size = new System.Drawing.Size(56, 19);
		this.m_first_stage_label.TabIndex = 0;
		this.m_first_stage_label.Text = StringResolver.ResolveString(-924978857);
		this.m_first_stage_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// m_second_inverse_unit_label
		// 
		this.m_second_inverse_unit_label.Location = new System.Drawing.Point(348, 32);
		this.m_second_inverse_unit_label.Name = StringResolver.ResolveString(-924979032);
		this.m_second_inverse_unit_label.Size = new System.Drawing.Size(24, 19);
		this.m_second_inverse_unit_label.TabIndex = 13;
		this.m_second_inverse_unit_label.Text = StringResolver.ResolveString(-925005562);
		this.m_second_inverse_unit_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// m_second_inverse_textbox
		// 
		this.m_second_inverse_textbox.Location = new System.Drawing.Point(292, 32);
		this.m_second_inverse_textbox.Name = StringResolver.ResolveString(-924979010);
		this.m_second_inverse_textbox.Size = new System.Drawing.Size(52, 19);
		this.m_second_inverse_textbox.TabIndex = 12;
		// 
		// m_second_inverse_caption_label
		// 
		this.m_second_inverse_caption_label.Location = new System.Drawing.Point(208, 32);
		this.m_second_inverse_caption_label.Name = StringResolver.ResolveString(-924979044);
		this.m_second_inverse_caption_label.Size = new System.Drawing.Size(84, 19);
		this.m_second_inverse_caption_label.TabIndex = 11;
		this.m_second_inverse_caption_label.Text = StringResolver.ResolveString(-924979054);
		this.m_second_inverse_caption_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// m_first_inverse_unit_label
		// 
		this.m_first_inverse_unit_label.Location = new System.Drawing.Point(348, 8);
		this.m_first_inverse_unit_label.Name = StringResolver.ResolveString(-925001178);
		this.m_first_inverse_unit_label.Size = new System.Drawing.Size(24, 19);
		this.m_first_inverse_unit_label.TabIndex = 6;
		this.m_first_inverse_unit_label.Text = StringResolver.ResolveString(-925005562);
		this.m_first_inverse_unit_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// m_second_rate_unit_label
		// 
		this.m_second_rate_unit_label.Location = new System.Drawing.Point(184, 32);
		this.m_second_rate_unit_label.Name = StringResolver.ResolveString(-925004417);
		this.m_second_rate_unit_label.Size = new System.Drawing.Size(20, 19);
		this.m_second_rate_unit_label.TabIndex = 10;
		this.m_second_rate_unit_label.Text = StringResolver.ResolveString(-924978945);
		this.m_second_rate_unit_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// m_first_rate_unit_label
		// 
		this.m_first_rate_unit_label.Location = new System.Drawing.Point(184, 8);
		this.m_first_rate_unit_label.Name = StringResolver.ResolveString(-925005670);
		this.m_first_rate_unit_label.Size = new System.Drawing.Size(20, 19);
		this.m_first_rate_unit_label.TabIndex = 3;
		this.m_first_rate_unit_label.Text = StringResolver.ResolveString(-924978945);
		this.m_first_rate_unit_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// m_first_inverse_textbox
		// 
		this.m_first_inverse_textbox.Location = new System.Drawing.Point(292, 8);
		this.m_first_inverse_textbox.Name = StringResolver.ResolveString(-924978953);
		this.m_first_inverse_textbox.Size = new System.Drawing.Size(52, 19);
		this.m_first_inverse_textbox.TabIndex = 5;
		// 
		// m_second_rate_textbox
		// 
		this.m_second_rate_textbox.Location = new System.Drawing.Point(128, 32);
		this.m_second_rate_textbox.Name = StringResolver.ResolveString(-924978978);
		this.m_second_rate_textbox.Size = new System.Drawing.Size(52, 19);
		this.m_second_rate_textbox.TabIndex = 9;
		// 
		// m_first_rate_textbox
		// 
		this.m_first_rate_textbox.Location = new System.Drawing.Point(128, 8);
		this.m_first_rate_textbox.Name = StringResolver.ResolveString(-924979167);
		this.m_first_rate_textbox.Size = new System.Drawing.Size(52, 19);
		this.m_first_rate_textbox.TabIndex = 2;
		// 
		// m_first_inverse_caption_label
		// 
		this.m_first_inverse_caption_label.Location = new System.Drawing.Point(208, 8);
		this.m_first_inverse_caption_label.Name = StringResolver.ResolveString(-925000985);
		this.m_first_inverse_caption_label.Size = new System.Drawing.Size(84, 19);
		this.m_first_inverse_caption_label.TabIndex = 4;
		this.m_first_inverse_caption_label.Text = StringResolver.ResolveString(-924979054);
		this.m_first_inverse_caption_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// m_second_rate_caption_label
		// 
		this.m_second_rate_caption_label.Location = new System.Drawing.Point(68, 32);
		this.m_second_rate_caption_label.Name = StringResolver.ResolveString(-925004389);
		this.m_second_rate_caption_label.Size = new System.Drawing.Size(60, 19);
		this.m_second_rate_caption_label.TabIndex = 8;
		this.m_second_rate_caption_label.Text = StringResolver.ResolveString(-924979187);
		this.m_second_rate_caption_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// m_first_rate_caption_label
		// 
		this.m_first_rate_caption_label.Location = new System.Drawing.Point(68, 8);
		this.m_first_rate_caption_label.Name = StringResolver.ResolveString(-924994469);
		this.m_first_rate_caption_label.Size = new System.Drawing.Size(60, 19);
		this.m_first_rate_caption_label.TabIndex = 1;
		this.m_first_rate_caption_label.Text = StringResolver.ResolveString(-924979187);
		this.m_first_rate_caption_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// m_target_listview_splitter
		// 
		this.m_target_listview_splitter.Location = new System.Drawing.Point(164, 0);
		this.m_target_listview_splitter.Name = StringResolver.ResolveString(-924979198);
		this.m_target_listview_splitter.Size = new System.Drawing.Size(3, 348);
		this.m_target_listview_splitter.TabIndex = 1;
		this.m_target_listview_splitter.TabStop = false;
		// 
		// m_target_listview_left_panel
		// 
		this.m_target_listview_left_panel.Controls.Add(this.m_target_listview);
		this.m_target_listview_left_panel.Controls.Add(this.m_target_header_panel);
		this.m_target_listview_left_panel.Dock = System.Windows.Forms.DockStyle.Left;
		this.m_target_listview_left_panel.Location = new System.Drawing.Point(0, 0);
		this.m_target_listview_left_panel.Name = StringResolver.ResolveString(-924979095);
		this.m_target_listview_left_panel.Size = new System.Drawing.Size(164, 348);
		this.m_target_listview_left_panel.TabIndex = 0;
		// 
		// m_target_listview
		// 
		this.m_target_listview.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.m_streak_header,
        this.m_rate_header,
        this.m_inverse_header});
		this.m_target_listview.Dock = System.Windows.Forms.DockStyle.Fill;
		this.m_target_listview.FullRowSelect = true;
		this.m_target_listview.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
		this.m_target_listview.HideSelection = false;
		this.m_target_listview.Location = new System.Drawing.Point(0, 32);
		this.m_target_listview.SetMinimumWidth(70);
		this.m_target_listview.MultiSelect = false;
		this.m_target_listview.Name = StringResolver.ResolveString(-924979073);
		this.m_target_listview.Size = new System.Drawing.Size(164, 316);
		this.m_target_listview.TabIndex = 0;
		this.m_target_listview.UseCompatibleStateImageBehavior = false;
		this.m_target_listview.View = System.Windows.Forms.View.Details;
		// 
		// m_streak_header
		// 
		this.m_streak_header.Text = StringResolver.ResolveString(-924979122);
		// 
		// m_rate_header
		// 
		this.m_rate_header.Text = StringResolver.ResolveString(-924979187);
		this.m_rate_header.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		// 
		// m_inverse_header
		// 
		this.m_inverse_header.Text = StringResolver.ResolveString(-924979105);
		this.m_inverse_header.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		// 
		// m_target_header_panel
		// 
		this.m_target_header_panel.Controls.Add(this.m_listview_header_label);
		this.m_target_header_panel.Dock = System.Windows.Forms.DockStyle.Top;
		this.m_target_header_panel.SetEndColor(System.Drawing.Color.LightSteelBlue);
		this.m_target_header_panel.Location = new System.Drawing.Point(0, 0);
		this.m_target_header_panel.Name = StringResolver.ResolveString(-924975188);
		this.m_target_header_panel.SetEdgeColor(System.Drawing.Color.LightSteelBlue);
		this.m_target_header_panel.SetEdgeVisible(false);
		this.m_target_header_panel.Size = new System.Drawing.Size(164, 32);
		this.m_target_header_panel.SetStartColor(System.Drawing.Color.White);
		this.m_target_header_panel.TabIndex = 1;
		// 
		// m_listview_header_label
		// 
		this.m_listview_header_label.BackColor = System.Drawing.Color.Transparent;
		this.m_listview_header_label.Location = new System.Drawing.Point(8, 8);
		this.m_listview_header_label.Name = StringResolver.ResolveString(-924975175);
		this.m_listview_header_label.Size = new System.Drawing.Size(88, 16);
		this.m_listview_header_label.TabIndex = 2;
		this.m_listview_header_label.Text = StringResolver.ResolveString(-924977375);
		this.m_listview_header_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// m_node_imagelist
		// 
		this.m_node_imagelist.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringResolver.ResolveString(-924994673))));
		this.m_node_imagelist.TransparentColor = System.Drawing.Color.Transparent;
		this.m_node_imagelist.Images.SetKeyName(0, StringResolver.ResolveString(-924975224));
		this.m_node_imagelist.Images.SetKeyName(1, StringResolver.ResolveString(-924978381));
		this.m_node_imagelist.Images.SetKeyName(2, StringResolver.ResolveString(-924978426));
		this.m_node_imagelist.Images.SetKeyName(3, StringResolver.ResolveString(-924978370));
		this.m_node_imagelist.Images.SetKeyName(4, StringResolver.ResolveString(-924995199));
		this.m_node_imagelist.Images.SetKeyName(5, StringResolver.ResolveString(-924994192));
		this.m_node_imagelist.Images.SetKeyName(6, StringResolver.ResolveString(-924995101));
		this.m_node_imagelist.Images.SetKeyName(7, StringResolver.ResolveString(-924995096));
		this.m_node_imagelist.Images.SetKeyName(8, StringResolver.ResolveString(-925001366));
		this.m_node_imagelist.Images.SetKeyName(9, StringResolver.ResolveString(-925001455));
		this.m_node_imagelist.Images.SetKeyName(10, StringResolver.ResolveString(-925001290));
		this.m_node_imagelist.Images.SetKeyName(11, StringResolver.ResolveString(-924977213));
		// 
		// m_node_context_menustrip
		// 
		this.m_node_context_menustrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.m_node_new_toolstripmenuitem,
        this.m_node_edit_toolstripmenuitem,
        this.m_node_delete_toolstripmenuitem,
        this.m_node_toolstripseparator,
        this.m_node_up_toolstripmenuitem,
        this.m_node_down_toolstripmenuitem});
		this.m_node_context_menustrip.Name = StringResolver.ResolveString(-924994807);
		this.m_node_context_menustrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
		this.m_node_context_menustrip.Size = new System.Drawing.Size(220, 120);
		// 
		// m_node_new_toolstripmenuitem
		// 
		this.m_node_new_toolstripmenuitem.Name = StringResolver.ResolveString(-924975208);
		this.m_node_new_toolstripmenuitem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
		this.m_node_new_toolstripmenuitem.Size = new System.Drawing.Size(219, 22);
		this.m_node_new_toolstripmenuitem.Text = StringResolver.ResolveString(-924975129);
		// 
		// m_node_edit_toolstripmenuitem
		// 
		this.m_node_edit_toolstripmenuitem.Name = StringResolver.ResolveString(-924975166);
		this.m_node_edit_toolstripmenuitem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
		this.m_node_edit_toolstripmenuitem.Size = new System.Drawing.Size(219, 22);
		this.m_node_edit_toolstripmenuitem.Text = StringResolver.ResolveString(-924975324);
		// 
		// m_node_delete_toolstripmenuitem
		// 
		this.m_node_delete_toolstripmenuitem.Name = StringResolver.ResolveString(-924975355);
		this.m_node_delete_toolstripmenuitem.ShortcutKeyDisplayString = StringResolver.ResolveString(-924991676);
		this.m_node_delete_toolstripmenuitem.Size = new System.Drawing.Size(219, 22);
		this.m_node_delete_toolstripmenuitem.Text = StringResolver.ResolveString(-924975251);
		// 
		// m_node_toolstripseparator
		// 
		this.m_node_toolstripseparator.Name = StringResolver.ResolveString(-924995334);
		this.m_node_toolstripseparator.Size = new System.Drawing.Size(216, 6);
		// 
		// m_node_up_toolstripmenuitem
		// 
		this.m_node_up_toolstripmenuitem.Name = StringResolver.ResolveString(-924975244);
		this.m_node_up_toolstripmenuitem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Up)));
		this.m_node_up_toolstripmenuitem.Size = new System.Drawing.Size(219, 22);
		this.m_node_up_toolstripmenuitem.Text = StringResolver.ResolveString(-924991843);
		// 
		// m_node_down_toolstripmenuitem
		// 
		this.m_node_down_toolstripmenuitem.Name = StringResolver.ResolveString(-924975296);
		this.m_node_down_toolstripmenuitem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down)));
		this.m_node_down_toolstripmenuitem.Size = new System.Drawing.Size(219, 22);
		this.m_node_down_toolstripmenuitem.Text = StringResolver.ResolveString(-924991749);
		// 
		// m_entry_header_panel
		// 
		this.m_entry_header_panel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringResolver.ResolveString(-924975442))));
		this.m_entry_header_panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.m_entry_header_panel.Controls.Add(this.m_first_tries_caption_label);
		this.m_entry_header_panel.Controls.Add(this.m_second_odds_label);
		this.m_entry_header_panel.Controls.Add(this.m_second_odds_caption_label);
		this.m_entry_header_panel.Controls.Add(this.m_first_tries_label);
		this.m_entry_header_panel.Controls.Add(this.m_second_tries_caption_label);
		this.m_entry_header_panel.Controls.Add(this.m_first_odds_label);
		this.m_entry_header_panel.Controls.Add(this.m_first_odds_caption_label);
		this.m_entry_header_panel.Controls.Add(this.m_name_label);
		this.m_entry_header_panel.Controls.Add(this.m_second_tries_label);
		this.m_entry_header_panel.Controls.Add(this.m_name_caption_label);
		this.m_entry_header_panel.Dock = System.Windows.Forms.DockStyle.Top;
		this.m_entry_header_panel.ForeColor = System.Drawing.SystemColors.WindowText;
		this.m_entry_header_panel.Location = new System.Drawing.Point(175, 0);
		this.m_entry_header_panel.Name = StringResolver.ResolveString(-924975474);
		this.m_entry_header_panel.Size = new System.Drawing.Size(606, 68);
		this.m_entry_header_panel.TabIndex = 2;
		// 
		// m_first_tries_caption_label
		// 
		this.m_first_tries_caption_label.BackColor = System.Drawing.Color.Transparent;
		this.m_first_tries_caption_label.Location = new System.Drawing.Point(213, 24);
		this.m_first_tries_caption_label.Name = StringResolver.ResolveString(-924975458);
		this.m_first_tries_caption_label.Size = new System.Drawing.Size(95, 19);
		this.m_first_tries_caption_label.TabIndex = 8;
		this.m_first_tries_caption_label.Text = StringResolver.ResolveString(-924975380);
		this.m_first_tries_caption_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// m_second_odds_label
		// 
		this.m_second_odds_label.BackColor = System.Drawing.Color.Transparent;
		this.m_second_odds_label.Location = new System.Drawing.Point(132, 44);
		this.m_second_odds_label.Name = StringResolver.ResolveString(-924975375);
		this.m_second_odds_label.Size = new System.Drawing.Size(72, 19);
		this.m_second_odds_label.TabIndex = 7;
		this.m_second_odds_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// m_second_odds_caption_label
		// 
		this.m_second_odds_caption_label.BackColor = System.Drawing.Color.Transparent;
		this.m_second_odds_caption_label.Location = new System.Drawing.Point(4, 44);
		this.m_second_odds_caption_label.Name = StringResolver.ResolveString(-924975393);
		this.m_second_odds_caption_label.Size = new System.Drawing.Size(128, 19);
		this.m_second_odds_caption_label.TabIndex = 6;
		this.m_second_odds_caption_label.Text = StringResolver.ResolveString(-924975571);
		this.m_second_odds_caption_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// m_first_tries_label
		// 
		this.m_first_tries_label.BackColor = System.Drawing.Color.Transparent;
		this.m_first_tries_label.Location = new System.Drawing.Point(308, 24);
		this.m_first_tries_label.Name = StringResolver.ResolveString(-924975568);
		this.m_first_tries_label.Size = new System.Drawing.Size(52, 19);
		this.m_first_tries_label.TabIndex = 9;
		this.m_first_tries_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// m_second_tries_caption_label
		// 
		this.m_second_tries_caption_label.BackColor = System.Drawing.Color.Transparent;
		this.m_second_tries_caption_label.Location = new System.Drawing.Point(213, 44);
		this.m_second_tries_caption_label.Name = StringResolver.ResolveString(-925005778);
		this.m_second_tries_caption_label.Size = new System.Drawing.Size(95, 19);
		this.m_second_tries_caption_label.TabIndex = 4;
		this.m_second_tries_caption_label.Text = StringResolver.ResolveString(-924975613);
		this.m_second_tries_caption_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// m_first_odds_label
		// 
		this.m_first_odds_label.BackColor = System.Drawing.Color.Transparent;
		this.m_first_odds_label.Location = new System.Drawing.Point(132, 24);
		this.m_first_odds_label.Name = StringResolver.ResolveString(-924975512);
		this.m_first_odds_label.Size = new System.Drawing.Size(72, 19);
		this.m_first_odds_label.TabIndex = 3;
		this.m_first_odds_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// m_first_odds_caption_label
		// 
		this.m_first_odds_caption_label.BackColor = System.Drawing.Color.Transparent;
		this.m_first_odds_caption_label.Location = new System.Drawing.Point(4, 24);
		this.m_first_odds_caption_label.Name = StringResolver.ResolveString(-925005813);
		this.m_first_odds_caption_label.Size = new System.Drawing.Size(128, 19);
		this.m_first_odds_caption_label.TabIndex = 2;
		this.m_first_odds_caption_label.Text = StringResolver.ResolveString(-924975498);
		this.m_first_odds_caption_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// m_name_label
		// 
		this.m_name_label.BackColor = System.Drawing.Color.Transparent;
		this.m_name_label.Location = new System.Drawing.Point(68, 4);
		this.m_name_label.Name = StringResolver.ResolveString(-924975531);
		this.m_name_label.Size = new System.Drawing.Size(436, 19);
		this.m_name_label.TabIndex = 1;
		this.m_name_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// m_second_tries_label
		// 
		this.m_second_tries_label.BackColor = System.Drawing.Color.Transparent;
		this.m_second_tries_label.Location = new System.Drawing.Point(308, 44);
		this.m_second_tries_label.Name = StringResolver.ResolveString(-924975701);
		this.m_second_tries_label.Size = new System.Drawing.Size(52, 19);
		this.m_second_tries_label.TabIndex = 5;
		this.m_second_tries_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// m_name_caption_label
		// 
		this.m_name_caption_label.BackColor = System.Drawing.Color.Transparent;
		this.m_name_caption_label.Location = new System.Drawing.Point(4, 4);
		this.m_name_caption_label.Name = StringResolver.ResolveString(-925005576);
		this.m_name_caption_label.Size = new System.Drawing.Size(64, 19);
		this.m_name_caption_label.TabIndex = 0;
		this.m_name_caption_label.Text = StringResolver.ResolveString(-924975689);
		this.m_name_caption_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// m_target_operate_context_menustrip
		// 
		this.m_target_operate_context_menustrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.m_operate_copy_toolstripmenuitem,
        this.m_operate_save_toolstripmenuitem,
        this.m_operate_toolstripseparator,
        this.m_operate_print_toolstripmenuitem,
        this.m_operate_print_setting_toolstripmenuitem});
		this.m_target_operate_context_menustrip.Name = StringResolver.ResolveString(-924994807);
		this.m_target_operate_context_menustrip.Size = new System.Drawing.Size(197, 98);
		// 
		// m_operate_copy_toolstripmenuitem
		// 
		this.m_operate_copy_toolstripmenuitem.Name = StringResolver.ResolveString(-924978007);
		this.m_operate_copy_toolstripmenuitem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
		this.m_operate_copy_toolstripmenuitem.Size = new System.Drawing.Size(196, 22);
		this.m_operate_copy_toolstripmenuitem.Text = StringResolver.ResolveString(-924977986);
		// 
		// m_operate_save_toolstripmenuitem
		// 
		this.m_operate_save_toolstripmenuitem.Name = StringResolver.ResolveString(-924978019);
		this.m_operate_save_toolstripmenuitem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
		this.m_operate_save_toolstripmenuitem.Size = new System.Drawing.Size(196, 22);
		this.m_operate_save_toolstripmenuitem.Text = StringResolver.ResolveString(-924978030);
		// 
		// m_operate_toolstripseparator
		// 
		this.m_operate_toolstripseparator.Name = StringResolver.ResolveString(-924977971);
		this.m_operate_toolstripseparator.Size = new System.Drawing.Size(193, 6);
		// 
		// m_operate_print_toolstripmenuitem
		// 
		this.m_operate_print_toolstripmenuitem.Name = StringResolver.ResolveString(-924977961);
		this.m_operate_print_toolstripmenuitem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
		this.m_operate_print_toolstripmenuitem.Size = new System.Drawing.Size(196, 22);
		this.m_operate_print_toolstripmenuitem.Text = StringResolver.ResolveString(-925001234);
		// 
		// m_operate_print_setting_toolstripmenuitem
		// 
		this.m_operate_print_setting_toolstripmenuitem.Name = StringResolver.ResolveString(-924978116);
		this.m_operate_print_setting_toolstripmenuitem.Size = new System.Drawing.Size(196, 22);
		this.m_operate_print_setting_toolstripmenuitem.Text = StringResolver.ResolveString(-924978166);
		// 
		// m_target_treeview
		// 
		this.m_target_treeview.Dock = System.Windows.Forms.DockStyle.Left;
		this.m_target_treeview.HideSelection = false;
		this.m_target_treeview.LabelEdit = true;
		this.m_target_treeview.Location = new System.Drawing.Point(0, 0);
		this.m_target_treeview.Name = StringResolver.ResolveString(-924975744);
		this.m_target_treeview.ShowLines = false;
		this.m_target_treeview.ShowRootLines = false;
		this.m_target_treeview.Size = new System.Drawing.Size(172, 430);
		this.m_target_treeview.TabIndex = 0;
		// 
		// m_graph_toolTip
		// 
		this.m_graph_toolTip.AutoPopDelay = 5000;
		this.m_graph_toolTip.InitialDelay = 500;
		this.m_graph_toolTip.ReshowDelay = 100;
		// 
		// InterestControl
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.m_main_panel);
		this.Controls.Add(this.m_entry_header_panel);
		this.Controls.Add(this.m_target_treeview_splitter);
		this.Controls.Add(this.m_target_treeview);
		this.Name = StringResolver.ResolveString(-924975725);
		this.Size = new System.Drawing.Size(781, 430);
		this.m_main_panel.ResumeLayout(false);
		this.m_display_panel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.m_chart_chart)).EndInit();
		this.m_rates_panel.ResumeLayout(false);
		this.m_rates_panel.PerformLayout();
		this.m_target_listview_left_panel.ResumeLayout(false);
		this.m_target_header_panel.ResumeLayout(false);
		this.m_node_context_menustrip.ResumeLayout(false);
		this.m_entry_header_panel.ResumeLayout(false);
		this.m_target_operate_context_menustrip.ResumeLayout(false);
		this.ResumeLayout(false);

	}

	#endregion

	// ▼▼▼フィールド

	//φツリービュー、リストビューの幅.
	//
	private int m_tree_width;
	/// <summary>
	/// These cached widths are refreshed from the controls whenever a getter runs and are applied
	/// to the controls by the setters.
	/// </summary>
	private int m_list_width;

	//φ累積で計算するかどうか.
	//
	private bool m_is_cumulative;

	//φ精度.
	//
	private int m_precision;

	//φ期間数.
	//
	private int m_periods;

	//φグラフの色.
	//
	private Color m_chart_back_secondary_color;
	private Color m_area_back_secondary_color;
	private Color m_series_color;

	//φ素材データテーブル.
	//
	private DataTable m_source_table;

	//φ選択値.
	//
	private string m_saved_selected_key;

	//φ選択変更時、選択解除時のイベント.
	//
	private EventHandler m_selected_changed;
	/// <summary>
	/// InvokeEventSelectedChanged raises these: m_selected_changed when a node is selected,
	/// m_selected_changed_none when none is. They are changed only through the compare-exchange
	/// loops in the Add and Remove methods.
	/// </summary>
	private EventHandler m_selected_changed_none;

	//φ制御用フラグ.
	//
	private bool m_f_program_node_selected;
	/// <summary>
	/// m_f_program_node_selected is true only while MoveEntryUp or MoveEntryDown repositions a
	/// node. m_f_editing_enabled, true by default, gates EditEntry and the Edit and New menu items.
	/// </summary>
	private bool m_f_editing_enabled;

	//φ部品.
	//
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Splitter m_target_treeview_splitter;
	/// <summary>
	/// The tree holds one flat level of nodes, one per table row, each tagged with its DataRow and
	/// showing the enabled or disabled image.
	/// </summary>
	private RightClickTreeView m_target_treeview;
	private System.Windows.Forms.Panel m_main_panel;
	private System.Windows.Forms.Panel m_rates_panel;
	private System.Windows.Forms.Splitter m_target_listview_splitter;
	/// <summary>
	/// The list view shows the three schedule columns. AddRow, AutoResize and SetMinimumWidth are
	/// members of this list view type.
	/// </summary>
	private ResultListView m_target_listview;
	private System.Windows.Forms.Panel m_entry_header_panel;
	private BorderPanel m_display_panel;
	/// <summary>
	/// The chart is bound to the display table returned by DisplayScheduleTable, or to an empty
	/// table when details are cleared.
	/// </summary>
	private ChartWithMenu m_chart_chart;
	private System.Windows.Forms.ColumnHeader m_streak_header;
	private System.Windows.Forms.ColumnHeader m_rate_header;
	private System.Windows.Forms.ColumnHeader m_inverse_header;
	private System.Windows.Forms.ImageList m_node_imagelist;
	private System.Windows.Forms.Label m_first_rate_caption_label;
	private System.Windows.Forms.Label m_first_inverse_caption_label;
	private System.Windows.Forms.Label m_second_rate_caption_label;
	private System.Windows.Forms.TextBox m_first_inverse_textbox;
	private System.Windows.Forms.TextBox m_second_rate_textbox;
	private System.Windows.Forms.TextBox m_first_rate_textbox;
	private System.Windows.Forms.Label m_first_inverse_unit_label;
	private System.Windows.Forms.Label m_second_rate_unit_label;
	private System.Windows.Forms.Label m_first_rate_unit_label;
	private System.Windows.Forms.Label m_second_tries_label;
	private System.Windows.Forms.Label m_second_tries_caption_label;
	private System.Windows.Forms.Label m_first_odds_label;
	private System.Windows.Forms.Label m_first_odds_caption_label;
	private System.Windows.Forms.Label m_name_label;
	private System.Windows.Forms.Label m_name_caption_label;
	private System.Windows.Forms.ContextMenuStrip m_node_context_menustrip;
	private System.Windows.Forms.ToolStripMenuItem m_node_new_toolstripmenuitem;
	private System.Windows.Forms.ToolStripMenuItem m_node_edit_toolstripmenuitem;
	private System.Windows.Forms.ToolStripMenuItem m_node_delete_toolstripmenuitem;
	private System.Windows.Forms.ToolStripSeparator m_node_toolstripseparator;
	private System.Windows.Forms.ToolStripMenuItem m_node_up_toolstripmenuitem;
	private System.Windows.Forms.ToolStripMenuItem m_node_down_toolstripmenuitem;
	private System.Windows.Forms.ContextMenuStrip m_target_operate_context_menustrip;
	private System.Windows.Forms.ToolStripMenuItem m_operate_copy_toolstripmenuitem;
	private System.Windows.Forms.ToolStripMenuItem m_operate_save_toolstripmenuitem;
	private System.Windows.Forms.ToolStripSeparator m_operate_toolstripseparator;
	private System.Windows.Forms.ToolStripMenuItem m_operate_print_toolstripmenuitem;
	private System.Windows.Forms.ToolStripMenuItem m_operate_print_setting_toolstripmenuitem;
	private DelayedToolTip m_graph_toolTip;
	private System.Windows.Forms.Label m_first_tries_caption_label;
	private System.Windows.Forms.Label m_second_odds_label;
	private System.Windows.Forms.Label m_second_odds_caption_label;
	private System.Windows.Forms.Label m_first_tries_label;
	private System.Windows.Forms.Label m_second_inverse_unit_label;
	private System.Windows.Forms.TextBox m_second_inverse_textbox;
	private System.Windows.Forms.Label m_second_inverse_caption_label;
	private System.Windows.Forms.Label m_second_stage_label;
	private System.Windows.Forms.Label m_first_stage_label;
	private System.Windows.Forms.Panel m_target_listview_left_panel;
	private HeaderPanel m_target_header_panel;
	private System.Windows.Forms.Label m_listview_header_label;

	// ▲▲▲フィールド
}
