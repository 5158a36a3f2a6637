/*
 * Carries event data to subscribers: the new name after a rename, and the selected list item plus
 * its name after a selection. Both are filled through setters before the event is raised.
 */
using System;
using System.Windows.Forms;

internal sealed class NameChangedEventArgs : EventArgs
{
	private string newName;

	internal NameChangedEventArgs()
	{
		this.newName = string.Empty;
	}

	internal string GetNewName()
	{
		return this.newName;
	}

	internal void SetNewName(string value)
	{
		this.newName = value;
	}
}

internal sealed class ItemSelectedEventArgs : EventArgs
{
	private ListViewItem item;

	private string name;

	internal ItemSelectedEventArgs()
	{
	}

	internal ListViewItem GetItem()
	{
		return this.item;
	}

	internal void SetItem(ListViewItem value)
	{
		this.item = value;
	}

	internal string GetName()
	{
		return this.name;
	}

	internal void SetName(string value)
	{
		this.name = value;
	}
}
