/*
 * Shows calculated results in a checkable list and exports them. InitializeTable reads the enabled
 * rows of the source table in order, turns four numeric cells per row into two rates and two
 * inverse values through the calculator, and adds one five-column list row for each. Toolbar
 * buttons and context menu items share the same click handlers, and each handler runs its action
 * under a wait cursor and reports any exception. Copy, save and print first ask
 * _ContainsCheckedItem whether any row is checked, and when none is they go on only if the user
 * confirms. The source table and calculator must be set before ReloadItems fills the list.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;

public sealed class ResultListForm : StatusBarForm
{
	// Constructor
	public ResultListForm()
		: base()
	{
		this.InitializeComponent();
		// This runs after InitializeComponent, so it replaces the Text that the designer code
		// assigns.
		this.Text           = StringResolver.ResolveString(-924977162);
		ShowIcon            = false;
		this.uToolStrip.RenderMode = ToolStripRenderMode.System;
		this.uContextMenuStrip.RenderMode = ToolStripRenderMode.System;
		this.uListViewEx.ContextMenuStrip = this.uContextMenuStrip;
		this.uListViewEx.Dock             = DockStyle.Fill;
		// These checkboxes decide which rows the copy, save and print actions treat as checked.
		this.uListViewEx.CheckBoxes       =true;
		// Each menu item and its toolbar button share one handler; check-all and uncheck-all exist
		// only in the context menu.
		this.uToolStripMenuItemCopy.Click += new EventHandler(this.uToolStripMenuItemCopy_Click);
		this.uToolStripMenuItemSave.Click += new EventHandler(this.uToolStripMenuItemSave_Click);
		this.uToolStripMenuItemPrint.Click += new EventHandler(this.uToolStripMenuItemPrint_Click);
		this.uToolStripMenuItemPrintSettings.Click += new EventHandler(this.uToolStripMenuItemPrintSettings_Click);
		this.uToolStripMenuItemReload.Click += new EventHandler(this.uToolStripMenuItemReload_Click);
		this.uToolStripMenuItemCheckAll.Click += new EventHandler(this.uToolStripMenuItemCheckAll_Click);
		this.uToolStripMenuItemUncheckAll.Click += new EventHandler(this.uToolStripMenuItemUncheckAll_Click);
		this.uToolStripButtonCopy.Click += new EventHandler(this.uToolStripMenuItemCopy_Click);
		this.uToolStripButtonSave.Click += new EventHandler(this.uToolStripMenuItemSave_Click);
		this.uToolStripButtonPrint.Click += new EventHandler(this.uToolStripMenuItemPrint_Click);
		this.uToolStripButtonPrintSettings.Click += new EventHandler(this.uToolStripMenuItemPrintSettings_Click);
		this.uToolStripButtonReload.Click += new EventHandler(this.uToolStripMenuItemReload_Click);
		this.Load += new EventHandler(this._Load);
		this.FormClosing += new FormClosingEventHandler(this._FormClosing);
	}
	
	// Private Member Variables
	private DataTable dataTable;
	private InterestControl calculator;
	
	// Accessors
	internal DataTable GetSourceTable() { return this.dataTable; }
	/// <summary>
	/// Stores the table that InitializeTable reads; the list is not refreshed until ReloadItems
	/// runs.
	/// </summary>
	internal void SetSourceTable(DataTable value) { this.dataTable = value; }
	internal InterestControl GetCalculator() { return this.calculator; }
	/// <summary>
	/// The calculator is called for every listed row, so it must be set before ReloadItems whenever
	/// any row passes the filter.
	/// </summary>
	internal void SetCalculator(InterestControl value) { this.calculator = value; }
	
	// Event Handlers
	private void _Load(object sender, EventArgs e)
	{
		if (this.DesignMode) { return; }
		try
		{
			// Images are looked up by key, so each key here must match a name given with
			// SetKeyName in InitializeComponent. The menu items reuse the toolbar keys.
			this.uToolStripButtonCopy.Image = this.uImageListLarge.Images[StringResolver.ResolveString(-925001455)];
			this.uToolStripButtonSave.Image = this.uImageListLarge.Images[StringResolver.ResolveString(-925001366)];
			this.uToolStripButtonPrint.Image = this.uImageListLarge.Images[StringResolver.ResolveString(-925001290)];
			this.uToolStripButtonPrintSettings.Image = this.uImageListLarge.Images[StringResolver.ResolveString(-924977213)];
			this.uToolStripButtonReload.Image = this.uImageListLarge.Images[StringResolver.ResolveString(-924977363)];
			this.uToolStripMenuItemCopy.Image    = this.uImageListLarge.Images[StringResolver.ResolveString(-925001455)];
			this.uToolStripMenuItemSave.Image   = this.uImageListLarge.Images[StringResolver.ResolveString(-925001366)];
			this.uToolStripMenuItemPrint.Image   = this.uImageListLarge.Images[StringResolver.ResolveString(-925001290)];
			this.uToolStripMenuItemPrintSettings.Image   = this.uImageListLarge.Images[StringResolver.ResolveString(-924977213)];
			this.uToolStripMenuItemReload.Image   = this.uImageListLarge.Images[StringResolver.ResolveString(-924977363)];
			this.uToolStripMenuItemCheckAll.Image = this.uImageListLarge.Images[StringResolver.ResolveString(-925005390)];
			this.uToolStripMenuItemUncheckAll.Image = this.uImageListLarge.Images[StringResolver.ResolveString(-925005440)];
		}
		catch (Exception ex)
		{
			ErrorReporter.ShowError(this, ex);
		}
	}
	
	// ユーザーが閉じたときは破棄せずに隠す (メイン画面が同じインスタンスを再表示する)
	private void _FormClosing(object sender, FormClosingEventArgs e)
	{
		// Other close reasons, such as application exit, are not cancelled, and the form closes
		// normally.
		if (e.CloseReason != CloseReason.UserClosing) { return; }
		e.Cancel = true;
		this.Hide();
	}
	
	// Eventhandlers
	private void uToolStripMenuItemCopy_Click(object sender, EventArgs e)
	{
		// The finally block restores the default cursor even when the action throws or returns
		// early; the other handlers follow the same pattern.
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.Copy();
		}
		catch (Exception ex)
		{
			ErrorReporter.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}
	private void uToolStripMenuItemSave_Click(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.TsvSave();
		}
		catch (Exception ex)
		{
			ErrorReporter.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}
	private void uToolStripMenuItemPrint_Click(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.Print();
		}
		catch (Exception ex)
		{
			ErrorReporter.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}
	private void uToolStripMenuItemPrintSettings_Click(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.PrintFontColor();
		}
		catch (Exception ex)
		{
			ErrorReporter.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}
	private void uToolStripMenuItemReload_Click(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.ReloadItems();
		}
		catch (Exception ex)
		{
			ErrorReporter.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}
	private void uToolStripMenuItemCheckAll_Click(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.uListViewEx.CheckAll(true);
		}
		catch (Exception ex)
		{
			ErrorReporter.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}
	private void uToolStripMenuItemUncheckAll_Click(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.uListViewEx.CheckAll(false);
		}
		catch (Exception ex)
		{
			ErrorReporter.ShowError(this, ex);
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}
	
	// Private Method
	private void InitializeTable()
	{
		// With no source table, the list is left as it was rather than cleared.
		if (this.dataTable == null) { return; }
		try
		{
			// BeginUpdate is matched by EndUpdate in the finally block. If the calculator throws,
			// drawing is still re-enabled before the exception reaches the caller.
			this.uListViewEx.BeginUpdate();
			this.uListViewEx.Items.Clear();
			this.uListViewEx.Columns.Clear();
			
			// ﾍｯﾀﾞﾃｷｽﾄ編集
			this.uListViewEx.Columns.Add(StringResolver.ResolveString(-924991931));
			ColumnHeader firstRateHeader = this.uListViewEx.Columns.Add(StringResolver.ResolveString(-924977375));
			ColumnHeader firstInverseHeader = this.uListViewEx.Columns.Add(StringResolver.ResolveString(-924977358));
			ColumnHeader secondRateHeader = this.uListViewEx.Columns.Add(StringResolver.ResolveString(-924977381));
			ColumnHeader secondInverseHeader = this.uListViewEx.Columns.Add(StringResolver.ResolveString(-924977312));
			firstRateHeader.TextAlign    = HorizontalAlignment.Right;
			firstInverseHeader.TextAlign    = HorizontalAlignment.Right;
			secondRateHeader.TextAlign    = HorizontalAlignment.Right;
			secondInverseHeader.TextAlign    = HorizontalAlignment.Right;
			
			// 編集
			string filter = ColumnNames.Enabled + StringResolver.ResolveString(-924977339);
			string sort   = ColumnNames.Order;
			foreach (DataRow row in this.dataTable.Select(filter, sort))
			{
				// Decimal型に変換
				decimal? firstOdds = null;
				decimal? firstTries = null;
				decimal? secondOdds = null;
				decimal? secondTries = null;
				// A DBNull or non-numeric cell makes Convert.ToDecimal throw, and the empty catch
				// leaves that value null for ComputeRates.
				try { firstOdds = Convert.ToDecimal(row[ColumnNames.FirstOdds]); } catch { }
				try { firstTries = Convert.ToDecimal(row[ColumnNames.FirstTries]); } catch { }
				try { secondOdds = Convert.ToDecimal(row[ColumnNames.SecondOdds]); } catch { }
				try { secondTries = Convert.ToDecimal(row[ColumnNames.SecondTries]); } catch { }
				string name       = row[ColumnNames.Name].ToString();
				string firstRate      = string.Empty;
				string secondRate      = string.Empty;
				string firstInverse      = string.Empty;
				string secondInverse      = string.Empty;
				this.calculator.ComputeRates(firstOdds, firstTries, secondOdds, secondTries, out firstRate, out secondRate, out firstInverse, out secondInverse);
				// Suffixes are added only to non-empty results, so a value the calculator leaves
				// blank stays blank in the list.
				if (0 < firstRate.Length) { firstRate += StringResolver.ResolveString(-924992593); }
				if (0 < secondRate.Length) { secondRate += StringResolver.ResolveString(-924992593); }
				if (0 < firstInverse.Length) { firstInverse += StringResolver.ResolveString(-924977320); }
				if (0 < secondInverse.Length) { secondInverse += StringResolver.ResolveString(-924977320); }
				// ComputeRates returns both rates before both inverses, but the list order is
				// rate, inverse, rate, inverse, to match the headers added above.
				this.uListViewEx.AddRow(false, name, firstRate, firstInverse, secondRate, secondInverse);	// Listにだけ設定
			}
			
			// 1項目目自動幅調整！！
			this.ResizeListColumns();
		}
		finally
		{
			// The status panel is hidden after both success and failure.
			this.GetStatusPanel().Visible = false;
			this.uListViewEx.EndUpdate();
		}
	}
	
	// 魔法の関数
	private void ResizeListColumns()
	{
		// 自動幅調整の為に、末尾に列を追加(・｀ω´・)ｹｹｹ(犬も歩けば棒にあたる精神)
		ColumnHeader newColumn = this.uListViewEx.Columns.Add(string.Empty);
		
		// 自動的に幅を調整しちゃう！
		this.uListViewEx.AutoResize();
		
		// 不必要になった列を削除する
		this.uListViewEx.Columns.Remove(newColumn);
	}
	
	// 選択があるか確認
	private bool _ContainsCheckedItem(out bool check)
	{
		// Returns false only when nothing is checked and the user cancels the confirmation. check
		// is true only when at least one item is checked, so a confirmed run continues with check
		// false.
		check = false;
		if (0 < this.uListViewEx.CheckedItems.Count)
		{
			check = true;
		}
		else
		{
			string message = string.Empty;
			message += StringResolver.ResolveString(-924977491);
			message += StringResolver.ResolveString(-924977428);
			if (DialogResult.Cancel == ErrorReporter.ConfirmMessage(this, message)) { return false; }
		}
		return true;
	}
	// クリップボードコピー
	private void Copy()
	{
		bool check = false;
		if (!this._ContainsCheckedItem(out check)) { return; }
		string text = ErrorReporter.ListViewToText(this.uListViewEx, true, check);
		Clipboard.SetText(text);
		ErrorReporter.ShowInfo(this, StringResolver.ResolveString(-924977447));
	}
	// TSVボタン
	private void TsvSave()
	{
		bool check = false;
		if (!this._ContainsCheckedItem(out check)) { return; }
		SaveFileDialog sfd = new SaveFileDialog();
		sfd.Title       = AppConstants.SaveAsDialogTitle;
		sfd.Filter      = AppConstants.TsvFileFilter;
		// The dialog is disposed on both the cancel path and the accept path, before the text is
		// built.
		if (DialogResult.Cancel == sfd.ShowDialog(this)) { sfd.Dispose(); return; }
		string path = sfd.FileName;
		sfd.Dispose();
		string text = ErrorReporter.ListViewToText(this.uListViewEx, true, check);
		try
		{
			// Code page 932 is Shift_JIS. A failed write is shown as a message and not rethrown,
			// so the click handler's error report is not reached.
			System.IO.File.WriteAllText(path, text, Encoding.GetEncoding(932));
		}
		catch
		{
			ErrorReporter.ShowError(this, StringResolver.ResolveString(-924977610));
		}
	}
	// 印刷
	private void Print()
	{
		bool check = false;
		if (!this._ContainsCheckedItem(out check)) { return; }
		// Prints with the form's font and silver text, without asking for settings.
		this.PrintFontColor(check, this.Font, Color.Silver);
	}
	// フォント色選択印刷
	private void PrintFontColor()
	{
		bool check = false;
		if (!this._ContainsCheckedItem(out check)) { return; }
		Font font      = this.Font;
		Color color     = Color.Silver;
		SettingsForm form = new SettingsForm();
		try
		{
			form.SetSelectedFont(font);
			form.SetSelectedColor(color);
			// Returning on cancel still runs the finally block, so the dialog is disposed and
			// nothing is printed.
			if (DialogResult.Cancel == form.ShowDialog(this)) { return; }
			font = form.GetSelectedFont();
			color = form.GetSelectedColor();
		}
		finally
		{
			form.Dispose();
		}
		this.PrintFontColor(check, font, color);
	}
	
	// 印刷
	private void PrintFontColor(bool check, Font font, Color color)
	{
		DataTable datatable = null;
		if (check)
		{
			// When items are checked, the table is built through the three-argument overload, and
			// rows below counts the checked items to match; otherwise all items are used.
			datatable = ErrorReporter.ListViewToTable(this.uListViewEx, true, true);
		}
		else
		{
			datatable = ErrorReporter.ListViewToTable(this.uListViewEx);
		}
		// cols depends on ResizeListColumns having removed its temporary column, so only the five
		// real columns are counted.
		int cols = this.uListViewEx.Columns.Count;
		int rows = check ? this.uListViewEx.CheckedItems.Count : this.uListViewEx.Items.Count;
		
		// 列の整列位置
		ArrayList array = new ArrayList();
		// Maps each list column's alignment to the print alignment; any other value keeps Left.
		for (int j = 0; j < cols; j++)
		{
			TextAlignment alignType = TextAlignment.Left;
			ColumnHeader column = this.uListViewEx.Columns[j];
			switch (column.TextAlign)
			{
				case HorizontalAlignment.Left:
					alignType = TextAlignment.Left;
					break;
				case HorizontalAlignment.Center:
					alignType = TextAlignment.Center;
					break;
				case HorizontalAlignment.Right:
					alignType = TextAlignment.Right;
					break;
			}
			array.Add(alignType);
		}
		TextAlignment[] halign = (TextAlignment[])array.ToArray(typeof(TextAlignment));
		// セルの色
		rows ++;
		Color[,] colors = new Color[rows, cols];
		for (int r = 1; r < rows; r++)
		{
			ListViewItem lvi = check ? this.uListViewEx.CheckedItems[r - 1] : this.uListViewEx.Items[r - 1];
			for (int j = 0; j < cols; j++)
			{
				colors[r, j] = lvi.SubItems[j].ForeColor;
			}
		}
		this.Print(datatable, halign, colors, font, color);
	}
	
	// ドキュメント印刷
	private void Print(DataTable dataTable, TextAlignment[] halign, Color[,] colors, Font font, Color textColor)
	{
		// The preview is shown modally and disposed in finally once it closes. The body and header
		// share the chosen font, and the title is the form's Text.
		TablePrintPreviewForm preview = new TablePrintPreviewForm();
		try
		{
			preview.SetLineMode(true);
			preview.SetDataTable(dataTable);
			preview.SetAlignments(halign);
			preview.SetColors(colors);
			preview.SetPaperKind(PaperKind.A4);
			preview.SetLandscape(true);
			preview.SetTextColor(textColor);
			preview.SetLineColor(Color.DimGray);
			preview.SetTitleVisible(true);
			preview.SetTitle(this.Text);
			preview.SetBodyFont(font);
			preview.SetMargins(new Margins(AppConstants.PrintMargin, AppConstants.PrintMargin, AppConstants.PrintMargin, AppConstants.PrintMargin));
			preview.SetHeaderFont(font);
			preview.SetTitleScale(2f);
			preview.StartPosition = FormStartPosition.CenterScreen;
			preview.ShowDialog(this);
		}
		finally
		{
			preview.Dispose();
		}
	}
	
	// 再ロード
	internal void ReloadItems()
	{
		// Exceptions from InitializeTable propagate to the caller; the reload click handler
		// reports them.
		this.InitializeTable();
	}
	
	// Protected Method
	protected override void Dispose(bool disposing)
	{
		// components owns the context menu and the image list, which are created with it; the
		// other controls are left to base.Dispose.
		if (disposing && (this.components != null))
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	
	#region Windows Form Designer generated code
	
	/// <summary>
	/// This container is passed to the context menu and image list constructors so that Dispose can
	/// release them.
	/// </summary>
	private IContainer components = null;
	private ResultListView uListViewEx;
	private ToolStrip uToolStrip;
	private ToolStripSeparator toolStripSeparator;
	private ToolStripButton uToolStripButtonCopy;
	private ToolStripButton uToolStripButtonSave;
	private ToolStripSeparator toolStripSeparator1;
	private ToolStripButton uToolStripButtonPrint;
	private ContextMenuStrip uContextMenuStrip;
	private ToolStripMenuItem uToolStripMenuItemCopy;
	private ToolStripMenuItem uToolStripMenuItemSave;
	private ToolStripSeparator toolStripSeparator2;
	private ToolStripMenuItem uToolStripMenuItemPrint;
	private ToolStripMenuItem uToolStripMenuItemPrintSettings;
	/// <summary>
	/// Holds the toolbar and menu images, keyed by the names set in InitializeComponent and read by
	/// key in _Load.
	/// </summary>
	private ImageList uImageListLarge;
	private ToolStripButton uToolStripButtonPrintSettings;
	private ToolStripSeparator toolStripSeparator3;
	private ToolStripButton uToolStripButtonReload;
	private ToolStripSeparator toolStripSeparator4;
	private ToolStripMenuItem uToolStripMenuItemReload;
	private ToolStripSeparator toolStripSeparator5;
	private ToolStripMenuItem uToolStripMenuItemCheckAll;
	private ToolStripMenuItem uToolStripMenuItemUncheckAll;
	
	/// <summary>
	/// The tool strip and the context menu hold the same actions, and the image list is loaded from
	/// the form's resources. The child order puts the list view at index 0, so its Fill dock, set
	/// in the constructor, takes the area the tool strip leaves.
	/// </summary>
	private void InitializeComponent()
	{
		this.components                = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(ResultListForm));
		this.uListViewEx               = new ResultListView();
		this.uToolStrip                = new ToolStrip();
		this.toolStripSeparator        = new ToolStripSeparator();
		this.uToolStripButtonCopy         = new ToolStripButton();
		this.uToolStripButtonSave         = new ToolStripButton();
		this.toolStripSeparator1       = new ToolStripSeparator();
		this.uToolStripButtonPrint         = new ToolStripButton();
		this.uToolStripButtonPrintSettings         = new ToolStripButton();
		this.toolStripSeparator3       = new ToolStripSeparator();
		this.uToolStripButtonReload         = new ToolStripButton();
		this.uContextMenuStrip         = new ContextMenuStrip(this.components);
		this.uToolStripMenuItemCopy  = new ToolStripMenuItem();
		this.uToolStripMenuItemSave = new ToolStripMenuItem();
		this.toolStripSeparator2       = new ToolStripSeparator();
		this.uToolStripMenuItemPrint = new ToolStripMenuItem();
		this.uToolStripMenuItemPrintSettings = new ToolStripMenuItem();
		this.toolStripSeparator4       = new ToolStripSeparator();
		this.uToolStripMenuItemReload = new ToolStripMenuItem();
		this.toolStripSeparator5       = new ToolStripSeparator();
		this.uToolStripMenuItemCheckAll    = new ToolStripMenuItem();
		this.uToolStripMenuItemUncheckAll  = new ToolStripMenuItem();
		this.uImageListLarge           = new ImageList(this.components);
		this.uToolStrip.SuspendLayout();
		this.uContextMenuStrip.SuspendLayout();
		this.SuspendLayout();
		// 
		// uListViewEx
		// 
		this.uListViewEx.FullRowSelect                = true;
		this.uListViewEx.HeaderStyle                  = ColumnHeaderStyle.Nonclickable;
		this.uListViewEx.HideSelection                = false;
		this.uListViewEx.Location                     = new Point(4, 32);
		this.uListViewEx.SetMinimumWidth(70);
		this.uListViewEx.MultiSelect                  = false;
		this.uListViewEx.Name                         = StringResolver.ResolveString(-924977553);
		this.uListViewEx.Size                         = new Size(280, 204);
		this.uListViewEx.TabIndex                     = 1;
		this.uListViewEx.UseCompatibleStateImageBehavior = false;
		this.uListViewEx.View                         = View.Details;
		// 
		// uToolStrip
		// 
		this.uToolStrip.GripStyle                     = ToolStripGripStyle.Hidden;
		this.uToolStrip.Items.AddRange(new ToolStripItem[] {
			this.toolStripSeparator,
			this.uToolStripButtonCopy,
			this.uToolStripButtonSave,
			this.toolStripSeparator1,
			this.uToolStripButtonPrint,
			this.uToolStripButtonPrintSettings,
			this.toolStripSeparator3,
			this.uToolStripButtonReload});
		this.uToolStrip.Location                      = new Point(0, 0);
		this.uToolStrip.Name                          = StringResolver.ResolveString(-924995277);
		this.uToolStrip.RenderMode                    = ToolStripRenderMode.System;
		this.uToolStrip.Size                          = new Size(292, 25);
		this.uToolStrip.TabIndex                      = 11;
		this.uToolStrip.Text                          = StringResolver.ResolveString(-924992716);
		// 
		// toolStripSeparator
		// 
		this.toolStripSeparator.Name                  = StringResolver.ResolveString(-924995334);
		this.toolStripSeparator.Size                  = new Size(6, 25);
		// 
		// uToolStripButtonCopy
		// 
		this.uToolStripButtonCopy.DisplayStyle           = ToolStripItemDisplayStyle.Image;
		this.uToolStripButtonCopy.Image                  = ((Image)(resources.GetObject(StringResolver.ResolveString(-924977542))));
		this.uToolStripButtonCopy.ImageTransparentColor  = Color.Magenta;
		this.uToolStripButtonCopy.Name                   = StringResolver.ResolveString(-924977599);
		this.uToolStripButtonCopy.Size                   = new Size(23, 22);
		this.uToolStripButtonCopy.Text                   = StringResolver.ResolveString(-924977578);
		// 
		// uToolStripButtonSave
		// 
		this.uToolStripButtonSave.DisplayStyle           = ToolStripItemDisplayStyle.Image;
		this.uToolStripButtonSave.Image                  = ((Image)(resources.GetObject(StringResolver.ResolveString(-924977731))));
		this.uToolStripButtonSave.ImageTransparentColor  = Color.Magenta;
		this.uToolStripButtonSave.Name                   = StringResolver.ResolveString(-924977784);
		this.uToolStripButtonSave.Size                   = new Size(23, 22);
		this.uToolStripButtonSave.Text                   = StringResolver.ResolveString(-924977767);
		// 
		// toolStripSeparator1
		// 
		this.toolStripSeparator1.Name                 = StringResolver.ResolveString(-924977686);
		this.toolStripSeparator1.Size                 = new Size(6, 25);
		// 
		// uToolStripButtonPrint
		// 
		this.uToolStripButtonPrint.DisplayStyle           = ToolStripItemDisplayStyle.Image;
		this.uToolStripButtonPrint.Image                  = ((Image)(resources.GetObject(StringResolver.ResolveString(-924977716))));
		this.uToolStripButtonPrint.ImageTransparentColor  = Color.Magenta;
		this.uToolStripButtonPrint.Name                   = StringResolver.ResolveString(-924977709);
		this.uToolStripButtonPrint.Size                   = new Size(23, 22);
		this.uToolStripButtonPrint.Text                   = StringResolver.ResolveString(-924998098);
		// 
		// uToolStripButtonPrintSettings
		// 
		this.uToolStripButtonPrintSettings.DisplayStyle           = ToolStripItemDisplayStyle.Image;
		this.uToolStripButtonPrintSettings.Image                  = ((Image)(resources.GetObject(StringResolver.ResolveString(-924977864))));
		this.uToolStripButtonPrintSettings.ImageTransparentColor  = Color.Magenta;
		this.uToolStripButtonPrintSettings.Name                   = StringResolver.ResolveString(-924977892);
		this.uToolStripButtonPrintSettings.Size                   = new Size(23, 22);
		this.uToolStripButtonPrintSettings.Text                   = StringResolver.ResolveString(-925000942);
		// 
		// toolStripSeparator3
		// 
		this.toolStripSeparator3.Name                 = StringResolver.ResolveString(-924995458);
		this.toolStripSeparator3.Size                 = new Size(6, 25);
		// 
		// uToolStripButtonReload
		// 
		this.uToolStripButtonReload.DisplayStyle           = ToolStripItemDisplayStyle.Image;
		this.uToolStripButtonReload.Image                  = ((Image)(resources.GetObject(StringResolver.ResolveString(-924977814))));
		this.uToolStripButtonReload.ImageTransparentColor  = Color.Magenta;
		this.uToolStripButtonReload.Name                   = StringResolver.ResolveString(-924977808);
		this.uToolStripButtonReload.Size                   = new Size(23, 22);
		this.uToolStripButtonReload.Text                   = StringResolver.ResolveString(-924977856);
		// 
		// uContextMenuStrip
		// 
		this.uContextMenuStrip.Items.AddRange(new ToolStripItem[] {
			this.uToolStripMenuItemCopy,
			this.uToolStripMenuItemSave,
			this.toolStripSeparator2,
			this.uToolStripMenuItemPrint,
			this.uToolStripMenuItemPrintSettings,
			this.toolStripSeparator4,
			this.uToolStripMenuItemReload,
			this.toolStripSeparator5,
			this.uToolStripMenuItemCheckAll,
			this.uToolStripMenuItemUncheckAll});
		this.uContextMenuStrip.Name                   = StringResolver.ResolveString(-924994807);
		this.uContextMenuStrip.Size                   = new Size(197, 176);
		// 
		// uToolStripMenuItemCopy
		// 
		this.uToolStripMenuItemCopy.Name  = StringResolver.ResolveString(-924978007);
		this.uToolStripMenuItemCopy.ShortcutKeys = Keys.Control | Keys.C;
		this.uToolStripMenuItemCopy.Size  = new Size(196, 22);
		this.uToolStripMenuItemCopy.Text  = StringResolver.ResolveString(-924977986);
		// 
		// uToolStripMenuItemSave
		// 
		this.uToolStripMenuItemSave.Name = StringResolver.ResolveString(-924978019);
		this.uToolStripMenuItemSave.ShortcutKeys = Keys.Control | Keys.S;
		this.uToolStripMenuItemSave.Size = new Size(196, 22);
		this.uToolStripMenuItemSave.Text = StringResolver.ResolveString(-924978030);
		// 
		// toolStripSeparator2
		// 
		this.toolStripSeparator2.Name                 = StringResolver.ResolveString(-924977971);
		this.toolStripSeparator2.Size                 = new Size(193, 6);
		// 
		// uToolStripMenuItemPrint
		// 
		this.uToolStripMenuItemPrint.Name = StringResolver.ResolveString(-924977961);
		this.uToolStripMenuItemPrint.ShortcutKeys = Keys.Control | Keys.P;
		this.uToolStripMenuItemPrint.Size = new Size(196, 22);
		this.uToolStripMenuItemPrint.Text = StringResolver.ResolveString(-925001234);
		// 
		// uToolStripMenuItemPrintSettings
		// 
		this.uToolStripMenuItemPrintSettings.Name = StringResolver.ResolveString(-924978116);
		this.uToolStripMenuItemPrintSettings.Size = new Size(196, 22);
		this.uToolStripMenuItemPrintSettings.Text = StringResolver.ResolveString(-924978166);
		// 
		// toolStripSeparator4
		// 
		this.toolStripSeparator4.Name                 = StringResolver.ResolveString(-924978077);
		this.toolStripSeparator4.Size                 = new Size(193, 6);
		// 
		// uToolStripMenuItemReload
		// 
		this.uToolStripMenuItemReload.Name = StringResolver.ResolveString(-924978107);
		this.uToolStripMenuItemReload.ShortcutKeys = Keys.F5;
		this.uToolStripMenuItemReload.Size = new Size(196, 22);
		this.uToolStripMenuItemReload.Text = StringResolver.ResolveString(-924977856);
		// 
		// toolStripSeparator5
		// 
		this.toolStripSeparator5.Name                 = StringResolver.ResolveString(-924978091);
		this.toolStripSeparator5.Size                 = new Size(193, 6);
		// 
		// uToolStripMenuItemCheckAll
		// 
		this.uToolStripMenuItemCheckAll.Name         = StringResolver.ResolveString(-925005208);
		this.uToolStripMenuItemCheckAll.Size         = new Size(196, 22);
		this.uToolStripMenuItemCheckAll.Text         = StringResolver.ResolveString(-925005195);
		// 
		// uToolStripMenuItemUncheckAll
		// 
		this.uToolStripMenuItemUncheckAll.Name       = StringResolver.ResolveString(-924978241);
		this.uToolStripMenuItemUncheckAll.Size       = new Size(196, 22);
		this.uToolStripMenuItemUncheckAll.Text       = StringResolver.ResolveString(-925005397);
		// 
		// uImageListLarge
		// 
		this.uImageListLarge.ImageStream              = ((ImageListStreamer)(resources.GetObject(StringResolver.ResolveString(-924994673))));
		this.uImageListLarge.TransparentColor         = Color.Transparent;
		this.uImageListLarge.Images.SetKeyName(0, StringResolver.ResolveString(-925006182));
		this.uImageListLarge.Images.SetKeyName(1, StringResolver.ResolveString(-925001455));
		this.uImageListLarge.Images.SetKeyName(2, StringResolver.ResolveString(-925001366));
		this.uImageListLarge.Images.SetKeyName(3, StringResolver.ResolveString(-925001290));
		this.uImageListLarge.Images.SetKeyName(4, StringResolver.ResolveString(-924978294));
		this.uImageListLarge.Images.SetKeyName(5, StringResolver.ResolveString(-924977363));
		this.uImageListLarge.Images.SetKeyName(6, StringResolver.ResolveString(-925005390));
		this.uImageListLarge.Images.SetKeyName(7, StringResolver.ResolveString(-925005440));
		this.uImageListLarge.Images.SetKeyName(8, StringResolver.ResolveString(-924977213));
		// 
		// ResultListForm
		// 
		this.AutoScaleDimensions = new SizeF(6F, 12F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new Size(292, 266);
		this.Controls.Add(this.uListViewEx);
		this.Controls.Add(this.uToolStrip);
		this.Name = StringResolver.ResolveString(-924978284);
		this.Text = StringResolver.ResolveString(-924978284);
		this.Controls.SetChildIndex(this.uToolStrip, 0);
		this.Controls.SetChildIndex(this.uListViewEx, 0);
		this.uToolStrip.ResumeLayout(false);
		this.uToolStrip.PerformLayout();
		this.uContextMenuStrip.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion
}
