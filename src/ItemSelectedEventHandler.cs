internal delegate void ItemSelectedEventHandler(object sender, ItemSelectedEventArgs args);
