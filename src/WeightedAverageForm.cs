/*
 * Computes a weighted average of up to seven amounts, weighting each by its rate's share of the
 * sum of all entered rates. The calculate button validates the amount/rate pairs and writes the
 * average into a read-only result box. When the dialog's selection is validated, that text is
 * parsed into returnValue, which GetResult hands to the caller. GetResult therefore reflects the
 * box only once ValidateSelection has run. Any input error shows a message and leaves the result
 * box as it was.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class WeightedAverageForm : BaseDialog
{
	/// <summary>
	/// Null until ValidateSelection finds a non-empty result box.
	/// </summary>
	private decimal? returnValue;

	private IContainer components;

	private Button calcButton;

	private GroupBox dataMakeGroupBox;

	private Label other3RateLabel;

	private DecimalUpDown other3RateTextBox;

	private Label other3Label;

	private DecimalUpDown other3TextBox;

	private Label dissRateLabel;

	private DecimalUpDown dissRateTextBox;

	private Label dissLabel;

	private DecimalUpDown dissTextBox;

	private Label eraserRateLabel;

	private DecimalUpDown eraserRateTextBox;

	private Label eraserLabel;

	private DecimalUpDown eraserTextBox;

	private Label repairRateLabel;

	private DecimalUpDown repairRateTextBox;

	private Label repairLabel;

	private DecimalUpDown repairTextBox;

	private Label cautionRateLabel;

	private DecimalUpDown cautionRateTextBox;

	private Label cautionLabel;

	private DecimalUpDown cautionTextBox;

	private Label startRateLabel;

	private DecimalUpDown startRateTextBox;

	private Label startLabel;

	private DecimalUpDown startTextBox;

	private Label returnRateLabel;

	private DecimalUpDown returnRateTextBox;

	private Label rateLabel;

	private Label returnLabel;

	private DecimalUpDown returnTextBox;

	private Label moneyLabel;

	private GroupBox retGroupBox;

	private Label retLabel;

	private Label yenLabel;

	private TextBox retTextBox;

	private Label arrowLabel;

	private Label equalsLabel;

	public WeightedAverageForm()
	{
		InitializeComponent();
	}

	public decimal? GetResult()
	{
		return returnValue;
	}

	/// <summary>
	/// For example, amount 100 at rate 30 and amount 200 at rate 10 give a rate total of 40,
	/// weights 0.75 and 0.25, and a result of 75 + 50 = 125.
	/// </summary>
	private void Calc_Button_Click(object sender, EventArgs e)
	{
		decimal? returnAmount = returnTextBox.GetDecimal();
		decimal? startAmount = startTextBox.GetDecimal();
		decimal? cautionAmount = cautionTextBox.GetDecimal();
		decimal? repairAmount = repairTextBox.GetDecimal();
		decimal? eraserAmount = eraserTextBox.GetDecimal();
		decimal? dissAmount = dissTextBox.GetDecimal();
		decimal? other3Amount = other3TextBox.GetDecimal();
		decimal? returnRate = returnRateTextBox.GetDecimal();
		decimal? startRate = startRateTextBox.GetDecimal();
		decimal? cautionRate = cautionRateTextBox.GetDecimal();
		decimal? repairRate = repairRateTextBox.GetDecimal();
		decimal? eraserRate = eraserRateTextBox.GetDecimal();
		decimal? dissRate = dissRateTextBox.GetDecimal();
		decimal? other3Rate = other3RateTextBox.GetDecimal();
		// Rejects a half-filled row, or a row holding a zero, before any arithmetic is done.
		if (!Data_Check(returnAmount, returnRate) || !Data_Check(startAmount, startRate) || !Data_Check(cautionAmount, cautionRate) || !Data_Check(repairAmount, repairRate) || !Data_Check(eraserAmount, eraserRate) || !Data_Check(dissAmount, dissRate) || !Data_Check(other3Amount, other3Rate))
		{
			ErrorReporter.ShowError(StringResolver.ResolveString(-924980968));
			return;
		}
		decimal?[] amounts = new decimal?[7]
		{
			returnAmount,
			startAmount,
			cautionAmount,
			repairAmount,
			eraserAmount,
			dissAmount,
			other3Amount
		};
		decimal?[] rates = new decimal?[7]
		{
			returnRate,
			startRate,
			cautionRate,
			repairRate,
			eraserRate,
			dissRate,
			other3Rate
		};
		// Rows that passed Data_Check are either full or empty, so this only finds out whether
		// every row was left blank.
		bool noEntry = true;
		for (int i = 0; i < 7; i++)
		{
			if (amounts[i].HasValue || rates[i].HasValue)
			{
				noEntry = false;
				break;
			}
		}
		if (noEntry)
		{
			ErrorReporter.ShowError(StringResolver.ResolveString(-924980903));
			return;
		}
		// Rates are normalised by their own sum, so they need not add up to 100.
		decimal rateTotal = new decimal(0);
		for (int j = 0; j < 7; j++)
		{
			if (rates[j].HasValue)
			{
				rateTotal += rates[j].Value;
			}
		}
		// Guards the division below against a zero divisor.
		if (rateTotal == new decimal(0))
		{
			ErrorReporter.ShowError(StringResolver.ResolveString(-924981072));
			return;
		}
		decimal?[] weights = new decimal?[7];
		decimal?[] weighted = new decimal?[7];
		// Starting at zero rather than null keeps the lifted addition from producing null.
		decimal? total = new decimal?(new decimal(0));
		for (int k = 0; k < 7; k++)
		{
			if (rates[k].HasValue)
			{
				weights[k] = rates[k].Value / rateTotal;
				// Data_Check guarantees the amount is present whenever the rate is, so this
				// product is non-null for every entered row.
				weighted[k] = amounts[k] * weights[k];
			}
			if (weighted[k].HasValue)
			{
				total = total + weighted[k];
			}
		}
		retTextBox.Text = total.Value.ToString(StringResolver.ResolveString(-924978597));
	}

	/// <summary>
	/// Accepts a pair only when both values are empty, or both are present and non-zero.
	/// </summary>
	private bool Data_Check(decimal? amount, decimal? rate)
	{
		if ((amount.HasValue && !rate.HasValue) || (!amount.HasValue && rate.HasValue))
		{
			return false;
		}
		if (amount.HasValue && rate.HasValue && (amount.Value == 0m || rate.Value == 0m))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Reads the displayed result back, so the dialog returns null unless Calculate succeeded at
	/// least once.
	/// </summary>
	protected override bool ValidateSelection()
	{
		returnValue = null;
		string text = retTextBox.Text;
		if (text != string.Empty)
		{
			returnValue = Convert.ToDecimal(text);
		}
		return base.ValidateSelection();
	}

	/// <summary>
	/// Disposes the designer container before the base dialog's own cleanup.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Lays out seven rows of amount and rate inputs, each allowing empty, and makes Calculate the
	/// accept button.
	/// </summary>
	private void InitializeComponent()
	{
		calcButton = new Button();
		dataMakeGroupBox = new GroupBox();
		other3RateLabel = new Label();
		other3RateTextBox = new DecimalUpDown();
		other3Label = new Label();
		other3TextBox = new DecimalUpDown();
		dissRateLabel = new Label();
		dissRateTextBox = new DecimalUpDown();
		dissLabel = new Label();
		dissTextBox = new DecimalUpDown();
		eraserRateLabel = new Label();
		eraserRateTextBox = new DecimalUpDown();
		eraserLabel = new Label();
		eraserTextBox = new DecimalUpDown();
		repairRateLabel = new Label();
		repairRateTextBox = new DecimalUpDown();
		repairLabel = new Label();
		repairTextBox = new DecimalUpDown();
		cautionRateLabel = new Label();
		cautionRateTextBox = new DecimalUpDown();
		cautionLabel = new Label();
		cautionTextBox = new DecimalUpDown();
		startRateLabel = new Label();
		startRateTextBox = new DecimalUpDown();
		startLabel = new Label();
		startTextBox = new DecimalUpDown();
		returnRateLabel = new Label();
		returnRateTextBox = new DecimalUpDown();
		rateLabel = new Label();
		returnLabel = new Label();
		returnTextBox = new DecimalUpDown();
		moneyLabel = new Label();
		retGroupBox = new GroupBox();
		retLabel = new Label();
		yenLabel = new Label();
		retTextBox = new TextBox();
		arrowLabel = new Label();
		equalsLabel = new Label();
		dataMakeGroupBox.SuspendLayout();
		retGroupBox.SuspendLayout();
		SuspendLayout();
		cancelButton.Location = new Point(200, 208);
		okButton.Location = new Point(8, 208);
		divider.Location = new Point(4, 200);
		divider.Size = new Size(280, 2);
		calcButton.Location = new Point(188, 68);
		calcButton.Name = "Calc_Button";
		calcButton.Size = new Size(92, 28);
		calcButton.TabIndex = 0;
		calcButton.Text = "Calculate";
		calcButton.UseVisualStyleBackColor = true;
		calcButton.Click += Calc_Button_Click;
		dataMakeGroupBox.Controls.Add(other3RateLabel);
		dataMakeGroupBox.Controls.Add(other3RateTextBox);
		dataMakeGroupBox.Controls.Add(other3Label);
		dataMakeGroupBox.Controls.Add(other3TextBox);
		dataMakeGroupBox.Controls.Add(dissRateLabel);
		dataMakeGroupBox.Controls.Add(dissRateTextBox);
		dataMakeGroupBox.Controls.Add(dissLabel);
		dataMakeGroupBox.Controls.Add(dissTextBox);
		dataMakeGroupBox.Controls.Add(eraserRateLabel);
		dataMakeGroupBox.Controls.Add(eraserRateTextBox);
		dataMakeGroupBox.Controls.Add(eraserLabel);
		dataMakeGroupBox.Controls.Add(eraserTextBox);
		dataMakeGroupBox.Controls.Add(repairRateLabel);
		dataMakeGroupBox.Controls.Add(repairRateTextBox);
		dataMakeGroupBox.Controls.Add(repairLabel);
		dataMakeGroupBox.Controls.Add(repairTextBox);
		dataMakeGroupBox.Controls.Add(cautionRateLabel);
		dataMakeGroupBox.Controls.Add(cautionRateTextBox);
		dataMakeGroupBox.Controls.Add(cautionLabel);
		dataMakeGroupBox.Controls.Add(cautionTextBox);
		dataMakeGroupBox.Controls.Add(startRateLabel);
		dataMakeGroupBox.Controls.Add(startRateTextBox);
		dataMakeGroupBox.Controls.Add(startLabel);
		dataMakeGroupBox.Controls.Add(startTextBox);
		dataMakeGroupBox.Controls.Add(returnRateLabel);
		dataMakeGroupBox.Controls.Add(returnRateTextBox);
		dataMakeGroupBox.Controls.Add(rateLabel);
		dataMakeGroupBox.Controls.Add(returnLabel);
		dataMakeGroupBox.Controls.Add(returnTextBox);
		dataMakeGroupBox.Controls.Add(moneyLabel);
		dataMakeGroupBox.Location = new Point(8, 8);
		dataMakeGroupBox.Name = "DataMake_GroupBox";
		dataMakeGroupBox.Size = new Size(152, 184);
		dataMakeGroupBox.TabIndex = 0;
		dataMakeGroupBox.TabStop = false;
		dataMakeGroupBox.Text = "Amounts and rates";
		other3RateLabel.Location = new Point(132, 156);
		other3RateLabel.Name = "Other3_Rate_Label";
		other3RateLabel.Size = new Size(16, 19);
		other3RateLabel.TabIndex = 29;
		other3RateLabel.Text = "%";
		other3RateLabel.TextAlign = ContentAlignment.MiddleLeft;
		other3RateTextBox.SetDecimalPlaces(2);
		other3RateTextBox.ImeMode = ImeMode.Disable;
		other3RateTextBox.Location = new Point(88, 156);
		other3RateTextBox.SetMaximum(new decimal(new int[4] { 100, 0, 0, 0 }));
		other3RateTextBox.MaxLength = 6;
		other3RateTextBox.SetMinimum(new decimal(new int[4]));
		other3RateTextBox.Name = "Other3_Rate_TextBox";
		other3RateTextBox.Size = new Size(40, 19);
		other3RateTextBox.TabIndex = 28;
		other3RateTextBox.TextAlign = HorizontalAlignment.Right;
		other3RateTextBox.SetAllowEmpty(true);
		other3Label.Location = new Point(56, 156);
		other3Label.Name = "Other3_Label";
		other3Label.Size = new Size(24, 19);
		other3Label.TabIndex = 27;
		other3Label.Text = "yen";
		other3Label.TextAlign = ContentAlignment.MiddleLeft;
		other3TextBox.ImeMode = ImeMode.Disable;
		other3TextBox.Location = new Point(8, 156);
		other3TextBox.SetMaximum(new decimal(new int[4] { 99999, 0, 0, 131072 }));
		other3TextBox.MaxLength = 6;
		other3TextBox.SetMinimum(new decimal(new int[4]));
		other3TextBox.Name = "Other3_TextBox";
		other3TextBox.Size = new Size(44, 19);
		other3TextBox.TabIndex = 26;
		other3TextBox.TextAlign = HorizontalAlignment.Right;
		other3TextBox.SetAllowEmpty(true);
		dissRateLabel.Location = new Point(132, 136);
		dissRateLabel.Name = "Diss_Rate_Label";
		dissRateLabel.Size = new Size(16, 19);
		dissRateLabel.TabIndex = 25;
		dissRateLabel.Text = "%";
		dissRateLabel.TextAlign = ContentAlignment.MiddleLeft;
		dissRateTextBox.SetDecimalPlaces(2);
		dissRateTextBox.ImeMode = ImeMode.Disable;
		dissRateTextBox.Location = new Point(88, 136);
		dissRateTextBox.SetMaximum(new decimal(new int[4] { 100, 0, 0, 0 }));
		dissRateTextBox.MaxLength = 6;
		dissRateTextBox.SetMinimum(new decimal(new int[4]));
		dissRateTextBox.Name = "Diss_Rate_TextBox";
		dissRateTextBox.Size = new Size(40, 19);
		dissRateTextBox.TabIndex = 24;
		dissRateTextBox.TextAlign = HorizontalAlignment.Right;
		dissRateTextBox.SetAllowEmpty(true);
		dissLabel.Location = new Point(56, 136);
		dissLabel.Name = "Diss_Label";
		dissLabel.Size = new Size(24, 19);
		dissLabel.TabIndex = 23;
		dissLabel.Text = "yen";
		dissLabel.TextAlign = ContentAlignment.MiddleLeft;
		dissTextBox.ImeMode = ImeMode.Disable;
		dissTextBox.Location = new Point(8, 136);
		dissTextBox.SetMaximum(new decimal(new int[4] { 99999, 0, 0, 131072 }));
		dissTextBox.MaxLength = 6;
		dissTextBox.SetMinimum(new decimal(new int[4]));
		dissTextBox.Name = "Diss_TextBox";
		dissTextBox.Size = new Size(44, 19);
		dissTextBox.TabIndex = 22;
		dissTextBox.TextAlign = HorizontalAlignment.Right;
		dissTextBox.SetAllowEmpty(true);
		eraserRateLabel.Location = new Point(132, 116);
		eraserRateLabel.Name = "Eraser_Rate_Label";
		eraserRateLabel.Size = new Size(16, 19);
		eraserRateLabel.TabIndex = 21;
		eraserRateLabel.Text = "%";
		eraserRateLabel.TextAlign = ContentAlignment.MiddleLeft;
		eraserRateTextBox.SetDecimalPlaces(2);
		eraserRateTextBox.ImeMode = ImeMode.Disable;
		eraserRateTextBox.Location = new Point(88, 116);
		eraserRateTextBox.SetMaximum(new decimal(new int[4] { 100, 0, 0, 0 }));
		eraserRateTextBox.MaxLength = 6;
		eraserRateTextBox.SetMinimum(new decimal(new int[4]));
		eraserRateTextBox.Name = "Eraser_Rate_TextBox";
		eraserRateTextBox.Size = new Size(40, 19);
		eraserRateTextBox.TabIndex = 20;
		eraserRateTextBox.TextAlign = HorizontalAlignment.Right;
		eraserRateTextBox.SetAllowEmpty(true);
		eraserLabel.Location = new Point(56, 116);
		eraserLabel.Name = "Eraser_Label";
		eraserLabel.Size = new Size(24, 19);
		eraserLabel.TabIndex = 19;
		eraserLabel.Text = "yen";
		eraserLabel.TextAlign = ContentAlignment.MiddleLeft;
		eraserTextBox.ImeMode = ImeMode.Disable;
		eraserTextBox.Location = new Point(8, 116);
		eraserTextBox.SetMaximum(new decimal(new int[4] { 99999, 0, 0, 131072 }));
		eraserTextBox.MaxLength = 6;
		eraserTextBox.SetMinimum(new decimal(new int[4]));
		eraserTextBox.Name = "Eraser_TextBox";
		eraserTextBox.Size = new Size(44, 19);
		eraserTextBox.TabIndex = 18;
		eraserTextBox.TextAlign = HorizontalAlignment.Right;
		eraserTextBox.SetAllowEmpty(true);
		repairRateLabel.Location = new Point(132, 96);
		repairRateLabel.Name = "Repair_Rate_Label";
		repairRateLabel.Size = new Size(16, 19);
		repairRateLabel.TabIndex = 17;
		repairRateLabel.Text = "%";
		repairRateLabel.TextAlign = ContentAlignment.MiddleLeft;
		repairRateTextBox.SetDecimalPlaces(2);
		repairRateTextBox.ImeMode = ImeMode.Disable;
		repairRateTextBox.Location = new Point(88, 96);
		repairRateTextBox.SetMaximum(new decimal(new int[4] { 100, 0, 0, 0 }));
		repairRateTextBox.MaxLength = 6;
		repairRateTextBox.SetMinimum(new decimal(new int[4]));
		repairRateTextBox.Name = "Repair_Rate_TextBox";
		repairRateTextBox.Size = new Size(40, 19);
		repairRateTextBox.TabIndex = 16;
		repairRateTextBox.TextAlign = HorizontalAlignment.Right;
		repairRateTextBox.SetAllowEmpty(true);
		repairLabel.Location = new Point(56, 96);
		repairLabel.Name = "Repair_Label";
		repairLabel.Size = new Size(24, 19);
		repairLabel.TabIndex = 15;
		repairLabel.Text = "yen";
		repairLabel.TextAlign = ContentAlignment.MiddleLeft;
		repairTextBox.ImeMode = ImeMode.Disable;
		repairTextBox.Location = new Point(8, 96);
		repairTextBox.SetMaximum(new decimal(new int[4] { 99999, 0, 0, 131072 }));
		repairTextBox.MaxLength = 6;
		repairTextBox.SetMinimum(new decimal(new int[4]));
		repairTextBox.Name = "Repair_TextBox";
		repairTextBox.Size = new Size(44, 19);
		repairTextBox.TabIndex = 14;
		repairTextBox.TextAlign = HorizontalAlignment.Right;
		repairTextBox.SetAllowEmpty(true);
		cautionRateLabel.Location = new Point(132, 76);
		cautionRateLabel.Name = "Caution_Rate_Label";
		cautionRateLabel.Size = new Size(16, 19);
		cautionRateLabel.TabIndex = 13;
		cautionRateLabel.Text = "%";
		cautionRateLabel.TextAlign = ContentAlignment.MiddleLeft;
		cautionRateTextBox.SetDecimalPlaces(2);
		cautionRateTextBox.ImeMode = ImeMode.Disable;
		cautionRateTextBox.Location = new Point(88, 76);
		cautionRateTextBox.SetMaximum(new decimal(new int[4] { 100, 0, 0, 0 }));
		cautionRateTextBox.MaxLength = 6;
		cautionRateTextBox.SetMinimum(new decimal(new int[4]));
		cautionRateTextBox.Name = "Caution_Rate_TextBox";
		cautionRateTextBox.Size = new Size(40, 19);
		cautionRateTextBox.TabIndex = 12;
		cautionRateTextBox.TextAlign = HorizontalAlignment.Right;
		cautionRateTextBox.SetAllowEmpty(true);
		cautionLabel.Location = new Point(56, 76);
		cautionLabel.Name = "Caution_Label";
		cautionLabel.Size = new Size(24, 19);
		cautionLabel.TabIndex = 11;
		cautionLabel.Text = "yen";
		cautionLabel.TextAlign = ContentAlignment.MiddleLeft;
		cautionTextBox.ImeMode = ImeMode.Disable;
		cautionTextBox.Location = new Point(8, 76);
		cautionTextBox.SetMaximum(new decimal(new int[4] { 99999, 0, 0, 131072 }));
		cautionTextBox.MaxLength = 6;
		cautionTextBox.SetMinimum(new decimal(new int[4]));
		cautionTextBox.Name = "Caution_TextBox";
		cautionTextBox.Size = new Size(44, 19);
		cautionTextBox.TabIndex = 10;
		cautionTextBox.TextAlign = HorizontalAlignment.Right;
		cautionTextBox.SetAllowEmpty(true);
		startRateLabel.Location = new Point(132, 56);
		startRateLabel.Name = "Start_Rate_Label";
		startRateLabel.Size = new Size(16, 19);
		startRateLabel.TabIndex = 9;
		startRateLabel.Text = "%";
		startRateLabel.TextAlign = ContentAlignment.MiddleLeft;
		startRateTextBox.SetDecimalPlaces(2);
		startRateTextBox.ImeMode = ImeMode.Disable;
		startRateTextBox.Location = new Point(88, 56);
		startRateTextBox.SetMaximum(new decimal(new int[4] { 100, 0, 0, 0 }));
		startRateTextBox.MaxLength = 6;
		startRateTextBox.SetMinimum(new decimal(new int[4]));
		startRateTextBox.Name = "Start_Rate_TextBox";
		startRateTextBox.Size = new Size(40, 19);
		startRateTextBox.TabIndex = 8;
		startRateTextBox.TextAlign = HorizontalAlignment.Right;
		startRateTextBox.SetAllowEmpty(true);
		startLabel.Location = new Point(56, 56);
		startLabel.Name = "Start_Label";
		startLabel.Size = new Size(24, 19);
		startLabel.TabIndex = 7;
		startLabel.Text = "yen";
		startLabel.TextAlign = ContentAlignment.MiddleLeft;
		startTextBox.ImeMode = ImeMode.Disable;
		startTextBox.Location = new Point(8, 56);
		startTextBox.SetMaximum(new decimal(new int[4] { 99999, 0, 0, 131072 }));
		startTextBox.MaxLength = 6;
		startTextBox.SetMinimum(new decimal(new int[4]));
		startTextBox.Name = "Start_TextBox";
		startTextBox.Size = new Size(44, 19);
		startTextBox.TabIndex = 6;
		startTextBox.TextAlign = HorizontalAlignment.Right;
		startTextBox.SetAllowEmpty(true);
		returnRateLabel.Location = new Point(132, 36);
		returnRateLabel.Name = "Return_Rate_Label";
		returnRateLabel.Size = new Size(16, 19);
		returnRateLabel.TabIndex = 5;
		returnRateLabel.Text = "%";
		returnRateLabel.TextAlign = ContentAlignment.MiddleLeft;
		returnRateTextBox.SetDecimalPlaces(2);
		returnRateTextBox.ImeMode = ImeMode.Disable;
		returnRateTextBox.Location = new Point(88, 36);
		returnRateTextBox.SetMaximum(new decimal(new int[4] { 100, 0, 0, 0 }));
		returnRateTextBox.MaxLength = 6;
		returnRateTextBox.SetMinimum(new decimal(new int[4]));
		returnRateTextBox.Name = "Return_Rate_TextBox";
		returnRateTextBox.Size = new Size(40, 19);
		returnRateTextBox.TabIndex = 4;
		returnRateTextBox.TextAlign = HorizontalAlignment.Right;
		returnRateTextBox.SetAllowEmpty(true);
		rateLabel.Location = new Point(88, 16);
		rateLabel.Name = "Rate_Label";
		rateLabel.Size = new Size(56, 19);
		rateLabel.TabIndex = 3;
		rateLabel.Text = "Rate";
		rateLabel.TextAlign = ContentAlignment.MiddleLeft;
		returnLabel.Location = new Point(56, 36);
		returnLabel.Name = "Return_Label";
		returnLabel.Size = new Size(24, 19);
		returnLabel.TabIndex = 2;
		returnLabel.Text = "yen";
		returnLabel.TextAlign = ContentAlignment.MiddleLeft;
		returnTextBox.ImeMode = ImeMode.Disable;
		returnTextBox.Location = new Point(8, 36);
		returnTextBox.SetMaximum(new decimal(new int[4] { 99999, 0, 0, 131072 }));
		returnTextBox.MaxLength = 6;
		returnTextBox.SetMinimum(new decimal(new int[4]));
		returnTextBox.Name = "Return_TextBox";
		returnTextBox.Size = new Size(44, 19);
		returnTextBox.TabIndex = 1;
		returnTextBox.TextAlign = HorizontalAlignment.Right;
		returnTextBox.SetAllowEmpty(true);
		moneyLabel.Location = new Point(8, 16);
		moneyLabel.Name = "Money_Label";
		moneyLabel.Size = new Size(76, 19);
		moneyLabel.TabIndex = 0;
		moneyLabel.Text = "Amount";
		moneyLabel.TextAlign = ContentAlignment.MiddleLeft;
		retGroupBox.Controls.Add(retLabel);
		retGroupBox.Controls.Add(yenLabel);
		retGroupBox.Controls.Add(retTextBox);
		retGroupBox.Location = new Point(168, 128);
		retGroupBox.Name = "Ret_GroupBox";
		retGroupBox.Size = new Size(112, 64);
		retGroupBox.TabIndex = 1;
		retGroupBox.TabStop = false;
		retGroupBox.Text = "Result";
		retLabel.Location = new Point(8, 16);
		retLabel.Name = "Ret_Label";
		retLabel.Size = new Size(100, 19);
		retLabel.TabIndex = 0;
		retLabel.Text = "Weighted average";
		retLabel.TextAlign = ContentAlignment.MiddleLeft;
		yenLabel.Location = new Point(72, 36);
		yenLabel.Name = "Yen_Label";
		yenLabel.Size = new Size(24, 19);
		yenLabel.TabIndex = 2;
		yenLabel.Text = "yen";
		yenLabel.TextAlign = ContentAlignment.MiddleLeft;
		retTextBox.Location = new Point(8, 36);
		retTextBox.Name = "Ret_TextBox";
		retTextBox.ReadOnly = true;
		retTextBox.Size = new Size(60, 19);
		retTextBox.TabIndex = 1;
		retTextBox.TabStop = false;
		retTextBox.TextAlign = HorizontalAlignment.Right;
		arrowLabel.Location = new Point(164, 72);
		arrowLabel.Name = "Syuusi2_Label";
		arrowLabel.Size = new Size(24, 19);
		arrowLabel.TabIndex = 3;
		arrowLabel.Text = ">";
		arrowLabel.TextAlign = ContentAlignment.MiddleCenter;
		equalsLabel.Location = new Point(212, 100);
		equalsLabel.Name = "Syuusi1_Label";
		equalsLabel.Size = new Size(24, 19);
		equalsLabel.TabIndex = 4;
		equalsLabel.Text = "= ";
		equalsLabel.TextAlign = ContentAlignment.MiddleCenter;
		base.AcceptButton = calcButton;
		base.AutoScaleDimensions = new SizeF(6f, 12f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(288, 244);
		base.Controls.Add(equalsLabel);
		base.Controls.Add(arrowLabel);
		base.Controls.Add(retGroupBox);
		base.Controls.Add(dataMakeGroupBox);
		base.Controls.Add(calcButton);
		base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
		ContextHelp.SetHelpNavigator(this, HelpNavigator.TableOfContents);
		base.Name = "DataMake_Form";
		ContextHelp.SetShowHelp(this, true);
		base.Text = "Weighted Average";
		base.Controls.SetChildIndex(okButton, 0);
		base.Controls.SetChildIndex(cancelButton, 0);
		base.Controls.SetChildIndex(divider, 0);
		base.Controls.SetChildIndex(calcButton, 0);
		base.Controls.SetChildIndex(dataMakeGroupBox, 0);
		base.Controls.SetChildIndex(retGroupBox, 0);
		base.Controls.SetChildIndex(arrowLabel, 0);
		base.Controls.SetChildIndex(equalsLabel, 0);
		dataMakeGroupBox.ResumeLayout(performLayout: false);
		dataMakeGroupBox.PerformLayout();
		retGroupBox.ResumeLayout(performLayout: false);
		retGroupBox.PerformLayout();
		ResumeLayout(performLayout: false);
	}
}
