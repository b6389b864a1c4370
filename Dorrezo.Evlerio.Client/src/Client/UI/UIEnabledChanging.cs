/*
 * Same shape as UIEnabledChanged; with no cancel argument, it cannot veto the change.
 */
namespace Dorrezo.Evlerio.Client.UI
{
	public delegate void UIEnabledChanging(object sender, bool enabled);
}
