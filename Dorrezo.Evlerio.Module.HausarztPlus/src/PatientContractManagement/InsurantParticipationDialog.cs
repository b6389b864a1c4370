/*
 * Lets the user bill a list of service IDs for one cost center and care provider, either printed
 * or sent electronically. The constructor looks up the provider's participation in the named
 * contract valid today and focuses the button that matches its default dispatch type. It then
 * disables the button that contradicts the dispatch type passed in. Each send button hands the
 * stored values to IHausarztPlusService.ProcessAccount with its own fixed dispatch type and then
 * sets DialogResult to OK. Cancel only sets DialogResult to Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Infragistics.Win.Misc;

namespace Dorrezo.Evlerio.Module.HausarztPlus.PatientContractManagement
{
    /// <summary>
    /// Dialog zur Auswahl der Versandart (Drucken oder elektronisch senden) für die Abrechnung
    /// der ausgewählten Leistungen.
    /// </summary>
    public class InsurantParticipationDialog : Form
    {
        #region Properties

        private IHausarztPlusService _HaService;
        private long _CostCenterId;
        private long _CareProviderId;
        /// <summary>
        /// Handed on as given to ProcessAccount; the dialog neither reads nor changes it.
        /// </summary>
        private List<long> _LeistungsIds;
        /// <summary>
        /// Decides only which button stays enabled. It does not change the dispatch type that each
        /// button sends.
        /// </summary>
        private DispatchType _DispatchType;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label _lbAddress;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button _btPrint;
        private System.Windows.Forms.Button _btSendElectronically;
        private Infragistics.Win.Misc.UltraButton _ubCancel;

        #endregion

        #region Construction

        /// <summary>
        /// Erstellt eine neue Instanz der InsurantParticipationDialog-Klasse
        /// </summary>        
        public InsurantParticipationDialog(IHausarztPlusService hausarztService, 
                                           long costCenterId, 
                                           long careProviderId,
                                           string identifyingContractName,
                                           List<long> leistungsIds,
                                           DispatchType dispatchType)
        {
            InitializeComponent();
            this._HaService = hausarztService;
            this._CostCenterId = costCenterId;
            this._CareProviderId = careProviderId;
            this._LeistungsIds = leistungsIds;
            this._DispatchType = dispatchType;

            // The participation valid today for this contract and cost center decides the initial
            // focus; when there is none, the Print button is focused.
            CareProvider careProvider = CareProvider.FindByID(careProviderId);
            CareProviderParticipation participation = careProvider.getCareProviderParticipation(
                identifyingContractName, 
                costCenterId, 
                DateTime.Today);

            // Only the focus depends on the participation's default. Which buttons are enabled is
            // decided afterwards, from _DispatchType alone.
            if (participation != null && participation.DefaultDispatchType == DispatchType.Online)
            {
                _btSendElectronically.Select();
            }
            else
            {
                _btPrint.Select();
            }
            this.SyncronizeButton();
        }       

        #endregion

        #region Private Methods
        private void SyncronizeButton()
        {
            // Both buttons are re-enabled first so that the switch alone decides what is turned
            // off. Online disables Print, Offline disables electronic sending, and any other value
            // leaves both enabled.
            this._btPrint.Enabled = true;
            this._btSendElectronically.Enabled = true;

            switch (_DispatchType)
            {
                case DispatchType.Online:
                    this._btPrint.Enabled = false;
                    break;
                case DispatchType.Offline:
                    this._btSendElectronically.Enabled = false;
                    break;
            }
        }

        private void PrintImmediately()
        {            
            // Always sends with DispatchType.Offline and passes this dialog as the last argument.
            // There is no catch on this path, so an exception leaves the click handler before
            // DialogResult is set.
            this._HaService.ProcessAccount(this._CostCenterId, 
                                           this._CareProviderId,
                                           this._LeistungsIds, 
                                           DispatchType.Offline,
                                           false, 
                                           Dorrezo.Evlerio.Beo.HausarztPlus.AccountingType.Accounting,
                                           this);                                           
        }

        private void SendElectronically()
        {            
            // Errors on the electronic path are shown over the application's main window, with the
            // accounting error prefix before the exception message. The click handler then still
            // goes on to set DialogResult to OK.
            try
            {
                this._HaService.ProcessAccount(this._CostCenterId,
                                               this._CareProviderId,
                                               this._LeistungsIds,
                                               DispatchType.Online,
                                               false,
                                               Dorrezo.Evlerio.Beo.HausarztPlus.AccountingType.Accounting,
                                               this);
            }
            catch (Exception ex)
            {
                Dorrezo.Evlerio.Client.UI.MessageDialog.ShowError(
                    AppRuntime.MainWindow,
                    string.Format("{0}{1}", SR.Accounting_Error_Prefix, ex.Message));
            }
        }
        #endregion

        #region Private Event Handler

        private void _btPrint_Click(object sender, EventArgs e)
        {
            PrintImmediately();
            // When the form is shown with ShowDialog, setting DialogResult closes it, which
            // happens only after the accounting call has returned.
            DialogResult = DialogResult.OK;
        }

        private void _btSendElectronically_Click(object sender, EventArgs e)
        {            
            SendElectronically();
            DialogResult = DialogResult.OK;
        }

        private void _ubCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Ermöglicht den Zugriff auf die Teilnehmeradresse.
        /// </summary>
        private string Address
        {
            set { _lbAddress.Text = value; }
        }
        #endregion

        #region Designer

        /// <summary>
        /// Gibt die verwendeten Ressourcen frei.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen freigegeben werden sollen.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the three button Click handlers. The form gets a fixed border without minimize or
        /// maximize boxes, icon or taskbar entry.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsurantParticipationDialog));
            this.label1 = new System.Windows.Forms.Label();
            this._lbAddress = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this._btPrint = new System.Windows.Forms.Button();
            this._btSendElectronically = new System.Windows.Forms.Button();
            this._ubCancel = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _lbAddress
            // 
            this._lbAddress.AutoEllipsis = true;
            resources.ApplyResources(this._lbAddress, "_lbAddress");
            this._lbAddress.Name = "_lbAddress";
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // _btPrint
            // 
            resources.ApplyResources(this._btPrint, "_btPrint");
            this._btPrint.Name = "_btPrint";
            this._btPrint.UseVisualStyleBackColor = true;
            this._btPrint.Click += new System.EventHandler(this._btPrint_Click);
            // 
            // _btSendElectronically
            // 
            resources.ApplyResources(this._btSendElectronically, "_btSendElectronically");
            this._btSendElectronically.Name = "_btSendElectronically";
            this._btSendElectronically.UseVisualStyleBackColor = true;
            this._btSendElectronically.Click += new System.EventHandler(this._btSendElectronically_Click);
            // 
            // _ubCancel
            // 
            resources.ApplyResources(this._ubCancel, "_ubCancel");
            this._ubCancel.Name = "_ubCancel";
            this._ubCancel.Click += new System.EventHandler(this._ubCancel_Click);
            // 
            // InsurantParticipationDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this._ubCancel);
            this.Controls.Add(this._btSendElectronically);
            this.Controls.Add(this._btPrint);
            this.Controls.Add(this.label4);
            this.Controls.Add(this._lbAddress);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InsurantParticipationDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
