internal delegate void ColorEventHandler(object sender, ColorEventArgs args);
