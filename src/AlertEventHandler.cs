internal delegate void AlertEventHandler(object sender, ItemEventArgs args);
