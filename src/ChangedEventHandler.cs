/*
 * Declares the delegate that signals a change, with the sender and event arguments.
 */
using System;

namespace PhylloTree
{
	public delegate void ChangedEventHandler(object sender, EventArgs e);
}
