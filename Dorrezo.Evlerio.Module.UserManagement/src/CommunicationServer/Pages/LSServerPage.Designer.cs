using Dorrezo.Evlerio.Module.UserManagement.CommunicationServer.Base;

namespace Dorrezo.Evlerio.Module.UserManagement.CommunicationServer.Pages
{
    [System.ComponentModel.ToolboxItem(false)]
    public class LSServerPage : ViewPageCSMBase
    {
        private System.Windows.Forms.Label lblLSServerName;
        private System.Windows.Forms.TextBox txtLSServerName;
        private System.Windows.Forms.GroupBox grpAuthentifizierung;
        private System.Windows.Forms.Label lblLginUrlInfo;

        public LSServerPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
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

        #region Vom Komponenten-Designer generierter Code
        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblLSServerName = new System.Windows.Forms.Label();
            this.txtLSServerName = new System.Windows.Forms.TextBox();
            this.grpAuthentifizierung = new System.Windows.Forms.GroupBox();
            this.lblLginUrlInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblLSServerName
            // 
            this.lblLSServerName.AutoSize = true;
            this.lblLSServerName.Location = new System.Drawing.Point(32, 55);
            this.lblLSServerName.Name = "lblLSServerName";
            this.lblLSServerName.Size = new System.Drawing.Size(88, 13);
            this.lblLSServerName.TabIndex = 0;
            this.lblLSServerName.Text = "Name LS-Server:";
            // 
            // mandatoryFieldExtender
            // 
            this.mandatoryFieldExtender.SetDescription(this.txtLSServerName, null);
            this.mandatoryFieldExtender.SetDescriptionControl(this.txtLSServerName, null);
            this.mandatoryFieldExtender.SetForceInput(this.txtLSServerName, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.txtLSServerName, false);
            // 
            // txtLSServerName
            // 
            this.txtLSServerName.Location = new System.Drawing.Point(126, 55);
            this.txtLSServerName.Name = "txtLSServerName";
            this.txtLSServerName.Size = new System.Drawing.Size(274, 20);
            this.mandatoryFieldExtender.SetSortIndex(this.txtLSServerName, -1);
            this.txtLSServerName.TabIndex = 1;
            // 
            // grpAuthentifizierung
            // 
            this.grpAuthentifizierung.Location = new System.Drawing.Point(35, 234);
            this.grpAuthentifizierung.Name = "grpAuthentifizierung";
            this.grpAuthentifizierung.Size = new System.Drawing.Size(364, 187);
            this.grpAuthentifizierung.TabIndex = 3;
            this.grpAuthentifizierung.TabStop = false;
            this.grpAuthentifizierung.Text = "Authentifizierung";
            // 
            // lblLginUrlInfo
            // 
            this.lblLginUrlInfo.AutoSize = true;
            this.lblLginUrlInfo.Location = new System.Drawing.Point(38, 432);
            this.lblLginUrlInfo.Name = "lblLginUrlInfo";
            this.lblLginUrlInfo.Size = new System.Drawing.Size(175, 13);
            this.lblLginUrlInfo.TabIndex = 2;
            this.lblLginUrlInfo.Text = "* Login URL nur relevant bei LS 6.0";
            // 
            // LSServerPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpAuthentifizierung);
            this.Controls.Add(this.lblLginUrlInfo);
            this.Controls.Add(this.txtLSServerName);
            this.Controls.Add(this.lblLSServerName);
            this.Name = "LSServerPage";
            this.Size = new System.Drawing.Size(496, 465);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
