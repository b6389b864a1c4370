/*
 * Delegate for a button's after-click callback, receiving only the sender.
 */
using System;

namespace Dorrezo.Evlerio.Client.UI
{
	public delegate void UIButtonAfterClick(Object sender);
}
