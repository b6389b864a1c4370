/*
 * Delegate that reports a UI element's enabled value as a bool.
 */
namespace Dorrezo.Evlerio.Client.UI
{
	public delegate void UIEnabledChanged(object sender, bool enabled);
}
