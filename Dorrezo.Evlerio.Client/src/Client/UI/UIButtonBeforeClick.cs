/*
 * Delegate for a button's before-click callback; it carries no cancel flag.
 */
using System;

namespace Dorrezo.Evlerio.Client.UI
{
	public delegate void UIButtonBeforeClick(Object sender);
}
