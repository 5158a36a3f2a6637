/*
 * Edits one named entry with two odds values, two try counts and an enabled flag, laid out on the
 * shared dialog with its OK and Cancel buttons. Callers load values through the Set methods and
 * read them back through the Get methods, which re-read the controls each time so they reflect the
 * user's edits. ValidateSelection requires a name, the first odds and the first tries, and writes
 * 0 into an empty second tries field. The weighted-average button opens a child form whose result
 * replaces the second tries value.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

public sealed class ValueEditorForm : BaseDialog {
    private System.ComponentModel.IContainer components;
    private TextBox txtName;
    private Label lblName;
    private Label lblFirstOdds;
    private DecimalUpDown edtFirstOdds;
    private Label lblFirstOddsPrefix;
    private Label lblSecondTriesUnit;
    private DecimalUpDown edtSecondTries;
    private Label lblSecondTries;
    private CheckBox chkEnabled;
    private Button btnWeightedAverage;
    private Label lblFirstTriesUnit;
    private DecimalUpDown edtFirstTries;
    private Label lblFirstTries;
    private Label lblSecondOddsPrefix;
    private DecimalUpDown edtSecondOdds;
    private Label lblSecondOdds;
    private DelayedToolTip toolTip;

    /// <summary>
    /// These u_ fields only cache the last value passed to or read from a control; the controls
    /// hold the current values.
    /// </summary>
    private string u_name;
    private decimal? u_first_odds;
    private decimal? u_second_tries;
    private decimal? u_first_tries;
    private decimal? u_second_odds;

    private bool u_enabled;

    public ValueEditorForm() {
        this.InitializeComponent();

        this.Text = StringResolver.ResolveString(-925005336);

        btnWeightedAverage.Click += new System.EventHandler(this.btnWeightedAverage_Click);
    }

    /// <summary>
    /// リソースを解放します。
    /// </summary>
    /// <param name="disposing">マネージド リソースが破棄される場合 <c>true</c>、破棄されない場合は <c>false</c>。</param>
    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Both odds fields take 1.01 to 999.99 with two fixed decimals (decimal bits with scale 2),
    /// each after a "1 /" label, while both tries fields take whole values from 0 to 999 followed
    /// by an "x" label.
    /// </summary>
    private void InitializeComponent() {
        this.txtName = new TextBox();
        this.lblName = new Label();
        this.lblFirstOdds = new Label();
        this.edtFirstOdds = new DecimalUpDown();
        this.lblFirstOddsPrefix = new Label();
        this.lblSecondTriesUnit = new Label();
        this.edtSecondTries = new DecimalUpDown();
        this.lblSecondTries = new Label();
        this.chkEnabled = new CheckBox();
        this.btnWeightedAverage = new Button();
        this.lblFirstTriesUnit = new Label();
        this.edtFirstTries = new DecimalUpDown();
        this.lblFirstTries = new Label();
        this.lblSecondOddsPrefix = new Label();
        this.edtSecondOdds = new DecimalUpDown();
        this.lblSecondOdds = new Label();
        this.toolTip = new DelayedToolTip();
        this.SuspendLayout();
        // 
        // 分割線
        // 
        this.divider.Location = new System.Drawing.Point(4, 250);
        this.divider.Size = new System.Drawing.Size(326, 2);
        this.divider.TabIndex = 16;
        // 
        // cancelButton
        // 
        this.cancelButton.Location = new System.Drawing.Point(246, 258);
        this.cancelButton.TabIndex = 18;
        // 
        // okButton
        // 
        this.okButton.Location = new System.Drawing.Point(8, 258);
        this.okButton.TabIndex = 17;
        // 
        // txtName
        // 
        this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right));
        this.txtName.Location = new System.Drawing.Point(12, 28);
        this.txtName.Name = "edtJdbcDriver";
        this.txtName.Size = new System.Drawing.Size(312, 19);
        this.txtName.TabIndex = 1;
        // 
        // lblName
        // 
        this.lblName.Location = new System.Drawing.Point(12, 8);
        this.lblName.Name = "lblJdbcDriver";
        this.lblName.Size = new System.Drawing.Size(144, 20);
        this.lblName.TabIndex = 0;
        this.lblName.Text = "&Name";
        this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblFirstOdds
        // 
        this.lblFirstOdds.Location = new System.Drawing.Point(12, 56);
        this.lblFirstOdds.Name = "lblMinimumPoolSize";
        this.lblFirstOdds.Size = new System.Drawing.Size(144, 20);
        this.lblFirstOdds.TabIndex = 2;
        this.lblFirstOdds.Text = "1st &odds";
        this.lblFirstOdds.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // edtFirstOdds
        // 
        this.edtFirstOdds.SetDecimalPlaces(2);
        this.edtFirstOdds.SetFixedDecimals(true);
        this.edtFirstOdds.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.edtFirstOdds.Location = new System.Drawing.Point(44, 76);
        this.edtFirstOdds.SetMaximum(new decimal(new int[] { 99999, 0, 0, 131072 }));
        this.edtFirstOdds.SetMinimum(new decimal(new int[] { 101, 0, 0, 131072 }));
        this.edtFirstOdds.Name = "edtMinimumPoolSize";
        this.edtFirstOdds.Size = new System.Drawing.Size(60, 19);
        this.edtFirstOdds.TabIndex = 3;
        this.edtFirstOdds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.edtFirstOdds.SetThousandsSeparator(true);
        // 
        // lblFirstOddsPrefix
        // 
        this.lblFirstOddsPrefix.Location = new System.Drawing.Point(12, 76);
        this.lblFirstOddsPrefix.Name = "lblPoolCapacityStep";
        this.lblFirstOddsPrefix.Size = new System.Drawing.Size(32, 19);
        this.lblFirstOddsPrefix.TabIndex = 4;
        this.lblFirstOddsPrefix.Text = "1 /";
        this.lblFirstOddsPrefix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lblSecondTriesUnit
        // 
        this.lblSecondTriesUnit.Location = new System.Drawing.Point(76, 220);
        this.lblSecondTriesUnit.Name = "lblMaximumPoolSize";
        this.lblSecondTriesUnit.Size = new System.Drawing.Size(24, 19);
        this.lblSecondTriesUnit.TabIndex = 13;
        this.lblSecondTriesUnit.Text = "x";
        this.lblSecondTriesUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // edtSecondTries
        // 
        this.edtSecondTries.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.edtSecondTries.Location = new System.Drawing.Point(12, 220);
        this.edtSecondTries.SetMaximum(new decimal(new int[] { 999, 0, 0, 0 }));
        this.edtSecondTries.SetMinimum(new decimal(new int[] { 0, 0, 0, 0 }));
        this.edtSecondTries.Name = "edtMaximumPoolSize";
        this.edtSecondTries.Size = new System.Drawing.Size(60, 19);
        this.edtSecondTries.TabIndex = 12;
        this.edtSecondTries.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.edtSecondTries.SetThousandsSeparator(true);
        // 
        // lblSecondTries
        // 
        this.lblSecondTries.Location = new System.Drawing.Point(12, 200);
        this.lblSecondTries.Name = "lblMaximumPoolSizePerUser";
        this.lblSecondTries.Size = new System.Drawing.Size(144, 20);
        this.lblSecondTries.TabIndex = 11;
        this.lblSecondTries.Text = "2nd t&ries";
        this.lblSecondTries.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // chkEnabled
        // 
        this.chkEnabled.Location = new System.Drawing.Point(268, 220);
        this.chkEnabled.Name = "chkAutoCommit";
        this.chkEnabled.Size = new System.Drawing.Size(56, 20);
        this.chkEnabled.TabIndex = 15;
        this.chkEnabled.Text = "&Use";
        this.chkEnabled.UseVisualStyleBackColor = true;
        // 
        // btnWeightedAverage
        // 
        this.btnWeightedAverage.Location = new System.Drawing.Point(108, 212);
        this.btnWeightedAverage.Name = "btnConnection";
        this.btnWeightedAverage.Size = new System.Drawing.Size(144, 28);
        this.btnWeightedAverage.TabIndex = 14;
        this.btnWeightedAverage.Text = "&Weighted average...";
        this.btnWeightedAverage.UseVisualStyleBackColor = true;
        // 
        // lblFirstTriesUnit
        // 
        this.lblFirstTriesUnit.Location = new System.Drawing.Point(76, 124);
        this.lblFirstTriesUnit.Name = "label";
        this.lblFirstTriesUnit.Size = new System.Drawing.Size(24, 19);
        this.lblFirstTriesUnit.TabIndex = 7;
        this.lblFirstTriesUnit.Text = "x";
        this.lblFirstTriesUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // edtFirstTries
        // 
        this.edtFirstTries.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.edtFirstTries.Location = new System.Drawing.Point(12, 124);
        this.edtFirstTries.SetMaximum(new decimal(new int[] { 999, 0, 0, 0 }));
        this.edtFirstTries.SetMinimum(new decimal(new int[] { 0, 0, 0, 0 }));
        this.edtFirstTries.Name = "edtPoolCapacityStep";
        this.edtFirstTries.Size = new System.Drawing.Size(60, 19);
        this.edtFirstTries.TabIndex = 6;
        this.edtFirstTries.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.edtFirstTries.SetThousandsSeparator(true);
        // 
        // lblFirstTries
        // 
        this.lblFirstTries.Location = new System.Drawing.Point(12, 104);
        this.lblFirstTries.Name = "label1";
        this.lblFirstTries.Size = new System.Drawing.Size(144, 20);
        this.lblFirstTries.TabIndex = 5;
        this.lblFirstTries.Text = "1st &tries";
        this.lblFirstTries.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblSecondOddsPrefix
        // 
        this.lblSecondOddsPrefix.Location = new System.Drawing.Point(12, 172);
        this.lblSecondOddsPrefix.Name = "label2";
        this.lblSecondOddsPrefix.Size = new System.Drawing.Size(32, 19);
        this.lblSecondOddsPrefix.TabIndex = 10;
        this.lblSecondOddsPrefix.Text = "1 /";
        this.lblSecondOddsPrefix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // edtSecondOdds
        // 
        this.edtSecondOdds.SetDecimalPlaces(2);
        this.edtSecondOdds.SetFixedDecimals(true);
        this.edtSecondOdds.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.edtSecondOdds.Location = new System.Drawing.Point(44, 172);
        this.edtSecondOdds.SetMaximum(new decimal(new int[] { 99999, 0, 0, 131072 }));
        this.edtSecondOdds.SetMinimum(new decimal(new int[] { 101, 0, 0, 131072 }));
        this.edtSecondOdds.Name = "edtConnectionCheckTimeout";
        this.edtSecondOdds.Size = new System.Drawing.Size(60, 19);
        this.edtSecondOdds.TabIndex = 9;
        this.edtSecondOdds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.edtSecondOdds.SetThousandsSeparator(true);
        // 
        // lblSecondOdds
        // 
        this.lblSecondOdds.Location = new System.Drawing.Point(12, 152);
        this.lblSecondOdds.Name = "label3";
        this.lblSecondOdds.Size = new System.Drawing.Size(144, 20);
        this.lblSecondOdds.TabIndex = 8;
        this.lblSecondOdds.Text = "2nd o&dds";
        this.lblSecondOdds.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // toolTip
        // 
        this.toolTip.AutoPopDelay = 5000;
        this.toolTip.InitialDelay = 500;
        this.toolTip.ReshowDelay = 100;
        // 
        // ValueEditorForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(334, 294);
        this.Controls.Add(this.lblSecondOddsPrefix);
        this.Controls.Add(this.edtSecondOdds);
        this.Controls.Add(this.lblSecondOdds);
        this.Controls.Add(this.lblFirstTriesUnit);
        this.Controls.Add(this.edtFirstTries);
        this.Controls.Add(this.lblFirstTries);
        this.Controls.Add(this.btnWeightedAverage);
        this.Controls.Add(this.chkEnabled);
        this.Controls.Add(this.lblSecondTriesUnit);
        this.Controls.Add(this.edtSecondTries);
        this.Controls.Add(this.lblSecondTries);
        this.Controls.Add(this.lblFirstOddsPrefix);
        this.Controls.Add(this.edtFirstOdds);
        this.Controls.Add(this.lblFirstOdds);
        this.Controls.Add(this.txtName);
        this.Controls.Add(this.lblName);
        ContextHelp.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TableOfContents);
        this.Name = "JdbcDataSourceDetailForm";
        ContextHelp.SetShowHelp(this, true);
        this.Text = "JdbcDataSourceDetailForm";
        this.Controls.SetChildIndex(this.okButton, 0);
        this.Controls.SetChildIndex(this.cancelButton, 0);
        this.Controls.SetChildIndex(this.divider, 0);
        this.Controls.SetChildIndex(this.lblName, 0);
        this.Controls.SetChildIndex(this.txtName, 0);
        this.Controls.SetChildIndex(this.lblFirstOdds, 0);
        this.Controls.SetChildIndex(this.edtFirstOdds, 0);
        this.Controls.SetChildIndex(this.lblFirstOddsPrefix, 0);
        this.Controls.SetChildIndex(this.lblSecondTries, 0);
        this.Controls.SetChildIndex(this.edtSecondTries, 0);
        this.Controls.SetChildIndex(this.lblSecondTriesUnit, 0);
        this.Controls.SetChildIndex(this.chkEnabled, 0);
        this.Controls.SetChildIndex(this.btnWeightedAverage, 0);
        this.Controls.SetChildIndex(this.lblFirstTries, 0);
        this.Controls.SetChildIndex(this.edtFirstTries, 0);
        this.Controls.SetChildIndex(this.lblFirstTriesUnit, 0);
        this.Controls.SetChildIndex(this.lblSecondOdds, 0);
        this.Controls.SetChildIndex(this.edtSecondOdds, 0);
        this.Controls.SetChildIndex(this.lblSecondOddsPrefix, 0);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    internal string GetEntryName() {
        this.u_name = this.txtName.Text;
        return this.u_name;
    }

    internal void SetEntryName(string value) {
        this.u_name = value;
        this.txtName.Text = this.u_name;
    }

    internal decimal? GetFirstOdds() {
        this.u_first_odds = this.edtFirstOdds.GetDecimal();
        return this.u_first_odds;
    }

    internal void SetFirstOdds(decimal? value) {
        this.u_first_odds = value;
        this.edtFirstOdds.SetDecimal(this.u_first_odds);
    }

    internal decimal? GetFirstTries() {
        this.u_first_tries = this.edtFirstTries.GetDecimal();
        return this.u_first_tries;
    }

    internal void SetFirstTries(decimal? value) {
        this.u_first_tries = value;
        this.edtFirstTries.SetDecimal(this.u_first_tries);
    }

    internal decimal? GetSecondOdds() {
        this.u_second_odds = this.edtSecondOdds.GetDecimal();
        return this.u_second_odds;
    }

    internal void SetSecondOdds(decimal? value) {
        this.u_second_odds = value;
        this.edtSecondOdds.SetDecimal(this.u_second_odds);
    }

    internal decimal? GetSecondTries() {
        this.u_second_tries = this.edtSecondTries.GetDecimal();
        return this.u_second_tries;
    }

    internal void SetSecondTries(decimal? value) {
        this.u_second_tries = value;
        this.edtSecondTries.SetDecimal(this.u_second_tries);
    }

    internal bool GetEnabled() {
        this.u_enabled = this.chkEnabled.Checked;
        return this.u_enabled;
    }

    internal void SetEnabled(bool value) {
        this.u_enabled = value;
        this.chkEnabled.Checked = this.u_enabled;
    }

    private void btnWeightedAverage_Click(object sender, System.EventArgs e) {
        try {
            using (WeightedAverageForm averageForm = new WeightedAverageForm()) {
                // Cancel leaves the second tries field untouched, a null result after OK also
                // changes nothing, and any exception from the child form is ignored.
                if (DialogResult.Cancel == averageForm.ShowDialog(this)) return;
                decimal? result = averageForm.GetResult();
                if (result.HasValue) {
                    this.edtSecondTries.SetDecimal(result);
                }
            }
        } catch {
        }
    }

    /// <summary>
    /// データ保持必須項目入力のチェック
    /// </summary>
    protected override bool ValidateSelection() {
        // Checks run in the order name, first odds, first tries, and the first empty field shows a
        // warning, takes focus and makes the method return false.
        if (this.txtName.Text.Length == 0) {
            ErrorReporter.ShowWarning(this, StringResolver.ResolveString(-925005753));
            this.txtName.Focus();
            return false;
        }

        decimal? firstOdds = this.edtFirstOdds.GetDecimal();
        if (firstOdds == null) {
            ErrorReporter.ShowWarning(this, StringResolver.ResolveString(-924977242));
            this.edtFirstOdds.Focus();
            return false;
        }

        // 1 回目の回数を必須項目とする
        decimal? firstTries = this.edtFirstTries.GetDecimal();
        if (firstTries == null) {
            ErrorReporter.ShowWarning(this, StringResolver.ResolveString(-924977253));
            this.edtFirstTries.Focus();
            return false;
        }


        // 2 回目の回数を入力していない場合は、0をセットしておく
        decimal? secondTries = this.edtSecondTries.GetDecimal();
        // A blank second tries field becomes 0 here, so GetSecondTries returns 0 rather than null
        // after validation passes.
        if (secondTries == null) {
            this.edtSecondTries.SetDecimal(0);
        }

        return true;
    }
}
