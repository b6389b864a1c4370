/*
 * A test dialog that moves emergency data set XML between its text box and either a card, through
 * connector card operations, or a backend personal health record service. The text box is both
 * input, for signing and writing, and output, for signed or read data. The current patient is
 * taken once from the patient record service at construction, and every action handler except
 * display reports failure at once when there is none. Card handlers pass the patient's KVK and the
 * current workplace settings to ConnectorUtil.CardOperation and judge the outcome from a flag and
 * out value filled inside the callback; backend handlers run inside LengthyOperation.Perform and
 * check the returned container's ReturnCode.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo.Communication;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Module.Communication.Telematics;
using Dorrezo.Evlerio.Services.Legacy.Contract.Communication;
using Dorrezo.Communication.Data;

namespace Dorrezo.Evlerio.Module.Communication.General.Dialogs
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    public partial class EmergencyDataSetTestDialog : DialogBase
    {
        /// <summary>
        /// Stays null if the patient record service is unavailable or has no current patient; the
        /// handlers check it first.
        /// </summary>
        private Patient _Patient;

        #region Constructor

        public EmergencyDataSetTestDialog()
        {
            InitializeComponent();

            IPatientRecordService prs = ServiceManager.GetService<IPatientRecordService>();

            if (prs != null)
            {
                _Patient = prs.CurrentPatient;
            }
        }
        #endregion Constructor

        private void _btDisplay_Click(object sender, EventArgs e)
        { 
        }

        private void _btSignXml_Click(object sender, EventArgs e)
        {
            if (_Patient == null) { MessageDialog.Show(this, "Fehlgeschlagen"); return; }
            // Built from the raw text box content before the card operation starts.
            EmergencyDataSet eds = new EmergencyDataSet(_tbXml.Text);
            EmergencyDataSet signed_eds = null;
            bool success = false;

            // Signing uses the PinForegroundReader card check, while writing to the card uses Pin.
            ConnectorUtil.CardOperation(AppRuntime.MainWindow, SR.Communication_Connector_Prescription_Write, CardPresentCheck.PinForegroundReader, _Patient.KVK,
                delegate(IConnectorService cs, CardHandle ch, Dorrezo.Communication.Data.ContractData cd)
                {
                    OperationContainer oc = cs.SignEmergencyDataset(ch, eds, out signed_eds);
                    // Set only after the connector call returns, so success stays false unless the
                    // callback ran to its end.
                    success = true;
                    return oc;
                },
                CommunicationUtil.CurrentActive.GetWorkplaceSettings());

            // Three outcomes: signed data replaces the text box, a completed call without a signed
            // set gets its own message, and anything else counts as failure.
            if (success && signed_eds != null)
            {
                _tbXml.Text = signed_eds.Xml;
                MessageDialog.Show(this, "Ok");
            }
            else if (success && signed_eds == null)
            {
                MessageDialog.Show(this, "Keine Signatur?");
            }
            else
            {
                MessageDialog.Show(this, "Fehlgeschlagen");
            }
        }

        private void _btReadCard_Click(object sender, EventArgs e)
        {
            if (_Patient == null) { MessageDialog.Show(this, "Fehlgeschlagen"); return; }
            EmergencyDataSet eds = null;
            bool success = false;

            ConnectorUtil.CardOperation(AppRuntime.MainWindow, SR.Communication_Connector_Prescription_Write, CardPresentCheck.PinForegroundReader, _Patient.KVK,
                delegate(IConnectorService cs, CardHandle ch, Dorrezo.Communication.Data.ContractData cd)
                {
                    // The HPC checkbox chooses which of the two HpcMode values is passed to the
                    // read.
                    OperationContainer oc = cs.ReadEmergencyDataset(ch, this._cbHPC.Checked ? HpcMode.OnlySolralinAndItself : HpcMode.ClientSigners_AllOverFarm, out eds);
                    success = true;
                    return oc;
                },
                CommunicationUtil.CurrentActive.GetWorkplaceSettings());

            // A completed read with no data set gets a distinct message and leaves the text box
            // unchanged.
            if (success && eds != null)
            {
                _tbXml.Text = eds.Xml;
                MessageDialog.Show(this, "Ok");
            }
            else if (success && eds == null)
            {
                MessageDialog.Show(this, "Kein NFD");
            }
            else
            {
                MessageDialog.Show(this, "Fehlgeschlagen");
            }
        }

        private void _btWriteCard_Click(object sender, EventArgs e)
        {
            if (_Patient == null) { MessageDialog.Show(this, "Fehlgeschlagen"); return; }
            EmergencyDataSet eds = new EmergencyDataSet(_tbXml.Text);
            bool success = false;

            ConnectorUtil.CardOperation(AppRuntime.MainWindow, SR.Communication_Connector_Prescription_Write, CardPresentCheck.Pin, _Patient.KVK,
                delegate(IConnectorService cs, CardHandle ch, Dorrezo.Communication.Data.ContractData cd)
                {
                    OperationContainer oc = cs.WriteEmergencyDataset(ch, eds);
                    success = true;
                    return oc;
                },
                CommunicationUtil.CurrentActive.GetWorkplaceSettings());

            // Only the flag decides the result here, since the write has no out value to check.
            if (success)
            {
                MessageDialog.Show(this, "Ok");
            }
            else
            {
                MessageDialog.Show(this, "Fehlgeschlagen");
            }
        }

        private void _btReadPhr_Click(object sender, EventArgs e)
        {
            if (_Patient == null) { MessageDialog.Show(this, "Fehlgeschlagen"); return; }
            // Pre-created so ReturnCode can still be read if the delegate does not assign oc.
            OperationContainer oc = new OperationContainer();
            EmergencyDataSet eds = null;

            LengthyOperation.Perform(AppRuntime.MainWindow, SR.Communication_Generic_LengthyOperation_LifeSensor, delegate()
            {
                ICommunicationBackendService communicationBackendService = Dorrezo.Common.Services.ServiceManager.GetService<ICommunicationBackendService>();
                // Care provider id and patient id come from the current communication context and
                // the captured patient; the empty string argument is passed as is.
                oc = communicationBackendService.ReadPhrEmergencyDataset(CommunicationUtil.CurrentActive.GetWorkplaceSettings(),
                            CommunicationUtil.CurrentActive.GetCareProviderId(), _Patient.PatientID, String.Empty, out eds);
            }
            );

            if (oc.ReturnCode)
            {
                if (eds != null)
                {
                    _tbXml.Text = eds.Xml;
                    MessageDialog.Show(this, "Ok");
                }
                else 
                { 
                    // Cleared so earlier content is not left showing when the backend holds no
                    // data set for this patient.
                    _tbXml.Text = "";
                    MessageDialog.Show(this, "Kein EDS"); 
                }
            }
            else
            {
                MessageDialog.Show(this, "Fehlgeschlagen");
            }
        }

        private void _btWritePhr_Click(object sender, EventArgs e)
        {
            if (_Patient == null) { MessageDialog.Show(this, "Fehlgeschlagen"); return; }
            OperationContainer oc = new OperationContainer();
            EmergencyDataSet eds = new EmergencyDataSet(_tbXml.Text);

            LengthyOperation.Perform(AppRuntime.MainWindow, SR.Communication_Generic_LengthyOperation_LifeSensor, delegate()
            {
                ICommunicationBackendService communicationBackendService = Dorrezo.Common.Services.ServiceManager.GetService<ICommunicationBackendService>();
                // The text box content goes to the backend unchanged, and the result is judged
                // only by ReturnCode.
                oc = communicationBackendService.WritePhrEmergencyDataset(CommunicationUtil.CurrentActive.GetWorkplaceSettings(),
                            CommunicationUtil.CurrentActive.GetCareProviderId(), _Patient.PatientID, String.Empty, eds);

            });

            if (oc.ReturnCode)
            {
                MessageDialog.Show(this, "Ok");
            }
            else
            {
                MessageDialog.Show(this, "Fehlgeschlagen");
            }
        }
    }
}
