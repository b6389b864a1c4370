using System.Drawing;

namespace Dorrezo.Fxr.Common.Ui
{
	/// <summary>
	/// Common interface of all view elements.
	/// </summary>
	public interface IViewElement
	{
		/// <summary>
		/// Text of the element.
		/// </summary>
		string Text { get; set; }

		/// <summary>
		/// Whether the element is enabled.
		/// </summary>
		bool Enabled { get; set; }

		/// <summary>
		/// Whether the element is visible.
		/// </summary>
		bool Visible { get; set; }

		/// <summary>
		/// Selects the element.
		/// </summary>
		void SelectElement();

		/// <summary>
		/// Foreground color of the element.
		/// </summary>
		Color ForeColor { get; set; }

		/// <summary>
		/// Background color of the element.
		/// </summary>
		Color BackColor { get; set; }

		/// <summary>
		/// Whether the element can be reached with the tab key.
		/// </summary>
		bool TabStop { get; set; }
	}
}
