internal delegate void SearchEventHandler(object sender, SearchArgs args);
