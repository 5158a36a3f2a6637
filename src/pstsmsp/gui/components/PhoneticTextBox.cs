/*
 * Converts typed or IME reading text to full-width form, or also to hiragana, according to
 * conversionMode, and passes it to Phonetic subscribers as PhoneticEventArgs. While the IME is
 * composing, the reading comes from the IME context's reading string. When the IME is closed, it
 * comes from the typed character. A separate subscriber list is told whenever Text becomes empty,
 * through the TextChanged hookup in InitializeComponent.
 */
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
	private SelectionEventHandler handlerPhonetic;
	private EventHandler handlerTextEmptied;
	private ConversionMode conversionMode;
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
		// New boxes convert to hiragana until SetConversionMode is called.
		conversionMode = ConversionMode.HIRAGANA;
	}

	public void AddPhoneticHandler(SelectionEventHandler handler)
	{
		lock( this ) {
			// Combine with a null list returns the handler itself, and removing the last handler
			// leaves null, which OnPhonetic and OnTextChanged both check for.
			this.handlerPhonetic = (SelectionEventHandler)Delegate.Combine(this.handlerPhonetic, handler);
		}
	}
	public void RemovePhoneticHandler(SelectionEventHandler handler)
	{
		lock (this) {
			this.handlerPhonetic = (SelectionEventHandler)Delegate.Remove(this.handlerPhonetic, handler);
		}
	}

	public void AddTextEmptiedHandler(EventHandler handler)
	{
		lock (this) {
			this.handlerTextEmptied = (EventHandler)Delegate.Combine(this.handlerTextEmptied, handler);
		}
	}

	public void RemoveTextEmptiedHandler(EventHandler handler)
	{
		lock (this) {
			this.handlerTextEmptied = (EventHandler)Delegate.Remove(this.handlerTextEmptied, handler);
		}
	}

	public ConversionMode GetConversionMode()
	{
		return conversionMode;
	}

	public void SetConversionMode(ConversionMode value)
	{
		conversionMode = value;
	}

	protected override void WndProc(ref System.Windows.Forms.Message m) 
	{
		try {
			// Runs before base.WndProc, so subscribers get the reading before the text box itself
			// processes the message.
			RaisePhoneticForMessage(ref m);
			base.WndProc(ref m);
		} catch (Exception ex) {
			throw ex;
		}
	}

	private void RaisePhoneticForMessage(ref System.Windows.Forms.Message m)
	{
		switch (m.Msg) {
			case 0x10F:
				string phoneticText = string.Empty;
				int hImc0 = ImmGetContext(this.Handle);
				// A null buffer with zero length asks only for the size, and the second call fills
				// a builder of that capacity. The context obtained here is released at the end of
				// the case.
				int resultSize = ImmGetCompositionString(hImc0, 2048, null, 0);
				if (0 < resultSize) {
					StringBuilder resultText = new StringBuilder(resultSize);
					ImmGetCompositionString(hImc0, 2048, resultText, resultText.Capacity);
				}
				int readingSize = ImmGetCompositionString(hImc0, 512, null, 0);
				if (0 < readingSize) {
					StringBuilder readingText = new StringBuilder(readingSize);
					ImmGetCompositionString(hImc0, 512, readingText, readingText.Capacity);
					// The size is halved before Substring; a readingSize of 8 keeps the first 4
					// characters.
					phoneticText = readingText.ToString().Substring(0, (readingSize / 2));
					phoneticText = Convert(phoneticText);
					PhoneticEventArgs eReading = new PhoneticEventArgs();
					eReading.phoneticText = phoneticText;
					// Raised only when a non-empty reading exists.
					OnPhonetic(eReading);
				}
				ImmReleaseContext(this.Handle, hImc0);
				break;
			case 0x0102:
				int hImc = ImmGetContext(this.Handle);
				// Handled only while the IME is closed (open status 0), so input typed through the
				// IME is reported solely by the composition branch.
				if (ImmGetOpenStatus(hImc) == 0) {
					IntPtr key = m.WParam;
					// Codes below 0x20, the control characters such as backspace 0x08, produce no
					// event.
					if (key.ToInt32() >= 0x20) {
						PhoneticEventArgs e = new PhoneticEventArgs();
						phoneticText = ((char)m.WParam.ToInt32()).ToString();
						phoneticText = Convert(phoneticText);
						e.phoneticText = phoneticText;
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
		// Fires on every TextChanged that leaves Text empty, not just on the first such change.
		if (this.Text.Equals(string.Empty)) {
			if (this.handlerTextEmptied == null)
				return;

			this.handlerTextEmptied(this, new System.EventArgs());
		}
	}

	private string Convert(string raw)
	{
		// Starting from an empty string means an unknown mode, or a StrConv call that throws,
		// yields an empty string instead of raw.
		string converted = string.Empty;
		try {
			switch (conversionMode) {
				case ConversionMode.None:
					converted = raw;
					break;
				case ConversionMode.HIRAGANA:
					// The text is widened first and then turned to hiragana, with locale ID 1041
					// passed to both calls.
					converted = Strings.StrConv(Strings.StrConv(raw, VbStrConv.Wide, 1041), VbStrConv.Hiragana, 1041);
					break;
				case ConversionMode.KANA:
					converted = Strings.StrConv(raw, VbStrConv.Wide, 1041);
					break;
			}
		} catch {
		}
		return converted;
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
	/// <summary>
	/// Filled by PhoneticTextBox before the event is raised, and read through GetPhoneticText.
	/// </summary>
	internal string phoneticText;

	public PhoneticEventArgs() : base()
	{
	}

	public string GetPhoneticText()
	{
		return phoneticText;
	}
}
