/*
 * Layout orientation; vertical is 0, so it is the default value.
 */
namespace Dorrezo.Evlerio.Client.UI
{
	public enum LayoutDirection:int
	{
		vertical = 0,
		horizontal = 1
	}
}
