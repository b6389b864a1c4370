/*
 * Delegate for notifications that a child window is closing, with event data.
 */
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;

namespace Dorrezo.Evlerio.Client.Layouts
{
	public delegate void ChildWindowClosingEventHandler(object sender, ChildWindowClosingEventArgs e);
}
