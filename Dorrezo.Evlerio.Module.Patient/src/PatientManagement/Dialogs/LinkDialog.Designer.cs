namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
    partial class LinkDialog
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label _lbDetailValue;
        private System.Windows.Forms.TextBox _tbLinkValue;
        private System.Windows.Forms.Label _lbLinkType;
        private System.Windows.Forms.ComboBox _cbTypes;
        private Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender.MandatoryFieldExtender mandatoryFieldExtender;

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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinkDialog));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._lbDetailValue = new System.Windows.Forms.Label();
            this._tbLinkValue = new System.Windows.Forms.TextBox();
            this._lbLinkType = new System.Windows.Forms.Label();
            this._cbTypes = new System.Windows.Forms.ComboBox();
            this.mandatoryFieldExtender = new Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender.MandatoryFieldExtender(this.components);
            this.ContentPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._lbDetailValue);
            this.groupBox1.Controls.Add(this._tbLinkValue);
            this.groupBox1.Controls.Add(this._lbLinkType);
            this.groupBox1.Controls.Add(this._cbTypes);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // _lbDetailValue
            // 
            resources.ApplyResources(this._lbDetailValue, "_lbDetailValue");
            this._lbDetailValue.ForeColor = System.Drawing.Color.Red;
            this._lbDetailValue.Name = "_lbDetailValue";
            // 
            // _tbLinkValue
            // 
            this.mandatoryFieldExtender.SetDescription(this._tbLinkValue, resources.GetString("_tbLinkValue.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this._tbLinkValue, this._lbDetailValue);
            this.mandatoryFieldExtender.SetForceInput(this._tbLinkValue, true);
            this.mandatoryFieldExtender.SetIsMandatoryField(this._tbLinkValue, true);
            resources.ApplyResources(this._tbLinkValue, "_tbLinkValue");
            this._tbLinkValue.Name = "_tbLinkValue";
            this.mandatoryFieldExtender.SetSortIndex(this._tbLinkValue, 0);
            // 
            // _lbLinkType
            // 
            resources.ApplyResources(this._lbLinkType, "_lbLinkType");
            this._lbLinkType.Name = "_lbLinkType";
            // 
            // _cbTypes
            // 
            this.mandatoryFieldExtender.SetDescription(this._cbTypes, null);
            this.mandatoryFieldExtender.SetDescriptionControl(this._cbTypes, null);
            this._cbTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mandatoryFieldExtender.SetForceInput(this._cbTypes, false);
            this._cbTypes.FormattingEnabled = true;
            this.mandatoryFieldExtender.SetIsMandatoryField(this._cbTypes, false);
            resources.ApplyResources(this._cbTypes, "_cbTypes");
            this._cbTypes.Name = "_cbTypes";
            this.mandatoryFieldExtender.SetSortIndex(this._cbTypes, -1);
            // 
            // LinkDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Name = "LinkDialog";
            this.ContentPanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
