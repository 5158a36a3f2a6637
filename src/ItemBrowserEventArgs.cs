using System;
using System.Windows.Forms;

internal sealed class NameChangedEventArgs : EventArgs
{
	private string ctPrQueryString;

	internal NameChangedEventArgs()
	{
		this.ctPrQueryString = string.Empty;
	}

	internal string GetNewName()
	{
		return this.ctPrQueryString;
	}

	internal void SetNewName(string value)
	{
		this.ctPrQueryString = value;
	}
}

internal sealed class ItemSelectedEventArgs : EventArgs
{
	private ListViewItem ctPrTag;

	private string ctPrRowid_;

	internal ItemSelectedEventArgs()
	{
	}

	internal ListViewItem GetItem()
	{
		return this.ctPrTag;
	}

	internal void SetItem(ListViewItem value)
	{
		this.ctPrTag = value;
	}

	internal string GetName()
	{
		return this.ctPrRowid_;
	}

	internal void SetName(string value)
	{
		this.ctPrRowid_ = value;
	}
}
