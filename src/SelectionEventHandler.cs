/// <summary>
/// Public event handler signature that passes a sender and PhoneticEventArgs.
/// </summary>
public delegate void SelectionEventHandler(object sender, PhoneticEventArgs args);
