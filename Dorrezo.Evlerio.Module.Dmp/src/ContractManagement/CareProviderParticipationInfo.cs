/*
 * Shows a care provider's contract participations in one grid and their contract documents in a
 * second, hidden-by-default tab. Callers push data in through the write-only list setters. Binding
 * makes the participation grid raise InitializeRow for each row, which writes a status value,
 * tooltip and hidden Sort number drawn from two per-control counters that the setter resets first.
 * Row activation and edit-button clicks record the current participation and selected ID, then
 * raise the control's events for the host. SynchronizeRibbonCareProviderParticipationButtons reads
 * the bound rows, user rights and licence to set two UI commands, so call it after setting the
 * participation list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Infragistics.Win.UltraWinGrid;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Common;


namespace Dorrezo.Evlerio.Module.Dmp.ContractManagement
{
	/// <summary>
	/// Control zur Anzeige der CareProviderParticipation und der CareProviderDocuments.
	/// </summary>
	[ToolboxItem(false)]
	public partial class CareProviderParticipationInfo : UserControl
	{			
		private IFormFactoryService _FormFactory = ServiceManager.GetService<IFormFactoryService>();

	
		#region Members

		private CareProviderParticipation _CurrentParticipation;
		private long? _SelectedCareProviderParticipationID;
		
		/// <summary>
		/// Running Sort numbers: past participations get 100, 101, … and future ones 200, 201, … in
		/// the order InitializeRow sees them. Present rows get 0 and requests without a start date
		/// get 1, so those two kinds come before all numbered ones.
		/// </summary>
		private int _HistoricParticipationSort = 100;            		
		private int _FutureParticipationSort = 200;
        private IUIService _UIService = ServiceManager.GetService<IUIService>();
        private IContractManagementService _CMService = ServiceManager.GetService<IContractManagementService>();

		#endregion

		#region Events

		/// <summary>
		/// Raised after an edit-button click, once SelectedCareProviderParticipationID holds the
		/// clicked row's ID.
		/// </summary>
		public event EventHandler EditCareProviderParticipation;
		public event EventHandler CareProviderDocumentDoubleClick;

		#endregion

		#region Ctor

		public CareProviderParticipationInfo()
		{
			InitializeComponent();
		}
		#endregion

		#region Public
		/// <summary>
		/// Starts with activate on and deactivate off. With the DMP right, rows are scanned in grid
		/// order and the first match wins: a started row without an end turns only deactivate on,
		/// and a requested row with no dates turns only activate on. If no row matches, activate
		/// stays on. Without the right, both are off and the edit column is hidden.
		/// </summary>
		public void SynchronizeRibbonCareProviderParticipationButtons()
		{
			bool isCareProviderParticipationActivateable = true;
			bool isCareProviderParticipationDeactivateable = false;

			if (World.Instance.CurrentUser.Rights.DMPManagement)
			{
                isCareProviderParticipationDeactivateable = !isCareProviderParticipationActivateable;

                if (this._ugCareProviderParticipationHistory.Rows.Count > 0)
                {
                    foreach (UltraGridRow row in this._ugCareProviderParticipationHistory.Rows)
                    {
                        CareProviderParticipation item = (CareProviderParticipation)row.ListObject;

                        // Participation has started and has no end date
                        if (item.ParticipationFrom.HasValue && !item.ParticipationUntil.HasValue)
                        {
                            isCareProviderParticipationActivateable = false;
                            isCareProviderParticipationDeactivateable = true;
                            break;
                        }
                        // BEO.Nullable Request exist but participation do'nt start
                        if (item.RequestDate.HasValue && !item.ParticipationFrom.HasValue && !item.ParticipationUntil.HasValue)
                        {
                            isCareProviderParticipationActivateable = true;
                            isCareProviderParticipationDeactivateable = false;
                            break;
                        }
                    }
                }
            }
			else
			{
				isCareProviderParticipationActivateable = false;
				isCareProviderParticipationDeactivateable = false;
				this._ugCareProviderParticipationHistory.DisplayLayout.Bands[0].Columns["CareProviderParticipationId"].Hidden = true;
				// The width freed by hiding the edit column is shared by the two date columns.
				// Example: grid width 436 minus bitmap width 30 gives 406, so each date column
				// gets 203.
				int widthOfTheDate = this._ugCareProviderParticipationHistory.Width - (this._ugCareProviderParticipationHistory.DisplayLayout.Bands[0].Columns["ParticipationStatusBitmap"].Width);
				this._ugCareProviderParticipationHistory.DisplayLayout.Bands[0].Columns["ParticipationFrom"].Width = widthOfTheDate / 2;
				this._ugCareProviderParticipationHistory.DisplayLayout.Bands[0].Columns["ParticipationUntil"].Width = widthOfTheDate / 2;
			}

			// The basic licence overrides everything above and disables both commands.
			if (FeatureProvider.DmpLicenceKey == LicenceKeyValidation.DmpBasic)
			{
                isCareProviderParticipationDeactivateable = false;
                isCareProviderParticipationActivateable = false;
			}

            this._UIService["dmp.contractmanagement.ActivateCareProviderContractParticipation"].Enabled = isCareProviderParticipationActivateable;
            this._UIService["dmp.contractmanagement.DeactivateCareProviderContractParticipation"].Enabled = isCareProviderParticipationDeactivateable;
        }

        /// <summary>
        /// Despite the name, this keeps the latest ParticipationUntil over all rows. Rows ending on
        /// day A and a later day B give B. Rows without an end date are ignored.
        /// </summary>
        public DateTime? GetMinimumParticipationDate()
        {
            DateTime minping = DateTime.MinValue;
            foreach (UltraGridRow row in this._ugCareProviderParticipationHistory.Rows)
            {
                CareProviderParticipation item = (CareProviderParticipation)row.ListObject;
                if (item.ParticipationUntil.HasValue)
                {
                    if (minping < item.ParticipationUntil)
                    {
                        minping = item.ParticipationUntil.Value;
                    }
                }
            }
            // DateTime.MinValue is the "nothing found" marker. With no end dates, or an empty
            // grid, the result is null.
            if (minping != DateTime.MinValue)
            {
                return minping;
            }
            return null;
        }

		#endregion

		#region Properties

		public CareProviderParticipation CurrentParticipation
		{
			get { return _CurrentParticipation; }
		}

		public CareProviderDocument CurrentCareProviderDocument
		{
			get 
			{
				// Current is null when no list is bound or the bound list is empty.
				if (_bsCareProviderDocument.Current != null)
				{
                    return (CareProviderDocument) _bsCareProviderDocument.Current;
				}

				return null;
			}
		}

		public long? SelectedCareProviderParticipationID
		{
			get { return this._SelectedCareProviderParticipationID; }
		}

       

        #endregion

        #region UserInterfaceMethoden


		/// <summary>
		/// The counters are reset before rebinding because rebinding runs InitializeRow for every
		/// row again. Without the reset, numbering would continue from the previous list.
		/// </summary>
		public List<CareProviderParticipation> CareProviderParticipations
		{
        set
            {
                this._FutureParticipationSort = 200;
                this._HistoricParticipationSort = 100;
                _bsCareProviderParticipationHistory.DataSource = value;
            }
		}

		public List<CareProviderDocument> CareProviderdocuments
		{
			set 
			{ 
				_bsCareProviderDocument.DataSource = value;

				// Activates and highlights the first document, so a row is visibly chosen straight
				// after binding. An empty list leaves the grid without an active row.
				if (_ugCareProviderDocument.Rows.Count > 0)
				{
					_ugCareProviderDocument.Rows[0].Activate();
                    _ugCareProviderDocument.Rows[0].Selected = true;
				}			
			}
		}

        public bool HideCareProviderDocumentTab
        {
            set
            {
                // Tabs[1] is the documents tab, which the designer makes invisible. Passing true
                // keeps it hidden and false shows it.
                this._ultraTabControl1.Tabs[1].Visible = !value; 
            }
        }

		#endregion

		#region Events: UltraGrid

        /// <summary>
        /// Shared by the document grid and the tab control, but it acts only when the sender is a
        /// grid. A left click marks the active row as selected so that the highlight follows
        /// activation.
        /// </summary>
        void _UltraGrid_MouseUp(object sender, MouseEventArgs e)
        {
            if ((sender is UltraGrid) && (e.Button == MouseButtons.Left))
            {
                UltraGrid UGrid = (UltraGrid)sender;
                if (null != UGrid.ActiveRow)
                {
                    UGrid.ActiveRow.Selected = true;
                }
            }
        }
		#endregion

		#region Überschriebene / eigene Events


		private void _ugCareProviderParticipationHistory_ClickCellButton(object sender, CellEventArgs e)
		{
			// Only the edit-button column reacts. Its cell value is cast straight to long, so it
			// must hold a non-null ID.
			if (e.Cell.Column.Key == "CareProviderParticipationId")
			{
                this._SelectedCareProviderParticipationID = (long)e.Cell.Value;

				if (this.EditCareProviderParticipation != null)
				{
					this.EditCareProviderParticipation(sender, e);
				}
			}
		}
		private void _ugCareProviderParticipationHistory_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			CareProviderParticipation participation = (CareProviderParticipation)e.Row.ListObject;
            if (participation != null)
            {
                Infragistics.Win.UltraWinGrid.UltraGridCell cell = e.Row.Cells["ParticipationStatusBitmap"];

                if (FeatureProvider.DmpLicenceKey == LicenceKeyValidation.DmpBasic)
                {
                    // this disables hover-effect
                    cell.Band.Columns["ParticipationStatusBitmap"].Layout.UIElement.Enabled = false;
                }

                // Rows with a start date get their status from the contract service, using the
                // start date and the optional end date. The last two arguments are passed as null.
                if (participation.ParticipationFrom != null)
                {
                    
                    switch (this._CMService.GetParticipationStatus(participation.ParticipationFrom.Value,participation.ParticipationUntil,null,null))
                    {
                        case ParticipationStatus.Past:
                            cell.Value = SR.Status_Past;
                            cell.ToolTipText = SR.Status_Past_Info;
                            e.Row.Cells["Sort"].Value = this._HistoricParticipationSort;
                            this._HistoricParticipationSort = this._HistoricParticipationSort + 1;
                            break;
                        case ParticipationStatus.Present:
                            cell.Value = SR.Status_Present;
                            cell.ToolTipText = SR.Status_Present_Info;
                            e.Row.Cells["Sort"].Value = 0;
                            break;
                        default: // ParticipationStatus.Future:
                            cell.Value = SR.Status_Future;
                            cell.ToolTipText = SR.Status_Future_Info;
                            e.Row.Cells["Sort"].Value = this._FutureParticipationSort;
                            this._FutureParticipationSort = this._FutureParticipationSort + 1;
                            break;
                    }
                }
                else
                {
                    // A row with no start date is shown as future with the request tooltip. Its
                    // Sort value of 1 places it right after present rows.
                    e.Row.Cells["Sort"].Value = 1;
                    cell.Value = SR.Status_Future;
                    cell.ToolTipText = SR.RequestParticipation;
                }
            }
		}

		private void _ugCareProviderParticipationHistory_AfterRowActivate(object sender, EventArgs e)
		{
			// If no row is active, the previously stored participation is kept.
			if (this._ugCareProviderParticipationHistory.ActiveRow != null)
			{
				this._CurrentParticipation = (CareProviderParticipation)this._ugCareProviderParticipationHistory.ActiveRow.ListObject;
			}
		}

		#endregion

		/// <summary>
		/// Passes the double click to the host with the grid as sender. The host can read
		/// CurrentCareProviderDocument for the clicked row.
		/// </summary>
		private void _ugCareProviderDocument_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			if (CareProviderDocumentDoubleClick != null)
			{
				this.CareProviderDocumentDoubleClick(sender, e);
			}
		}

        
	}
}
