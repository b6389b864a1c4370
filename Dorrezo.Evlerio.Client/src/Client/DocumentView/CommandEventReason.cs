/*
 * User interactions that can raise a command event, with fixed integer values.
 */
namespace Dorrezo.Evlerio.Client.DocumentView
{
	public enum CommandEventReason : int
	{
		Click = 0,
		DoubleClick = 1,
		ValueChanged = 2,
		KeyDown = 3,
		KeyPress = 4,
		KeyUp = 5
	}
}
