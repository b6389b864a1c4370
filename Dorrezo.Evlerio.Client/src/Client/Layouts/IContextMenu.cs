/*
 * Popup menu built from command keys and separators, then shown at a screen point. It can
 * optionally avoid an exclusion rectangle or be tied to an owner control, and it must be disposed.
 */
using System; 
using System.Drawing; 
using System.Windows.Forms; 
using Dorrezo.Evlerio.Client.UI; 
using Infragistics.Win;

namespace Dorrezo.Evlerio.Client.Layouts
{
	public interface IContextMenu : IDisposable
	{
		void AddCommand(string key);
		/// <summary>
		/// Unlike the key-only overload, this one sets its own caption, tooltip, stock image and
		/// enabled state.
		/// </summary>
		void AddCommand(string key, string caption, string tooltipText, StockImage stockImage, bool enabled);
        void AddSeparator();
        void ShowPopup(Point screenPoint);
        void ShowPopup(Point screenPoint, Control owner);
        void ShowPopup(Point screenPoint, Rectangle exclusionRect, DropDownPosition dropdownPosition);
        void ShowPopup(Point screenPoint, Rectangle exclusionRect, DropDownPosition dropdownPosition, Control owner);
		void ShowPopup(Control control, MouseEventArgs e);
    }
}
