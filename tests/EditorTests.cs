using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class EditorTests
{
	private static readonly string OkButton = StringResolver.ResolveString(-925000109);

	// 名前と 1 回目の確率・回数は必須、範囲外の値は入力なしと同じ、2 回目の回数の空欄は 0
	[Theory]
	[InlineData("", "319.68", "10", "Please enter a name.")]
	[InlineData("A", "1000", "10", "Please enter the 1st odds.")]
	[InlineData("A", "319.68", null, "Please enter the 1st tries.")]
	[InlineData("A", "319.68", "10", null)]
	public void ValueEditorFormValidatesTheEntry(string name, string firstOdds, string firstTries, string warning)
	{
		using (ValueEditorForm form = new ValueEditorForm()) {
			form.SetEntryName(name);
			form.SetFirstOdds(decimal.Parse(firstOdds, CultureInfo.InvariantCulture));
			form.SetFirstTries(firstTries == null ? (decimal?)null : decimal.Parse(firstTries, CultureInfo.InvariantCulture));
			form.SetSecondTries(null);
			form.Show();
			List<string> messages = TestHelpers.Press(form, OkButton);
			if (warning == null) {
				Assert.Empty(messages);
				Assert.Equal(DialogResult.OK, form.DialogResult);
				Assert.Equal(0m, form.GetSecondTries());
			} else {
				Assert.Equal(new[] { warning }, messages);
				Assert.NotEqual(DialogResult.OK, form.DialogResult);
			}
		}
	}

	// 金額を割合で重み付けした平均が結果になる
	[Fact]
	public void WeightedAverageFormReturnsTheWeightedAverage()
	{
		using (WeightedAverageForm form = new WeightedAverageForm()) {
			form.Show();
			form.Controls.Find("Return_TextBox", true)[0].Text = "100";
			form.Controls.Find("Return_Rate_TextBox", true)[0].Text = "30";
			form.Controls.Find("Start_TextBox", true)[0].Text = "200";
			form.Controls.Find("Start_Rate_TextBox", true)[0].Text = "90";
			Assert.Empty(TestHelpers.Press(form, "Calc_Button"));
			Assert.Empty(TestHelpers.Press(form, OkButton));
			Assert.Equal(175m, form.GetResult());
		}
	}

	// 空欄・数値でない・範囲外は null、桁区切りは読み、小数は桁数に丸める
	[Theory]
	[InlineData("abc", 0, null)]
	[InlineData("1,234.5", 2, "1234.5")]
	[InlineData("10000", 2, null)]
	public void DecimalUpDownReadsOnlyNumbersInRange(string text, int decimals, string expected)
	{
		CultureInfo culture = Thread.CurrentThread.CurrentCulture;
		Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		try {
			using (DecimalUpDown box = new DecimalUpDown()) {
				box.SetDecimalPlaces(decimals);
				box.SetMinimum(1.01m);
				box.SetMaximum(9999.99m);
				box.Text = text;
				Assert.Equal(expected == null ? (decimal?)null : decimal.Parse(expected, CultureInfo.InvariantCulture), box.GetDecimal());
			}
		} finally {
			Thread.CurrentThread.CurrentCulture = culture;
		}
	}
}
