/*
 * Fills a grid with the communication servers a care provider can reference, and writes the chosen
 * set back to the configuration. LoadServers collects the servers reachable through the cost
 * centers selected on the first page of the parent page. It marks each server that the care
 * provider already lists and keeps a copy of the table as loaded. ApplyChanges then rebuilds the
 * care provider's server list from the rows' flags, saves it and takes that copy again.
 * LoadServers must run before ApplyChanges, because both use the table it creates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Dorrezo.Evlerio.Services.Prg.Common;
using Dorrezo.Evlerio.Module.UserManagement.View.Pages;

namespace Dorrezo.Evlerio.Module.UserManagement.Controls
{
    [ToolboxItem(false)]
    public class ComServerListForCareProviderCtrl : ComServerListBaseCtrl
    {
        #region Private Member

        /// <summary>
        /// Holds the care provider read in LoadServers, or the one passed to ApplyChanges; it is
        /// null when no provider exists for the id.
        /// </summary>
        private PxsCareProviderInfo _CareProvInfo;
        /// <summary>
        /// Holds the alias of the loaded care provider; it keeps its earlier value when the id
        /// finds no provider.
        /// </summary>
        private string _CPAlias;
        private System.ComponentModel.IContainer components;

        #endregion
        #region Initialization

        public ComServerListForCareProviderCtrl()
		{
		}
        
        #endregion
        #region Properties
        
        public string CareProviderAlias
        {
            get { return _CPAlias; }
            set { _CPAlias = value; }
        }
        #endregion
        #region Public Member

        /// <summary>
        /// Call this method to load all servers.
        /// </summary>
        internal void LoadServers(long careProviderId)
        {
            // A new table is built on each call, so a reload replaces the previous rows instead of
            // adding to them.
            DataTablePxs = new DataTable("CommServerTable");

            // Column 0 holds the server object itself so that ApplyChanges can read its Guid back;
            // the grid hides this column below.
            DataColumn serverObject = new DataColumn(ColumnServerObject, typeof(PxsServerInfo));
            DataColumn typeText = new DataColumn(ColumnTypeTxt, typeof(string));
            DataColumn serverNameText = new DataColumn(ColumnServerNameTxt, typeof(string));
            DataColumn stateText = new DataColumn(ColumnStateTxt, typeof(string));
            // The Referenced column is Boolean, so the grid shows it as a check box and
            // ApplyChanges can cast it to bool.
            DataColumn referncedText = new DataColumn(ColumnReferncedTxt, System.Type.GetType("System.Boolean"));

            DataTablePxs.Columns.Add(serverObject);
            DataTablePxs.Columns.Add(typeText);
            DataTablePxs.Columns.Add(serverNameText);
            DataTablePxs.Columns.Add(stateText);
            DataTablePxs.Columns.Add(referncedText);
                        
            //Get CareProvider from PxsConfiguration
            _CareProvInfo = PxsConfiguration.GetCareProviderInfo(careProviderId);

            // With no provider for the id, every row below is flagged false.
            if (_CareProvInfo != null)
            {
                _CPAlias = _CareProvInfo.Alias; //CP Headline.
            }

            DataRow row;
            // Only servers reachable through selected cost centers are listed, so with no cost
            // center selected the grid stays empty.
            PxsServerInfo[] servers = GetAllPxsServers();
            for (int i = 0; i < servers.Length; i++)
            { 
                row = DataTablePxs.NewRow();
                row[ColumnServerObject] = servers[i];
                row[ColumnTypeTxt] = TypePXS;
                row[ColumnServerNameTxt] = servers[i].Name;
                row[ColumnStateTxt] = servers[i].Enabled ? SR.CSM_StateActive : SR.CSM_StateInActive;
                // The flag is true only when a provider was found and its list contains this
                // server's Guid.
                row[ColumnReferncedTxt] = _CareProvInfo != null && _CareProvInfo.AvailableServers.Contains(servers[i].Guid);

                DataTablePxs.Rows.Add(row);                
            }

            dataGridPxsLsServer.DataSource = DataTablePxs;
            // Indices 1 to 4 follow the order in which the columns were added; index 0 is the
            // server object column.
            dataGridPxsLsServer.Columns[1].HeaderText = SR.CSM_Type;
            dataGridPxsLsServer.Columns[2].HeaderText = SR.CSM_ServerName;
            dataGridPxsLsServer.Columns[3].HeaderText = SR.CSM_ServerState;
            dataGridPxsLsServer.Columns[4].HeaderText = SR.CSM_Referenced;
            dataGridPxsLsServer.Columns[ColumnServerObject].Visible = false;
            // Columns 1 to 3 are made read-only, and the Referenced column 4 is left editable here
            // so the user can toggle it.
            dataGridPxsLsServer.Columns[1].ReadOnly = true;
            dataGridPxsLsServer.Columns[2].ReadOnly = true;
            dataGridPxsLsServer.Columns[3].ReadOnly = true;

            // Keeps a separate copy of the table as loaded, so later edits to DataTablePxs do not
            // change it.
            DataTablePxsOrgin = DataTablePxs.Copy();
              
            SetDataGridViewStyle();
            SortDataGrid(1);
        }

        /// <summary>
        /// Call this method to apply all changes.
        /// </summary>
        internal virtual void ApplyChanges(PxsCareProviderInfo careProviderInfo)
        {
            int rowCount = DataTablePxs.Rows.Count;
            _CareProvInfo = careProviderInfo;
                        
            // The provider's list is cleared and rebuilt from the grid rows alone, so the Guid of
            // a server not shown in the grid is dropped. For example, if the provider lists A and
            // B and the grid shows A checked and C unchecked, the list afterwards holds only A.
            _CareProvInfo.AvailableServers.Clear();

            PxsServerInfo changedPxsServer;
            for (int i = 0; i < rowCount; i++)
            {
                // LoadServers fills both of these cells in every row it creates, so the casts hold
                // for those rows.
                changedPxsServer = (PxsServerInfo)DataTablePxs.Rows[i][ColumnServerObject];
                if (((bool)DataTablePxs.Rows[i][ColumnReferncedTxt]))
                {
                    careProviderInfo.AvailableServers.Add(changedPxsServer.Guid);
                }
            }

            PxsConfiguration.SetCareProviderInfo(careProviderInfo);
            DataTablePxsOrgin.Clear();
            // The copy is taken again after saving, so it matches the state just written.
            DataTablePxsOrgin = DataTablePxs.Copy();
        }

        /// <summary>
        /// Get all PxsServers of added CostCenters.
        /// </summary>
        /// <returns></returns>
        private List<long> GetPxsServersWithCostCenters()
        {
            // Cost center ids come from the parent's first page, cast to CareProviderEditPage; any
            // other parent gives an empty list and so no servers.
            if (this.Parent is CareProviderComServerPage)
            {
                return ((CareProviderEditPage)(this.Parent as CareProviderComServerPage).Pages[0]).GetAllSelectedCostCenterIDs();
            }
            return new List<long>();
        }
        private PxsServerInfo[] GetAllPxsServers()
        {
            // Each selected cost center is walked in turn and the servers it lists are collected,
            // in cost center order and then in configuration order.
            PxsServerInfo[] allservers = PxsConfiguration.GetAllServers();
            List<PxsServerInfo> availableservers = new List<PxsServerInfo>();

            foreach (long selectedCostCenter in GetPxsServersWithCostCenters())
            {
                PxsCostCenterInfo costCenter = PxsConfiguration.GetCostCenterInfo(selectedCostCenter);
                foreach (PxsServerInfo srv in allservers)
                {
                    // A server named by several cost centers is added only once, because each
                    // candidate is the same instance taken from allservers.
                    if (costCenter.AvailableServers.Contains(srv.Guid))
                        if (!availableservers.Contains(srv))
                            availableservers.Add(srv);
                }
            }
            return availableservers.ToArray();
        }
        internal long GetListRowsCount()
        {
            // This counts the rows of the grid, not of the table.
            return dataGridPxsLsServer.Rows.Count;
        }
        #region Load / Save / Discard Allocation
        private void ComServerListForCareProviderCtrl_Load(object sender, EventArgs e)
        {
        }
        #endregion
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
	}
}
