/*
 * Windows Forms view for the practice fee overview: a read-only grid that a presenter fills
 * through the view interface. Initialize creates the presenter and hands it the fee and service
 * facade. LoadAbrechnungsArt then makes the presenter build a table and push it back through
 * AddDataTable, RefreshRows and SelectFirstRow. PrintOverLook asks the same presenter to print
 * that table.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;

namespace Dorrezo.Evlerio.Module.Accounting.PracticeFee
{
    using PracticeFee = Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement.PracticeFee;
    /// <summary>
    ///     <para>
    ///         Das OverLook Control zeigt alle Scheine mit der aktuellen Praxisgebuehr des Patienten.
    ///     </para>
    /// </summary>
    [ToolboxItem(false)]
    public partial class PracticeFeeOverLookControl : UserControl, IPracticeFeeOverLookView
    {

        #region fields
        /// <summary>
        /// Created in Initialize and null until then; LoadAbrechnungsArt checks for that,
        /// PrintOverLook does not.
        /// </summary>
        IPracticeFeeOverLookPresenter _Presenter;
        #endregion

        #region c'tors+finalizer
        public PracticeFeeOverLookControl()
        {
            InitializeComponent(); 
        }
        #endregion

        #region properties
        /// <summary>
        /// Sets or Gets the HeaderText (for translations)
        /// </summary>
        /// <value>String</value>
        /// 
        [Browsable(false)]
        public string AbgerechnetHeaderText
        {
            // Looks the column up by the name colAbgerechnet among the grid's current columns.
            get
            {
                return _DataGridViewScheineGesamt.Columns["colAbgerechnet"].HeaderText;
            }
            set
            {
                _DataGridViewScheineGesamt.Columns["colAbgerechnet"].HeaderText = value;
            }
        }

        [Browsable(false)]
        public string AbgerechnetToolTipText
        {
            get
            {
                return _DataGridViewScheineGesamt.Columns["colAbgerechnet"].ToolTipText;
            }
            set
            {
                _DataGridViewScheineGesamt.Columns["colAbgerechnet"].ToolTipText = value;
            }
        }

        #endregion

        #region IPracticeFeeOverLookView members
        /// <summary>
        /// Diese Methode initialisiert das Steuerelement. Die Praxisgebühr und die Service-Facade,
        /// die dem Steuerelement zur Verfügung stehen, werden übergeben
        /// </summary>
        /// <param name="practiceFee">Praxisgebühr</param>
        /// <param name="serviceFacade">Service-Facade (Instanz)</param>
        public void Initialize(PracticeFee practiceFee, IPracticeFeeServiceFacade serviceFacade)
        {
            // Each call builds a new presenter, so state from an earlier load, such as the table
            // and the catalogue caches, is discarded.
            _Presenter = new PracticeFeeOverLookPresenter(this);
            _Presenter.Initialize(practiceFee, serviceFacade);
        }

        public void RefreshRows()
        {
            _DataGridViewScheineGesamt.Refresh();
        }
        public void ClearAllRows()
        {
            // Dropping the data source removes all bound rows, and the refresh repaints the now
            // empty grid.
            _DataGridViewScheineGesamt.DataSource = null;
            _DataGridViewScheineGesamt.Refresh();
        }
        public void AddNewRow(string[] values)
        {
            _DataGridViewScheineGesamt.Rows.Add(values);
        }
        public void AddDataTable(DataTable dataTable)
        {
            this._DataGridViewScheineGesamt.DataSource = dataTable;
            // Fixed widths apply only to the seven-column layout, which the presenter produces
            // when the billing type matches the GKV or WELDELOR text; other layouts keep the
            // grid's default widths.
            if (this._DataGridViewScheineGesamt.ColumnCount == 7)
            {
                this._DataGridViewScheineGesamt.Columns[0].Width = 40;
                this._DataGridViewScheineGesamt.Columns[1].Width = 80;
                this._DataGridViewScheineGesamt.Columns[2].Width = 60;
                this._DataGridViewScheineGesamt.Columns[3].Width = 80;
                this._DataGridViewScheineGesamt.Columns[4].Width = 60;
                this._DataGridViewScheineGesamt.Columns[5].Width = 60;
                this._DataGridViewScheineGesamt.Columns[6].Width = 300;
            }

        }
        public int GetRowsCount()
        {
            return _DataGridViewScheineGesamt.Rows.Count;
        }
        public void SelectFirstRow(Boolean selected)
        {
            // Assumes at least one row exists; the presenter calls this only after GetRowsCount is
            // above zero.
            _DataGridViewScheineGesamt.Rows[0].Selected = selected;
        }
        public void LoadAbrechnungsArt(String abrechnungsArt)
        {
            // Does nothing before Initialize has created the presenter.
            if (_Presenter != null)
            {
                _Presenter.LoadAbrechnungsArt(abrechnungsArt);
            }
        }

        public void PrintOverLook()
        {
            // Prints directly rather than previewing, and needs Initialize to have run first.
            _Presenter.PrintPracticeFeeOverLook(false);
        }

        #endregion

        private void _dgvScheineGesamt_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex is -1 for a header click, which selects nothing but still repaints the
            // grid.
            if(e.RowIndex != -1)
                _DataGridViewScheineGesamt.Rows[e.RowIndex].Selected = true;

            _DataGridViewScheineGesamt.Refresh();
        }

    }
}
