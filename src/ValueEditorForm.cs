using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

public sealed class ValueEditorForm : BaseDialog {
    private System.ComponentModel.IContainer components;
    private TextBox txtJdbcDriver;
    private Label lblJdbcDriver;
    private Label lblMinimumPoolSize;
    private DecimalUpDown edtMinimumPoolSize;
    private Label lblPoolCapacityStep;
    private Label lblMaximumPoolSize;
    private DecimalUpDown edtMaximumPoolSize;
    private Label lblMaximumPoolSizePerUser;
    private CheckBox chkAutoCommit;
    private Button btnConnection;
    private Label label;
    private DecimalUpDown edtPoolCapacityStep;
    private Label label1;
    private Label label2;
    private DecimalUpDown edtConnectionCheckTimeout;
    private Label label3;
    private DelayedToolTip toolTip;

    private string u_jdbc_driver;
    private decimal? u_minimum_pool_size;
    private decimal? u_maximum_pool_size;
    private decimal? u_pool_capacity_step;
    private decimal? u_connection_check_timeout;

    private bool u_auto_commit;

    public ValueEditorForm() {
        this.InitializeComponent();

        this.Text = StringResolver.ResolveString(-925005336);

        btnConnection.Click += new System.EventHandler(this.btnConnection_Click);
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
        this.txtJdbcDriver = new TextBox();
        this.lblJdbcDriver = new Label();
        this.lblMinimumPoolSize = new Label();
        this.edtMinimumPoolSize = new DecimalUpDown();
        this.lblPoolCapacityStep = new Label();
        this.lblMaximumPoolSize = new Label();
        this.edtMaximumPoolSize = new DecimalUpDown();
        this.lblMaximumPoolSizePerUser = new Label();
        this.chkAutoCommit = new CheckBox();
        this.btnConnection = new Button();
        this.label = new Label();
        this.edtPoolCapacityStep = new DecimalUpDown();
        this.label1 = new Label();
        this.label2 = new Label();
        this.edtConnectionCheckTimeout = new DecimalUpDown();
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
        // txtJdbcDriver
        // 
        this.txtJdbcDriver.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right));
        this.txtJdbcDriver.Location = new System.Drawing.Point(12, 28);
        this.txtJdbcDriver.Name = "edtJdbcDriver";
        this.txtJdbcDriver.Size = new System.Drawing.Size(312, 19);
        this.txtJdbcDriver.TabIndex = 1;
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
        // edtMinimumPoolSize
        // 
        this.edtMinimumPoolSize.SetDecimalPlaces(2);
        this.edtMinimumPoolSize.SetFixedDecimals(true);
        this.edtMinimumPoolSize.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.edtMinimumPoolSize.Location = new System.Drawing.Point(44, 76);
        DecimalUpDown edtMinimumPoolSize1 = this.edtMinimumPoolSize;
        int[] numArray1 = new int[] { 99999, 0, 0, 131072 };
        edtMinimumPoolSize1.SetMaximum(new decimal(numArray1));
        DecimalUpDown edtMinimumPoolSize2 = this.edtMinimumPoolSize;
        int[] numArray2 = new int[] { 101, 0, 0, 131072 };
        edtMinimumPoolSize2.SetMinimum(new decimal(numArray2));
        this.edtMinimumPoolSize.Name = "edtMinimumPoolSize";
        this.edtMinimumPoolSize.Size = new System.Drawing.Size(60, 19);
        this.edtMinimumPoolSize.TabIndex = 3;
        this.edtMinimumPoolSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.edtMinimumPoolSize.SetThousandsSeparator(true);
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
        // edtMaximumPoolSize
        // 
        this.edtMaximumPoolSize.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.edtMaximumPoolSize.Location = new System.Drawing.Point(12, 220);
        DecimalUpDown edtMaximumPoolSize1 = this.edtMaximumPoolSize;
        int[] numArray3 = new int[] { 999, 0, 0, 0 };
        edtMaximumPoolSize1.SetMaximum(new decimal(numArray3));
        DecimalUpDown edtMaximumPoolSize2 = this.edtMaximumPoolSize;
        int[] numArray4 = new int[] { 0, 0, 0, 0 };
        edtMaximumPoolSize2.SetMinimum(new decimal(numArray4));
        this.edtMaximumPoolSize.Name = "edtMaximumPoolSize";
        this.edtMaximumPoolSize.Size = new System.Drawing.Size(60, 19);
        this.edtMaximumPoolSize.TabIndex = 12;
        this.edtMaximumPoolSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.edtMaximumPoolSize.SetThousandsSeparator(true);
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
        // chkAutoCommit
        // 
        this.chkAutoCommit.Location = new System.Drawing.Point(268, 220);
        this.chkAutoCommit.Name = "chkAutoCommit";
        this.chkAutoCommit.Size = new System.Drawing.Size(56, 20);
        this.chkAutoCommit.TabIndex = 15;
        this.chkAutoCommit.Text = "&Use";
        this.chkAutoCommit.UseVisualStyleBackColor = true;
        // 
        // btnConnection
        // 
        this.btnConnection.Location = new System.Drawing.Point(108, 212);
        this.btnConnection.Name = "btnConnection";
        this.btnConnection.Size = new System.Drawing.Size(144, 28);
        this.btnConnection.TabIndex = 14;
        this.btnConnection.Text = "&Weighted average...";
        this.btnConnection.UseVisualStyleBackColor = true;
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
        // edtPoolCapacityStep
        // 
        this.edtPoolCapacityStep.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.edtPoolCapacityStep.Location = new System.Drawing.Point(12, 124);
        DecimalUpDown edtPoolCapacityStep1 = this.edtPoolCapacityStep;
        int[] numArray5 = new int[] { 999, 0, 0, 0 };
        edtPoolCapacityStep1.SetMaximum(new decimal(numArray5));
        DecimalUpDown edtPoolCapacityStep2 = this.edtPoolCapacityStep;
        int[] numArray6 = new int[] { 0, 0, 0, 0 };
        edtPoolCapacityStep2.SetMinimum(new decimal(numArray6));
        this.edtPoolCapacityStep.Name = "edtPoolCapacityStep";
        this.edtPoolCapacityStep.Size = new System.Drawing.Size(60, 19);
        this.edtPoolCapacityStep.TabIndex = 6;
        this.edtPoolCapacityStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.edtPoolCapacityStep.SetThousandsSeparator(true);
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
        // edtConnectionCheckTimeout
        // 
        this.edtConnectionCheckTimeout.SetDecimalPlaces(2);
        this.edtConnectionCheckTimeout.SetFixedDecimals(true);
        this.edtConnectionCheckTimeout.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.edtConnectionCheckTimeout.Location = new System.Drawing.Point(44, 172);
        DecimalUpDown edtConnectionCheckTimeout1 = this.edtConnectionCheckTimeout;
        int[] numArray7 = new int[] { 99999, 0, 0, 131072 };
        edtConnectionCheckTimeout1.SetMaximum(new decimal(numArray7));
        DecimalUpDown edtConnectionCheckTimeout2 = this.edtConnectionCheckTimeout;
        int[] numArray8 = new int[] { 101, 0, 0, 131072 };
        edtConnectionCheckTimeout2.SetMinimum(new decimal(numArray8));
        this.edtConnectionCheckTimeout.Name = "edtConnectionCheckTimeout";
        this.edtConnectionCheckTimeout.Size = new System.Drawing.Size(60, 19);
        this.edtConnectionCheckTimeout.TabIndex = 9;
        this.edtConnectionCheckTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.edtConnectionCheckTimeout.SetThousandsSeparator(true);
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
        this.Controls.Add(this.edtConnectionCheckTimeout);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.label);
        this.Controls.Add(this.edtPoolCapacityStep);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.btnConnection);
        this.Controls.Add(this.chkAutoCommit);
        this.Controls.Add(this.lblMaximumPoolSize);
        this.Controls.Add(this.edtMaximumPoolSize);
        this.Controls.Add(this.lblMaximumPoolSizePerUser);
        this.Controls.Add(this.lblPoolCapacityStep);
        this.Controls.Add(this.edtMinimumPoolSize);
        this.Controls.Add(this.lblMinimumPoolSize);
        this.Controls.Add(this.txtJdbcDriver);
        this.Controls.Add(this.lblJdbcDriver);
        ContextHelp.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TableOfContents);
        this.Name = "JdbcDataSourceDetailForm";
        ContextHelp.SetShowHelp(this, true);
        this.Text = "JdbcDataSourceDetailForm";
        this.Controls.SetChildIndex(this.okButton, 0);
        this.Controls.SetChildIndex(this.cancelButton, 0);
        this.Controls.SetChildIndex(this.divider, 0);
        this.Controls.SetChildIndex(this.lblJdbcDriver, 0);
        this.Controls.SetChildIndex(this.txtJdbcDriver, 0);
        this.Controls.SetChildIndex(this.lblMinimumPoolSize, 0);
        this.Controls.SetChildIndex(this.edtMinimumPoolSize, 0);
        this.Controls.SetChildIndex(this.lblPoolCapacityStep, 0);
        this.Controls.SetChildIndex(this.lblMaximumPoolSizePerUser, 0);
        this.Controls.SetChildIndex(this.edtMaximumPoolSize, 0);
        this.Controls.SetChildIndex(this.lblMaximumPoolSize, 0);
        this.Controls.SetChildIndex(this.chkAutoCommit, 0);
        this.Controls.SetChildIndex(this.btnConnection, 0);
        this.Controls.SetChildIndex(this.label1, 0);
        this.Controls.SetChildIndex(this.edtPoolCapacityStep, 0);
        this.Controls.SetChildIndex(this.label, 0);
        this.Controls.SetChildIndex(this.label3, 0);
        this.Controls.SetChildIndex(this.edtConnectionCheckTimeout, 0);
        this.Controls.SetChildIndex(this.label2, 0);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    internal string GetValueText() {
        this.u_jdbc_driver = this.txtJdbcDriver.Text;
        return this.u_jdbc_driver;
    }

    internal void SetValueText(string value) {
        this.u_jdbc_driver = value;
        this.txtJdbcDriver.Text = this.u_jdbc_driver;
    }

    internal decimal? GetLowValue() {
        this.u_minimum_pool_size = this.edtMinimumPoolSize.GetDecimal();
        return this.u_minimum_pool_size;
    }

    internal void SetLowValue(decimal? value) {
        this.u_minimum_pool_size = value;
        this.edtMinimumPoolSize.SetDecimal(this.u_minimum_pool_size);
    }

    internal decimal? GetHighValue() {
        this.u_pool_capacity_step = this.edtPoolCapacityStep.GetDecimal();
        return this.u_pool_capacity_step;
    }

    internal void SetHighValue(decimal? value) {
        this.u_pool_capacity_step = value;
        this.edtPoolCapacityStep.SetDecimal(this.u_pool_capacity_step);
    }

    internal decimal? GetStepValue() {
        this.u_connection_check_timeout = this.edtConnectionCheckTimeout.GetDecimal();
        return this.u_connection_check_timeout;
    }

    internal void SetStepValue(decimal? value) {
        this.u_connection_check_timeout = value;
        this.edtConnectionCheckTimeout.SetDecimal(this.u_connection_check_timeout);
    }

    internal decimal? GetLimitValue() {
        this.u_maximum_pool_size = this.edtMaximumPoolSize.GetDecimal();
        return this.u_maximum_pool_size;
    }

    internal void SetLimitValue(decimal? value) {
        this.u_maximum_pool_size = value;
        this.edtMaximumPoolSize.SetDecimal(this.u_maximum_pool_size);
    }

    internal bool GetEnabled() {
        this.u_auto_commit = this.chkAutoCommit.Checked;
        return this.u_auto_commit;
    }

    internal void SetEnabled(bool value) {
        this.u_auto_commit = value;
        this.chkAutoCommit.Checked = this.u_auto_commit;
    }

    private void btnConnection_Click(object sender, System.EventArgs e) {
        try {
            using (WeightedAverageForm averageForm = new WeightedAverageForm()) {
                if (DialogResult.Cancel == averageForm.ShowDialog(this)) return;
                decimal? result = averageForm.GetResult();
                if (result.HasValue) {
                    this.edtMaximumPoolSize.SetDecimal(result);
                }
            }
        } catch {
        }
    }

    /// <summary>
    /// データ保持必須項目入力のチェック
    /// </summary>
    protected override bool ValidateSelection() {
        if (this.txtJdbcDriver.Text.Length == 0) {
            ErrorReporter.ShowWarning(this, StringResolver.ResolveString(-925005753));
            this.txtJdbcDriver.Focus();
            return false;
        }

        decimal? wkMinimumPoolSize = this.edtMinimumPoolSize.GetDecimal();
        if (wkMinimumPoolSize == null) {
            ErrorReporter.ShowWarning(this, StringResolver.ResolveString(-924977242));
            this.edtMinimumPoolSize.Focus();
            return false;
        }

        // 毎回のプールの動作単位指定を必須項目とする
        decimal? wkPoolCapacityStep = this.edtPoolCapacityStep.GetDecimal();
        if (wkPoolCapacityStep == null) {
            ErrorReporter.ShowWarning(this, StringResolver.ResolveString(-924977253));
            this.edtPoolCapacityStep.Focus();
            return false;
        }


        // 最大プール サイズを入力していない場合は、0をセットしておく
        decimal? wkMaximumPoolSize = this.edtMaximumPoolSize.GetDecimal();
        if (wkMaximumPoolSize == null) {
            this.edtMaximumPoolSize.SetDecimal(0);
        }

        return true;
    }
}
