using System;
using System.Globalization;
using System.Windows.Forms;

/// <summary>
/// 数値入力のテキストボックス
/// </summary>
/// <remarks>
/// 空欄、数値でない入力、範囲外の入力は GetDecimal が null を返す。
/// 呼び出し側が null を検査して警告する。入力欄を離れたとき、正しい値は書式を整え、
/// AllowEmpty でない欄の空欄は直前の値に戻す。
/// </remarks>
internal sealed class DecimalUpDown : TextBox {
    private int decimalPlaces = 0;
    private bool fixedDecimals = false;
    private bool thousandsSeparator = false;
    private decimal minimum = 0m;
    private decimal maximum = 100m;
    private bool allowEmpty = false;
    // 最後に受け付けた値
    private decimal? accepted = null;

    internal void SetDecimalPlaces(int value) {
        this.decimalPlaces = value;
    }

    internal void SetFixedDecimals(bool value) {
        this.fixedDecimals = value;
    }

    internal void SetThousandsSeparator(bool value) {
        this.thousandsSeparator = value;
    }

    internal void SetMinimum(decimal value) {
        this.minimum = value;
    }

    internal void SetMaximum(decimal value) {
        this.maximum = value;
    }

    internal void SetAllowEmpty(bool value) {
        this.allowEmpty = value;
    }

    /// <summary>
    /// 値を書式を整えて表示する (null は空欄)
    /// </summary>
    internal void SetDecimal(decimal? value) {
        this.accepted = value;
        this.Text = value.HasValue ? this.Format(value.Value) : string.Empty;
    }

    /// <summary>
    /// 入力中の値 (空欄、数値でない、範囲外は null)
    /// </summary>
    internal decimal? GetDecimal() {
        decimal value;
        if (!decimal.TryParse(this.Text.Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out value)) {
            return null;
        }
        value = Math.Round(value, this.decimalPlaces, MidpointRounding.AwayFromZero);
        if (value < this.minimum || this.maximum < value) {
            return null;
        }
        return value;
    }

    private string Format(decimal value) {
        string format = this.thousandsSeparator ? "#,##0" : "0";
        if (0 < this.decimalPlaces) {
            format += "." + new string(this.fixedDecimals ? '0' : '#', this.decimalPlaces);
        }
        return value.ToString(format, CultureInfo.CurrentCulture);
    }

    // 数字、小数点、桁区切り、負号 (最小値が負のとき) 以外の文字は受け付けない
    protected override void OnKeyPress(KeyPressEventArgs e) {
        NumberFormatInfo info = NumberFormatInfo.CurrentInfo;
        string c = e.KeyChar.ToString();
        bool ok = char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)
            || (0 < this.decimalPlaces && c == info.NumberDecimalSeparator)
            || (this.thousandsSeparator && c == info.NumberGroupSeparator)
            || (this.minimum < 0m && c == info.NegativeSign);
        e.Handled = !ok;
        base.OnKeyPress(e);
    }

    // 入力欄を離れたときに書式を整える
    protected override void OnValidated(EventArgs e) {
        decimal? value = this.GetDecimal();
        if (value.HasValue) {
            this.SetDecimal(value);
        } else if (this.Text.Trim().Length == 0 && !this.allowEmpty) {
            this.SetDecimal(this.accepted);
        }
        base.OnValidated(e);
    }
}
