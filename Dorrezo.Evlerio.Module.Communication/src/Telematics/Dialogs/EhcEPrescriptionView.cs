/*
 * Lists the prescriptions read from a patient's card in a sortable list view and keeps the rows
 * the user selects as PrescriptionInfo objects. ReadPrescriptionInfos runs a card operation,
 * rebuilds all rows, and stores each row's PrescriptionInfo in its Tag. The selection handler
 * turns selected rows back into prescriptions through that Tag. The owning dialog reads
 * SelectedPrescriptions and calls ReadPrescriptionInfos again after changes, and every such read
 * leaves nothing selected.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Communication;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Services.Legacy.Contract.Communication;
using Dorrezo.Communication.Data;

namespace Dorrezo.Evlerio.Module.Communication.Telematics.Dialogs
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// Hidden from the designer toolbox, so the view is created only in code, with a patient.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class EhcEPrescriptionView : SubView
    {
        /// <summary>
        /// Selected Patient
        /// </summary>
        Patient _SelectedPatient = null;

        /// <summary>
        /// Created once and never replaced, so callers holding the returned collection see it
        /// cleared and refilled in place.
        /// </summary>
        private System.Collections.ObjectModel.Collection<PrescriptionInfo> _SelectedPrescriptions = new System.Collections.ObjectModel.Collection<PrescriptionInfo>();

        public System.Collections.ObjectModel.Collection<PrescriptionInfo> SelectedPrescriptions
        {
            get { return _SelectedPrescriptions; }
        }

        public EhcEPrescriptionView(Patient patient)
        {
            _SelectedPatient = patient;
            this.InitializeComponent();
            // Keeps selected rows highlighted while the focus is on the dialog's buttons.
            _lvCardDataView.HideSelection = false;
        }

        public bool ReadPrescriptionInfos()
        {
            // Stays false when the card operation does not run the callback; otherwise it takes
            // the return code of ReadPrescriptionList.
            bool success = false;

            PrescriptionInfo[] prescriptionList = null;

            ConnectorUtil.CardOperation(AppRuntime.MainWindow, SR.Communication_Connector_ReadPrescriptionInfos, CardPresentCheck.Continuously, _SelectedPatient.KVK, delegate (IConnectorService cs, CardHandle ch, ContractData cd)
            {
                OperationContainer retVal = cs.ReadPrescriptionList(ch, out prescriptionList);
                success = retVal.ReturnCode;
                return retVal;
            }, CommunicationUtil.CurrentActive.GetWorkplaceSettings());

            try
            {
                _lvCardDataView.BeginUpdate();
                // The rows are cleared even when the read failed, so a failed read leaves an empty
                // list rather than stale rows.
                _lvCardDataView.Items.Clear();

                if (prescriptionList != null && prescriptionList.Length > 0)
                {
                    foreach (PrescriptionInfo pi in prescriptionList)
                    {
                        // Column order matches the designer headers: id, TAN, creation date
                        // formatted as dd.MM.yyyy in the application culture, and prescriber name.
                        ListViewItem LstViewItem = new ListViewItem(new String[] {
		    		    	                            pi.PrescriptionId.ToString(),
		    		    	                            pi.Tan.ToString(),
                                                        pi.CreationDateTime.ToString("dd.MM.yyyy", AppRuntime.AppCulture),
                                                        pi.HealthProfessionalName
                                                        });

                        // The selection handler reads this Tag back, so each row must carry its
                        // PrescriptionInfo.
                        LstViewItem.Tag = pi;
                        _lvCardDataView.Items.Add(LstViewItem);
                    }
                }
            }
            finally
            {
                // Done in finally so that the selection and the selected collection are reset even
                // if filling the list throws.
                _lvCardDataView.SelectedItems.Clear();
                _SelectedPrescriptions.Clear();
                _lvCardDataView.EndUpdate();
            }

            return success;
        }

        private void _lvCardDataView_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // Rebuilds the collection from scratch on every change, in the order of SelectedItems;
            // with no selection it is just emptied.
            if (_lvCardDataView.SelectedItems != null && _lvCardDataView.SelectedItems.Count >= 1)
            {
                _SelectedPrescriptions.Clear();
                foreach (Object o in _lvCardDataView.SelectedItems)
                {
                    PrescriptionInfo pi = ((ListViewItem)o).Tag as PrescriptionInfo;
                    _SelectedPrescriptions.Add(pi);
                }
            }
            else
            {
                _SelectedPrescriptions.Clear();
            }
        }

        #region Vom Designer generiert =============================================================
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EhcEPrescriptionView));
            this._lvCardDataView = new Dorrezo.Evlerio.Client.UI.SortedListView();
            this._chID = new System.Windows.Forms.ColumnHeader();
            this._chTAN = new System.Windows.Forms.ColumnHeader();
            this._chCreationDate = new System.Windows.Forms.ColumnHeader();
            this._chCreator = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // _lvCardDataView
            // 
            this._lvCardDataView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._chID,
            this._chTAN,
            this._chCreationDate,
            this._chCreator});
            resources.ApplyResources(this._lvCardDataView, "_lvCardDataView");
            this._lvCardDataView.FullRowSelect = true;
            this._lvCardDataView.GridLines = true;
            this._lvCardDataView.Name = "_lvCardDataView";
            this._lvCardDataView.UseCompatibleStateImageBehavior = false;
            this._lvCardDataView.View = System.Windows.Forms.View.Details;
            this._lvCardDataView.SelectedIndexChanged += new System.EventHandler(this._lvCardDataView_SelectedIndexChanged);
            // 
            // _chID
            // 
            resources.ApplyResources(this._chID, "_chID");
            // 
            // _chTAN
            // 
            resources.ApplyResources(this._chTAN, "_chTAN");
            // 
            // _chCreationDate
            // 
            resources.ApplyResources(this._chCreationDate, "_chCreationDate");
            // 
            // _chCreator
            // 
            resources.ApplyResources(this._chCreator, "_chCreator");
            // 
            // EhcEPrescriptionView
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._lvCardDataView);
            this.Name = "EhcEPrescriptionView";
            this.ResumeLayout(false);

        }
        #endregion
        private Dorrezo.Evlerio.Client.UI.SortedListView _lvCardDataView;
        private ColumnHeader _chID;
        private ColumnHeader _chTAN;
        private ColumnHeader _chCreationDate;
        private ColumnHeader _chCreator;
        #endregion
    }
}
