internal delegate void WarningEventHandler(object sender, TextEventArgs args);
