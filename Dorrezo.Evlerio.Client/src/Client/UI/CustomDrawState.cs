/*
 * Bit flags for an item's draw state; combine them with OR, for example Selected|Focused is 0x11.
 */
using System;

namespace Dorrezo.Evlerio.Client.UI
{
	[Flags()]
	public enum CustomDrawState : int
	{
		Selected = 0x01,
		Grayed = 0x02,
		Disabled = 0x04,
		Checked = 0x08,
		Focused = 0x10,
		Default = 0x20,
		Hot = 0x40,
		Marked = 0x80,
		Indeterminate = 0x100
	}
}
