using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Display settings dialog (cumulative, number of periods, chart colours)
/// </summary>
internal sealed class TableForm : BaseDialog
{
    private DataTable settingsTable;
    private CheckBox cumulativeCheckBox;
    private DecimalUpDown periodsBox;
    private ColorPicker chartBackPicker;
    private ColorPicker areaBackPicker;
    private ColorPicker seriesPicker;

    public TableForm()
    {
        this.cumulativeCheckBox = new CheckBox();
        this.cumulativeCheckBox.Text = "Cumulative second stage";
        this.cumulativeCheckBox.Location = new Point(12, 12);
        this.cumulativeCheckBox.Size = new Size(270, 24);
        this.periodsBox = new DecimalUpDown();
        this.periodsBox.SetMinimum(1);
        this.periodsBox.SetMaximum(1000);
        this.periodsBox.Location = new Point(150, 44);
        this.periodsBox.Size = new Size(80, 19);
        this.chartBackPicker = new ColorPicker();
        this.areaBackPicker = new ColorPicker();
        this.seriesPicker = new ColorPicker();
        this.Controls.Add(this.cumulativeCheckBox);
        this.Controls.Add(NewLabel("Periods", 44));
        this.Controls.Add(this.periodsBox);
        AddPicker(this.chartBackPicker, "Chart back colour", 76);
        AddPicker(this.areaBackPicker, "Area back colour", 112);
        AddPicker(this.seriesPicker, "Series colour", 148);
        this.ClientSize = new Size(300, 266);
        this.Text = AppConstants.AppTitle;
    }

    private static Label NewLabel(string text, int top)
    {
        Label label = new Label();
        label.Text = text;
        label.Location = new Point(12, top + 4);
        label.Size = new Size(130, 20);
        return label;
    }

    private void AddPicker(ColorPicker picker, string text, int top)
    {
        picker.Location = new Point(150, top);
        this.Controls.Add(NewLabel(text, top));
        this.Controls.Add(picker);
    }

    // Show the settings table's row on the screen
    internal void SetTable(DataTable table)
    {
        this.settingsTable = table;
        ApplySettings(table);
        ViewOptions options = GetViewOptions();
        this.cumulativeCheckBox.Checked = options.IsCumulative;
        this.periodsBox.SetDecimal(options.Periods);
        this.chartBackPicker.SetFirstColor(options.ChartBackSecondaryColor);
        this.areaBackPicker.SetFirstColor(options.AreaBackSecondaryColor);
        this.seriesPicker.SetFirstColor(options.SeriesColor);
    }

    // On OK, write to the settings table's row
    protected override bool ValidateSelection()
    {
        decimal? periods = this.periodsBox.GetDecimal();
        if (!periods.HasValue)
        {
            ErrorReporter.ShowWarning(this, "Enter the number of periods.");
            return false;
        }
        DataRow row = this.settingsTable.Rows[0];
        row[DataSetFactory.IsCumulativeKey] = this.cumulativeCheckBox.Checked;
        row[DataSetFactory.PeriodsKey] = (int)periods.Value;
        row[DataSetFactory.ChartBackSecondaryColorKey] = this.chartBackPicker.GetSelectedColor().ToArgb();
        row[DataSetFactory.AreaBackSecondaryColorKey] = this.areaBackPicker.GetSelectedColor().ToArgb();
        row[DataSetFactory.SeriesColorKey] = this.seriesPicker.GetSelectedColor().ToArgb();
        return true;
    }
}
