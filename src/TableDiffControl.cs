/// <summary>
/// Shows two checkbox list views side by side. The left list holds rows of a source DataTable that
/// have not been chosen, and the right list holds the rows chosen for output, in output order.
/// CompareTables fills both lists from copies of the source table and a second table, leaving off
/// the left any row whose entry ID also appears on the right. Buttons move checked items between
/// the lists, the up and down buttons reorder the selected item of the right list, and a left
/// double-click moves one item across. Each item carries its DataRow in Tag, and BuildRightTable
/// turns the right list back into a table; SetSourceTable must be called before CompareTables or
/// BuildRightTable.
/// </summary>
public sealed class TableDiffControl: System.Windows.Forms.UserControl {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button rightButton;
    private System.Windows.Forms.Button leftButton;
    private System.Windows.Forms.Button moveDownButton;
    private System.Windows.Forms.Button moveUpButton;
    private ResultListView pslIdListView;
    private ResultListView printPslIdListView;
    private System.Windows.Forms.ImageList imageList;
    private System.Windows.Forms.ColumnHeader pslIdColumnHeader;
    private System.Windows.Forms.ColumnHeader printPslIdColumnHeader;
    /// <summary>
    /// Column names read from the rows: the entry ID matches rows in CompareTables, the list index
    /// is written in BuildRightTable, and the test column is read from each moved row.
    /// </summary>
    private string testColumnName;
    private string listIndexColumnName;
    private string entryIdColumnName;
    /// <summary>
    /// Set only through SetSourceTable; CompareTables and BuildRightTable use it without a null
    /// check.
    /// </summary>
    private System.Data.DataTable sourceTable;

    /// <summary>
    /// 構築
    /// </summary>
    public TableDiffControl() {
        testColumnName = "pidTest";
        listIndexColumnName = "ListIndex";
        entryIdColumnName = "pidEntryID";

        // Must run first, because the lines below configure the controls it creates.
        InitializeComponent();

        // Checkboxes are needed because the arrow buttons act on CheckedItems, not on the
        // selection.
        pslIdListView.CheckBoxes = true;
        printPslIdListView.CheckBoxes = true;

        // The keys below match the names InitializeComponent gives the image list entries, and
        // they resolve against the ImageList assigned here.
        leftButton.ImageList = imageList;
        rightButton.ImageList = imageList;
        moveUpButton.ImageList = imageList;
        moveDownButton.ImageList = imageList;

        leftButton.ImageKey = "Left";
        rightButton.ImageKey = "Right";
        moveUpButton.ImageKey = "LeftAll";
        moveDownButton.ImageKey = "RightAll";

        sourceTable = null;

        //--------------------------------
        leftButton.Click += OnLeftButtonClick;
        // The left and right buttons move checked items between the lists, and the other two
        // reorder the right list.
        rightButton.Click += OnRightButtonClick;
        moveUpButton.Click += OnMoveUpButtonClick;
        moveDownButton.Click += OnMoveDownButtonClick;
        //--------------------------------
        pslIdListView.MouseDoubleClick += OnPslIdListDoubleClick;
        // A double-click moves a single selected item and is acted on only for the left mouse
        // button.
        printPslIdListView.MouseDoubleClick += OnPrintPslIdListDoubleClick;
    }

    /// <summary>
    /// 後始末
    /// </summary>
    protected override void Dispose(bool disposing) {
        // The container owns the image list created with it, so disposing the container also frees
        // the images.
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// # 部品の初期化 #
    /// </summary>
    private void InitializeComponent() {
        components = new System.ComponentModel.Container();

        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableDiffControl));

        //--------------------------------
        rightButton = new System.Windows.Forms.Button();
        leftButton = new System.Windows.Forms.Button();
        moveDownButton = new System.Windows.Forms.Button();
        moveUpButton = new System.Windows.Forms.Button();
        //--------------------------------
        imageList = new System.Windows.Forms.ImageList(components);
        //--------------------------------
        pslIdListView = new ResultListView();
        printPslIdListView = new ResultListView();

        pslIdColumnHeader = new System.Windows.Forms.ColumnHeader();
        printPslIdColumnHeader = new System.Windows.Forms.ColumnHeader();

        //--------------------------------
        this.SuspendLayout();

        //--------------------------------
        rightButton.Location = new System.Drawing.Point(232, 172);
        rightButton.Name = "cmdRight";
        rightButton.Size = new System.Drawing.Size(28, 28);
        rightButton.TabIndex = 10;
        rightButton.UseVisualStyleBackColor = true;

        leftButton.Location = new System.Drawing.Point(232, 108);
        leftButton.Name = "cmdLeft";
        leftButton.Size = new System.Drawing.Size(28, 28);
        leftButton.TabIndex = 9;
        leftButton.UseVisualStyleBackColor = true;

        moveDownButton.Location = new System.Drawing.Point(488, 172);
        moveDownButton.Name = "cmdRightAll";
        moveDownButton.Size = new System.Drawing.Size(28, 28);
        moveDownButton.TabIndex = 13;
        moveDownButton.UseVisualStyleBackColor = true;

        moveUpButton.Location = new System.Drawing.Point(488, 108);
        moveUpButton.Name = "cmdLeftAll";
        moveUpButton.Size = new System.Drawing.Size(28, 28);
        moveUpButton.TabIndex = 12;
        moveUpButton.UseVisualStyleBackColor = true;
        //--------------------------------
        imageList.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject("pnlImageList.ImageStream"));
        imageList.TransparentColor = System.Drawing.Color.Transparent;
        imageList.Images.SetKeyName(0, "Left");
        imageList.Images.SetKeyName(1, "Right");
        imageList.Images.SetKeyName(2, "LeftAll");
        imageList.Images.SetKeyName(3, "RightAll");
        //--------------------------------
        pslIdListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            pslIdColumnHeader});
        pslIdListView.HideSelection = false;
        pslIdListView.LabelEdit = true;
        pslIdListView.Location = new System.Drawing.Point(8, 8);
        pslIdListView.MultiSelect = false;
        pslIdListView.Name = "lstPslIDList";
        pslIdListView.Size = new System.Drawing.Size(220, 292);
        pslIdListView.TabIndex = 14;
        pslIdListView.UseCompatibleStateImageBehavior = false;
        pslIdListView.View = System.Windows.Forms.View.Details;

        printPslIdListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            printPslIdColumnHeader});
        printPslIdListView.HideSelection = false;
        printPslIdListView.LabelEdit = true;
        printPslIdListView.Location = new System.Drawing.Point(264, 8);
        printPslIdListView.MultiSelect = false;
        printPslIdListView.Name = "lstPrintPslIDList";
        printPslIdListView.Size = new System.Drawing.Size(220, 292);
        printPslIdListView.TabIndex = 15;
        printPslIdListView.UseCompatibleStateImageBehavior = false;
        printPslIdListView.View = System.Windows.Forms.View.Details;

        pslIdColumnHeader.Text = "ID";

        printPslIdColumnHeader.Text = "ID";
        //--------------------------------
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(moveDownButton);
        this.Controls.Add(moveUpButton);
        this.Controls.Add(rightButton);
        this.Controls.Add(leftButton);
        this.Controls.Add(pslIdListView);
        this.Controls.Add(printPslIdListView);
        this.Name = "pnlProjectSelectListBox";
        this.Size = new System.Drawing.Size(524, 308);
        //--------------------------------
        this.ResumeLayout(false);
    }

    /// <summary>
    /// DataTable
    /// </summary>
    public System.Data.DataTable GetSourceTable() {
        return sourceTable;
    }

    /// <summary>
    /// DataTable
    /// </summary>
    public void SetSourceTable(System.Data.DataTable value) {
        // Only stores the reference; the lists are not refilled until CompareTables is called.
        sourceTable = value;
    }

    /// <summary>
    /// PslIDのリスト
    /// </summary>
    internal ResultListView GetLeftListView() {
        return pslIdListView;
    }

    /// <summary>
    /// 出力するPslIDのリスト
    /// </summary>
    internal ResultListView GetRightListView() {
        return printPslIdListView;
    }

    /// <summary>
    /// # テーブルからリストボックスの行を作る #
    /// </summary>
    internal void CompareTables(System.Data.DataTable printPslIdTable) {
        //--------------------------------
        //参照
        //--------------------------------
        System.Data.DataTable pslIdQueryTable = sourceTable.Copy();
        // Works on copies, so removing rows below leaves the caller's tables untouched, and the
        // list items end up referring to rows of these copies.
        System.Data.DataTable pslPrintQueryTable = printPslIdTable.Copy();

        //--------------------------------
        //出力対象から除外分を削除する
        //--------------------------------
        for (int rowIndex = pslIdQueryTable.Rows.Count - 1; rowIndex >= 0; rowIndex--) {
            // Walks from the last row down, because removing a row shifts the indices of the rows
            // after it.
            System.Data.DataRow row = pslIdQueryTable.Rows[rowIndex];
            string entryId = row[entryIdColumnName].ToString();
            // Builds a DataTable.Select filter with single quotes doubled, so an ID of ab'c
            // becomes the literal 'ab''c' and is compared as a string.
            System.Data.DataRow[] matchedRows = pslPrintQueryTable.Select(entryIdColumnName + " = " + "'" + entryId.Replace("'", "''") + "'");
            //--------------------------------
            if (0 < matchedRows.Length) {
                // A source row whose ID appears at least once in the print table is dropped, so no
                // ID shown on the right also appears on the left.
                pslIdQueryTable.Rows.Remove(row);
            }
        }

        //--------------------------------
        //DataTableから行を作ってリストビューに追加する
        //--------------------------------
        pslIdListView.LoadTable(pslIdQueryTable);
        pslIdListView.AutoResize();

        //--------------------------------
        //DataTableから行を作ってリストビューに追加する
        //--------------------------------
        printPslIdListView.LoadTable(pslPrintQueryTable);
        printPslIdListView.AutoResize();
    }

    /// <summary>
    /// 出力対象のIDをリストボックスから取得する
    /// </summary>
    internal System.Data.DataTable BuildRightTable() {
        // Clone copies only the schema, so the result starts empty with the source table's
        // columns.
        System.Data.DataTable result = sourceTable.Clone();

        for (int index = 0; index < printPslIdListView.Items.Count; index++) {
            System.Windows.Forms.ListViewItem item = printPslIdListView.Items[index];

            // Each Tag must hold a DataRow whose columns line up with the source table, because
            // ItemArray is copied by position.
            System.Data.DataRow sourceRow = (System.Data.DataRow)item.Tag;
            System.Data.DataRow newRow = result.NewRow();
            newRow.ItemArray = sourceRow.ItemArray;
            // The list-index column is overwritten with the item's position, so the right list's
            // order becomes the output order; the third item gets 2.
            newRow[listIndexColumnName] = index;

            result.Rows.Add(newRow);
        }

        return result;
    }

    //--------------------------------
    /// <summary>
    /// ☆以下イベント処理系☆
    /// </summary>
    //--------------------------------
    /// <summary>
    /// # チェックした対象を左のリストから右のリストに移動する #
    /// </summary>
    private void OnLeftButtonClick(object sender, System.EventArgs e) {
        try {
            // The wait cursor is restored in finally, even on the early return when nothing is
            // checked, and errors go to ErrorReporter instead of propagating.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            //--------------------------------
            //処理
            //--------------------------------
            if (0 == pslIdListView.CheckedItems.Count) {
                return;
            }

            //--------------------------------
            //行コレクション
            System.Windows.Forms.ListView.CheckedListViewItemCollection checkedItems = pslIdListView.CheckedItems;

            // Every checked item of the left list is appended after the existing items of the
            // right list.
            MoveItems(pslIdListView, printPslIdListView, checkedItems);
        } catch (System.Exception ex) {
            ErrorReporter.ShowError(this, ex);
        } finally {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    /// <summary>
    /// # チェックした対象を右のリストから左のリストに移動する #
    /// </summary>
    private void OnRightButtonClick(object sender, System.EventArgs e) {
        try {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            //--------------------------------
            //処理
            //--------------------------------
            if (0 == printPslIdListView.CheckedItems.Count) {
                return;
            }

            //--------------------------------
            //行コレクション
            System.Windows.Forms.ListView.CheckedListViewItemCollection checkedItems = printPslIdListView.CheckedItems;

            // Same move in the opposite direction: checked items of the right list go to the end
            // of the left list.
            MoveItems(printPslIdListView, pslIdListView, checkedItems);
        } catch (System.Exception ex) {
            ErrorReporter.ShowError(this, ex);
        } finally {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    /// <summary>
    /// # 出力するPslIDのリストの選択行を処理する #
    /// </summary>
    private void OnMoveUpButtonClick(object sender, System.EventArgs e) {
        try {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            //--------------------------------
            //処理
            //--------------------------------
            if (0 == printPslIdListView.SelectedItems.Count) {
                return;
            }

            // Reorders within the right list only; with MultiSelect off, at most one item is
            // selected.
            printPslIdListView.MoveSelectedUp();
        } catch (System.Exception ex) {
            ErrorReporter.ShowError(this, ex);
        } finally {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    /// <summary>
    /// # 出力するPslIDのリストの選択行を処理する #
    /// </summary>
    private void OnMoveDownButtonClick(object sender, System.EventArgs e) {
        try {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            //--------------------------------
            //処理
            //--------------------------------
            if (0 == printPslIdListView.SelectedItems.Count) {
                return;
            }

            // The reorder is left to MoveSelectedDown; any change in item order shows up as new
            // list-index values in the next BuildRightTable.
            printPslIdListView.MoveSelectedDown();
        } catch (System.Exception ex) {
            ErrorReporter.ShowError(this, ex);
        } finally {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }
    //--------------------------------
    /// <summary>
    /// # 選択した対象を左のリストから右のリストに移動する #
    /// </summary>
    private void OnPslIdListDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e) {
        try {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            //--------------------------------
            //処理
            //--------------------------------
            if (System.Windows.Forms.MouseButtons.Left != e.Button) {
                return;
            }
            if (0 == pslIdListView.SelectedItems.Count) {
                return;
            }

            // MultiSelect is false on both lists, so the first selected item is the only one.
            System.Windows.Forms.ListViewItem selectedItem = pslIdListView.SelectedItems[0];

            // Moves just this item, whether or not it is checked.
            MoveItem(pslIdListView, printPslIdListView, selectedItem);
        } catch (System.Exception ex) {
            ErrorReporter.ShowError(this, ex);
        } finally {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    /// <summary>
    /// # 選択した対象を右のリストから左のリストに移動する #
    /// </summary>
    private void OnPrintPslIdListDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e) {
        try {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            //--------------------------------
            //処理
            //--------------------------------
            if (System.Windows.Forms.MouseButtons.Left != e.Button) {
                return;
            }
            if (0 == printPslIdListView.SelectedItems.Count) {
                return;
            }

            System.Windows.Forms.ListViewItem selectedItem = printPslIdListView.SelectedItems[0];

            MoveItem(printPslIdListView, pslIdListView, selectedItem);
        } catch (System.Exception ex) {
            ErrorReporter.ShowError(this, ex);
        } finally {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }
    //--------------------------------
    /// <summary>
    /// # チェックボックス付きリストボックスのチェック状態が変更した事象 #
    /// </summary>
    private void OnPslIdListItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e) {
        try {
            // Only sets and restores the cursor; a check change does no other work here.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
        } catch (System.Exception ex) {
            ErrorReporter.ShowError(this, ex);
        } finally {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }

    /// <summary>
    /// # チェックボックス付きリストボックスのチェック状態が変更した事象 #
    /// </summary>
    private void OnPrintPslIdListItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e) {
        try {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
        } catch (System.Exception ex) {
            ErrorReporter.ShowError(this, ex);
        } finally {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }
    //--------------------------------
    /// <summary>
    /// # ユーザコントロールがロードされている事象 #
    /// </summary>
    private void OnControlLoad(object sender, System.EventArgs e) {
        try {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
        } catch (System.Exception ex) {
            ErrorReporter.ShowError(this, ex);
        } finally {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }
    //--------------------------------
    /// <summary>
    /// # 移動元のリストから移動先のリストに移動する #
    /// </summary>
    private void MoveItems(ResultListView source, ResultListView target, System.Windows.Forms.ListView.CheckedListViewItemCollection items) {

        try {
            //--------------------------------
            pslIdListView.SuspendLayout();
            // Both lists are suspended whichever one is the source, and they are resumed in
            // finally so they still repaint if a move throws.
            printPslIdListView.SuspendLayout();
            pslIdListView.BeginUpdate();
            printPslIdListView.BeginUpdate();

            //--------------------------------
            for (int index = 0; index < items.Count; index++) {
                // New items copy only the text, image index and Tag; subitems and the checked
                // state are not carried over, so moved items arrive unchecked.
                System.Windows.Forms.ListViewItem item = items[index];

                System.Data.DataRow row = (System.Data.DataRow)item.Tag;
                string testValue = row[testColumnName].ToString();

                //--------------------------------
                //項目の種類コレクションに追加
                //--------------------------------
                System.Windows.Forms.ListViewItem newItem = target.Items.Add(item.Text);

                newItem.ImageIndex = item.ImageIndex;
                newItem.Tag = row;
            }

            //--------------------------------
            for (int index = items.Count - 1; index >= 0; index--) {
                // Removal runs after all copies, from the end. items is the live CheckedItems
                // view, so each removal also takes the item out of items, and going backwards
                // keeps the lower indices valid.
                source.Items.RemoveAt(items[index].Index);
            }
        } finally {
            pslIdListView.EndUpdate();
            printPslIdListView.EndUpdate();
            pslIdListView.ResumeLayout();
            printPslIdListView.ResumeLayout();
        }
    }
    /// <summary>
    /// # 移動元のリストから移動先のリストに移動する #
    /// </summary>
    private void MoveItem(ResultListView source, ResultListView target, System.Windows.Forms.ListViewItem item) {
        //--------------------------------
        System.Data.DataRow row = (System.Data.DataRow)item.Tag;
        string testValue = row[testColumnName].ToString();

        //--------------------------------
        source.Items.Remove(item);

        //--------------------------------
        //項目の種類コレクションに追加
        //--------------------------------
        System.Windows.Forms.ListViewItem newItem = target.Items.Add(item.Text);

        // Unlike MoveItems, the source item is removed first and layout is not suspended. The new
        // item goes to the end of the target, unchecked.
        newItem.ImageIndex = item.ImageIndex;
        // Keeping the same DataRow in Tag is what lets BuildRightTable rebuild the output table
        // from the right list.
        newItem.Tag = row;
    }
    //--------------------------------
}
