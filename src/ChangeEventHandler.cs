/*
 * Declares a public event handler signature taking a sender and RefreshEventArgs.
 */
using System.ComponentModel;

public delegate void ChangeEventHandler(object sender, RefreshEventArgs args);
