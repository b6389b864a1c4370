/*
 * Shows every cost center annex of the current user's organisation as a grid row with a checkbox
 * that is ticked when the annex already has a relation to the selected care provider.
 * SetCareProvider stores the provider and builds a fresh DataTable, plus a snapshot copy of it.
 * Checkbox edits are committed to the table at once, and each click in the checkbox column raises
 * RelationHasChanged. ApplyChanges compares each row with the snapshot, creates or deletes
 * relations only where the tick differs, and then takes a new snapshot.
 */
using System;
using System.Windows.Forms;
using SR = Dorrezo.Evlerio.Module.UserManagement.SR;
using CostCenterAnnex = Dorrezo.Evlerio.Security.CostCenterAnnex;
using CareProvider = Dorrezo.Evlerio.Security.CareProvider;
using CareProviderData = Dorrezo.Evlerio.Security.CareProviderData;
using World = Dorrezo.Evlerio.Security.World;
using ComponentModel = System.ComponentModel;

namespace Dorrezo.Evlerio.Module.UserManagement.Controls
{
   [ComponentModel.ToolboxItem( false )]
   public partial class CostCenterAnnexListForCareProvider : UserControl
   {
      #region Private Attributes
      /// <summary>
      /// Null until SetCareProvider is called; while null, no boxes are ticked and ApplyChanges
      /// writes nothing.
      /// </summary>
      private CareProvider _CareProvider;
      /// <summary>
      /// Live table bound to the grid; the checkbox edits land here.
      /// </summary>
      private System.Data.DataTable _DataTableCCA;
      /// <summary>
      /// Snapshot of the ticks at load or at the last ApplyChanges. Rows line up with _DataTableCCA
      /// by index because Copy keeps row order.
      /// </summary>
      private System.Data.DataTable _DataTableCCAOriginal;
      private const string _CostCenterAnnexTxt = "CostCenterAnnex";
      private const string _Auswahl = "Auswahl";
      private const string _Name = "Name";
      #endregion
      /// <summary>
      /// Constructor
      /// </summary>
      public CostCenterAnnexListForCareProvider()
      {
         InitializeComponent();
      }

      #region Public Events
      /// <summary>
      /// Fired when some relation was changed.
      /// </summary>
      public event EventHandler RelationHasChanged;

      /// <summary>
      /// Passes null instead of EventArgs, so handlers must not read the args.
      /// </summary>
      private void Fire_RelationHasChangedEvent()
      {
         if ( RelationHasChanged != null )
         {
            RelationHasChanged( this, null );
         }
      }

      #endregion 

      #region Internal Methods
      /// <summary>
      /// Sets a specfied care provider
      /// </summary>
      /// <param name="cp"></param>
      internal void SetCareProvider( CareProvider cp )
      {
         _CareProvider = cp;
         LoadCostCenterAnnexes();
         dataGridCostCenterAnnex.RowHeadersVisible = false;
      }
      #endregion

      #region Private Methods
      private void LoadCostCenterAnnexes()
      {
         dataGridCostCenterAnnex.DataSource = null;
         // Lists all annexes of the organisation, not only those related to the provider; an empty
         // array gives an empty grid.
         CostCenterAnnex[] allCCA = World.Instance.CurrentUser.Organisation.CostCenterAnnexes;
         _DataTableCCA = new System.Data.DataTable();
         System.Data.DataColumn dcAuswahl = new System.Data.DataColumn( _Auswahl, typeof( Boolean ) );
         System.Data.DataColumn dcCostCenterAnnexTxt = new System.Data.DataColumn( _CostCenterAnnexTxt, typeof( CostCenterAnnex ) );
         System.Data.DataColumn dcName = new System.Data.DataColumn( _Name, typeof( String ) );
         // Adding the columns in this order gives indexes 0 = annex object, 1 = checkbox, 2 =
         // name. The hard-coded indexes below and in CellContentClick depend on this order.
         _DataTableCCA.Columns.Add( dcCostCenterAnnexTxt );
         _DataTableCCA.Columns.Add( dcAuswahl );
         _DataTableCCA.Columns.Add( dcName );
         for ( int i = 0; i < allCCA.Length; i++ )
         {
            System.Data.DataRow dr = _DataTableCCA.NewRow();
            Dorrezo.Evlerio.Security.CostCenterAnnexCareProviderRelation ccacpr = null;
            if ( _CareProvider != null )
            {
               ccacpr = allCCA[i].GetRelationForCareProvider( _CareProvider );
            }
            dr[_CostCenterAnnexTxt] = allCCA[i];
            // Ticked exactly when a relation exists, so the snapshot records the stored state.
            dr[_Auswahl] = ( ccacpr != null );
            dr[_Name] = allCCA[i].ToDetailedString();
            _DataTableCCA.Rows.Add( dr );
         }
         _DataTableCCAOriginal = _DataTableCCA.Copy();
         dataGridCostCenterAnnex.DataSource = _DataTableCCA;

         // set the column header
         dataGridCostCenterAnnex.Columns[1].HeaderText = SR.UM_Choice;
         dataGridCostCenterAnnex.Columns[2].HeaderText = SR.UM_CostCenter_Annex;
         dataGridCostCenterAnnex.Columns[_CostCenterAnnexTxt].Visible = false;
         dataGridCostCenterAnnex.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
         dataGridCostCenterAnnex.Columns[1].Width = 60;
         dataGridCostCenterAnnex.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

         // Removes the selection the grid gives the first cell after binding.
         if ( dataGridCostCenterAnnex.SelectedCells.Count > 0 )
         {
            dataGridCostCenterAnnex.SelectedCells[0].Selected = false;
         }

         // Non-administrators get a light gray background; only the colour is changed here.
         if ( !UserManagementHelper.IsCurrentUserAdministrator )
         {
            dataGridCostCenterAnnex.DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
         }
         else
         {
            dataGridCostCenterAnnex.DefaultCellStyle.BackColor = System.Drawing.Color.White;
         }
         dataGridCostCenterAnnex.Refresh();
      }

      private void dataGridCostCenterAnnex_CellContentClick( object sender, DataGridViewCellEventArgs e )
      {
         // Column 1 is the checkbox column, so clicks on the name column raise nothing.
         if ( e.ColumnIndex == 1 )
         {
            Fire_RelationHasChangedEvent();
         }
      }

      /// <summary>
      /// Writes only the differences. For example, a row that was false in the snapshot and is now
      /// true calls CreateCareProviderRelation, and true → false calls DeleteCareProviderRelation.
      /// Unchanged rows make no call.
      /// </summary>
      internal void ApplyChanges()
      {
         int rowCount = _DataTableCCA.Rows.Count;
         for ( int row = 0; row < rowCount; row++ )
         {
            bool oldAuswahl = (bool)_DataTableCCAOriginal.Rows[row][_Auswahl];
            bool auswahl = (bool)_DataTableCCA.Rows[row][_Auswahl];
            if ( oldAuswahl != auswahl )
            {
               Dorrezo.Evlerio.Security.CostCenterAnnex cca = (Dorrezo.Evlerio.Security.CostCenterAnnex)_DataTableCCA.Rows[row][_CostCenterAnnexTxt];
               // With no care provider set, the row is skipped, yet the snapshot below is still
               // replaced.
               if ( _CareProvider != null )
               {
                  Dorrezo.Evlerio.Security.CostCenterAnnexCareProviderRelationData ccacprd = new Dorrezo.Evlerio.Security.CostCenterAnnexCareProviderRelationData();
                  ccacprd.CareProviderID = _CareProvider.ID;
                  ccacprd.CostCenterAnnexID = cca.AnnexID;

                  if ( auswahl )
                  {
                     cca.CreateCareProviderRelation( ccacprd );
                  }
                  else
                  {
                     cca.DeleteCareProviderRelation( ccacprd );
                  }
               }
            }
         }
         _DataTableCCAOriginal.Clear();
         // The new snapshot makes a second call with no edits in between do nothing.
         _DataTableCCAOriginal = _DataTableCCA.Copy();
      }

      private void dataGridCostCenterAnnex_CurrentCellDirtyStateChanged( object sender, EventArgs e )
      {
         // Committing on the dirty event pushes a checkbox toggle into the DataTable right away;
         // without it the value stays in the cell editor until the cell is left, and ApplyChanges
         // would read the old value.
         if ( dataGridCostCenterAnnex.IsCurrentCellDirty )
         {
            // Commit the current change to the underlying
            // DataTable.
            dataGridCostCenterAnnex.CommitEdit( DataGridViewDataErrorContexts.Commit );
         }
      }

      #endregion
   }
}
