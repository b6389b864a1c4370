using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Module.Dmp.ContractManagement
{
    /// <summary>
    /// GridView Control mit den DMP Verträgen
    /// </summary>
    [ToolboxItem(false)]
    public partial class ContractGridView : UserControl
    {
        /// <summary>
        /// Constructor - Öffentlicher Standardkonstruktor
        /// </summary>
        public ContractGridView()
        {
            InitializeComponent();
        }

        #region Fields

        private IContractManagementService _CMService = ServiceManager.GetService<IContractManagementService>();

        #endregion

        #region Methods

        /// <summary>
        /// Wird bei der Änderung eines Vertrages angesprungen
        /// </summary>
        public event EventHandler SelectedContractChanged;

        /// <summary>
        /// Setzt die Contracts des Grids
        /// </summary>
        public List<DmpContract> Contracts
        {
            set
            {
                // The first row is only auto-selected when the grid was empty before this
                // assignment, so a reload after the user has filtered or chosen a row keeps the
                // user's position.
                bool ShouldReselect = _bsContract.Count == 0;
                _bsContract.DataSource = value;

                //select the first row for the first load only, because the user can filter the list afterwards
                if (ShouldReselect && _ugContracts.Rows != null && _ugContracts.Rows.Count > 0)
                {
                    _ugContracts.Rows[0].Activate();
                    _ugContracts.Rows[0].Selected = true;
                }
            }
        }

        /// <summary>
        /// Gibt den ausgewählten Vertrag zurück
        /// </summary>
        public DmpContract SelectedContract
        {
            get
            {
                // Returns null while the list is empty or not yet set.
                if (_bsContract.Current != null)
                {
                    return (DmpContract)_bsContract.Current;
                }
                return null;
            }
        }

        /// <summary>
        /// Sprint bei der Änderung der aktiven Zeile 
        /// </summary>
        private void _ugContracts_AfterRowActivate(object sender, EventArgs e)
        {
            // Forwards the grid as sender, not this control, so handlers must not cast the sender
            // to ContractGridView.
            if (SelectedContractChanged != null)
            {
                SelectedContractChanged(sender, e);
            }
        }

        /// <summary>
        /// Setzes des Teilnahmefeldes an der Versorgung für den ausgewählten Fachbereich
        /// </summary>
        /// <param name="clear">Ja, wenn die Felder gelöscht werden sollen</param>
        /// <param name="participationHistoryDict">Zu überprüfende Kostenstellen</param>
        public void SetIsParticipatingFieldValue(bool clear, Dictionary<string, List<CareProviderParticipation>> participationHistoryDict)
        {
            if (_ugContracts.Rows != null)
            {
                foreach (UltraGridRow row in _ugContracts.Rows)
                {
                    bool ProviderParticipates = false;
                    // With clear set, the dictionary is not read, so it may be null; every row's
                    // participation cell is emptied.
                    if (!clear)
                    {
                        string identifyingName = Convert.ToString(row.Cells["IdentifyingName"].Value);
                        // Rows are matched by IdentifyingName; a contract with no entry in the
                        // dictionary is shown as not participating.
                        if (participationHistoryDict.ContainsKey(identifyingName))
                        {
                            List<CareProviderParticipation> lstCP = participationHistoryDict[identifyingName];
                            foreach (CareProviderParticipation cpp in lstCP)
                            {
                                // A participation without a start date never counts. Only a status
                                // of Present marks the row; past or future periods leave the cell
                                // empty.
                                if (cpp.ParticipationFrom != null && _CMService.GetParticipationStatus(cpp.ParticipationFrom.Value, cpp.ParticipationUntil, null, null) == ParticipationStatus.Present)
                                {
                                    ProviderParticipates = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (ProviderParticipates)
                    {
                        // The participation column is typed as Bitmap, so the value assigned here
                        // must be an image resource.
                        row.Cells["IsParticipating"].Value = SR.Status_Present;
                    }
                    else
                    {
                        row.Cells["IsParticipating"].Value = null;                    }
                    }
                }
            }
        

        /// <summary>
        /// Behebt einen Fehler, bei dem keine Zeile aktiv ist, wenn die Teilnahmezelle gcklickt wird
        /// </summary>
        private void _UltraGrid_MouseUp(object sender, MouseEventArgs e)
        {
            // Clicking the disabled participation cell can leave the active row unselected;
            // selecting the active row again on left mouse-up keeps the highlight in step with the
            // activation.
            if (sender is UltraGrid && e.Button == MouseButtons.Left)
            {
                UltraGrid oGrid = (UltraGrid)sender;
                if (oGrid.ActiveRow != null)
                {
                    oGrid.ActiveRow.Selected = true;
                }
            }
        }

        #endregion
    }
}
