using System;

namespace Dorrezo.Fxr.Common.Ui
{
	/// <summary>
	/// Common interface of masked text box elements.
	/// </summary>
	public interface IMaskedTextBoxElement : IViewElement
	{
		/// <summary>
		/// Raised when the text has changed.
		/// </summary>
		event EventHandler TextChanged;
	}
}
