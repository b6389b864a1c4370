/*
 * Shows the e-prescriptions read from a patient's card in an embedded list view and lets the user
 * show, delete, dispense or signature-check selected prescriptions, or delete orphaned ones. Each
 * button handler first checks the selection held by the view. It then runs one card operation
 * through ConnectorUtil.CardOperation with a callback on the connector service, and learns the
 * outcome from local variables that the callback sets. The constructor reads the list once, and
 * several actions read it again afterwards, which also clears the selection. Which action buttons
 * appear depends on the flags in EPrescriptionOptions.AvailableFunctions.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Communication;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.Legacy.Contract.Communication;
using Dorrezo.Communication.Data;

namespace Dorrezo.Evlerio.Module.Communication.Telematics.Dialogs
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// Built on DialogBase, whose ContentPanel hosts the action buttons and the group box that
    /// wraps the panel holding the view.
    /// </summary>
    public class EhcEPrescriptionListDialog : DialogBase
    {
        /// <summary>
        /// Owns the list control and the current selection; every handler reads
        /// SelectedPrescriptions from it rather than keeping its own copy.
        /// </summary>
        private EhcEPrescriptionView _View;

        /// <summary>
        /// Selected Patient
        /// </summary>
        Patient _SelectedPatient = null;

        public EhcEPrescriptionListDialog(Patient patient)
        {
            this.InitializeComponent();

            this.CancelButtonVisible = false;
            // Kept for its KVK, which every card operation in this dialog passes to
            // ConnectorUtil.CardOperation.
            _SelectedPatient = patient;

            _View = new EhcEPrescriptionView(patient);
            // If the first read fails, the dialog disposes itself and returns before the view is
            // added and the button flags are applied, so the caller receives an already disposed
            // instance.
            if (!_View.ReadPrescriptionInfos())
            {
                this.Dispose();
                return;
            }

            _View.Dock = DockStyle.Fill;
            _panelPrescriptionView.Controls.Clear();
            _panelPrescriptionView.Controls.Add(_View);

            // Each action button is visible only when its flag is set in the AvailableFunctions
            // bit mask; the refresh button is not covered here and keeps its designer visibility.
            // For example, a mask holding only Show and Check leaves those two buttons visible and
            // hides delete, dispense and orphan deletion.
            _btCheckSignature.Visible = (EPrescriptionOptions.AvailableFunctions & EPrescriptionAction.Check) == EPrescriptionAction.Check;
            _btDelete.Visible = (EPrescriptionOptions.AvailableFunctions & EPrescriptionAction.Delete) == EPrescriptionAction.Delete;
            _btDeleteOrphans.Visible = (EPrescriptionOptions.AvailableFunctions & EPrescriptionAction.DeleteOrphans) == EPrescriptionAction.DeleteOrphans;
            _btDispense.Visible = (EPrescriptionOptions.AvailableFunctions & EPrescriptionAction.Dispense) == EPrescriptionAction.Dispense;
            _btShow.Visible = (EPrescriptionOptions.AvailableFunctions & EPrescriptionAction.Show) == EPrescriptionAction.Show;
        }

        #region Events ====================================================================
        private void _btRefresh_Click(object sender, EventArgs e)
        {
            // A failed refresh disposes the whole dialog, not just the list; the read itself has
            // already emptied the list and the selection.
            if (!_View.ReadPrescriptionInfos())
            {
                this.Dispose();
                return;
            }
        }

        private void _btShow_Click(object sender, EventArgs e)
        {
            // Show needs exactly one selected prescription; CheckSelectedPrescription(true)
            // reports zero or several selections itself.
            if (!CheckSelectedPrescription(true)) return;

            // Starts as false, not null, so if the card operation never runs the callback the user
            // still sees the read failure message below.
            Boolean? success = false;
            PrescriptionInfo pi = GetSingleSelectedPrescription();

            String html = null;

            ConnectorUtil.CardOperation(AppRuntime.MainWindow, SR.Communication_Connector_Prescription_Read, CardPresentCheck.Continuously, _SelectedPatient.KVK, delegate(IConnectorService cs, CardHandle ch, ContractData cd)
            {
                OperationContainer retVal = cs.ReadPrescriptionAsHtml(ch, pi, out html);
                // Set to true whatever the returned container holds; a failed read is recognised
                // afterwards only by html still being null.
                success = true;
                return retVal;
            }, CommunicationUtil.CurrentActive.GetWorkplaceSettings());

            if (success != null)
            {
                if (success == true && html != null)
                {
                    // The title is formatted from the prescriber name, creation time, prescription
                    // id and TAN of the single selected prescription.
                    using (EhcEPrescriptionDisplayDialog d = new EhcEPrescriptionDisplayDialog(String.Format(SR.Communication_Connector_Prescription_Read_DisplayDialog_Title, pi.HealthProfessionalName, pi.CreationDateTime, pi.PrescriptionId, pi.Tan), html))
                    {
                        d.ShowDialog(this);
                    }
                }
                else
                {
                    MessageDialog.ShowError(this, SR.Communication_Connector_Prescription_Read_Failure);
                }
            }
        }

        private void _btDelete_Click(object sender, EventArgs e)
        {
            // Delete and dispense accept one or more selected prescriptions.
            if (!CheckSelectedPrescription(false)) return;
            if (MessageDialog.YesNo(this, SR.Communication_Connector_Prescription_Delete_Ask, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // A null result means the callback never ran, and then no result message is shown;
                // the list is still reread after every yes answer.
                Boolean? success = DeletePrescription(false);
                if (success != null)
                {
                    if (success == true)
                    {
                        MessageDialog.Show(this, SR.Communication_Connector_Prescription_Delete_Success);
                    }
                    else
                    {
                        MessageDialog.Show(this, SR.Communication_Connector_Prescription_Delete_Failure);
                    }
                }

                // Rereading also clears the selection, so after deleting two of three
                // prescriptions the list shows the remaining one with nothing selected.
                _View.ReadPrescriptionInfos();
            }
        }

        private void _btDispense_Click(object sender, EventArgs e)
        {
            if (!CheckSelectedPrescription(false)) return;
            if (MessageDialog.YesNo(this, SR.Communication_Connector_Prescription_Dispense_Ask) == DialogResult.Yes)
            {
                // Dispensing goes through the same deletion path with the flag set, so the
                // connector receives DeletePrescription(ch, pi, true) for each selected
                // prescription.
                Boolean? success = DeletePrescription(true);
                if (success != null)
                {
                    if (success == true)
                    {
                        MessageDialog.Show(this, SR.Communication_Connector_Prescription_Dispense_Success);
                    }
                    else
                    {
                        MessageDialog.Show(this, SR.Communication_Connector_Prescription_Dispense_Failure);
                    }
                }

                _View.ReadPrescriptionInfos();
            }
        }
        #endregion
        /// <summary>
        /// Returns the selected prescription only when exactly one is selected, and null for none
        /// or several. Handlers call it after CheckSelectedPrescription(true), which has already
        /// ensured exactly one.
        /// </summary>
        private PrescriptionInfo GetSingleSelectedPrescription()
        {
            if (_View.SelectedPrescriptions != null && _View.SelectedPrescriptions.Count == 1)
            {
                return _View.SelectedPrescriptions[0];
            }

            return null;
        }

        /// <summary>
        /// With only_one set, zero selections and more than one selection each show their own
        /// message and return false; without it, only a null or empty selection is rejected. For
        /// example, three selected rows pass the check for delete but fail it for show.
        /// </summary>
        private Boolean CheckSelectedPrescription(Boolean only_one)
        {
            if (only_one)
            {
                if (_View.SelectedPrescriptions == null || _View.SelectedPrescriptions.Count == 0)
                {
                    MessageDialog.Show(this, SR.Communication_Connector_Prescription_Select_SinglePrescription);
                    return false;
                }

                if (_View.SelectedPrescriptions.Count == 1)
                {
                    return true;
                }

                if (_View.SelectedPrescriptions.Count > 1)
                {
                    MessageDialog.Show(this, SR.Communication_Connector_Prescription_Select_SinglePrescription_Only);
                    return false;
                }
            }
            else
            {
                if (_View.SelectedPrescriptions == null || _View.SelectedPrescriptions.Count == 0)
                {
                    MessageDialog.Show(this, SR.Communication_Connector_Prescription_Select_MultiPrescription);
                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Runs one card operation for all selected prescriptions. The result stays null when the
        /// card operation does not run the callback, and callers show no message for null.
        /// </summary>
        private Boolean? DeletePrescription(Boolean dispense)
        {
            Boolean? success = null;
            // The view's live collection is used as it stands; it is the same instance the view
            // clears and refills.
            System.Collections.ObjectModel.Collection<PrescriptionInfo> pilist = _View.SelectedPrescriptions;

            ConnectorUtil.CardOperation(AppRuntime.MainWindow, dispense ? SR.Communication_Connector_Prescription_Dispense : SR.Communication_Connector_Prescription_Delete, CardPresentCheck.Continuously, _SelectedPatient.KVK, delegate(IConnectorService cs, CardHandle ch, ContractData cd)
            {
                OperationContainer retVal = null;
                // Stops at the first prescription whose result carries an ErrorContainer: with
                // three selected and the second failing, the first stays deleted, the third is
                // never sent, and the result is false.
                foreach (PrescriptionInfo pi in pilist)
                {
                    retVal = cs.DeletePrescription(ch, pi, dispense);
                    if (retVal != null && retVal.ErrorContainer != null)
                    {
                        success = false;
                        return retVal;
                    }
                }

                // Reached only when no prescription reported an error.
                success = true;
                return retVal;
            }, CommunicationUtil.CurrentActive.GetWorkplaceSettings());

            return success;
        }

        private void _btCheckSignature_Click(object sender, EventArgs e)
        {
            // A signature check needs exactly one selected prescription.
            if (!CheckSelectedPrescription(true)) return;

            // Stays null when the callback does not run, and then no message is shown; otherwise
            // the return code of IsValidSignedPrescription picks the valid or the invalid message.
            Boolean? signature_valid = null;
            PrescriptionInfo pi = GetSingleSelectedPrescription();

            ConnectorUtil.CardOperation(AppRuntime.MainWindow, SR.Communication_Connector_Prescription_Check, CardPresentCheck.Continuously, _SelectedPatient.KVK, delegate(IConnectorService cs, CardHandle ch, ContractData cd)
            {
                OperationContainer retVal = cs.IsValidSignedPrescription(ch, pi);
                signature_valid = retVal.ReturnCode;
                return retVal;
            }, CommunicationUtil.CurrentActive.GetWorkplaceSettings());

            if (signature_valid != null)
            {
                if (signature_valid == true)
                {
                    MessageDialog.Show(this, SR.Communication_Connector_Prescription_Check_Valid);
                }
                else
                {
                    MessageDialog.ShowError(this, SR.Communication_Connector_Prescription_Check_Invalid);
                }
            }
        }

        private void _btDeleteOrphans_Click(object sender, EventArgs e)
        {
            // Orphan deletion works on the whole card and ignores the list selection.
            Int32 deletedPrescriptions = 0;
            Boolean? success = null;

            ConnectorUtil.CardOperation(AppRuntime.MainWindow, SR.Communication_Connector_Prescription_DeleteOrphans, CardPresentCheck.Continuously, _SelectedPatient.KVK, delegate(IConnectorService cs, CardHandle ch, ContractData cd)
            {
                OperationContainer retVal = cs.DeleteOrphans(ch, out deletedPrescriptions);
                // success only ever becomes true, so a non-null value means the operation ran. The
                // count from DeleteOrphans then picks the message: 2 gives the success text
                // formatted with 2, and 0 gives the text for none deleted.
                success = true;
                return retVal;
            }, CommunicationUtil.CurrentActive.GetWorkplaceSettings());

            if (success != null)
            {
                if (success.Value == true)
                {
                    if (deletedPrescriptions > 0)
                    {
                        String msg = String.Format(SR.Communication_Connector_Prescription_DeleteOrphans_Success, deletedPrescriptions);
                        MessageDialog.Show(this, msg);
                    }
                    else
                    {
                        MessageDialog.Show(this, SR.Communication_Connector_Prescription_DeleteOrphans_None);
                    }
                }

                // The list is reread only when the callback ran.
                _View.ReadPrescriptionInfos();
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
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EhcEPrescriptionListDialog));
            this._panelPrescriptionView = new System.Windows.Forms.Panel();
            this._btRefresh = new System.Windows.Forms.Button();
            this._btShow = new System.Windows.Forms.Button();
            this._btDelete = new System.Windows.Forms.Button();
            this._btDispense = new System.Windows.Forms.Button();
            this._btCheckSignature = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._btDeleteOrphans = new System.Windows.Forms.Button();
            this.ContentPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this._btDeleteOrphans);
            this.ContentPanel.Controls.Add(this.groupBox1);
            this.ContentPanel.Controls.Add(this._btCheckSignature);
            this.ContentPanel.Controls.Add(this._btDispense);
            this.ContentPanel.Controls.Add(this._btDelete);
            this.ContentPanel.Controls.Add(this._btShow);
            this.ContentPanel.Controls.Add(this._btRefresh);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // _panelPrescriptionView
            // 
            resources.ApplyResources(this._panelPrescriptionView, "_panelPrescriptionView");
            this._panelPrescriptionView.Name = "_panelPrescriptionView";
            // 
            // _btRefresh
            // 
            resources.ApplyResources(this._btRefresh, "_btRefresh");
            this._btRefresh.Name = "_btRefresh";
            this._btRefresh.UseVisualStyleBackColor = true;
            this._btRefresh.Click += new System.EventHandler(this._btRefresh_Click);
            // 
            // _btShow
            // 
            resources.ApplyResources(this._btShow, "_btShow");
            this._btShow.Name = "_btShow";
            this._btShow.UseVisualStyleBackColor = true;
            this._btShow.Click += new System.EventHandler(this._btShow_Click);
            // 
            // _btDelete
            // 
            resources.ApplyResources(this._btDelete, "_btDelete");
            this._btDelete.Name = "_btDelete";
            this._btDelete.UseVisualStyleBackColor = true;
            this._btDelete.Click += new System.EventHandler(this._btDelete_Click);
            // 
            // _btDispense
            // 
            resources.ApplyResources(this._btDispense, "_btDispense");
            this._btDispense.Name = "_btDispense";
            this._btDispense.UseVisualStyleBackColor = true;
            this._btDispense.Click += new System.EventHandler(this._btDispense_Click);
            // 
            // _btCheckSignature
            // 
            resources.ApplyResources(this._btCheckSignature, "_btCheckSignature");
            this._btCheckSignature.Name = "_btCheckSignature";
            this._btCheckSignature.Click += new System.EventHandler(this._btCheckSignature_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._panelPrescriptionView);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // _btDeleteOrphans
            // 
            resources.ApplyResources(this._btDeleteOrphans, "_btDeleteOrphans");
            this._btDeleteOrphans.Name = "_btDeleteOrphans";
            this._btDeleteOrphans.UseVisualStyleBackColor = true;
            this._btDeleteOrphans.Click += new System.EventHandler(this._btDeleteOrphans_Click);
            // 
            // EhcEPrescriptionListDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "EhcEPrescriptionListDialog";
            this.ContentPanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// Their visibility, except that of the refresh button, is set in the constructor from the
        /// available function flags.
        /// </summary>
        private Button _btDispense;
        private Button _btDelete;
        private Button _btShow;
        private Button _btRefresh;
        private Button _btCheckSignature;
        private GroupBox groupBox1;
        private Panel _panelPrescriptionView;
        private Button _btDeleteOrphans;
        #endregion
    }
}
