/*
 * Shows a list of protocol entries in the read-only grid built by the designer.
 * LoadProtocolEntries binds the list passed in through a new BindingSource and then applies fixed
 * headers and widths to the first six generated columns by position. ProtocolPresenter only keeps
 * a reference to the view.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.CmdLTran.UserInterface
{
    internal class ProtocolPresenter
    {

        #region private Fields
        private IProtocolView _View;
        #endregion

        #region Constructors
        public ProtocolPresenter(IProtocolView view)
        {
            _View = view;
        }
        #endregion
    }

	public partial class ProtocolView : UserControl, IProtocolView
	{
        #region private Fields
        private ProtocolPresenter _ProtocolPresenter;
        #endregion 

		/// <summary>
		/// Konstruktor
		/// </summary>
		public ProtocolView ()
		{
			InitializeComponent ();
            _ProtocolPresenter = new ProtocolPresenter(this);
		}


        #region IProtocolView Member
        /// <summary>
        /// Lädt die gespeicherten Protokolle in Tabelle
        /// </summary>
        public void LoadProtocolEntries(List<Message.Protocol> protocolList)
        {

            // A new BindingSource per call replaces any earlier binding, so loading again shows
            // only the latest list.
            BindingSource ProtocolBindingSource = new BindingSource();
            ProtocolBindingSource.DataSource = protocolList;

            ProtocolDataGrid.DataSource = ProtocolBindingSource;

            // Must run after DataSource is set, since the columns it changes are created by the
            // binding.
            SetDataGridDesign();
        }

        /// <summary>
        /// Definiert das Design des DataGrid mit den Dateien im Komprotkoll
        /// </summary>
        private void SetDataGridDesign()
        {
            // Columns are addressed by index, so the grid needs at least six columns or the access
            // throws; the widths 110+45+150+90+174+50 add up to 619 pixels, within the 620-pixel
            // grid width set in the designer.
            this.ProtocolDataGrid.Columns[0].HeaderText = "Datum, Uhrzeit";
            this.ProtocolDataGrid.Columns[0].Width = 110;
            this.ProtocolDataGrid.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

            this.ProtocolDataGrid.Columns[1].HeaderText = "Pat.Nr";
            this.ProtocolDataGrid.Columns[1].Width = 45;
            this.ProtocolDataGrid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

            this.ProtocolDataGrid.Columns[2].HeaderText = "Name, Vorname";
            this.ProtocolDataGrid.Columns[2].Width = 150;
            this.ProtocolDataGrid.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

            this.ProtocolDataGrid.Columns[3].HeaderText = "Nachrichtentyp";
            this.ProtocolDataGrid.Columns[3].Width = 90;
            this.ProtocolDataGrid.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

            this.ProtocolDataGrid.Columns[4].HeaderText = "Funktionstyp";
            this.ProtocolDataGrid.Columns[4].Width = 174;
            this.ProtocolDataGrid.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

            this.ProtocolDataGrid.Columns[5].HeaderText = "Beendet";
            this.ProtocolDataGrid.Columns[5].Width = 50;
            this.ProtocolDataGrid.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        }
        #endregion
    }
}
