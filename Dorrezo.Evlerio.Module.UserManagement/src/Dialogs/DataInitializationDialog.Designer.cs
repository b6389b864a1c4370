namespace Dorrezo.Evlerio.Module.UserManagement.Dialogs
{
    partial class DataInitializationDialog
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

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataInitializationDialog));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.gbDatapreview = new System.Windows.Forms.GroupBox();
            this.btnApplyData = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.ugbUser = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbUserShortcut = new System.Windows.Forms.TextBox();
            this.lblUserShortcut = new System.Windows.Forms.Label();
            this.tbUserName = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.ugbCostCenter = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbCity = new System.Windows.Forms.TextBox();
            this.lblCity = new System.Windows.Forms.Label();
            this.tbVersorgungsbereich = new System.Windows.Forms.TextBox();
            this.tbVersorgungsauftrag = new System.Windows.Forms.TextBox();
            this.lblVersorgungsbereich = new System.Windows.Forms.Label();
            this.lblVersorgungsauftrag = new System.Windows.Forms.Label();
            this.tbBsnr = new System.Windows.Forms.TextBox();
            this.lblBsnr = new System.Windows.Forms.Label();
            this.tbStamp = new System.Windows.Forms.TextBox();
            this.lblStamp = new System.Windows.Forms.Label();
            this.tbeMail = new System.Windows.Forms.TextBox();
            this.lbleMail = new System.Windows.Forms.Label();
            this.tbFax = new System.Windows.Forms.TextBox();
            this.lblFax = new System.Windows.Forms.Label();
            this.tbPhone = new System.Windows.Forms.TextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.tbZipCode = new System.Windows.Forms.TextBox();
            this.lblZipCode = new System.Windows.Forms.Label();
            this.tbHouseNr = new System.Windows.Forms.TextBox();
            this.lblHouseNr = new System.Windows.Forms.Label();
            this.tbStreet = new System.Windows.Forms.TextBox();
            this.lblStreet = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.ugbCareProvider = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbMediId = new System.Windows.Forms.TextBox();
            this.lblMediId = new System.Windows.Forms.Label();
            this.tbWeldelorId = new System.Windows.Forms.TextBox();
            this.lblWeldelorID = new System.Windows.Forms.Label();
            this.lstZusatzqualifikationen = new System.Windows.Forms.ListBox();
            this.lblZusatzqualifikationen = new System.Windows.Forms.Label();
            this.lstLanrs = new System.Windows.Forms.ListBox();
            this.lblLanrs = new System.Windows.Forms.Label();
            this.tbCPStamp = new System.Windows.Forms.TextBox();
            this.lblCPStamp = new System.Windows.Forms.Label();
            this.tbCPName = new System.Windows.Forms.TextBox();
            this.lblCPName = new System.Windows.Forms.Label();
            this.tbNameAffix = new System.Windows.Forms.TextBox();
            this.lblNameAffix = new System.Windows.Forms.Label();
            this.tbFirstname = new System.Windows.Forms.TextBox();
            this.lblFirstname = new System.Windows.Forms.Label();
            this.tbShortcut = new System.Windows.Forms.TextBox();
            this.lblShortut = new System.Windows.Forms.Label();
            this.tbTitle = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.ugbXMLFile = new Infragistics.Win.Misc.UltraGroupBox();
            this.btnSearchFolder = new System.Windows.Forms.Button();
            this.tbSearchFolder = new System.Windows.Forms.TextBox();
            this.rbRealData = new System.Windows.Forms.RadioButton();
            this.rbDemoData = new System.Windows.Forms.RadioButton();
            this.gbDatapreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbUser)).BeginInit();
            this.ugbUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbCostCenter)).BeginInit();
            this.ugbCostCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbCareProvider)).BeginInit();
            this.ugbCareProvider.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbXMLFile)).BeginInit();
            this.ugbXMLFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbDatapreview
            // 
            this.gbDatapreview.BackColor = System.Drawing.SystemColors.Window;
            this.gbDatapreview.Controls.Add(this.btnApplyData);
            this.gbDatapreview.Controls.Add(this.btnCancel);
            this.gbDatapreview.Controls.Add(this.ugbUser);
            this.gbDatapreview.Controls.Add(this.ugbCostCenter);
            this.gbDatapreview.Controls.Add(this.ugbCareProvider);
            this.gbDatapreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDatapreview.Location = new System.Drawing.Point(0, 100);
            this.gbDatapreview.Name = "gbDatapreview";
            this.gbDatapreview.Size = new System.Drawing.Size(762, 555);
            this.gbDatapreview.TabIndex = 0;
            this.gbDatapreview.TabStop = false;
            this.gbDatapreview.Text = "Vorschau";
            // 
            // btnApplyData
            // 
            this.btnApplyData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApplyData.Enabled = false;
            this.btnApplyData.Location = new System.Drawing.Point(619, 512);
            this.btnApplyData.Name = "btnApplyData";
            this.btnApplyData.Size = new System.Drawing.Size(135, 29);
            this.btnApplyData.TabIndex = 4;
            this.btnApplyData.Text = "&Daten eintragen";
            this.btnApplyData.UseVisualStyleBackColor = true;
            this.btnApplyData.Click += new System.EventHandler(this.btnApplyData_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(12, 512);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(235, 29);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Fenster ohne Datenimport schli&eßen (Esc)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ugbUser
            // 
            this.ugbUser.Controls.Add(this.tbUserShortcut);
            this.ugbUser.Controls.Add(this.lblUserShortcut);
            this.ugbUser.Controls.Add(this.tbUserName);
            this.ugbUser.Controls.Add(this.lblUserName);
            appearance5.Image = resources.GetObject("appearance5.Image");
            this.ugbUser.HeaderAppearance = appearance5;
            this.ugbUser.Location = new System.Drawing.Point(11, 401);
            this.ugbUser.Name = "ugbUser";
            this.ugbUser.Size = new System.Drawing.Size(370, 105);
            this.ugbUser.TabIndex = 2;
            this.ugbUser.Text = "Benutzer";
            // 
            // tbUserShortcut
            // 
            this.tbUserShortcut.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbUserShortcut.BackColor = System.Drawing.SystemColors.Window;
            this.tbUserShortcut.Location = new System.Drawing.Point(97, 61);
            this.tbUserShortcut.Name = "tbUserShortcut";
            this.tbUserShortcut.ReadOnly = true;
            this.tbUserShortcut.Size = new System.Drawing.Size(236, 20);
            this.tbUserShortcut.TabIndex = 3;
            // 
            // lblUserShortcut
            // 
            this.lblUserShortcut.AutoSize = true;
            this.lblUserShortcut.Location = new System.Drawing.Point(12, 64);
            this.lblUserShortcut.Name = "lblUserShortcut";
            this.lblUserShortcut.Size = new System.Drawing.Size(39, 13);
            this.lblUserShortcut.TabIndex = 2;
            this.lblUserShortcut.Text = "Kürzel:";
            // 
            // tbUserName
            // 
            this.tbUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbUserName.BackColor = System.Drawing.SystemColors.Window;
            this.tbUserName.Location = new System.Drawing.Point(97, 35);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.ReadOnly = true;
            this.tbUserName.Size = new System.Drawing.Size(236, 20);
            this.tbUserName.TabIndex = 1;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(12, 38);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(38, 13);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "Name:";
            // 
            // ugbCostCenter
            // 
            this.ugbCostCenter.Controls.Add(this.tbCity);
            this.ugbCostCenter.Controls.Add(this.lblCity);
            this.ugbCostCenter.Controls.Add(this.tbVersorgungsbereich);
            this.ugbCostCenter.Controls.Add(this.tbVersorgungsauftrag);
            this.ugbCostCenter.Controls.Add(this.lblVersorgungsbereich);
            this.ugbCostCenter.Controls.Add(this.lblVersorgungsauftrag);
            this.ugbCostCenter.Controls.Add(this.tbBsnr);
            this.ugbCostCenter.Controls.Add(this.lblBsnr);
            this.ugbCostCenter.Controls.Add(this.tbStamp);
            this.ugbCostCenter.Controls.Add(this.lblStamp);
            this.ugbCostCenter.Controls.Add(this.tbeMail);
            this.ugbCostCenter.Controls.Add(this.lbleMail);
            this.ugbCostCenter.Controls.Add(this.tbFax);
            this.ugbCostCenter.Controls.Add(this.lblFax);
            this.ugbCostCenter.Controls.Add(this.tbPhone);
            this.ugbCostCenter.Controls.Add(this.lblPhone);
            this.ugbCostCenter.Controls.Add(this.tbZipCode);
            this.ugbCostCenter.Controls.Add(this.lblZipCode);
            this.ugbCostCenter.Controls.Add(this.tbHouseNr);
            this.ugbCostCenter.Controls.Add(this.lblHouseNr);
            this.ugbCostCenter.Controls.Add(this.tbStreet);
            this.ugbCostCenter.Controls.Add(this.lblStreet);
            this.ugbCostCenter.Controls.Add(this.tbName);
            this.ugbCostCenter.Controls.Add(this.lblName);
            appearance4.Image = resources.GetObject("appearance4.Image");
            this.ugbCostCenter.HeaderAppearance = appearance4;
            this.ugbCostCenter.Location = new System.Drawing.Point(11, 19);
            this.ugbCostCenter.Name = "ugbCostCenter";
            this.ugbCostCenter.Size = new System.Drawing.Size(370, 369);
            this.ugbCostCenter.TabIndex = 0;
            this.ugbCostCenter.Text = "Mandant (=Praxis)";
            // 
            // tbCity
            // 
            this.tbCity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCity.BackColor = System.Drawing.SystemColors.Window;
            this.tbCity.Location = new System.Drawing.Point(185, 74);
            this.tbCity.Name = "tbCity";
            this.tbCity.ReadOnly = true;
            this.tbCity.Size = new System.Drawing.Size(161, 20);
            this.tbCity.TabIndex = 9;
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.Location = new System.Drawing.Point(161, 77);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(24, 13);
            this.lblCity.TabIndex = 8;
            this.lblCity.Text = "Ort:";
            // 
            // tbVersorgungsbereich
            // 
            this.tbVersorgungsbereich.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbVersorgungsbereich.BackColor = System.Drawing.SystemColors.Window;
            this.tbVersorgungsbereich.Location = new System.Drawing.Point(127, 330);
            this.tbVersorgungsbereich.MaxLength = 9;
            this.tbVersorgungsbereich.Name = "tbVersorgungsbereich";
            this.tbVersorgungsbereich.ReadOnly = true;
            this.tbVersorgungsbereich.Size = new System.Drawing.Size(219, 20);
            this.tbVersorgungsbereich.TabIndex = 23;
            // 
            // tbVersorgungsauftrag
            // 
            this.tbVersorgungsauftrag.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbVersorgungsauftrag.BackColor = System.Drawing.SystemColors.Window;
            this.tbVersorgungsauftrag.Location = new System.Drawing.Point(127, 304);
            this.tbVersorgungsauftrag.MaxLength = 9;
            this.tbVersorgungsauftrag.Name = "tbVersorgungsauftrag";
            this.tbVersorgungsauftrag.ReadOnly = true;
            this.tbVersorgungsauftrag.Size = new System.Drawing.Size(219, 20);
            this.tbVersorgungsauftrag.TabIndex = 21;
            // 
            // lblVersorgungsbereich
            // 
            this.lblVersorgungsbereich.AutoSize = true;
            this.lblVersorgungsbereich.Location = new System.Drawing.Point(19, 333);
            this.lblVersorgungsbereich.Name = "lblVersorgungsbereich";
            this.lblVersorgungsbereich.Size = new System.Drawing.Size(104, 13);
            this.lblVersorgungsbereich.TabIndex = 22;
            this.lblVersorgungsbereich.Text = "Versorgungsbereich:";
            // 
            // lblVersorgungsauftrag
            // 
            this.lblVersorgungsauftrag.AutoSize = true;
            this.lblVersorgungsauftrag.Location = new System.Drawing.Point(19, 307);
            this.lblVersorgungsauftrag.Name = "lblVersorgungsauftrag";
            this.lblVersorgungsauftrag.Size = new System.Drawing.Size(102, 13);
            this.lblVersorgungsauftrag.TabIndex = 20;
            this.lblVersorgungsauftrag.Text = "Versorgungsauftrag:";
            // 
            // tbBsnr
            // 
            this.tbBsnr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbBsnr.BackColor = System.Drawing.SystemColors.Window;
            this.tbBsnr.Location = new System.Drawing.Point(97, 278);
            this.tbBsnr.MaxLength = 9;
            this.tbBsnr.Name = "tbBsnr";
            this.tbBsnr.ReadOnly = true;
            this.tbBsnr.Size = new System.Drawing.Size(249, 20);
            this.tbBsnr.TabIndex = 19;
            // 
            // lblBsnr
            // 
            this.lblBsnr.AutoSize = true;
            this.lblBsnr.Location = new System.Drawing.Point(19, 281);
            this.lblBsnr.Name = "lblBsnr";
            this.lblBsnr.Size = new System.Drawing.Size(54, 13);
            this.lblBsnr.TabIndex = 18;
            this.lblBsnr.Text = "(N)BSNR:";
            // 
            // tbStamp
            // 
            this.tbStamp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbStamp.BackColor = System.Drawing.SystemColors.Window;
            this.tbStamp.Location = new System.Drawing.Point(97, 178);
            this.tbStamp.MaxLength = 450;
            this.tbStamp.Multiline = true;
            this.tbStamp.Name = "tbStamp";
            this.tbStamp.ReadOnly = true;
            this.tbStamp.Size = new System.Drawing.Size(249, 94);
            this.tbStamp.TabIndex = 17;
            // 
            // lblStamp
            // 
            this.lblStamp.AutoSize = true;
            this.lblStamp.Location = new System.Drawing.Point(19, 181);
            this.lblStamp.Name = "lblStamp";
            this.lblStamp.Size = new System.Drawing.Size(48, 13);
            this.lblStamp.TabIndex = 16;
            this.lblStamp.Text = "Stempel:";
            // 
            // tbeMail
            // 
            this.tbeMail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbeMail.BackColor = System.Drawing.SystemColors.Window;
            this.tbeMail.Location = new System.Drawing.Point(97, 152);
            this.tbeMail.Name = "tbeMail";
            this.tbeMail.ReadOnly = true;
            this.tbeMail.Size = new System.Drawing.Size(249, 20);
            this.tbeMail.TabIndex = 15;
            // 
            // lbleMail
            // 
            this.lbleMail.AutoSize = true;
            this.lbleMail.Location = new System.Drawing.Point(19, 155);
            this.lbleMail.Name = "lbleMail";
            this.lbleMail.Size = new System.Drawing.Size(35, 13);
            this.lbleMail.TabIndex = 14;
            this.lbleMail.Text = "eMail:";
            // 
            // tbFax
            // 
            this.tbFax.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFax.BackColor = System.Drawing.SystemColors.Window;
            this.tbFax.Location = new System.Drawing.Point(97, 126);
            this.tbFax.Name = "tbFax";
            this.tbFax.ReadOnly = true;
            this.tbFax.Size = new System.Drawing.Size(249, 20);
            this.tbFax.TabIndex = 13;
            // 
            // lblFax
            // 
            this.lblFax.AutoSize = true;
            this.lblFax.Location = new System.Drawing.Point(19, 129);
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(27, 13);
            this.lblFax.TabIndex = 12;
            this.lblFax.Text = "Fax:";
            // 
            // tbPhone
            // 
            this.tbPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPhone.BackColor = System.Drawing.SystemColors.Window;
            this.tbPhone.Location = new System.Drawing.Point(97, 100);
            this.tbPhone.Name = "tbPhone";
            this.tbPhone.ReadOnly = true;
            this.tbPhone.Size = new System.Drawing.Size(249, 20);
            this.tbPhone.TabIndex = 11;
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(19, 103);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(55, 13);
            this.lblPhone.TabIndex = 10;
            this.lblPhone.Text = "Telephon:";
            // 
            // tbZipCode
            // 
            this.tbZipCode.BackColor = System.Drawing.SystemColors.Window;
            this.tbZipCode.Location = new System.Drawing.Point(97, 74);
            this.tbZipCode.MaxLength = 7;
            this.tbZipCode.Name = "tbZipCode";
            this.tbZipCode.ReadOnly = true;
            this.tbZipCode.Size = new System.Drawing.Size(58, 20);
            this.tbZipCode.TabIndex = 7;
            // 
            // lblZipCode
            // 
            this.lblZipCode.AutoSize = true;
            this.lblZipCode.Location = new System.Drawing.Point(19, 77);
            this.lblZipCode.Name = "lblZipCode";
            this.lblZipCode.Size = new System.Drawing.Size(30, 13);
            this.lblZipCode.TabIndex = 6;
            this.lblZipCode.Text = "PLZ:";
            // 
            // tbHouseNr
            // 
            this.tbHouseNr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbHouseNr.BackColor = System.Drawing.SystemColors.Window;
            this.tbHouseNr.Location = new System.Drawing.Point(283, 48);
            this.tbHouseNr.Name = "tbHouseNr";
            this.tbHouseNr.ReadOnly = true;
            this.tbHouseNr.Size = new System.Drawing.Size(63, 20);
            this.tbHouseNr.TabIndex = 5;
            // 
            // lblHouseNr
            // 
            this.lblHouseNr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHouseNr.AutoSize = true;
            this.lblHouseNr.Location = new System.Drawing.Point(258, 51);
            this.lblHouseNr.Name = "lblHouseNr";
            this.lblHouseNr.Size = new System.Drawing.Size(24, 13);
            this.lblHouseNr.TabIndex = 4;
            this.lblHouseNr.Text = "Nr.:";
            // 
            // tbStreet
            // 
            this.tbStreet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbStreet.BackColor = System.Drawing.SystemColors.Window;
            this.tbStreet.Location = new System.Drawing.Point(97, 48);
            this.tbStreet.Name = "tbStreet";
            this.tbStreet.ReadOnly = true;
            this.tbStreet.Size = new System.Drawing.Size(155, 20);
            this.tbStreet.TabIndex = 3;
            // 
            // lblStreet
            // 
            this.lblStreet.AutoSize = true;
            this.lblStreet.Location = new System.Drawing.Point(19, 51);
            this.lblStreet.Name = "lblStreet";
            this.lblStreet.Size = new System.Drawing.Size(41, 13);
            this.lblStreet.TabIndex = 2;
            this.lblStreet.Text = "Straße:";
            // 
            // tbName
            // 
            this.tbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbName.BackColor = System.Drawing.SystemColors.Window;
            this.tbName.Location = new System.Drawing.Point(97, 22);
            this.tbName.Name = "tbName";
            this.tbName.ReadOnly = true;
            this.tbName.Size = new System.Drawing.Size(249, 20);
            this.tbName.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(19, 25);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(72, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Bezeichnung:";
            // 
            // ugbCareProvider
            // 
            this.ugbCareProvider.Controls.Add(this.tbMediId);
            this.ugbCareProvider.Controls.Add(this.lblMediId);
            this.ugbCareProvider.Controls.Add(this.tbWeldelorId);
            this.ugbCareProvider.Controls.Add(this.lblWeldelorID);
            this.ugbCareProvider.Controls.Add(this.lstZusatzqualifikationen);
            this.ugbCareProvider.Controls.Add(this.lblZusatzqualifikationen);
            this.ugbCareProvider.Controls.Add(this.lstLanrs);
            this.ugbCareProvider.Controls.Add(this.lblLanrs);
            this.ugbCareProvider.Controls.Add(this.tbCPStamp);
            this.ugbCareProvider.Controls.Add(this.lblCPStamp);
            this.ugbCareProvider.Controls.Add(this.tbCPName);
            this.ugbCareProvider.Controls.Add(this.lblCPName);
            this.ugbCareProvider.Controls.Add(this.tbNameAffix);
            this.ugbCareProvider.Controls.Add(this.lblNameAffix);
            this.ugbCareProvider.Controls.Add(this.tbFirstname);
            this.ugbCareProvider.Controls.Add(this.lblFirstname);
            this.ugbCareProvider.Controls.Add(this.tbShortcut);
            this.ugbCareProvider.Controls.Add(this.lblShortut);
            this.ugbCareProvider.Controls.Add(this.tbTitle);
            this.ugbCareProvider.Controls.Add(this.lblTitle);
            appearance3.Image = resources.GetObject("appearance3.Image");
            this.ugbCareProvider.HeaderAppearance = appearance3;
            this.ugbCareProvider.Location = new System.Drawing.Point(387, 19);
            this.ugbCareProvider.Name = "ugbCareProvider";
            this.ugbCareProvider.Size = new System.Drawing.Size(370, 487);
            this.ugbCareProvider.TabIndex = 1;
            this.ugbCareProvider.Text = "Behandler";
            // 
            // tbMediId
            // 
            this.tbMediId.BackColor = System.Drawing.SystemColors.Window;
            this.tbMediId.Location = new System.Drawing.Point(181, 452);
            this.tbMediId.MaxLength = 11;
            this.tbMediId.Name = "tbMediId";
            this.tbMediId.ReadOnly = true;
            this.tbMediId.Size = new System.Drawing.Size(162, 20);
            this.tbMediId.TabIndex = 19;
            // 
            // lblMediId
            // 
            this.lblMediId.AutoSize = true;
            this.lblMediId.Location = new System.Drawing.Point(15, 455);
            this.lblMediId.Name = "lblMediId";
            this.lblMediId.Size = new System.Drawing.Size(161, 13);
            this.lblMediId.TabIndex = 18;
            this.lblMediId.Text = "Mitgliedsnummer MEDI-Verbund:";
            // 
            // tbWeldelorId
            // 
            this.tbWeldelorId.BackColor = System.Drawing.SystemColors.Window;
            this.tbWeldelorId.Location = new System.Drawing.Point(181, 426);
            this.tbWeldelorId.MaxLength = 6;
            this.tbWeldelorId.Name = "tbWeldelorId";
            this.tbWeldelorId.ReadOnly = true;
            this.tbWeldelorId.Size = new System.Drawing.Size(162, 20);
            this.tbWeldelorId.TabIndex = 17;
            // 
            // lblWeldelorID
            // 
            this.lblWeldelorID.AutoSize = true;
            this.lblWeldelorID.Location = new System.Drawing.Point(15, 429);
            this.lblWeldelorID.Name = "lblWeldelorID";
            this.lblWeldelorID.Size = new System.Drawing.Size(121, 13);
            this.lblWeldelorID.TabIndex = 16;
            this.lblWeldelorID.Text = "Mitgliedsnummer HÄVG:";
            // 
            // lstZusatzqualifikationen
            // 
            this.lstZusatzqualifikationen.FormattingEnabled = true;
            this.lstZusatzqualifikationen.Location = new System.Drawing.Point(100, 351);
            this.lstZusatzqualifikationen.Name = "lstZusatzqualifikationen";
            this.lstZusatzqualifikationen.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lstZusatzqualifikationen.Size = new System.Drawing.Size(243, 69);
            this.lstZusatzqualifikationen.TabIndex = 15;
            // 
            // lblZusatzqualifikationen
            // 
            this.lblZusatzqualifikationen.Location = new System.Drawing.Point(15, 351);
            this.lblZusatzqualifikationen.Name = "lblZusatzqualifikationen";
            this.lblZusatzqualifikationen.Size = new System.Drawing.Size(79, 57);
            this.lblZusatzqualifikationen.TabIndex = 14;
            this.lblZusatzqualifikationen.Text = "Fachgruppe(n) / Zusatzquali- fikation(en):";
            // 
            // lstLanrs
            // 
            this.lstLanrs.FormattingEnabled = true;
            this.lstLanrs.Location = new System.Drawing.Point(100, 276);
            this.lstLanrs.Name = "lstLanrs";
            this.lstLanrs.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lstLanrs.Size = new System.Drawing.Size(245, 69);
            this.lstLanrs.TabIndex = 13;
            // 
            // lblLanrs
            // 
            this.lblLanrs.AutoSize = true;
            this.lblLanrs.Location = new System.Drawing.Point(15, 278);
            this.lblLanrs.Name = "lblLanrs";
            this.lblLanrs.Size = new System.Drawing.Size(50, 13);
            this.lblLanrs.TabIndex = 12;
            this.lblLanrs.Text = "LANR(s):";
            // 
            // tbCPStamp
            // 
            this.tbCPStamp.BackColor = System.Drawing.SystemColors.Window;
            this.tbCPStamp.Location = new System.Drawing.Point(98, 152);
            this.tbCPStamp.MaxLength = 450;
            this.tbCPStamp.Multiline = true;
            this.tbCPStamp.Name = "tbCPStamp";
            this.tbCPStamp.ReadOnly = true;
            this.tbCPStamp.Size = new System.Drawing.Size(245, 118);
            this.tbCPStamp.TabIndex = 11;
            // 
            // lblCPStamp
            // 
            this.lblCPStamp.AutoSize = true;
            this.lblCPStamp.Location = new System.Drawing.Point(15, 152);
            this.lblCPStamp.Name = "lblCPStamp";
            this.lblCPStamp.Size = new System.Drawing.Size(48, 13);
            this.lblCPStamp.TabIndex = 10;
            this.lblCPStamp.Text = "Stempel:";
            // 
            // tbCPName
            // 
            this.tbCPName.BackColor = System.Drawing.SystemColors.Window;
            this.tbCPName.Location = new System.Drawing.Point(100, 123);
            this.tbCPName.Name = "tbCPName";
            this.tbCPName.ReadOnly = true;
            this.tbCPName.Size = new System.Drawing.Size(245, 20);
            this.tbCPName.TabIndex = 9;
            // 
            // lblCPName
            // 
            this.lblCPName.AutoSize = true;
            this.lblCPName.Location = new System.Drawing.Point(15, 126);
            this.lblCPName.Name = "lblCPName";
            this.lblCPName.Size = new System.Drawing.Size(38, 13);
            this.lblCPName.TabIndex = 8;
            this.lblCPName.Text = "Name:";
            // 
            // tbNameAffix
            // 
            this.tbNameAffix.BackColor = System.Drawing.SystemColors.Window;
            this.tbNameAffix.Location = new System.Drawing.Point(100, 97);
            this.tbNameAffix.Name = "tbNameAffix";
            this.tbNameAffix.ReadOnly = true;
            this.tbNameAffix.Size = new System.Drawing.Size(245, 20);
            this.tbNameAffix.TabIndex = 7;
            // 
            // lblNameAffix
            // 
            this.lblNameAffix.AutoSize = true;
            this.lblNameAffix.Location = new System.Drawing.Point(15, 100);
            this.lblNameAffix.Name = "lblNameAffix";
            this.lblNameAffix.Size = new System.Drawing.Size(79, 13);
            this.lblNameAffix.TabIndex = 6;
            this.lblNameAffix.Text = "Namenszusatz:";
            // 
            // tbFirstname
            // 
            this.tbFirstname.BackColor = System.Drawing.SystemColors.Window;
            this.tbFirstname.Location = new System.Drawing.Point(100, 71);
            this.tbFirstname.Name = "tbFirstname";
            this.tbFirstname.ReadOnly = true;
            this.tbFirstname.Size = new System.Drawing.Size(245, 20);
            this.tbFirstname.TabIndex = 5;
            // 
            // lblFirstname
            // 
            this.lblFirstname.AutoSize = true;
            this.lblFirstname.Location = new System.Drawing.Point(15, 74);
            this.lblFirstname.Name = "lblFirstname";
            this.lblFirstname.Size = new System.Drawing.Size(52, 13);
            this.lblFirstname.TabIndex = 4;
            this.lblFirstname.Text = "Vorname:";
            // 
            // tbShortcut
            // 
            this.tbShortcut.BackColor = System.Drawing.SystemColors.Window;
            this.tbShortcut.Location = new System.Drawing.Point(100, 45);
            this.tbShortcut.Name = "tbShortcut";
            this.tbShortcut.ReadOnly = true;
            this.tbShortcut.Size = new System.Drawing.Size(245, 20);
            this.tbShortcut.TabIndex = 3;
            // 
            // lblShortut
            // 
            this.lblShortut.AutoSize = true;
            this.lblShortut.Location = new System.Drawing.Point(15, 48);
            this.lblShortut.Name = "lblShortut";
            this.lblShortut.Size = new System.Drawing.Size(39, 13);
            this.lblShortut.TabIndex = 2;
            this.lblShortut.Text = "Kürzel:";
            // 
            // tbTitle
            // 
            this.tbTitle.BackColor = System.Drawing.SystemColors.Window;
            this.tbTitle.Location = new System.Drawing.Point(100, 19);
            this.tbTitle.Name = "tbTitle";
            this.tbTitle.ReadOnly = true;
            this.tbTitle.Size = new System.Drawing.Size(245, 20);
            this.tbTitle.TabIndex = 1;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(15, 22);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(30, 13);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Titel:";
            // 
            // ugbXMLFile
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            this.ugbXMLFile.Appearance = appearance1;
            this.ugbXMLFile.Controls.Add(this.btnSearchFolder);
            this.ugbXMLFile.Controls.Add(this.tbSearchFolder);
            this.ugbXMLFile.Controls.Add(this.rbRealData);
            this.ugbXMLFile.Controls.Add(this.rbDemoData);
            this.ugbXMLFile.Dock = System.Windows.Forms.DockStyle.Top;
            appearance2.Image = resources.GetObject("appearance2.Image");
            this.ugbXMLFile.HeaderAppearance = appearance2;
            this.ugbXMLFile.Location = new System.Drawing.Point(0, 0);
            this.ugbXMLFile.Name = "ugbXMLFile";
            this.ugbXMLFile.Size = new System.Drawing.Size(762, 100);
            this.ugbXMLFile.TabIndex = 1;
            this.ugbXMLFile.Text = "Datenauswahl";
            // 
            // btnSearchFolder
            // 
            this.btnSearchFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearchFolder.Location = new System.Drawing.Point(656, 32);
            this.btnSearchFolder.Name = "btnSearchFolder";
            this.btnSearchFolder.Size = new System.Drawing.Size(98, 21);
            this.btnSearchFolder.TabIndex = 2;
            this.btnSearchFolder.Text = "D&urchsuchen...";
            this.btnSearchFolder.UseVisualStyleBackColor = true;
            this.btnSearchFolder.Click += new System.EventHandler(this.btnSearchFolder_Click);
            // 
            // tbSearchFolder
            // 
            this.tbSearchFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSearchFolder.Location = new System.Drawing.Point(187, 33);
            this.tbSearchFolder.Name = "tbSearchFolder";
            this.tbSearchFolder.Size = new System.Drawing.Size(463, 20);
            this.tbSearchFolder.TabIndex = 1;
            this.tbSearchFolder.TextChanged += new System.EventHandler(this.tbSearchFolder_TextChanged);
            // 
            // rbRealData
            // 
            this.rbRealData.AutoSize = true;
            this.rbRealData.Checked = true;
            this.rbRealData.Location = new System.Drawing.Point(29, 34);
            this.rbRealData.Name = "rbRealData";
            this.rbRealData.Size = new System.Drawing.Size(152, 17);
            this.rbRealData.TabIndex = 0;
            this.rbRealData.TabStop = true;
            this.rbRealData.Text = "Echtdaten aus Datendatei:";
            this.rbRealData.UseVisualStyleBackColor = true;
            this.rbRealData.CheckedChanged += new System.EventHandler(this.rbRealData_CheckedChanged);
            // 
            // rbDemoData
            // 
            this.rbDemoData.AutoSize = true;
            this.rbDemoData.Location = new System.Drawing.Point(29, 67);
            this.rbDemoData.Name = "rbDemoData";
            this.rbDemoData.Size = new System.Drawing.Size(80, 17);
            this.rbDemoData.TabIndex = 3;
            this.rbDemoData.Text = "Demodaten";
            this.rbDemoData.UseVisualStyleBackColor = true;
            this.rbDemoData.CheckedChanged += new System.EventHandler(this.rbDemoData_CheckedChanged);
            // 
            // DataInitializationDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(762, 655);
            this.Controls.Add(this.gbDatapreview);
            this.Controls.Add(this.ugbXMLFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DataInitializationDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dateninitialisierung";
            this.gbDatapreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugbUser)).EndInit();
            this.ugbUser.ResumeLayout(false);
            this.ugbUser.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbCostCenter)).EndInit();
            this.ugbCostCenter.ResumeLayout(false);
            this.ugbCostCenter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbCareProvider)).EndInit();
            this.ugbCareProvider.ResumeLayout(false);
            this.ugbCareProvider.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbXMLFile)).EndInit();
            this.ugbXMLFile.ResumeLayout(false);
            this.ugbXMLFile.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbDatapreview;
        private Infragistics.Win.Misc.UltraGroupBox ugbUser;
        private System.Windows.Forms.TextBox tbUserShortcut;
        private System.Windows.Forms.Label lblUserShortcut;
        private System.Windows.Forms.TextBox tbUserName;
        private System.Windows.Forms.Label lblUserName;
        private Infragistics.Win.Misc.UltraGroupBox ugbCostCenter;
        private System.Windows.Forms.TextBox tbCity;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.TextBox tbVersorgungsbereich;
        private System.Windows.Forms.TextBox tbVersorgungsauftrag;
        private System.Windows.Forms.Label lblVersorgungsbereich;
        private System.Windows.Forms.Label lblVersorgungsauftrag;
        private System.Windows.Forms.TextBox tbBsnr;
        private System.Windows.Forms.Label lblBsnr;
        private System.Windows.Forms.TextBox tbStamp;
        private System.Windows.Forms.Label lblStamp;
        private System.Windows.Forms.TextBox tbeMail;
        private System.Windows.Forms.Label lbleMail;
        private System.Windows.Forms.TextBox tbFax;
        private System.Windows.Forms.Label lblFax;
        private System.Windows.Forms.TextBox tbPhone;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.TextBox tbZipCode;
        private System.Windows.Forms.Label lblZipCode;
        private System.Windows.Forms.TextBox tbHouseNr;
        private System.Windows.Forms.Label lblHouseNr;
        private System.Windows.Forms.TextBox tbStreet;
        private System.Windows.Forms.Label lblStreet;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lblName;
        private Infragistics.Win.Misc.UltraGroupBox ugbCareProvider;
        private System.Windows.Forms.TextBox tbMediId;
        private System.Windows.Forms.Label lblMediId;
        private System.Windows.Forms.TextBox tbWeldelorId;
        private System.Windows.Forms.Label lblWeldelorID;
        private System.Windows.Forms.ListBox lstZusatzqualifikationen;
        private System.Windows.Forms.Label lblZusatzqualifikationen;
        private System.Windows.Forms.ListBox lstLanrs;
        private System.Windows.Forms.Label lblLanrs;
        private System.Windows.Forms.TextBox tbCPStamp;
        private System.Windows.Forms.Label lblCPStamp;
        private System.Windows.Forms.TextBox tbCPName;
        private System.Windows.Forms.Label lblCPName;
        private System.Windows.Forms.TextBox tbNameAffix;
        private System.Windows.Forms.Label lblNameAffix;
        private System.Windows.Forms.TextBox tbFirstname;
        private System.Windows.Forms.Label lblFirstname;
        private System.Windows.Forms.TextBox tbShortcut;
        private System.Windows.Forms.Label lblShortut;
        private System.Windows.Forms.TextBox tbTitle;
        private System.Windows.Forms.Label lblTitle;
        private Infragistics.Win.Misc.UltraGroupBox ugbXMLFile;
        private System.Windows.Forms.Button btnApplyData;
        private System.Windows.Forms.Button btnSearchFolder;
        private System.Windows.Forms.TextBox tbSearchFolder;
        private System.Windows.Forms.RadioButton rbRealData;
        private System.Windows.Forms.RadioButton rbDemoData;
        private System.Windows.Forms.Button btnCancel;
    }
}
