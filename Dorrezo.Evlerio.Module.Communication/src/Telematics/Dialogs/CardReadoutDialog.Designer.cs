namespace Dorrezo.Evlerio.Module.Communication.Telematics.Dialogs
{
    partial class CardReadoutDialog
    {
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CardReadoutDialog));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._btReadHpcCert = new System.Windows.Forms.Button();
            this._btReadEhcCert = new System.Windows.Forms.Button();
            this._btReadEhcContract = new System.Windows.Forms.Button();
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
            this.groupBox1.Controls.Add(this._btReadHpcCert);
            this.groupBox1.Controls.Add(this._btReadEhcCert);
            this.groupBox1.Controls.Add(this._btReadEhcContract);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // _btReadHpcCert
            // 
            resources.ApplyResources(this._btReadHpcCert, "_btReadHpcCert");
            this._btReadHpcCert.Name = "_btReadHpcCert";
            this._btReadHpcCert.UseVisualStyleBackColor = true;
            this._btReadHpcCert.Click += new System.EventHandler(this._btReadHpcCert_Click);
            // 
            // _btReadEhcCert
            // 
            resources.ApplyResources(this._btReadEhcCert, "_btReadEhcCert");
            this._btReadEhcCert.Name = "_btReadEhcCert";
            this._btReadEhcCert.UseVisualStyleBackColor = true;
            this._btReadEhcCert.Click += new System.EventHandler(this._btReadEhcCert_Click);
            // 
            // _btReadEhcContract
            // 
            resources.ApplyResources(this._btReadEhcContract, "_btReadEhcContract");
            this._btReadEhcContract.Name = "_btReadEhcContract";
            this._btReadEhcContract.UseVisualStyleBackColor = true;
            this._btReadEhcContract.Click += new System.EventHandler(this._btReadEhcContract_Click);
            // 
            // CardReadoutDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "CardReadoutDialog";
            this.ContentPanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button _btReadEhcCert;
        private System.Windows.Forms.Button _btReadEhcContract;
        private System.Windows.Forms.Button _btReadHpcCert;
    }
}
