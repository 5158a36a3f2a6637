public delegate void PhoneticEventHandler(object sender, PhoneticEventArgs args);
