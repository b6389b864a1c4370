/*
 * Delegate for visibility change notifications; its plain EventArgs don't carry the new value.
 */
using System;

namespace Dorrezo.Evlerio.Client.UI
{
	public delegate void VisibilityChangedHandler(object sender, System.EventArgs e);
}
