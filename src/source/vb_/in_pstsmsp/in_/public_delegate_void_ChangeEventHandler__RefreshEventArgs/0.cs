public delegate void ChangeEventHandler(object sender, RefreshEventArgs args);
