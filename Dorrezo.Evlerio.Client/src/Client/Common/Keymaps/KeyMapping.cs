/*
 * Selects a keyboard mapping scheme; None (0) means no mapping.
 */
namespace Dorrezo.Evlerio.Client.Common.Keymaps
{
	internal enum KeyMapping : int
	{
		None = 0,
		HA = 1,
		P4M = 2,
		PCD = 3,
		Generic = 4,
        RUS = 5
	}
}
