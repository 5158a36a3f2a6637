/*
 * Internal event handler signature taking a sender and plain EventArgs only.
 */
using System;


internal delegate void SimpleEventHandler(object sender, EventArgs args);
