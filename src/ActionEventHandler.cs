internal delegate void ActionEventHandler(object sender, ItemState args);
