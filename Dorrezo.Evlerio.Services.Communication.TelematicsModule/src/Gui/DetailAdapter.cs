using Dorrezo.Evlerio.Gui;
using Dorrezo.Evlerio.Gui.WinForms;

using System.Data;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Gui
{
	/// <summary>
	/// Proxy class to hide the implementation of the <see cref="DetailControl"/>s.
	/// </summary>
	/// <typeparam name="TControl">The native implementation of the control who it wraps.</typeparam>
	internal class DetailAdapter<TControl> : GenericAdapter<TControl>, IDetailElement, IViewElement
		where TControl : DetailControl
	{
		/// <summary>
		/// <see cref="Proxy{TControl}"/> for further information.
		/// </summary>
		/// <param name="control"><see cref="Proxy{TControl}"/> for further information.</param>
		public DetailAdapter(TControl control)
			: base(control)
		{

		}

		/// <summary>
		/// Sets the data source of the control using the given row.
		/// </summary>
		/// <param name="row">The row to use as the data source of the control.</param>
		public void SetDataSource(DataRowView row)
		{
			// Control calls are marshalled to the UI thread, so data can be set from a background
			// thread.
			InvokeIfNeeded(() => { Control.SetDataSource(row); });
		}

		/// <summary>
		/// Empties the detail control.
		/// </summary>
		public void EmptyDetail()
		{
			// Clearing also goes through InvokeIfNeeded, keeping all control updates on the UI
			// thread.
			InvokeIfNeeded(() => { Control.EmptyDetail(); });
		}
	}
}
