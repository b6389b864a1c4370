using Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender;
using System.Windows.Forms;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Dialogs
{
    partial class HighPrescriptionDialog
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HighPrescriptionDialog));
            this._gbDocData = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpReachFor = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbInterval = new System.Windows.Forms.ComboBox();
            this.tbMedicament = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbDosage = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.mandatoryFieldExtender = new Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender.MandatoryFieldExtender(this.components);
            this.ContentPanel.SuspendLayout();
            this._gbDocData.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this._gbDocData);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // CancelBtn
            // 
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            // 
            // OkBtn
            // 
            resources.ApplyResources(this.OkBtn, "OkBtn");
            // 
            // _gbDocData
            // 
            this._gbDocData.Controls.Add(this.label2);
            this._gbDocData.Controls.Add(this.dtpReachFor);
            this._gbDocData.Controls.Add(this.label1);
            this._gbDocData.Controls.Add(this.cmbInterval);
            this._gbDocData.Controls.Add(this.tbMedicament);
            this._gbDocData.Controls.Add(this.label13);
            this._gbDocData.Controls.Add(this.tbDosage);
            this._gbDocData.Controls.Add(this.label6);
            resources.ApplyResources(this._gbDocData, "_gbDocData");
            this._gbDocData.Name = "_gbDocData";
            this._gbDocData.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Name = "label2";
            // 
            // dtpReachFor
            // 
            resources.ApplyResources(this.dtpReachFor, "dtpReachFor");
            this.dtpReachFor.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpReachFor.Name = "dtpReachFor";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Name = "label1";
            // 
            // cmbInterval
            // 
            this.mandatoryFieldExtender.SetDescription(this.cmbInterval, resources.GetString("cmbInterval.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.cmbInterval, this.label1);
            this.cmbInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mandatoryFieldExtender.SetForceInput(this.cmbInterval, true);
            this.cmbInterval.FormattingEnabled = true;
            this.mandatoryFieldExtender.SetIsMandatoryField(this.cmbInterval, true);
            resources.ApplyResources(this.cmbInterval, "cmbInterval");
            this.cmbInterval.Name = "cmbInterval";
            this.mandatoryFieldExtender.SetSortIndex(this.cmbInterval, 0);
            this.cmbInterval.SelectedIndexChanged += new System.EventHandler(this.cmbInterval_SelectedIndexChanged);
            // 
            // tbMedicament
            // 
            this.mandatoryFieldExtender.SetDescription(this.tbMedicament, resources.GetString("tbMedicament.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbMedicament, null);
            this.mandatoryFieldExtender.SetForceInput(this.tbMedicament, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbMedicament, false);
            resources.ApplyResources(this.tbMedicament, "tbMedicament");
            this.tbMedicament.Name = "tbMedicament";
            this.tbMedicament.ReadOnly = true;
            this.mandatoryFieldExtender.SetSortIndex(this.tbMedicament, -1);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Name = "label13";
            // 
            // tbDosage
            // 
            this.mandatoryFieldExtender.SetDescription(this.tbDosage, resources.GetString("tbDosage.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbDosage, this.label6);
            this.mandatoryFieldExtender.SetForceInput(this.tbDosage, true);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbDosage, true);
            resources.ApplyResources(this.tbDosage, "tbDosage");
            this.tbDosage.Name = "tbDosage";
            this.mandatoryFieldExtender.SetSortIndex(this.tbDosage, 0);
            this.tbDosage.Enter += new System.EventHandler(this.tbDosage_Enter);
            this.tbDosage.Validating += new System.ComponentModel.CancelEventHandler(this.tbDosage_Validating);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Name = "label6";
            // 
            // HighPrescriptionDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Name = "HighPrescriptionDialog";
            this.ContentPanel.ResumeLayout(false);
            this._gbDocData.ResumeLayout(false);
            this._gbDocData.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox _gbDocData;
        private TextBox tbDosage;
        private Label label6;
        private MandatoryFieldExtender mandatoryFieldExtender;
        private TextBox tbMedicament;
        private Label label13;
        private Label label1;
        private ComboBox cmbInterval;
        private Label label2;
        private DateTimePicker dtpReachFor;

    }
}
