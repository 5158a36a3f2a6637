/*
 * Sets up a date picker that shows a custom format, moves through dates with up/down spin buttons
 * instead of a drop-down calendar, and turns the input method editor off; the container made in
 * InitializeComponent is released in Dispose.
 */
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// UP/DOWN ボタンで日付を選択するコントロール
/// </summary>
public sealed class UpDownDatePicker : DateTimePicker
{
    private IContainer components;

    /// <summary>
    /// UP/DOWN ボタンで日付を選択するコントロール
    /// </summary>
    public UpDownDatePicker()
    {
        InitializeComponent();
        // The custom format string is used only while Format is Custom, which the next line sets.
        this.CustomFormat = StringResolver.ResolveString(-924996786);
        this.Format = DateTimePickerFormat.Custom;
        this.ShowUpDown = true;                      // UP/DOWN ボタン。
        this.ImeMode = ImeMode.Disable;
    }

    /// <summary>
    /// このコントロールが使用するリソースを解放する。
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows フォーム デザイナで生成されたコード

    void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
    }
    #endregion
}
