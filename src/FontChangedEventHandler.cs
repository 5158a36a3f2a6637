public delegate void FontChangedEventHandler(object sender, FontChangedEventArgs args);
