/// <summary>
/// Internal event handler signature that passes a sender and ItemEventArgs.
/// </summary>
internal delegate void ItemEventHandler(object sender, ItemEventArgs args);
