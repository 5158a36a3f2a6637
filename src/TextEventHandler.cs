internal delegate void TextEventHandler(object sender, TextEventArgs args);
