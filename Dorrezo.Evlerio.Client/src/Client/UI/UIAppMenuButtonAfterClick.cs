/*
 * Delegate for an application menu button's after-click callback, given only the sender.
 */
using System;

namespace Dorrezo.Evlerio.Client.UI
{
	public delegate void UIAppMenuButtonAfterClick(Object sender);
}
