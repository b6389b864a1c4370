/*
 * Shows a dialog for mapping one imported lab finding to an order by hand, or for creating a new
 * order and mapping the finding to it. MoreInitialization builds three user controls into the
 * table layout rows: status, LDT data and order data. It then looks up a patient from the
 * finding's name and birth date, and after that initializes each control with the same mediator
 * and finding. Setting PatientId switches the order panels and buttons and refreshes the LDT
 * control. Assigning copies the order's data onto the finding, marks it manually mapped and calls
 * SetDataAfterMatching.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Lab.UI.LDTImport.GridDisplayObjects;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport
{
    /// <summary>
    /// Displays specific findings chosen in the grid for import -> manual assignment 
    /// </summary>
    public partial class FrmManualAssignment : Form
    {
        #region Constructors

        public FrmManualAssignment( )
        {
            InitializeComponent( );
        }

        #endregion

        #region Properties

        /// <summary>
        /// The setter touches _OrderDataUC and _LdtDataUC, so it may only be set after
        /// MoreInitialization has created them.
        /// </summary>
        internal long PatientId
        {
            get { return _PatientId; }
            set
            {
                _PatientId = value;

                // A positive ID collapses Panel1 and shows Panel2; zero or less does the reverse,
                // so exactly one panel is visible.
                _OrderDataUC.scContainer.Panel1Collapsed = _PatientId > 0;
                _OrderDataUC.scContainer.Panel2Collapsed = _PatientId <= 0;

                _btnNewOrder.Enabled = _PatientId > 0;
                // Enables Assign without checking for an order; EnableDisableControls additionally
                // requires _OrderDataUC.Order to be non-null.
                _btnAssign.Enabled = _PatientId > 0;

                _LdtDataUC.RefreshCareProviderSelection( );
                _LdtDataUC.RefreshPatientInfo( );
            }
        }

        /// <summary>
        /// Set together with PatientId from the same result row, or to 0 when no patient is found.
        /// </summary>
        internal long PatientNumber { get; set; }

        internal IUserManagementService UmService
        {
            get { return ServiceManager.GetService<IUserManagementService>( ); }
        }

        internal IPatientManagementService PmService
        {
            get { return ServiceManager.GetService<IPatientManagementService>( ); }
        }

        #endregion

        #region Variables

        private MAStatusInfoUC _StatusInfoUC;
        private MALdtDataUC _LdtDataUC;
        private MAOrderDataUCNew _OrderDataUC;

        private DOFinding _DispFinding;

        private long _PatientId;

        #endregion

        #region Initialization

        /// <summary>
        /// Must run once before the form is shown, because the PatientId setter, FormClosing and
        /// the button handlers all use the controls created here.
        /// </summary>
        internal void MoreInitialization( IntermediateDoc pMediator, DOFinding pFinding )
        {
            _DispFinding = pFinding;

            // initialize Manual assignment User Controls

            _StatusInfoUC = new MAStatusInfoUC( );
            _StatusInfoUC.Parent = this;

            _LdtDataUC = new MALdtDataUC( );
            _LdtDataUC.Parent = this;

            _OrderDataUC = new MAOrderDataUCNew( );
            _OrderDataUC.Parent = this;

            // user controls fill their table layout panel cell

            _StatusInfoUC.Dock = DockStyle.Fill;
            _LdtDataUC.Dock = DockStyle.Fill;
            _OrderDataUC.Dock = DockStyle.Fill;

            _tlpBackground.Controls.Add( _StatusInfoUC, 0, 0 );
            _tlpBackground.Controls.Add( _LdtDataUC, 0, 1 );
            // The row index sets the order: status on top, LDT data in the middle, order data at
            // the bottom.
            _tlpBackground.Controls.Add( _OrderDataUC, 0, 2 );

            // extract patient data from finding

            string patname = string.Empty;

            // Each part equal to "unbekannt" is skipped and the remaining parts are joined with
            // commas; family X, first name unknown and birth date Z give "X,Z".
            if ( !_DispFinding.PatientFamilyName.Equals( "unbekannt" ) )
                patname = _DispFinding.PatientFamilyName;

            if ( !_DispFinding.PatientFirstName.Equals( "unbekannt" ) )
                patname += ( patname.Length > 0 ? "," : string.Empty ) + _DispFinding.PatientFirstName;

            if ( !_DispFinding.PatientBirthDate.Equals( "unbekannt" ) )
                patname += ( patname.Length > 0 ? "," : string.Empty ) + _DispFinding.PatientBirthDate;

            // If all three parts are unknown, no lookup runs and the PatientId setter is never
            // called, so buttons and panels keep their designer state.
            if ( !string.IsNullOrEmpty( patname ) )
            {
                IDictionary<string, System.Data.DataSet> dicWarnTabs = ServiceManager
                    .GetService<IPatientManagementService>( ).FindPatientsForAppointment( patname );

                System.Data.DataSet result = null;

                // A dataset stored under an empty key ends the loop as soon as it is non-null.
                // Otherwise result is left with the value of the last key visited.
                foreach ( string key in dicWarnTabs.Keys )
                {
                    result = dicWarnTabs[ key ];

                    if ( string.IsNullOrEmpty( key ) && result != null )
                        break;
                }

                // Only the first row is used, even when the search returns several patients.
                if ( result != null && result.Tables[ 0 ] != null && result.Tables[ 0 ].Rows.Count > 0 )
                {
                    PatientNumber = (long) result.Tables[ 0 ].Rows[ 0 ][ "PatientNumber" ];
                    PatientId = (long) result.Tables[ 0 ].Rows[ 0 ][ "PatientId" ];
                }
                else
                {
                    PatientNumber = 0;
                    PatientId = 0;
                }
            }

            // These calls come after the patient lookup, so the controls are initialized once
            // PatientId and PatientNumber are already set.
            _StatusInfoUC.MoreInitialization( pMediator, pFinding );
            _LdtDataUC.MoreInitialization( pMediator, pFinding );
            _OrderDataUC.MoreInitialization( pMediator, pFinding );
        }

        #endregion

        #region Events

        /// <summary>
        /// Assign needs both a patient and a selected order, while New Order needs only a patient.
        /// </summary>
        internal void EnableDisableControls( )
        {
            _btnAssign.Enabled = ( PatientId > 0 && _OrderDataUC.Order != null );
            _btnNewOrder.Enabled = PatientId > 0;
        }

        private void _btnCancel_Click( object sender, EventArgs e )
        {
            this.Close( );
        }

        #endregion

        private void FrmManualAssignment_FormClosing( object sender, FormClosingEventArgs e )
        {
            // Unsubscribes each user control's event handlers when the dialog closes, whichever
            // button closed it.
            _StatusInfoUC.DeRegisterEvents( );
            _LdtDataUC.DeRegisterEvents( );
            _OrderDataUC.DeRegisterEvents( );
        }

        private void _btnAssign_Click( object sender, EventArgs e )
        {
            // Whichever order the order control currently holds is used; this is also the order
            // set by _btnNewOrder_Click just before it calls this handler.
            Order order = _OrderDataUC.Order;

            if ( order == null )
            {
                MessageDialog.ShowError( this, SR.OrderAssignmentImpossible );
                return;
            }

            _DispFinding.Finding.AnforderungsIdent = order.AnforderungsIdent;
            _DispFinding.Finding.Order = order;
            _DispFinding.Finding.CostCenterID = order.CostCenterID;
            // The mapping state, mapping user and mapping time are set together to record who
            // mapped the finding by hand and when.
            _DispFinding.Finding.CurrentMappingState = MappingState.ManuallyMapped;
            _DispFinding.Finding.MappedBy = World.Instance.CurrentUser.ID;
            _DispFinding.Finding.MappingDate = DateTime.Now;
            _DispFinding.SetDataAfterMatching( order, this );

            this.Close( );
        }

        /// <summary>
        /// Checks run in order: patient, then care provider, then a yes/no question; the first
        /// failing check shows its message and stops.
        /// </summary>
        private void _btnNewOrder_Click( object sender, EventArgs e )
        {
            if ( PatientId <= 0 )
            {
                MessageDialog.ShowError( this, SR.OrderAssignment_NoPatient );
                return;
            }

            if ( _LdtDataUC.SelectedCareProvider == null )
            {
                MessageDialog.ShowInformation( this, SR.OrderAssignment_NoCareProvider );
                return;
            }

            if ( MessageDialog.YesNo( this, SR.OrderAssignment_AskForNewOrder ) == DialogResult.Yes )
            {
                Order order = new Order( );
                order.AbrechnungsTyp = string.Empty;
                order.AnforderungsIdent = _DispFinding.AnforderungsIdent;
                // The cost center comes from the user's current selection, not from the finding.
                order.CostCenterID = UmService.GetSelectedCostCenter( ).ID;
                order.CareProviderID = _LdtDataUC.SelectedCareProvider.ID;

                // Only the first care provider number is used as LANR; if there are none, LANR is
                // left unset.
                if ( _LdtDataUC.SelectedCareProvider.CareProviderNumbers != null &&
                     _LdtDataUC.SelectedCareProvider.CareProviderNumbers.Items.Count > 0 )
                    order.LANR = _LdtDataUC.SelectedCareProvider.CareProviderNumbers.Items[ 0 ];

                order.Lab = _DispFinding.Finding.Laboratory;
                order.OrderDate = _DispFinding.Finding.OrderDateAsDate;
                order.Patient = PmService.GetPatientByID( PatientId,this );
                order.SystemEntryType = Beo.Phr.SystemEntryType.LIS;

                long? orderId = new LabService().SaveOrder( order );

                // Only a positive saved ID counts as success. The order then gets that ID and the
                // assign handler is reused, which ignores its arguments.
                if ( orderId.HasValue && orderId.Value > 0 )
                {
                    order.OrderID = orderId;
                    _OrderDataUC.Order = order;
                    _btnAssign_Click( null, null );
                }
                else
                    MessageDialog.ShowError( SR.OrderAssignment_Error );
            }
        }
    }
}
