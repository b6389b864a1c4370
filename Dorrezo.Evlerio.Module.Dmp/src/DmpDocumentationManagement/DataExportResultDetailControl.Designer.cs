namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentationManagement
{
    partial class DataExportResultDetailControl
    {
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataExportResultDetailControl));
            this.lblSaveDirectory = new System.Windows.Forms.Label();
            this.gbDetails = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gbErrorInfo = new System.Windows.Forms.GroupBox();
            this.lvErrorInfo = new System.Windows.Forms.ListView();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbKvkInformation = new System.Windows.Forms.GroupBox();
            this.lblAdmissionTypeOut = new System.Windows.Forms.Label();
            this.lblMembershipOut = new System.Windows.Forms.Label();
            this.lblHealthInsuranceOut = new System.Windows.Forms.Label();
            this.lblVkNumberOut = new System.Windows.Forms.Label();
            this.lblVkNumber = new System.Windows.Forms.Label();
            this.lblHealthInsurance = new System.Windows.Forms.Label();
            this.lblMembership = new System.Windows.Forms.Label();
            this.lblAdmissionType = new System.Windows.Forms.Label();
            this.panelDistance2 = new System.Windows.Forms.Panel();
            this.gbDocumentationInformation = new System.Windows.Forms.GroupBox();
            this.panelNextDocDate = new System.Windows.Forms.Panel();
            this.lblNextDocDate = new System.Windows.Forms.Label();
            this.lblNextDocDateOut = new System.Windows.Forms.Label();
            this.lblExportDateOut = new System.Windows.Forms.Label();
            this.lblCreatDateOut = new System.Windows.Forms.Label();
            this.lblSignatureDateOut = new System.Windows.Forms.Label();
            this.lblSignatureDate = new System.Windows.Forms.Label();
            this.lblCreatDate = new System.Windows.Forms.Label();
            this.lblExportedDate = new System.Windows.Forms.Label();
            this.panelDistance1 = new System.Windows.Forms.Panel();
            this.gbDatenannahmestelle = new System.Windows.Forms.GroupBox();
            this.cbDatenannahmestellen = new System.Windows.Forms.ComboBox();
            this._bsDatenannahmestelle = new System.Windows.Forms.BindingSource(this.components);
            this._ulDatenannahmestelleInfo = new Infragistics.Win.Misc.UltraLabel();
            this.btnDASSearch = new System.Windows.Forms.Button();
            this._uosDatenannahmestelle = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this._bsSearchResult = new System.Windows.Forms.BindingSource(this.components);
            this.panelHeader = new System.Windows.Forms.Panel();
            this.panelFolder = new System.Windows.Forms.Panel();
            this.lblOpenExportFolder = new System.Windows.Forms.Label();
            this.btnExportDirectory = new System.Windows.Forms.Button();
            this.tbFolder = new System.Windows.Forms.TextBox();
            this.panelHideButton = new System.Windows.Forms.Panel();
            this.btnHide = new System.Windows.Forms.Button();
            this.lblHide = new System.Windows.Forms.Label();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.lblKVConnect = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbDetails.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbErrorInfo.SuspendLayout();
            this.gbKvkInformation.SuspendLayout();
            this.gbDocumentationInformation.SuspendLayout();
            this.panelNextDocDate.SuspendLayout();
            this.gbDatenannahmestelle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsDatenannahmestelle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._uosDatenannahmestelle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsSearchResult)).BeginInit();
            this.panelHeader.SuspendLayout();
            this.panelFolder.SuspendLayout();
            this.panelHideButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSaveDirectory
            // 
            this.lblSaveDirectory.AutoSize = true;
            this.lblSaveDirectory.Location = new System.Drawing.Point(3, 7);
            this.lblSaveDirectory.Name = "lblSaveDirectory";
            this.lblSaveDirectory.Size = new System.Drawing.Size(151, 13);
            this.lblSaveDirectory.TabIndex = 0;
            this.lblSaveDirectory.Text = "Exportdateien speichern unter:";
            // 
            // gbDetails
            // 
            this.gbDetails.Controls.Add(this.panel2);
            this.gbDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDetails.Location = new System.Drawing.Point(0, 28);
            this.gbDetails.Name = "gbDetails";
            this.gbDetails.Size = new System.Drawing.Size(1014, 163);
            this.gbDetails.TabIndex = 0;
            this.gbDetails.TabStop = false;
            this.gbDetails.Text = "Details der gefundenen Daten";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gbErrorInfo);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.gbKvkInformation);
            this.panel2.Controls.Add(this.panelDistance2);
            this.panel2.Controls.Add(this.gbDocumentationInformation);
            this.panel2.Controls.Add(this.panelDistance1);
            this.panel2.Controls.Add(this.gbDatenannahmestelle);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 16);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(1);
            this.panel2.Size = new System.Drawing.Size(1008, 144);
            this.panel2.TabIndex = 4;
            // 
            // gbErrorInfo
            // 
            this.gbErrorInfo.Controls.Add(this.lvErrorInfo);
            this.gbErrorInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbErrorInfo.Location = new System.Drawing.Point(839, 1);
            this.gbErrorInfo.Name = "gbErrorInfo";
            this.gbErrorInfo.Size = new System.Drawing.Size(168, 142);
            this.gbErrorInfo.TabIndex = 7;
            this.gbErrorInfo.TabStop = false;
            this.gbErrorInfo.Text = "Fehlerinformationen";
            // 
            // lvErrorInfo
            // 
            this.lvErrorInfo.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lvErrorInfo.BackColor = System.Drawing.SystemColors.Window;
            this.lvErrorInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvErrorInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvErrorInfo.FullRowSelect = true;
            this.lvErrorInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvErrorInfo.LabelWrap = false;
            this.lvErrorInfo.LargeImageList = this.imgList;
            this.lvErrorInfo.Location = new System.Drawing.Point(3, 16);
            this.lvErrorInfo.MultiSelect = false;
            this.lvErrorInfo.Name = "lvErrorInfo";
            this.lvErrorInfo.ShowGroups = false;
            this.lvErrorInfo.ShowItemToolTips = true;
            this.lvErrorInfo.Size = new System.Drawing.Size(162, 123);
            this.lvErrorInfo.SmallImageList = this.imgList;
            this.lvErrorInfo.TabIndex = 9;
            this.lvErrorInfo.UseCompatibleStateImageBehavior = false;
            this.lvErrorInfo.View = System.Windows.Forms.View.List;
            this.lvErrorInfo.DoubleClick += new System.EventHandler(this.LvErrorInfo_DoubleClick);
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "Pdf_32");
            this.imgList.Images.SetKeyName(1, "Pdf_16");
            this.imgList.Images.SetKeyName(2, "Informationen_16");
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(834, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(5, 142);
            this.panel1.TabIndex = 8;
            // 
            // gbKvkInformation
            // 
            this.gbKvkInformation.Controls.Add(this.lblAdmissionTypeOut);
            this.gbKvkInformation.Controls.Add(this.lblMembershipOut);
            this.gbKvkInformation.Controls.Add(this.lblHealthInsuranceOut);
            this.gbKvkInformation.Controls.Add(this.lblVkNumberOut);
            this.gbKvkInformation.Controls.Add(this.lblVkNumber);
            this.gbKvkInformation.Controls.Add(this.lblHealthInsurance);
            this.gbKvkInformation.Controls.Add(this.lblMembership);
            this.gbKvkInformation.Controls.Add(this.lblAdmissionType);
            this.gbKvkInformation.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbKvkInformation.Location = new System.Drawing.Point(551, 1);
            this.gbKvkInformation.Name = "gbKvkInformation";
            this.gbKvkInformation.Size = new System.Drawing.Size(283, 142);
            this.gbKvkInformation.TabIndex = 3;
            this.gbKvkInformation.TabStop = false;
            this.gbKvkInformation.Text = "Versicherteninformationen";
            // 
            // lblAdmissionTypeOut
            // 
            this.lblAdmissionTypeOut.AutoSize = true;
            this.lblAdmissionTypeOut.Location = new System.Drawing.Point(120, 26);
            this.lblAdmissionTypeOut.Name = "lblAdmissionTypeOut";
            this.lblAdmissionTypeOut.Size = new System.Drawing.Size(0, 13);
            this.lblAdmissionTypeOut.TabIndex = 7;
            // 
            // lblMembershipOut
            // 
            this.lblMembershipOut.AutoSize = true;
            this.lblMembershipOut.Location = new System.Drawing.Point(120, 50);
            this.lblMembershipOut.Name = "lblMembershipOut";
            this.lblMembershipOut.Size = new System.Drawing.Size(0, 13);
            this.lblMembershipOut.TabIndex = 6;
            // 
            // lblHealthInsuranceOut
            // 
            this.lblHealthInsuranceOut.AutoSize = true;
            this.lblHealthInsuranceOut.Location = new System.Drawing.Point(120, 72);
            this.lblHealthInsuranceOut.Name = "lblHealthInsuranceOut";
            this.lblHealthInsuranceOut.Size = new System.Drawing.Size(0, 13);
            this.lblHealthInsuranceOut.TabIndex = 5;
            // 
            // lblVkNumberOut
            // 
            this.lblVkNumberOut.AutoSize = true;
            this.lblVkNumberOut.Location = new System.Drawing.Point(120, 97);
            this.lblVkNumberOut.Name = "lblVkNumberOut";
            this.lblVkNumberOut.Size = new System.Drawing.Size(0, 13);
            this.lblVkNumberOut.TabIndex = 4;
            // 
            // lblVkNumber
            // 
            this.lblVkNumber.Location = new System.Drawing.Point(12, 97);
            this.lblVkNumber.Name = "lblVkNumber";
            this.lblVkNumber.Size = new System.Drawing.Size(108, 22);
            this.lblVkNumber.TabIndex = 3;
            this.lblVkNumber.Text = "Versichertennummer:";
            // 
            // lblHealthInsurance
            // 
            this.lblHealthInsurance.AutoSize = true;
            this.lblHealthInsurance.Location = new System.Drawing.Point(12, 72);
            this.lblHealthInsurance.Name = "lblHealthInsurance";
            this.lblHealthInsurance.Size = new System.Drawing.Size(39, 13);
            this.lblHealthInsurance.TabIndex = 2;
            this.lblHealthInsurance.Text = "Kasse:";
            // 
            // lblMembership
            // 
            this.lblMembership.AutoSize = true;
            this.lblMembership.Location = new System.Drawing.Point(12, 50);
            this.lblMembership.Name = "lblMembership";
            this.lblMembership.Size = new System.Drawing.Size(75, 13);
            this.lblMembership.TabIndex = 1;
            this.lblMembership.Text = "Mitgliedschaft:";
            // 
            // lblAdmissionType
            // 
            this.lblAdmissionType.AutoSize = true;
            this.lblAdmissionType.Location = new System.Drawing.Point(12, 26);
            this.lblAdmissionType.Name = "lblAdmissionType";
            this.lblAdmissionType.Size = new System.Drawing.Size(92, 13);
            this.lblAdmissionType.TabIndex = 0;
            this.lblAdmissionType.Text = "Art der Aufnahme:";
            // 
            // panelDistance2
            // 
            this.panelDistance2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelDistance2.Location = new System.Drawing.Point(546, 1);
            this.panelDistance2.Name = "panelDistance2";
            this.panelDistance2.Size = new System.Drawing.Size(5, 142);
            this.panelDistance2.TabIndex = 5;
            // 
            // gbDocumentationInformation
            // 
            this.gbDocumentationInformation.Controls.Add(this.panelNextDocDate);
            this.gbDocumentationInformation.Controls.Add(this.lblExportDateOut);
            this.gbDocumentationInformation.Controls.Add(this.lblCreatDateOut);
            this.gbDocumentationInformation.Controls.Add(this.lblSignatureDateOut);
            this.gbDocumentationInformation.Controls.Add(this.lblSignatureDate);
            this.gbDocumentationInformation.Controls.Add(this.lblCreatDate);
            this.gbDocumentationInformation.Controls.Add(this.lblExportedDate);
            this.gbDocumentationInformation.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbDocumentationInformation.Location = new System.Drawing.Point(306, 1);
            this.gbDocumentationInformation.Name = "gbDocumentationInformation";
            this.gbDocumentationInformation.Size = new System.Drawing.Size(240, 142);
            this.gbDocumentationInformation.TabIndex = 2;
            this.gbDocumentationInformation.TabStop = false;
            this.gbDocumentationInformation.Text = "Dokumenteninformationen";
            // 
            // panelNextDocDate
            // 
            this.panelNextDocDate.Controls.Add(this.lblNextDocDate);
            this.panelNextDocDate.Controls.Add(this.lblNextDocDateOut);
            this.panelNextDocDate.Location = new System.Drawing.Point(4, 91);
            this.panelNextDocDate.Name = "panelNextDocDate";
            this.panelNextDocDate.Size = new System.Drawing.Size(230, 44);
            this.panelNextDocDate.TabIndex = 8;
            // 
            // lblNextDocDate
            // 
            this.lblNextDocDate.Location = new System.Drawing.Point(8, 4);
            this.lblNextDocDate.Name = "lblNextDocDate";
            this.lblNextDocDate.Size = new System.Drawing.Size(132, 33);
            this.lblNextDocDate.TabIndex = 3;
            this.lblNextDocDate.Text = "Datum der geplanten nächsten Dokumentation:";
            // 
            // lblNextDocDateOut
            // 
            this.lblNextDocDateOut.AutoSize = true;
            this.lblNextDocDateOut.Location = new System.Drawing.Point(146, 9);
            this.lblNextDocDateOut.Name = "lblNextDocDateOut";
            this.lblNextDocDateOut.Size = new System.Drawing.Size(0, 13);
            this.lblNextDocDateOut.TabIndex = 4;
            // 
            // lblExportDateOut
            // 
            this.lblExportDateOut.AutoSize = true;
            this.lblExportDateOut.Location = new System.Drawing.Point(150, 20);
            this.lblExportDateOut.Name = "lblExportDateOut";
            this.lblExportDateOut.Size = new System.Drawing.Size(0, 13);
            this.lblExportDateOut.TabIndex = 7;
            // 
            // lblCreatDateOut
            // 
            this.lblCreatDateOut.AutoSize = true;
            this.lblCreatDateOut.Location = new System.Drawing.Point(150, 44);
            this.lblCreatDateOut.Name = "lblCreatDateOut";
            this.lblCreatDateOut.Size = new System.Drawing.Size(0, 13);
            this.lblCreatDateOut.TabIndex = 6;
            // 
            // lblSignatureDateOut
            // 
            this.lblSignatureDateOut.AutoSize = true;
            this.lblSignatureDateOut.Location = new System.Drawing.Point(150, 66);
            this.lblSignatureDateOut.Name = "lblSignatureDateOut";
            this.lblSignatureDateOut.Size = new System.Drawing.Size(0, 13);
            this.lblSignatureDateOut.TabIndex = 5;
            // 
            // lblSignatureDate
            // 
            this.lblSignatureDate.AutoSize = true;
            this.lblSignatureDate.Location = new System.Drawing.Point(12, 66);
            this.lblSignatureDate.Name = "lblSignatureDate";
            this.lblSignatureDate.Size = new System.Drawing.Size(105, 13);
            this.lblSignatureDate.TabIndex = 2;
            this.lblSignatureDate.Text = "Unterschriftendatum:";
            // 
            // lblCreatDate
            // 
            this.lblCreatDate.AutoSize = true;
            this.lblCreatDate.Location = new System.Drawing.Point(12, 44);
            this.lblCreatDate.Name = "lblCreatDate";
            this.lblCreatDate.Size = new System.Drawing.Size(90, 13);
            this.lblCreatDate.TabIndex = 1;
            this.lblCreatDate.Text = "Erstellungsdatum:";
            // 
            // lblExportedDate
            // 
            this.lblExportedDate.AutoSize = true;
            this.lblExportedDate.Location = new System.Drawing.Point(12, 20);
            this.lblExportedDate.Name = "lblExportedDate";
            this.lblExportedDate.Size = new System.Drawing.Size(69, 13);
            this.lblExportedDate.TabIndex = 0;
            this.lblExportedDate.Text = "Exportdatum:";
            // 
            // panelDistance1
            // 
            this.panelDistance1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelDistance1.Location = new System.Drawing.Point(301, 1);
            this.panelDistance1.Name = "panelDistance1";
            this.panelDistance1.Size = new System.Drawing.Size(5, 142);
            this.panelDistance1.TabIndex = 4;
            // 
            // gbDatenannahmestelle
            // 
            this.gbDatenannahmestelle.Controls.Add(this.lblKVConnect);
            this.gbDatenannahmestelle.Controls.Add(this.cbDatenannahmestellen);
            this.gbDatenannahmestelle.Controls.Add(this._ulDatenannahmestelleInfo);
            this.gbDatenannahmestelle.Controls.Add(this.btnDASSearch);
            this.gbDatenannahmestelle.Controls.Add(this._uosDatenannahmestelle);
            this.gbDatenannahmestelle.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbDatenannahmestelle.Location = new System.Drawing.Point(1, 1);
            this.gbDatenannahmestelle.Name = "gbDatenannahmestelle";
            this.gbDatenannahmestelle.Size = new System.Drawing.Size(300, 142);
            this.gbDatenannahmestelle.TabIndex = 6;
            this.gbDatenannahmestelle.TabStop = false;
            this.gbDatenannahmestelle.Text = "Datenannahmestelle";
            // 
            // cbDatenannahmestellen
            // 
            this.cbDatenannahmestellen.DataSource = this._bsDatenannahmestelle;
            this.cbDatenannahmestellen.DisplayMember = "Name";
            this.cbDatenannahmestellen.FormattingEnabled = true;
            this.cbDatenannahmestellen.Location = new System.Drawing.Point(6, 36);
            this.cbDatenannahmestellen.Name = "cbDatenannahmestellen";
            this.cbDatenannahmestellen.Size = new System.Drawing.Size(240, 21);
            this.cbDatenannahmestellen.TabIndex = 4;
            this.cbDatenannahmestellen.SelectedIndexChanged += new System.EventHandler(this.CbDatenannahmestellen_SelectedIndexChanged);
            // 
            // _bsDatenannahmestelle
            // 
            this._bsDatenannahmestelle.DataSource = typeof(Dorrezo.Evlerio.Services.Dmp.Contract.DmpDatenannahmestelle);
            // 
            // _ulDatenannahmestelleInfo
            // 
            this._ulDatenannahmestelleInfo.Location = new System.Drawing.Point(6, 66);
            this._ulDatenannahmestelleInfo.Name = "_ulDatenannahmestelleInfo";
            this._ulDatenannahmestelleInfo.Size = new System.Drawing.Size(221, 78);
            this._ulDatenannahmestelleInfo.TabIndex = 2;
            this._ulDatenannahmestelleInfo.Text = "Bezeichnung\r\nAdresse\r\nAnsprechpartner\r\nTelefon\r\nE-Mail\r\n-\r\n-\r\n-";
            // 
            // btnDASSearch
            // 
            this.btnDASSearch.Location = new System.Drawing.Point(255, 14);
            this.btnDASSearch.Name = "btnDASSearch";
            this.btnDASSearch.Size = new System.Drawing.Size(34, 23);
            this.btnDASSearch.TabIndex = 3;
            this.btnDASSearch.Text = "...";
            this.btnDASSearch.UseVisualStyleBackColor = true;
            this.btnDASSearch.Click += new System.EventHandler(this.BtnDASSearch_Click);
            // 
            // _uosDatenannahmestelle
            // 
            appearance2.BackColorDisabled = System.Drawing.SystemColors.Window;
            appearance2.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            this._uosDatenannahmestelle.Appearance = appearance2;
            valueListItem1.DataValue = "Automatic";
            valueListItem1.DisplayText = "Automatisch ermittelt";
            valueListItem2.DataValue = "Manuel";
            valueListItem2.DisplayText = "Manuell zugeordnet";
            this._uosDatenannahmestelle.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this._uosDatenannahmestelle.Location = new System.Drawing.Point(6, 17);
            this._uosDatenannahmestelle.Name = "_uosDatenannahmestelle";
            this._uosDatenannahmestelle.Size = new System.Drawing.Size(252, 19);
            this._uosDatenannahmestelle.TabIndex = 0;
            this._uosDatenannahmestelle.ValueChanged += new System.EventHandler(this._uosDatenannahmestelle_ValueChanged);
            // 
            // _bsSearchResult
            // 
            this._bsSearchResult.DataSource = typeof(Dorrezo.Evlerio.Services.Dmp.Contract.DmpExportSearchResult);
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.panelFolder);
            this.panelHeader.Controls.Add(this.panelHideButton);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(1014, 28);
            this.panelHeader.TabIndex = 2;
            // 
            // panelFolder
            // 
            this.panelFolder.Controls.Add(this.lblOpenExportFolder);
            this.panelFolder.Controls.Add(this.btnExportDirectory);
            this.panelFolder.Controls.Add(this.tbFolder);
            this.panelFolder.Controls.Add(this.lblSaveDirectory);
            this.panelFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFolder.Location = new System.Drawing.Point(0, 0);
            this.panelFolder.Name = "panelFolder";
            this.panelFolder.Size = new System.Drawing.Size(860, 28);
            this.panelFolder.TabIndex = 6;
            // 
            // lblOpenExportFolder
            // 
            this.lblOpenExportFolder.AutoSize = true;
            this.lblOpenExportFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOpenExportFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpenExportFolder.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblOpenExportFolder.Location = new System.Drawing.Point(396, 7);
            this.lblOpenExportFolder.Name = "lblOpenExportFolder";
            this.lblOpenExportFolder.Size = new System.Drawing.Size(72, 13);
            this.lblOpenExportFolder.TabIndex = 3;
            this.lblOpenExportFolder.Text = "Ordner öffnen";
            this.lblOpenExportFolder.Click += new System.EventHandler(this.lblOpenExportFolder_Click);
            // 
            // btnExportDirectory
            // 
            this.btnExportDirectory.BackColor = System.Drawing.Color.Transparent;
            this.btnExportDirectory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnExportDirectory.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnExportDirectory.FlatAppearance.BorderSize = 0;
            this.btnExportDirectory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportDirectory.Image = ((System.Drawing.Image)(resources.GetObject("btnExportDirectory.Image")));
            this.btnExportDirectory.Location = new System.Drawing.Point(369, 3);
            this.btnExportDirectory.Name = "btnExportDirectory";
            this.btnExportDirectory.Size = new System.Drawing.Size(21, 20);
            this.btnExportDirectory.TabIndex = 2;
            this.btnExportDirectory.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnExportDirectory.UseVisualStyleBackColor = false;
            this.btnExportDirectory.Click += new System.EventHandler(this.BtnExportDirectory_Click);
            // 
            // tbFolder
            // 
            this.tbFolder.BackColor = System.Drawing.SystemColors.Window;
            this.tbFolder.Location = new System.Drawing.Point(158, 4);
            this.tbFolder.Name = "tbFolder";
            this.tbFolder.ReadOnly = true;
            this.tbFolder.Size = new System.Drawing.Size(205, 20);
            this.tbFolder.TabIndex = 1;
            // 
            // panelHideButton
            // 
            this.panelHideButton.Controls.Add(this.btnHide);
            this.panelHideButton.Controls.Add(this.lblHide);
            this.panelHideButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelHideButton.Location = new System.Drawing.Point(860, 0);
            this.panelHideButton.Name = "panelHideButton";
            this.panelHideButton.Size = new System.Drawing.Size(154, 28);
            this.panelHideButton.TabIndex = 5;
            // 
            // btnHide
            // 
            this.btnHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHide.Location = new System.Drawing.Point(118, 4);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(33, 23);
            this.btnHide.TabIndex = 4;
            this.btnHide.Text = ">>";
            this.btnHide.UseVisualStyleBackColor = true;
            this.btnHide.Click += new System.EventHandler(this.BtnHide_Click);
            // 
            // lblHide
            // 
            this.lblHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHide.AutoSize = true;
            this.lblHide.Location = new System.Drawing.Point(15, 9);
            this.lblHide.Name = "lblHide";
            this.lblHide.Size = new System.Drawing.Size(97, 13);
            this.lblHide.TabIndex = 3;
            this.lblHide.Text = "Details ausblenden";
            // 
            // lblKVConnect
            // 
            this.lblKVConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblKVConnect.Image = ((System.Drawing.Image)(resources.GetObject("lblKVConnect.Image")));
            this.lblKVConnect.Location = new System.Drawing.Point(239, 91);
            this.lblKVConnect.Name = "lblKVConnect";
            this.lblKVConnect.Size = new System.Drawing.Size(55, 43);
            this.lblKVConnect.TabIndex = 5;
            this.lblKVConnect.Visible = false;
            // 
            // DataExportResultDetailControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbDetails);
            this.Controls.Add(this.panelHeader);
            this.Name = "DataExportResultDetailControl";
            this.Size = new System.Drawing.Size(1014, 191);
            this.gbDetails.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.gbErrorInfo.ResumeLayout(false);
            this.gbKvkInformation.ResumeLayout(false);
            this.gbKvkInformation.PerformLayout();
            this.gbDocumentationInformation.ResumeLayout(false);
            this.gbDocumentationInformation.PerformLayout();
            this.panelNextDocDate.ResumeLayout(false);
            this.panelNextDocDate.PerformLayout();
            this.gbDatenannahmestelle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._bsDatenannahmestelle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._uosDatenannahmestelle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsSearchResult)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelFolder.ResumeLayout(false);
            this.panelFolder.PerformLayout();
            this.panelHideButton.ResumeLayout(false);
            this.panelHideButton.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblSaveDirectory;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Button btnHide;
        private System.Windows.Forms.Label lblHide;
        private System.Windows.Forms.Button btnExportDirectory;
        private System.Windows.Forms.GroupBox gbDetails;
        private System.Windows.Forms.GroupBox gbDocumentationInformation;
        private System.Windows.Forms.Button btnDASSearch;
        private Infragistics.Win.Misc.UltraLabel _ulDatenannahmestelleInfo;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet _uosDatenannahmestelle;
        private System.Windows.Forms.Label lblNextDocDate;
        private System.Windows.Forms.Label lblSignatureDate;
        private System.Windows.Forms.Label lblCreatDate;
        private System.Windows.Forms.Label lblExportedDate;
        private System.Windows.Forms.Label lblCreatDateOut;
        private System.Windows.Forms.Label lblSignatureDateOut;
        private System.Windows.Forms.Label lblNextDocDateOut;
        private System.Windows.Forms.GroupBox gbKvkInformation;
        private System.Windows.Forms.Label lblAdmissionTypeOut;
        private System.Windows.Forms.Label lblMembershipOut;
        private System.Windows.Forms.Label lblHealthInsuranceOut;
        private System.Windows.Forms.Label lblVkNumberOut;
        private System.Windows.Forms.Label lblVkNumber;
        private System.Windows.Forms.Label lblHealthInsurance;
        private System.Windows.Forms.Label lblMembership;
        private System.Windows.Forms.Label lblAdmissionType;
        private System.Windows.Forms.Panel panelHideButton;
        private System.Windows.Forms.Panel panelFolder;
        private System.Windows.Forms.Panel panelNextDocDate;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panelDistance2;
        private System.Windows.Forms.Panel panelDistance1;
        private System.Windows.Forms.GroupBox gbDatenannahmestelle;
        private System.Windows.Forms.BindingSource _bsSearchResult;
        private System.Windows.Forms.BindingSource _bsDatenannahmestelle;
        private System.Windows.Forms.Label lblExportDateOut;
        private System.Windows.Forms.TextBox tbFolder;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.ComboBox cbDatenannahmestellen;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbErrorInfo;
        private System.Windows.Forms.ListView lvErrorInfo;
        private System.Windows.Forms.ImageList imgList;
        private System.Windows.Forms.Label lblOpenExportFolder;
        private System.Windows.Forms.Label lblKVConnect;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
