/*
 * Lets the user pick a cost center for one imported lab finding and writes the chosen cost
 * center's ID onto that finding. After construction, MoreInitialization must run before the form
 * is shown, because it creates the combo box that the OK handler reads. That combo box is filled
 * only with cost centers that the finding's laboratory cooperates with under the finding's
 * customer number. OK stores the selection and hands the form to SetDataAfterDiscardMatching,
 * while Cancel just closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Module.Lab.UI.LDTImport.GridDisplayObjects;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport
{
    /// <summary>
    /// Displays cost center selection if importing lab findings
    /// </summary>
    internal partial class FrmCostCenterSelection : System.Windows.Forms.Form
    {
        #region Constructors

		  internal FrmCostCenterSelection( )
		  {
				InitializeComponent( );
		  }

		  #endregion

		  #region Initialization

	     /// <summary>
	     /// Calling this again replaces the combo box: the old one is disposed first, then a new
	     /// one is built, filled and put into the panel.
	     /// </summary>
	     internal void MoreInitialization( DOFinding pDispFinding )
		  {			
				_lblSelectCostCenter.Text = SR.CostCenterSelectionText;	
				
				_DispFinding = pDispFinding;
				// Disposes any combo box from an earlier call before the field is overwritten with
				// a new one.
				RemoveCurrentCCSelection( );

				_cbCostCenterSelection = new Dorrezo.Evlerio.Win.CostCenterSelection( );
				_cbCostCenterSelection.DataSource = GetCooperatingCostCenters( pDispFinding.Finding.Laboratory,pDispFinding.Finding.CustomerNumber );

				AddCurrentCCSelection( );
		  }

		  /// <summary>
		  ///  Add cost center selection control to panel
		  /// </summary>

		  private void AddCurrentCCSelection( )
		  {
				if ( _cbCostCenterSelection != null )
			 {
					 _cbCostCenterSelection.Width = _pnlCostCenterSelection.Width;
					 _cbCostCenterSelection.Anchor = System.Windows.Forms.AnchorStyles.Left | AnchorStyles.Right;

					 // Clearing first keeps the panel holding exactly one combo box, even if this
					 // runs more than once.
					 _pnlCostCenterSelection.Controls.Clear( );
					 _pnlCostCenterSelection.Controls.Add( _cbCostCenterSelection );
					 _cbCostCenterSelection.ShowEmptyItem = false;
				 }
		  }

		  /// <summary>
		  /// Remove cost center control 
		  /// </summary>

		  private void RemoveCurrentCCSelection( )
		  {
				if ( _cbCostCenterSelection != null )
			 {
					 _cbCostCenterSelection.Dispose( );
					 _cbCostCenterSelection = null;
				 }
		  }

		  /// <summary>
		  /// Returns one entry per cooperation entry whose customer number matches, in list order.
		  /// A null laboratory or no match gives an empty list, not null.
		  /// </summary>
		  private List<CostCenter> GetCooperatingCostCenters( Laboratory pLab, string pCustomerNumber )
		  {
			   List<CostCenter> oCostCenters = new List<CostCenter>();
			  if ( pLab != null )
			  {
			      foreach ( LabCostCenterCooperation labCostCenterCooperation in pLab.LabCostCenterCooperationList )
			      {
			          // String == compares values ordinally, so a null customer number matches
			          // only a cooperation whose CustomerNo is also null.
			          if ( labCostCenterCooperation.CustomerNo == pCustomerNumber )
			          {
			              oCostCenters.Add(CostCenter.FindByID(labCostCenterCooperation.CostCenterID));
			          }
			      }
			  }
		     return oCostCenters;
		  }
      #endregion

      #region Events

      private void _btCancel_Click(object sender, EventArgs e)
      {
          this.Close();
      }

      private void _btOK_Click(object sender, EventArgs e)
      {
	        // With nothing selected the form closes and the finding keeps its current cost center.
	        if ( _cbCostCenterSelection.SelectedItem != null ) 
				{
          CostCenter costCenter = (CostCenter) _cbCostCenterSelection.SelectedItem;
          _DispFinding.Finding.CostCenterID = costCenter.ID;
			    // This runs only after CostCenterID has been set, so the finding already carries
			    // the new cost center when the call is made.
			    _DispFinding.SetDataAfterDiscardMatching( this );
			 }

			 this.Close( );
      }
      #endregion
    }
}
