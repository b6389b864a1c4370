using System;

namespace Dorrezo.Fxr.Common.Ui
{
	/// <summary>
	/// Common interface of checkbox or radiobutton elements.
	/// </summary>
	public interface ICheckedButtonViewElement: IViewElement {

		/// <summary>
		/// Is the element checked or not.
		/// </summary>
		bool Checked { get; set; }
		
		/// <summary>
		/// Indicates whether the internal value of the <see cref="Checked"/> property has changed.
		/// </summary>
		event EventHandler CheckedChanged;
	}
}
