using System;

internal sealed class EditRequestEventArgs : EventArgs
{
}
