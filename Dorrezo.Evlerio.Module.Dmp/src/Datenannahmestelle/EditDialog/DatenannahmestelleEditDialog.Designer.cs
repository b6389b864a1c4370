namespace Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.EditDialog
{
    partial class DatenannahmestelleEditDialog
    {
        private System.ComponentModel.IContainer components = null;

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
            this._GroupDatenannahmestelle = new System.Windows.Forms.GroupBox();
            this._AdditionalAddressInfo = new System.Windows.Forms.TextBox();
            this._labelAdditionalAddressInfo = new System.Windows.Forms.Label();
            this._State = new System.Windows.Forms.TextBox();
            this._LabelState = new System.Windows.Forms.Label();
            this._FederalState = new System.Windows.Forms.TextBox();
            this._LabelFederalState = new System.Windows.Forms.Label();
            this._POB = new System.Windows.Forms.TextBox();
            this._DantenannahmestelleSource = new System.Windows.Forms.BindingSource(this.components);
            this._LabelPOB = new System.Windows.Forms.Label();
            this._ZipCode = new System.Windows.Forms.TextBox();
            this._City = new System.Windows.Forms.TextBox();
            this._LabelZipCodeCity = new System.Windows.Forms.Label();
            this._HouseNo = new System.Windows.Forms.TextBox();
            this._Street = new System.Windows.Forms.TextBox();
            this._LabelStreet = new System.Windows.Forms.Label();
            this._Name = new System.Windows.Forms.TextBox();
            this._LabelName = new System.Windows.Forms.Label();
            this._OrganisationIK = new System.Windows.Forms.TextBox();
            this._LabelOraganisationIK = new System.Windows.Forms.Label();
            this._GoupContact = new System.Windows.Forms.GroupBox();
            this._ContactPersonAdditionalName = new System.Windows.Forms.TextBox();
            this._LabelContactPersonAdditionalName = new System.Windows.Forms.Label();
            this._ContactPersonAdditionalTitle = new System.Windows.Forms.TextBox();
            this._ContactPersonTitle = new System.Windows.Forms.TextBox();
            this._LabelTitle = new System.Windows.Forms.Label();
            this._ContactPersonFirstName = new System.Windows.Forms.TextBox();
            this._LabelContactPersonFirstName = new System.Windows.Forms.Label();
            this._ContactPersonName = new System.Windows.Forms.TextBox();
            this._LabelContactPersonName = new System.Windows.Forms.Label();
            this._GroupCommunicationData = new System.Windows.Forms.GroupBox();
            this._FTPServer = new System.Windows.Forms.TextBox();
            this._LabelFTPServer = new System.Windows.Forms.Label();
            this._Homepage = new System.Windows.Forms.TextBox();
            this._LabelHomepage = new System.Windows.Forms.Label();
            this._Fax = new System.Windows.Forms.TextBox();
            this._LabelFax = new System.Windows.Forms.Label();
            this._MailAddress = new System.Windows.Forms.TextBox();
            this._LabelMailAddress = new System.Windows.Forms.Label();
            this._MobilePhone = new System.Windows.Forms.TextBox();
            this._LabelMobilePhone = new System.Windows.Forms.Label();
            this._Phone = new System.Windows.Forms.TextBox();
            this._LabelPhone = new System.Windows.Forms.Label();
            this._OKButton = new System.Windows.Forms.Button();
            this._CancelButton = new System.Windows.Forms.Button();
            this._DMPControl = new Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.Controls.DatenannahmestelleSelection();
            this._KTControl = new Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.Controls.DatenannahmestelleSelection();
            this._KVControl = new Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.Controls.DatenannahmestelleSelection();
            this._GroupDatenannahmestelle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DantenannahmestelleSource)).BeginInit();
            this._GoupContact.SuspendLayout();
            this._GroupCommunicationData.SuspendLayout();
            this.SuspendLayout();
            // 
            // _GroupDatenannahmestelle
            // 
            this._GroupDatenannahmestelle.Controls.Add(this._AdditionalAddressInfo);
            this._GroupDatenannahmestelle.Controls.Add(this._labelAdditionalAddressInfo);
            this._GroupDatenannahmestelle.Controls.Add(this._State);
            this._GroupDatenannahmestelle.Controls.Add(this._LabelState);
            this._GroupDatenannahmestelle.Controls.Add(this._FederalState);
            this._GroupDatenannahmestelle.Controls.Add(this._LabelFederalState);
            this._GroupDatenannahmestelle.Controls.Add(this._POB);
            this._GroupDatenannahmestelle.Controls.Add(this._LabelPOB);
            this._GroupDatenannahmestelle.Controls.Add(this._ZipCode);
            this._GroupDatenannahmestelle.Controls.Add(this._City);
            this._GroupDatenannahmestelle.Controls.Add(this._LabelZipCodeCity);
            this._GroupDatenannahmestelle.Controls.Add(this._HouseNo);
            this._GroupDatenannahmestelle.Controls.Add(this._Street);
            this._GroupDatenannahmestelle.Controls.Add(this._LabelStreet);
            this._GroupDatenannahmestelle.Controls.Add(this._Name);
            this._GroupDatenannahmestelle.Controls.Add(this._LabelName);
            this._GroupDatenannahmestelle.Controls.Add(this._OrganisationIK);
            this._GroupDatenannahmestelle.Controls.Add(this._LabelOraganisationIK);
            this._GroupDatenannahmestelle.Location = new System.Drawing.Point(13, 13);
            this._GroupDatenannahmestelle.Name = "_GroupDatenannahmestelle";
            this._GroupDatenannahmestelle.Size = new System.Drawing.Size(444, 232);
            this._GroupDatenannahmestelle.TabIndex = 3;
            this._GroupDatenannahmestelle.TabStop = false;
            this._GroupDatenannahmestelle.Text = "Datenannahmestelle";
            // 
            // _AdditionalAddressInfo
            // 
            this._AdditionalAddressInfo.Location = new System.Drawing.Point(154, 199);
            this._AdditionalAddressInfo.Name = "_AdditionalAddressInfo";
            this._AdditionalAddressInfo.Size = new System.Drawing.Size(275, 20);
            this._AdditionalAddressInfo.TabIndex = 17;
            // 
            // _labelAdditionalAddressInfo
            // 
            this._labelAdditionalAddressInfo.Location = new System.Drawing.Point(7, 199);
            this._labelAdditionalAddressInfo.Name = "_labelAdditionalAddressInfo";
            this._labelAdditionalAddressInfo.Size = new System.Drawing.Size(127, 27);
            this._labelAdditionalAddressInfo.TabIndex = 16;
            this._labelAdditionalAddressInfo.Text = "Zusätzliche Adressinformationen:";
            // 
            // _State
            // 
            this._State.Location = new System.Drawing.Point(154, 173);
            this._State.Name = "_State";
            this._State.Size = new System.Drawing.Size(275, 20);
            this._State.TabIndex = 15;
            // 
            // _LabelState
            // 
            this._LabelState.AutoSize = true;
            this._LabelState.Location = new System.Drawing.Point(7, 176);
            this._LabelState.Name = "_LabelState";
            this._LabelState.Size = new System.Drawing.Size(35, 13);
            this._LabelState.TabIndex = 14;
            this._LabelState.Text = "Staat:";
            // 
            // _FederalState
            // 
            this._FederalState.Location = new System.Drawing.Point(154, 147);
            this._FederalState.Name = "_FederalState";
            this._FederalState.Size = new System.Drawing.Size(275, 20);
            this._FederalState.TabIndex = 13;
            // 
            // _LabelFederalState
            // 
            this._LabelFederalState.AutoSize = true;
            this._LabelFederalState.Location = new System.Drawing.Point(7, 150);
            this._LabelFederalState.Name = "_LabelFederalState";
            this._LabelFederalState.Size = new System.Drawing.Size(66, 13);
            this._LabelFederalState.TabIndex = 12;
            this._LabelFederalState.Text = "Bundesland:";
            // 
            // _POB
            // 
            this._POB.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._DantenannahmestelleSource, "POBox", true));
            this._POB.Location = new System.Drawing.Point(154, 121);
            this._POB.Name = "_POB";
            this._POB.Size = new System.Drawing.Size(275, 20);
            this._POB.TabIndex = 11;
            // 
            // _DantenannahmestelleSource
            // 
            this._DantenannahmestelleSource.DataSource = typeof(Dorrezo.Evlerio.Services.Dmp.Contract.DmpDatenannahmestelle);
            this._DantenannahmestelleSource.CurrentItemChanged += new System.EventHandler(this._DantenannahmestelleSourceCurrentItemChanged);
            // 
            // _LabelPOB
            // 
            this._LabelPOB.AutoSize = true;
            this._LabelPOB.Location = new System.Drawing.Point(7, 124);
            this._LabelPOB.Name = "_LabelPOB";
            this._LabelPOB.Size = new System.Drawing.Size(52, 13);
            this._LabelPOB.TabIndex = 10;
            this._LabelPOB.Text = "Postfach:";
            // 
            // _ZipCode
            // 
            this._ZipCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._DantenannahmestelleSource, "ZIP", true));
            this._ZipCode.Location = new System.Drawing.Point(154, 95);
            this._ZipCode.Name = "_ZipCode";
            this._ZipCode.Size = new System.Drawing.Size(65, 20);
            this._ZipCode.TabIndex = 9;
            // 
            // _City
            // 
            this._City.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._DantenannahmestelleSource, "City", true));
            this._City.Location = new System.Drawing.Point(225, 95);
            this._City.Name = "_City";
            this._City.Size = new System.Drawing.Size(204, 20);
            this._City.TabIndex = 8;
            // 
            // _LabelZipCodeCity
            // 
            this._LabelZipCodeCity.AutoSize = true;
            this._LabelZipCodeCity.Location = new System.Drawing.Point(7, 98);
            this._LabelZipCodeCity.Name = "_LabelZipCodeCity";
            this._LabelZipCodeCity.Size = new System.Drawing.Size(50, 13);
            this._LabelZipCodeCity.TabIndex = 7;
            this._LabelZipCodeCity.Text = "PLZ, Ort:";
            // 
            // _HouseNo
            // 
            this._HouseNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._DantenannahmestelleSource, "HouseNumber", true));
            this._HouseNo.Location = new System.Drawing.Point(362, 69);
            this._HouseNo.Name = "_HouseNo";
            this._HouseNo.Size = new System.Drawing.Size(67, 20);
            this._HouseNo.TabIndex = 6;
            // 
            // _Street
            // 
            this._Street.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._DantenannahmestelleSource, "Street", true));
            this._Street.Location = new System.Drawing.Point(154, 69);
            this._Street.Name = "_Street";
            this._Street.Size = new System.Drawing.Size(202, 20);
            this._Street.TabIndex = 5;
            // 
            // _LabelStreet
            // 
            this._LabelStreet.AutoSize = true;
            this._LabelStreet.Location = new System.Drawing.Point(7, 72);
            this._LabelStreet.Name = "_LabelStreet";
            this._LabelStreet.Size = new System.Drawing.Size(109, 13);
            this._LabelStreet.TabIndex = 4;
            this._LabelStreet.Text = "Straße, Hausnummer:";
            // 
            // _Name
            // 
            this._Name.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._DantenannahmestelleSource, "Organization", true));
            this._Name.Location = new System.Drawing.Point(154, 43);
            this._Name.Name = "_Name";
            this._Name.Size = new System.Drawing.Size(275, 20);
            this._Name.TabIndex = 3;
            // 
            // _LabelName
            // 
            this._LabelName.AutoSize = true;
            this._LabelName.Location = new System.Drawing.Point(7, 46);
            this._LabelName.Name = "_LabelName";
            this._LabelName.Size = new System.Drawing.Size(38, 13);
            this._LabelName.TabIndex = 2;
            this._LabelName.Text = "Name:";
            // 
            // _OrganisationIK
            // 
            this._OrganisationIK.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._DantenannahmestelleSource, "OrganizationIK", true));
            this._OrganisationIK.Location = new System.Drawing.Point(154, 17);
            this._OrganisationIK.Name = "_OrganisationIK";
            this._OrganisationIK.Size = new System.Drawing.Size(275, 20);
            this._OrganisationIK.TabIndex = 1;
            this._OrganisationIK.Tag = this._LabelOraganisationIK;
            // 
            // _LabelOraganisationIK
            // 
            this._LabelOraganisationIK.AutoSize = true;
            this._LabelOraganisationIK.Location = new System.Drawing.Point(7, 20);
            this._LabelOraganisationIK.Name = "_LabelOraganisationIK";
            this._LabelOraganisationIK.Size = new System.Drawing.Size(141, 13);
            this._LabelOraganisationIK.TabIndex = 0;
            this._LabelOraganisationIK.Tag = "";
            this._LabelOraganisationIK.Text = "Institutionskennzeichen (ID):";
            // 
            // _GoupContact
            // 
            this._GoupContact.Controls.Add(this._ContactPersonAdditionalName);
            this._GoupContact.Controls.Add(this._LabelContactPersonAdditionalName);
            this._GoupContact.Controls.Add(this._ContactPersonAdditionalTitle);
            this._GoupContact.Controls.Add(this._ContactPersonTitle);
            this._GoupContact.Controls.Add(this._LabelTitle);
            this._GoupContact.Controls.Add(this._ContactPersonFirstName);
            this._GoupContact.Controls.Add(this._LabelContactPersonFirstName);
            this._GoupContact.Controls.Add(this._ContactPersonName);
            this._GoupContact.Controls.Add(this._LabelContactPersonName);
            this._GoupContact.Location = new System.Drawing.Point(13, 251);
            this._GoupContact.Name = "_GoupContact";
            this._GoupContact.Size = new System.Drawing.Size(444, 126);
            this._GoupContact.TabIndex = 4;
            this._GoupContact.TabStop = false;
            this._GoupContact.Text = "Ansprechpartner";
            // 
            // _ContactPersonAdditionalName
            // 
            this._ContactPersonAdditionalName.Location = new System.Drawing.Point(154, 69);
            this._ContactPersonAdditionalName.Name = "_ContactPersonAdditionalName";
            this._ContactPersonAdditionalName.Size = new System.Drawing.Size(275, 20);
            this._ContactPersonAdditionalName.TabIndex = 15;
            // 
            // _LabelContactPersonAdditionalName
            // 
            this._LabelContactPersonAdditionalName.AutoSize = true;
            this._LabelContactPersonAdditionalName.Location = new System.Drawing.Point(7, 72);
            this._LabelContactPersonAdditionalName.Name = "_LabelContactPersonAdditionalName";
            this._LabelContactPersonAdditionalName.Size = new System.Drawing.Size(68, 13);
            this._LabelContactPersonAdditionalName.TabIndex = 14;
            this._LabelContactPersonAdditionalName.Text = "Zusatzname:";
            // 
            // _ContactPersonAdditionalTitle
            // 
            this._ContactPersonAdditionalTitle.Location = new System.Drawing.Point(295, 95);
            this._ContactPersonAdditionalTitle.Name = "_ContactPersonAdditionalTitle";
            this._ContactPersonAdditionalTitle.Size = new System.Drawing.Size(134, 20);
            this._ContactPersonAdditionalTitle.TabIndex = 6;
            // 
            // _ContactPersonTitle
            // 
            this._ContactPersonTitle.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._DantenannahmestelleSource, "Prefix", true));
            this._ContactPersonTitle.Location = new System.Drawing.Point(154, 95);
            this._ContactPersonTitle.Name = "_ContactPersonTitle";
            this._ContactPersonTitle.Size = new System.Drawing.Size(134, 20);
            this._ContactPersonTitle.TabIndex = 5;
            // 
            // _LabelTitle
            // 
            this._LabelTitle.AutoSize = true;
            this._LabelTitle.Location = new System.Drawing.Point(7, 98);
            this._LabelTitle.Name = "_LabelTitle";
            this._LabelTitle.Size = new System.Drawing.Size(68, 13);
            this._LabelTitle.TabIndex = 4;
            this._LabelTitle.Text = "Titel, Zusatz:";
            // 
            // _ContactPersonFirstName
            // 
            this._ContactPersonFirstName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._DantenannahmestelleSource, "Firstname", true));
            this._ContactPersonFirstName.Location = new System.Drawing.Point(154, 43);
            this._ContactPersonFirstName.Name = "_ContactPersonFirstName";
            this._ContactPersonFirstName.Size = new System.Drawing.Size(275, 20);
            this._ContactPersonFirstName.TabIndex = 3;
            // 
            // _LabelContactPersonFirstName
            // 
            this._LabelContactPersonFirstName.AutoSize = true;
            this._LabelContactPersonFirstName.Location = new System.Drawing.Point(7, 46);
            this._LabelContactPersonFirstName.Name = "_LabelContactPersonFirstName";
            this._LabelContactPersonFirstName.Size = new System.Drawing.Size(52, 13);
            this._LabelContactPersonFirstName.TabIndex = 2;
            this._LabelContactPersonFirstName.Text = "Vorname:";
            // 
            // _ContactPersonName
            // 
            this._ContactPersonName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._DantenannahmestelleSource, "Lastname", true));
            this._ContactPersonName.Location = new System.Drawing.Point(154, 17);
            this._ContactPersonName.Name = "_ContactPersonName";
            this._ContactPersonName.Size = new System.Drawing.Size(275, 20);
            this._ContactPersonName.TabIndex = 1;
            // 
            // _LabelContactPersonName
            // 
            this._LabelContactPersonName.AutoSize = true;
            this._LabelContactPersonName.Location = new System.Drawing.Point(7, 20);
            this._LabelContactPersonName.Name = "_LabelContactPersonName";
            this._LabelContactPersonName.Size = new System.Drawing.Size(38, 13);
            this._LabelContactPersonName.TabIndex = 0;
            this._LabelContactPersonName.Text = "Name:";
            // 
            // _GroupCommunicationData
            // 
            this._GroupCommunicationData.Controls.Add(this._FTPServer);
            this._GroupCommunicationData.Controls.Add(this._LabelFTPServer);
            this._GroupCommunicationData.Controls.Add(this._Homepage);
            this._GroupCommunicationData.Controls.Add(this._LabelHomepage);
            this._GroupCommunicationData.Controls.Add(this._Fax);
            this._GroupCommunicationData.Controls.Add(this._LabelFax);
            this._GroupCommunicationData.Controls.Add(this._MailAddress);
            this._GroupCommunicationData.Controls.Add(this._LabelMailAddress);
            this._GroupCommunicationData.Controls.Add(this._MobilePhone);
            this._GroupCommunicationData.Controls.Add(this._LabelMobilePhone);
            this._GroupCommunicationData.Controls.Add(this._Phone);
            this._GroupCommunicationData.Controls.Add(this._LabelPhone);
            this._GroupCommunicationData.Location = new System.Drawing.Point(13, 383);
            this._GroupCommunicationData.Name = "_GroupCommunicationData";
            this._GroupCommunicationData.Size = new System.Drawing.Size(444, 179);
            this._GroupCommunicationData.TabIndex = 5;
            this._GroupCommunicationData.TabStop = false;
            this._GroupCommunicationData.Text = "Kommunikationsdaten";
            // 
            // _FTPServer
            // 
            this._FTPServer.Location = new System.Drawing.Point(154, 147);
            this._FTPServer.Name = "_FTPServer";
            this._FTPServer.Size = new System.Drawing.Size(275, 20);
            this._FTPServer.TabIndex = 17;
            // 
            // _LabelFTPServer
            // 
            this._LabelFTPServer.AutoSize = true;
            this._LabelFTPServer.Location = new System.Drawing.Point(7, 150);
            this._LabelFTPServer.Name = "_LabelFTPServer";
            this._LabelFTPServer.Size = new System.Drawing.Size(64, 13);
            this._LabelFTPServer.TabIndex = 16;
            this._LabelFTPServer.Text = "FTP-Server:";
            // 
            // _Homepage
            // 
            this._Homepage.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._DantenannahmestelleSource, "Http", true));
            this._Homepage.Location = new System.Drawing.Point(154, 121);
            this._Homepage.Name = "_Homepage";
            this._Homepage.Size = new System.Drawing.Size(275, 20);
            this._Homepage.TabIndex = 15;
            // 
            // _LabelHomepage
            // 
            this._LabelHomepage.AutoSize = true;
            this._LabelHomepage.Location = new System.Drawing.Point(7, 124);
            this._LabelHomepage.Name = "_LabelHomepage";
            this._LabelHomepage.Size = new System.Drawing.Size(62, 13);
            this._LabelHomepage.TabIndex = 14;
            this._LabelHomepage.Text = "Homepage:";
            // 
            // _Fax
            // 
            this._Fax.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._DantenannahmestelleSource, "Fax", true));
            this._Fax.Location = new System.Drawing.Point(154, 95);
            this._Fax.Name = "_Fax";
            this._Fax.Size = new System.Drawing.Size(275, 20);
            this._Fax.TabIndex = 13;
            // 
            // _LabelFax
            // 
            this._LabelFax.AutoSize = true;
            this._LabelFax.Location = new System.Drawing.Point(7, 98);
            this._LabelFax.Name = "_LabelFax";
            this._LabelFax.Size = new System.Drawing.Size(27, 13);
            this._LabelFax.TabIndex = 12;
            this._LabelFax.Text = "Fax:";
            // 
            // _MailAddress
            // 
            this._MailAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._DantenannahmestelleSource, "Email", true));
            this._MailAddress.Location = new System.Drawing.Point(154, 69);
            this._MailAddress.Name = "_MailAddress";
            this._MailAddress.Size = new System.Drawing.Size(275, 20);
            this._MailAddress.TabIndex = 11;
            // 
            // _LabelMailAddress
            // 
            this._LabelMailAddress.AutoSize = true;
            this._LabelMailAddress.Location = new System.Drawing.Point(7, 72);
            this._LabelMailAddress.Name = "_LabelMailAddress";
            this._LabelMailAddress.Size = new System.Drawing.Size(39, 13);
            this._LabelMailAddress.TabIndex = 10;
            this._LabelMailAddress.Text = "E-Mail:";
            // 
            // _MobilePhone
            // 
            this._MobilePhone.Location = new System.Drawing.Point(154, 43);
            this._MobilePhone.Name = "_MobilePhone";
            this._MobilePhone.Size = new System.Drawing.Size(275, 20);
            this._MobilePhone.TabIndex = 3;
            // 
            // _LabelMobilePhone
            // 
            this._LabelMobilePhone.AutoSize = true;
            this._LabelMobilePhone.Location = new System.Drawing.Point(7, 46);
            this._LabelMobilePhone.Name = "_LabelMobilePhone";
            this._LabelMobilePhone.Size = new System.Drawing.Size(72, 13);
            this._LabelMobilePhone.TabIndex = 2;
            this._LabelMobilePhone.Text = "Mobilnummer:";
            // 
            // _Phone
            // 
            this._Phone.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._DantenannahmestelleSource, "Phone", true));
            this._Phone.Location = new System.Drawing.Point(154, 17);
            this._Phone.Name = "_Phone";
            this._Phone.Size = new System.Drawing.Size(275, 20);
            this._Phone.TabIndex = 1;
            // 
            // _LabelPhone
            // 
            this._LabelPhone.AutoSize = true;
            this._LabelPhone.Location = new System.Drawing.Point(7, 20);
            this._LabelPhone.Name = "_LabelPhone";
            this._LabelPhone.Size = new System.Drawing.Size(46, 13);
            this._LabelPhone.TabIndex = 0;
            this._LabelPhone.Text = "Telefon:";
            // 
            // _OKButton
            // 
            this._OKButton.Location = new System.Drawing.Point(684, 574);
            this._OKButton.Name = "_OKButton";
            this._OKButton.Size = new System.Drawing.Size(75, 23);
            this._OKButton.TabIndex = 6;
            this._OKButton.Text = "OK";
            this._OKButton.UseVisualStyleBackColor = true;
            this._OKButton.Click += new System.EventHandler(this.OnOKButtonClicked);
            // 
            // _CancelButton
            // 
            this._CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._CancelButton.Location = new System.Drawing.Point(765, 574);
            this._CancelButton.Name = "_CancelButton";
            this._CancelButton.Size = new System.Drawing.Size(75, 23);
            this._CancelButton.TabIndex = 7;
            this._CancelButton.Text = "Abbrechen";
            this._CancelButton.UseVisualStyleBackColor = true;
            // 
            // _DMPControl
            // 
            this._DMPControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._DMPControl.Caption = "Gültige DMP's";
            this._DMPControl.IsValid = false;
            this._DMPControl.Location = new System.Drawing.Point(473, 382);
            this._DMPControl.Name = "_DMPControl";
            this._DMPControl.ShowSelectedItems = false;
            this._DMPControl.Size = new System.Drawing.Size(367, 180);
            this._DMPControl.TabIndex = 2;
            // 
            // _KTControl
            // 
            this._KTControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._KTControl.Caption = "Gültige Kostenträgergruppen:";
            this._KTControl.IsValid = false;
            this._KTControl.Location = new System.Drawing.Point(473, 199);
            this._KTControl.Name = "_KTControl";
            this._KTControl.ShowSelectedItems = false;
            this._KTControl.Size = new System.Drawing.Size(367, 180);
            this._KTControl.TabIndex = 1;
            // 
            // _KVControl
            // 
            this._KVControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._KVControl.Caption = "Gültige KV-Bereiche:";
            this._KVControl.IsValid = false;
            this._KVControl.Location = new System.Drawing.Point(473, 13);
            this._KVControl.Name = "_KVControl";
            this._KVControl.ShowSelectedItems = false;
            this._KVControl.Size = new System.Drawing.Size(367, 180);
            this._KVControl.TabIndex = 0;
            // 
            // DatenannahmestelleEditDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._CancelButton;
            this.ClientSize = new System.Drawing.Size(852, 609);
            this.Controls.Add(this._CancelButton);
            this.Controls.Add(this._OKButton);
            this.Controls.Add(this._GroupCommunicationData);
            this.Controls.Add(this._GoupContact);
            this.Controls.Add(this._GroupDatenannahmestelle);
            this.Controls.Add(this._DMPControl);
            this.Controls.Add(this._KTControl);
            this.Controls.Add(this._KVControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DatenannahmestelleEditDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Datenannahmestelle anlegen";
            this._GroupDatenannahmestelle.ResumeLayout(false);
            this._GroupDatenannahmestelle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DantenannahmestelleSource)).EndInit();
            this._GoupContact.ResumeLayout(false);
            this._GoupContact.PerformLayout();
            this._GroupCommunicationData.ResumeLayout(false);
            this._GroupCommunicationData.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.Controls.DatenannahmestelleSelection _KVControl;
        private Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.Controls.DatenannahmestelleSelection _KTControl;
        private Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.Controls.DatenannahmestelleSelection _DMPControl;
        private System.Windows.Forms.GroupBox _GroupDatenannahmestelle;
        private System.Windows.Forms.Label _LabelOraganisationIK;
        private System.Windows.Forms.TextBox _Street;
        private System.Windows.Forms.Label _LabelStreet;
        private System.Windows.Forms.TextBox _Name;
        private System.Windows.Forms.Label _LabelName;
        private System.Windows.Forms.TextBox _OrganisationIK;
        private System.Windows.Forms.TextBox _HouseNo;
        private System.Windows.Forms.TextBox _FederalState;
        private System.Windows.Forms.Label _LabelFederalState;
        private System.Windows.Forms.TextBox _POB;
        private System.Windows.Forms.Label _LabelPOB;
        private System.Windows.Forms.TextBox _ZipCode;
        private System.Windows.Forms.TextBox _City;
        private System.Windows.Forms.Label _LabelZipCodeCity;
        private System.Windows.Forms.TextBox _AdditionalAddressInfo;
        private System.Windows.Forms.Label _labelAdditionalAddressInfo;
        private System.Windows.Forms.TextBox _State;
        private System.Windows.Forms.Label _LabelState;
        private System.Windows.Forms.GroupBox _GoupContact;
        private System.Windows.Forms.TextBox _ContactPersonAdditionalName;
        private System.Windows.Forms.Label _LabelContactPersonAdditionalName;
        private System.Windows.Forms.TextBox _ContactPersonAdditionalTitle;
        private System.Windows.Forms.TextBox _ContactPersonTitle;
        private System.Windows.Forms.Label _LabelTitle;
        private System.Windows.Forms.TextBox _ContactPersonFirstName;
        private System.Windows.Forms.Label _LabelContactPersonFirstName;
        private System.Windows.Forms.TextBox _ContactPersonName;
        private System.Windows.Forms.Label _LabelContactPersonName;
        private System.Windows.Forms.GroupBox _GroupCommunicationData;
        private System.Windows.Forms.TextBox _Homepage;
        private System.Windows.Forms.Label _LabelHomepage;
        private System.Windows.Forms.TextBox _Fax;
        private System.Windows.Forms.Label _LabelFax;
        private System.Windows.Forms.TextBox _MailAddress;
        private System.Windows.Forms.Label _LabelMailAddress;
        private System.Windows.Forms.TextBox _MobilePhone;
        private System.Windows.Forms.Label _LabelMobilePhone;
        private System.Windows.Forms.TextBox _Phone;
        private System.Windows.Forms.Label _LabelPhone;
        private System.Windows.Forms.TextBox _FTPServer;
        private System.Windows.Forms.Label _LabelFTPServer;
        private System.Windows.Forms.Button _OKButton;
        private System.Windows.Forms.Button _CancelButton;
        private System.Windows.Forms.BindingSource _DantenannahmestelleSource;
    }
}
