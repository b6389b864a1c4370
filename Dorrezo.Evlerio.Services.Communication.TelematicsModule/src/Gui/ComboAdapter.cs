using Dorrezo.Evlerio.Gui;
using Dorrezo.Evlerio.Gui.WinForms;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Gui
{
	/// <summary>
	/// Proxy class to hide the implementation of the <see cref="UltraComboEditor"/>.
	/// </summary>
	public class ComboAdapter : GenericAdapter<UltraComboEditor>, IComboElement, IViewElement
	{
		/// <summary>
		/// <see cref="Proxy{TControl}"/> for further information.
		/// </summary>
		/// <param name="control"><see cref="Proxy{TControl}"/> for further information.</param>
		public ComboAdapter(UltraComboEditor control)
			: base(control)
		{

		}

		/// <summary>
		/// True if the combo can only be viewed. False if the combo can be edited.
		/// </summary>
		public bool ReadOnly
		{
			// Unlike the Value setter, ReadOnly is read and written directly on the control, so it
			// has to be used on the UI thread.
			get { return Control.ReadOnly; }
			set { Control.ReadOnly = value; }
		}

		/// <summary>
		/// The value of the combo editor. 
		/// </summary>
		public object Value
		{
			get
			{
				return Control.Value;
			}
			set
			{
				// Setting a value can come from any thread; InvokeIfNeeded moves it to the UI
				// thread.
				InvokeIfNeeded(() => { Control.Value = value; });
			}
		}
	}
}
