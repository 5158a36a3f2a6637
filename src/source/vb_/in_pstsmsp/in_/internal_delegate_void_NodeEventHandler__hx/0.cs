internal delegate void NodeEventHandler(object sender, hx args);
