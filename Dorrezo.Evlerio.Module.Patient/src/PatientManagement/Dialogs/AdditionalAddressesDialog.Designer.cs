namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
    partial class AdditionalAddressesDialog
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

        /// <summary>
        /// Veriables needs to be initiated
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdditionalAddressesDialog));
            this._gbGroup = new System.Windows.Forms.GroupBox();
            this._pbErase = new System.Windows.Forms.Button();
            this._pbBGSearch = new System.Windows.Forms.Button();
            this._TypeComboBox = new System.Windows.Forms.ComboBox();
            this._TypeLabel = new System.Windows.Forms.Label();
            this._tbBGIK = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._cbCountry = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this._tbName = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this._tbEMail = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this._tbDepartment = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this._tbContactPerson = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this._tbCellPhone = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this._tbFax = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this._tbCity = new System.Windows.Forms.TextBox();
            this._tbZipCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this._tbAddress = new System.Windows.Forms.TextBox();
            this._tbTelephone = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this._tbName1 = new System.Windows.Forms.TextBox();
            this.mandatoryFieldExtender = new Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender.MandatoryFieldExtender(this.components);
            this.regexExtender = new Dorrezo.Evlerio.Win.RegexExtender(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ContentPanel.SuspendLayout();
            this._gbGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // OkBtn
            // 
            resources.ApplyResources(this.OkBtn, "OkBtn");
            this.regexExtender.SetCustomErrorMessage(this.OkBtn, resources.GetString("OkBtn.CustomErrorMessage"));
            this.regexExtender.SetDescription(this.OkBtn, resources.GetString("OkBtn.Description"));
            this.regexExtender.SetDescriptionControl(this.OkBtn, null);
            this.regexExtender.SetRegex(this.OkBtn, resources.GetString("OkBtn.Regex"));
            // 
            // CancelBtn
            // 
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            this.regexExtender.SetCustomErrorMessage(this.CancelBtn, resources.GetString("CancelBtn.CustomErrorMessage"));
            this.regexExtender.SetDescription(this.CancelBtn, resources.GetString("CancelBtn.Description"));
            this.regexExtender.SetDescriptionControl(this.CancelBtn, null);
            this.regexExtender.SetRegex(this.CancelBtn, resources.GetString("CancelBtn.Regex"));
            // 
            // ContentPanel
            // 
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            this.regexExtender.SetAutoCheck(this.ContentPanel, false);
            this.ContentPanel.Controls.Add(this._gbGroup);
            this.regexExtender.SetCustomErrorMessage(this.ContentPanel, resources.GetString("ContentPanel.CustomErrorMessage"));
            this.regexExtender.SetDescription(this.ContentPanel, resources.GetString("ContentPanel.Description"));
            this.regexExtender.SetDescriptionControl(this.ContentPanel, null);
            this.regexExtender.SetRegex(this.ContentPanel, resources.GetString("ContentPanel.Regex"));
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            this.regexExtender.SetAutoCheck(this.BtnPanel, false);
            this.regexExtender.SetCustomErrorMessage(this.BtnPanel, resources.GetString("BtnPanel.CustomErrorMessage"));
            this.regexExtender.SetDescription(this.BtnPanel, resources.GetString("BtnPanel.Description"));
            this.regexExtender.SetDescriptionControl(this.BtnPanel, null);
            this.regexExtender.SetRegex(this.BtnPanel, resources.GetString("BtnPanel.Regex"));
            // 
            // _gbGroup
            // 
            resources.ApplyResources(this._gbGroup, "_gbGroup");
            this.regexExtender.SetAutoCheck(this._gbGroup, false);
            this._gbGroup.Controls.Add(this._pbErase);
            this._gbGroup.Controls.Add(this._pbBGSearch);
            this._gbGroup.Controls.Add(this._TypeComboBox);
            this._gbGroup.Controls.Add(this._TypeLabel);
            this._gbGroup.Controls.Add(this._tbBGIK);
            this._gbGroup.Controls.Add(this.label2);
            this._gbGroup.Controls.Add(this._cbCountry);
            this._gbGroup.Controls.Add(this.label6);
            this._gbGroup.Controls.Add(this._tbName);
            this._gbGroup.Controls.Add(this.label13);
            this._gbGroup.Controls.Add(this._tbEMail);
            this._gbGroup.Controls.Add(this.label11);
            this._gbGroup.Controls.Add(this._tbDepartment);
            this._gbGroup.Controls.Add(this.label10);
            this._gbGroup.Controls.Add(this._tbContactPerson);
            this._gbGroup.Controls.Add(this.label9);
            this._gbGroup.Controls.Add(this._tbCellPhone);
            this._gbGroup.Controls.Add(this.label8);
            this._gbGroup.Controls.Add(this._tbFax);
            this._gbGroup.Controls.Add(this.label7);
            this._gbGroup.Controls.Add(this._tbCity);
            this._gbGroup.Controls.Add(this._tbZipCode);
            this._gbGroup.Controls.Add(this.label1);
            this._gbGroup.Controls.Add(this._tbAddress);
            this._gbGroup.Controls.Add(this._tbTelephone);
            this._gbGroup.Controls.Add(this.label5);
            this._gbGroup.Controls.Add(this.label4);
            this._gbGroup.Controls.Add(this.label3);
            this._gbGroup.Controls.Add(this._tbName1);
            this.regexExtender.SetCustomErrorMessage(this._gbGroup, resources.GetString("_gbGroup.CustomErrorMessage"));
            this.regexExtender.SetDescription(this._gbGroup, resources.GetString("_gbGroup.Description"));
            this.regexExtender.SetDescriptionControl(this._gbGroup, null);
            this._gbGroup.Name = "_gbGroup";
            this.regexExtender.SetRegex(this._gbGroup, resources.GetString("_gbGroup.Regex"));
            this._gbGroup.TabStop = false;
            // 
            // _pbErase
            // 
            resources.ApplyResources(this._pbErase, "_pbErase");
            this.regexExtender.SetCustomErrorMessage(this._pbErase, resources.GetString("_pbErase.CustomErrorMessage"));
            this._pbErase.Image = global::Dorrezo.Evlerio.Module.Patient.StringResources.SR.Erase;
            this._pbErase.Name = "_pbErase";
            this.regexExtender.SetRegex(this._pbErase, resources.GetString("_pbErase.Regex"));
            this.regexExtender.SetDescription(this._pbErase, resources.GetString("_pbErase.Description"));
            this.regexExtender.SetDescriptionControl(this._pbErase, null);
            this._pbErase.UseVisualStyleBackColor = true;
            this._pbErase.Click += new System.EventHandler(this.pbErase_Click);
            // 
            // _pbBGSearch
            // 
            resources.ApplyResources(this._pbBGSearch, "_pbBGSearch");
            this.regexExtender.SetCustomErrorMessage(this._pbBGSearch, resources.GetString("_pbBGSearch.CustomErrorMessage"));
            this._pbBGSearch.Image = global::Dorrezo.Evlerio.Module.Patient.StringResources.SR.Adressensuche_16x161;
            this._pbBGSearch.Name = "_pbBGSearch";
            this.regexExtender.SetRegex(this._pbBGSearch, resources.GetString("_pbBGSearch.Regex"));
            this.regexExtender.SetDescription(this._pbBGSearch, resources.GetString("_pbBGSearch.Description"));
            this.regexExtender.SetDescriptionControl(this._pbBGSearch, null);
            this._pbBGSearch.UseVisualStyleBackColor = true;
            this._pbBGSearch.Click += new System.EventHandler(this.pbBGSearch_Click);
            // 
            // _TypeComboBox
            // 
            this.mandatoryFieldExtender.SetDescription(this._TypeComboBox, resources.GetString("_TypeComboBox.Description"));
            this.regexExtender.SetAutoCheck(this._TypeComboBox, false);
            this._TypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mandatoryFieldExtender.SetForceInput(this._TypeComboBox, true);
            this._TypeComboBox.FormattingEnabled = true;
            this.mandatoryFieldExtender.SetIsMandatoryField(this._TypeComboBox, true);
            resources.ApplyResources(this._TypeComboBox, "_TypeComboBox");
            this._TypeComboBox.Name = "_TypeComboBox";
            this.mandatoryFieldExtender.SetSortIndex(this._TypeComboBox, 0);
            this.regexExtender.SetCustomErrorMessage(this._TypeComboBox, resources.GetString("_TypeComboBox.CustomErrorMessage"));
            this.regexExtender.SetDescription(this._TypeComboBox, resources.GetString("_TypeComboBox.Description1"));
            this.mandatoryFieldExtender.SetDescriptionControl(this._TypeComboBox, this._TypeLabel);
            this.regexExtender.SetDescriptionControl(this._TypeComboBox, null);
            this.regexExtender.SetRegex(this._TypeComboBox, resources.GetString("_TypeComboBox.Regex"));
            this._TypeComboBox.SelectedIndexChanged += new System.EventHandler(this._TypeComboBox_SelectedIndexChanged);
            // 
            // _TypeLabel
            // 
            resources.ApplyResources(this._TypeLabel, "_TypeLabel");
            this.regexExtender.SetCustomErrorMessage(this._TypeLabel, resources.GetString("_TypeLabel.CustomErrorMessage"));
            this._TypeLabel.ForeColor = System.Drawing.Color.Red;
            this._TypeLabel.Name = "_TypeLabel";
            this.regexExtender.SetRegex(this._TypeLabel, resources.GetString("_TypeLabel.Regex"));
            this.regexExtender.SetDescription(this._TypeLabel, resources.GetString("_TypeLabel.Description"));
            this.regexExtender.SetDescriptionControl(this._TypeLabel, null);
            // 
            // _tbBGIK
            // 
            this.mandatoryFieldExtender.SetDescription(this._tbBGIK, resources.GetString("_tbBGIK.Description"));
            this.regexExtender.SetAutoCheck(this._tbBGIK, false);
            this.mandatoryFieldExtender.SetForceInput(this._tbBGIK, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this._tbBGIK, false);
            resources.ApplyResources(this._tbBGIK, "_tbBGIK");
            this._tbBGIK.Name = "_tbBGIK";
            this._tbBGIK.ReadOnly = true;
            this.mandatoryFieldExtender.SetSortIndex(this._tbBGIK, -1);
            this.regexExtender.SetCustomErrorMessage(this._tbBGIK, resources.GetString("_tbBGIK.CustomErrorMessage"));
            this.regexExtender.SetDescription(this._tbBGIK, resources.GetString("_tbBGIK.Description1"));
            this.mandatoryFieldExtender.SetDescriptionControl(this._tbBGIK, null);
            this.regexExtender.SetDescriptionControl(this._tbBGIK, this.label2);
            this.regexExtender.SetRegex(this._tbBGIK, resources.GetString("_tbBGIK.Regex"));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.regexExtender.SetAutoCheck(this.label2, false);
            this.regexExtender.SetCustomErrorMessage(this.label2, resources.GetString("label2.CustomErrorMessage"));
            this.label2.Name = "label2";
            this.regexExtender.SetRegex(this.label2, resources.GetString("label2.Regex"));
            this.regexExtender.SetDescription(this.label2, resources.GetString("label2.Description"));
            this.regexExtender.SetDescriptionControl(this.label2, null);
            // 
            // _cbCountry
            // 
            this.mandatoryFieldExtender.SetDescription(this._cbCountry, resources.GetString("_cbCountry.Description"));
            this._cbCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mandatoryFieldExtender.SetForceInput(this._cbCountry, false);
            this._cbCountry.FormattingEnabled = true;
            this.mandatoryFieldExtender.SetIsMandatoryField(this._cbCountry, false);
            resources.ApplyResources(this._cbCountry, "_cbCountry");
            this._cbCountry.Name = "_cbCountry";
            this.mandatoryFieldExtender.SetSortIndex(this._cbCountry, -1);
            this.regexExtender.SetCustomErrorMessage(this._cbCountry, resources.GetString("_cbCountry.CustomErrorMessage"));
            this.regexExtender.SetDescription(this._cbCountry, resources.GetString("_cbCountry.Description1"));
            this.mandatoryFieldExtender.SetDescriptionControl(this._cbCountry, null);
            this.regexExtender.SetDescriptionControl(this._cbCountry, null);
            this.regexExtender.SetRegex(this._cbCountry, resources.GetString("_cbCountry.Regex"));
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.regexExtender.SetAutoCheck(this.label6, false);
            this.regexExtender.SetCustomErrorMessage(this.label6, resources.GetString("label6.CustomErrorMessage"));
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Name = "label6";
            this.regexExtender.SetRegex(this.label6, resources.GetString("label6.Regex"));
            this.regexExtender.SetDescription(this.label6, resources.GetString("label6.Description"));
            this.regexExtender.SetDescriptionControl(this.label6, null);
            // 
            // _tbName
            // 
            this.mandatoryFieldExtender.SetDescription(this._tbName, resources.GetString("_tbName.Description"));
            this.regexExtender.SetAutoCheck(this._tbName, false);
            this.mandatoryFieldExtender.SetForceInput(this._tbName, true);
            this.mandatoryFieldExtender.SetIsMandatoryField(this._tbName, true);
            resources.ApplyResources(this._tbName, "_tbName");
            this._tbName.Name = "_tbName";
            this.mandatoryFieldExtender.SetSortIndex(this._tbName, 0);
            this.regexExtender.SetCustomErrorMessage(this._tbName, resources.GetString("_tbName.CustomErrorMessage"));
            this.regexExtender.SetDescription(this._tbName, resources.GetString("_tbName.Description1"));
            this.mandatoryFieldExtender.SetDescriptionControl(this._tbName, this.label13);
            this.regexExtender.SetDescriptionControl(this._tbName, null);
            this.regexExtender.SetRegex(this._tbName, resources.GetString("_tbName.Regex"));
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.regexExtender.SetAutoCheck(this.label13, false);
            this.regexExtender.SetCustomErrorMessage(this.label13, resources.GetString("label13.CustomErrorMessage"));
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Name = "label13";
            this.regexExtender.SetRegex(this.label13, resources.GetString("label13.Regex"));
            this.regexExtender.SetDescription(this.label13, resources.GetString("label13.Description"));
            this.regexExtender.SetDescriptionControl(this.label13, null);
            // 
            // _tbEMail
            // 
            this.mandatoryFieldExtender.SetDescription(this._tbEMail, resources.GetString("_tbEMail.Description"));
            this.mandatoryFieldExtender.SetForceInput(this._tbEMail, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this._tbEMail, false);
            resources.ApplyResources(this._tbEMail, "_tbEMail");
            this._tbEMail.Name = "_tbEMail";
            this.mandatoryFieldExtender.SetSortIndex(this._tbEMail, -1);
            this.regexExtender.SetCustomErrorMessage(this._tbEMail, resources.GetString("_tbEMail.CustomErrorMessage"));
            this.regexExtender.SetDescription(this._tbEMail, resources.GetString("_tbEMail.Description1"));
            this.mandatoryFieldExtender.SetDescriptionControl(this._tbEMail, null);
            this.regexExtender.SetDescriptionControl(this._tbEMail, this.label11);
            this.regexExtender.SetRegex(this._tbEMail, resources.GetString("_tbEMail.Regex"));
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.regexExtender.SetAutoCheck(this.label11, false);
            this.regexExtender.SetCustomErrorMessage(this.label11, resources.GetString("label11.CustomErrorMessage"));
            this.label11.Name = "label11";
            this.regexExtender.SetRegex(this.label11, resources.GetString("label11.Regex"));
            this.regexExtender.SetDescription(this.label11, resources.GetString("label11.Description"));
            this.regexExtender.SetDescriptionControl(this.label11, null);
            // 
            // _tbDepartment
            // 
            this.mandatoryFieldExtender.SetDescription(this._tbDepartment, resources.GetString("_tbDepartment.Description"));
            this.regexExtender.SetAutoCheck(this._tbDepartment, false);
            this.mandatoryFieldExtender.SetForceInput(this._tbDepartment, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this._tbDepartment, false);
            resources.ApplyResources(this._tbDepartment, "_tbDepartment");
            this._tbDepartment.Name = "_tbDepartment";
            this.mandatoryFieldExtender.SetSortIndex(this._tbDepartment, -1);
            this.regexExtender.SetCustomErrorMessage(this._tbDepartment, resources.GetString("_tbDepartment.CustomErrorMessage"));
            this.regexExtender.SetDescription(this._tbDepartment, resources.GetString("_tbDepartment.Description1"));
            this.mandatoryFieldExtender.SetDescriptionControl(this._tbDepartment, null);
            this.regexExtender.SetDescriptionControl(this._tbDepartment, this.label10);
            this.regexExtender.SetRegex(this._tbDepartment, resources.GetString("_tbDepartment.Regex"));
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.regexExtender.SetAutoCheck(this.label10, false);
            this.regexExtender.SetCustomErrorMessage(this.label10, resources.GetString("label10.CustomErrorMessage"));
            this.label10.Name = "label10";
            this.regexExtender.SetRegex(this.label10, resources.GetString("label10.Regex"));
            this.regexExtender.SetDescription(this.label10, resources.GetString("label10.Description"));
            this.regexExtender.SetDescriptionControl(this.label10, null);
            // 
            // _tbContactPerson
            // 
            this.mandatoryFieldExtender.SetDescription(this._tbContactPerson, resources.GetString("_tbContactPerson.Description"));
            this.regexExtender.SetAutoCheck(this._tbContactPerson, false);
            this.mandatoryFieldExtender.SetForceInput(this._tbContactPerson, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this._tbContactPerson, false);
            resources.ApplyResources(this._tbContactPerson, "_tbContactPerson");
            this._tbContactPerson.Name = "_tbContactPerson";
            this.mandatoryFieldExtender.SetSortIndex(this._tbContactPerson, -1);
            this.regexExtender.SetCustomErrorMessage(this._tbContactPerson, resources.GetString("_tbContactPerson.CustomErrorMessage"));
            this.regexExtender.SetDescription(this._tbContactPerson, resources.GetString("_tbContactPerson.Description1"));
            this.mandatoryFieldExtender.SetDescriptionControl(this._tbContactPerson, null);
            this.regexExtender.SetDescriptionControl(this._tbContactPerson, this.label9);
            this.regexExtender.SetRegex(this._tbContactPerson, resources.GetString("_tbContactPerson.Regex"));
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.regexExtender.SetAutoCheck(this.label9, false);
            this.regexExtender.SetCustomErrorMessage(this.label9, resources.GetString("label9.CustomErrorMessage"));
            this.label9.Name = "label9";
            this.regexExtender.SetRegex(this.label9, resources.GetString("label9.Regex"));
            this.regexExtender.SetDescription(this.label9, resources.GetString("label9.Description"));
            this.regexExtender.SetDescriptionControl(this.label9, null);
            // 
            // _tbCellPhone
            // 
            this.mandatoryFieldExtender.SetDescription(this._tbCellPhone, resources.GetString("_tbCellPhone.Description"));
            this.mandatoryFieldExtender.SetForceInput(this._tbCellPhone, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this._tbCellPhone, false);
            resources.ApplyResources(this._tbCellPhone, "_tbCellPhone");
            this._tbCellPhone.Name = "_tbCellPhone";
            this.mandatoryFieldExtender.SetSortIndex(this._tbCellPhone, -1);
            this.regexExtender.SetCustomErrorMessage(this._tbCellPhone, resources.GetString("_tbCellPhone.CustomErrorMessage"));
            this.regexExtender.SetDescription(this._tbCellPhone, resources.GetString("_tbCellPhone.Description1"));
            this.mandatoryFieldExtender.SetDescriptionControl(this._tbCellPhone, null);
            this.regexExtender.SetDescriptionControl(this._tbCellPhone, this.label8);
            this.regexExtender.SetRegex(this._tbCellPhone, resources.GetString("_tbCellPhone.Regex"));
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.regexExtender.SetAutoCheck(this.label8, false);
            this.regexExtender.SetCustomErrorMessage(this.label8, resources.GetString("label8.CustomErrorMessage"));
            this.label8.Name = "label8";
            this.regexExtender.SetRegex(this.label8, resources.GetString("label8.Regex"));
            this.regexExtender.SetDescription(this.label8, resources.GetString("label8.Description"));
            this.regexExtender.SetDescriptionControl(this.label8, null);
            // 
            // _tbFax
            // 
            this.mandatoryFieldExtender.SetDescription(this._tbFax, resources.GetString("_tbFax.Description"));
            this.mandatoryFieldExtender.SetForceInput(this._tbFax, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this._tbFax, false);
            resources.ApplyResources(this._tbFax, "_tbFax");
            this._tbFax.Name = "_tbFax";
            this.mandatoryFieldExtender.SetSortIndex(this._tbFax, -1);
            this.regexExtender.SetCustomErrorMessage(this._tbFax, resources.GetString("_tbFax.CustomErrorMessage"));
            this.regexExtender.SetDescription(this._tbFax, resources.GetString("_tbFax.Description1"));
            this.mandatoryFieldExtender.SetDescriptionControl(this._tbFax, null);
            this.regexExtender.SetDescriptionControl(this._tbFax, this.label7);
            this.regexExtender.SetRegex(this._tbFax, resources.GetString("_tbFax.Regex"));
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.regexExtender.SetAutoCheck(this.label7, false);
            this.regexExtender.SetCustomErrorMessage(this.label7, resources.GetString("label7.CustomErrorMessage"));
            this.label7.Name = "label7";
            this.regexExtender.SetRegex(this.label7, resources.GetString("label7.Regex"));
            this.regexExtender.SetDescription(this.label7, resources.GetString("label7.Description"));
            this.regexExtender.SetDescriptionControl(this.label7, null);
            // 
            // _tbCity
            // 
            this.mandatoryFieldExtender.SetDescription(this._tbCity, resources.GetString("_tbCity.Description"));
            this.regexExtender.SetAutoCheck(this._tbCity, false);
            this.mandatoryFieldExtender.SetForceInput(this._tbCity, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this._tbCity, false);
            resources.ApplyResources(this._tbCity, "_tbCity");
            this._tbCity.Name = "_tbCity";
            this.mandatoryFieldExtender.SetSortIndex(this._tbCity, -1);
            this.regexExtender.SetCustomErrorMessage(this._tbCity, resources.GetString("_tbCity.CustomErrorMessage"));
            this.regexExtender.SetDescription(this._tbCity, resources.GetString("_tbCity.Description1"));
            this.mandatoryFieldExtender.SetDescriptionControl(this._tbCity, null);
            this.regexExtender.SetDescriptionControl(this._tbCity, null);
            this.regexExtender.SetRegex(this._tbCity, resources.GetString("_tbCity.Regex"));
            // 
            // _tbZipCode
            // 
            this.mandatoryFieldExtender.SetDescription(this._tbZipCode, resources.GetString("_tbZipCode.Description"));
            this.regexExtender.SetAutoCheck(this._tbZipCode, false);
            this.mandatoryFieldExtender.SetForceInput(this._tbZipCode, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this._tbZipCode, false);
            resources.ApplyResources(this._tbZipCode, "_tbZipCode");
            this._tbZipCode.Name = "_tbZipCode";
            this.mandatoryFieldExtender.SetSortIndex(this._tbZipCode, -1);
            this.regexExtender.SetCustomErrorMessage(this._tbZipCode, resources.GetString("_tbZipCode.CustomErrorMessage"));
            this.regexExtender.SetDescription(this._tbZipCode, resources.GetString("_tbZipCode.Description1"));
            this.mandatoryFieldExtender.SetDescriptionControl(this._tbZipCode, null);
            this.regexExtender.SetDescriptionControl(this._tbZipCode, null);
            this.regexExtender.SetRegex(this._tbZipCode, resources.GetString("_tbZipCode.Regex"));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.regexExtender.SetAutoCheck(this.label1, false);
            this.regexExtender.SetCustomErrorMessage(this.label1, resources.GetString("label1.CustomErrorMessage"));
            this.label1.Name = "label1";
            this.regexExtender.SetRegex(this.label1, resources.GetString("label1.Regex"));
            this.regexExtender.SetDescription(this.label1, resources.GetString("label1.Description"));
            this.regexExtender.SetDescriptionControl(this.label1, null);
            // 
            // _tbAddress
            // 
            this.mandatoryFieldExtender.SetDescription(this._tbAddress, resources.GetString("_tbAddress.Description"));
            this.regexExtender.SetAutoCheck(this._tbAddress, false);
            this.mandatoryFieldExtender.SetForceInput(this._tbAddress, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this._tbAddress, false);
            resources.ApplyResources(this._tbAddress, "_tbAddress");
            this._tbAddress.Name = "_tbAddress";
            this.mandatoryFieldExtender.SetSortIndex(this._tbAddress, -1);
            this.regexExtender.SetCustomErrorMessage(this._tbAddress, resources.GetString("_tbAddress.CustomErrorMessage"));
            this.regexExtender.SetDescription(this._tbAddress, resources.GetString("_tbAddress.Description1"));
            this.mandatoryFieldExtender.SetDescriptionControl(this._tbAddress, null);
            this.regexExtender.SetDescriptionControl(this._tbAddress, null);
            this.regexExtender.SetRegex(this._tbAddress, resources.GetString("_tbAddress.Regex"));
            // 
            // _tbTelephone
            // 
            this.mandatoryFieldExtender.SetDescription(this._tbTelephone, resources.GetString("_tbTelephone.Description"));
            this.mandatoryFieldExtender.SetForceInput(this._tbTelephone, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this._tbTelephone, false);
            resources.ApplyResources(this._tbTelephone, "_tbTelephone");
            this._tbTelephone.Name = "_tbTelephone";
            this.mandatoryFieldExtender.SetSortIndex(this._tbTelephone, -1);
            this.regexExtender.SetCustomErrorMessage(this._tbTelephone, resources.GetString("_tbTelephone.CustomErrorMessage"));
            this.regexExtender.SetDescription(this._tbTelephone, resources.GetString("_tbTelephone.Description1"));
            this.mandatoryFieldExtender.SetDescriptionControl(this._tbTelephone, null);
            this.regexExtender.SetDescriptionControl(this._tbTelephone, this.label5);
            this.regexExtender.SetRegex(this._tbTelephone, resources.GetString("_tbTelephone.Regex"));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.regexExtender.SetAutoCheck(this.label5, false);
            this.regexExtender.SetCustomErrorMessage(this.label5, resources.GetString("label5.CustomErrorMessage"));
            this.label5.Name = "label5";
            this.regexExtender.SetRegex(this.label5, resources.GetString("label5.Regex"));
            this.regexExtender.SetDescription(this.label5, resources.GetString("label5.Description"));
            this.regexExtender.SetDescriptionControl(this.label5, null);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.regexExtender.SetAutoCheck(this.label4, false);
            this.regexExtender.SetCustomErrorMessage(this.label4, resources.GetString("label4.CustomErrorMessage"));
            this.label4.Name = "label4";
            this.regexExtender.SetRegex(this.label4, resources.GetString("label4.Regex"));
            this.regexExtender.SetDescription(this.label4, resources.GetString("label4.Description"));
            this.regexExtender.SetDescriptionControl(this.label4, null);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.regexExtender.SetAutoCheck(this.label3, false);
            this.regexExtender.SetCustomErrorMessage(this.label3, resources.GetString("label3.CustomErrorMessage"));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Name = "label3";
            this.regexExtender.SetRegex(this.label3, resources.GetString("label3.Regex"));
            this.regexExtender.SetDescription(this.label3, resources.GetString("label3.Description"));
            this.regexExtender.SetDescriptionControl(this.label3, null);
            // 
            // _tbName1
            // 
            this.mandatoryFieldExtender.SetDescription(this._tbName1, resources.GetString("_tbName1.Description"));
            this.mandatoryFieldExtender.SetForceInput(this._tbName1, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this._tbName1, false);
            resources.ApplyResources(this._tbName1, "_tbName1");
            this._tbName1.Name = "_tbName1";
            this.mandatoryFieldExtender.SetSortIndex(this._tbName1, -1);
            this.regexExtender.SetCustomErrorMessage(this._tbName1, resources.GetString("_tbName1.CustomErrorMessage"));
            this.regexExtender.SetDescription(this._tbName1, resources.GetString("_tbName1.Description1"));
            this.mandatoryFieldExtender.SetDescriptionControl(this._tbName1, null);
            this.regexExtender.SetDescriptionControl(this._tbName1, null);
            this.regexExtender.SetRegex(this._tbName1, resources.GetString("_tbName1.Regex"));
            // 
            // AdditionalAddressesDialog
            // 
            resources.ApplyResources(this, "$this");
            this.regexExtender.SetAutoCheck(this, false);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.regexExtender.SetCustomErrorMessage(this, resources.GetString("$this.CustomErrorMessage"));
            this.regexExtender.SetDescription(this, resources.GetString("$this.Description"));
            this.regexExtender.SetDescriptionControl(this, null);
            this.Name = "AdditionalAddressesDialog";
            this.regexExtender.SetRegex(this, resources.GetString("$this.Regex"));
            this.ContentPanel.ResumeLayout(false);
            this._gbGroup.ResumeLayout(false);
            this._gbGroup.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox _gbGroup;
        private System.Windows.Forms.TextBox _tbCity;
        private System.Windows.Forms.TextBox _tbZipCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox _tbAddress;
        private System.Windows.Forms.TextBox _tbTelephone;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox _tbName1;
        private Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender.MandatoryFieldExtender mandatoryFieldExtender;
        private Dorrezo.Evlerio.Win.RegexExtender regexExtender;
        private System.Windows.Forms.TextBox _tbCellPhone;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox _tbFax;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox _tbDepartment;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox _tbContactPerson;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox _tbEMail;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox _tbName;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox _cbCountry;
        private System.Windows.Forms.TextBox _tbBGIK;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox _TypeComboBox;
        private System.Windows.Forms.Label _TypeLabel;
        private System.Windows.Forms.Button _pbBGSearch;
        private System.Windows.Forms.Button _pbErase;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
