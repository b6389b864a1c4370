/*
 * Fills the inherited grid with every server from PxsConfiguration and ticks those the chosen cost
 * center lists as available, then writes the ticked set back on request. LoadServers builds
 * DataTablePxs in the column order the base class indexes by position. It binds the table, sets
 * localized headers, leaves only the assignment column editable, snapshots the table into
 * DataTablePxsOrgin and sorts it. ApplyChanges reads the current table by column name, so sorting
 * in between does not affect it. LoadServers must run before ApplyChanges, which needs both
 * tables.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Dorrezo.Evlerio.Services.Prg.Common;

namespace Dorrezo.Evlerio.Module.UserManagement.Controls
{
    [ToolboxItem(false)]
    public class ComServerListForCostCenterCtrl : ComServerListBaseCtrl
    {
        /// <summary>
        /// Taken from the cost center's Identification when LoadServers finds the cost center;
        /// otherwise it keeps its previous value.
        /// </summary>
        private string _CCIdentification;

        private IContainer components;

        public string CCIdentification
        {
            get 
            {
                return _CCIdentification;
            }
            set
            {
                _CCIdentification = value;
            }
        }
        public ComServerListForCostCenterCtrl()
        {
        }

        internal void LoadServers(long costCenterId)
        {
            // This column order fixes the indexes 0 to 4 the base class uses for widths, hiding,
            // click handling and toggling.
            DataTablePxs = new DataTable("CommServerTable");
            var column0 = new DataColumn(ColumnServerObject, typeof(PxsServerInfo));
            var column1 = new DataColumn(ColumnTypeTxt, typeof(String));
            var column2 = new DataColumn(ColumnServerNameTxt, typeof(String));
            var column3 = new DataColumn(ColumnStateTxt, typeof(String));
            var column4 = new DataColumn(ColumnReferncedTxt, Type.GetType("System.Boolean"));

            DataTablePxs.Columns.Add(column0);
            DataTablePxs.Columns.Add(column1);
            DataTablePxs.Columns.Add(column2);
            DataTablePxs.Columns.Add(column3);
            DataTablePxs.Columns.Add(column4);
                        
            CostCenterInfo = PxsConfiguration.GetCostCenterInfo(costCenterId);
            // When no cost center is found, CostCenterInfo stays null and every row loads
            // unticked.
            if (CostCenterInfo != null)
            {
                //Setze die ID der Kostenstelle // die ID ist unsere GUID vom PXS-Server
                _CCIdentification = CostCenterInfo.Identification;
            }
            
            //Daten tableau anlegen
            var arTableRow = PxsConfiguration.GetAllServers();
            for (var i = 0; i < arTableRow.Length; i++)
            {
                var foo = DataTablePxs.NewRow();
                //Spalten im Tableau
                foo[ColumnServerObject] = arTableRow[i];
                // Every row is marked PXS, so sorting by Typ leaves the Servername tiebreak to set
                // the order.
                foo[ColumnTypeTxt] = TypePXS;
                foo[ColumnServerNameTxt] = arTableRow[i].Name;
                foo[ColumnStateTxt] = arTableRow[i].Enabled ? SR.CSM_StateActive : SR.CSM_StateInActive;
                
                foo[ColumnReferncedTxt] = CostCenterInfo != null && CostCenterInfo.AvailableServers.Contains(arTableRow[i].Guid);

                DataTablePxs.Rows.Add(foo);
            }

            dataGridPxsLsServer.DataSource = DataTablePxs;

            dataGridPxsLsServer.Columns[1].HeaderText = SR.CSM_Type;
            dataGridPxsLsServer.Columns[2].HeaderText = SR.CSM_ServerName;
            dataGridPxsLsServer.Columns[3].HeaderText = SR.CSM_ServerState;
            dataGridPxsLsServer.Columns[4].HeaderText = SR.CSM_Referenced;

            dataGridPxsLsServer.Columns[ColumnServerObject].Visible = false;

            // Column 4 stays writable, so only the assignment checkbox can be changed by clicks.
            dataGridPxsLsServer.Columns[1].ReadOnly = true;
            dataGridPxsLsServer.Columns[2].ReadOnly = true;        //PXS/LS Servername
            dataGridPxsLsServer.Columns[3].ReadOnly = true;

            SetDataGridViewStyle();

            // The snapshot is taken before sorting, so it keeps the order GetAllServers returned.
            // On the first load the view has no sort string, so the sort that follows orders by
            // Typ descending.
            DataTablePxsOrgin = DataTablePxs.Copy();

            //Sortieren            
            SortDataGrid(1); //Sortiere nach Typ

            
        }

        /// <summary>
        /// Empties the given cost center's server list and rebuilds it from the ticked rows: with
        /// three rows where the first and third are ticked, it ends with those two Guids. It then
        /// saves the cost center and takes a new snapshot. costCenterInfo must not be null, since
        /// its list is cleared directly, and it also replaces CostCenterInfo.
        /// </summary>
        internal virtual void ApplyChanges(PxsCostCenterInfo costCenterInfo)
        {
            
            int rowsAnz = DataTablePxs.Rows.Count;

            CostCenterInfo = costCenterInfo;
            //Alte Einträge löschen
            CostCenterInfo.AvailableServers.Clear();

            for (var i = 0; i < rowsAnz; i++)
            {
                var cell = (PxsServerInfo)DataTablePxs.Rows[i][ColumnServerObject];

                if ((bool)DataTablePxs.Rows[i][ColumnReferncedTxt])
                {
                    CostCenterInfo.AvailableServers.Add(cell.Guid);
                }
            }

            PxsConfiguration.SetCostCenterInfo(CostCenterInfo);

            DataTablePxsOrgin.Clear();
            //set nachher-Tableau
            DataTablePxsOrgin = DataTablePxs.Copy();
        }

        /// <summary>
        /// Same steps as the base class's header handler: sort by the clicked column, then reapply
        /// widths and selection.
        /// </summary>
        private void DataGridPxsLsServerColumnHeaderMouseClicked(object sender, DataGridViewCellMouseEventArgs e)
        {
            SortDataGrid(e.ColumnIndex);
            SetDataGridViewStyle();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
