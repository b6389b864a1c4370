using System.Windows.Forms;
using System.Drawing;

namespace Dorrezo.Evlerio.Client.UI
{
	/// <summary>
	/// Represents the method that will handle the ListView AdvancedCustomDraw event.
	/// </summary>
	public delegate void LVAdvancedCustomDrawEventHandler(  object sender, 
		Rectangle rect, 
		CustomDrawStage stage, 
		ref CustomDrawParams p, ref bool defaultDraw);

	/// <summary>
	/// Represents the method that will handle the ListView AdvancedCustomDrawItem event.
	/// </summary>
	public delegate void LVAdvancedCustomDrawItemEventHandler(  object sender,
		ListViewItem item, 
		CustomDrawState state,
		CustomDrawStage stage,
		ref CustomDrawParams p, ref bool defaultDraw);

	/// <summary>
	/// Represents the method that will handle the ListView AdvancedCustomDrawSubItem event.
	/// </summary>
	public delegate void LVAdvancedCustomDrawSubItemEventHandler(object sender,
		ListViewItem item, 
		int subItem, 
		CustomDrawState state,
		CustomDrawStage stage,
		ref CustomDrawParams p, ref bool defaultDraw);
}
