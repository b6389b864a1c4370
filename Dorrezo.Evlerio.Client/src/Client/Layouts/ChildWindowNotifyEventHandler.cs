/*
 * Delegate for general child window notifications, carrying event data.
 */
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;

namespace Dorrezo.Evlerio.Client.Layouts
{
	public delegate void ChildWindowNotifyEventHandler(object sender, ChildWindowNotifyEventArgs e);
}
