using System;
using System.Windows.Forms;

namespace Dorrezo.Fxr.Common.Ui
{
	/// <summary>
	/// Adapter-Interface for the <see cref="ComboBox">ComboBox</see>.
	/// </summary>
	public interface IComboBoxAdapter : IViewElement {
		/// <summary>
		/// The defined event of the <see cref="ComboBox">ComboBox</see>.
		/// </summary>
		event EventHandler TextChanged;

		/// <summary>
		/// The defined property of the <see cref="ComboBox">ComboBox</see>.
		/// </summary>
		int SelectionStart { get; set; }

		/// <summary>
		/// The defined property of the <see cref="ComboBox">ComboBox</see>.
		/// </summary>
		string[] Items { get; set; }

		/// <summary>
		/// The defined property of the <see cref="ComboBox">ComboBox</see>.
		/// </summary>
		ComboBoxStyle DropDownStyle { get; set; }
	}
}
