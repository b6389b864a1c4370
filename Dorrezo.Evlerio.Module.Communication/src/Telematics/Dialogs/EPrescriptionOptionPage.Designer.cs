namespace Dorrezo.Evlerio.Module.Communication.Telematics.Dialogs
{
    partial class EPrescriptionOptionPage
    {
        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EPrescriptionOptionPage));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._cbSignPrescription = new System.Windows.Forms.CheckBox();
            this._cbAttachSignedXML = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._cbEPDeleteOrphans = new System.Windows.Forms.CheckBox();
            this._cbEPShow = new System.Windows.Forms.CheckBox();
            this._cbEPCheck = new System.Windows.Forms.CheckBox();
            this._cbEPDelete = new System.Windows.Forms.CheckBox();
            this._cbEPDispense = new System.Windows.Forms.CheckBox();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._cbSignPrescription);
            this.groupBox2.Controls.Add(this._cbAttachSignedXML);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // _cbSignPrescription
            // 
            resources.ApplyResources(this._cbSignPrescription, "_cbSignPrescription");
            this._cbSignPrescription.Name = "_cbSignPrescription";
            this._cbSignPrescription.UseVisualStyleBackColor = true;
            this._cbSignPrescription.CheckedChanged += new System.EventHandler(this._cbSignPrescription_CheckedChanged);
            // 
            // _cbAttachSignedXML
            // 
            resources.ApplyResources(this._cbAttachSignedXML, "_cbAttachSignedXML");
            this._cbAttachSignedXML.Name = "_cbAttachSignedXML";
            this._cbAttachSignedXML.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._cbEPDeleteOrphans);
            this.groupBox1.Controls.Add(this._cbEPShow);
            this.groupBox1.Controls.Add(this._cbEPCheck);
            this.groupBox1.Controls.Add(this._cbEPDelete);
            this.groupBox1.Controls.Add(this._cbEPDispense);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // _cbEPDeleteOrphans
            // 
            resources.ApplyResources(this._cbEPDeleteOrphans, "_cbEPDeleteOrphans");
            this._cbEPDeleteOrphans.Name = "_cbEPDeleteOrphans";
            this._cbEPDeleteOrphans.UseVisualStyleBackColor = true;
            // 
            // _cbEPShow
            // 
            resources.ApplyResources(this._cbEPShow, "_cbEPShow");
            this._cbEPShow.Name = "_cbEPShow";
            this._cbEPShow.UseVisualStyleBackColor = true;
            // 
            // _cbEPCheck
            // 
            resources.ApplyResources(this._cbEPCheck, "_cbEPCheck");
            this._cbEPCheck.Name = "_cbEPCheck";
            this._cbEPCheck.UseVisualStyleBackColor = true;
            // 
            // _cbEPDelete
            // 
            resources.ApplyResources(this._cbEPDelete, "_cbEPDelete");
            this._cbEPDelete.Name = "_cbEPDelete";
            this._cbEPDelete.UseVisualStyleBackColor = true;
            // 
            // _cbEPDispense
            // 
            resources.ApplyResources(this._cbEPDispense, "_cbEPDispense");
            this._cbEPDispense.Name = "_cbEPDispense";
            this._cbEPDispense.UseVisualStyleBackColor = true;
            // 
            // EPrescriptionOptionPage
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Name = "EPrescriptionOptionPage";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox _cbAttachSignedXML;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox _cbEPDelete;
        private System.Windows.Forms.CheckBox _cbEPDispense;
        private System.Windows.Forms.CheckBox _cbEPDeleteOrphans;
        private System.Windows.Forms.CheckBox _cbEPShow;
        private System.Windows.Forms.CheckBox _cbEPCheck;
        private System.Windows.Forms.CheckBox _cbSignPrescription;
    }
}
