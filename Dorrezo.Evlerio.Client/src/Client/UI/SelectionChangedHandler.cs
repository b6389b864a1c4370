/*
 * Delegate that receives the sender and the selection value as an untyped object.
 */
namespace Dorrezo.Evlerio.Client.UI
{
	public delegate void SelectionChangedHandler(object sender, object value);
}
