/*
 * Delegate for a state button's after-click callback, given only the sender.
 */
using System;

namespace Dorrezo.Evlerio.Client.UI
{
	public delegate void UIStateButtonAfterClick(Object sender);
}
