namespace Dorrezo.Evlerio.Module.UserManagement.CommunicationServer.Pages
{
    partial class PXSServerPage
    {
        /// <summary>
        ///     Clean up any resources being used.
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

        #region Component Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpAuthentifizierung = new System.Windows.Forms.GroupBox();
            this.btnCertificateChange = new System.Windows.Forms.Button();
            this.btnSysPassChange = new System.Windows.Forms.Button();
            this.cbxCertificates = new System.Windows.Forms.ComboBox();
            this.lblInstalledCertificate = new System.Windows.Forms.Label();
            this.txtSystempassword = new System.Windows.Forms.TextBox();
            this.lblSystempassword = new System.Windows.Forms.Label();
            this.lblLine = new System.Windows.Forms.Label();
            this.rbAuthentificationCertificate = new System.Windows.Forms.RadioButton();
            this.rbAuthentificationPassword = new System.Windows.Forms.RadioButton();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblPXSServerName = new System.Windows.Forms.Label();
            this.txtHostIpAdress = new System.Windows.Forms.TextBox();
            this.lblHostIpAdress = new System.Windows.Forms.Label();
            this.txtSystemUser = new System.Windows.Forms.TextBox();
            this.lblSystemUser = new System.Windows.Forms.Label();
            this.rdHttps = new System.Windows.Forms.RadioButton();
            this.rdHttp = new System.Windows.Forms.RadioButton();
            this.lblProtokoll = new System.Windows.Forms.Label();
            this.cbActiv = new System.Windows.Forms.CheckBox();
            this.lblActiv = new System.Windows.Forms.Label();
            this.txtVersion = new System.Windows.Forms.TextBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnExportConfig = new System.Windows.Forms.Button();
            this.btnSysUserChange = new System.Windows.Forms.Button();
            this.grpAuthentifizierung.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAuthentifizierung
            // 
            this.grpAuthentifizierung.Controls.Add(this.btnCertificateChange);
            this.grpAuthentifizierung.Controls.Add(this.btnSysPassChange);
            this.grpAuthentifizierung.Controls.Add(this.cbxCertificates);
            this.grpAuthentifizierung.Controls.Add(this.lblInstalledCertificate);
            this.grpAuthentifizierung.Controls.Add(this.txtSystempassword);
            this.grpAuthentifizierung.Controls.Add(this.lblSystempassword);
            this.grpAuthentifizierung.Controls.Add(this.lblLine);
            this.grpAuthentifizierung.Controls.Add(this.rbAuthentificationCertificate);
            this.grpAuthentifizierung.Controls.Add(this.rbAuthentificationPassword);
            this.grpAuthentifizierung.Location = new System.Drawing.Point(27, 202);
            this.grpAuthentifizierung.Name = "grpAuthentifizierung";
            this.grpAuthentifizierung.Size = new System.Drawing.Size(364, 178);
            this.grpAuthentifizierung.TabIndex = 13;
            this.grpAuthentifizierung.TabStop = false;
            this.grpAuthentifizierung.Text = "Authentifizierung";
            // 
            // btnCertificateChange
            // 
            this.btnCertificateChange.Enabled = false;
            this.btnCertificateChange.Location = new System.Drawing.Point(283, 93);
            this.btnCertificateChange.Name = "btnCertificateChange";
            this.btnCertificateChange.Size = new System.Drawing.Size(64, 20);
            this.btnCertificateChange.TabIndex = 8;
            this.btnCertificateChange.Text = "Ändern";
            this.btnCertificateChange.UseVisualStyleBackColor = true;
            this.btnCertificateChange.Click += new System.EventHandler(this.ButtonCertificateChangeClicked);
            // 
            // btnSysPassChange
            // 
            this.btnSysPassChange.Enabled = false;
            this.btnSysPassChange.Location = new System.Drawing.Point(283, 24);
            this.btnSysPassChange.Name = "btnSysPassChange";
            this.btnSysPassChange.Size = new System.Drawing.Size(64, 20);
            this.btnSysPassChange.TabIndex = 7;
            this.btnSysPassChange.Text = "Ändern";
            this.btnSysPassChange.UseVisualStyleBackColor = true;
            this.btnSysPassChange.Click += new System.EventHandler(this.ButtonSysPassChangedClicked);
            // 
            // cbxCertificates
            // 
            this.mandatoryFieldExtender.SetDescription(this.cbxCertificates, "Installiertie Zertifikate");
            this.mandatoryFieldExtender.SetDescriptionControl(this.cbxCertificates, this.lblInstalledCertificate);
            this.cbxCertificates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mandatoryFieldExtender.SetForceInput(this.cbxCertificates, false);
            this.cbxCertificates.FormattingEnabled = true;
            this.mandatoryFieldExtender.SetIsMandatoryField(this.cbxCertificates, true);
            this.cbxCertificates.Location = new System.Drawing.Point(26, 138);
            this.cbxCertificates.Name = "cbxCertificates";
            this.cbxCertificates.Size = new System.Drawing.Size(321, 21);
            this.mandatoryFieldExtender.SetSortIndex(this.cbxCertificates, 4);
            this.cbxCertificates.TabIndex = 6;
            this.cbxCertificates.SelectedIndexChanged += new System.EventHandler(this.ComboBoxCertificatesSelectedIndexChanged);
            // 
            // lblInstalledCertificate
            // 
            this.lblInstalledCertificate.AutoSize = true;
            this.lblInstalledCertificate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInstalledCertificate.Location = new System.Drawing.Point(25, 123);
            this.lblInstalledCertificate.Name = "lblInstalledCertificate";
            this.lblInstalledCertificate.Size = new System.Drawing.Size(107, 13);
            this.lblInstalledCertificate.TabIndex = 5;
            this.lblInstalledCertificate.Text = "Installierte Zertifikate:";
            // 
            // txtSystempassword
            // 
            this.mandatoryFieldExtender.SetDescription(this.txtSystempassword, "Systempasswort");
            this.mandatoryFieldExtender.SetDescriptionControl(this.txtSystempassword, this.lblSystempassword);
            this.mandatoryFieldExtender.SetForceInput(this.txtSystempassword, true);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.txtSystempassword, true);
            this.txtSystempassword.Location = new System.Drawing.Point(143, 53);
            this.txtSystempassword.MaxLength = 10;
            this.txtSystempassword.Name = "txtSystempassword";
            this.txtSystempassword.PasswordChar = '*';
            this.txtSystempassword.Size = new System.Drawing.Size(204, 20);
            this.mandatoryFieldExtender.SetSortIndex(this.txtSystempassword, 3);
            this.txtSystempassword.TabIndex = 2;
            this.txtSystempassword.TextChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // lblSystempassword
            // 
            this.lblSystempassword.AutoSize = true;
            this.lblSystempassword.ForeColor = System.Drawing.Color.Red;
            this.lblSystempassword.Location = new System.Drawing.Point(22, 56);
            this.lblSystempassword.Name = "lblSystempassword";
            this.lblSystempassword.Size = new System.Drawing.Size(86, 13);
            this.lblSystempassword.TabIndex = 1;
            this.lblSystempassword.Text = "Systempasswort:";
            // 
            // lblLine
            // 
            this.lblLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLine.Location = new System.Drawing.Point(13, 80);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(345, 1);
            this.lblLine.TabIndex = 3;
            // 
            // rbAuthentificationCertificate
            // 
            this.rbAuthentificationCertificate.AutoSize = true;
            this.rbAuthentificationCertificate.Location = new System.Drawing.Point(8, 93);
            this.rbAuthentificationCertificate.Name = "rbAuthentificationCertificate";
            this.rbAuthentificationCertificate.Size = new System.Drawing.Size(171, 17);
            this.rbAuthentificationCertificate.TabIndex = 4;
            this.rbAuthentificationCertificate.Text = "Authentifizierung über Zertifikat";
            this.rbAuthentificationCertificate.UseVisualStyleBackColor = true;
            this.rbAuthentificationCertificate.CheckedChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // rbAuthentificationPassword
            // 
            this.rbAuthentificationPassword.AutoSize = true;
            this.rbAuthentificationPassword.Checked = true;
            this.rbAuthentificationPassword.Location = new System.Drawing.Point(8, 26);
            this.rbAuthentificationPassword.Name = "rbAuthentificationPassword";
            this.rbAuthentificationPassword.Size = new System.Drawing.Size(173, 17);
            this.rbAuthentificationPassword.TabIndex = 0;
            this.rbAuthentificationPassword.TabStop = true;
            this.rbAuthentificationPassword.Text = "Authentifizierung über Passwort";
            this.rbAuthentificationPassword.UseVisualStyleBackColor = true;
            this.rbAuthentificationPassword.CheckedChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // txtName
            // 
            this.mandatoryFieldExtender.SetDescription(this.txtName, "Name PXS-Server");
            this.mandatoryFieldExtender.SetDescriptionControl(this.txtName, this.lblPXSServerName);
            this.mandatoryFieldExtender.SetForceInput(this.txtName, true);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.txtName, true);
            this.txtName.Location = new System.Drawing.Point(126, 24);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(266, 20);
            this.mandatoryFieldExtender.SetSortIndex(this.txtName, 0);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // lblPXSServerName
            // 
            this.lblPXSServerName.AutoSize = true;
            this.lblPXSServerName.ForeColor = System.Drawing.Color.Red;
            this.lblPXSServerName.Location = new System.Drawing.Point(24, 27);
            this.lblPXSServerName.Name = "lblPXSServerName";
            this.lblPXSServerName.Size = new System.Drawing.Size(96, 13);
            this.lblPXSServerName.TabIndex = 0;
            this.lblPXSServerName.Text = "Name PXS-Server:";
            // 
            // txtHostIpAdress
            // 
            this.mandatoryFieldExtender.SetDescription(this.txtHostIpAdress, "Host-IP-Adresse");
            this.mandatoryFieldExtender.SetDescriptionControl(this.txtHostIpAdress, this.lblHostIpAdress);
            this.mandatoryFieldExtender.SetForceInput(this.txtHostIpAdress, true);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.txtHostIpAdress, true);
            this.txtHostIpAdress.Location = new System.Drawing.Point(125, 50);
            this.txtHostIpAdress.Name = "txtHostIpAdress";
            this.txtHostIpAdress.Size = new System.Drawing.Size(266, 20);
            this.mandatoryFieldExtender.SetSortIndex(this.txtHostIpAdress, 1);
            this.txtHostIpAdress.TabIndex = 3;
            this.txtHostIpAdress.TextChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // lblHostIpAdress
            // 
            this.lblHostIpAdress.AutoSize = true;
            this.lblHostIpAdress.ForeColor = System.Drawing.Color.Red;
            this.lblHostIpAdress.Location = new System.Drawing.Point(23, 53);
            this.lblHostIpAdress.Name = "lblHostIpAdress";
            this.lblHostIpAdress.Size = new System.Drawing.Size(91, 13);
            this.lblHostIpAdress.TabIndex = 2;
            this.lblHostIpAdress.Text = "Host-IP/-Adresse:";
            // 
            // txtSystemUser
            // 
            this.mandatoryFieldExtender.SetDescription(this.txtSystemUser, "Systembenutzer");
            this.mandatoryFieldExtender.SetDescriptionControl(this.txtSystemUser, this.lblSystemUser);
            this.mandatoryFieldExtender.SetForceInput(this.txtSystemUser, true);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.txtSystemUser, true);
            this.txtSystemUser.Location = new System.Drawing.Point(125, 125);
            this.txtSystemUser.MaxLength = 50;
            this.txtSystemUser.Name = "txtSystemUser";
            this.txtSystemUser.Size = new System.Drawing.Size(201, 20);
            this.mandatoryFieldExtender.SetSortIndex(this.txtSystemUser, 2);
            this.txtSystemUser.TabIndex = 10;
            this.txtSystemUser.TextChanged += new System.EventHandler(this.LocalControlChanged);
            this.txtSystemUser.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtSystemUser_KeyPress);
            // 
            // lblSystemUser
            // 
            this.lblSystemUser.AutoSize = true;
            this.lblSystemUser.ForeColor = System.Drawing.Color.Red;
            this.lblSystemUser.Location = new System.Drawing.Point(24, 128);
            this.lblSystemUser.Name = "lblSystemUser";
            this.lblSystemUser.Size = new System.Drawing.Size(85, 13);
            this.lblSystemUser.TabIndex = 9;
            this.lblSystemUser.Text = "Systembenutzer:";
            // 
            // rdHttps
            // 
            this.rdHttps.AutoSize = true;
            this.rdHttps.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rdHttps.Checked = true;
            this.rdHttps.Location = new System.Drawing.Point(126, 76);
            this.rdHttps.Name = "rdHttps";
            this.rdHttps.Size = new System.Drawing.Size(51, 17);
            this.rdHttps.TabIndex = 5;
            this.rdHttps.TabStop = true;
            this.rdHttps.Text = "https:";
            this.rdHttps.UseVisualStyleBackColor = true;
            this.rdHttps.CheckedChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // rdHttp
            // 
            this.rdHttp.AutoSize = true;
            this.rdHttp.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rdHttp.Location = new System.Drawing.Point(209, 76);
            this.rdHttp.Name = "rdHttp";
            this.rdHttp.Size = new System.Drawing.Size(46, 17);
            this.rdHttp.TabIndex = 6;
            this.rdHttp.TabStop = true;
            this.rdHttp.Text = "http:";
            this.rdHttp.UseVisualStyleBackColor = true;
            this.rdHttp.CheckedChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // lblProtokoll
            // 
            this.lblProtokoll.AutoSize = true;
            this.lblProtokoll.Location = new System.Drawing.Point(24, 80);
            this.lblProtokoll.Name = "lblProtokoll";
            this.lblProtokoll.Size = new System.Drawing.Size(51, 13);
            this.lblProtokoll.TabIndex = 4;
            this.lblProtokoll.Text = "Protokoll:";
            // 
            // cbActiv
            // 
            this.cbActiv.AutoSize = true;
            this.cbActiv.Location = new System.Drawing.Point(124, 155);
            this.cbActiv.Name = "cbActiv";
            this.cbActiv.Size = new System.Drawing.Size(15, 14);
            this.cbActiv.TabIndex = 12;
            this.cbActiv.UseVisualStyleBackColor = true;
            this.cbActiv.CheckedChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // lblActiv
            // 
            this.lblActiv.AutoSize = true;
            this.lblActiv.Location = new System.Drawing.Point(24, 155);
            this.lblActiv.Name = "lblActiv";
            this.lblActiv.Size = new System.Drawing.Size(34, 13);
            this.lblActiv.TabIndex = 11;
            this.lblActiv.Text = "Aktiv:";
            // 
            // txtVersion
            // 
            this.mandatoryFieldExtender.SetDescription(this.txtVersion, null);
            this.mandatoryFieldExtender.SetDescriptionControl(this.txtVersion, null);
            this.mandatoryFieldExtender.SetForceInput(this.txtVersion, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.txtVersion, false);
            this.txtVersion.Location = new System.Drawing.Point(125, 99);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.ReadOnly = true;
            this.txtVersion.Size = new System.Drawing.Size(266, 20);
            this.mandatoryFieldExtender.SetSortIndex(this.txtVersion, -1);
            this.txtVersion.TabIndex = 8;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(23, 102);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(103, 13);
            this.lblVersion.TabIndex = 7;
            this.lblVersion.Text = "Version PXS-Server:";
            // 
            // btnExportConfig
            // 
            this.btnExportConfig.Location = new System.Drawing.Point(220, 387);
            this.btnExportConfig.Name = "btnExportConfig";
            this.btnExportConfig.Size = new System.Drawing.Size(170, 23);
            this.btnExportConfig.TabIndex = 14;
            this.btnExportConfig.Text = "Konfiguration exportieren";
            this.btnExportConfig.UseVisualStyleBackColor = true;
            this.btnExportConfig.Click += new System.EventHandler(this.ButtonExportConfigClicked);
            // 
            // btnSysUserChange
            // 
            this.btnSysUserChange.Enabled = false;
            this.btnSysUserChange.Location = new System.Drawing.Point(328, 125);
            this.btnSysUserChange.Name = "btnSysUserChange";
            this.btnSysUserChange.Size = new System.Drawing.Size(64, 20);
            this.btnSysUserChange.TabIndex = 15;
            this.btnSysUserChange.Text = "Ändern";
            this.btnSysUserChange.UseVisualStyleBackColor = true;
            this.btnSysUserChange.Click += new System.EventHandler(this.ButtonSysUserChangeClicked);
            // 
            // PXSServerPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnSysUserChange);
            this.Controls.Add(this.btnExportConfig);
            this.Controls.Add(this.txtVersion);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblActiv);
            this.Controls.Add(this.cbActiv);
            this.Controls.Add(this.lblProtokoll);
            this.Controls.Add(this.rdHttp);
            this.Controls.Add(this.rdHttps);
            this.Controls.Add(this.txtSystemUser);
            this.Controls.Add(this.lblSystemUser);
            this.Controls.Add(this.txtHostIpAdress);
            this.Controls.Add(this.lblHostIpAdress);
            this.Controls.Add(this.grpAuthentifizierung);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblPXSServerName);
            this.Name = "PXSServerPage";
            this.Size = new System.Drawing.Size(479, 458);
            this.Load += new System.EventHandler(this.PXSServerPage_Load);
            this.grpAuthentifizierung.ResumeLayout(false);
            this.grpAuthentifizierung.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox grpAuthentifizierung;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblPXSServerName;
        private System.Windows.Forms.TextBox txtHostIpAdress;
        private System.Windows.Forms.Label lblHostIpAdress;
        private System.Windows.Forms.TextBox txtSystemUser;
        private System.Windows.Forms.Label lblSystemUser;
        private System.Windows.Forms.RadioButton rdHttps;
        private System.Windows.Forms.RadioButton rdHttp;
        private System.Windows.Forms.Label lblProtokoll;
        private System.Windows.Forms.CheckBox cbActiv;
        private System.Windows.Forms.Label lblActiv;
        private System.Windows.Forms.Label lblLine;
        private System.Windows.Forms.RadioButton rbAuthentificationCertificate;
        private System.Windows.Forms.RadioButton rbAuthentificationPassword;
        private System.Windows.Forms.Label lblInstalledCertificate;
        private System.Windows.Forms.TextBox txtSystempassword;
        private System.Windows.Forms.Label lblSystempassword;
        private System.Windows.Forms.ComboBox cbxCertificates;
        private System.Windows.Forms.TextBox txtVersion;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Button btnSysPassChange;
        private System.Windows.Forms.Button btnCertificateChange;
        private System.Windows.Forms.Button btnExportConfig;
        private System.Windows.Forms.Button btnSysUserChange;
    }
}
