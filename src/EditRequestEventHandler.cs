internal delegate void EditRequestEventHandler(object sender, EditRequestEventArgs args);
