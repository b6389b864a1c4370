using Dorrezo.Evlerio.Gui;
using Dorrezo.Evlerio.Gui.WinForms;

using System.Windows.Forms;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Gui
{
	/// <summary>
	/// Proxy class to hide the implementation of the <see cref="CheckBox"/>.
	/// </summary>
	public class CheckBoxAdapter : GenericAdapter<CheckBox>, ICheckBoxElement, IViewElement
	{
		/// <summary>
		/// <see cref="Proxy{TControl}"/> for further information.
		/// </summary>
		/// <param name="control"><see cref="Proxy{TControl}"/> for further information.</param>
		public CheckBoxAdapter(CheckBox control)
			: base(control)
		{

		}

		/// <summary>
		/// Gets or sets whether the checkbox is read-only (disabled).
		/// </summary>
		public bool ReadOnly
		{
			// ReadOnly is the inverse of Enabled, so setting ReadOnly to true disables the checkbox
			// and false enables it.
			get { return !Control.Enabled; }
			set { Control.Enabled = !value; }
		}

		/// <summary>
		/// True, if the checkbox is checked. False otherwise.
		/// </summary>
		public bool Value
		{
			get
			{
				return Control.Checked;
			}
			set
			{
				// The checked state is set on the UI thread; reading it does not marshal.
				InvokeIfNeeded(() => { Control.Checked = value; });
			}
		}
	}
}
