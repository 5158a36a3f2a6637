internal delegate void NameChangedEventHandler(object sender, NameChangedEventArgs args);
