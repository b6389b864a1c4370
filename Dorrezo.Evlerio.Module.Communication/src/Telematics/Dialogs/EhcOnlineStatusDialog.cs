/*
 * Shows a patient's insurance data as returned by ReadInsurantData: the validity end, the charge
 * liability and the insurant status, plus a line telling whether the card is current. ReadData
 * runs one card operation that first reads the contract data. Only if that raised no error does it
 * go on to read the insurant data and the up-to-date flag, storing all results in fields.
 * ReadOnlineStatus then copies those fields into the read-only controls. The constructor calls it
 * once and disposes the dialog when the read fails.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Communication;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Services.Legacy.Contract.Communication;
using Dorrezo.Communication.Data;



namespace Dorrezo.Evlerio.Module.Communication.Telematics.Dialogs
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    public class EhcOnlineStatusDialog : DialogBase
    {
        private InsurantStatus _InsurantStatus;
        private ContractData _ContractData;
        /// <summary>
        /// Starts as false rather than null; ReadData replaces it with the flag from
        /// ReadInsurantData.
        /// </summary>
        private Nullable<bool> _IsUpToDate = new Nullable<bool>(false);
        private Patient _Patient;

        public EhcOnlineStatusDialog(Patient patient)
        {
            this.InitializeComponent();

            this.CancelButtonVisible = false;
            _Patient = patient;

            // On a failed read the dialog disposes itself, and the caller receives a disposed
            // instance.
            if (!ReadOnlineStatus())
            {
                this.Dispose();
                return;
            }
        }

        /// <summary>
        /// Nothing on screen changes when ReadData reports failure; on success the fields from that
        /// read are shown.
        /// </summary>
        public bool ReadOnlineStatus()
        {
            bool success = ReadData();

            if (success)
            {
                // The three properties are looked up by key and passed through Convert.ToString,
                // so a null property value shows as an empty field.
                if (_InsurantStatus != null)
                {
                    _tbOnlineCardValid.Text = Convert.ToString(_InsurantStatus.GetProperty(InsurancePropertyDE.BisDatumDerGueltigkeit));
                    _tbOnlineChargable.Text = Convert.ToString(_InsurantStatus.GetProperty(InsurancePropertyDE.Gebuehrenpflichtig));
                    _tbOnlineInsurantStatus.Text = Convert.ToString(_InsurantStatus.GetProperty(InsurancePropertyDE.Versichertenstatus));
                }

                // Three states: null shows a yellow notice that data for the check is missing,
                // false says the card is no longer current, and true says it is current, both in
                // black.
                if (_IsUpToDate == null)
                {
                    _lblCardUpToDate.Text = "Für die Zustandsermittlung fehlen benötigte Daten.";
                    _lblCardUpToDate.Appearance.ForeColor = System.Drawing.Color.Yellow;
                }
                else if (_IsUpToDate == false)
                {
                    _lblCardUpToDate.Text = "Ihre Karte ist nicht mehr aktuell.";
                    _lblCardUpToDate.Appearance.ForeColor = System.Drawing.Color.Black;
                }
                else if (_IsUpToDate == true)
                {
                    _lblCardUpToDate.Text = "Karte ist aktuell.";
                    _lblCardUpToDate.Appearance.ForeColor = System.Drawing.Color.Black;
                }
            }

            return success;
        }

        private bool ReadData()
        {
            bool success = false;

            // Uses CardPresentCheck.Once and, unlike the prescription operations, passes no KVK.
            ConnectorUtil.CardOperation(AppRuntime.MainWindow, SR.Communication_Connector_ReadContractData, CardPresentCheck.Once, delegate(IConnectorService cs, CardHandle ch, ContractData cd)
            {
                OperationContainer retVal = cs.ReadContractData(ch.Workplace, out _ContractData);
                success = retVal.ReturnCode;
                // An error from the contract read ends the callback early; the insurant data and
                // the up-to-date flag then keep their previous values, and success is the contract
                // read's return code.
                if (retVal.ErrorContainer != null)
                {
                    return retVal;
                }

                Boolean isUpToDate;

                retVal = cs.ReadInsurantData(ch.Workplace, out _InsurantStatus, out isUpToDate);
                // Wrapped from a plain bool, so after this step the flag is never null.
                _IsUpToDate = new Nullable<Boolean>(isUpToDate);
                success = retVal.ReturnCode;
                return retVal;
            }, CommunicationUtil.CurrentActive.GetWorkplaceSettings());


            // Stays false if the card operation never ran the callback.
            return success;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EhcOnlineStatusDialog));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._lblCardUpToDate = new Infragistics.Win.Misc.UltraLabel();
            this._tbOnlineCardValid = new System.Windows.Forms.MaskedTextBox();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this._tbOnlineInsurantStatus = new System.Windows.Forms.TextBox();
            this._tbOnlineChargable = new System.Windows.Forms.TextBox();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ContentPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._lblCardUpToDate);
            this.groupBox1.Controls.Add(this._tbOnlineCardValid);
            this.groupBox1.Controls.Add(this.ultraLabel7);
            this.groupBox1.Controls.Add(this._tbOnlineInsurantStatus);
            this.groupBox1.Controls.Add(this._tbOnlineChargable);
            this.groupBox1.Controls.Add(this.ultraLabel6);
            this.groupBox1.Controls.Add(this.ultraLabel8);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // _lblCardUpToDate
            // 
            resources.ApplyResources(this._lblCardUpToDate, "_lblCardUpToDate");
            this._lblCardUpToDate.Name = "_lblCardUpToDate";
            // 
            // _tbOnlineCardValid
            // 
            resources.ApplyResources(this._tbOnlineCardValid, "_tbOnlineCardValid");
            this._tbOnlineCardValid.Name = "_tbOnlineCardValid";
            this._tbOnlineCardValid.ReadOnly = true;
            this._tbOnlineCardValid.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // ultraLabel7
            // 
            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.Name = "ultraLabel7";
            // 
            // _tbOnlineInsurantStatus
            // 
            resources.ApplyResources(this._tbOnlineInsurantStatus, "_tbOnlineInsurantStatus");
            this._tbOnlineInsurantStatus.Name = "_tbOnlineInsurantStatus";
            this._tbOnlineInsurantStatus.ReadOnly = true;
            // 
            // _tbOnlineChargable
            // 
            resources.ApplyResources(this._tbOnlineChargable, "_tbOnlineChargable");
            this._tbOnlineChargable.Name = "_tbOnlineChargable";
            this._tbOnlineChargable.ReadOnly = true;
            // 
            // ultraLabel6
            // 
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";
            // 
            // ultraLabel8
            // 
            resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
            this.ultraLabel8.Name = "ultraLabel8";
            // 
            // EhcOnlineStatusDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "EhcOnlineStatusDialog";
            this.ContentPanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.MaskedTextBox _tbOnlineCardValid;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private System.Windows.Forms.TextBox _tbOnlineInsurantStatus;
        private System.Windows.Forms.TextBox _tbOnlineChargable;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel _lblCardUpToDate;
        #endregion
    }
}
