using System.Drawing;

namespace Dorrezo.Evlerio.Gui
{
    /// <summary>
	/// Interface for all elements constituting a view.
	/// </summary>
	public interface IViewElement
	{
		#region properties

		string Text { get; set; }
		bool Enabled { get; set; }
		bool Visible { get; set; }
		
		/// <summary>
		/// Sets the selection or focus on this element; each implementing control decides how.
		/// </summary>
		void SelectElement();

		Color ForeColor { get; set; }
		Color BackColor { get; set; }

        bool TabStop { get; set; }

        #endregion
	}
}
