internal delegate void PageEventHandler(object sender, NameChangedEventArgs args);
