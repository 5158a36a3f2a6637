using System;

internal sealed class TextEventArgs : EventArgs
{
	private string m_Text;

	internal TextEventArgs()
	{
	}

	internal string GetText()
	{
		return m_Text;
	}

	internal void SetText( string text )
	{
		m_Text = text;
	}
}
