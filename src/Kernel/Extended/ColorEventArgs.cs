using System;
using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// 色を渡すイベント引数
/// </summary>
internal sealed class ColorEventArgs : EventArgs {
    /// <summary>
    /// コントロールの色
    /// </summary>
    internal Color SelectedColor;

    /// <summary>
    /// 初期化
    /// </summary>
    public ColorEventArgs(){
    }

    /// <summary>
    /// コントロールの色を取得する。
    /// </summary>
    /// <returns></returns>
    public Color GetColor(){
        return SelectedColor;
    }
}
