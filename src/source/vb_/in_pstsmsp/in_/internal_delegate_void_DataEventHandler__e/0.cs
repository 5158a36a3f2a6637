internal delegate void DataEventHandler(object sender, e args);
