/// <summary>
/// Public event handler signature that passes a sender and FontChangedEventArgs.
/// </summary>
public delegate void ValueEventHandler(object sender, FontChangedEventArgs args);
