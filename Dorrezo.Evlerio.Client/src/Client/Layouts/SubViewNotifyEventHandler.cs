/*
 * Delegate for notifications about a sub view, carrying event data.
 */
namespace Dorrezo.Evlerio.Client.Layouts
{
	public delegate void SubViewNotifyEventHandler(object sender, SubViewNotifyEventArgs e);
}
