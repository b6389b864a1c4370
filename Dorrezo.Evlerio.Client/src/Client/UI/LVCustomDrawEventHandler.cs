using System.Windows.Forms;
using System.Drawing;

namespace Dorrezo.Evlerio.Client.UI
{
	/// <summary>
	/// Represents the method that will handle the ListView CustomDraw event.
	/// </summary>
	public delegate void LVCustomDrawEventHandler( object sender,
		Rectangle rect,
		ref CustomDrawParams p, ref bool defaultDraw);

	/// <summary>
	/// Represents the method that will handle the ListView CustomDrawItem event.
	/// </summary>
	public delegate void LVCustomDrawItemEventHandler( object sender,
		ListViewItem item, 
		CustomDrawState state,
		ref CustomDrawParams p, ref bool defaultDraw);

	/// <summary>
	/// Represents the method that will handle the ListView CustomDrawSubItem event.
	/// </summary>
	public delegate void LVCustomDrawSubItemEventHandler(object sender,
		ListViewItem item, 
		int subItem, 
		CustomDrawState state,
		ref CustomDrawParams p, ref bool defaultDraw);
}
