internal delegate void RecordEventHandler(object sender, ItemSelectedEventArgs args);
