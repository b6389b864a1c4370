/*
 * Where a pane docks: one of the four edges, or a tab group.
 */
namespace Dorrezo.Evlerio.Client.UI
{
	public enum DockLocation : int
	{
		Left = 0,
		Right = 1,
		Top = 2,
		Bottom = 3,
		TabGroup = 4
	}
}
