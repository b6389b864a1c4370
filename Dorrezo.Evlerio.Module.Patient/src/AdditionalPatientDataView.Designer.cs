namespace Dorrezo.Evlerio.Module.Patient
{
    partial class AdditionalPatientDataView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdditionalPatientDataView));
            this._GroupBoxContactData = new System.Windows.Forms.GroupBox();
            this._UltraButtonAddContactData = new Infragistics.Win.Misc.UltraButton();
            this._ContactsControlContactData = new Dorrezo.Evlerio.Module.Patient.PatientManagement.ContactsControl();
            this._GroupBoxAdditionalAddress = new System.Windows.Forms.GroupBox();
            this._ContactsControlAddresses = new Dorrezo.Evlerio.Module.Patient.PatientManagement.ContactsControl();
            this._UltraButtonAddAddress = new Infragistics.Win.Misc.UltraButton();
            this._GroupBoxMoreInfo = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnMarkEPKAsDefault = new System.Windows.Forms.Button();
            this._CheckBoxInactive = new System.Windows.Forms.CheckBox();
            this.btnDeleteExternalPatientKey = new System.Windows.Forms.Button();
            this.btnAddExternalPatientKey = new System.Windows.Forms.Button();
            this.lbExternalPatientKeys = new System.Windows.Forms.ListBox();
            this.tbPrivateAccountingInformation = new System.Windows.Forms.TextBox();
            this.lblPrivateAccountingInformation = new System.Windows.Forms.Label();
            this.btnMerge = new System.Windows.Forms.Button();
            this._CheckBoxDeceased = new System.Windows.Forms.CheckBox();
            this._pbColor = new System.Windows.Forms.Button();
            this._TextBoxTag = new System.Windows.Forms.TextBox();
            this.lblTag = new System.Windows.Forms.Label();
            this._LabelPatientNrPedv = new System.Windows.Forms.Label();
            this._CheckBoxReceiptRequested = new System.Windows.Forms.CheckBox();
            this._ButtonPrintPatientReceiptQuarter = new System.Windows.Forms.Button();
            this._ButtonPrintPatientReceiptDay = new System.Windows.Forms.Button();
            this._ComboBoxDistanceToPractice = new System.Windows.Forms.ComboBox();
            this._CheckBoxVIP = new System.Windows.Forms.CheckBox();
            this._UdtePatientSince = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._LabelPatientSince = new System.Windows.Forms.Label();
            this._LabelDistanceToPractice = new System.Windows.Forms.Label();
            this._GroupBoxDoctors = new System.Windows.Forms.GroupBox();
            this._ContactsControlDoctors = new Dorrezo.Evlerio.Module.Patient.PatientManagement.ContactsControl();
            this._UltraButtonAddDoctor = new Infragistics.Win.Misc.UltraButton();
            this._GroupBoxLinks = new System.Windows.Forms.GroupBox();
            this._LinkControl = new Dorrezo.Evlerio.Module.Patient.PatientManagement.LinkControl();
            this._UltraButtonAddLink = new Infragistics.Win.Misc.UltraButton();
            this._GroupBoxContacts = new System.Windows.Forms.GroupBox();
            this._ContactsControlContacts = new Dorrezo.Evlerio.Module.Patient.PatientManagement.ContactsControl();
            this._UltraButtonAddContact = new Infragistics.Win.Misc.UltraButton();
            this._ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this._GroupBoxVariantInvoiceRecipient = new System.Windows.Forms.GroupBox();
            this._PanelVariantInvoiceRecipient = new System.Windows.Forms.Panel();
            this._GroupBoxDmp = new System.Windows.Forms.GroupBox();
            this._CheckBoxDMP = new System.Windows.Forms.CheckBox();
            this._PanelBackground = new System.Windows.Forms.Panel();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this._BindingSourceExistingPatientContracts = new System.Windows.Forms.BindingSource(this.components);
            this._BindingSourcePotentialPatientContracts = new System.Windows.Forms.BindingSource(this.components);
            this._GroupBoxContactData.SuspendLayout();
            this._GroupBoxAdditionalAddress.SuspendLayout();
            this._GroupBoxMoreInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._UdtePatientSince)).BeginInit();
            this._GroupBoxDoctors.SuspendLayout();
            this._GroupBoxLinks.SuspendLayout();
            this._GroupBoxContacts.SuspendLayout();
            this._GroupBoxVariantInvoiceRecipient.SuspendLayout();
            this._GroupBoxDmp.SuspendLayout();
            this._PanelBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._BindingSourceExistingPatientContracts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._BindingSourcePotentialPatientContracts)).BeginInit();
            this.SuspendLayout();
            // 
            // _GroupBoxContactData
            // 
            this._GroupBoxContactData.Controls.Add(this._UltraButtonAddContactData);
            this._GroupBoxContactData.Controls.Add(this._ContactsControlContactData);
            resources.ApplyResources(this._GroupBoxContactData, "_GroupBoxContactData");
            this._GroupBoxContactData.Name = "_GroupBoxContactData";
            this._GroupBoxContactData.TabStop = false;
            // 
            // _UltraButtonAddContactData
            // 
            resources.ApplyResources(this._UltraButtonAddContactData, "_UltraButtonAddContactData");
            this._UltraButtonAddContactData.Name = "_UltraButtonAddContactData";
            this._UltraButtonAddContactData.Click += new System.EventHandler(this.UltraButtonAddContactDataClick);
            // 
            // _ContactsControlContactData
            // 
            resources.ApplyResources(this._ContactsControlContactData, "_ContactsControlContactData");
            this._ContactsControlContactData.FachgruppenDictionary = null;
            this._ContactsControlContactData.Name = "_ContactsControlContactData";
            this._ContactsControlContactData.TabStop = false;
            // 
            // _GroupBoxAdditionalAddress
            // 
            this._GroupBoxAdditionalAddress.Controls.Add(this._ContactsControlAddresses);
            this._GroupBoxAdditionalAddress.Controls.Add(this._UltraButtonAddAddress);
            resources.ApplyResources(this._GroupBoxAdditionalAddress, "_GroupBoxAdditionalAddress");
            this._GroupBoxAdditionalAddress.Name = "_GroupBoxAdditionalAddress";
            this._GroupBoxAdditionalAddress.TabStop = false;
            // 
            // _ContactsControlAddresses
            // 
            resources.ApplyResources(this._ContactsControlAddresses, "_ContactsControlAddresses");
            this._ContactsControlAddresses.FachgruppenDictionary = null;
            this._ContactsControlAddresses.Name = "_ContactsControlAddresses";
            this._ContactsControlAddresses.TabStop = false;
            // 
            // _UltraButtonAddAddress
            // 
            resources.ApplyResources(this._UltraButtonAddAddress, "_UltraButtonAddAddress");
            this._UltraButtonAddAddress.Name = "_UltraButtonAddAddress";
            this._ToolTip.SetToolTip(this._UltraButtonAddAddress, resources.GetString("_UltraButtonAddAddress.ToolTip"));
            this._UltraButtonAddAddress.Click += new System.EventHandler(this.UltraButtonAddAddress_Click);
            // 
            // _GroupBoxMoreInfo
            // 
            this._GroupBoxMoreInfo.Controls.Add(this.label1);
            this._GroupBoxMoreInfo.Controls.Add(this.btnMarkEPKAsDefault);
            this._GroupBoxMoreInfo.Controls.Add(this._CheckBoxInactive);
            this._GroupBoxMoreInfo.Controls.Add(this.btnDeleteExternalPatientKey);
            this._GroupBoxMoreInfo.Controls.Add(this.btnAddExternalPatientKey);
            this._GroupBoxMoreInfo.Controls.Add(this.lbExternalPatientKeys);
            this._GroupBoxMoreInfo.Controls.Add(this.tbPrivateAccountingInformation);
            this._GroupBoxMoreInfo.Controls.Add(this.lblPrivateAccountingInformation);
            this._GroupBoxMoreInfo.Controls.Add(this.btnMerge);
            this._GroupBoxMoreInfo.Controls.Add(this._CheckBoxDeceased);
            this._GroupBoxMoreInfo.Controls.Add(this._pbColor);
            this._GroupBoxMoreInfo.Controls.Add(this._TextBoxTag);
            this._GroupBoxMoreInfo.Controls.Add(this.lblTag);
            this._GroupBoxMoreInfo.Controls.Add(this._LabelPatientNrPedv);
            this._GroupBoxMoreInfo.Controls.Add(this._CheckBoxReceiptRequested);
            this._GroupBoxMoreInfo.Controls.Add(this._ButtonPrintPatientReceiptQuarter);
            this._GroupBoxMoreInfo.Controls.Add(this._ButtonPrintPatientReceiptDay);
            this._GroupBoxMoreInfo.Controls.Add(this._ComboBoxDistanceToPractice);
            this._GroupBoxMoreInfo.Controls.Add(this._CheckBoxVIP);
            this._GroupBoxMoreInfo.Controls.Add(this._UdtePatientSince);
            this._GroupBoxMoreInfo.Controls.Add(this._LabelPatientSince);
            this._GroupBoxMoreInfo.Controls.Add(this._LabelDistanceToPractice);
            resources.ApplyResources(this._GroupBoxMoreInfo, "_GroupBoxMoreInfo");
            this._GroupBoxMoreInfo.Name = "_GroupBoxMoreInfo";
            this._GroupBoxMoreInfo.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnMarkEPKAsDefault
            // 
            resources.ApplyResources(this.btnMarkEPKAsDefault, "btnMarkEPKAsDefault");
            this.btnMarkEPKAsDefault.Name = "btnMarkEPKAsDefault";
            this._ToolTip.SetToolTip(this.btnMarkEPKAsDefault, resources.GetString("btnMarkEPKAsDefault.ToolTip"));
            this.btnMarkEPKAsDefault.UseVisualStyleBackColor = true;
            this.btnMarkEPKAsDefault.Click += new System.EventHandler(this.btnMarkEPKAsDefault_Click);
            // 
            // _CheckBoxInactive
            // 
            resources.ApplyResources(this._CheckBoxInactive, "_CheckBoxInactive");
            this._CheckBoxInactive.Name = "_CheckBoxInactive";
            this._CheckBoxInactive.UseVisualStyleBackColor = true;
            this._CheckBoxInactive.CheckedChanged += new System.EventHandler(this._CheckBoxInactive_CheckedChanged);
            // 
            // btnDeleteExternalPatientKey
            // 
            resources.ApplyResources(this.btnDeleteExternalPatientKey, "btnDeleteExternalPatientKey");
            this.btnDeleteExternalPatientKey.Name = "btnDeleteExternalPatientKey";
            this.btnDeleteExternalPatientKey.UseVisualStyleBackColor = true;
            this.btnDeleteExternalPatientKey.Click += new System.EventHandler(this.btnDeleteExternalPatientKey_Click);
            // 
            // btnAddExternalPatientKey
            // 
            resources.ApplyResources(this.btnAddExternalPatientKey, "btnAddExternalPatientKey");
            this.btnAddExternalPatientKey.Name = "btnAddExternalPatientKey";
            this.btnAddExternalPatientKey.UseVisualStyleBackColor = true;
            this.btnAddExternalPatientKey.Click += new System.EventHandler(this.btnAddExternalPatientKey_Click);
            // 
            // lbExternalPatientKeys
            // 
            this.lbExternalPatientKeys.FormattingEnabled = true;
            resources.ApplyResources(this.lbExternalPatientKeys, "lbExternalPatientKeys");
            this.lbExternalPatientKeys.Name = "lbExternalPatientKeys";
            this.lbExternalPatientKeys.SelectedIndexChanged += new System.EventHandler(this.lbExternalPatientKeys_SelectedIndexChanged);
            // 
            // tbPrivateAccountingInformation
            // 
            resources.ApplyResources(this.tbPrivateAccountingInformation, "tbPrivateAccountingInformation");
            this.tbPrivateAccountingInformation.Name = "tbPrivateAccountingInformation";
            this.tbPrivateAccountingInformation.TextChanged += new System.EventHandler(this.tbPrivateAccountingInformation_TextChanged);
            // 
            // lblPrivateAccountingInformation
            // 
            resources.ApplyResources(this.lblPrivateAccountingInformation, "lblPrivateAccountingInformation");
            this.lblPrivateAccountingInformation.Name = "lblPrivateAccountingInformation";
            // 
            // btnMerge
            // 
            resources.ApplyResources(this.btnMerge, "btnMerge");
            this.btnMerge.Name = "btnMerge";
            this._ToolTip.SetToolTip(this.btnMerge, resources.GetString("btnMerge.ToolTip"));
            this.btnMerge.UseVisualStyleBackColor = true;
            this.btnMerge.Click += new System.EventHandler(this.btnMerge_Click);
            // 
            // _CheckBoxDeceased
            // 
            resources.ApplyResources(this._CheckBoxDeceased, "_CheckBoxDeceased");
            this._CheckBoxDeceased.Name = "_CheckBoxDeceased";
            this._CheckBoxDeceased.UseVisualStyleBackColor = true;
            this._CheckBoxDeceased.CheckedChanged += new System.EventHandler(this._CheckBoxDeceased_CheckedChanged);
            // 
            // _pbColor
            // 
            resources.ApplyResources(this._pbColor, "_pbColor");
            this._pbColor.Name = "_pbColor";
            this._pbColor.UseVisualStyleBackColor = true;
            this._pbColor.Click += new System.EventHandler(this.pbColor_Click);
            // 
            // _TextBoxTag
            // 
            resources.ApplyResources(this._TextBoxTag, "_TextBoxTag");
            this._TextBoxTag.Name = "_TextBoxTag";
            this._TextBoxTag.TextChanged += new System.EventHandler(this._TextBoxTag_TextChanged);
            // 
            // lblTag
            // 
            resources.ApplyResources(this.lblTag, "lblTag");
            this.lblTag.Name = "lblTag";
            // 
            // _LabelPatientNrPedv
            // 
            resources.ApplyResources(this._LabelPatientNrPedv, "_LabelPatientNrPedv");
            this._LabelPatientNrPedv.Name = "_LabelPatientNrPedv";
            this._ToolTip.SetToolTip(this._LabelPatientNrPedv, resources.GetString("_LabelPatientNrPedv.ToolTip"));
            // 
            // _CheckBoxReceiptRequested
            // 
            resources.ApplyResources(this._CheckBoxReceiptRequested, "_CheckBoxReceiptRequested");
            this._CheckBoxReceiptRequested.Name = "_CheckBoxReceiptRequested";
            this._CheckBoxReceiptRequested.UseVisualStyleBackColor = true;
            this._CheckBoxReceiptRequested.CheckedChanged += new System.EventHandler(this.CheckBoxReceiptRequestedCheckedChanged);
            // 
            // _ButtonPrintPatientReceiptQuarter
            // 
            resources.ApplyResources(this._ButtonPrintPatientReceiptQuarter, "_ButtonPrintPatientReceiptQuarter");
            this._ButtonPrintPatientReceiptQuarter.Name = "_ButtonPrintPatientReceiptQuarter";
            this._ButtonPrintPatientReceiptQuarter.UseVisualStyleBackColor = true;
            this._ButtonPrintPatientReceiptQuarter.Click += new System.EventHandler(this.ButtonPrintPatientReceiptQuarterClick);
            // 
            // _ButtonPrintPatientReceiptDay
            // 
            resources.ApplyResources(this._ButtonPrintPatientReceiptDay, "_ButtonPrintPatientReceiptDay");
            this._ButtonPrintPatientReceiptDay.Name = "_ButtonPrintPatientReceiptDay";
            this._ButtonPrintPatientReceiptDay.UseVisualStyleBackColor = true;
            this._ButtonPrintPatientReceiptDay.Click += new System.EventHandler(this.ButtonPrintPatientReceiptDayClick);
            // 
            // _ComboBoxDistanceToPractice
            // 
            this._ComboBoxDistanceToPractice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._ComboBoxDistanceToPractice.FormattingEnabled = true;
            resources.ApplyResources(this._ComboBoxDistanceToPractice, "_ComboBoxDistanceToPractice");
            this._ComboBoxDistanceToPractice.Name = "_ComboBoxDistanceToPractice";
            this._ComboBoxDistanceToPractice.SelectionChangeCommitted += new System.EventHandler(this.ComboBoxDistanceToPracticeSelectionChangeCommitted);
            // 
            // _CheckBoxVIP
            // 
            resources.ApplyResources(this._CheckBoxVIP, "_CheckBoxVIP");
            this._CheckBoxVIP.Name = "_CheckBoxVIP";
            this._CheckBoxVIP.UseVisualStyleBackColor = true;
            this._CheckBoxVIP.CheckedChanged += new System.EventHandler(this.CheckBoxVIPCheckedChanged);
            // 
            // _UdtePatientSince
            // 
            this._UdtePatientSince.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            resources.ApplyResources(this._UdtePatientSince, "_UdtePatientSince");
            this._UdtePatientSince.MaskInput = "{date}";
            this._UdtePatientSince.Name = "_UdtePatientSince";
            this._UdtePatientSince.Value = null;
            // 
            // _LabelPatientSince
            // 
            resources.ApplyResources(this._LabelPatientSince, "_LabelPatientSince");
            this._LabelPatientSince.Name = "_LabelPatientSince";
            // 
            // _LabelDistanceToPractice
            // 
            resources.ApplyResources(this._LabelDistanceToPractice, "_LabelDistanceToPractice");
            this._LabelDistanceToPractice.Name = "_LabelDistanceToPractice";
            // 
            // _GroupBoxDoctors
            // 
            this._GroupBoxDoctors.Controls.Add(this._ContactsControlDoctors);
            this._GroupBoxDoctors.Controls.Add(this._UltraButtonAddDoctor);
            resources.ApplyResources(this._GroupBoxDoctors, "_GroupBoxDoctors");
            this._GroupBoxDoctors.Name = "_GroupBoxDoctors";
            this._GroupBoxDoctors.TabStop = false;
            // 
            // _ContactsControlDoctors
            // 
            resources.ApplyResources(this._ContactsControlDoctors, "_ContactsControlDoctors");
            this._ContactsControlDoctors.FachgruppenDictionary = null;
            this._ContactsControlDoctors.Name = "_ContactsControlDoctors";
            this._ContactsControlDoctors.TabStop = false;
            // 
            // _UltraButtonAddDoctor
            // 
            resources.ApplyResources(this._UltraButtonAddDoctor, "_UltraButtonAddDoctor");
            this._UltraButtonAddDoctor.Name = "_UltraButtonAddDoctor";
            this._ToolTip.SetToolTip(this._UltraButtonAddDoctor, resources.GetString("_UltraButtonAddDoctor.ToolTip"));
            this._UltraButtonAddDoctor.Click += new System.EventHandler(this.UltraButtonAddDoctorClick);
            // 
            // _GroupBoxLinks
            // 
            this._GroupBoxLinks.Controls.Add(this._LinkControl);
            this._GroupBoxLinks.Controls.Add(this._UltraButtonAddLink);
            resources.ApplyResources(this._GroupBoxLinks, "_GroupBoxLinks");
            this._GroupBoxLinks.Name = "_GroupBoxLinks";
            this._GroupBoxLinks.TabStop = false;
            // 
            // _LinkControl
            // 
            resources.ApplyResources(this._LinkControl, "_LinkControl");
            this._LinkControl.Name = "_LinkControl";
            // 
            // _UltraButtonAddLink
            // 
            resources.ApplyResources(this._UltraButtonAddLink, "_UltraButtonAddLink");
            this._UltraButtonAddLink.Name = "_UltraButtonAddLink";
            this._UltraButtonAddLink.Click += new System.EventHandler(this.UltraButtonAddLinkClick);
            // 
            // _GroupBoxContacts
            // 
            this._GroupBoxContacts.Controls.Add(this._ContactsControlContacts);
            this._GroupBoxContacts.Controls.Add(this._UltraButtonAddContact);
            resources.ApplyResources(this._GroupBoxContacts, "_GroupBoxContacts");
            this._GroupBoxContacts.Name = "_GroupBoxContacts";
            this._GroupBoxContacts.TabStop = false;
            // 
            // _ContactsControlContacts
            // 
            resources.ApplyResources(this._ContactsControlContacts, "_ContactsControlContacts");
            this._ContactsControlContacts.FachgruppenDictionary = null;
            this._ContactsControlContacts.Name = "_ContactsControlContacts";
            this._ContactsControlContacts.TabStop = false;
            // 
            // _UltraButtonAddContact
            // 
            resources.ApplyResources(this._UltraButtonAddContact, "_UltraButtonAddContact");
            this._UltraButtonAddContact.Name = "_UltraButtonAddContact";
            this._UltraButtonAddContact.Click += new System.EventHandler(this.UltraButtonAddContactClick);
            // 
            // _GroupBoxVariantInvoiceRecipient
            // 
            this._GroupBoxVariantInvoiceRecipient.Controls.Add(this._PanelVariantInvoiceRecipient);
            resources.ApplyResources(this._GroupBoxVariantInvoiceRecipient, "_GroupBoxVariantInvoiceRecipient");
            this._GroupBoxVariantInvoiceRecipient.Name = "_GroupBoxVariantInvoiceRecipient";
            this._GroupBoxVariantInvoiceRecipient.TabStop = false;
            // 
            // _PanelVariantInvoiceRecipient
            // 
            resources.ApplyResources(this._PanelVariantInvoiceRecipient, "_PanelVariantInvoiceRecipient");
            this._PanelVariantInvoiceRecipient.Name = "_PanelVariantInvoiceRecipient";
            // 
            // _GroupBoxDmp
            // 
            this._GroupBoxDmp.Controls.Add(this._CheckBoxDMP);
            resources.ApplyResources(this._GroupBoxDmp, "_GroupBoxDmp");
            this._GroupBoxDmp.Name = "_GroupBoxDmp";
            this._GroupBoxDmp.TabStop = false;
            // 
            // _CheckBoxDMP
            // 
            resources.ApplyResources(this._CheckBoxDMP, "_CheckBoxDMP");
            this._CheckBoxDMP.Name = "_CheckBoxDMP";
            this._CheckBoxDMP.UseVisualStyleBackColor = true;
            this._CheckBoxDMP.CheckedChanged += new System.EventHandler(this.CheckBoxDMPCheckedChanged);
            // 
            // _PanelBackground
            // 
            this._PanelBackground.Controls.Add(this._GroupBoxMoreInfo);
            this._PanelBackground.Controls.Add(this._GroupBoxLinks);
            this._PanelBackground.Controls.Add(this._GroupBoxContactData);
            this._PanelBackground.Controls.Add(this._GroupBoxDmp);
            this._PanelBackground.Controls.Add(this._GroupBoxDoctors);
            this._PanelBackground.Controls.Add(this._GroupBoxAdditionalAddress);
            this._PanelBackground.Controls.Add(this._GroupBoxVariantInvoiceRecipient);
            this._PanelBackground.Controls.Add(this._GroupBoxContacts);
            resources.ApplyResources(this._PanelBackground, "_PanelBackground");
            this._PanelBackground.Name = "_PanelBackground";
            // 
            // _BindingSourceExistingPatientContracts
            // 
            this._BindingSourceExistingPatientContracts.DataSource = typeof(Dorrezo.Evlerio.Module.Patient.HausarztPlus.PatientParticipationDisplay);
            // 
            // _BindingSourcePotentialPatientContracts
            // 
            this._BindingSourcePotentialPatientContracts.DataSource = typeof(Dorrezo.Evlerio.Module.Patient.HausarztPlus.PatientParticipationDisplay);
            // 
            // AdditionalPatientDataView
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._PanelBackground);
            this.Name = "AdditionalPatientDataView";
            this._GroupBoxContactData.ResumeLayout(false);
            this._GroupBoxAdditionalAddress.ResumeLayout(false);
            this._GroupBoxAdditionalAddress.PerformLayout();
            this._GroupBoxMoreInfo.ResumeLayout(false);
            this._GroupBoxMoreInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._UdtePatientSince)).EndInit();
            this._GroupBoxDoctors.ResumeLayout(false);
            this._GroupBoxDoctors.PerformLayout();
            this._GroupBoxLinks.ResumeLayout(false);
            this._GroupBoxLinks.PerformLayout();
            this._GroupBoxContacts.ResumeLayout(false);
            this._GroupBoxContacts.PerformLayout();
            this._GroupBoxVariantInvoiceRecipient.ResumeLayout(false);
            this._GroupBoxDmp.ResumeLayout(false);
            this._PanelBackground.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._BindingSourceExistingPatientContracts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._BindingSourcePotentialPatientContracts)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox _GroupBoxContactData;
        private System.Windows.Forms.GroupBox _GroupBoxAdditionalAddress;
        private System.Windows.Forms.GroupBox _GroupBoxMoreInfo;
        private System.Windows.Forms.GroupBox _GroupBoxDoctors;
        private System.Windows.Forms.GroupBox _GroupBoxLinks;
        private Infragistics.Win.Misc.UltraButton _UltraButtonAddContactData;
        private Infragistics.Win.Misc.UltraButton _UltraButtonAddDoctor;
        private Infragistics.Win.Misc.UltraButton _UltraButtonAddLink;
        private Dorrezo.Evlerio.Module.Patient.PatientManagement.ContactsControl _ContactsControlContactData;
        private Dorrezo.Evlerio.Module.Patient.PatientManagement.ContactsControl _ContactsControlDoctors;
        private System.Windows.Forms.GroupBox _GroupBoxContacts;
        private Dorrezo.Evlerio.Module.Patient.PatientManagement.ContactsControl _ContactsControlContacts;
        private Infragistics.Win.Misc.UltraButton _UltraButtonAddContact;
        private System.Windows.Forms.Label _LabelPatientSince;
        private System.Windows.Forms.Label _LabelDistanceToPractice;
        private System.Windows.Forms.CheckBox _CheckBoxVIP;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _UdtePatientSince;
        private System.Windows.Forms.ComboBox _ComboBoxDistanceToPractice;
        private System.Windows.Forms.ToolTip _ToolTip;
        private Dorrezo.Evlerio.Module.Patient.PatientManagement.LinkControl _LinkControl;
        private System.Windows.Forms.Button _ButtonPrintPatientReceiptDay;
        private System.Windows.Forms.Button _ButtonPrintPatientReceiptQuarter;
        private System.Windows.Forms.CheckBox _CheckBoxReceiptRequested;
        private System.Windows.Forms.GroupBox _GroupBoxVariantInvoiceRecipient;
        private System.Windows.Forms.Panel _PanelVariantInvoiceRecipient;
        private System.Windows.Forms.GroupBox _GroupBoxDmp;
        private System.Windows.Forms.CheckBox _CheckBoxDMP;
        private System.Windows.Forms.BindingSource _BindingSourcePotentialPatientContracts;
        private System.Windows.Forms.BindingSource _BindingSourceExistingPatientContracts;
        private System.Windows.Forms.Panel _PanelBackground;
        private System.Windows.Forms.Label _LabelPatientNrPedv;
        private Infragistics.Win.Misc.UltraButton _UltraButtonAddAddress;
        private Dorrezo.Evlerio.Module.Patient.PatientManagement.ContactsControl _ContactsControlAddresses;
        private System.Windows.Forms.TextBox _TextBoxTag;
        private System.Windows.Forms.Label lblTag;
        private System.Windows.Forms.Button _pbColor;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.CheckBox _CheckBoxDeceased;
        private System.Windows.Forms.Button btnMerge;
        private System.Windows.Forms.TextBox tbPrivateAccountingInformation;
        private System.Windows.Forms.Label lblPrivateAccountingInformation;
        private System.Windows.Forms.ListBox lbExternalPatientKeys;
        private System.Windows.Forms.Button btnDeleteExternalPatientKey;
        private System.Windows.Forms.Button btnAddExternalPatientKey;
        private System.Windows.Forms.CheckBox _CheckBoxInactive;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnMarkEPKAsDefault;
    }
}
