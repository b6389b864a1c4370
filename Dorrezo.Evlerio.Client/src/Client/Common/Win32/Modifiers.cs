/*
 * Win32 modifier key bits that combine with OR; for example, MOD_CONTROL|MOD_SHIFT is 0x6.
 */
namespace Dorrezo.Evlerio.Client.Common.Win32
{
	public enum Modifiers : int
	{
		MOD_ALT = 0x1,
		MOD_CONTROL = 0x2,
		MOD_SHIFT = 0x4,
		MOD_WIN = 0x8
	}
}
