internal delegate void KeyEventHandler(object sender, EditRequestEventArgs args);
