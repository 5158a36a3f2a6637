/*
 * Models a table of cells for a grid. CellGrid keeps a row collection of TextStyle objects, where
 * each row's height is its line spacing, and a column collection of GridColumn objects. It also
 * keeps a row-by-column array of Cell objects, each holding a value and two colors. Replacing
 * either collection rebuilds that array empty. GetCell instead resizes it lazily when the
 * collections were changed in place, keeping the values and colors of the overlapping cells.
 * GridColumnCollection and CellGridCollection are typed wrappers over CollectionBase, and
 * ItemState and ItemEventArgs are small holders for a ListViewItem plus, in ItemState, a flag and
 * a key.
 */
using System.Collections.Generic;
/// <summary>
/// The cells array is indexed [row, column] and follows the counts of rows and columns. GetRows and
/// GetColumns hand out the live collections, so callers may add to them, and the next GetCell
/// reshapes the array to match.
/// </summary>
internal sealed class CellGrid {
    private TextStyleCollection rows;
    private GridColumnCollection columns;
    private float lineWidth;
    /// <summary>
    /// Null only after the parameterless constructor; the first GetCell creates it through
    /// RefreshCells.
    /// </summary>
    private Cell[,] cells;

    /// <summary>
    /// 初期化
    /// </summary>
    public CellGrid() {
        // Starts with no rows, no columns and no array. A later GetCell builds a 0 by 0 array, so
        // any index then throws IndexOutOfRangeException.
        rows = new TextStyleCollection();
        columns = new GridColumnCollection();
        cells = null;
        lineWidth = 0;
    }

    /// <summary>
    /// 初期化
    /// </summary>
    /// <param name="rowsSize">行数</param>
    /// <param name="colsSize">列数</param>
    public CellGrid(int rowsSize, int colsSize) {
        rows = new TextStyleCollection();
        columns = new GridColumnCollection();
        // Every row and column starts with default settings, so for example CellGrid(2, 3) gives a
        // 2 by 3 array of empty cells and a total column width of 3 × 60 = 180.
        for (int i = 0; i < rowsSize; i++)
            rows.Add(new TextStyle());
        for (int i = 0; i < colsSize; i++)
            columns.AddColumn(new GridColumn());

        CreateCells();
        lineWidth = 0;
    }

    /// <summary>
    /// 初期化
    /// </summary>
    /// <param name="dataTable">任意のDataTable</param>
    public CellGrid(System.Data.DataTable dataTable) {
        rows = new TextStyleCollection();
        columns = new GridColumnCollection();

        // The grid takes its shape from the table, one row per DataRow and one column per
        // DataColumn; column names and types are not stored anywhere in the grid.
        int r = dataTable.Rows.Count;
        int c = dataTable.Columns.Count;
        for (int i = 0; i < r; i++)
            rows.Add(new TextStyle());
        for (int i = 0; i < c; i++)
            columns.AddColumn(new GridColumn());

        //--------------------------------
        //Cellプロパティの設定
        //--------------------------------
        CreateCells();
        // Each field value is stored as is, so a DBNull from the table becomes the cell value and
        // reads back from GetText as an empty string through ToString.
        for (int i = 0; i < this.GetRows().Count; i++) {
            for (int j = 0; j < this.GetColumns().Count; j++) {
                Cell cell = cells[i, j];
                cell.SetValue(dataTable.Rows[i][j]);
            }
        }
    }

    /// <summary>
    /// 行コレクション
    /// </summary>
    public TextStyleCollection GetRows() {
        return rows;
    }

    /// <summary>
    /// 行コレクション
    /// </summary>
    public void SetRows(TextStyleCollection value) {
        // Rebuilds the cell array from scratch, so every earlier value and color is lost. A null
        // collection makes CreateCells throw when it reads Count, after the field has already been
        // replaced.
        rows = value;

        CreateCells();
    }

    /// <summary>
    /// 列コレクション
    /// </summary>
    public GridColumnCollection GetColumns() {
        return columns;
    }

    /// <summary>
    /// 列コレクション
    /// </summary>
    public void SetColumns(GridColumnCollection value) {
        // Same rebuild as SetRows: all cells restart empty with the new column count.
        columns = value;

        CreateCells();
    }

    /// <summary>
    /// 全体の罫線線太さ
    /// </summary>
    public float GetLineWidth() {
        return lineWidth;
    }

    /// <summary>
    /// 全体の罫線線太さ
    /// </summary>
    public void SetLineWidth(float value) {
        lineWidth = value;
    }

    /// <summary>
    /// 列の幅の合計
    /// </summary>
    public float GetTotalColumnWidth() {
        // Adds the widths of all columns; an empty collection gives 0 and three default columns
        // give 180.
        float sum = 0;
        foreach (GridColumn column in columns) {
            sum += column.GetWidth();
        }
        return sum;
    }

    /// <summary>
    /// 行の高さの合計
    /// </summary>
    public float GetTotalRowHeight() {
        // A row's height is taken to be its TextStyle line spacing, so the total is the sum of
        // those spacings, and 0 when there are no rows.
        float sum = 0;
        foreach (TextStyle row in rows) {
            sum += row.GetLineSpacing();
        }
        return sum;
    }

    /// <summary>
    /// Allocates an array matching the current counts and fills every slot with a fresh Cell that
    /// records its own row and column index; the previous array and its data are dropped.
    /// </summary>
    private void CreateCells() {
        //--------------------------------
        //行と列を取得
        //--------------------------------
        int r = this.GetRows().Count;
        int c = this.GetColumns().Count;

        //--------------------------------
        //Cell配列を生成
        //--------------------------------
        cells = new Cell[r, c];

        //--------------------------------
        //配列を初期化
        //--------------------------------
        for (int j = 0; j < r; j++) {
            for (int i = 0; i < c; i++) {
                cells[j, i] = new Cell();
                cells[j, i].SetRowIndex(j);
                cells[j, i].SetColumnIndex(i);
            }
        }
    }

    private void RefreshCells() {
        if (cells == null) {
            CreateCells();
            return;
        }

        //--------------------------------
        //行と列を取得
        //--------------------------------
        int r = this.GetRows().Count;
        int c = this.GetColumns().Count;
        if (cells.GetLength(0) == r && cells.GetLength(1) == c) {
            return;                        //大きさが同じならそのまま (作り直すと GetCell ごとに全セルを複製する)
        }
        Cell[,] oldCells = cells;           //既存データを一時保管

        //--------------------------------
        //Cell配列を再生成
        //--------------------------------
        cells = new Cell[r, c];
        // Fresh cells get their own indices here; only the overlap of the old and new shapes is
        // copied into them below.
        for (int j = 0; j < r; j++) {
            for (int i = 0; i < c; i++) {
                cells[j, i] = new Cell();
                cells[j, i].SetRowIndex(j);
                cells[j, i].SetColumnIndex(i);
            }
        }

        //--------------------------------
        // 古いCellから更新可能なデータを取得
        //--------------------------------
        int oldRows = oldCells.GetLength(0);
        int oldColumns = oldCells.GetLength(1);
        for (int ii = 0; ii < oldRows; ii++) {
            if (r <= ii) {
                break;
            }
            for (int jj = 0; jj < oldColumns; jj++) {
                if (c <= jj) {
                    break;
                }
                cells[ii, jj].SetValue(oldCells[ii, jj].GetValue());
                cells[ii, jj].SetForeColor(oldCells[ii, jj].GetForeColor());
                cells[ii, jj].SetBackColor(oldCells[ii, jj].GetBackColor());
            }
        }
    }

    /// <summary>
    /// セル値を参照する。
    /// </summary>
    public Cell GetCell(int row, int column) {
        //--------------------------------
        // 色を設定するのでCellを更新する
        //--------------------------------
        RefreshCells();

        // The returned Cell is the live array element, so value and color changes made on it last
        // until the shape next changes. A row or column outside the current counts throws
        // IndexOutOfRangeException.
        return cells[row, column];
    }
}
/// <summary>
/// Holds a checked flag, a ListViewItem and a key string; the flag starts false, the item null, and
/// the key is left at null.
/// </summary>
internal sealed class ItemState {
    private bool isChecked;
    private System.Windows.Forms.ListViewItem listViewItem;
    private string key;

    /// <summary>
    /// 初期化
    /// </summary>
    internal ItemState() {
        isChecked = false;
        listViewItem = null;
    }

    /// <summary>
    /// 編集中なら true
    /// </summary>
    public bool IsChecked() {
        return isChecked;
    }

    /// <summary>
    /// 編集中なら true
    /// </summary>
    public void SetChecked(bool value) {
        isChecked = value;
    }

    /// <summary>
    /// 編集行
    /// </summary>
    internal System.Windows.Forms.ListViewItem GetListViewItem() {
        return listViewItem;
    }

    /// <summary>
    /// 編集行
    /// </summary>
    internal void SetListViewItem(System.Windows.Forms.ListViewItem value) {
        listViewItem = value;
    }

    /// <summary>
    /// 編集していた値
    /// </summary>
    internal string GetKey() {
        return key;
    }

    /// <summary>
    /// 編集していた値
    /// </summary>
    internal void SetKey(string value) {
        key = value;
    }
}
/// <summary>
/// Carries one ListViewItem along with an event; it stays null until SetListViewItem is called.
/// </summary>
internal sealed class ItemEventArgs: System.EventArgs {
    private System.Windows.Forms.ListViewItem listViewItem;

    /// <summary>
    /// 初期化
    /// </summary>
    internal ItemEventArgs() {
        listViewItem = null;
    }

    /// <summary>
    /// 選択された行
    /// </summary>
    internal System.Windows.Forms.ListViewItem GetListViewItem() {
        return listViewItem;
    }

    /// <summary>
    /// 選択された行
    /// </summary>
    internal void SetListViewItem(System.Windows.Forms.ListViewItem value) {
        listViewItem = value;
    }
}
/// <summary>
/// Typed access over CollectionBase's inner list; GetGrid casts the stored object back to CellGrid.
/// </summary>
internal sealed class CellGridCollection: System.Collections.CollectionBase {
    /// <summary>
    /// 初期化
    /// </summary>
    public CellGridCollection() {
    }
    /// <summary>
    /// 指定したインデックスの項目を参照する。
    /// </summary>
    public CellGrid GetGrid(int index) {
        return ((CellGrid)(List[index]));
    }

    /// <summary>
    /// 項目を追加する。
    /// </summary>
    public CellGrid AddGrid(CellGrid value) {
        List.Add(value);
        return value;
    }

    /// <summary>
    /// 配列の項目を追加する。
    /// </summary>
    public void AddGrids(CellGrid[] value) {
        // A null array is rejected before anything is added, with a message from StringResolver.
        // Items are then added in array order, so an exception on a later item leaves the earlier
        // ones in the collection.
        if ((value == null)) {
            throw new System.ArgumentNullException(StringResolver.ResolveString(-925005271));
        }
        foreach (CellGrid arrayItem in value) {
            AddGrid(arrayItem);
        }
    }

    /// <summary>
    /// 項目を削除する。
    /// </summary>
    public void RemoveGrid(CellGrid value) {
        // CellGrid does not override Equals, so removal, IndexOfGrid and ContainsGrid all match by
        // reference.
        List.Remove(value);
    }

    /// <summary>
    /// 項目のインデックスを取得する。
    /// </summary>
    public int IndexOfGrid(CellGrid value) {
        return List.IndexOf(value);
    }

    /// <summary>
    /// 項目を挿入する。
    /// </summary>
    public void InsertGrid(int index, CellGrid value) {
        List.Insert(index, value);
    }

    /// <summary>
    /// 項目が存在するか調べる。
    /// </summary>
    public bool ContainsGrid(CellGrid value) {
        return List.Contains(value);
    }
}
/// <summary>
/// Stores its content as an object value, with the text derived from that value; both colors start
/// as Color.Empty.
/// </summary>
internal sealed class Cell {
    private string text;
    private object value;
    private int rowIndex;
    private int columnIndex;
    private System.Drawing.Color foreColor;
    private System.Drawing.Color backColor;

    public Cell() {
        text = string.Empty;
        foreColor = System.Drawing.Color.Empty;
        backColor = System.Drawing.Color.Empty;
    }

    /// <summary>
    /// 文字列
    /// </summary>
    public string GetText() {
        // Recomputes the text on every call: a null value gives an empty string, otherwise the
        // value's ToString, so an int 42 reads back as "42".
        text = string.Empty;
        if ((value != null)) {
            text = value.ToString();
        }
        return text;
    }

    /// <summary>
    /// 文字列
    /// </summary>
    public void SetText(string value) {
        // Stores the string as the value too, so GetValue returns this string afterwards and any
        // earlier non-string value is replaced.
        text = value;

        this.value = text;
    }

    /// <summary>
    /// 値
    /// </summary>
    public object GetValue() {
        return value;
    }

    /// <summary>
    /// 値
    /// </summary>
    public void SetValue(object value) {
        // Leaves the text field alone; GetText reflects the new value on its next call.
        this.value = value;
    }

    /// <summary>
    /// セルの行
    /// </summary>
    public int GetRowIndex() {
        return rowIndex;
    }

    /// <summary>
    /// セルの行
    /// </summary>
    public void SetRowIndex(int value) {
        // Set by CellGrid when the cell is created; changing it does not move the cell within the
        // grid's array.
        rowIndex = value;
    }

    /// <summary>
    /// セルの列
    /// </summary>
    public int GetColumnIndex() {
        return columnIndex;
    }

    /// <summary>
    /// セルの列
    /// </summary>
    public void SetColumnIndex(int value) {
        columnIndex = value;
    }

    /// <summary>
    /// 文字色
    /// </summary>
    public System.Drawing.Color GetForeColor() {
        return foreColor;
    }

    /// <summary>
    /// 文字色
    /// </summary>
    public void SetForeColor(System.Drawing.Color value) {
        foreColor = value;
    }

    /// <summary>
    /// 背景色
    /// </summary>
    public System.Drawing.Color GetBackColor() {
        return backColor;
    }

    /// <summary>
    /// 背景色
    /// </summary>
    public void SetBackColor(System.Drawing.Color value) {
        backColor = value;
    }
}
/// <summary>
/// A column has a width, 60 by default, which feeds CellGrid.GetTotalColumnWidth, and a text
/// alignment, Left by default.
/// </summary>
internal sealed class GridColumn {
    private float width;
    private TextAlignment alignment;

    /// <summary>
    /// 初期化
    /// </summary>
    public GridColumn() {
        width = 60;
        alignment = TextAlignment.Left;
    }

    /// <summary>
    /// 幅
    /// </summary>
    public float GetWidth() {
        return width;
    }

    /// <summary>
    /// 幅
    /// </summary>
    public void SetWidth(float value) {
        width = value;
    }

    /// <summary>
    /// 文字列揃え
    /// </summary>
    public TextAlignment GetAlignment() {
        return alignment;
    }

    /// <summary>
    /// 文字列揃え
    /// </summary>
    public void SetAlignment(TextAlignment value) {
        alignment = value;
    }
}
/// <summary>
/// Same typed wrapper pattern as CellGridCollection, for GridColumn objects. Columns added here
/// after a CellGrid has built its array take effect at that grid's next GetCell.
/// </summary>
internal sealed class GridColumnCollection: System.Collections.CollectionBase {
    /// <summary>
    /// 初期化
    /// </summary>
    public GridColumnCollection() {
    }
    /// <summary>
    /// 指定したインデックスの項目を参照する。
    /// </summary>
    public GridColumn GetColumn(int index) {
        return ((GridColumn)(List[index]));
    }

    /// <summary>
    /// 項目を追加する。
    /// </summary>
    public GridColumn AddColumn(GridColumn value) {
        List.Add(value);
        return value;
    }

    /// <summary>
    /// 配列の項目を追加する。
    /// </summary>
    public void AddColumns(GridColumn[] value) {
        // A null array is rejected before any column is added, with a message from StringResolver.
        if ((value == null)) {
            throw new System.ArgumentNullException(StringResolver.ResolveString(-925005278));
        }
        foreach (GridColumn arrayItem in value) {
            AddColumn(arrayItem);
        }
    }

    /// <summary>
    /// 項目を削除する。
    /// </summary>
    public void RemoveColumn(GridColumn value) {
        List.Remove(value);
    }

    /// <summary>
    /// 項目のインデックスを取得する。
    /// </summary>
    public int IndexOfColumn(GridColumn value) {
        return List.IndexOf(value);
    }

    /// <summary>
    /// 項目を挿入する。
    /// </summary>
    public void InsertColumn(int index, GridColumn value) {
        List.Insert(index, value);
    }

    /// <summary>
    /// 項目が存在するか調べる。
    /// </summary>
    public bool ContainsColumn(GridColumn value) {
        return List.Contains(value);
    }
}
