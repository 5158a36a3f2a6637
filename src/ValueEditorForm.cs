using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

public sealed class ValueEditorForm : BaseDialog {
    private System.ComponentModel.IContainer components;
    private TextBox txtName;
    private Label lblJdbcDriver;
    private Label lblMinimumPoolSize;
    private DecimalUpDown edtFirstOdds;
    private Label lblPoolCapacityStep;
    private Label lblMaximumPoolSize;
    private DecimalUpDown edtSecondTries;
    private Label lblMaximumPoolSizePerUser;
    private CheckBox chkEnabled;
    private Button btnWeightedAverage;
    private Label label;
    private DecimalUpDown edtFirstTries;
    private Label label1;
    private Label label2;
    private DecimalUpDown edtSecondOdds;
    private Label label3;
    private DelayedToolTip toolTip;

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

    private void InitializeComponent() {
        this.txtName = new TextBox();
        this.lblJdbcDriver = new Label();
        this.lblMinimumPoolSize = new Label();
        this.edtFirstOdds = new DecimalUpDown();
        this.lblPoolCapacityStep = new Label();
        this.lblMaximumPoolSize = new Label();
        this.edtSecondTries = new DecimalUpDown();
        this.lblMaximumPoolSizePerUser = new Label();
        this.chkEnabled = new CheckBox();
        this.btnWeightedAverage = new Button();
        this.label = new Label();
        this.edtFirstTries = new DecimalUpDown();
        this.label1 = new Label();
        this.label2 = new Label();
        this.edtSecondOdds = new DecimalUpDown();
        this.label3 = new Label();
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
        // lblJdbcDriver
        // 
        this.lblJdbcDriver.Location = new System.Drawing.Point(12, 8);
        this.lblJdbcDriver.Name = "lblJdbcDriver";
        this.lblJdbcDriver.Size = new System.Drawing.Size(144, 20);
        this.lblJdbcDriver.TabIndex = 0;
        this.lblJdbcDriver.Text = "&Name";
        this.lblJdbcDriver.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // lblMinimumPoolSize
        // 
        this.lblMinimumPoolSize.Location = new System.Drawing.Point(12, 56);
        this.lblMinimumPoolSize.Name = "lblMinimumPoolSize";
        this.lblMinimumPoolSize.Size = new System.Drawing.Size(144, 20);
        this.lblMinimumPoolSize.TabIndex = 2;
        this.lblMinimumPoolSize.Text = "1st &odds";
        this.lblMinimumPoolSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // edtFirstOdds
        // 
        this.edtFirstOdds.SetDecimalPlaces(2);
        this.edtFirstOdds.SetFixedDecimals(true);
        this.edtFirstOdds.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.edtFirstOdds.Location = new System.Drawing.Point(44, 76);
        DecimalUpDown edtMinimumPoolSize1 = this.edtFirstOdds;
        int[] numArray1 = new int[] { 99999, 0, 0, 131072 };
        edtMinimumPoolSize1.SetMaximum(new decimal(numArray1));
        DecimalUpDown edtMinimumPoolSize2 = this.edtFirstOdds;
        int[] numArray2 = new int[] { 101, 0, 0, 131072 };
        edtMinimumPoolSize2.SetMinimum(new decimal(numArray2));
        this.edtFirstOdds.Name = "edtMinimumPoolSize";
        this.edtFirstOdds.Size = new System.Drawing.Size(60, 19);
        this.edtFirstOdds.TabIndex = 3;
        this.edtFirstOdds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.edtFirstOdds.SetThousandsSeparator(true);
        // 
        // lblPoolCapacityStep
        // 
        this.lblPoolCapacityStep.Location = new System.Drawing.Point(12, 76);
        this.lblPoolCapacityStep.Name = "lblPoolCapacityStep";
        this.lblPoolCapacityStep.Size = new System.Drawing.Size(32, 19);
        this.lblPoolCapacityStep.TabIndex = 4;
        this.lblPoolCapacityStep.Text = "1 /";
        this.lblPoolCapacityStep.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // lblMaximumPoolSize
        // 
        this.lblMaximumPoolSize.Location = new System.Drawing.Point(76, 220);
        this.lblMaximumPoolSize.Name = "lblMaximumPoolSize";
        this.lblMaximumPoolSize.Size = new System.Drawing.Size(24, 19);
        this.lblMaximumPoolSize.TabIndex = 13;
        this.lblMaximumPoolSize.Text = "x";
        this.lblMaximumPoolSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // edtSecondTries
        // 
        this.edtSecondTries.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.edtSecondTries.Location = new System.Drawing.Point(12, 220);
        DecimalUpDown edtMaximumPoolSize1 = this.edtSecondTries;
        int[] numArray3 = new int[] { 999, 0, 0, 0 };
        edtMaximumPoolSize1.SetMaximum(new decimal(numArray3));
        DecimalUpDown edtMaximumPoolSize2 = this.edtSecondTries;
        int[] numArray4 = new int[] { 0, 0, 0, 0 };
        edtMaximumPoolSize2.SetMinimum(new decimal(numArray4));
        this.edtSecondTries.Name = "edtMaximumPoolSize";
        this.edtSecondTries.Size = new System.Drawing.Size(60, 19);
        this.edtSecondTries.TabIndex = 12;
        this.edtSecondTries.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.edtSecondTries.SetThousandsSeparator(true);
        // 
        // lblMaximumPoolSizePerUser
        // 
        this.lblMaximumPoolSizePerUser.Location = new System.Drawing.Point(12, 200);
        this.lblMaximumPoolSizePerUser.Name = "lblMaximumPoolSizePerUser";
        this.lblMaximumPoolSizePerUser.Size = new System.Drawing.Size(144, 20);
        this.lblMaximumPoolSizePerUser.TabIndex = 11;
        this.lblMaximumPoolSizePerUser.Text = "2nd t&ries";
        this.lblMaximumPoolSizePerUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
        // label
        // 
        this.label.Location = new System.Drawing.Point(76, 124);
        this.label.Name = "label";
        this.label.Size = new System.Drawing.Size(24, 19);
        this.label.TabIndex = 7;
        this.label.Text = "x";
        this.label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // edtFirstTries
        // 
        this.edtFirstTries.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.edtFirstTries.Location = new System.Drawing.Point(12, 124);
        DecimalUpDown edtPoolCapacityStep1 = this.edtFirstTries;
        int[] numArray5 = new int[] { 999, 0, 0, 0 };
        edtPoolCapacityStep1.SetMaximum(new decimal(numArray5));
        DecimalUpDown edtPoolCapacityStep2 = this.edtFirstTries;
        int[] numArray6 = new int[] { 0, 0, 0, 0 };
        edtPoolCapacityStep2.SetMinimum(new decimal(numArray6));
        this.edtFirstTries.Name = "edtPoolCapacityStep";
        this.edtFirstTries.Size = new System.Drawing.Size(60, 19);
        this.edtFirstTries.TabIndex = 6;
        this.edtFirstTries.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.edtFirstTries.SetThousandsSeparator(true);
        // 
        // label1
        // 
        this.label1.Location = new System.Drawing.Point(12, 104);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(144, 20);
        this.label1.TabIndex = 5;
        this.label1.Text = "1st &tries";
        this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // label2
        // 
        this.label2.Location = new System.Drawing.Point(12, 172);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(32, 19);
        this.label2.TabIndex = 10;
        this.label2.Text = "1 /";
        this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // edtSecondOdds
        // 
        this.edtSecondOdds.SetDecimalPlaces(2);
        this.edtSecondOdds.SetFixedDecimals(true);
        this.edtSecondOdds.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.edtSecondOdds.Location = new System.Drawing.Point(44, 172);
        DecimalUpDown edtConnectionCheckTimeout1 = this.edtSecondOdds;
        int[] numArray7 = new int[] { 99999, 0, 0, 131072 };
        edtConnectionCheckTimeout1.SetMaximum(new decimal(numArray7));
        DecimalUpDown edtConnectionCheckTimeout2 = this.edtSecondOdds;
        int[] numArray8 = new int[] { 101, 0, 0, 131072 };
        edtConnectionCheckTimeout2.SetMinimum(new decimal(numArray8));
        this.edtSecondOdds.Name = "edtConnectionCheckTimeout";
        this.edtSecondOdds.Size = new System.Drawing.Size(60, 19);
        this.edtSecondOdds.TabIndex = 9;
        this.edtSecondOdds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.edtSecondOdds.SetThousandsSeparator(true);
        // 
        // label3
        // 
        this.label3.Location = new System.Drawing.Point(12, 152);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(144, 20);
        this.label3.TabIndex = 8;
        this.label3.Text = "2nd o&dds";
        this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
        this.Controls.Add(this.label2);
        this.Controls.Add(this.edtSecondOdds);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.label);
        this.Controls.Add(this.edtFirstTries);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.btnWeightedAverage);
        this.Controls.Add(this.chkEnabled);
        this.Controls.Add(this.lblMaximumPoolSize);
        this.Controls.Add(this.edtSecondTries);
        this.Controls.Add(this.lblMaximumPoolSizePerUser);
        this.Controls.Add(this.lblPoolCapacityStep);
        this.Controls.Add(this.edtFirstOdds);
        this.Controls.Add(this.lblMinimumPoolSize);
        this.Controls.Add(this.txtName);
        this.Controls.Add(this.lblJdbcDriver);
        ContextHelp.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TableOfContents);
        this.Name = "JdbcDataSourceDetailForm";
        ContextHelp.SetShowHelp(this, true);
        this.Text = "JdbcDataSourceDetailForm";
        this.Controls.SetChildIndex(this.okButton, 0);
        this.Controls.SetChildIndex(this.cancelButton, 0);
        this.Controls.SetChildIndex(this.divider, 0);
        this.Controls.SetChildIndex(this.lblJdbcDriver, 0);
        this.Controls.SetChildIndex(this.txtName, 0);
        this.Controls.SetChildIndex(this.lblMinimumPoolSize, 0);
        this.Controls.SetChildIndex(this.edtFirstOdds, 0);
        this.Controls.SetChildIndex(this.lblPoolCapacityStep, 0);
        this.Controls.SetChildIndex(this.lblMaximumPoolSizePerUser, 0);
        this.Controls.SetChildIndex(this.edtSecondTries, 0);
        this.Controls.SetChildIndex(this.lblMaximumPoolSize, 0);
        this.Controls.SetChildIndex(this.chkEnabled, 0);
        this.Controls.SetChildIndex(this.btnWeightedAverage, 0);
        this.Controls.SetChildIndex(this.label1, 0);
        this.Controls.SetChildIndex(this.edtFirstTries, 0);
        this.Controls.SetChildIndex(this.label, 0);
        this.Controls.SetChildIndex(this.label3, 0);
        this.Controls.SetChildIndex(this.edtSecondOdds, 0);
        this.Controls.SetChildIndex(this.label2, 0);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    internal string GetValueText() {
        this.u_name = this.txtName.Text;
        return this.u_name;
    }

    internal void SetValueText(string value) {
        this.u_name = value;
        this.txtName.Text = this.u_name;
    }

    internal decimal? GetLowValue() {
        this.u_first_odds = this.edtFirstOdds.GetDecimal();
        return this.u_first_odds;
    }

    internal void SetLowValue(decimal? value) {
        this.u_first_odds = value;
        this.edtFirstOdds.SetDecimal(this.u_first_odds);
    }

    internal decimal? GetHighValue() {
        this.u_first_tries = this.edtFirstTries.GetDecimal();
        return this.u_first_tries;
    }

    internal void SetHighValue(decimal? value) {
        this.u_first_tries = value;
        this.edtFirstTries.SetDecimal(this.u_first_tries);
    }

    internal decimal? GetStepValue() {
        this.u_second_odds = this.edtSecondOdds.GetDecimal();
        return this.u_second_odds;
    }

    internal void SetStepValue(decimal? value) {
        this.u_second_odds = value;
        this.edtSecondOdds.SetDecimal(this.u_second_odds);
    }

    internal decimal? GetLimitValue() {
        this.u_second_tries = this.edtSecondTries.GetDecimal();
        return this.u_second_tries;
    }

    internal void SetLimitValue(decimal? value) {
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
        if (secondTries == null) {
            this.edtSecondTries.SetDecimal(0);
        }

        return true;
    }
}
