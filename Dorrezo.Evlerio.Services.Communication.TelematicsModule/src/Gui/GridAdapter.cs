using Dorrezo.Evlerio.Gui;
using Dorrezo.Evlerio.Gui.WinForms;

using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Gui
{
	/// <summary>
	/// Proxy class to hide the implementation of the <see cref="UltraGrid"/>s.
	/// </summary>
	/// <typeparam name="TControl">The native implementation of the control who it wraps.</typeparam>
	public class GridAdapter<TControl> : GenericAdapter<TControl>, IGridElement, IViewElement
		where TControl : UltraGrid
	{
		/// <summary>
		/// <see cref="Proxy{TControl}"/> for further information.
		/// </summary>
		/// <param name="grid"><see cref="Proxy{TControl}"/> for further information.</param>
		public GridAdapter(TControl grid)
			: base(grid)
		{

		}

		/// <summary>
		/// Sets the data source of the grid.
		/// </summary>
		/// <remarks>It can be a single table or a list of objects</remarks>
		public object DataSource
		{
			get { return Control.DataSource; }
			set
			{
				InvokeIfNeeded(() =>
				{
					// Assigning a new source makes the grid raise InitializeLayout again, which
					// reapplies the column setup and sort.
					Control.DataSource = value;
				});
			}
		}
	}
}
