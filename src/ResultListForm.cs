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
		this.Text           = StringResolver.ResolveString(-924977162);
		ShowIcon            = false;
		this.uToolStrip.RenderMode = ToolStripRenderMode.System;
		this.uContextMenuStrip.RenderMode = ToolStripRenderMode.System;
		this.uListViewEx.ContextMenuStrip = this.uContextMenuStrip;
		this.uListViewEx.Dock             = DockStyle.Fill;
		this.uListViewEx.CheckBoxes       =true;
		this.uContextMenuStripToolStripMenuItem.Click += new EventHandler(this.uContextMenuStripToolStripMenuItem_Click);
		this.uContextMenuStripToolStripMenuItem1.Click += new EventHandler(this.uContextMenuStripToolStripMenuItem1_Click);
		this.uContextMenuStripToolStripMenuItem2.Click += new EventHandler(this.uContextMenuStripToolStripMenuItem2_Click);
		this.uContextMenuStripToolStripMenuItem3.Click += new EventHandler(this.uContextMenuStripToolStripMenuItem3_Click);
		this.uContextMenuStripToolStripMenuItem4.Click += new EventHandler(this.uContextMenuStripToolStripMenuItem4_Click);
		this.uToolStripMenuItemSelectAll.Click += new EventHandler(this.uToolStripMenuItemSelectAll_Click);
		this.uToolStripMenuItemNoSelectAll.Click += new EventHandler(this.uToolStripMenuItemNoSelectAll_Click);
		this.uToolStripButton1.Click += new EventHandler(this.uContextMenuStripToolStripMenuItem_Click);
		this.uToolStripButton2.Click += new EventHandler(this.uContextMenuStripToolStripMenuItem1_Click);
		this.uToolStripButton3.Click += new EventHandler(this.uContextMenuStripToolStripMenuItem2_Click);
		this.uToolStripButton4.Click += new EventHandler(this.uContextMenuStripToolStripMenuItem3_Click);
		this.uToolStripButton5.Click += new EventHandler(this.uContextMenuStripToolStripMenuItem4_Click);
		this.Load += new EventHandler(this._Load);
		this.FormClosing += new FormClosingEventHandler(this._FormClosing);
	}
	
	// Private Member Variables
	private DataTable dataTable;
	private InterestControl calculator;
	
	// Accessors
	internal DataTable GetSourceTable() { return this.dataTable; }
	internal void SetSourceTable(DataTable value) { this.dataTable = value; }
	internal InterestControl GetCalculator() { return this.calculator; }
	internal void SetCalculator(InterestControl value) { this.calculator = value; }
	
	// Event Handlers
	private void _Load(object sender, EventArgs e)
	{
		if (this.DesignMode) { return; }
		try
		{
			this.uToolStripButton1.Image = this.uImageListLarge.Images[StringResolver.ResolveString(-925001455)];
			this.uToolStripButton2.Image = this.uImageListLarge.Images[StringResolver.ResolveString(-925001366)];
			this.uToolStripButton3.Image = this.uImageListLarge.Images[StringResolver.ResolveString(-925001290)];
			this.uToolStripButton4.Image = this.uImageListLarge.Images[StringResolver.ResolveString(-924977213)];
			this.uToolStripButton5.Image = this.uImageListLarge.Images[StringResolver.ResolveString(-924977363)];
			this.uContextMenuStripToolStripMenuItem.Image    = this.uImageListLarge.Images[StringResolver.ResolveString(-925001455)];
			this.uContextMenuStripToolStripMenuItem1.Image   = this.uImageListLarge.Images[StringResolver.ResolveString(-925001366)];
			this.uContextMenuStripToolStripMenuItem2.Image   = this.uImageListLarge.Images[StringResolver.ResolveString(-925001290)];
			this.uContextMenuStripToolStripMenuItem3.Image   = this.uImageListLarge.Images[StringResolver.ResolveString(-924977213)];
			this.uContextMenuStripToolStripMenuItem4.Image   = this.uImageListLarge.Images[StringResolver.ResolveString(-924977363)];
			this.uToolStripMenuItemSelectAll.Image = this.uImageListLarge.Images[StringResolver.ResolveString(-925005390)];
			this.uToolStripMenuItemNoSelectAll.Image = this.uImageListLarge.Images[StringResolver.ResolveString(-925005440)];
		}
		catch (Exception ex)
		{
			ErrorReporter.ShowError(this, ex);
		}
	}
	
	// ユーザーが閉じたときは破棄せずに隠す (メイン画面が同じインスタンスを再表示する)
	private void _FormClosing(object sender, FormClosingEventArgs e)
	{
		if (e.CloseReason != CloseReason.UserClosing) { return; }
		e.Cancel = true;
		this.Hide();
	}
	
	// Eventhandlers
	private void uContextMenuStripToolStripMenuItem_Click(object sender, EventArgs e)
	{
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
	private void uContextMenuStripToolStripMenuItem1_Click(object sender, EventArgs e)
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
	private void uContextMenuStripToolStripMenuItem2_Click(object sender, EventArgs e)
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
	private void uContextMenuStripToolStripMenuItem3_Click(object sender, EventArgs e)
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
	private void uContextMenuStripToolStripMenuItem4_Click(object sender, EventArgs e)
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
	private void uToolStripMenuItemSelectAll_Click(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.uListViewEx.selectAll(true);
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
	private void uToolStripMenuItemNoSelectAll_Click(object sender, EventArgs e)
	{
		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.uListViewEx.selectAll(false);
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
		if (this.dataTable == null) { return; }
		try
		{
			this.uListViewEx.BeginUpdate();
			this.uListViewEx.Items.Clear();
			this.uListViewEx.Columns.Clear();
			
			// ﾍｯﾀﾞﾃｷｽﾄ編集
			this.uListViewEx.Columns.Add(StringResolver.ResolveString(-924991931));
			ColumnHeader ch1 = this.uListViewEx.Columns.Add(StringResolver.ResolveString(-924977375));
			ColumnHeader ch2 = this.uListViewEx.Columns.Add(StringResolver.ResolveString(-924977358));
			ColumnHeader ch3 = this.uListViewEx.Columns.Add(StringResolver.ResolveString(-924977381));
			ColumnHeader ch4 = this.uListViewEx.Columns.Add(StringResolver.ResolveString(-924977312));
			ch1.TextAlign    = HorizontalAlignment.Right;
			ch2.TextAlign    = HorizontalAlignment.Right;
			ch3.TextAlign    = HorizontalAlignment.Right;
			ch4.TextAlign    = HorizontalAlignment.Right;
			
			// 編集
			string filter = ColumnNames.ayy + StringResolver.ResolveString(-924977339);
			string sort   = ColumnNames.ays;
			foreach (DataRow row in this.dataTable.Select(filter, sort))
			{
				// Decimal型に変換
				decimal? 冷確状態_設定前冷却速度 = null;
				decimal? 冷確状態_設定前受信温度 = null;
				decimal? 冷確状態_開閉扉前状態 = null;
				decimal? 冷確状態_開閉扉後状態 = null;
				try { 冷確状態_設定前冷却速度 = Convert.ToDecimal(row[ColumnNames.ayt]); } catch { }
				try { 冷確状態_設定前受信温度 = Convert.ToDecimal(row[ColumnNames.ayv]); } catch { }
				try { 冷確状態_開閉扉前状態 = Convert.ToDecimal(row[ColumnNames.ayu]); } catch { }
				try { 冷確状態_開閉扉後状態 = Convert.ToDecimal(row[ColumnNames.ayw]); } catch { }
				string item       = row[ColumnNames.ayr].ToString();
				string item1      = string.Empty;
				string item2      = string.Empty;
				string item3      = string.Empty;
				string item4      = string.Empty;
				this.calculator.ComputeRates(冷確状態_設定前冷却速度, 冷確状態_設定前受信温度, 冷確状態_開閉扉前状態, 冷確状態_開閉扉後状態, out item1, out item2, out item3, out item4);
				if (0 < item1.Length) { item1 += StringResolver.ResolveString(-924992593); }
				if (0 < item2.Length) { item2 += StringResolver.ResolveString(-924992593); }
				if (0 < item3.Length) { item3 += StringResolver.ResolveString(-924977320); }
				if (0 < item4.Length) { item4 += StringResolver.ResolveString(-924977320); }
				this.uListViewEx.AddRange(false, item, item1, item3, item2, item4);	// Listにだけ設定
			}
			
			// 1項目目自動幅調整！！
			this.VoodooFunctionListViewPatcher();
		}
		finally
		{
			this.GetStatusPanel().Visible = false;
			this.uListViewEx.EndUpdate();
		}
	}
	
	// 魔法の関数
	private void VoodooFunctionListViewPatcher()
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
		string text = ErrorReporter.__ListView(this.uListViewEx, true, check);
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
		if (DialogResult.Cancel == sfd.ShowDialog(this)) { sfd.Dispose(); return; }
		string path = sfd.FileName;
		sfd.Dispose();
		string text = ErrorReporter.__ListView(this.uListViewEx, true, check);
		try
		{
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
		this.PrintFontColor(check, this.Font, Color.Silver);
	}
	// フォント色選択印刷
	private void PrintFontColor()
	{
		bool check = false;
		if (!this._ContainsCheckedItem(out check)) { return; }
		Font ft      = this.Font;
		Color fc     = Color.Silver;
		SettingsForm sc = new SettingsForm();
		try
		{
			sc.SetSelectedFont(ft);
			sc.SetSelectedColor(fc);
			if (DialogResult.Cancel == sc.ShowDialog(this)) { return; }
			ft = sc.GetSelectedFont();
			fc = sc.GetSelectedColor();
		}
		finally
		{
			sc.Dispose();
		}
		this.PrintFontColor(check, ft, fc);
	}
	
	// 印刷
	private void PrintFontColor(bool check, Font ft, Color fc)
	{
		DataTable datatable = null;
		if (check)
		{
			datatable = ErrorReporter.__GetListView(this.uListViewEx, true, true);
		}
		else
		{
			datatable = ErrorReporter.__GetListView(this.uListViewEx);
		}
		int cols = this.uListViewEx.Columns.Count;
		int rows = check ? this.uListViewEx.CheckedItems.Count : this.uListViewEx.Items.Count;
		
		// 列の整列位置
		ArrayList array = new ArrayList();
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
				Color fcolor = lvi.SubItems[j].ForeColor;
				colors[r, j] = fcolor;
			}
		}
		this.Print(datatable, halign, colors, ft, fc);
	}
	
	// ドキュメント印刷
	private void Print(DataTable dataTable, TextAlignment[] halign, Color[,] colors, Font font, Color fcolor)
	{
		PrintPreviewForm2 p = new PrintPreviewForm2();
		try
		{
			p._SetLMode(true);
			p._SetHDataTable(dataTable);
			p._SetHHAlign(halign);
			p._SetHColor(colors);
			p._SetPaperType(PaperKind.A4);
			p._SetLandscape(true);
			p._SetTextColor(fcolor);
			p._SetLineColor(Color.DimGray);
			p._SetupVisible(true);
			p._SetupTitleString(this.Text);
			p._SetupFont(font);
			p._SetupMargins(new Margins(AppConstants.PrintMargin, AppConstants.PrintMargin, AppConstants.PrintMargin, AppConstants.PrintMargin));
			p._SetupHeaderFont(font);
			p._SetupLogoScale(2f);
			p.StartPosition = FormStartPosition.CenterScreen;
			p.ShowDialog(this);
		}
		finally
		{
			p.Dispose();
		}
	}
	
	// 再ロード
	internal void ReloadItems()
	{
		this.InitializeTable();
	}
	
	// Protected Method
	protected override void Dispose(bool disposing)
	{
		if (disposing && (this.components != null))
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	
	#region Windows Form Designer generated code
	
	private IContainer components = null;
	private ResultListView uListViewEx;
	private ToolStrip uToolStrip;
	private ToolStripSeparator toolStripSeparator;
	private ToolStripButton uToolStripButton1;
	private ToolStripButton uToolStripButton2;
	private ToolStripSeparator toolStripSeparator1;
	private ToolStripButton uToolStripButton3;
	private ContextMenuStrip uContextMenuStrip;
	private ToolStripMenuItem uContextMenuStripToolStripMenuItem;
	private ToolStripMenuItem uContextMenuStripToolStripMenuItem1;
	private ToolStripSeparator toolStripSeparator2;
	private ToolStripMenuItem uContextMenuStripToolStripMenuItem2;
	private ToolStripMenuItem uContextMenuStripToolStripMenuItem3;
	private ImageList uImageListLarge;
	private ToolStripButton uToolStripButton4;
	private ToolStripSeparator toolStripSeparator3;
	private ToolStripButton uToolStripButton5;
	private ToolStripSeparator toolStripSeparator4;
	private ToolStripMenuItem uContextMenuStripToolStripMenuItem4;
	private ToolStripSeparator toolStripSeparator5;
	private ToolStripMenuItem uToolStripMenuItemSelectAll;
	private ToolStripMenuItem uToolStripMenuItemNoSelectAll;
	
	private void InitializeComponent()
	{
		this.components                = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(ResultListForm));
		this.uListViewEx               = new ResultListView();
		this.uToolStrip                = new ToolStrip();
		this.toolStripSeparator        = new ToolStripSeparator();
		this.uToolStripButton1         = new ToolStripButton();
		this.uToolStripButton2         = new ToolStripButton();
		this.toolStripSeparator1       = new ToolStripSeparator();
		this.uToolStripButton3         = new ToolStripButton();
		this.uToolStripButton4         = new ToolStripButton();
		this.toolStripSeparator3       = new ToolStripSeparator();
		this.uToolStripButton5         = new ToolStripButton();
		this.uContextMenuStrip         = new ContextMenuStrip(this.components);
		this.uContextMenuStripToolStripMenuItem  = new ToolStripMenuItem();
		this.uContextMenuStripToolStripMenuItem1 = new ToolStripMenuItem();
		this.toolStripSeparator2       = new ToolStripSeparator();
		this.uContextMenuStripToolStripMenuItem2 = new ToolStripMenuItem();
		this.uContextMenuStripToolStripMenuItem3 = new ToolStripMenuItem();
		this.toolStripSeparator4       = new ToolStripSeparator();
		this.uContextMenuStripToolStripMenuItem4 = new ToolStripMenuItem();
		this.toolStripSeparator5       = new ToolStripSeparator();
		this.uToolStripMenuItemSelectAll    = new ToolStripMenuItem();
		this.uToolStripMenuItemNoSelectAll  = new ToolStripMenuItem();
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
		this.uListViewEx.__SetupMinimun(70);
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
			this.uToolStripButton1,
			this.uToolStripButton2,
			this.toolStripSeparator1,
			this.uToolStripButton3,
			this.uToolStripButton4,
			this.toolStripSeparator3,
			this.uToolStripButton5});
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
		// uToolStripButton1
		// 
		this.uToolStripButton1.DisplayStyle           = ToolStripItemDisplayStyle.Image;
		this.uToolStripButton1.Image                  = ((Image)(resources.GetObject(StringResolver.ResolveString(-924977542))));
		this.uToolStripButton1.ImageTransparentColor  = Color.Magenta;
		this.uToolStripButton1.Name                   = StringResolver.ResolveString(-924977599);
		this.uToolStripButton1.Size                   = new Size(23, 22);
		this.uToolStripButton1.Text                   = StringResolver.ResolveString(-924977578);
		// 
		// uToolStripButton2
		// 
		this.uToolStripButton2.DisplayStyle           = ToolStripItemDisplayStyle.Image;
		this.uToolStripButton2.Image                  = ((Image)(resources.GetObject(StringResolver.ResolveString(-924977731))));
		this.uToolStripButton2.ImageTransparentColor  = Color.Magenta;
		this.uToolStripButton2.Name                   = StringResolver.ResolveString(-924977784);
		this.uToolStripButton2.Size                   = new Size(23, 22);
		this.uToolStripButton2.Text                   = StringResolver.ResolveString(-924977767);
		// 
		// toolStripSeparator1
		// 
		this.toolStripSeparator1.Name                 = StringResolver.ResolveString(-924977686);
		this.toolStripSeparator1.Size                 = new Size(6, 25);
		// 
		// uToolStripButton3
		// 
		this.uToolStripButton3.DisplayStyle           = ToolStripItemDisplayStyle.Image;
		this.uToolStripButton3.Image                  = ((Image)(resources.GetObject(StringResolver.ResolveString(-924977716))));
		this.uToolStripButton3.ImageTransparentColor  = Color.Magenta;
		this.uToolStripButton3.Name                   = StringResolver.ResolveString(-924977709);
		this.uToolStripButton3.Size                   = new Size(23, 22);
		this.uToolStripButton3.Text                   = StringResolver.ResolveString(-924998098);
		// 
		// uToolStripButton4
		// 
		this.uToolStripButton4.DisplayStyle           = ToolStripItemDisplayStyle.Image;
		this.uToolStripButton4.Image                  = ((Image)(resources.GetObject(StringResolver.ResolveString(-924977864))));
		this.uToolStripButton4.ImageTransparentColor  = Color.Magenta;
		this.uToolStripButton4.Name                   = StringResolver.ResolveString(-924977892);
		this.uToolStripButton4.Size                   = new Size(23, 22);
		this.uToolStripButton4.Text                   = StringResolver.ResolveString(-925000942);
		// 
		// toolStripSeparator3
		// 
		this.toolStripSeparator3.Name                 = StringResolver.ResolveString(-924995458);
		this.toolStripSeparator3.Size                 = new Size(6, 25);
		// 
		// uToolStripButton5
		// 
		this.uToolStripButton5.DisplayStyle           = ToolStripItemDisplayStyle.Image;
		this.uToolStripButton5.Image                  = ((Image)(resources.GetObject(StringResolver.ResolveString(-924977814))));
		this.uToolStripButton5.ImageTransparentColor  = Color.Magenta;
		this.uToolStripButton5.Name                   = StringResolver.ResolveString(-924977808);
		this.uToolStripButton5.Size                   = new Size(23, 22);
		this.uToolStripButton5.Text                   = StringResolver.ResolveString(-924977856);
		// 
		// uContextMenuStrip
		// 
		this.uContextMenuStrip.Items.AddRange(new ToolStripItem[] {
			this.uContextMenuStripToolStripMenuItem,
			this.uContextMenuStripToolStripMenuItem1,
			this.toolStripSeparator2,
			this.uContextMenuStripToolStripMenuItem2,
			this.uContextMenuStripToolStripMenuItem3,
			this.toolStripSeparator4,
			this.uContextMenuStripToolStripMenuItem4,
			this.toolStripSeparator5,
			this.uToolStripMenuItemSelectAll,
			this.uToolStripMenuItemNoSelectAll});
		this.uContextMenuStrip.Name                   = StringResolver.ResolveString(-924994807);
		this.uContextMenuStrip.Size                   = new Size(197, 176);
		// 
		// uContextMenuStripToolStripMenuItem
		// 
		this.uContextMenuStripToolStripMenuItem.Name  = StringResolver.ResolveString(-924978007);
		this.uContextMenuStripToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.C;
		this.uContextMenuStripToolStripMenuItem.Size  = new Size(196, 22);
		this.uContextMenuStripToolStripMenuItem.Text  = StringResolver.ResolveString(-924977986);
		// 
		// uContextMenuStripToolStripMenuItem1
		// 
		this.uContextMenuStripToolStripMenuItem1.Name = StringResolver.ResolveString(-924978019);
		this.uContextMenuStripToolStripMenuItem1.ShortcutKeys = Keys.Control | Keys.S;
		this.uContextMenuStripToolStripMenuItem1.Size = new Size(196, 22);
		this.uContextMenuStripToolStripMenuItem1.Text = StringResolver.ResolveString(-924978030);
		// 
		// toolStripSeparator2
		// 
		this.toolStripSeparator2.Name                 = StringResolver.ResolveString(-924977971);
		this.toolStripSeparator2.Size                 = new Size(193, 6);
		// 
		// uContextMenuStripToolStripMenuItem2
		// 
		this.uContextMenuStripToolStripMenuItem2.Name = StringResolver.ResolveString(-924977961);
		this.uContextMenuStripToolStripMenuItem2.ShortcutKeys = Keys.Control | Keys.P;
		this.uContextMenuStripToolStripMenuItem2.Size = new Size(196, 22);
		this.uContextMenuStripToolStripMenuItem2.Text = StringResolver.ResolveString(-925001234);
		// 
		// uContextMenuStripToolStripMenuItem3
		// 
		this.uContextMenuStripToolStripMenuItem3.Name = StringResolver.ResolveString(-924978116);
		this.uContextMenuStripToolStripMenuItem3.Size = new Size(196, 22);
		this.uContextMenuStripToolStripMenuItem3.Text = StringResolver.ResolveString(-924978166);
		// 
		// toolStripSeparator4
		// 
		this.toolStripSeparator4.Name                 = StringResolver.ResolveString(-924978077);
		this.toolStripSeparator4.Size                 = new Size(193, 6);
		// 
		// uContextMenuStripToolStripMenuItem4
		// 
		this.uContextMenuStripToolStripMenuItem4.Name = StringResolver.ResolveString(-924978107);
		this.uContextMenuStripToolStripMenuItem4.ShortcutKeys = Keys.F5;
		this.uContextMenuStripToolStripMenuItem4.Size = new Size(196, 22);
		this.uContextMenuStripToolStripMenuItem4.Text = StringResolver.ResolveString(-924977856);
		// 
		// toolStripSeparator5
		// 
		this.toolStripSeparator5.Name                 = StringResolver.ResolveString(-924978091);
		this.toolStripSeparator5.Size                 = new Size(193, 6);
		// 
		// uToolStripMenuItemSelectAll
		// 
		this.uToolStripMenuItemSelectAll.Name         = StringResolver.ResolveString(-925005208);
		this.uToolStripMenuItemSelectAll.Size         = new Size(196, 22);
		this.uToolStripMenuItemSelectAll.Text         = StringResolver.ResolveString(-925005195);
		// 
		// uToolStripMenuItemNoSelectAll
		// 
		this.uToolStripMenuItemNoSelectAll.Name       = StringResolver.ResolveString(-924978241);
		this.uToolStripMenuItemNoSelectAll.Size       = new Size(196, 22);
		this.uToolStripMenuItemNoSelectAll.Text       = StringResolver.ResolveString(-925005397);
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
