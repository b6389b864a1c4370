namespace Dorrezo.Evlerio.Module.UserManagement.View.Pages
{
  partial class CareProviderIVPage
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
      base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CareProviderIVPage));
            this.cbxHAEVistMitglied = new System.Windows.Forms.ComboBox();
            this.lblMitgliedImWELDELOR = new System.Windows.Forms.Label();
            this.grpWELDELOR = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbVPIDF = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbVPIDH = new System.Windows.Forms.TextBox();
            this.lblMediID = new System.Windows.Forms.Label();
            this.tbMediID = new System.Windows.Forms.TextBox();
            this.dtpHAEVmitgliedSeit = new Dorrezo.Evlerio.Win.CustomDateTimePicker();
            this.llbMitgliedNr = new System.Windows.Forms.Label();
            this.txtHAEVmitgliedsNr = new System.Windows.Forms.TextBox();
            this.lblMiedgliedSeit = new System.Windows.Forms.Label();
            this.gbICode = new System.Windows.Forms.GroupBox();
            this.gbICodeOptions = new System.Windows.Forms.GroupBox();
            this.cmbQuarter = new System.Windows.Forms.ComboBox();
            this.tbICode = new System.Windows.Forms.TextBox();
            this._RemoveICodeButton = new System.Windows.Forms.Button();
            this._EditICodeButton = new System.Windows.Forms.Button();
            this.lbQuarter = new System.Windows.Forms.Label();
            this._AddICodeButton = new System.Windows.Forms.Button();
            this._ICodeLabel = new System.Windows.Forms.Label();
            this.lblICodes = new System.Windows.Forms.Label();
            this._ICodeListBox = new System.Windows.Forms.ListBox();
            this.lblVPID = new System.Windows.Forms.Label();
            this._VPIDListBox = new System.Windows.Forms.ListBox();
            this.gbOBVINOR = new System.Windows.Forms.GroupBox();
            this.cbOBVINORDefaulteAU = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnCheckCertificate = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.cbOBVINORComfortSignature = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnRefreshCertificate = new System.Windows.Forms.Button();
            this.cmbCostCenter = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tvCertificates = new System.Windows.Forms.TreeView();
            this.cbOBVINORParticipation = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPW = new System.Windows.Forms.TextBox();
            this.lblPW = new System.Windows.Forms.Label();
            this.txtIDCode = new System.Windows.Forms.TextBox();
            this.lblUsername = new System.Windows.Forms.Label();
            this.btnAddCertificate = new System.Windows.Forms.Button();
            this.lblExistingCerts = new System.Windows.Forms.Label();
            this.certViewer = new Dorrezo.Evlerio.Module.UserManagement.Controls.CertificateViewer();
            this.grpWELDELOR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpHAEVmitgliedSeit)).BeginInit();
            this.gbICode.SuspendLayout();
            this.gbICodeOptions.SuspendLayout();
            this.gbOBVINOR.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbxHAEVistMitglied
            // 
            resources.ApplyResources(this.cbxHAEVistMitglied, "cbxHAEVistMitglied");
            this.mandatoryFieldExtender.SetDescription(this.cbxHAEVistMitglied, resources.GetString("cbxHAEVistMitglied.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.cbxHAEVistMitglied, null);
            this.cbxHAEVistMitglied.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mandatoryFieldExtender.SetForceInput(this.cbxHAEVistMitglied, true);
            this.cbxHAEVistMitglied.FormattingEnabled = true;
            this.mandatoryFieldExtender.SetIsMandatoryField(this.cbxHAEVistMitglied, true);
            this.cbxHAEVistMitglied.Name = "cbxHAEVistMitglied";
            this.mandatoryFieldExtender.SetSortIndex(this.cbxHAEVistMitglied, 0);
            this.cbxHAEVistMitglied.SelectedIndexChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // lblMitgliedImWELDELOR
            // 
            this.lblMitgliedImWELDELOR.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblMitgliedImWELDELOR, "lblMitgliedImWELDELOR");
            this.lblMitgliedImWELDELOR.Name = "lblMitgliedImWELDELOR";
            this.lblMitgliedImWELDELOR.Tag = "";
            // 
            // grpWELDELOR
            // 
            this.grpWELDELOR.Controls.Add(this.label7);
            this.grpWELDELOR.Controls.Add(this.tbVPIDF);
            this.grpWELDELOR.Controls.Add(this.label6);
            this.grpWELDELOR.Controls.Add(this.tbVPIDH);
            this.grpWELDELOR.Controls.Add(this.lblMediID);
            this.grpWELDELOR.Controls.Add(this.tbMediID);
            this.grpWELDELOR.Controls.Add(this.dtpHAEVmitgliedSeit);
            this.grpWELDELOR.Controls.Add(this.llbMitgliedNr);
            this.grpWELDELOR.Controls.Add(this.txtHAEVmitgliedsNr);
            this.grpWELDELOR.Controls.Add(this.lblMiedgliedSeit);
            this.grpWELDELOR.Controls.Add(this.cbxHAEVistMitglied);
            this.grpWELDELOR.Controls.Add(this.lblMitgliedImWELDELOR);
            resources.ApplyResources(this.grpWELDELOR, "grpWELDELOR");
            this.grpWELDELOR.Name = "grpWELDELOR";
            this.grpWELDELOR.TabStop = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Name = "label7";
            this.label7.Tag = "";
            // 
            // tbVPIDF
            // 
            resources.ApplyResources(this.tbVPIDF, "tbVPIDF");
            this.mandatoryFieldExtender.SetDescription(this.tbVPIDF, resources.GetString("tbVPIDF.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbVPIDF, null);
            this.mandatoryFieldExtender.SetForceInput(this.tbVPIDF, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbVPIDF, false);
            this.tbVPIDF.Name = "tbVPIDF";
            this.mandatoryFieldExtender.SetSortIndex(this.tbVPIDF, -1);
            this.tbVPIDF.Tag = "";
            this.tbVPIDF.TextChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Name = "label6";
            this.label6.Tag = "";
            // 
            // tbVPIDH
            // 
            resources.ApplyResources(this.tbVPIDH, "tbVPIDH");
            this.mandatoryFieldExtender.SetDescription(this.tbVPIDH, resources.GetString("tbVPIDH.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbVPIDH, null);
            this.mandatoryFieldExtender.SetForceInput(this.tbVPIDH, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbVPIDH, false);
            this.tbVPIDH.Name = "tbVPIDH";
            this.mandatoryFieldExtender.SetSortIndex(this.tbVPIDH, -1);
            this.tbVPIDH.Tag = "";
            this.tbVPIDH.TextChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // lblMediID
            // 
            resources.ApplyResources(this.lblMediID, "lblMediID");
            this.lblMediID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMediID.Name = "lblMediID";
            this.lblMediID.Tag = "";
            // 
            // tbMediID
            // 
            resources.ApplyResources(this.tbMediID, "tbMediID");
            this.mandatoryFieldExtender.SetDescription(this.tbMediID, resources.GetString("tbMediID.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbMediID, null);
            this.mandatoryFieldExtender.SetForceInput(this.tbMediID, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbMediID, false);
            this.tbMediID.Name = "tbMediID";
            this.mandatoryFieldExtender.SetSortIndex(this.tbMediID, -1);
            this.tbMediID.Tag = "";
            this.tbMediID.TextChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // dtpHAEVmitgliedSeit
            // 
            resources.ApplyResources(this.dtpHAEVmitgliedSeit, "dtpHAEVmitgliedSeit");
            this.mandatoryFieldExtender.SetDescription(this.dtpHAEVmitgliedSeit, resources.GetString("dtpHAEVmitgliedSeit.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.dtpHAEVmitgliedSeit, null);
            this.dtpHAEVmitgliedSeit.FillUpCenturyNumber = 19;
            this.mandatoryFieldExtender.SetForceInput(this.dtpHAEVmitgliedSeit, true);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.dtpHAEVmitgliedSeit, true);
            this.dtpHAEVmitgliedSeit.Mode = Dorrezo.Evlerio.Win.CustomDateTimePicker.CustomDateTimeControlMode.MaskEdit;
            this.dtpHAEVmitgliedSeit.Name = "dtpHAEVmitgliedSeit";
            this.dtpHAEVmitgliedSeit.PromptChar = ' ';
            this.dtpHAEVmitgliedSeit.SelectedDate = null;
            this.mandatoryFieldExtender.SetSortIndex(this.dtpHAEVmitgliedSeit, 0);
            this.dtpHAEVmitgliedSeit.Value = null;
            this.dtpHAEVmitgliedSeit.TextChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // llbMitgliedNr
            // 
            resources.ApplyResources(this.llbMitgliedNr, "llbMitgliedNr");
            this.llbMitgliedNr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.llbMitgliedNr.Name = "llbMitgliedNr";
            this.llbMitgliedNr.Tag = "";
            // 
            // txtHAEVmitgliedsNr
            // 
            resources.ApplyResources(this.txtHAEVmitgliedsNr, "txtHAEVmitgliedsNr");
            this.mandatoryFieldExtender.SetDescription(this.txtHAEVmitgliedsNr, resources.GetString("txtHAEVmitgliedsNr.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.txtHAEVmitgliedsNr, null);
            this.mandatoryFieldExtender.SetForceInput(this.txtHAEVmitgliedsNr, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.txtHAEVmitgliedsNr, false);
            this.txtHAEVmitgliedsNr.Name = "txtHAEVmitgliedsNr";
            this.mandatoryFieldExtender.SetSortIndex(this.txtHAEVmitgliedsNr, -1);
            this.txtHAEVmitgliedsNr.Tag = "";
            this.txtHAEVmitgliedsNr.TextChanged += new System.EventHandler(this.LocalControlChanged);
            this.txtHAEVmitgliedsNr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPressOnlyDigits);
            // 
            // lblMiedgliedSeit
            // 
            resources.ApplyResources(this.lblMiedgliedSeit, "lblMiedgliedSeit");
            this.lblMiedgliedSeit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMiedgliedSeit.Name = "lblMiedgliedSeit";
            this.lblMiedgliedSeit.Tag = "";
            // 
            // gbICode
            // 
            this.gbICode.Controls.Add(this.gbICodeOptions);
            this.gbICode.Controls.Add(this.lblVPID);
            this.gbICode.Controls.Add(this._VPIDListBox);
            resources.ApplyResources(this.gbICode, "gbICode");
            this.gbICode.Name = "gbICode";
            this.gbICode.TabStop = false;
            // 
            // gbICodeOptions
            // 
            this.gbICodeOptions.Controls.Add(this.cmbQuarter);
            this.gbICodeOptions.Controls.Add(this.tbICode);
            this.gbICodeOptions.Controls.Add(this._RemoveICodeButton);
            this.gbICodeOptions.Controls.Add(this._EditICodeButton);
            this.gbICodeOptions.Controls.Add(this.lbQuarter);
            this.gbICodeOptions.Controls.Add(this._AddICodeButton);
            this.gbICodeOptions.Controls.Add(this._ICodeLabel);
            this.gbICodeOptions.Controls.Add(this.lblICodes);
            this.gbICodeOptions.Controls.Add(this._ICodeListBox);
            resources.ApplyResources(this.gbICodeOptions, "gbICodeOptions");
            this.gbICodeOptions.Name = "gbICodeOptions";
            this.gbICodeOptions.TabStop = false;
            // 
            // cmbQuarter
            // 
            this.mandatoryFieldExtender.SetDescription(this.cmbQuarter, resources.GetString("cmbQuarter.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.cmbQuarter, null);
            this.cmbQuarter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mandatoryFieldExtender.SetForceInput(this.cmbQuarter, false);
            this.cmbQuarter.FormattingEnabled = true;
            this.mandatoryFieldExtender.SetIsMandatoryField(this.cmbQuarter, false);
            resources.ApplyResources(this.cmbQuarter, "cmbQuarter");
            this.cmbQuarter.Name = "cmbQuarter";
            this.mandatoryFieldExtender.SetSortIndex(this.cmbQuarter, -1);
            // 
            // tbICode
            // 
            resources.ApplyResources(this.tbICode, "tbICode");
            this.mandatoryFieldExtender.SetDescription(this.tbICode, resources.GetString("tbICode.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbICode, null);
            this.mandatoryFieldExtender.SetForceInput(this.tbICode, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbICode, false);
            this.tbICode.Name = "tbICode";
            this.mandatoryFieldExtender.SetSortIndex(this.tbICode, -1);
            this.tbICode.Tag = "";
            // 
            // _RemoveICodeButton
            // 
            resources.ApplyResources(this._RemoveICodeButton, "_RemoveICodeButton");
            this._RemoveICodeButton.Name = "_RemoveICodeButton";
            this._RemoveICodeButton.UseVisualStyleBackColor = true;
            this._RemoveICodeButton.Click += new System.EventHandler(this._RemoveICodeButton_Click);
            // 
            // _EditICodeButton
            // 
            resources.ApplyResources(this._EditICodeButton, "_EditICodeButton");
            this._EditICodeButton.Name = "_EditICodeButton";
            this._EditICodeButton.UseVisualStyleBackColor = true;
            // 
            // lbQuarter
            // 
            resources.ApplyResources(this.lbQuarter, "lbQuarter");
            this.lbQuarter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbQuarter.Name = "lbQuarter";
            // 
            // _AddICodeButton
            // 
            resources.ApplyResources(this._AddICodeButton, "_AddICodeButton");
            this._AddICodeButton.Name = "_AddICodeButton";
            this._AddICodeButton.UseVisualStyleBackColor = true;
            this._AddICodeButton.Click += new System.EventHandler(this._AddICodeButton_Click);
            // 
            // _ICodeLabel
            // 
            resources.ApplyResources(this._ICodeLabel, "_ICodeLabel");
            this._ICodeLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ICodeLabel.Name = "_ICodeLabel";
            // 
            // lblICodes
            // 
            resources.ApplyResources(this.lblICodes, "lblICodes");
            this.lblICodes.Name = "lblICodes";
            // 
            // _ICodeListBox
            // 
            resources.ApplyResources(this._ICodeListBox, "_ICodeListBox");
            this.mandatoryFieldExtender.SetDescription(this._ICodeListBox, resources.GetString("_ICodeListBox.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this._ICodeListBox, null);
            this.mandatoryFieldExtender.SetForceInput(this._ICodeListBox, false);
            this._ICodeListBox.FormattingEnabled = true;
            this.mandatoryFieldExtender.SetIsMandatoryField(this._ICodeListBox, false);
            this._ICodeListBox.Name = "_ICodeListBox";
            this.mandatoryFieldExtender.SetSortIndex(this._ICodeListBox, -1);
            this._ICodeListBox.SelectedIndexChanged += new System.EventHandler(this._ICodeListBox_SelectedIndexChanged);
            // 
            // lblVPID
            // 
            resources.ApplyResources(this.lblVPID, "lblVPID");
            this.lblVPID.Name = "lblVPID";
            // 
            // _VPIDListBox
            // 
            this.mandatoryFieldExtender.SetDescription(this._VPIDListBox, resources.GetString("_VPIDListBox.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this._VPIDListBox, null);
            this.mandatoryFieldExtender.SetForceInput(this._VPIDListBox, false);
            this._VPIDListBox.FormattingEnabled = true;
            this.mandatoryFieldExtender.SetIsMandatoryField(this._VPIDListBox, false);
            resources.ApplyResources(this._VPIDListBox, "_VPIDListBox");
            this._VPIDListBox.Name = "_VPIDListBox";
            this.mandatoryFieldExtender.SetSortIndex(this._VPIDListBox, -1);
            this._VPIDListBox.SelectedIndexChanged += new System.EventHandler(this._VPIDListBox_SelectedIndexChanged);
            // 
            // gbOBVINOR
            // 
            this.gbOBVINOR.Controls.Add(this.cbOBVINORDefaulteAU);
            this.gbOBVINOR.Controls.Add(this.label5);
            this.gbOBVINOR.Controls.Add(this.btnCheckCertificate);
            this.gbOBVINOR.Controls.Add(this.label4);
            this.gbOBVINOR.Controls.Add(this.cbOBVINORComfortSignature);
            this.gbOBVINOR.Controls.Add(this.label3);
            this.gbOBVINOR.Controls.Add(this.btnRefreshCertificate);
            this.gbOBVINOR.Controls.Add(this.cmbCostCenter);
            this.gbOBVINOR.Controls.Add(this.label2);
            this.gbOBVINOR.Controls.Add(this.tvCertificates);
            this.gbOBVINOR.Controls.Add(this.cbOBVINORParticipation);
            this.gbOBVINOR.Controls.Add(this.label1);
            this.gbOBVINOR.Controls.Add(this.txtPW);
            this.gbOBVINOR.Controls.Add(this.lblPW);
            this.gbOBVINOR.Controls.Add(this.txtIDCode);
            this.gbOBVINOR.Controls.Add(this.lblUsername);
            this.gbOBVINOR.Controls.Add(this.btnAddCertificate);
            this.gbOBVINOR.Controls.Add(this.lblExistingCerts);
            this.gbOBVINOR.Controls.Add(this.certViewer);
            resources.ApplyResources(this.gbOBVINOR, "gbOBVINOR");
            this.gbOBVINOR.Name = "gbOBVINOR";
            this.gbOBVINOR.TabStop = false;
            // 
            // cbOBVINORDefaulteAU
            // 
            resources.ApplyResources(this.cbOBVINORDefaulteAU, "cbOBVINORDefaulteAU");
            this.cbOBVINORDefaulteAU.Name = "cbOBVINORDefaulteAU";
            this.cbOBVINORDefaulteAU.UseVisualStyleBackColor = true;
            this.cbOBVINORDefaulteAU.CheckedChanged += new System.EventHandler(this.cbOBVINORDefaulteAU_CheckedChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Name = "label5";
            // 
            // btnCheckCertificate
            // 
            resources.ApplyResources(this.btnCheckCertificate, "btnCheckCertificate");
            this.btnCheckCertificate.Name = "btnCheckCertificate";
            this.btnCheckCertificate.UseVisualStyleBackColor = true;
            this.btnCheckCertificate.Click += new System.EventHandler(this.btnCheckCertificate_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Name = "label4";
            // 
            // cbOBVINORComfortSignature
            // 
            resources.ApplyResources(this.cbOBVINORComfortSignature, "cbOBVINORComfortSignature");
            this.cbOBVINORComfortSignature.Name = "cbOBVINORComfortSignature";
            this.cbOBVINORComfortSignature.UseVisualStyleBackColor = true;
            this.cbOBVINORComfortSignature.CheckedChanged += new System.EventHandler(this.cbOBVINORComfortSignature_CheckedChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Name = "label3";
            // 
            // btnRefreshCertificate
            // 
            resources.ApplyResources(this.btnRefreshCertificate, "btnRefreshCertificate");
            this.btnRefreshCertificate.Name = "btnRefreshCertificate";
            this.btnRefreshCertificate.UseVisualStyleBackColor = true;
            this.btnRefreshCertificate.Click += new System.EventHandler(this.btnRefreshCertificate_Click);
            // 
            // cmbCostCenter
            // 
            this.mandatoryFieldExtender.SetDescription(this.cmbCostCenter, resources.GetString("cmbCostCenter.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.cmbCostCenter, null);
            this.cmbCostCenter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mandatoryFieldExtender.SetForceInput(this.cmbCostCenter, false);
            this.cmbCostCenter.FormattingEnabled = true;
            this.mandatoryFieldExtender.SetIsMandatoryField(this.cmbCostCenter, false);
            resources.ApplyResources(this.cmbCostCenter, "cmbCostCenter");
            this.cmbCostCenter.Name = "cmbCostCenter";
            this.mandatoryFieldExtender.SetSortIndex(this.cmbCostCenter, -1);
            this.cmbCostCenter.SelectedIndexChanged += new System.EventHandler(this.cmbCostCenter_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Name = "label2";
            // 
            // tvCertificates
            // 
            resources.ApplyResources(this.tvCertificates, "tvCertificates");
            this.tvCertificates.HideSelection = false;
            this.tvCertificates.Name = "tvCertificates";
            this.tvCertificates.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvCertificates_AfterSelect);
            // 
            // cbOBVINORParticipation
            // 
            resources.ApplyResources(this.cbOBVINORParticipation, "cbOBVINORParticipation");
            this.cbOBVINORParticipation.Name = "cbOBVINORParticipation";
            this.cbOBVINORParticipation.UseVisualStyleBackColor = true;
            this.cbOBVINORParticipation.CheckedChanged += new System.EventHandler(this.cbOBVINORParticipation_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Name = "label1";
            // 
            // txtPW
            // 
            resources.ApplyResources(this.txtPW, "txtPW");
            this.mandatoryFieldExtender.SetDescription(this.txtPW, resources.GetString("txtPW.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.txtPW, null);
            this.mandatoryFieldExtender.SetForceInput(this.txtPW, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.txtPW, false);
            this.txtPW.Name = "txtPW";
            this.mandatoryFieldExtender.SetSortIndex(this.txtPW, -1);
            this.txtPW.TextChanged += new System.EventHandler(this.txtPW_TextChanged);
            // 
            // lblPW
            // 
            resources.ApplyResources(this.lblPW, "lblPW");
            this.lblPW.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPW.Name = "lblPW";
            // 
            // txtIDCode
            // 
            resources.ApplyResources(this.txtIDCode, "txtIDCode");
            this.mandatoryFieldExtender.SetDescription(this.txtIDCode, resources.GetString("txtIDCode.Description"));
            this.mandatoryFieldExtender.SetDescriptionControl(this.txtIDCode, null);
            this.mandatoryFieldExtender.SetForceInput(this.txtIDCode, false);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.txtIDCode, false);
            this.txtIDCode.Name = "txtIDCode";
            this.mandatoryFieldExtender.SetSortIndex(this.txtIDCode, -1);
            this.txtIDCode.TextChanged += new System.EventHandler(this.txtIDCode_TextChanged);
            // 
            // lblUsername
            // 
            resources.ApplyResources(this.lblUsername, "lblUsername");
            this.lblUsername.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUsername.Name = "lblUsername";
            // 
            // btnAddCertificate
            // 
            resources.ApplyResources(this.btnAddCertificate, "btnAddCertificate");
            this.btnAddCertificate.Name = "btnAddCertificate";
            this.btnAddCertificate.UseVisualStyleBackColor = true;
            this.btnAddCertificate.Click += new System.EventHandler(this.btnAddCertificate_Click);
            // 
            // lblExistingCerts
            // 
            resources.ApplyResources(this.lblExistingCerts, "lblExistingCerts");
            this.lblExistingCerts.Name = "lblExistingCerts";
            // 
            // certViewer
            // 
            this.certViewer.Certificate = null;
            this.certViewer.HACertificate = null;
            resources.ApplyResources(this.certViewer, "certViewer");
            this.certViewer.Name = "certViewer";
            this.certViewer.ShowCSRStatus = false;
            // 
            // CareProviderIVPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.gbOBVINOR);
            this.Controls.Add(this.gbICode);
            this.Controls.Add(this.grpWELDELOR);
            this.Name = "CareProviderIVPage";
            this.grpWELDELOR.ResumeLayout(false);
            this.grpWELDELOR.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpHAEVmitgliedSeit)).EndInit();
            this.gbICode.ResumeLayout(false);
            this.gbICode.PerformLayout();
            this.gbICodeOptions.ResumeLayout(false);
            this.gbICodeOptions.PerformLayout();
            this.gbOBVINOR.ResumeLayout(false);
            this.gbOBVINOR.PerformLayout();
            this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.ComboBox cbxHAEVistMitglied;
    private System.Windows.Forms.Label lblMitgliedImWELDELOR;
    private System.Windows.Forms.GroupBox grpWELDELOR;
    private System.Windows.Forms.Label llbMitgliedNr;
    private System.Windows.Forms.TextBox txtHAEVmitgliedsNr;
    private System.Windows.Forms.Label lblMiedgliedSeit;
    private Dorrezo.Evlerio.Win.CustomDateTimePicker dtpHAEVmitgliedSeit;
    private System.Windows.Forms.TextBox tbMediID;
    private System.Windows.Forms.GroupBox gbICode;
    private System.Windows.Forms.Label lblVPID;
    private System.Windows.Forms.ListBox _VPIDListBox;
    private System.Windows.Forms.GroupBox gbICodeOptions;
    private System.Windows.Forms.Button _RemoveICodeButton;
    private System.Windows.Forms.Button _EditICodeButton;
    private System.Windows.Forms.Label lbQuarter;
    private System.Windows.Forms.Button _AddICodeButton;
    private System.Windows.Forms.Label _ICodeLabel;
    private System.Windows.Forms.Label lblICodes;
    private System.Windows.Forms.ListBox _ICodeListBox;
    private System.Windows.Forms.TextBox tbICode;
    private System.Windows.Forms.ComboBox cmbQuarter;
    private System.Windows.Forms.GroupBox gbOBVINOR;
    private System.Windows.Forms.Button btnAddCertificate;
    private System.Windows.Forms.Label lblExistingCerts;
    private Controls.CertificateViewer certViewer;
    private System.Windows.Forms.Label lblPW;
    private System.Windows.Forms.Label lblUsername;    
    private System.Windows.Forms.CheckBox cbOBVINORParticipation;
    private System.Windows.Forms.Label label1;    
    private System.Windows.Forms.TreeView tvCertificates;    
    private System.Windows.Forms.ComboBox cmbCostCenter;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox txtPW;    
    private System.Windows.Forms.TextBox txtIDCode;
    private System.Windows.Forms.Button btnRefreshCertificate;
    private System.Windows.Forms.CheckBox cbOBVINORComfortSignature;
    private System.Windows.Forms.Label label3;    
    private System.Windows.Forms.Button btnCheckCertificate;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.CheckBox cbOBVINORDefaulteAU;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.TextBox tbVPIDF;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.TextBox tbVPIDH;
    private System.Windows.Forms.Label lblMediID;
  }
}
