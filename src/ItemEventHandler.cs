internal delegate void ItemEventHandler(object sender, SearchArgs args);
