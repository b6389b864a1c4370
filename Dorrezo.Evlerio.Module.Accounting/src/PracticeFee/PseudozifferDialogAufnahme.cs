/*
 * Shows a yes/no question about a pseudo code for the current Schein and lets the user choose a
 * care provider for the patient. The patient constructor builds a CareProviderSelection for the
 * patient and the selected cost center, preselects the stored care provider and docks the
 * selection into a panel. Selection changes are written back to the user-management service. On
 * load, the message, button captions, icon and title are filled from resources. Dispose
 * unsubscribes the change handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Microsoft.Win32;

using Dorrezo.Evlerio.Module.Accounting.Properties;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Module.Accounting.PracticeFee
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    public class PseudozifferDialogAufnahme : DialogBase
    {
        /// <summary>
        /// Created only by the patient constructor, so it stays null when the parameterless
        /// constructor is used.
        /// </summary>
        CareProviderSelection _CmbCareProvider;
        long _PatientId;

        /// <summary>
        /// Das Schein Objekt wird benötigt um den Schein Typ der
        /// laufenden Behandlung anzuzeigen.
        /// </summary>
        Dorrezo.Evlerio.Beo.ScheinManagement.Schein _Schein;
        private Panel _PanelCareProvider;
        private Label _lbCareProvider;

        private Label _lbPseudozifferText;
        private PictureBox _PictureBoxQuestion;
        private Panel _PanelPictureBox;
        private Panel _PanelPseudozifferText;
        private Panel _PanelContent;
        /// <summary>
        /// Outer panel holding the label and _PanelCareProvider; differs from that field only by
        /// case.
        /// </summary>
        private Panel panelCareProvider;
        private System.ComponentModel.IContainer components = null;

        public PseudozifferDialogAufnahme()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Calls this() first so InitializeComponent has created the panels and labels used below.
        /// The Load handler formats _Schein, so the message is built only for dialogs made here.
        /// </summary>
        public PseudozifferDialogAufnahme(Patient patient, Schein schein)
            : this()
        {
            IUserManagementService userManagement = ServiceManager.GetService<IUserManagementService>();
            _CmbCareProvider = new CareProviderSelection(patient.PatientID, userManagement.GetSelectedCostCenter());
            _CmbCareProvider.SetSelectedCareProvider(userManagement.GetCareProviderNumberSelectionValue(patient.PatientID));

            _CmbCareProvider.CareProviderChanged += new EventHandler<CareProviderSelectionChangedEventArgs>(_CmbCareProvider_CareProviderChanged);
            _PatientId = patient.PatientID;
            _Schein = schein;

            _lbCareProvider.Visible = true;
            _CmbCareProvider.Visible = true;
            _CmbCareProvider.Dock = DockStyle.Fill;

            // With zero or one entry there is nothing to choose, so the selection is disabled.
            if (_CmbCareProvider.Items.Count > 1)
                _CmbCareProvider.Enabled = true;
            else
                _CmbCareProvider.Enabled = false;

            _PanelCareProvider.Controls.Add(_CmbCareProvider);
        }

        void _CmbCareProvider_CareProviderChanged(object sender, CareProviderSelectionChangedEventArgs e)
        {
            // Changes raised for any other patient id are ignored, so only this dialog's patient
            // updates the service.
            if (e.PatientId != _PatientId)
                return;

            IUserManagementService userManagement = ServiceManager.GetService<IUserManagementService>();
            userManagement.SelectedCareProvider = e.SelectedCareProvider;
        }

        protected override void OnOkButtonClick(System.ComponentModel.CancelEventArgs e)
        {
            base.OnOkButtonClick(e);
        }

        protected override void OnCancelButtonClick(EventArgs e)
        {
            base.OnCancelButtonClick(e);
        }

        private void PseudozifferDialog_Load(object sender, EventArgs e)
        {
            Dorrezo.Evlerio.Client.Services.LeistungService.ILeistungsvergabeService leistungsvergabeService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.LeistungService.ILeistungsvergabeService>();
            List<Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm.SimpleZiffer> zifferList = leistungsvergabeService.GetSimpleZiffern(this, new string[] { SR.PseudoZiffer80032 });
            // Only exactly one result with non-empty short text uses the message with the short
            // text. Zero or several results fall back to the message built from the Schein type
            // and id alone.
            if (zifferList.Count == 1 && zifferList[0].Kurztext != string.Empty)
            {
                _lbPseudozifferText.Text = string.Format(
                    SR.PseudozifferDialogAufnahmeMessagePseudoZiffer80032Ebm,
                    zifferList[0].Kurztext,
                    _Schein.ScheinType.GetDisplayText(),
                    _Schein.ScheinId.ToString());
            }
            else
            {
                _lbPseudozifferText.Text = string.Format(
                    SR.PseudozifferDialogAufnahmeMessagePseudoZiffer80032Alt,
                    _Schein.ScheinType.GetDisplayText(),
                    _Schein.ScheinId.ToString());
            }

            ((Button)AcceptButton).Text = SR.LannetorButtonYes;
            ((Button)CancelButton).Text = SR.LannetorButtonNo;

            // Uses the system question icon to match the yes/no question.
            _PictureBoxQuestion.Image = System.Drawing.SystemIcons.Question.ToBitmap();

            Text = SR.LannetorTitleQuestion;
        }

        protected override void Dispose(bool disposing)
        {
            // The null check covers dialogs built without a patient. A new delegate for the same
            // method and target removes the earlier subscription.
            if (_CmbCareProvider != null)
                _CmbCareProvider.CareProviderChanged -= new EventHandler<CareProviderSelectionChangedEventArgs>(_CmbCareProvider_CareProviderChanged);

            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout only; the care provider selection is added to _PanelCareProvider later
        /// by the patient constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PseudozifferDialogAufnahme));
            this._PanelCareProvider = new System.Windows.Forms.Panel();
            this._lbCareProvider = new System.Windows.Forms.Label();
            this._lbPseudozifferText = new System.Windows.Forms.Label();
            this._PictureBoxQuestion = new System.Windows.Forms.PictureBox();
            this._PanelPseudozifferText = new System.Windows.Forms.Panel();
            this._PanelPictureBox = new System.Windows.Forms.Panel();
            this.panelCareProvider = new System.Windows.Forms.Panel();
            this._PanelContent = new System.Windows.Forms.Panel();
            this.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._PictureBoxQuestion)).BeginInit();
            this._PanelPseudozifferText.SuspendLayout();
            this._PanelPictureBox.SuspendLayout();
            this.panelCareProvider.SuspendLayout();
            this._PanelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this._PanelContent);
            this.ContentPanel.Controls.Add(this.panelCareProvider);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // _PanelCareProvider
            // 
            resources.ApplyResources(this._PanelCareProvider, "_PanelCareProvider");
            this._PanelCareProvider.Name = "_PanelCareProvider";
            // 
            // _lbCareProvider
            // 
            resources.ApplyResources(this._lbCareProvider, "_lbCareProvider");
            this._lbCareProvider.Name = "_lbCareProvider";
            // 
            // _lbPseudozifferText
            // 
            resources.ApplyResources(this._lbPseudozifferText, "_lbPseudozifferText");
            this._lbPseudozifferText.Name = "_lbPseudozifferText";
            // 
            // _PictureBoxQuestion
            // 
            this._PictureBoxQuestion.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this._PictureBoxQuestion, "_PictureBoxQuestion");
            this._PictureBoxQuestion.Name = "_PictureBoxQuestion";
            this._PictureBoxQuestion.TabStop = false;
            // 
            // _PanelPseudozifferText
            // 
            this._PanelPseudozifferText.Controls.Add(this._lbPseudozifferText);
            resources.ApplyResources(this._PanelPseudozifferText, "_PanelPseudozifferText");
            this._PanelPseudozifferText.Name = "_PanelPseudozifferText";
            // 
            // _PanelPictureBox
            // 
            this._PanelPictureBox.Controls.Add(this._PictureBoxQuestion);
            resources.ApplyResources(this._PanelPictureBox, "_PanelPictureBox");
            this._PanelPictureBox.Name = "_PanelPictureBox";
            // 
            // panelCareProvider
            // 
            this.panelCareProvider.Controls.Add(this._lbCareProvider);
            this.panelCareProvider.Controls.Add(this._PanelCareProvider);
            resources.ApplyResources(this.panelCareProvider, "panelCareProvider");
            this.panelCareProvider.Name = "panelCareProvider";
            // 
            // _PanelContent
            // 
            this._PanelContent.Controls.Add(this._PanelPictureBox);
            this._PanelContent.Controls.Add(this._PanelPseudozifferText);
            resources.ApplyResources(this._PanelContent, "_PanelContent");
            this._PanelContent.Name = "_PanelContent";
            // 
            // PseudozifferDialogAufnahme
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PseudozifferDialogAufnahme";
            this.Load += new System.EventHandler(this.PseudozifferDialog_Load);
            this.ContentPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._PictureBoxQuestion)).EndInit();
            this._PanelPseudozifferText.ResumeLayout(false);
            this._PanelPictureBox.ResumeLayout(false);
            this._PanelPictureBox.PerformLayout();
            this.panelCareProvider.ResumeLayout(false);
            this.panelCareProvider.PerformLayout();
            this._PanelContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
