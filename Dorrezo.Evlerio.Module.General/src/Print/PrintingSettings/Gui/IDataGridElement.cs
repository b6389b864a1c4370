/*
 * Data grid view element over TItem items that can be refreshed and validated per cell.
 */
using System.Windows.Forms;
using Dorrezo.Evlerio.Gui;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui
{
	public interface IDataGridElement<TItem> : IListElement<TItem>, IViewElement
	{
		void Refresh();

		/// <summary>
		/// Handlers can set Cancel on the event args to reject the cell's value.
		/// </summary>
		event DataGridViewCellCancelEventHandler ItemValidating;
	}
}
