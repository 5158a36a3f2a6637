using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// 和暦（漢数字）入力コンポーネント
/// </summary>
public sealed class DatePickerCustom : DateTimePicker
{
	private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public DatePickerCustom()
	{
		InitializeComponent();
		this.CustomFormat = "ggy年M月d日";
		this.Format = DateTimePickerFormat.Custom;
		this.ImeMode = ImeMode.Disable;
	}
	/// <summary>
	/// 使用中リソースのクリア
	/// </summary>
	/// <param name="disposing"></param>
	protected override void Dispose(bool disposing)
	{
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

	#region コンポーネント デザイナで生成されたコード 
	/// <summary> 
	/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
	/// コード エディタで変更しないでください。
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
	}
	#endregion
}
