using System;

namespace Dorrezo.Evlerio.Client.DocumentView
{
	/// <summary>
	/// Defines a method that will handle any command events.
	/// </summary>
	public delegate void CommandEventHandler(Object sender, CommandEventArgs e);
}
