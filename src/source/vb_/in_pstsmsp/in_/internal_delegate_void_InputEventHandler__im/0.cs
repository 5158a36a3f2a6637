internal delegate void InputEventHandler(object sender, im args);
