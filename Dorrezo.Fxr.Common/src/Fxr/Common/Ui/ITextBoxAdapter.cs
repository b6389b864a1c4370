using System;
using System.Windows.Forms;

namespace Dorrezo.Fxr.Common.Ui
{
	/// <summary>
	/// Adapter-Interface for the <see cref="TextBox">TextBox</see>.
	/// </summary>
	public interface ITextBoxAdapter : IViewElement
	{
		/// <summary>
		/// The defined event of the <see cref="TextBox">TextBox</see>.
		/// </summary>
		event EventHandler TextChanged;

		/// <summary>
		/// The defined property of the <see cref="TextBox">TextBox</see>.
		/// </summary>
		int SelectionStart { get; set; }

		/// <summary>
		/// The defined property of the <see cref="TextBox">TextBox</see>.
		/// </summary>
		AutoCompleteMode AutoCompleteMode { get; set; }

		/// <summary>
		/// The defined property of the <see cref="TextBox">TextBox</see>.
		/// </summary>
		AutoCompleteSource AutoCompleteSource { get; set; }

		/// <summary>
		/// The defined property of the <see cref="TextBox">TextBox</see>.
		/// </summary>
		AutoCompleteStringCollection AutoCompleteCustomSource { get; set; }
	}
}
