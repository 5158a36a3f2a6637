internal delegate void ItemStateEventHandler(object sender, ItemState args);
