/*
 * Shows the round-robin certificate entries of one cost center in a grid, lets the user give each
 * entry one of the flags V, NV or UU, and writes changed entries back through IRoundRobinService.
 * LoadCertificates builds _RoundRobin from the service, binds its default view, accepts the rows
 * so later edits mark them Modified, and sorts by analyt. Clicks on flag cells edit the bound
 * DataRow and raise HasChanged. SaveCertificates then saves or deletes each Modified row, and
 * ApplyChanges resets the baseline. Each rebind or sort is followed by SetDataGridViewStyle to
 * restore headers and widths, and the flag columns are reached both by name and by the fixed
 * indices 6, 7 and 8.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.RoundRobin;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;

using Dorrezo.Evlerio.Module.UserManagement.Dialogs;

namespace Dorrezo.Evlerio.Module.UserManagement.Controls
{
    /// <summary>
    /// Members that index grid columns by name need LoadCertificates to have bound a source first,
    /// because the grid has no columns until then and a missing name yields no column.
    /// </summary>
    [ToolboxItem(false)]
    public class RoundRobinListForCostCenter : UserControl
    {
        #region Constructors

        public RoundRobinListForCostCenter()
        {
            InitializeComponent();
            dataGridCertificates.Sorted += dataGridCertificates_Sorted;
            
            
            // Runs after InitializeComponent, so it overrides the designer's RowHeadersVisible =
            // false.
            dataGridCertificates.RowHeadersVisible = true;
        }

        #endregion

        /// <summary>
        /// Column names of _RoundRobin; the grid's generated columns take the same names, so these
        /// constants index both the table and the grid.
        /// </summary>
        protected const string ColRVCertificate = "RVCertificate";
        protected const string ColCertificateDesc = "CertificateDescription";
        protected const string ColMaterialName = "MaterialDescription";
        protected const string ColAnalytID = "AnalytID";
        protected const string ColGOP = "GOP";
        protected const string ColType = "Type";
        protected const string ColUnitType = "UnitType";
        protected const string ColManufacturer = "Manufacturer";
        protected const string ColCertificateNo = "CertificateNo";
        protected const string ColCertificateValidDate = "CertificateValidDate";
        protected const string ColV = "V";
        protected const string ColNV = "NV";
        protected const string ColUU = "UU";
        /// <summary>
        /// The leading space lets these be appended straight to a column name: "AnalytID" + SortAsc
        /// gives "AnalytID ASC".
        /// </summary>
        protected const string SortAsc = " ASC";
        protected const string SortDesc = " DESC";

        #region fields

        /// <summary>
        /// Cost center of the current load; SaveCertificates stamps it onto every certificate it
        /// saves.
        /// </summary>
        private long _CostCenterID;
        /// <summary>
        /// Live table the grid shows; its column order (RVCertificate at 0 through
        /// CertificateValidDate at 12) fixes the indices the click handlers and tooltips use.
        /// </summary>
        protected DataTable _RoundRobin = new DataTable();
        /// <summary>
        /// Snapshot of _RoundRobin, taken after a load and again after each ApplyChanges.
        /// </summary>
        protected DataTable _RoundRobinOrgin = new DataTable();
        /// <summary>
        /// View that SortDataGrid sorts and binds; reset to null on each load so it is taken again
        /// from the new table.
        /// </summary>
        private DataView _dataGridCertificatesSorted;
        /// <summary>
        /// Set while the click handler writes flag values, so a nested click or double-click on a
        /// flag cell is ignored until it finishes.
        /// </summary>
        private bool _ChangedByPrg;
        private IContainer components;
        protected DataGridView dataGridCertificates;
        #endregion

        /// <summary>
        /// Replaces the table with a fresh one, so a second call drops all unsaved edits. With no
        /// service or a cost center of 0 or less, the grid is bound to an empty table with the full
        /// column set.
        /// </summary>
        internal void LoadCertificates(long costCenterId, long[] MaterialIDs)
        {
            _CostCenterID = costCenterId;
            _RoundRobin = new DataTable("RoundRobinTable");
            _dataGridCertificatesSorted = null;

            _RoundRobin.Columns.Add(new DataColumn(ColRVCertificate, typeof(RVCertificate)));
            _RoundRobin.Columns.Add(new DataColumn(ColAnalytID, typeof(string)));
            _RoundRobin.Columns.Add(new DataColumn(ColCertificateDesc, typeof(string)));
            _RoundRobin.Columns.Add(new DataColumn(ColGOP, typeof(string)));
            _RoundRobin.Columns.Add(new DataColumn(ColMaterialName, typeof(string)));
            _RoundRobin.Columns.Add(new DataColumn(ColType, typeof(string)));
            // The three flag columns are Boolean, which makes the grid show them as check boxes.
            _RoundRobin.Columns.Add(new DataColumn(ColV, Type.GetType("System.Boolean")));
            _RoundRobin.Columns.Add(new DataColumn(ColNV, Type.GetType("System.Boolean")));
            _RoundRobin.Columns.Add(new DataColumn(ColUU, Type.GetType("System.Boolean")));
            _RoundRobin.Columns.Add(new DataColumn(ColManufacturer, typeof(string)));
            _RoundRobin.Columns.Add(new DataColumn(ColUnitType, typeof(string)));
            _RoundRobin.Columns.Add(new DataColumn(ColCertificateNo, typeof(string)));
            _RoundRobin.Columns.Add(new DataColumn(ColCertificateValidDate, typeof(DateTime)));

            DataRow row;

            var service = ServiceManager.GetService<IRoundRobinService>() as IRoundRobinService;
            
            if (service != null && _CostCenterID > 0)
            {
                // Empty filter text and DateTime.MinValue are passed through as given; MaterialIDs
                // narrows the result to those materials.
                List<RVCertificate> certs = service.GetRVCertificates(_CostCenterID, "", MaterialIDs, DateTime.MinValue);

                if (certs.Count > 0)
                {
                    for (int c = 0; c < certs.Count; c++)
                    {
                            // The certificate object itself is kept in the hidden first column;
                            // SaveCertificates later edits and saves that same object.
                            row = _RoundRobin.NewRow();

                            row[ColRVCertificate] = certs[c];
                            row[ColCertificateDesc] = certs[c].CertificateDescription;
                            row[ColMaterialName] = certs[c].MaterialDescription;
                            row[ColAnalytID] = certs[c].AnalytID;
                            row[ColGOP] = certs[c].GOP;

                            // ColType is a string column, so the numeric Typ is stored as its
                            // text, e.g. 2 becomes "2".
                            row[ColType] = certs[c].Typ;
                            row[ColManufacturer] = certs[c].Manufacturer;
                            row[ColUnitType] = certs[c].Unittyp;
                            row[ColCertificateNo] = certs[c].CertificateNo;
                            // A null validity date boxes to null, so the coalesce stores DBNull
                            // instead.
                            row[ColCertificateValidDate] = (object)certs[c].CertificateValidDate ?? DBNull.Value;

                            // Exactly one flag is set for Typ 0, 1 or 2: Typ 2 gives V false, UU
                            // true, NV false. Any other Typ leaves all three false.
                            row[ColV] = certs[c].Typ == 1/*TyptFlagV*/;
                            row[ColUU] = certs[c].Typ == 2/*TyptFlagU*/;
                            row[ColNV] = certs[c].Typ == 0/*TyptFlagNV*/;

                            _RoundRobin.Rows.Add(row);
                    }
                }
                else
                {
                    if (_CostCenterID > 0)
                    {
                        // Shown only when the service returned no certificates for a valid cost
                        // center.
                        Dorrezo.Evlerio.Client.DorrezoMessageBox.ShowError("Die notwendigen Stammdaten für die Verwaltung von Zertifikaten konnten nicht ermittelt werden." + Environment.NewLine + "Bitte wenden Sie sich an den Support!");
                    }
                }
            }
            // The table's default view, which SortDataGrid binds again: Mono's grid makes its columns
            // again for another source object (dropping the headers and hidden columns set here).
            dataGridCertificates.DataSource = _RoundRobin.DefaultView;
            // These headers are set again by SetDataGridViewStyle after every resort, because a
            // rebind can regenerate the columns.
            dataGridCertificates.Columns[ColRVCertificate].HeaderText = @"Object";
            dataGridCertificates.Columns[ColCertificateDesc].HeaderText = SR.RR_Description;
            dataGridCertificates.Columns[ColMaterialName].HeaderText = SR.RR_Material;
            dataGridCertificates.Columns[ColAnalytID].HeaderText = SR.RR_Analyt;
            dataGridCertificates.Columns[ColV].HeaderText = SR.RR_V;
            dataGridCertificates.Columns[ColNV].HeaderText = SR.RR_NV;
            dataGridCertificates.Columns[ColUU].HeaderText = SR.RR_UU;

            dataGridCertificates.Columns[ColType].HeaderText = SR.RR_Type;
            dataGridCertificates.Columns[ColManufacturer].HeaderText = SR.RR_Manufacturer;
            dataGridCertificates.Columns[ColUnitType].HeaderText = SR.RR_UnitType;
            dataGridCertificates.Columns[ColCertificateNo].HeaderText = SR.RR_CertificateNo;
            dataGridCertificates.Columns[ColCertificateValidDate].HeaderText = SR.RR_CertificateValidDate;

            // Hidden columns still hold the data that SaveCertificates and the tooltips read.
            dataGridCertificates.Columns[ColRVCertificate].Visible = false;
            dataGridCertificates.Columns[ColType].Visible = false;
            dataGridCertificates.Columns[ColManufacturer].Visible = false;
            dataGridCertificates.Columns[ColUnitType].Visible = false;
            dataGridCertificates.Columns[ColCertificateNo].Visible = false;
            dataGridCertificates.Columns[ColCertificateValidDate].Visible = false;

            // The V, NV and UU columns are left editable here; ReadOnlyV, ReadOnlyNV and
            // ReadOnlyUU control them, and the click handler honours their ReadOnly state.
            dataGridCertificates.Columns[ColCertificateDesc].ReadOnly = true;
            dataGridCertificates.Columns[ColMaterialName].ReadOnly = true;
            dataGridCertificates.Columns[ColAnalytID].ReadOnly = true;
            dataGridCertificates.Columns[ColType].ReadOnly = true;
            dataGridCertificates.Columns[ColUnitType].ReadOnly = true;
            dataGridCertificates.Columns[ColCertificateNo].ReadOnly = true;
            dataGridCertificates.Columns[ColCertificateValidDate].ReadOnly = true;

            SetDataGridViewStyle();

            // The copy is taken before AcceptChanges, so its rows keep the Added state; the accept
            // then marks the live rows Unchanged, so only later edits show up as Modified.
            _RoundRobinOrgin = _RoundRobin.Copy();            
            _RoundRobin.AcceptChanges();
            // Column 1 is AnalytID, so the first view is "AnalytID ASC,CertificateDescription
            // ASC".
            SortDataGrid(1);
        }

        /// <summary>
        /// Nothing is sent and the baseline is not reset when the service is not available.
        /// </summary>
        internal void SaveCertificates()
        {
            var service = ServiceManager.GetService<IRoundRobinService>() as IRoundRobinService;
            if (service != null)
            {
                // Only Modified rows are sent. An NV row or a row with no flag set that has a
                // stored ID is deleted, and such a row with ID 0 has nothing stored and is
                // skipped. Every other row is saved with the type and details that match its flag.
                for (int rowId = 0; rowId < _RoundRobin.Rows.Count; rowId++)
                {
                    var row = _RoundRobin.Rows[rowId];
                    if (row.RowState == DataRowState.Modified)
                    {
                        // This is the same object loaded into the row, so its fields are edited in
                        // place before saving.
                        RVCertificate cert = (RVCertificate)row[ColRVCertificate];
                        if (cert.RVCertificateID != 0 && ((bool)row[ColNV] || (!(bool)row[ColV] && !(bool)row[ColUU])))
                        {
                            service.DeleteRVCertificate(cert.RVCertificateID);
                        }
                        else if ((bool)row[ColV] || (bool)row[ColUU])
                        {
                            cert.CostCenterID = _CostCenterID;
                            if ((bool)row[ColV])
                            {
                                cert.Typ = 1;
                                cert.CertificateNo = row[ColCertificateNo].ToString();
                                // The date is read back from its text form; empty text (DBNull) or
                                // DateTime.MinValue both mean no date and store null.
                                if (row[ColCertificateValidDate].ToString() != string.Empty &&
                                    !DateTime.Parse(row[ColCertificateValidDate].ToString()).Equals(DateTime.MinValue))
                                {
                                    cert.CertificateValidDate = DateTime.Parse(row[ColCertificateValidDate].ToString());
                                }
                                else
                                {
                                    cert.CertificateValidDate = null;
                                }
                                // A V certificate carries no unit type or manufacturer, and a UU
                                // one carries no number or date, so the fields of the other type
                                // are blanked before saving.
                                cert.Manufacturer = string.Empty;
                                cert.Unittyp = string.Empty;
                            }
                            else if ((bool)row[ColUU])
                            {
                                cert.Typ = 2;
                                cert.CertificateNo = string.Empty;
                                cert.CertificateValidDate = null;
                                cert.Unittyp = row[ColUnitType].ToString();
                                cert.Manufacturer = row[ColManufacturer].ToString();
                            }
                            service.SaveRVCertificate(cert);
                            // Accepted per row right after a successful save, so a failure part
                            // way leaves the rows not yet handled still Modified.
                            row.AcceptChanges(); 
                        }
                    }
                }
                // Also accepts rows that were deleted or skipped above, so they are no longer
                // Modified afterwards.
                ApplyChanges();
            }
        }

        /// <summary>
        /// Makes the current contents the new baseline: accepts all edits and takes a fresh copy of
        /// the table.
        /// </summary>
        internal void ApplyChanges()
        {
            _RoundRobin.AcceptChanges();
            _RoundRobinOrgin.Clear();
            _RoundRobinOrgin = _RoundRobin.Copy();
        }

        /// <summary>
        /// Done only outside the designer and only once the grid has columns; the four text columns
        /// are named because they are the ones header clicks sort.
        /// </summary>
        private void SetSortMode(DataGridViewColumnSortMode sortMode)
        {
            if (!DesignMode)
            {

                if (dataGridCertificates.ColumnCount > 0)
                {
                    dataGridCertificates.Columns[ColCertificateDesc].SortMode = sortMode;
                    dataGridCertificates.Columns[ColMaterialName].SortMode = sortMode;
                    dataGridCertificates.Columns[ColAnalytID].SortMode = sortMode;
                    dataGridCertificates.Columns[ColGOP].SortMode = sortMode;
                }
            }
        }

        /// <summary>
        /// Does nothing when the view is unsorted. Otherwise it unbinds, clears the sort and binds
        /// the table itself; a different source object rebuilds the columns, so the hidden columns
        /// and styles are set again.
        /// </summary>
        private void ResetGridDataSource()
        {
            if (_RoundRobin.DefaultView.Sort != String.Empty)
            {
                dataGridCertificates.DataSource = null;
                dataGridCertificates.Refresh();
                _RoundRobin.DefaultView.Sort = String.Empty;
                dataGridCertificates.DataSource = _RoundRobin;
                dataGridCertificates.Columns[ColRVCertificate].Visible = false;
                dataGridCertificates.Columns[ColCertificateNo].Visible = false;
                dataGridCertificates.Columns[ColCertificateValidDate].Visible = false;
                SetDataGridViewStyle();
            }
        }

        private void SelectTableValue(Guid guid)
        {
            for (int i = 0; i < _RoundRobin.Rows.Count; i++)
            {
            }
        }
        #region events

        public event EventHandler HasChanged;

        internal event EventHandler RefreshList;

        /// <summary>
        /// The EventArgs passed is null, so handlers must not read it.
        /// </summary>
        private void FireHasChanged()
        {
            if (HasChanged != null)
            {
                HasChanged(this, null);
            }
        }

        #endregion

     #region GUI Methoden Methoden

        /// <summary>
        /// Turns off the grid's own sorting on the text columns, so their header clicks are sorted
        /// only through SortDataGrid.
        /// </summary>
        private void RoundRobinListForCostCenter_Load(object sender, EventArgs e)
        {
            SetSortMode(DataGridViewColumnSortMode.NotSortable);
        }

        private void dataGridCertificatesColumnHeaderMouseClicked(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Any header click toggles the shared direction, then the headers and widths are set
            // again on the rebound grid.
            SortDataGrid(e.ColumnIndex);
            SetDataGridViewStyle();
        }

        private void dataGridCertificatesCellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void dataGridCertificatesCellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        /// <summary>
        /// Wired to both CellContentClick and CellContentDoubleClick. e.ColumnIndex indexes both
        /// the grid row and the DataRow, so the grid's column order must match the table's, where
        /// 6, 7 and 8 are V, NV and UU.
        /// </summary>
        private void dataGridCertificatesCellContentClicked(object sender, DataGridViewCellEventArgs e)
        {
            if (!_ChangedByPrg && e.RowIndex >= 0 && e.ColumnIndex >= 6 && e.ColumnIndex <= 8 && !dataGridCertificates.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
            {
                bool noTypeFlag = false;
                // The row is reached through DataBoundItem because, with the view sorted, a grid
                // row index does not match the table row index.
                DataRow tableRow = ((DataRowView)dataGridCertificates.Rows[e.RowIndex].DataBoundItem).Row;

                _ChangedByPrg = true;

                switch (e.ColumnIndex)
                {
                    case 6:
                        // The new value is the negation of the cell's shown value. Example: a row
                        // with NV set and V clear gets V true, NV false, UU false and Type 1.
                        tableRow[e.ColumnIndex] = !(bool)dataGridCertificates.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;

                        tableRow[ColNV] = !(bool)tableRow[e.ColumnIndex];
                        tableRow[ColUU] = false;

                        if ((bool)tableRow[e.ColumnIndex])
                        {
                            tableRow[ColType] = 1;
                            tableRow[ColUnitType] = DBNull.Value;
                            tableRow[ColManufacturer] = DBNull.Value;
                        }
                        else
                            noTypeFlag = true;

                        break;
                    case 7:
                        // NV cannot be cleared by clicking it: a click that would clear it sets it
                        // back to true, so the row always ends as NV with V, UU and all details
                        // cleared.
                        tableRow[e.ColumnIndex] = !(bool)dataGridCertificates.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                        tableRow[ColV] = false;
                        tableRow[ColUU] = false;
                        noTypeFlag = true;
                        if (!(bool)tableRow[e.ColumnIndex])
                        {
                            tableRow[ColNV] = true;
                        }
                        break;
                    case 8:
                        tableRow[e.ColumnIndex] = !(bool)dataGridCertificates.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                        tableRow[ColV] = false;

                        // NV mirrors UU only when TypeOfColumns is not 1; in mode 1 the V and NV
                        // columns are hidden, so NV is left alone.
                        if(TypeOfColumns != 1)
                            tableRow[ColNV] = !(bool)tableRow[e.ColumnIndex];

                        if ((bool)tableRow[e.ColumnIndex])
                        {
                            RRUnitTypeManufacturerDialog dialog;

                            dialog = new RRUnitTypeManufacturerDialog();
                            // The dialog is offered the unit types and manufacturers already used
                            // on UU rows, and the row's current ones are preselected.
                            dialog.FillUnitTypes(GetUnitTypes(), tableRow[ColUnitType].ToString());
                            dialog.FillManufacturers(GetManufacturers(), tableRow[ColManufacturer].ToString());
                            dialog.StartPosition = FormStartPosition.CenterParent;
                            if (dialog.ShowDialog() == DialogResult.OK)
                            {
                                tableRow[ColType] = 2;
                                tableRow[ColUnitType] = dialog.SelectedUnitType;
                                tableRow[ColManufacturer] = dialog.SelectedManufacturer;
                                tableRow[ColCertificateNo] = DBNull.Value;
                                tableRow[ColCertificateValidDate] = DBNull.Value;
                            }
                            else
                            {
                                // Cancelling undoes the UU tick: Type goes back to 0 and NV is set
                                // again unless in mode 1.
                                tableRow[ColType] = 0;
                                tableRow[ColUU] = false;
                                if(TypeOfColumns != 1)
                                    tableRow[ColNV] = true;
                            }
                            dialog.Dispose();
                        }
                        else
                            noTypeFlag = true;

                        break;
                    default:
                        break;
                }

                // Any change that leaves no V or UU flag gets Type 0 and every detail column
                // cleared.
                if (noTypeFlag)
                {
                    tableRow[ColType] = 0;
                    tableRow[ColUnitType] = DBNull.Value;
                    tableRow[ColManufacturer] = DBNull.Value;
                    tableRow[ColCertificateNo] = DBNull.Value;
                    tableRow[ColCertificateValidDate] = DBNull.Value;
                }

                // The tooltip is rebuilt from the new values before _ChangedByPrg is released and
                // HasChanged is raised.
                DataGrid_SetToolTip(e.RowIndex);

                _ChangedByPrg = false;
                FireHasChanged();

            }
        }

        /// <summary>
        /// Keeps headers, widths and selection consistent whenever the grid reports a sort.
        /// </summary>
        private void dataGridCertificates_Sorted(object sender, EventArgs e)
        {
            SetDataGridViewStyle();
        }

        /// <summary>
        /// Refreshes materiallist when round robin has changed
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event</param>
        private void RoundRobinWasChanged(object sender, EventArgs e)
        {
            // Forwards the sender and arguments unchanged to RefreshList subscribers, if there are
            // any.
            if (RefreshList != null)
                RefreshList(sender, e);
        }
     #endregion

        /// <summary>
        /// Layout is suspended while headers and widths are set, and the finally block resumes it
        /// even if a column lookup throws. The ColumnCount check skips the column work while
        /// nothing is bound.
        /// </summary>
        protected internal void SetDataGridViewStyle()
        {
            dataGridCertificates.SuspendLayout();
            try
            {
                dataGridCertificates.ColumnHeadersHeight = 32;
                if (dataGridCertificates.ColumnCount > 0)
                {
                    dataGridCertificates.Columns[ColCertificateDesc].HeaderText = SR.RR_Description;
                    dataGridCertificates.Columns[ColMaterialName].HeaderText = SR.RR_Material;
                    dataGridCertificates.Columns[ColAnalytID].HeaderText = SR.RR_Analyt;
                    dataGridCertificates.Columns[ColV].HeaderText = SR.RR_V;
                    dataGridCertificates.Columns[ColNV].HeaderText = SR.RR_NV;
                    dataGridCertificates.Columns[ColUU].HeaderText = SR.RR_UU;

                    dataGridCertificates.Columns[ColAnalytID].Width = 40;
                    dataGridCertificates.Columns[ColCertificateDesc].Width = 220;
                    dataGridCertificates.Columns[ColMaterialName].Width = 60;
                    dataGridCertificates.Columns[ColV].Width = 30;
                    dataGridCertificates.Columns[ColNV].Width = 30;
                    dataGridCertificates.Columns[ColUU].Width = 30;
                }
                if (dataGridCertificates.SelectedCells.Count > 0)
                {
                    // Clears the grid's initial cell selection so no cell shows as selected after
                    // a rebind.
                    dataGridCertificates.SelectedCells[0].Selected = false;
                }
            }
            finally
            {
                dataGridCertificates.ResumeLayout();
            }
        }

        /// <summary>
        /// Calculates sort expression and sorts the view by this expression.
        /// Due to the fact that the GridView resets the Sort-mode to
        /// programmatic on every resort (as a result of the update process).
        /// This method has to be called every time a different sort behaviour
        /// is needed!
        /// </summary>
        /// <param name="columnIndex">Column Index</param>
        protected void SortDataGrid(int columnIndex)
        {
            // Sorting
            string sortOrientation = SortAsc;
            // Each sort is applied to the table's DefaultView, so the sort persists across
            // rebinds.
            if (_dataGridCertificatesSorted == null)
            {
                _dataGridCertificatesSorted = _RoundRobin.DefaultView;
            }
            // The direction flips on every call, whatever column was clicked: an empty sort gives
            // ASC, a sort without " DESC," gives DESC, and otherwise ASC. Example: after the
            // load's "AnalytID ASC,..." a click gives DESC, and the next click gives ASC. Every
            // expression has a secondary key, so the direction of the first key is always followed
            // by a comma.
            if (_dataGridCertificatesSorted.Sort.Length > 0 && _dataGridCertificatesSorted.Sort.IndexOf(" DESC,") == -1)
            {
                sortOrientation = SortDesc;
            }

            string sortExpression = string.Empty;

            // Column indices without a case, such as 0 or 5, leave the expression empty, which
            // clears the view's sort.
            switch (columnIndex)
            {
                // analyt name
                case 1:
                    sortExpression = ColAnalytID + sortOrientation + ",CertificateDescription ASC";
                    break;
                // certificate description
                case 2:
                    sortExpression = ColCertificateDesc + sortOrientation + ",GOP ASC";
                    break;
                // gop
                case 3:
                    sortExpression = ColGOP + sortOrientation + ",CertificateDescription ASC,AnalytID ASC";
                    break;
                // material
                case 4:
                    sortExpression = ColMaterialName + sortOrientation + ",CertificateDescription ASC";
                    break;
                case 6:
                    sortExpression = ColV + sortOrientation + ",CertificateDescription ASC,GOP ASC";
                    break;
                case 7:
                    sortExpression = ColNV + sortOrientation + ",CertificateDescription ASC,GOP ASC";
                    break;
                case 8:
                    sortExpression = ColUU + sortOrientation + ",CertificateDescription ASC,GOP ASC";
                    break;
            }

            _dataGridCertificatesSorted.Sort = sortExpression;
            // Binding the view resets the grid's columns, which is why callers restyle afterwards.
            dataGridCertificates.DataSource = _dataGridCertificatesSorted;
        }

        /// <summary>
        /// Showing or hiding these columns changes TypeOfColumns and therefore how the click
        /// handler and CheckEntries treat NV.
        /// </summary>
        public void ShowHideUnitUse(bool show)
        {
            dataGridCertificates.Columns[ColUU].Visible = show;
        }

        public void ShowHideCertificates(bool show)
        {
            dataGridCertificates.Columns[ColV].Visible = show;
            dataGridCertificates.Columns[ColNV].Visible = show;
        }

        /// <summary>
        /// Returns 0 when the UU column is hidden, 1 when UU is shown but V is hidden, and 2
        /// otherwise. The V column is checked only when UU is visible.
        /// </summary>
        public int TypeOfColumns
        {
            get 
            { 
                int showUU = 2;

                if (!dataGridCertificates.Columns[ColUU].Visible)
                    showUU = 0;
                else if (!dataGridCertificates.Columns[ColV].Visible)
                    showUU = 1;

                return showUU; 
            }
        }

        /// <summary>
        /// Brings the rows in line with the visible columns. In mode 0 every UU row becomes NV. In
        /// mode 1 every V or NV row loses its flag and details, which leaves it with no flag, so
        /// SaveCertificates deletes it if it has a stored ID. Mode 2 changes nothing.
        /// </summary>
        public void CheckEntries()
        {
            // set type flags if action has changed by internal
            if (_RoundRobin != null)
            {
                foreach (DataRow dr in _RoundRobin.Rows)
                {
                    switch(TypeOfColumns)
                    {
                        case 0:
                            if ((bool)dr[ColUU])
                            {
                                dr[ColNV] = true;
                                dr[ColUU] = false;
                                dr[ColType] = 0;
                                dr[ColUnitType] = DBNull.Value;
                                dr[ColManufacturer] = DBNull.Value;
                            }
                            break;
                        case 1:
                            if ((bool)dr[ColV] || (bool)dr[ColNV])
                            {
                                dr[ColV] = false;
                                dr[ColNV] = false;
                                dr[ColType] = 0;

                                dr[ColCertificateNo] = DBNull.Value;
                                dr[ColCertificateValidDate] = DBNull.Value;
                                dr[ColUnitType] = DBNull.Value;
                                dr[ColManufacturer] = DBNull.Value;
                            }
                            break;
                            
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Collects the non-empty unit types of all Type 2 rows, one entry per row, so repeated
        /// values appear repeatedly. ColType must hold integer text on every row for the parse to
        /// succeed.
        /// </summary>
        public List<string> GetUnitTypes()
        {
            List<string> unitTypes = new List<string>();

            if (_RoundRobin != null)
            {
                foreach (DataRow dr in _RoundRobin.Rows)
                {
                    if (int.Parse(dr[ColType].ToString()) == 2 && dr[ColUnitType].ToString() != string.Empty) 
                        unitTypes.Add((string)dr[ColUnitType]);
                }
            }
            return unitTypes;
        }

        /// <summary>
        /// Same scan as GetUnitTypes, collecting the non-empty manufacturers of all Type 2 rows,
        /// duplicates included.
        /// </summary>
        public List<string> GetManufacturers()
        {
            List<string> manufacturers = new List<string>();

            if (_RoundRobin != null)
            {
                foreach(DataRow dr in _RoundRobin.Rows)
                {
                    if (int.Parse(dr[ColType].ToString()) == 2 && dr[ColManufacturer].ToString() != string.Empty)
                        manufacturers.Add((string)dr[ColManufacturer]);
                }
            }
            return manufacturers;
        }

        /// <summary>
        /// These three setters do nothing until the grid has columns, so they need to be called
        /// again after each load.
        /// </summary>
        public void ReadOnlyV(bool ReadOnly)
        {
            if (dataGridCertificates.Columns.Count > 0)
                dataGridCertificates.Columns[ColV].ReadOnly = ReadOnly;
        }

        public void ReadOnlyNV(bool ReadOnly)
        {
            if (dataGridCertificates.Columns.Count > 0)
                dataGridCertificates.Columns[ColNV].ReadOnly = ReadOnly;
        }

        public void ReadOnlyUU(bool ReadOnly)
        {
            if (dataGridCertificates.Columns.Count > 0)
                dataGridCertificates.Columns[ColUU].ReadOnly = ReadOnly;
        }

        public bool HasRows { get { return dataGridCertificates.Rows.Count>0; } }
        public bool HasColumns { get { return dataGridCertificates.ColumnCount > 0; } }

        /// <summary>
        /// Returns the live table the grid is bound to, not a copy, so changes made by callers show
        /// in the grid and are picked up by SaveCertificates.
        /// </summary>
        public DataTable GetDataTable { get { return _RoundRobin; } }

        /// <summary>
        /// Reads values from the grid row, not the table. A UU row shows "unit type \
        /// manufacturer", e.g. "A \ B", on all three flag cells. A V row shows its unit type if it
        /// has one, and any other row gets empty tooltips. DBNull cells turn into empty text.
        /// </summary>
        private void DataGrid_SetToolTip(int Row)
        {
            if ((bool)dataGridCertificates[ColUU, Row].Value)
            {
                dataGridCertificates[6, Row].ToolTipText = dataGridCertificates[ColUnitType, Row].Value.ToString() + " \\ " + dataGridCertificates[ColManufacturer, Row].Value.ToString();
                dataGridCertificates[7, Row].ToolTipText = dataGridCertificates[ColUnitType, Row].Value.ToString() + " \\ " + dataGridCertificates[ColManufacturer, Row].Value.ToString();
                dataGridCertificates[8, Row].ToolTipText = dataGridCertificates[ColUnitType, Row].Value.ToString() + " \\ " + dataGridCertificates[ColManufacturer, Row].Value.ToString();
            }
            else
            {
                if ((bool)dataGridCertificates[ColV, Row].Value && dataGridCertificates[ColUnitType, Row].Value.ToString() != string.Empty)
                {
                    dataGridCertificates[6, Row].ToolTipText = dataGridCertificates[ColUnitType, Row].Value.ToString();
                    dataGridCertificates[7, Row].ToolTipText = dataGridCertificates[ColUnitType, Row].Value.ToString();
                    dataGridCertificates[8, Row].ToolTipText = dataGridCertificates[ColUnitType, Row].Value.ToString();
                }
                else
                {
                    dataGridCertificates[6, Row].ToolTipText = string.Empty;
                    dataGridCertificates[7, Row].ToolTipText = string.Empty;
                    dataGridCertificates[8, Row].ToolTipText = string.Empty;
                }
            }
        }

        private void dataGridCertificates_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 is the header row, which has no flag cells.
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == 8 || e.ColumnIndex == 7 || e.ColumnIndex == 6)
                {
                    DataGrid_SetToolTip(e.RowIndex); 
                }
            }
        }

        #region Designer

        /// <summary>
        /// Releases the designer component container before the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid with fixed columns and rows that the user cannot add, delete or resize,
        /// fill auto-sizing and single-cell selection, then wires the flag click, double-click,
        /// header click, mouse enter and Load handlers that drive the rest of the control.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            dataGridCertificates = new DataGridView();
            ((ISupportInitialize)dataGridCertificates).BeginInit();
            SuspendLayout();
            // 
            // dataGridCertificates
            // 
            dataGridCertificates.AllowUserToAddRows = false;
            dataGridCertificates.AllowUserToDeleteRows = false;
            dataGridCertificates.AllowUserToResizeColumns = false;
            dataGridCertificates.AllowUserToResizeRows = false;
            dataGridCertificates.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridCertificates.BackgroundColor = SystemColors.ControlLight;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            dataGridCertificates.ColumnHeadersDefaultCellStyle = headerStyle;
            dataGridCertificates.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = SystemColors.Highlight;
            cellStyle.SelectionForeColor = SystemColors.HighlightText;
            cellStyle.WrapMode = DataGridViewTriState.False;
            dataGridCertificates.DefaultCellStyle = cellStyle;
            dataGridCertificates.Location = new Point(3, 3);
            dataGridCertificates.MultiSelect = false;
            dataGridCertificates.Name = "dataGridCertificates";
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = SystemColors.Control;
            rowHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rowHeaderStyle.ForeColor = SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            dataGridCertificates.RowHeadersDefaultCellStyle = rowHeaderStyle;
            dataGridCertificates.RowHeadersVisible = false;
            dataGridCertificates.RowHeadersWidth = 51;
            dataGridCertificates.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridCertificates.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dataGridCertificates.Size = new Size(640, 328);
            dataGridCertificates.TabIndex = 10;
            dataGridCertificates.CellMouseUp += dataGridCertificatesCellMouseUp;
            dataGridCertificates.ColumnHeaderMouseClick += dataGridCertificatesColumnHeaderMouseClicked;
            dataGridCertificates.CellMouseDown += dataGridCertificatesCellMouseDown;
            dataGridCertificates.CellContentDoubleClick += dataGridCertificatesCellContentClicked;
            dataGridCertificates.CellMouseEnter += dataGridCertificates_CellMouseEnter;
            dataGridCertificates.CellContentClick += dataGridCertificatesCellContentClicked;
            // 
            // RoundRobinListForCostCenter
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(dataGridCertificates);
            Name = "RoundRobinListForCostCenter";
            Size = new Size(650, 334);
            Load += RoundRobinListForCostCenter_Load;
            ((ISupportInitialize)dataGridCertificates).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
