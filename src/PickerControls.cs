/*
 * Provides a set of Windows Forms picker controls: a date range built from two UpDownDatePicker
 * controls and a separator label, an hour and minute picker made of two combo boxes bound to
 * DataTables, two ComboBox subclasses listing counts and weekdays, a composite that places those
 * two side by side, a header bar with optional border panels, and a dialog with a single text box.
 * Most properties are written as overloaded getter and setter methods. Setters push a value into a
 * child control and getters read it back from that control, so the backing fields mostly cache the
 * last value seen. TextHelper adds substring helpers that take 1-based start positions and clip
 * overruns.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Lays a start picker, a separator label and an end picker across the width. In any mode other
/// than Range, only the start picker is resized, and it supplies both the start and the end date.
/// </summary>
internal sealed class DateRangePicker : UserControl
{
    /// <summary>
    /// When true, an unchecked picker makes its date getter return null. When false, the getters
    /// ignore Checked entirely.
    /// </summary>
    private bool showCheckBoxes;

    private string title;

    private PickerMode mode;

    /// <summary>
    /// Caches the last date set or read. The getters overwrite it from the picker before returning
    /// it.
    /// </summary>
    private DateTime? startDate;

    private DateTime? endDate;

    private IContainer components;

    private UpDownDatePicker startPicker;

    private UpDownDatePicker endPicker;

    private Label titleLabel;

    private Label separatorLabel;

    public DateRangePicker()
    {
        InitializeComponent();
        // Uses the same resolved text the designer puts on the title label.
        Title(StringResolver.ResolveString(-924985651));
        // Goes through the setter rather than the field so both pickers also get the custom format
        // used for the no-checkbox state.
        ShowCheckBoxes(false);
        // Assigned to the field directly, so ArrangeControls does not run here. The first layout
        // happens on Resize.
        mode = PickerMode.Range;
        startPicker.Checked = false;
        endPicker.Checked = false;
        // Subscribed after InitializeComponent, so the designer's own Size assignment does not
        // trigger ArrangeControls.
        Resize += OnControlResize;
    }

    public bool ShowCheckBoxes()
    {
        return showCheckBoxes;
    }

    /// <summary>
    /// Applies the flag to both pickers and switches both to one of two resolved custom formats,
    /// depending on whether the check box is shown.
    /// </summary>
    public void ShowCheckBoxes(bool value)
    {
        showCheckBoxes = value;
        startPicker.ShowCheckBox = showCheckBoxes;
        endPicker.ShowCheckBox = showCheckBoxes;
        if (showCheckBoxes)
        {
            startPicker.CustomFormat = StringResolver.ResolveString(-924985640);
            endPicker.CustomFormat = StringResolver.ResolveString(-924985640);
        }
        else
        {
            startPicker.CustomFormat = StringResolver.ResolveString(-924996786);
            endPicker.CustomFormat = StringResolver.ResolveString(-924996786);
        }
    }

    public string Title()
    {
        return title;
    }

    public void Title(string value)
    {
        title = value;
        titleLabel.Text = title;
    }

    public PickerMode Mode()
    {
        return mode;
    }

    /// <summary>
    /// Re-lays out immediately, because Range and single mode size the start picker differently.
    /// </summary>
    public void Mode(PickerMode value)
    {
        mode = value;
        ArrangeControls();
    }

    /// <summary>
    /// Returns null only when check boxes are shown and the start picker is unchecked. With check
    /// boxes hidden, it returns the picker's value even if Checked is false.
    /// </summary>
    internal DateTime? StartDate()
    {
        if (showCheckBoxes && !startPicker.Checked)
        {
            return default(DateTime?);
        }
        startDate = startPicker.Value;
        return startDate;
    }

    /// <summary>
    /// A null value only unchecks the picker and leaves its Value untouched, so it keeps showing
    /// the previous date.
    /// </summary>
    internal void StartDate(DateTime? value)
    {
        startDate = value;
        if (startDate.HasValue)
        {
            startPicker.Value = startDate.Value;
            startPicker.Checked = true;
        }
        else
        {
            startPicker.Checked = false;
        }
    }

    /// <summary>
    /// Outside Range mode the end date mirrors the start picker, so StartDate and EndDate return
    /// the same date. The Checked test also switches to the start picker in that mode.
    /// </summary>
    internal DateTime? EndDate()
    {
        if (showCheckBoxes && !(PickerMode.Range == mode ? endPicker : startPicker).Checked)
        {
            return default(DateTime?);
        }
        if (PickerMode.Range == mode)
        {
            endDate = endPicker.Value;
        }
        else
        {
            endDate = startPicker.Value;
        }
        return endDate;
    }

    /// <summary>
    /// Writes to endPicker in every mode, although the getter ignores endPicker outside Range mode.
    /// </summary>
    internal void EndDate(DateTime? value)
    {
        endDate = value;
        if (endDate.HasValue)
        {
            endPicker.Value = endDate.Value;
            endPicker.Checked = true;
        }
        else
        {
            endPicker.Checked = false;
        }
    }

    /// <summary>
    /// Shows a wait cursor during layout. Any exception goes to ErrorReporter instead of
    /// propagating, and the finally block restores the cursor on both paths.
    /// </summary>
    private void OnControlResize(object sender, EventArgs e)
    {
        try
        {
            Cursor = Cursors.WaitCursor;
            ArrangeControls();
        }
        catch (Exception ex)
        {
            ErrorReporter.ShowError(this, ex);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Splits the client width minus the separator. With width 400 and a 24-pixel separator, 376
    /// remains: the end gets 188, the start gets 188, the separator sits at 188 and the end at 212,
    /// which matches the designer layout. With width 401, the start takes the extra pixel (189
    /// against 188).
    /// </summary>
    private void ArrangeControls()
    {
        int width = ClientSize.Width;
        if (PickerMode.Range == mode)
        {
            width -= separatorLabel.Width;
            int endWidth = width / 2;
            int startWidth = width - endWidth;
            startPicker.Width = startWidth;
            separatorLabel.Left = startWidth;
            endPicker.Left = startWidth + separatorLabel.Width;
            endPicker.Width = endWidth;
        }
        else
        {
            // In single mode the start picker spans the full width. The end picker and separator
            // keep whatever position and size they last had.
            startPicker.Width = width;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The designer positions already match what ArrangeControls computes for a 400-pixel width.
    /// The title label is docked to the top at 24 pixels high, and the pickers sit at y 24 below
    /// it.
    /// </summary>
    private void InitializeComponent()
    {
        startPicker = new UpDownDatePicker();
        endPicker = new UpDownDatePicker();
        titleLabel = new Label();
        separatorLabel = new Label();
        SuspendLayout();
        startPicker.Location = new Point(0, 24);
        startPicker.Name = StringResolver.ResolveString(-924995952);
        startPicker.ShowCheckBox = true;
        startPicker.Size = new Size(188, 19);
        startPicker.TabIndex = 1;
        endPicker.Location = new Point(212, 24);
        endPicker.Name = StringResolver.ResolveString(-924995846);
        endPicker.ShowCheckBox = true;
        endPicker.Size = new Size(188, 19);
        endPicker.TabIndex = 3;
        titleLabel.Dock = DockStyle.Top;
        titleLabel.Location = new Point(0, 0);
        titleLabel.Name = StringResolver.ResolveString(-924995902);
        titleLabel.Size = new Size(400, 24);
        titleLabel.TabIndex = 0;
        titleLabel.Text = StringResolver.ResolveString(-924985651);
        titleLabel.TextAlign = ContentAlignment.MiddleLeft;
        separatorLabel.Location = new Point(188, 24);
        separatorLabel.Name = StringResolver.ResolveString(-924996055);
        separatorLabel.Size = new Size(24, 19);
        separatorLabel.TabIndex = 2;
        separatorLabel.Text = StringResolver.ResolveString(-924996040);
        separatorLabel.TextAlign = ContentAlignment.MiddleCenter;
        AutoScaleDimensions = new SizeF(6f, 12f);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(startPicker);
        Controls.Add(endPicker);
        Controls.Add(separatorLabel);
        Controls.Add(titleLabel);
        Name = StringResolver.ResolveString(-924996045);
        Size = new Size(400, 44);
        ResumeLayout(false);
    }
}

/// <summary>
/// String helpers that take 1-based start positions and return the available part of the text
/// instead of throwing when a length runs past the end. A null text argument throws.
/// </summary>
internal sealed class TextHelper
{
    /// <summary>
    /// Left("abc", 5) returns "abc" because the length exceeds the text. A negative length reaches
    /// Substring and throws.
    /// </summary>
    public static string Left(string text, int length)
    {
        string result;
        if (length <= text.Length)
        {
            result = text.Substring(0, length);
        }
        else
        {
            result = text;
        }
        return result;
    }

    /// <summary>
    /// Start is 1-based: MidFrom("abcd", 2) gives "bcd". A start past the last character gives an
    /// empty string, and a start of 0 makes Substring(-1) throw.
    /// </summary>
    public static string MidFrom(string text, int start)
    {
        string result;
        if (start <= text.Length)
        {
            result = text.Substring(start - 1);
        }
        else
        {
            result = string.Empty;
        }
        return result;
    }

    /// <summary>
    /// The end check is start+length-1. Mid("abcde", 2, 3) gives "bcd". Mid("abcde", 4, 5) finds 8
    /// &gt; 5 and falls back to Substring(3), giving "de".
    /// </summary>
    public static string Mid(string text, int start, int length)
    {
        string result;
        if (start <= text.Length)
        {
            if (start + length - 1 <= text.Length)
            {
                result = text.Substring(start - 1, length);
            }
            else
            {
                result = text.Substring(start - 1);
            }
        }
        else
        {
            result = string.Empty;
        }
        return result;
    }

    /// <summary>
    /// Right("abcde", 2) takes Substring(3), giving "de". A length longer than the text returns the
    /// whole text.
    /// </summary>
    public static string Right(string text, int length)
    {
        string result;
        if (length <= text.Length)
        {
            result = text.Substring(text.Length - length);
        }
        else
        {
            result = text;
        }
        return result;
    }
}

/// <summary>
/// Hour and minute combo boxes bound to DataTables that FillLists rebuilds. Each table starts with
/// a blank row whose value is -1, which stands for no selection.
/// </summary>
public sealed class TimePicker : UserControl
{
    /// <summary>
    /// Plain int lists mirroring the bound rows, excluding the blank -1 rows. The setters and the
    /// Validated handlers test membership against them.
    /// </summary>
    private ArrayList hours;

    private ArrayList minutes;

    private int selectedHour;

    private int selectedMinute;

    /// <summary>
    /// An inclusive range for hours only. Minutes always run from 0 up to 59 in step increments.
    /// </summary>
    private int maxValue;

    private int minValue;

    private Interval step;

    private IContainer components;

    private Label separatorLabel;

    private ComboBox minuteComboBox;

    private ComboBox hourComboBox;

    public TimePicker()
    {
        InitializeComponent();
        // -1 is the "nothing selected" value, the same one carried by the blank rows.
        selectedHour = -1;
        selectedMinute = -1;
        step = Interval.OneMinute;
        maxValue = 23;
        minValue = 0;
        hours = new ArrayList();
        minutes = new ArrayList();
        // Sizes the control to its children before the lists exist in the combo boxes.
        ArrangeControls();
        // Must follow the creation of hours and minutes above, because FillLists clears and
        // refills them.
        FillLists();
    }

    /// <summary>
    /// Converts the bound value's text back to an int. Selecting the blank row yields -1.
    /// </summary>
    public int SelectedHour()
    {
        selectedHour = -1;
        string text = hourComboBox.SelectedValue.ToString();
        if (!text.Equals(string.Empty))
        {
            selectedHour = Convert.ToInt32(text);
        }
        return selectedHour;
    }

    /// <summary>
    /// A value outside the current hour list is ignored silently, and the previous selection stays.
    /// </summary>
    public void SelectedHour(int value)
    {
        if (hours.Contains(value))
        {
            selectedHour = value;
            hourComboBox.SelectedValue = value;
        }
    }

    public int SelectedMinute()
    {
        selectedMinute = -1;
        string text = minuteComboBox.SelectedValue.ToString();
        if (!text.Equals(string.Empty))
        {
            selectedMinute = Convert.ToInt32(text);
        }
        return selectedMinute;
    }

    public void SelectedMinute(int value)
    {
        if (minutes.Contains(value))
        {
            selectedMinute = value;
            minuteComboBox.SelectedValue = value;
        }
    }

    public int MaxValue()
    {
        return maxValue;
    }

    /// <summary>
    /// Rebuilds both lists and replaces both data sources. A minimum above the maximum leaves only
    /// the blank hour row.
    /// </summary>
    public void MaxValue(int value)
    {
        maxValue = value;
        FillLists();
    }

    public int MinValue()
    {
        return minValue;
    }

    public void MinValue(int value)
    {
        minValue = value;
        FillLists();
    }

    public Interval Step()
    {
        return step;
    }

    public void Step(Interval value)
    {
        step = value;
        FillLists();
    }

    /// <summary>
    /// Places hour, separator and minute left to right at the top, then sizes the control to their
    /// combined width and the hour box's height. With the designer sizes that is 40+12+40 = 92
    /// pixels wide.
    /// </summary>
    private void ArrangeControls()
    {
        hourComboBox.Top = 0;
        hourComboBox.Left = 0;
        separatorLabel.Top = 0;
        separatorLabel.Left = hourComboBox.Width;
        minuteComboBox.Top = 0;
        minuteComboBox.Left = separatorLabel.Left + separatorLabel.Width;
        int height = hourComboBox.Height;
        int width = hourComboBox.Width + separatorLabel.Width + minuteComboBox.Width;
        // Assigning Height and Width can raise OnResize, which calls back into this method. The
        // values computed do not depend on the control's own size, so the repeat call assigns the
        // same numbers.
        Height = height;
        Width = width;
    }

    /// <summary>
    /// Builds two tables, each with an int value column and a string text column. Hour rows run
    /// from minValue to maxValue inclusive, and minute rows run from 0 while below 60. Both table
    /// sets are then bound to the combo boxes.
    /// </summary>
    private void FillLists()
    {
        hours.Clear();
        minutes.Clear();
        DataTable hourTable = new DataTable();
        hourTable.Columns.Add(StringResolver.ResolveString(-924985809), typeof(int));
        // Both tables use the same text column name, so one DisplayMember name serves both combo
        // boxes.
        hourTable.Columns.Add(StringResolver.ResolveString(-924985824), typeof(string));
        DataTable minuteTable = new DataTable();
        minuteTable.Columns.Add(StringResolver.ResolveString(-924985803), typeof(int));
        minuteTable.Columns.Add(StringResolver.ResolveString(-924985824), typeof(string));
        int hour = minValue;
        while (hour <= maxValue)
        {
            hours.Add(hour);
            string hourText = hour.ToString(StringResolver.ResolveString(-925000506));
            DataRow hourRow = hourTable.NewRow();
            hourRow[StringResolver.ResolveString(-924985809)] = hour;
            hourRow[StringResolver.ResolveString(-924985824)] = hourText;
            hourTable.Rows.Add(hourRow);
            hour++;
        }
        int minute = 0;
        while (minute < 60)
        {
            minutes.Add(minute);
            string minuteText = minute.ToString(StringResolver.ResolveString(-925000506));
            DataRow minuteRow = minuteTable.NewRow();
            minuteRow[StringResolver.ResolveString(-924985803)] = minute;
            minuteRow[StringResolver.ResolveString(-924985824)] = minuteText;
            minuteTable.Rows.Add(minuteRow);
            // Advances by the step's integer value. A step of 15, for example, gives minute rows
            // 0, 15, 30 and 45.
            minute += (int)step;
        }
        DataRow emptyHourRow = hourTable.NewRow();
        emptyHourRow[StringResolver.ResolveString(-924985809)] = -1;
        emptyHourRow[StringResolver.ResolveString(-924985824)] = string.Empty;
        // Inserted after the loops, at index 0, so the blank row is bound but never added to the
        // hours list.
        hourTable.Rows.InsertAt(emptyHourRow, 0);
        DataRow emptyMinuteRow = minuteTable.NewRow();
        emptyMinuteRow[StringResolver.ResolveString(-924985803)] = -1;
        emptyMinuteRow[StringResolver.ResolveString(-924985824)] = string.Empty;
        minuteTable.Rows.InsertAt(emptyMinuteRow, 0);
        // ValueMember and DisplayMember are set before DataSource so the binding uses these
        // columns as soon as it is attached.
        hourComboBox.ValueMember = StringResolver.ResolveString(-924985809);
        hourComboBox.DisplayMember = StringResolver.ResolveString(-924985824);
        hourComboBox.DataSource = hourTable;
        minuteComboBox.ValueMember = StringResolver.ResolveString(-924985803);
        minuteComboBox.DisplayMember = StringResolver.ResolveString(-924985824);
        minuteComboBox.DataSource = minuteTable;
    }

    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);
        ArrangeControls();
    }

    /// <summary>
    /// Limits typing to two characters and disables the IME. The empty ContextMenuStrip replaces
    /// the default edit menu of the combo box text.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        hourComboBox.MaxLength = 2;
        minuteComboBox.MaxLength = 2;
        hourComboBox.ImeMode = ImeMode.Disable;
        minuteComboBox.ImeMode = ImeMode.Disable;
        hourComboBox.ContextMenuStrip = new ContextMenuStrip();
        minuteComboBox.ContextMenuStrip = new ContextMenuStrip();
    }

    /// <summary>
    /// Runs after focus leaves the hour box. Text that is not a number, or a number not in the hour
    /// list, resets the box to the blank row and clears the text. A valid number selects its row.
    /// The finally block calls SyncSelection on every path, including the early returns.
    /// </summary>
    private void HourValidated(object sender, EventArgs e)
    {
        try
        {
            int value = -1;
            if (!int.TryParse(hourComboBox.Text, out value))
            {
                hourComboBox.SelectedValue = -1;
                hourComboBox.Text = string.Empty;
                return;
            }
            if (!hours.Contains(value))
            {
                hourComboBox.SelectedValue = -1;
                hourComboBox.Text = string.Empty;
                return;
            }
            hourComboBox.SelectedValue = value;
        }
        finally
        {
            SyncSelection();
        }
    }

    /// <summary>
    /// Same rules as HourValidated, checked against the minute list.
    /// </summary>
    private void MinuteValidated(object sender, EventArgs e)
    {
        try
        {
            int value = -1;
            if (!int.TryParse(minuteComboBox.Text, out value))
            {
                minuteComboBox.SelectedValue = -1;
                minuteComboBox.Text = string.Empty;
                return;
            }
            if (!minutes.Contains(value))
            {
                minuteComboBox.SelectedValue = -1;
                minuteComboBox.Text = string.Empty;
                return;
            }
            minuteComboBox.SelectedValue = value;
        }
        finally
        {
            SyncSelection();
        }
    }

    /// <summary>
    /// Compares each selected value's text with one resolved marker string. Nothing changes when
    /// both match or neither does. If only the minute matches, the minute is set to 0. If only the
    /// hour matches, the minute is set to -1. Null values skip the check entirely.
    /// </summary>
    private void SyncSelection()
    {
        if (hourComboBox.SelectedValue != null)
        {
            if (minuteComboBox.SelectedValue != null)
            {
                string hourText = hourComboBox.SelectedValue.ToString();
                string minuteText = minuteComboBox.SelectedValue.ToString();
                if (!(hourText.Equals(StringResolver.ResolveString(-924985848)) && minuteText.Equals(StringResolver.ResolveString(-924985848))))
                {
                    // minuteText was captured before this assignment, so the second test still
                    // sees the old text. The two conditions are mutually exclusive in any case.
                    if ((!hourText.Equals(StringResolver.ResolveString(-924985848)) && minuteText.Equals(StringResolver.ResolveString(-924985848))))
                    {
                        minuteComboBox.SelectedValue = 0;
                    }
                    if ((hourText.Equals(StringResolver.ResolveString(-924985848)) && !minuteText.Equals(StringResolver.ResolveString(-924985848))))
                    {
                        minuteComboBox.SelectedValue = -1;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Selects the -1 rows, which are the blank rows FillLists inserts at the top of each table.
    /// </summary>
    internal void ClearSelection()
    {
        hourComboBox.SelectedValue = -1;
        minuteComboBox.SelectedValue = -1;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        separatorLabel = new Label();
        minuteComboBox = new ComboBox();
        hourComboBox = new ComboBox();
        SuspendLayout();
        separatorLabel.Location = new Point(44, 0);
        separatorLabel.Name = StringResolver.ResolveString(-924985853);
        separatorLabel.Size = new Size(12, 20);
        separatorLabel.TabIndex = 1;
        separatorLabel.Text = StringResolver.ResolveString(-924985748);
        separatorLabel.TextAlign = ContentAlignment.MiddleCenter;
        minuteComboBox.FormattingEnabled = true;
        minuteComboBox.Location = new Point(56, 0);
        minuteComboBox.Name = StringResolver.ResolveString(-924985756);
        minuteComboBox.Size = new Size(40, 20);
        minuteComboBox.TabIndex = 2;
        minuteComboBox.Validated += MinuteValidated;
        hourComboBox.FormattingEnabled = true;
        hourComboBox.Location = new Point(0, 0);
        hourComboBox.Name = StringResolver.ResolveString(-924985740);
        hourComboBox.Size = new Size(40, 20);
        hourComboBox.TabIndex = 0;
        hourComboBox.Validated += HourValidated;
        AutoScaleDimensions = new SizeF(6f, 12f);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(separatorLabel);
        Controls.Add(minuteComboBox);
        Controls.Add(hourComboBox);
        Name = StringResolver.ResolveString(-924985782);
        ResumeLayout(false);
    }
}

/// <summary>
/// Drop-down list of CountItem entries: an optional blank entry (-1), entries 1 to 4 labelled with
/// a resolved prefix plus the number, and a final entry with value 9.
/// </summary>
internal sealed class CountPicker : ComboBox
{
    private bool allowEmpty;

    private int selectedValue;

    private IContainer components;

    public CountPicker()
    {
        InitializeComponent();
        DropDownStyle = ComboBoxStyle.DropDownList;
        DisplayMember = StringResolver.ResolveString(-924997228);
        ValueMember = StringResolver.ResolveString(-924987329);
        // The remembered default is 1, but the FillItems call below does not select it.
        selectedValue = 1;
        allowEmpty = false;
        FillItems();
    }

    private static string[] countLabels = new string[] { StringResolver.ResolveString(-924987386), StringResolver.ResolveString(-924987371), StringResolver.ResolveString(-924987288), StringResolver.ResolveString(-924987265), StringResolver.ResolveString(-924987278) };

    public bool AllowEmpty()
    {
        return allowEmpty;
    }

    /// <summary>
    /// Rebuilds the items, then reselects the remembered value, because the new data source
    /// replaces the old items.
    /// </summary>
    public void AllowEmpty(bool value)
    {
        allowEmpty = value;
        FillItems();
        SelectedValue(selectedValue);
    }

    /// <summary>
    /// Returns -1 when nothing is selected, without touching the cached value. Otherwise it caches
    /// the selected item's value.
    /// </summary>
    public new int SelectedValue()
    {
        CountItem item = (CountItem)SelectedItem;
        if (item != null)
        {
            selectedValue = item.value;
        }
        else
        {
            return -1;
        }
        return selectedValue;
    }

    /// <summary>
    /// Linear search by value. When nothing matches and items exist, index 0 is chosen: the blank
    /// entry if AllowEmpty is set, otherwise count 1. For example, SelectedValue(7) selects index
    /// 0.
    /// </summary>
    public new void SelectedValue(int value)
    {
        selectedValue = value;
        bool found = false;
        int index = 0;
        while (index < Items.Count)
        {
            CountItem item = (CountItem)Items[index];
            if (item.value == selectedValue)
            {
                SelectedIndex = index;
                found = true;
                break;
            }
            index++;
        }
        if (!found && 0 < Items.Count)
        {
            SelectedIndex = 0;
        }
    }

    /// <summary>
    /// Skipped in DesignMode, so a control on a design surface gets no items. Otherwise the
    /// DataSource is replaced with a CountItem array.
    /// </summary>
    private void FillItems()
    {
        if (DesignMode)
        {
            return;
        }
        ArrayList list = new ArrayList();
        if (allowEmpty)
        {
            list.Add(new CountItem(string.Empty, -1));
        }
        for (int count = 1; count <= 4; count++)
        {
            list.Add(new CountItem(StringResolver.ResolveString(-924987321) + count.ToString(), count));
        }
        // Placed after the 1 to 4 loop, so its index is 4, or 5 when a blank entry leads.
        list.Add(new CountItem(StringResolver.ResolveString(-924987278), 9));
        DataSource = (CountItem[])list.ToArray(typeof(CountItem));
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new Container();
    }

    /// <summary>
    /// A label and value pair. ToString returns the label.
    /// </summary>
    internal sealed class CountItem
    {
        public string label;

        public int value;

        internal CountItem()
        {
            label = string.Empty;
        }

        internal CountItem(string label, int value)
        {
            this.label = label;
            this.value = value;
        }

        public override string ToString()
        {
            return label;
        }
    }
}

/// <summary>
/// Same pattern as CountPicker with entries for days 0 to 6 and an optional blank entry (-1).
/// Unlike CountPicker, the AllowEmpty setter here does not reselect the remembered value after
/// rebuilding.
/// </summary>
internal sealed class DayOfWeekPicker : ComboBox
{
    private IContainer components;

    private bool allowEmpty;

    private int selectedValue;

    public DayOfWeekPicker()
    {
        InitializeComponent();
        DropDownStyle = ComboBoxStyle.DropDownList;
        DisplayMember = StringResolver.ResolveString(-924997228);
        ValueMember = StringResolver.ResolveString(-924987329);
        selectedValue = 0;
        allowEmpty = false;
        FillItems();
    }

    /// <summary>
    /// Indexed 0 to 6 by FillItems, which appends a resolved suffix to each name.
    /// </summary>
    private static string[] dayNames = new string[] { StringResolver.ResolveString(-925004117), StringResolver.ResolveString(-925004126), StringResolver.ResolveString(-925004107), StringResolver.ResolveString(-924999957), StringResolver.ResolveString(-925004148), StringResolver.ResolveString(-925004153), StringResolver.ResolveString(-925004130) };

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new Container();
    }

    public bool AllowEmpty()
    {
        return allowEmpty;
    }

    public void AllowEmpty(bool value)
    {
        allowEmpty = value;
        FillItems();
    }

    public new int SelectedValue()
    {
        DayOfWeekItem item = (DayOfWeekItem)SelectedItem;
        if (item != null)
        {
            selectedValue = item.value;
        }
        else
        {
            return -1;
        }
        return selectedValue;
    }

    /// <summary>
    /// Same search as CountPicker: no match falls back to index 0 when any items exist.
    /// </summary>
    public new void SelectedValue(int value)
    {
        selectedValue = value;
        bool found = false;
        int index = 0;
        while (index < Items.Count)
        {
            DayOfWeekItem item = (DayOfWeekItem)Items[index];
            if (item.value == selectedValue)
            {
                SelectedIndex = index;
                found = true;
                break;
            }
            index++;
        }
        if (!found && 0 < Items.Count)
        {
            SelectedIndex = 0;
        }
    }

    /// <summary>
    /// Day 3, for example, becomes the label dayNames[3] plus the suffix, with value 3. The blank
    /// entry, when present, comes first.
    /// </summary>
    private void FillItems()
    {
        if (DesignMode)
        {
            return;
        }
        ArrayList list = new ArrayList();
        if (allowEmpty)
        {
            list.Add(new DayOfWeekItem(string.Empty, -1));
        }
        int first = 0;
        int last = 6;
        int day = first;
        while (day <= last)
        {
            list.Add(new DayOfWeekItem(dayNames[day] + StringResolver.ResolveString(-924987379), day));
            day++;
        }
        DataSource = (DayOfWeekItem[])list.ToArray(typeof(DayOfWeekItem));
    }

    internal sealed class DayOfWeekItem
    {
        public string label;

        public int value;

        public DayOfWeek day;

        internal DayOfWeekItem()
        {
            label = string.Empty;
        }

        /// <summary>
        /// day is a plain cast of value, so 0 becomes DayOfWeek.Sunday. The blank entry's -1
        /// becomes a DayOfWeek outside the named members.
        /// </summary>
        internal DayOfWeekItem(string label, int value)
        {
            this.label = label;
            this.value = value;
            day = (DayOfWeek)value;
        }

        public override string ToString()
        {
            return label;
        }
    }
}

/// <summary>
/// Holds a CountPicker docked left, a Splitter, and a DayOfWeekPicker that fills the remaining
/// space, all inside a panel docked to the top.
/// </summary>
public sealed class CombinedPicker : UserControl
{
    private int countValue;

    private int dayValue;

    private IContainer components;

    private Panel panel;

    private Splitter splitter;

    private DayOfWeekPicker dayPicker;

    private CountPicker countPicker;

    public CombinedPicker()
    {
        InitializeComponent();
        Resize += OnControlResize;
    }

    /// <summary>
    /// Keeps the count picker at the larger half of the width left after the splitter. A width of
    /// 376 leaves 372, giving 186. A width of 377 leaves 373, giving 187.
    /// </summary>
    private void OnControlResize(object sender, EventArgs e)
    {
        int width = ClientSize.Width - splitter.Width;
        countPicker.Width = width - width / 2;
    }

    /// <summary>
    /// Reads the live selection each time, so the result is -1 when the count picker has nothing
    /// selected.
    /// </summary>
    public int CountValue()
    {
        countValue = countPicker.SelectedValue();
        return countValue;
    }

    public void CountValue(int value)
    {
        countValue = value;
        countPicker.SelectedValue(countValue);
    }

    public int DayValue()
    {
        dayValue = dayPicker.SelectedValue();
        return dayValue;
    }

    public void DayValue(int value)
    {
        dayValue = value;
        dayPicker.SelectedValue(dayValue);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Each AllowEmpty(false) call rebuilds that picker's items. The SelectedValue calls then pick
    /// day 0 and count 1 as the starting selections.
    /// </summary>
    private void InitializeComponent()
    {
        panel = new Panel();
        dayPicker = new DayOfWeekPicker();
        splitter = new Splitter();
        countPicker = new CountPicker();
        panel.SuspendLayout();
        SuspendLayout();
        panel.Controls.Add(dayPicker);
        panel.Controls.Add(splitter);
        panel.Controls.Add(countPicker);
        panel.Dock = DockStyle.Top;
        panel.Location = new Point(0, 0);
        panel.Name = StringResolver.ResolveString(-924987304);
        panel.Size = new Size(376, 20);
        panel.TabIndex = 0;
        dayPicker.AllowEmpty(false);
        dayPicker.DisplayMember = StringResolver.ResolveString(-924997228);
        dayPicker.Dock = DockStyle.Fill;
        dayPicker.DropDownStyle = ComboBoxStyle.DropDownList;
        dayPicker.FormattingEnabled = true;
        dayPicker.Location = new Point(190, 0);
        dayPicker.Name = StringResolver.ResolveString(-924983387);
        dayPicker.Size = new Size(186, 20);
        dayPicker.TabIndex = 2;
        dayPicker.ValueMember = StringResolver.ResolveString(-924987329);
        dayPicker.SelectedValue(0);
        splitter.Location = new Point(186, 0);
        splitter.Name = StringResolver.ResolveString(-924983373);
        splitter.Size = new Size(4, 20);
        splitter.TabIndex = 1;
        splitter.TabStop = false;
        countPicker.AllowEmpty(false);
        countPicker.DisplayMember = StringResolver.ResolveString(-924997228);
        countPicker.Dock = DockStyle.Left;
        countPicker.DropDownStyle = ComboBoxStyle.DropDownList;
        countPicker.FormattingEnabled = true;
        countPicker.Location = new Point(0, 0);
        countPicker.Name = StringResolver.ResolveString(-924983399);
        countPicker.Size = new Size(186, 20);
        countPicker.TabIndex = 0;
        countPicker.ValueMember = StringResolver.ResolveString(-924987329);
        countPicker.SelectedValue(1);
        AutoScaleDimensions = new SizeF(6f, 12f);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(panel);
        Name = StringResolver.ResolveString(-924983322);
        Size = new Size(376, 44);
        panel.ResumeLayout(false);
        ResumeLayout(false);
    }
}

/// <summary>
/// A fixed-height header with a title label and optional left, right and bottom borders.
/// </summary>
internal sealed class SectionHeader : UserControl
{
    /// <summary>
    /// Applied in the constructor, overriding whatever height the designer gives the control.
    /// </summary>
    private static readonly int HeaderHeight = 24;

    private string title;

    private bool showLeftBar;

    private bool showRightBar;

    private bool showBottomBar;

    private IContainer components;

    private Panel contentPanel;

    private Panel leftBar;

    private DividerLine bottomLine;

    private Label titleLabel;

    private Panel rightBar;

    public SectionHeader()
    {
        InitializeComponent();
        Height = SectionHeader.HeaderHeight;
        // Docking to fill replaces the panel's designer location and size.
        contentPanel.Dock = DockStyle.Fill;
        BackColor = Color.SlateGray;
        ForeColor = Color.White;
        // All three border pieces start hidden.
        ShowLeftBar(false);
        ShowRightBar(false);
        ShowBottomBar(false);
        // Keeps the header out of the tab order.
        TabStop = false;
    }

    public string Title()
    {
        return title;
    }

    public void Title(string value)
    {
        title = value;
        titleLabel.Text = title;
    }

    public bool ShowLeftBar()
    {
        return showLeftBar;
    }

    public void ShowLeftBar(bool value)
    {
        showLeftBar = value;
        leftBar.Visible = showLeftBar;
    }

    public bool ShowRightBar()
    {
        return showRightBar;
    }

    public void ShowRightBar(bool value)
    {
        showRightBar = value;
        rightBar.Visible = showRightBar;
    }

    public bool ShowBottomBar()
    {
        return showBottomBar;
    }

    public void ShowBottomBar(bool value)
    {
        showBottomBar = value;
        bottomLine.Visible = showBottomBar;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// WinForms docks controls in reverse of the order they are added, so bottomLine, leftBar and
    /// rightBar take their edges before titleLabel fills the remainder.
    /// </summary>
    private void InitializeComponent()
    {
        contentPanel = new Panel();
        leftBar = new Panel();
        bottomLine = new DividerLine();
        rightBar = new Panel();
        titleLabel = new Label();
        contentPanel.SuspendLayout();
        SuspendLayout();
        contentPanel.Controls.Add(titleLabel);
        contentPanel.Controls.Add(rightBar);
        contentPanel.Controls.Add(leftBar);
        contentPanel.Controls.Add(bottomLine);
        contentPanel.Location = new Point(4, 12);
        contentPanel.Name = StringResolver.ResolveString(-924985773);
        contentPanel.Size = new Size(132, 24);
        contentPanel.TabIndex = 0;
        leftBar.BackColor = Color.DarkGray;
        leftBar.Dock = DockStyle.Left;
        leftBar.Location = new Point(0, 0);
        leftBar.Name = StringResolver.ResolveString(-924985952);
        leftBar.Size = new Size(1, 22);
        leftBar.TabIndex = 0;
        bottomLine.Dock = DockStyle.Bottom;
        bottomLine.Location = new Point(0, 22);
        bottomLine.Name = StringResolver.ResolveString(-925000265);
        bottomLine.Size = new Size(132, 2);
        bottomLine.TabIndex = 3;
        bottomLine.TabStop = false;
        rightBar.BackColor = Color.DarkGray;
        rightBar.Dock = DockStyle.Right;
        rightBar.Location = new Point(131, 0);
        rightBar.Name = StringResolver.ResolveString(-924985972);
        rightBar.Size = new Size(1, 22);
        rightBar.TabIndex = 2;
        titleLabel.Dock = DockStyle.Fill;
        titleLabel.Location = new Point(1, 0);
        titleLabel.Name = StringResolver.ResolveString(-924997056);
        titleLabel.Padding = new Padding(3, 0, 0, 0);
        titleLabel.Size = new Size(130, 22);
        titleLabel.TabIndex = 1;
        titleLabel.Text = StringResolver.ResolveString(-924985957);
        titleLabel.TextAlign = ContentAlignment.MiddleLeft;
        AutoScaleDimensions = new SizeF(6f, 12f);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(contentPanel);
        Name = StringResolver.ResolveString(-924985880);
        contentPanel.ResumeLayout(false);
        ResumeLayout(false);
    }
}

/// <summary>
/// A BaseDialog with one labelled text box for a caption. The image list and data table are only
/// stored for callers.
/// </summary>
public sealed class EditorDialog : BaseDialog
{
    private IContainer components;

    private Panel panel;

    private LabeledTextBox textBox;

    private ImageList imageList;

    private DataTable dataTable;

    private string caption;

    public EditorDialog()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Repositions the inherited OK, Cancel and divider controls for this smaller layout. Each
    /// SetChildIndex(…, 0) brings that control to the front of the z-order, so the last call leaves
    /// the divider frontmost.
    /// </summary>
    private void InitializeComponent()
    {
        panel = new Panel();
        textBox = new LabeledTextBox();
        panel.SuspendLayout();
        SuspendLayout();
        cancelButton.Location = new Point(204, 68);
        cancelButton.TabIndex = 3;
        okButton.Location = new Point(8, 68);
        okButton.TabIndex = 2;
        divider.Location = new Point(4, 60);
        divider.TabIndex = 1;
        panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        panel.Controls.Add(textBox);
        panel.Location = new Point(8, 8);
        panel.Name = StringResolver.ResolveString(-924995027);
        panel.Size = new Size(276, 46);
        panel.TabIndex = 0;
        textBox.SetLabelText(StringResolver.ResolveString(-924995039));
        textBox.Dock = DockStyle.Top;
        textBox.Location = new Point(0, 0);
        textBox.Name = StringResolver.ResolveString(-924995060);
        textBox.Size = new Size(276, 43);
        textBox.TabIndex = 0;
        AutoScaleDimensions = new SizeF(6f, 12f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(292, 104);
        Controls.Add(panel);
        Name = StringResolver.ResolveString(-924995070);
        Text = StringResolver.ResolveString(-924995070);
        Controls.SetChildIndex(panel, 0);
        Controls.SetChildIndex(okButton, 0);
        Controls.SetChildIndex(cancelButton, 0);
        Controls.SetChildIndex(divider, 0);
        panel.ResumeLayout(false);
        ResumeLayout(false);
    }

    /// <summary>
    /// Returns what the setter stored. Nothing in this dialog reads it.
    /// </summary>
    internal ImageList ImageList()
    {
        return imageList;
    }

    internal void ImageList(ImageList value)
    {
        imageList = value;
    }

    internal DataTable DataTable()
    {
        return dataTable;
    }

    internal void DataTable(DataTable value)
    {
        dataTable = value;
    }

    /// <summary>
    /// Reads the text box at call time, so it reflects the user's edits, not the last value set.
    /// </summary>
    public string Caption()
    {
        caption = textBox.Text;
        return caption;
    }

    public void Caption(string value)
    {
        caption = value;
        textBox.Text = caption;
    }

    /// <summary>
    /// Only an exactly empty string fails; whitespace passes. On failure it shows an info message
    /// and returns focus to the text box before returning false.
    /// </summary>
    protected override bool ValidateSelection()
    {
        if (textBox.Text == string.Empty)
        {
            ErrorReporter.ShowInfo(this, StringResolver.ResolveString(-924994967));
            textBox.Focus();
            return false;
        }
        return true;
    }
}

public sealed class Placeholder
{
}
