/*
 * Which part is custom drawn: the whole control, an item, or a subitem.
 */
namespace Dorrezo.Evlerio.Client.UI
{
	public enum CustomDrawTarget : int
	{
		Control = 0,
		Item = 1,
		SubItem = 2
	}
}
