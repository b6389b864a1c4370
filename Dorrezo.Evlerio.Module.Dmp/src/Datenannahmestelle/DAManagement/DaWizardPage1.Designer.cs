namespace Dorrezo.Evlerio.Module.Dmp.Datenannahmestelle.DAManagement
{
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Services.Dmp.Contract;

    [System.ComponentModel.ToolboxItem(false)]
    public class DaWizardPage1 : DaWizardPageBase
    {
        private DAData _DaData;

        private System.ComponentModel.IContainer components;

        public DaWizardPage1()
        {
            this.InitializeComponent();
        }

        public override bool ValidateInput(bool showErrorMessage)
        {
            var missingMandatoryFields = new System.Collections.Generic.List<string>();
            var invalidFormatFields = new System.Collections.Generic.List<string>();
            var uniquenessRequiredFields = new System.Collections.Generic.List<string>();
            if (string.IsNullOrEmpty(this.DAIKTextBox.Text))
            {
                missingMandatoryFields.Add("Institutionskennzeichen (ID)");
                this.DAIKLabel.ForeColor = System.Drawing.Color.Red;
            }
            else if (!this.DAIKTextBox.MaskCompleted)
            {
                invalidFormatFields.Add("Institutionskennzeichen (ID)");
                this.DAIKLabel.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                this.DAIKLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            }

            if (showErrorMessage && this._Presenter != null)
            {
                if (!this._Presenter.CheckUniqueTempOrgIK(this.DAIKTextBox.Text, this._DaData))
                {
                    uniquenessRequiredFields.Add("Institutionskennzeichen (ID)");
                    this.DAIKLabel.ForeColor = System.Drawing.Color.Red;
                }
            }

            if (string.IsNullOrEmpty(this.DAStreetTextBox.Text) && (string.IsNullOrEmpty(this.DALockBoxTextBox.Text)))
            {
                missingMandatoryFields.Add("Straße");
                missingMandatoryFields.Add("Postfach");
                this.DAStreetLabel.ForeColor = System.Drawing.Color.Red;
                this.DALockBoxLabel.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                this.DAStreetLabel.ForeColor = System.Drawing.SystemColors.ControlText;
                this.DALockBoxLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            }

            if (string.IsNullOrEmpty(this.DAZIPTextBox.Text))
            {
                missingMandatoryFields.Add("PLZ");
                this.DAZipLabel.ForeColor = System.Drawing.Color.Red;
            }
            else if (this.DAZIPTextBox.Text.Length < 5)
            {
                invalidFormatFields.Add("PLZ");
                this.DAZipLabel.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                this.DAZipLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            }

            if (string.IsNullOrEmpty(this.DACityTextBox.Text))
            {
                missingMandatoryFields.Add("Ort");
                this.DACityLabel.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                this.DACityLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            }

            if (showErrorMessage && ((missingMandatoryFields.Count > 0) || (invalidFormatFields.Count > 0) || (uniquenessRequiredFields.Count > 0)))
            {
                this.ShowErrorMessage(missingMandatoryFields, ErrorKind.RequiredField);
                this.ShowErrorMessage(invalidFormatFields, ErrorKind.InvalidFormat);
                this.ShowErrorMessage(uniquenessRequiredFields, ErrorKind.UniquenessRequired);
                return false;
            }

            return true;
        }

        public override void FillDA(ref DAData data)
        {
            if (this.HasErrors)
            {
                throw new System.InvalidOperationException("Wizard page 1 contains errors.");
            }

            //create the DA data if not already there
            if (data.DA == null)
            {
                data.DA = new Dorrezo.Evlerio.Services.Dmp.Contract.DmpDatenannahmestelle();
                data.DA.IsManuallyArranged = true;
            }

            //Fill the data of the "Datenstelle"
            data.DA.OrganizationIK = this.DAIKTextBox.Text;
            data.DA.Name = this.DANameTextBox.Text;
            data.DA.Street = this.DAStreetTextBox.Text;
            data.DA.HouseNumber = this.DAStreetNumberTextBox.Text;
            data.DA.ZIP = this.DAZIPTextBox.Text.Trim();
            data.DA.City = this.DACityTextBox.Text;
            data.DA.POBox = this.DALockBoxTextBox.Text;
            //Fill the data of the "Ansprechpartner der Datenstelle"
            data.DA.Lastname = this.PANameTextBox.Text;
            data.DA.Firstname = this.PAFirstNameTextBox.Text;
            data.DA.FederalState = this.DAProvinceTextBox.Text;
            data.DA.State = this.DAStateTextBox.Text;
            data.DA.AddressAffix = this.DAAdditionalTextBox.Text;
            data.DA.NameAlt = this.PAAdditionalTextBox.Text;
            data.DA.NameAffix = this.PAAddNameTextBox.Text;
            data.DA.Prefix = this.PATitleTextBox.Text;
            //Fill the communication data
            data.DA.Phone = this.ComPhoneTextBox.Text;
            data.DA.Email = this.ComEMailTextBox.Text;
            data.DA.Fax = this.ComFaxTextBox.Text;
            data.DA.Http = this.ComHomePageTextBox.Text;
            data.DA.CellPhone = this.ComMobilTextBox.Text;
            data.DA.Ftp = this.ComFTPTextBox.Text;
        }
    
        public override void SetDAResult(DAData data)
        {
            _DaData = data;

            //Fill the data of the "Datenstelle"
            this.DAIKTextBox.Text = data.DA.OrganizationIK;
            this.DANameTextBox.Text = data.DA.Name;
            this.DAStreetTextBox.Text = data.DA.Street;
            this.DAStreetNumberTextBox.Text = data.DA.HouseNumber;
            this.DAZIPTextBox.Text = data.DA.ZIP;
            this.DACityTextBox.Text = data.DA.City;
            this.DALockBoxTextBox.Text = data.DA.POBox;
            //Fill the data of the "Ansprechpartner der Datenstelle"
            this.PANameTextBox.Text = data.DA.Lastname;
            this.PAFirstNameTextBox.Text = data.DA.Firstname;
            this.PATitleTextBox.Text = data.DA.Prefix;
            //Fill the communication data
            this.ComPhoneTextBox.Text = data.DA.Phone;
            this.ComEMailTextBox.Text = data.DA.Email;
            this.ComFaxTextBox.Text = data.DA.Fax;
            this.ComHomePageTextBox.Text = data.DA.Http;
            this.DAProvinceTextBox.Text = data.DA.FederalState;
            this.DAStateTextBox.Text = data.DA.State;
            this.DAAdditionalTextBox.Text = data.DA.AddressAffix;
            this.PAAdditionalTextBox.Text = data.DA.NameAlt;
            this.PAAddNameTextBox.Text = data.DA.NameAffix;
            this.PATitleTextBox.Text = data.DA.Prefix;
            this.ComMobilTextBox.Text = data.DA.CellPhone;
            this.ComFTPTextBox.Text = data.DA.Ftp;

            this.ValidateInput(false);
        }

        private void DaWizardPage1_Load(object sender, System.EventArgs e)
        {
            this.CaptionLabel.Text = SR.DA_Wizard_Caption_Page1;

            this.ValidateInput(false);

            this.ErrorMessageFormSize = new System.Drawing.Size(400, 170);
        }

        private void MandatoryField_TextChanged(object sender, System.EventArgs e)
        {
            this.ValidateInput(false);
        }

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.DaGroupBox = new System.Windows.Forms.GroupBox();
            this.DAIKTextBox = new System.Windows.Forms.MaskedTextBox();
            this.DAZIPTextBox = new System.Windows.Forms.MaskedTextBox();
            this.DAAdditionalTextBox = new System.Windows.Forms.TextBox();
            this.DAAdditionalLabel = new System.Windows.Forms.Label();
            this.DAProvinceTextBox = new System.Windows.Forms.TextBox();
            this.DAProvinceLabel = new System.Windows.Forms.Label();
            this.DAStateTextBox = new System.Windows.Forms.TextBox();
            this.DAStateLabel = new System.Windows.Forms.Label();
            this.DALockBoxTextBox = new System.Windows.Forms.TextBox();
            this.DALockBoxLabel = new System.Windows.Forms.Label();
            this.DACityTextBox = new System.Windows.Forms.TextBox();
            this.DACityLabel = new System.Windows.Forms.Label();
            this.DAZipLabel = new System.Windows.Forms.Label();
            this.DAStreetNumberTextBox = new System.Windows.Forms.TextBox();
            this.DAStreetTextBox = new System.Windows.Forms.TextBox();
            this.DAStreetNumberLabel = new System.Windows.Forms.Label();
            this.DAStreetLabel = new System.Windows.Forms.Label();
            this.DANameTextBox = new System.Windows.Forms.TextBox();
            this.DANameLabel = new System.Windows.Forms.Label();
            this.DAIKLabel = new System.Windows.Forms.Label();
            this.PartnerGroupBox = new System.Windows.Forms.GroupBox();
            this.PAAdditionalTextBox = new System.Windows.Forms.TextBox();
            this.PAAdditionalLabel = new System.Windows.Forms.Label();
            this.PATitleTextBox = new System.Windows.Forms.TextBox();
            this.PATitleLabel = new System.Windows.Forms.Label();
            this.PAAddNameTextBox = new System.Windows.Forms.TextBox();
            this.PAAddNameLabel = new System.Windows.Forms.Label();
            this.PAFirstNameTextBox = new System.Windows.Forms.TextBox();
            this.PAFirstNameLabel = new System.Windows.Forms.Label();
            this.PANameTextBox = new System.Windows.Forms.TextBox();
            this.PANameLabel = new System.Windows.Forms.Label();
            this.CommunicationGroupBox = new System.Windows.Forms.GroupBox();
            this.ComFTPTextBox = new System.Windows.Forms.TextBox();
            this.ComFTPLabel = new System.Windows.Forms.Label();
            this.ComHomePageTextBox = new System.Windows.Forms.TextBox();
            this.ComHomePageLabel = new System.Windows.Forms.Label();
            this.ComFaxTextBox = new System.Windows.Forms.TextBox();
            this.ComFaxLabel = new System.Windows.Forms.Label();
            this.ComEMailTextBox = new System.Windows.Forms.TextBox();
            this.ComEMailLabel = new System.Windows.Forms.Label();
            this.ComMobilTextBox = new System.Windows.Forms.TextBox();
            this.ComMobilLabel = new System.Windows.Forms.Label();
            this.ComPhoneTextBox = new System.Windows.Forms.TextBox();
            this.ComPhoneLabel = new System.Windows.Forms.Label();
            this.DaGroupBox.SuspendLayout();
            this.PartnerGroupBox.SuspendLayout();
            this.CommunicationGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // DaGroupBox
            // 
            this.DaGroupBox.Controls.Add(this.DAIKTextBox);
            this.DaGroupBox.Controls.Add(this.DAZIPTextBox);
            this.DaGroupBox.Controls.Add(this.DAAdditionalTextBox);
            this.DaGroupBox.Controls.Add(this.DAAdditionalLabel);
            this.DaGroupBox.Controls.Add(this.DAProvinceTextBox);
            this.DaGroupBox.Controls.Add(this.DAProvinceLabel);
            this.DaGroupBox.Controls.Add(this.DAStateTextBox);
            this.DaGroupBox.Controls.Add(this.DAStateLabel);
            this.DaGroupBox.Controls.Add(this.DALockBoxTextBox);
            this.DaGroupBox.Controls.Add(this.DALockBoxLabel);
            this.DaGroupBox.Controls.Add(this.DACityTextBox);
            this.DaGroupBox.Controls.Add(this.DACityLabel);
            this.DaGroupBox.Controls.Add(this.DAZipLabel);
            this.DaGroupBox.Controls.Add(this.DAStreetNumberTextBox);
            this.DaGroupBox.Controls.Add(this.DAStreetTextBox);
            this.DaGroupBox.Controls.Add(this.DAStreetNumberLabel);
            this.DaGroupBox.Controls.Add(this.DAStreetLabel);
            this.DaGroupBox.Controls.Add(this.DANameTextBox);
            this.DaGroupBox.Controls.Add(this.DANameLabel);
            this.DaGroupBox.Controls.Add(this.DAIKLabel);
            this.DaGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.DaGroupBox.Location = new System.Drawing.Point(0, 25);
            this.DaGroupBox.Name = "DaGroupBox";
            this.DaGroupBox.Size = new System.Drawing.Size(543, 226);
            this.DaGroupBox.TabIndex = 5;
            this.DaGroupBox.TabStop = false;
            this.DaGroupBox.Text = "Datenstelle";
            // 
            // DAIKTextBox
            // 
            this.DAIKTextBox.Location = new System.Drawing.Point(165, 13);
            this.DAIKTextBox.Mask = "000000000";
            this.DAIKTextBox.Name = "DAIKTextBox";
            this.DAIKTextBox.Size = new System.Drawing.Size(245, 20);
            this.DAIKTextBox.TabIndex = 1;
            this.DAIKTextBox.TextChanged += new System.EventHandler(this.MandatoryField_TextChanged);            
            // 
            // DAZIPTextBox
            // 
            this.DAZIPTextBox.Location = new System.Drawing.Point(165, 94);
            this.DAZIPTextBox.Mask = "0000000";
            this.DAZIPTextBox.Name = "DAZIPTextBox";
            this.DAZIPTextBox.Size = new System.Drawing.Size(66, 20);
            this.DAZIPTextBox.TabIndex = 5;
            this.DAZIPTextBox.TextChanged += new System.EventHandler(this.MandatoryField_TextChanged);            
            // 
            // DAAdditionalTextBox
            // 
            this.DAAdditionalTextBox.Location = new System.Drawing.Point(165, 199);
            this.DAAdditionalTextBox.MaxLength = 60;
            this.DAAdditionalTextBox.Name = "DAAdditionalTextBox";
            this.DAAdditionalTextBox.Size = new System.Drawing.Size(245, 20);
            this.DAAdditionalTextBox.TabIndex = 10;
            // 
            // DAAdditionalLabel
            // 
            this.DAAdditionalLabel.AutoSize = true;
            this.DAAdditionalLabel.Location = new System.Drawing.Point(9, 202);
            this.DAAdditionalLabel.Name = "DAAdditionalLabel";
            this.DAAdditionalLabel.Size = new System.Drawing.Size(150, 13);
            this.DAAdditionalLabel.TabIndex = 16;
            this.DAAdditionalLabel.Text = "Zusätzliche Adressinformation:";
            // 
            // DAProvinceTextBox
            // 
            this.DAProvinceTextBox.Location = new System.Drawing.Point(165, 147);
            this.DAProvinceTextBox.MaxLength = 60;
            this.DAProvinceTextBox.Name = "DAProvinceTextBox";
            this.DAProvinceTextBox.Size = new System.Drawing.Size(245, 20);
            this.DAProvinceTextBox.TabIndex = 8;
            // 
            // DAProvinceLabel
            // 
            this.DAProvinceLabel.AutoSize = true;
            this.DAProvinceLabel.Location = new System.Drawing.Point(9, 150);
            this.DAProvinceLabel.Name = "DAProvinceLabel";
            this.DAProvinceLabel.Size = new System.Drawing.Size(66, 13);
            this.DAProvinceLabel.TabIndex = 14;
            this.DAProvinceLabel.Text = "Bundesland:";
            // 
            // DAStateTextBox
            // 
            this.DAStateTextBox.Location = new System.Drawing.Point(165, 173);
            this.DAStateTextBox.MaxLength = 60;
            this.DAStateTextBox.Name = "DAStateTextBox";
            this.DAStateTextBox.Size = new System.Drawing.Size(245, 20);
            this.DAStateTextBox.TabIndex = 9;
            // 
            // DAStateLabel
            // 
            this.DAStateLabel.AutoSize = true;
            this.DAStateLabel.Location = new System.Drawing.Point(9, 176);
            this.DAStateLabel.Name = "DAStateLabel";
            this.DAStateLabel.Size = new System.Drawing.Size(35, 13);
            this.DAStateLabel.TabIndex = 14;
            this.DAStateLabel.Text = "Staat:";
            // 
            // DALockBoxTextBox
            // 
            this.DALockBoxTextBox.Location = new System.Drawing.Point(165, 121);
            this.DALockBoxTextBox.MaxLength = 60;
            this.DALockBoxTextBox.Name = "DALockBoxTextBox";
            this.DALockBoxTextBox.Size = new System.Drawing.Size(245, 20);
            this.DALockBoxTextBox.TabIndex = 7;
            this.DALockBoxTextBox.TextChanged += new System.EventHandler(this.MandatoryField_TextChanged);            
            // 
            // DALockBoxLabel
            // 
            this.DALockBoxLabel.AutoSize = true;
            this.DALockBoxLabel.ForeColor = System.Drawing.Color.Red;
            this.DALockBoxLabel.Location = new System.Drawing.Point(9, 124);
            this.DALockBoxLabel.Name = "DALockBoxLabel";
            this.DALockBoxLabel.Size = new System.Drawing.Size(52, 13);
            this.DALockBoxLabel.TabIndex = 12;
            this.DALockBoxLabel.Text = "Postfach:";
            // 
            // DACityTextBox
            // 
            this.DACityTextBox.Location = new System.Drawing.Point(452, 95);
            this.DACityTextBox.MaxLength = 60;
            this.DACityTextBox.Name = "DACityTextBox";
            this.DACityTextBox.Size = new System.Drawing.Size(100, 20);
            this.DACityTextBox.TabIndex = 6;
            this.DACityTextBox.TextChanged += new System.EventHandler(this.MandatoryField_TextChanged);            
            // 
            // DACityLabel
            // 
            this.DACityLabel.AutoSize = true;
            this.DACityLabel.ForeColor = System.Drawing.Color.Red;
            this.DACityLabel.Location = new System.Drawing.Point(416, 98);
            this.DACityLabel.Name = "DACityLabel";
            this.DACityLabel.Size = new System.Drawing.Size(24, 13);
            this.DACityLabel.TabIndex = 10;
            this.DACityLabel.Text = "Ort:";
            // 
            // DAZipLabel
            // 
            this.DAZipLabel.AutoSize = true;
            this.DAZipLabel.ForeColor = System.Drawing.Color.Red;
            this.DAZipLabel.Location = new System.Drawing.Point(9, 98);
            this.DAZipLabel.Name = "DAZipLabel";
            this.DAZipLabel.Size = new System.Drawing.Size(27, 13);
            this.DAZipLabel.TabIndex = 8;
            this.DAZipLabel.Text = "PLZ";
            // 
            // DAStreetNumberTextBox
            // 
            this.DAStreetNumberTextBox.AcceptsTab = true;
            this.DAStreetNumberTextBox.Location = new System.Drawing.Point(452, 68);
            this.DAStreetNumberTextBox.MaxLength = 60;
            this.DAStreetNumberTextBox.Name = "DAStreetNumberTextBox";
            this.DAStreetNumberTextBox.Size = new System.Drawing.Size(100, 20);
            this.DAStreetNumberTextBox.TabIndex = 4;
            // 
            // DAStreetTextBox
            // 
            this.DAStreetTextBox.Location = new System.Drawing.Point(165, 68);
            this.DAStreetTextBox.MaxLength = 60;
            this.DAStreetTextBox.Name = "DAStreetTextBox";
            this.DAStreetTextBox.Size = new System.Drawing.Size(245, 20);
            this.DAStreetTextBox.TabIndex = 3;
            this.DAStreetTextBox.TextChanged += new System.EventHandler(this.MandatoryField_TextChanged);
            // 
            // DAStreetNumberLabel
            // 
            this.DAStreetNumberLabel.AutoSize = true;
            this.DAStreetNumberLabel.Location = new System.Drawing.Point(416, 71);
            this.DAStreetNumberLabel.Name = "DAStreetNumberLabel";
            this.DAStreetNumberLabel.Size = new System.Drawing.Size(32, 13);
            this.DAStreetNumberLabel.TabIndex = 5;
            this.DAStreetNumberLabel.Text = "HNr.:";
            // 
            // DAStreetLabel
            // 
            this.DAStreetLabel.AutoSize = true;
            this.DAStreetLabel.ForeColor = System.Drawing.Color.Red;
            this.DAStreetLabel.Location = new System.Drawing.Point(6, 71);
            this.DAStreetLabel.Name = "DAStreetLabel";
            this.DAStreetLabel.Size = new System.Drawing.Size(41, 13);
            this.DAStreetLabel.TabIndex = 4;
            this.DAStreetLabel.Text = "Straße:";
            // 
            // DANameTextBox
            // 
            this.DANameTextBox.Location = new System.Drawing.Point(165, 41);
            this.DANameTextBox.MaxLength = 60;
            this.DANameTextBox.Name = "DANameTextBox";
            this.DANameTextBox.Size = new System.Drawing.Size(245, 20);
            this.DANameTextBox.TabIndex = 2;
            // 
            // DANameLabel
            // 
            this.DANameLabel.AutoSize = true;
            this.DANameLabel.Location = new System.Drawing.Point(6, 44);
            this.DANameLabel.Name = "DANameLabel";
            this.DANameLabel.Size = new System.Drawing.Size(38, 13);
            this.DANameLabel.TabIndex = 2;
            this.DANameLabel.Text = "Name:";
            // 
            // DAIKLabel
            // 
            this.DAIKLabel.AutoSize = true;
            this.DAIKLabel.ForeColor = System.Drawing.Color.Red;
            this.DAIKLabel.Location = new System.Drawing.Point(6, 16);
            this.DAIKLabel.Name = "DAIKLabel";
            this.DAIKLabel.Size = new System.Drawing.Size(140, 13);
            this.DAIKLabel.TabIndex = 0;
            this.DAIKLabel.Text = "Institutionskennzeichen (IK):";
            // 
            // PartnerGroupBox
            // 
            this.PartnerGroupBox.Controls.Add(this.PAAdditionalTextBox);
            this.PartnerGroupBox.Controls.Add(this.PAAdditionalLabel);
            this.PartnerGroupBox.Controls.Add(this.PATitleTextBox);
            this.PartnerGroupBox.Controls.Add(this.PATitleLabel);
            this.PartnerGroupBox.Controls.Add(this.PAAddNameTextBox);
            this.PartnerGroupBox.Controls.Add(this.PAAddNameLabel);
            this.PartnerGroupBox.Controls.Add(this.PAFirstNameTextBox);
            this.PartnerGroupBox.Controls.Add(this.PAFirstNameLabel);
            this.PartnerGroupBox.Controls.Add(this.PANameTextBox);
            this.PartnerGroupBox.Controls.Add(this.PANameLabel);
            this.PartnerGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.PartnerGroupBox.Location = new System.Drawing.Point(0, 251);
            this.PartnerGroupBox.Name = "PartnerGroupBox";
            this.PartnerGroupBox.Size = new System.Drawing.Size(543, 151);
            this.PartnerGroupBox.TabIndex = 6;
            this.PartnerGroupBox.TabStop = false;
            this.PartnerGroupBox.Text = "Ansprechpartner der Datenstelle";
            // 
            // PAAdditionalTextBox
            // 
            this.PAAdditionalTextBox.Location = new System.Drawing.Point(165, 123);
            this.PAAdditionalTextBox.MaxLength = 60;
            this.PAAdditionalTextBox.Name = "PAAdditionalTextBox";
            this.PAAdditionalTextBox.Size = new System.Drawing.Size(245, 20);
            this.PAAdditionalTextBox.TabIndex = 15;
            // 
            // PAAdditionalLabel
            // 
            this.PAAdditionalLabel.AutoSize = true;
            this.PAAdditionalLabel.Location = new System.Drawing.Point(12, 126);
            this.PAAdditionalLabel.Name = "PAAdditionalLabel";
            this.PAAdditionalLabel.Size = new System.Drawing.Size(42, 13);
            this.PAAdditionalLabel.TabIndex = 8;
            this.PAAdditionalLabel.Text = "Zusatz:";
            // 
            // PATitleTextBox
            // 
            this.PATitleTextBox.Location = new System.Drawing.Point(165, 97);
            this.PATitleTextBox.MaxLength = 60;
            this.PATitleTextBox.Name = "PATitleTextBox";
            this.PATitleTextBox.Size = new System.Drawing.Size(245, 20);
            this.PATitleTextBox.TabIndex = 14;
            // 
            // PATitleLabel
            // 
            this.PATitleLabel.AutoSize = true;
            this.PATitleLabel.Location = new System.Drawing.Point(12, 100);
            this.PATitleLabel.Name = "PATitleLabel";
            this.PATitleLabel.Size = new System.Drawing.Size(30, 13);
            this.PATitleLabel.TabIndex = 6;
            this.PATitleLabel.Text = "Titel:";
            // 
            // PAAddNameTextBox
            // 
            this.PAAddNameTextBox.Location = new System.Drawing.Point(165, 71);
            this.PAAddNameTextBox.MaxLength = 60;
            this.PAAddNameTextBox.Name = "PAAddNameTextBox";
            this.PAAddNameTextBox.Size = new System.Drawing.Size(245, 20);
            this.PAAddNameTextBox.TabIndex = 13;
            // 
            // PAAddNameLabel
            // 
            this.PAAddNameLabel.AutoSize = true;
            this.PAAddNameLabel.Location = new System.Drawing.Point(12, 74);
            this.PAAddNameLabel.Name = "PAAddNameLabel";
            this.PAAddNameLabel.Size = new System.Drawing.Size(68, 13);
            this.PAAddNameLabel.TabIndex = 4;
            this.PAAddNameLabel.Text = "Zusatzname:";
            // 
            // PAFirstNameTextBox
            // 
            this.PAFirstNameTextBox.Location = new System.Drawing.Point(165, 45);
            this.PAFirstNameTextBox.MaxLength = 60;
            this.PAFirstNameTextBox.Name = "PAFirstNameTextBox";
            this.PAFirstNameTextBox.Size = new System.Drawing.Size(245, 20);
            this.PAFirstNameTextBox.TabIndex = 12;
            // 
            // PAFirstNameLabel
            // 
            this.PAFirstNameLabel.AutoSize = true;
            this.PAFirstNameLabel.Location = new System.Drawing.Point(12, 48);
            this.PAFirstNameLabel.Name = "PAFirstNameLabel";
            this.PAFirstNameLabel.Size = new System.Drawing.Size(52, 13);
            this.PAFirstNameLabel.TabIndex = 2;
            this.PAFirstNameLabel.Text = "Vorname:";
            // 
            // PANameTextBox
            // 
            this.PANameTextBox.Location = new System.Drawing.Point(165, 19);
            this.PANameTextBox.MaxLength = 60;
            this.PANameTextBox.Name = "PANameTextBox";
            this.PANameTextBox.Size = new System.Drawing.Size(245, 20);
            this.PANameTextBox.TabIndex = 11;
            // 
            // PANameLabel
            // 
            this.PANameLabel.AutoSize = true;
            this.PANameLabel.Location = new System.Drawing.Point(12, 22);
            this.PANameLabel.Name = "PANameLabel";
            this.PANameLabel.Size = new System.Drawing.Size(38, 13);
            this.PANameLabel.TabIndex = 0;
            this.PANameLabel.Text = "Name:";
            // 
            // CommunicationGroupBox
            // 
            this.CommunicationGroupBox.Controls.Add(this.ComFTPTextBox);
            this.CommunicationGroupBox.Controls.Add(this.ComFTPLabel);
            this.CommunicationGroupBox.Controls.Add(this.ComHomePageTextBox);
            this.CommunicationGroupBox.Controls.Add(this.ComHomePageLabel);
            this.CommunicationGroupBox.Controls.Add(this.ComFaxTextBox);
            this.CommunicationGroupBox.Controls.Add(this.ComFaxLabel);
            this.CommunicationGroupBox.Controls.Add(this.ComEMailTextBox);
            this.CommunicationGroupBox.Controls.Add(this.ComEMailLabel);
            this.CommunicationGroupBox.Controls.Add(this.ComMobilTextBox);
            this.CommunicationGroupBox.Controls.Add(this.ComMobilLabel);
            this.CommunicationGroupBox.Controls.Add(this.ComPhoneTextBox);
            this.CommunicationGroupBox.Controls.Add(this.ComPhoneLabel);
            this.CommunicationGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.CommunicationGroupBox.Location = new System.Drawing.Point(0, 402);
            this.CommunicationGroupBox.Name = "CommunicationGroupBox";
            this.CommunicationGroupBox.Size = new System.Drawing.Size(543, 184);
            this.CommunicationGroupBox.TabIndex = 7;
            this.CommunicationGroupBox.TabStop = false;
            this.CommunicationGroupBox.Text = "Kommunikationsdaten";
            // 
            // ComFTPTextBox
            // 
            this.ComFTPTextBox.Location = new System.Drawing.Point(165, 149);
            this.ComFTPTextBox.MaxLength = 60;
            this.ComFTPTextBox.Name = "ComFTPTextBox";
            this.ComFTPTextBox.Size = new System.Drawing.Size(245, 20);
            this.ComFTPTextBox.TabIndex = 21;
            // 
            // ComFTPLabel
            // 
            this.ComFTPLabel.AutoSize = true;
            this.ComFTPLabel.Location = new System.Drawing.Point(16, 152);
            this.ComFTPLabel.Name = "ComFTPLabel";
            this.ComFTPLabel.Size = new System.Drawing.Size(64, 13);
            this.ComFTPLabel.TabIndex = 10;
            this.ComFTPLabel.Text = "FTP-Server:";
            // 
            // ComHomePageTextBox
            // 
            this.ComHomePageTextBox.Location = new System.Drawing.Point(165, 123);
            this.ComHomePageTextBox.MaxLength = 60;
            this.ComHomePageTextBox.Name = "ComHomePageTextBox";
            this.ComHomePageTextBox.Size = new System.Drawing.Size(245, 20);
            this.ComHomePageTextBox.TabIndex = 20;
            // 
            // ComHomePageLabel
            // 
            this.ComHomePageLabel.AutoSize = true;
            this.ComHomePageLabel.Location = new System.Drawing.Point(16, 126);
            this.ComHomePageLabel.Name = "ComHomePageLabel";
            this.ComHomePageLabel.Size = new System.Drawing.Size(62, 13);
            this.ComHomePageLabel.TabIndex = 8;
            this.ComHomePageLabel.Text = "Homepage:";
            // 
            // ComFaxTextBox
            // 
            this.ComFaxTextBox.Location = new System.Drawing.Point(165, 97);
            this.ComFaxTextBox.MaxLength = 60;
            this.ComFaxTextBox.Name = "ComFaxTextBox";
            this.ComFaxTextBox.Size = new System.Drawing.Size(245, 20);
            this.ComFaxTextBox.TabIndex = 19;
            // 
            // ComFaxLabel
            // 
            this.ComFaxLabel.AutoSize = true;
            this.ComFaxLabel.Location = new System.Drawing.Point(16, 100);
            this.ComFaxLabel.Name = "ComFaxLabel";
            this.ComFaxLabel.Size = new System.Drawing.Size(27, 13);
            this.ComFaxLabel.TabIndex = 6;
            this.ComFaxLabel.Text = "Fax:";
            // 
            // ComEMailTextBox
            // 
            this.ComEMailTextBox.Location = new System.Drawing.Point(165, 71);
            this.ComEMailTextBox.MaxLength = 60;
            this.ComEMailTextBox.Name = "ComEMailTextBox";
            this.ComEMailTextBox.Size = new System.Drawing.Size(245, 20);
            this.ComEMailTextBox.TabIndex = 18;
            // 
            // ComEMailLabel
            // 
            this.ComEMailLabel.AutoSize = true;
            this.ComEMailLabel.Location = new System.Drawing.Point(16, 74);
            this.ComEMailLabel.Name = "ComEMailLabel";
            this.ComEMailLabel.Size = new System.Drawing.Size(39, 13);
            this.ComEMailLabel.TabIndex = 4;
            this.ComEMailLabel.Text = "E-Mail:";
            // 
            // ComMobilTextBox
            // 
            this.ComMobilTextBox.Location = new System.Drawing.Point(165, 45);
            this.ComMobilTextBox.MaxLength = 60;
            this.ComMobilTextBox.Name = "ComMobilTextBox";
            this.ComMobilTextBox.Size = new System.Drawing.Size(245, 20);
            this.ComMobilTextBox.TabIndex = 17;
            // 
            // ComMobilLabel
            // 
            this.ComMobilLabel.AutoSize = true;
            this.ComMobilLabel.Location = new System.Drawing.Point(16, 48);
            this.ComMobilLabel.Name = "ComMobilLabel";
            this.ComMobilLabel.Size = new System.Drawing.Size(35, 13);
            this.ComMobilLabel.TabIndex = 2;
            this.ComMobilLabel.Text = "Mobil:";
            // 
            // ComPhoneTextBox
            // 
            this.ComPhoneTextBox.Location = new System.Drawing.Point(165, 19);
            this.ComPhoneTextBox.MaxLength = 60;
            this.ComPhoneTextBox.Name = "ComPhoneTextBox";
            this.ComPhoneTextBox.Size = new System.Drawing.Size(245, 20);
            this.ComPhoneTextBox.TabIndex = 16;
            // 
            // ComPhoneLabel
            // 
            this.ComPhoneLabel.AutoSize = true;
            this.ComPhoneLabel.Location = new System.Drawing.Point(16, 22);
            this.ComPhoneLabel.Name = "ComPhoneLabel";
            this.ComPhoneLabel.Size = new System.Drawing.Size(46, 13);
            this.ComPhoneLabel.TabIndex = 0;
            this.ComPhoneLabel.Text = "Telefon:";
            // 
            // DaWizardPage1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = true;
            this.Controls.Add(this.CommunicationGroupBox);
            this.Controls.Add(this.PartnerGroupBox);
            this.Controls.Add(this.DaGroupBox);
            this.Name = "DaWizardPage1";
            this.Size = new System.Drawing.Size(543, 564);
            this.Load += new System.EventHandler(this.DaWizardPage1_Load);
            this.Controls.SetChildIndex(this.DaGroupBox, 0);
            this.Controls.SetChildIndex(this.PartnerGroupBox, 0);
            this.Controls.SetChildIndex(this.CommunicationGroupBox, 0);
            this.DaGroupBox.ResumeLayout(false);
            this.DaGroupBox.PerformLayout();
            this.PartnerGroupBox.ResumeLayout(false);
            this.PartnerGroupBox.PerformLayout();
            this.CommunicationGroupBox.ResumeLayout(false);
            this.CommunicationGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox DaGroupBox;
        private System.Windows.Forms.MaskedTextBox DAZIPTextBox;
        private System.Windows.Forms.TextBox DAAdditionalTextBox;
        private System.Windows.Forms.Label DAAdditionalLabel;
        private System.Windows.Forms.TextBox DAProvinceTextBox;
        private System.Windows.Forms.Label DAProvinceLabel;
        private System.Windows.Forms.TextBox DAStateTextBox;
        private System.Windows.Forms.Label DAStateLabel;
        private System.Windows.Forms.TextBox DALockBoxTextBox;
        private System.Windows.Forms.Label DALockBoxLabel;
        private System.Windows.Forms.TextBox DACityTextBox;
        private System.Windows.Forms.Label DACityLabel;
        private System.Windows.Forms.Label DAZipLabel;
        private System.Windows.Forms.TextBox DAStreetNumberTextBox;
        private System.Windows.Forms.TextBox DAStreetTextBox;
        private System.Windows.Forms.Label DAStreetNumberLabel;
        private System.Windows.Forms.Label DAStreetLabel;
        private System.Windows.Forms.TextBox DANameTextBox;
        private System.Windows.Forms.Label DANameLabel;
        private System.Windows.Forms.Label DAIKLabel;
        private System.Windows.Forms.GroupBox PartnerGroupBox;
        private System.Windows.Forms.TextBox PAAdditionalTextBox;
        private System.Windows.Forms.Label PAAdditionalLabel;
        private System.Windows.Forms.TextBox PATitleTextBox;
        private System.Windows.Forms.Label PATitleLabel;
        private System.Windows.Forms.TextBox PAAddNameTextBox;
        private System.Windows.Forms.Label PAAddNameLabel;
        private System.Windows.Forms.TextBox PAFirstNameTextBox;
        private System.Windows.Forms.Label PAFirstNameLabel;
        private System.Windows.Forms.TextBox PANameTextBox;
        private System.Windows.Forms.Label PANameLabel;
        private System.Windows.Forms.GroupBox CommunicationGroupBox;
        private System.Windows.Forms.TextBox ComFTPTextBox;
        private System.Windows.Forms.Label ComFTPLabel;
        private System.Windows.Forms.TextBox ComHomePageTextBox;
        private System.Windows.Forms.Label ComHomePageLabel;
        private System.Windows.Forms.TextBox ComFaxTextBox;
        private System.Windows.Forms.Label ComFaxLabel;
        private System.Windows.Forms.TextBox ComEMailTextBox;
        private System.Windows.Forms.Label ComEMailLabel;
        private System.Windows.Forms.TextBox ComMobilTextBox;
        private System.Windows.Forms.Label ComMobilLabel;
        private System.Windows.Forms.TextBox ComPhoneTextBox;
        private System.Windows.Forms.Label ComPhoneLabel;
        private System.Windows.Forms.MaskedTextBox DAIKTextBox;
    }
}
