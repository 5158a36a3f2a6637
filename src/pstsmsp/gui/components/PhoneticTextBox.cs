using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Text;
using System.ComponentModel;
using Microsoft.VisualBasic;

/// <summary>
/// 入力文字列をカタカナあるいはひらがなに変換するコンポーネント
/// </summary>
[DefaultEvent("Phonetic")]
public sealed class PhoneticTextBox : System.Windows.Forms.TextBox
{
	private PhoneticEventHandler handlerPhonetic;
	private EventHandler handlerTextEmptied;
	private ConversionMode type;
	private System.ComponentModel.IContainer components;

	[DllImport("User32.dll", CharSet=CharSet.Auto)]
	private static extern int FindWindowEx(IntPtr parent, int before, int className, string title);
	[DllImport("imm32.dll", CharSet=CharSet.Auto)]
	private static extern int ImmGetContext(IntPtr apphandle);
	[DllImport("imm32.dll", CharSet=CharSet.Auto)]
	private static extern int ImmReleaseContext(IntPtr apphandle, int han);
	[DllImport("imm32.dll", CharSet=CharSet.Auto)]
	private static extern int ImmGetCompositionString(int han, int index, System.Text.StringBuilder buff, int length);
	[DllImport("Imm32.dll", CharSet=CharSet.Auto)]
	private static extern int ImmGetOpenStatus(int han);

	public PhoneticTextBox() : base()
	{
		InitializeComponent();
		type = ConversionMode.HIRAGANA;
	}

	public void AddPhoneticHandler(PhoneticEventHandler PE)
	{
		lock( this ) {
			this.handlerPhonetic = (PhoneticEventHandler)Delegate.Combine(this.handlerPhonetic, PE);
		}
	}
	public void RemovePhoneticHandler(PhoneticEventHandler PE)
	{
		lock (this) {
			this.handlerPhonetic = (PhoneticEventHandler)Delegate.Remove(this.handlerPhonetic, PE);
		}
	}

	public void AddTextEmptiedHandler(EventHandler ev)
	{
		lock (this) {
			this.handlerTextEmptied = (EventHandler)Delegate.Combine(this.handlerTextEmptied, ev);
		}
	}

	public void RemoveTextEmptiedHandler(EventHandler ev)
	{
		lock (this) {
			this.handlerTextEmptied = (EventHandler)Delegate.Remove(this.handlerTextEmptied, ev);
		}
	}

	public ConversionMode GetConversionMode()
	{
		return type;
	}

	public void SetConversionMode(ConversionMode value)
	{
		type = value;
	}

	protected override void WndProc(ref System.Windows.Forms.Message m) 
	{
		try {
			DefaultWndProc(ref m);
			base.WndProc(ref m);
		} catch (Exception sex) {
			throw sex;
		}
	}

	private void DefaultWndProc(ref System.Windows.Forms.Message m)
	{
		switch (m.Msg) {
			case 0x10F:
				string newTextFirst = string.Empty;
				int hImc0 = ImmGetContext(this.Handle);
				int size0 = ImmGetCompositionString(hImc0, 2048, null, 0);
				if (0 < size0) {
					StringBuilder sb0 = new StringBuilder(size0);
					ImmGetCompositionString(hImc0, 2048, sb0, sb0.Capacity);
				}
				int size = ImmGetCompositionString(hImc0, 512, null, 0);
				if (0 < size) {
					StringBuilder sb = new StringBuilder(size);
					ImmGetCompositionString(hImc0, 512, sb, sb.Capacity);
					newTextFirst = sb.ToString().Substring(0, (size / 2));
					newTextFirst = Convert(newTextFirst);
					PhoneticEventArgs eFirst = new PhoneticEventArgs();
					eFirst.phoneticText = newTextFirst;
					OnPhonetic(eFirst);
				}
				ImmReleaseContext(this.Handle, hImc0);
				break;
			case 0x0102:
				int hImc = ImmGetContext(this.Handle);
				if (ImmGetOpenStatus(hImc) == 0) {
					IntPtr key = m.WParam;
					if (key.ToInt32() >= 0x20) {
						PhoneticEventArgs e = new PhoneticEventArgs();
						newTextFirst = ((char)m.WParam.ToInt32()).ToString();
						newTextFirst = Convert(newTextFirst);
						e.phoneticText = newTextFirst;
						OnPhonetic(e);
					}
				}
				ImmReleaseContext(this.Handle, hImc);
				break;
		}
	}

	private void OnPhonetic(PhoneticEventArgs e)
	{
		if (this.handlerPhonetic != null) {
			this.handlerPhonetic(this, e);
		}
	}

	private void OnTextChanged(object sender, System.EventArgs e)
	{
		if (this.Text.Equals(string.Empty)) {
			if (this.handlerTextEmptied == null)
				return;

			this.handlerTextEmptied(this, new System.EventArgs());
		}
	}

	private string Convert(string raw)
	{
		string val = string.Empty;
		try {
			switch (type) {
				case ConversionMode.None:
					val = raw;
					break;
				case ConversionMode.HIRAGANA:
					val = Strings.StrConv(Strings.StrConv(raw, VbStrConv.Wide, 1041), VbStrConv.Hiragana, 1041);
					break;
				case ConversionMode.KANA:
					val = Strings.StrConv(raw, VbStrConv.Wide, 1041);
					break;
			}
		} catch {
		}
		return val;
	}

	protected override void Dispose(bool disposing)
	{
		if( disposing )
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.SuspendLayout();
		// 
		// PhoneticTextBox
		// 
		this.TextChanged += new System.EventHandler(this.OnTextChanged);
		this.ResumeLayout(false);

	}
}

public sealed class PhoneticEventArgs : System.EventArgs
{
	internal string phoneticText;

	public PhoneticEventArgs() : base()
	{
	}

	public string GetPhoneticText()
	{
		return phoneticText;
	}
}
