namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Dialogs
{
    partial class SelectRemediesNewDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectRemediesNewDialog));
            this._gbDocData = new System.Windows.Forms.GroupBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.lvVorrangig = new Infragistics.Win.UltraWinListView.UltraListView();
            this.label8 = new System.Windows.Forms.Label();
            this.cbStandardHMKombi = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lvErgaenzend = new Infragistics.Win.UltraWinListView.UltraListView();
            this.label1 = new System.Windows.Forms.Label();
            this.cbHeilmittelpreise = new System.Windows.Forms.CheckBox();
            this.lblHMEQuantity = new System.Windows.Forms.Label();
            this.lblHM3Quantity = new System.Windows.Forms.Label();
            this.lblHM2Quantity = new System.Windows.Forms.Label();
            this.tbHMEQuantity = new System.Windows.Forms.TextBox();
            this.lblHME = new System.Windows.Forms.Label();
            this.tbHM3Quantity = new System.Windows.Forms.TextBox();
            this.tbHM2Quantity = new System.Windows.Forms.TextBox();
            this.mandatoryFieldExtender = new Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender.MandatoryFieldExtender(this.components);
            this.tbHM1 = new System.Windows.Forms.TextBox();
            this.tbHM1Quantity = new System.Windows.Forms.TextBox();
            this.tbHM2 = new System.Windows.Forms.TextBox();
            this.tbHM3 = new System.Windows.Forms.TextBox();
            this.tbHME = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblHM1Quantity = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.ContentPanel.SuspendLayout();
            this._gbDocData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvVorrangig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvErgaenzend)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this._gbDocData);
            this.ContentPanel.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // _gbDocData
            // 
            this._gbDocData.Controls.Add(this.btnApply);
            this._gbDocData.Controls.Add(this.lvVorrangig);
            this._gbDocData.Controls.Add(this.label8);
            this._gbDocData.Controls.Add(this.cbStandardHMKombi);
            this._gbDocData.Controls.Add(this.label2);
            this._gbDocData.Controls.Add(this.lvErgaenzend);
            this._gbDocData.Controls.Add(this.label1);
            this._gbDocData.Controls.Add(this.cbHeilmittelpreise);
            resources.ApplyResources(this._gbDocData, "_gbDocData");
            this._gbDocData.Name = "_gbDocData";
            this._gbDocData.TabStop = false;
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Image = SR.Accept_16;
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // lvVorrangig
            // 
            resources.ApplyResources(this.lvVorrangig, "lvVorrangig");
            this.lvVorrangig.Name = "lvVorrangig";
            this.lvVorrangig.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lvVorrangig.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
            this.lvVorrangig.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lvVorrangig.ViewSettingsDetails.ColumnAutoSizeMode = ((Infragistics.Win.UltraWinListView.ColumnAutoSizeMode)((Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.Header | Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.VisibleItems)));
            this.lvVorrangig.ViewSettingsDetails.ImageSize = new System.Drawing.Size(0, 0);
            this.lvVorrangig.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.lvVorrangig_ItemCheckStateChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // cbStandardHMKombi
            // 
            resources.ApplyResources(this.cbStandardHMKombi, "cbStandardHMKombi");
            this.cbStandardHMKombi.Name = "cbStandardHMKombi";
            this.cbStandardHMKombi.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Name = "label2";
            // 
            // lvErgaenzend
            // 
            resources.ApplyResources(this.lvErgaenzend, "lvErgaenzend");
            this.lvErgaenzend.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lvErgaenzend.Name = "lvErgaenzend";
            this.lvErgaenzend.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lvErgaenzend.ViewSettingsDetails.AllowColumnMoving = false;
            this.lvErgaenzend.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lvErgaenzend.ViewSettingsDetails.ColumnAutoSizeMode = ((Infragistics.Win.UltraWinListView.ColumnAutoSizeMode)((Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.Header | Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.AllItems)));
            this.lvErgaenzend.ViewSettingsDetails.ImageSize = new System.Drawing.Size(0, 0);
            this.lvErgaenzend.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.lvErgaenzend_ItemCheckStateChanged);
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cbHeilmittelpreise
            // 
            resources.ApplyResources(this.cbHeilmittelpreise, "cbHeilmittelpreise");
            this.cbHeilmittelpreise.Checked = true;
            this.cbHeilmittelpreise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbHeilmittelpreise.Name = "cbHeilmittelpreise";
            this.cbHeilmittelpreise.UseVisualStyleBackColor = true;
            this.cbHeilmittelpreise.CheckedChanged += new System.EventHandler(this.cbHeilmittelpreise_CheckedChanged);
            // 
            // lblHMEQuantity
            // 
            resources.ApplyResources(this.lblHMEQuantity, "lblHMEQuantity");
            this.lblHMEQuantity.Name = "lblHMEQuantity";
            // 
            // lblHM3Quantity
            // 
            resources.ApplyResources(this.lblHM3Quantity, "lblHM3Quantity");
            this.lblHM3Quantity.Name = "lblHM3Quantity";
            // 
            // lblHM2Quantity
            // 
            resources.ApplyResources(this.lblHM2Quantity, "lblHM2Quantity");
            this.lblHM2Quantity.Name = "lblHM2Quantity";
            // 
            // tbHMEQuantity
            // 
            resources.ApplyResources(this.tbHMEQuantity, "tbHMEQuantity");
            this.mandatoryFieldExtender.SetDescription(this.tbHMEQuantity, resources.GetString("tbHMEQuantity.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbHMEQuantity, null);
            this.mandatoryFieldExtender.SetForceInput(this.tbHMEQuantity, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbHMEQuantity, false);
            this.tbHMEQuantity.Name = "tbHMEQuantity";
            this.mandatoryFieldExtender.SetSortIndex(this.tbHMEQuantity, -1);
            this.tbHMEQuantity.TextChanged += new System.EventHandler(this.tbHMQuantity_TextChanged);
            // 
            // lblHME
            // 
            resources.ApplyResources(this.lblHME, "lblHME");
            this.lblHME.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHME.Name = "lblHME";
            // 
            // tbHM3Quantity
            // 
            resources.ApplyResources(this.tbHM3Quantity, "tbHM3Quantity");
            this.mandatoryFieldExtender.SetDescription(this.tbHM3Quantity, resources.GetString("tbHM3Quantity.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbHM3Quantity, null);
            this.mandatoryFieldExtender.SetForceInput(this.tbHM3Quantity, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbHM3Quantity, false);
            this.tbHM3Quantity.Name = "tbHM3Quantity";
            this.mandatoryFieldExtender.SetSortIndex(this.tbHM3Quantity, -1);
            this.tbHM3Quantity.TextChanged += new System.EventHandler(this.tbHMQuantity_TextChanged);
            // 
            // tbHM2Quantity
            // 
            resources.ApplyResources(this.tbHM2Quantity, "tbHM2Quantity");
            this.mandatoryFieldExtender.SetDescription(this.tbHM2Quantity, resources.GetString("tbHM2Quantity.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbHM2Quantity, null);
            this.mandatoryFieldExtender.SetForceInput(this.tbHM2Quantity, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbHM2Quantity, false);
            this.tbHM2Quantity.Name = "tbHM2Quantity";
            this.mandatoryFieldExtender.SetSortIndex(this.tbHM2Quantity, -1);
            this.tbHM2Quantity.TextChanged += new System.EventHandler(this.tbHMQuantity_TextChanged);
            // 
            // tbHM1
            // 
            resources.ApplyResources(this.tbHM1, "tbHM1");
            this.mandatoryFieldExtender.SetDescription(this.tbHM1, resources.GetString("tbHM1.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbHM1, null);
            this.mandatoryFieldExtender.SetForceInput(this.tbHM1, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbHM1, false);
            this.tbHM1.Name = "tbHM1";
            this.mandatoryFieldExtender.SetSortIndex(this.tbHM1, -1);
            // 
            // tbHM1Quantity
            // 
            resources.ApplyResources(this.tbHM1Quantity, "tbHM1Quantity");
            this.mandatoryFieldExtender.SetDescription(this.tbHM1Quantity, resources.GetString("tbHM1Quantity.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbHM1Quantity, null);
            this.mandatoryFieldExtender.SetForceInput(this.tbHM1Quantity, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbHM1Quantity, false);
            this.tbHM1Quantity.Name = "tbHM1Quantity";
            this.mandatoryFieldExtender.SetSortIndex(this.tbHM1Quantity, -1);
            this.tbHM1Quantity.TextChanged += new System.EventHandler(this.tbHMQuantity_TextChanged);
            // 
            // tbHM2
            // 
            resources.ApplyResources(this.tbHM2, "tbHM2");
            this.mandatoryFieldExtender.SetDescription(this.tbHM2, resources.GetString("tbHM2.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbHM2, null);
            this.mandatoryFieldExtender.SetForceInput(this.tbHM2, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbHM2, false);
            this.tbHM2.Name = "tbHM2";
            this.mandatoryFieldExtender.SetSortIndex(this.tbHM2, -1);
            // 
            // tbHM3
            // 
            resources.ApplyResources(this.tbHM3, "tbHM3");
            this.mandatoryFieldExtender.SetDescription(this.tbHM3, resources.GetString("tbHM3.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbHM3, null);
            this.mandatoryFieldExtender.SetForceInput(this.tbHM3, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbHM3, false);
            this.tbHM3.Name = "tbHM3";
            this.mandatoryFieldExtender.SetSortIndex(this.tbHM3, -1);
            // 
            // tbHME
            // 
            resources.ApplyResources(this.tbHME, "tbHME");
            this.mandatoryFieldExtender.SetDescription(this.tbHME, resources.GetString("tbHME.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbHME, null);
            this.mandatoryFieldExtender.SetForceInput(this.tbHME, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbHME, false);
            this.tbHME.Name = "tbHME";
            this.mandatoryFieldExtender.SetSortIndex(this.tbHME, -1);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbHME);
            this.groupBox1.Controls.Add(this.tbHM3);
            this.groupBox1.Controls.Add(this.tbHM2);
            this.groupBox1.Controls.Add(this.lblHM1Quantity);
            this.groupBox1.Controls.Add(this.tbHM1Quantity);
            this.groupBox1.Controls.Add(this.tbHM1);
            this.groupBox1.Controls.Add(this.lblHMEQuantity);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.tbHMEQuantity);
            this.groupBox1.Controls.Add(this.lblHME);
            this.groupBox1.Controls.Add(this.tbHM3Quantity);
            this.groupBox1.Controls.Add(this.tbHM2Quantity);
            this.groupBox1.Controls.Add(this.lblHM3Quantity);
            this.groupBox1.Controls.Add(this.lblHM2Quantity);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblHM1Quantity
            // 
            resources.ApplyResources(this.lblHM1Quantity, "lblHM1Quantity");
            this.lblHM1Quantity.Name = "lblHM1Quantity";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Name = "label13";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // SelectRemediesNewDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SelectRemediesNewDialog";
            this.ContentPanel.ResumeLayout(false);
            this._gbDocData.ResumeLayout(false);
            this._gbDocData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvVorrangig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvErgaenzend)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox _gbDocData;
        private Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender.MandatoryFieldExtender mandatoryFieldExtender;
        private System.Windows.Forms.TextBox tbHMEQuantity;
        private System.Windows.Forms.Label lblHME;
        private System.Windows.Forms.TextBox tbHM3Quantity;
        private System.Windows.Forms.TextBox tbHM2Quantity;
        private System.Windows.Forms.Label lblHMEQuantity;
        private System.Windows.Forms.Label lblHM3Quantity;
        private System.Windows.Forms.Label lblHM2Quantity;
        private System.Windows.Forms.CheckBox cbHeilmittelpreise;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinListView.UltraListView lvErgaenzend;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tbHME;
        private System.Windows.Forms.TextBox tbHM3;
        private System.Windows.Forms.TextBox tbHM2;
        private System.Windows.Forms.Label lblHM1Quantity;
        private System.Windows.Forms.TextBox tbHM1Quantity;
        private System.Windows.Forms.TextBox tbHM1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox cbStandardHMKombi;
        private System.Windows.Forms.Label label8;
        private Infragistics.Win.UltraWinListView.UltraListView lvVorrangig;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
