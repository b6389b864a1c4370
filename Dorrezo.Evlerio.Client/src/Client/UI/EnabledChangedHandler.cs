/*
 * Delegate for enabled-state change notifications that carry plain EventArgs.
 */
using System;

namespace Dorrezo.Evlerio.Client.UI
{
	public delegate void EnabledChangedHandler(object sender, System.EventArgs e);
}
