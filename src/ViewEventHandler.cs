internal delegate void ViewEventHandler(object sender, ColorEventArgs args);
