/*
 * Lets the user choose, for one given patient, between a recall and a patient flag as the kind of
 * additional information to work with. The constructor builds the designer controls, checks the
 * patient, puts the patient's name and birth date into the label and preselects the recall option.
 * After the dialog closes, callers read the choice through Recall or PatientFlag.
 */
using Dorrezo.Evlerio.Beo.PatientManagement;
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Dialogs;
using System.Drawing;
using Dorrezo.Evlerio.Client;
using System.ComponentModel;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using Dorrezo.Common;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.Patient.AdditionalPatientInformations.Dialogs
{
    [ToolboxItem(false)]
    public class AdditionalPatientInfoSelectionDialog : DialogBase
    {
        #region Controls
        private Label lblPatientName;
        private RadioButton rbRecall;
        private RadioButton rbPatientFlag;
        #endregion
        #region Properties
        /// <summary>
        /// Recall angezeigt?
        /// </summary>
        public bool Recall
        {
            // Both radio buttons sit in ContentPanel, so Windows Forms keeps at most one of them
            // checked. Because rbRecall is preselected, this stays true unless the user picks the
            // patient flag option.
            get { return rbRecall.Checked; }
        }
        /// <summary>
        /// Patient Flag angezeigt?
        /// </summary>
        public bool PatientFlag
        {
            // This is the counterpart of Recall: it is true only after the user switches to the
            // patient flag option.
            get { return rbPatientFlag.Checked; }
        }
        #endregion
        #region Constructor

        public AdditionalPatientInfoSelectionDialog(Beo.Analyses.SmartObjects.Patient patient)
        {
            // This must run before InitializeForm, because InitializeForm writes to lblPatientName
            // and rbRecall, which are only created here.
            InitializeComponent();
            Guard.ArgumentNotNull(patient, "Patient muss gefüllt sein");
            InitializeForm(patient);
        }


        #endregion Constructor

        #region Methods
        private void InitializeForm(Beo.Analyses.SmartObjects.Patient patient)
        {
            // The label is cleared first, so the designer text "Patient" never shows when no name
            // is set.
            lblPatientName.Text = String.Empty;
            if (patient != null)
                lblPatientName.Text = patient.FullNameBirthDate;
            // Preselecting recall means the dialog never opens with neither option checked.
            rbRecall.Checked = true;
        }

        private IContainer components = null;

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
            this.lblPatientName = new System.Windows.Forms.Label();
            this.rbRecall = new System.Windows.Forms.RadioButton();
            this.rbPatientFlag = new System.Windows.Forms.RadioButton();
            this.ContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.rbPatientFlag);
            this.ContentPanel.Controls.Add(this.rbRecall);
            this.ContentPanel.Controls.Add(this.lblPatientName);
            this.ContentPanel.Size = new System.Drawing.Size(228, 100);
            // 
            // btnPanel
            // 
            this.BtnPanel.Location = new System.Drawing.Point(0, 0);
            this.BtnPanel.Size = new System.Drawing.Size(140, 36);
            // 
            // lblPatientName
            // 
            this.lblPatientName.AutoSize = true;
            this.lblPatientName.ForeColor = System.Drawing.Color.Blue;
            this.lblPatientName.Location = new System.Drawing.Point(4, 4);
            this.lblPatientName.Name = "lblPatientName";
            this.lblPatientName.Size = new System.Drawing.Size(40, 13);
            this.lblPatientName.TabIndex = 0;
            this.lblPatientName.Text = "Patient";
            // 
            // rbRecall
            // 
            this.rbRecall.AutoSize = true;
            this.rbRecall.Location = new System.Drawing.Point(7, 28);
            this.rbRecall.Name = "rbRecall";
            this.rbRecall.Size = new System.Drawing.Size(94, 17);
            this.rbRecall.TabIndex = 1;
            this.rbRecall.TabStop = true;
            this.rbRecall.Text = "Wiedervorlage";
            this.rbRecall.UseVisualStyleBackColor = true;
            // 
            // rbPatientFlag
            // 
            this.rbPatientFlag.AutoSize = true;
            this.rbPatientFlag.Location = new System.Drawing.Point(7, 51);
            this.rbPatientFlag.Name = "rbPatientFlag";
            this.rbPatientFlag.Size = new System.Drawing.Size(58, 17);
            this.rbPatientFlag.TabIndex = 2;
            this.rbPatientFlag.TabStop = true;
            this.rbPatientFlag.Text = "Merker";
            this.rbPatientFlag.UseVisualStyleBackColor = true;
            // 
            // AdditionalPatientInfoSelectionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(252, 148);
            this.Name = "AdditionalPatientInfoSelectionDialog";
            this.Text = "Zusätzliche Patienteninformation";
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
