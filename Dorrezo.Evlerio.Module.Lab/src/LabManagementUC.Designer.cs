using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Lab;


namespace Dorrezo.Evlerio.Module.Lab
{
	[System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed and revised in MR52")]
	partial class LabManagementUC
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Controls

		private Infragistics.Win.UltraWinEditors.UltraComboEditor _cbLaboratory;
		internal BindingSource _bsLaboratory;
		private Infragistics.Win.Misc.UltraLabel _ulLaboratories;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private System.Windows.Forms.CheckBox cbInternal;
		private System.Windows.Forms.CheckBox chkDontAddEBMCyphers;
		private System.Windows.Forms.CheckBox chkTolerateLDTErrors;
		private System.Windows.Forms.TextBox _tbLabLdtDirectory;
		private Infragistics.Win.Misc.UltraLabel _ulLabHouseNr;
		private Infragistics.Win.Misc.UltraLabel _ulLabCity;
		private System.Windows.Forms.TextBox _tbLabEmail;
		private System.Windows.Forms.TextBox _tbLabFax;
		private System.Windows.Forms.TextBox _tbLabPhone;
		private System.Windows.Forms.TextBox _tbLabCity;
		private System.Windows.Forms.TextBox _tbLabPostalCode;
		private System.Windows.Forms.TextBox _tbLabHouseNr;
		private System.Windows.Forms.TextBox _tbLabStreet;
		private System.Windows.Forms.TextBox _tbLabShortKey;
		private System.Windows.Forms.TextBox _tbLabName;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor _cbLabType;
		private System.Windows.Forms.Button _btnSearchDirectory;
		private Infragistics.Win.Misc.UltraLabel _ulLabLdtDirectory;
		private Infragistics.Win.Misc.UltraLabel _ulLabEmail;
		private Infragistics.Win.Misc.UltraLabel _ulLabFax;
		private Infragistics.Win.Misc.UltraLabel _ulLabPhone;
		private Infragistics.Win.Misc.UltraLabel _ulLabPostalCode;
		private Infragistics.Win.Misc.UltraLabel _ulLabStreet;
		private Infragistics.Win.Misc.UltraLabel _ulLabShortKey;
		private Infragistics.Win.Misc.UltraLabel _ulLabType;
		private Infragistics.Win.Misc.UltraLabel _ulLabName;

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._bsLaboratory = new System.Windows.Forms.BindingSource(this.components);
			this._cbLaboratory = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this._tlpContent = new System.Windows.Forms.TableLayoutPanel();
			this._gbTestIdents = new Infragistics.Win.Misc.UltraGroupBox();
			this.tlpTestIdents = new System.Windows.Forms.TableLayoutPanel();
			this._gbCooperation = new Infragistics.Win.Misc.UltraGroupBox();
			this._pnCooperation = new System.Windows.Forms.Panel();
			this._ulRemark = new Infragistics.Win.Misc.UltraLabel();
			this._gbLabData = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.cbInternal = new System.Windows.Forms.CheckBox();
			this.chkDontAddEBMCyphers = new System.Windows.Forms.CheckBox();
			this.chkTolerateLDTErrors = new System.Windows.Forms.CheckBox();
			this._tbLabLdtDirectory = new System.Windows.Forms.TextBox();
			this._ulLabHouseNr = new Infragistics.Win.Misc.UltraLabel();
			this._ulLabCity = new Infragistics.Win.Misc.UltraLabel();
			this._tbLabEmail = new System.Windows.Forms.TextBox();
			this._tbLabFax = new System.Windows.Forms.TextBox();
			this._tbLabPhone = new System.Windows.Forms.TextBox();
			this._tbLabCity = new System.Windows.Forms.TextBox();
			this._tbLabPostalCode = new System.Windows.Forms.TextBox();
			this._tbLabHouseNr = new System.Windows.Forms.TextBox();
			this._tbLabStreet = new System.Windows.Forms.TextBox();
			this._tbLabShortKey = new System.Windows.Forms.TextBox();
			this._tbLabName = new System.Windows.Forms.TextBox();
			this._cbLabType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this._btnSearchDirectory = new System.Windows.Forms.Button();
			this._ulLabLdtDirectory = new Infragistics.Win.Misc.UltraLabel();
			this._ulLabEmail = new Infragistics.Win.Misc.UltraLabel();
			this._ulLabFax = new Infragistics.Win.Misc.UltraLabel();
			this._ulLabPhone = new Infragistics.Win.Misc.UltraLabel();
			this._ulLabPostalCode = new Infragistics.Win.Misc.UltraLabel();
			this._ulLabStreet = new Infragistics.Win.Misc.UltraLabel();
			this._ulLabShortKey = new Infragistics.Win.Misc.UltraLabel();
			this._ulLabType = new Infragistics.Win.Misc.UltraLabel();
			this._ulLabName = new Infragistics.Win.Misc.UltraLabel();
			this._ulLaboratories = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this._bsLaboratory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cbLaboratory)).BeginInit();
			this._tlpContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._gbTestIdents)).BeginInit();
			this._gbTestIdents.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._gbCooperation)).BeginInit();
			this._gbCooperation.SuspendLayout();
			this._pnCooperation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._gbLabData)).BeginInit();
			this._gbLabData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._cbLabType)).BeginInit();
			this.SuspendLayout();
			// 
			// _bsLaboratory
			// 
			this._bsLaboratory.DataSource = typeof(Beo.Lab.Laboratory);
			// 
			// _cbLaboratory
			// 
			this._cbLaboratory.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this._cbLaboratory.AutoSize = false;
			this._cbLaboratory.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this._cbLaboratory.Location = new System.Drawing.Point(113, 16);
			this._cbLaboratory.Name = "_cbLaboratory";
			this._cbLaboratory.Size = new System.Drawing.Size(250, 21);
			this._cbLaboratory.TabIndex = 1;
			this._cbLaboratory.SelectionChangeCommitted += new System.EventHandler(this._cbLaboratory_SelectionChangeCommitted);
			// 
			// _tlpContent
			// 
			this._tlpContent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));			
			this._tlpContent.AutoScroll = true;
			this._tlpContent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._tlpContent.ColumnCount = 1;
			this._tlpContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._tlpContent.Controls.Add(this._gbTestIdents, 0, 2);
			this._tlpContent.Controls.Add(this._gbCooperation, 0, 1);
			this._tlpContent.Controls.Add(this._gbLabData, 0, 0);
			this._tlpContent.Location = new System.Drawing.Point(0, 44);
			this._tlpContent.Name = "_tlpContent";
			this._tlpContent.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
			this._tlpContent.RowCount = 3;
			this._tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._tlpContent.Size = new System.Drawing.Size(822, 445);
			this._tlpContent.TabIndex = 2;
			// 
			// _gbTestIdents
			// 
			this._gbTestIdents.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
			this._gbTestIdents.Controls.Add(this.tlpTestIdents);
			this._gbTestIdents.Location = new System.Drawing.Point(3, 484);
			this._gbTestIdents.Name = "_gbTestIdents";
			this._gbTestIdents.Size = new System.Drawing.Size(816, 250);
			this._gbTestIdents.TabIndex = 3;
			this._gbTestIdents.Text = "TestIdents";
			// 
			// tlpTestIdents
			// 
			this.tlpTestIdents.AutoScroll = true;
			this.tlpTestIdents.ColumnCount = 1;
			this.tlpTestIdents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpTestIdents.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpTestIdents.Location = new System.Drawing.Point(3, 16);
			this.tlpTestIdents.Name = "tlpTestIdents";
			this.tlpTestIdents.RowCount = 1;
			this.tlpTestIdents.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpTestIdents.Size = new System.Drawing.Size(810, 231);
			this.tlpTestIdents.TabIndex = 0;
			this.tlpTestIdents.Validating += new System.ComponentModel.CancelEventHandler(this.tlpTestIdents_Validating);
			// 
			// _gbCooperation
			// 
			this._gbCooperation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));			
			this._gbCooperation.Controls.Add(this._pnCooperation);
			this._gbCooperation.Location = new System.Drawing.Point(3, 228);
			this._gbCooperation.Name = "_gbCooperation";
			this._gbCooperation.Size = new System.Drawing.Size(816, 250);
			this._gbCooperation.TabIndex = 2;
			this._gbCooperation.Text = "Mandantenverknüpfung";
			// 
			// _pnCooperation
			// 
			this._pnCooperation.AutoScroll = true;
			this._pnCooperation.Controls.Add(this._ulRemark);
			this._pnCooperation.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnCooperation.Location = new System.Drawing.Point(3, 16);
			this._pnCooperation.Name = "_pnCooperation";
			this._pnCooperation.Size = new System.Drawing.Size(810, 231);
			this._pnCooperation.TabIndex = 0;
			// 
			// _ulRemark
			// 
			this._ulRemark.Location = new System.Drawing.Point(17, 18);
			this._ulRemark.Name = "_ulRemark";
			this._ulRemark.Size = new System.Drawing.Size(758, 21);
			this._ulRemark.TabIndex = 0;
			this._ulRemark.Text = "Text";
			// 
			// _gbLabData
			// 
			this._gbLabData.Controls.Add(this.ultraLabel1);
			this._gbLabData.Controls.Add(this.cbInternal);
			this._gbLabData.Controls.Add(this.chkDontAddEBMCyphers);
			this._gbLabData.Controls.Add(this.chkTolerateLDTErrors);
			this._gbLabData.Controls.Add(this._tbLabLdtDirectory);
			this._gbLabData.Controls.Add(this._ulLabHouseNr);
			this._gbLabData.Controls.Add(this._ulLabCity);
			this._gbLabData.Controls.Add(this._tbLabEmail);
			this._gbLabData.Controls.Add(this._tbLabFax);
			this._gbLabData.Controls.Add(this._tbLabPhone);
			this._gbLabData.Controls.Add(this._tbLabCity);
			this._gbLabData.Controls.Add(this._tbLabPostalCode);
			this._gbLabData.Controls.Add(this._tbLabHouseNr);
			this._gbLabData.Controls.Add(this._tbLabStreet);
			this._gbLabData.Controls.Add(this._tbLabShortKey);
			this._gbLabData.Controls.Add(this._tbLabName);
			this._gbLabData.Controls.Add(this._cbLabType);
			this._gbLabData.Controls.Add(this._btnSearchDirectory);
			this._gbLabData.Controls.Add(this._ulLabLdtDirectory);
			this._gbLabData.Controls.Add(this._ulLabEmail);
			this._gbLabData.Controls.Add(this._ulLabFax);
			this._gbLabData.Controls.Add(this._ulLabPhone);
			this._gbLabData.Controls.Add(this._ulLabPostalCode);
			this._gbLabData.Controls.Add(this._ulLabStreet);
			this._gbLabData.Controls.Add(this._ulLabShortKey);
			this._gbLabData.Controls.Add(this._ulLabType);
			this._gbLabData.Controls.Add(this._ulLabName);
			this._gbLabData.Dock = System.Windows.Forms.DockStyle.Fill;
			this._gbLabData.Location = new System.Drawing.Point(3, 7);
			this._gbLabData.Name = "_gbLabData";
			this._gbLabData.Size = new System.Drawing.Size(816, 215);
			this._gbLabData.TabIndex = 1;
			this._gbLabData.Text = "Labor-Stammdaten";
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.Location = new System.Drawing.Point(6, 75);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(78, 21);
			this.ultraLabel1.TabIndex = 24;
			this.ultraLabel1.Text = "Intern:";
			// 
			// cbInternal
			// 
			this.cbInternal.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bsLaboratory, "Internal", true));
			this.cbInternal.Location = new System.Drawing.Point(110, 72);
			this.cbInternal.Name = "cbInternal";
			this.cbInternal.Size = new System.Drawing.Size(250, 20);
			this.cbInternal.TabIndex = 4;
			this.cbInternal.Text = " ";
			this.cbInternal.UseVisualStyleBackColor = true;
			this.cbInternal.CheckedChanged += new System.EventHandler(this.cbInternal_CheckedChanged);
			// 
			// chkDontAddEBMCyphers
			// 
			this.chkDontAddEBMCyphers.Checked = true;
			this.chkDontAddEBMCyphers.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDontAddEBMCyphers.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bsLaboratory, "DontAddEBMCyphers", true));
			this.chkDontAddEBMCyphers.Location = new System.Drawing.Point(470, 46);
			this.chkDontAddEBMCyphers.Name = "chkDontAddEBMCyphers";
			this.chkDontAddEBMCyphers.Size = new System.Drawing.Size(324, 20);
			this.chkDontAddEBMCyphers.TabIndex = 6;
			this.chkDontAddEBMCyphers.Text = "Laborleistungen bei Kassenpatienten nicht übernehmen";
			this.chkDontAddEBMCyphers.UseVisualStyleBackColor = true;
			// 
			// chkTolerateLDTErrors
			// 
			this.chkTolerateLDTErrors.Checked = true;
			this.chkTolerateLDTErrors.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkTolerateLDTErrors.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bsLaboratory, "TolerateLDTErrors", true));
			this.chkTolerateLDTErrors.Location = new System.Drawing.Point(470, 12);
			this.chkTolerateLDTErrors.Name = "chkTolerateLDTErrors";
			this.chkTolerateLDTErrors.Size = new System.Drawing.Size(324, 35);
			this.chkTolerateLDTErrors.TabIndex = 5;
			this.chkTolerateLDTErrors.Text = "Formatfehler in LDT-Dateien ignorieren, sofern sie die Verarbeitung nicht unmöglich machen";
			this.chkTolerateLDTErrors.UseVisualStyleBackColor = true;
			// 
			// _tbLabLdtDirectory
			// 
			this._tbLabLdtDirectory.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsLaboratory, "LdtDirectory", true));
			this._tbLabLdtDirectory.Location = new System.Drawing.Point(110, 179);
			this._tbLabLdtDirectory.MaxLength = 1000;
			this._tbLabLdtDirectory.Name = "_tbLabLdtDirectory";
			this._tbLabLdtDirectory.Size = new System.Drawing.Size(648, 20);
			this._tbLabLdtDirectory.TabIndex = 15;
			// 
			// _ulLabHouseNr
			// 
			this._ulLabHouseNr.Location = new System.Drawing.Point(45, 125);
			this._ulLabHouseNr.Name = "_ulLabHouseNr";
			this._ulLabHouseNr.Size = new System.Drawing.Size(44, 21);
			this._ulLabHouseNr.TabIndex = 7;
			this._ulLabHouseNr.Text = "Nr.:";
			this._ulLabHouseNr.TextChanged += new System.EventHandler(this._ulLabHouseNr_TextChanged);
			// 
			// _ulLabCity
			// 
			this._ulLabCity.Location = new System.Drawing.Point(35, 152);
			this._ulLabCity.Name = "_ulLabCity";
			this._ulLabCity.Size = new System.Drawing.Size(32, 21);
			this._ulLabCity.TabIndex = 11;
			this._ulLabCity.Text = "Ort:";
			// 
			// _tbLabEmail
			// 
			this._tbLabEmail.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsLaboratory, "EMail", true));
			this._tbLabEmail.Location = new System.Drawing.Point(544, 152);
			this._tbLabEmail.MaxLength = 60;
			this._tbLabEmail.Name = "_tbLabEmail";
			this._tbLabEmail.Size = new System.Drawing.Size(240, 20);
			this._tbLabEmail.TabIndex = 14;
			// 
			// _tbLabFax
			// 
			this._tbLabFax.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsLaboratory, "Fax", true));
			this._tbLabFax.Location = new System.Drawing.Point(544, 125);
			this._tbLabFax.MaxLength = 60;
			this._tbLabFax.Name = "_tbLabFax";
			this._tbLabFax.Size = new System.Drawing.Size(240, 20);
			this._tbLabFax.TabIndex = 13;
			// 
			// _tbLabPhone
			// 
			this._tbLabPhone.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsLaboratory, "Phone", true));
			this._tbLabPhone.Location = new System.Drawing.Point(544, 98);
			this._tbLabPhone.MaxLength = 60;
			this._tbLabPhone.Name = "_tbLabPhone";
			this._tbLabPhone.Size = new System.Drawing.Size(240, 20);
			this._tbLabPhone.TabIndex = 12;
			// 
			// _tbLabCity
			// 
			this._tbLabCity.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsLaboratory, "City", true));
			this._tbLabCity.Location = new System.Drawing.Point(180, 152);
			this._tbLabCity.MaxLength = 60;
			this._tbLabCity.Name = "_tbLabCity";
			this._tbLabCity.Size = new System.Drawing.Size(180, 20);
			this._tbLabCity.TabIndex = 11;
			this._tbLabCity.TextChanged += new System.EventHandler(this._tbLabCity_TextChanged);
			// 
			// _tbLabPostalCode
			// 
			this._tbLabPostalCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsLaboratory, "PostalCode", true));
			this._tbLabPostalCode.Location = new System.Drawing.Point(110, 152);
			this._tbLabPostalCode.MaxLength = 7;
			this._tbLabPostalCode.Name = "_tbLabPostalCode";
			this._tbLabPostalCode.Size = new System.Drawing.Size(64, 20);
			this._tbLabPostalCode.TabIndex = 10;
			this._tbLabPostalCode.TextChanged += new System.EventHandler(this._tbLabPostalCode_TextChanged);
			// 
			// _tbLabHouseNr
			// 
			this._tbLabHouseNr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsLaboratory, "HouseNumber", true));
			this._tbLabHouseNr.Location = new System.Drawing.Point(296, 125);
			this._tbLabHouseNr.MaxLength = 60;
			this._tbLabHouseNr.Name = "_tbLabHouseNr";
			this._tbLabHouseNr.Size = new System.Drawing.Size(64, 20);
			this._tbLabHouseNr.TabIndex = 9;
			this._tbLabHouseNr.TextChanged += new System.EventHandler(this._tbLabHouseNr_TextChanged);
			// 
			// _tbLabStreet
			// 
			this._tbLabStreet.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsLaboratory, "Street", true));
			this._tbLabStreet.Location = new System.Drawing.Point(110, 125);
			this._tbLabStreet.MaxLength = 60;
			this._tbLabStreet.Name = "_tbLabStreet";
			this._tbLabStreet.Size = new System.Drawing.Size(180, 20);
			this._tbLabStreet.TabIndex = 8;
			this._tbLabStreet.TextChanged += new System.EventHandler(this._tbLabStreet_TextChanged);
			// 
			// _tbLabShortKey
			// 
			this._tbLabShortKey.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsLaboratory, "ShortKey", true));
			this._tbLabShortKey.Location = new System.Drawing.Point(110, 98);
			this._tbLabShortKey.MaxLength = 10;
			this._tbLabShortKey.Name = "_tbLabShortKey";
			this._tbLabShortKey.Size = new System.Drawing.Size(250, 20);
			this._tbLabShortKey.TabIndex = 7;
			this._tbLabShortKey.TextChanged += new System.EventHandler(this._tbLabShortKey_TextChanged);
			// 
			// _tbLabName
			// 
			this._tbLabName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsLaboratory, "Name", true));
			this._tbLabName.Location = new System.Drawing.Point(110, 19);
			this._tbLabName.MaxLength = 60;
			this._tbLabName.Name = "_tbLabName";
			this._tbLabName.Size = new System.Drawing.Size(250, 20);
			this._tbLabName.TabIndex = 1;
			this._tbLabName.TextChanged += new System.EventHandler(this._tbLabName_TextChanged);
			// 
			// _cbLabType
			// 
			this._cbLabType.AutoSize = false;
			this._cbLabType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this._cbLabType.Location = new System.Drawing.Point(110, 46);
			this._cbLabType.Name = "_cbLabType";
			this._cbLabType.Size = new System.Drawing.Size(250, 20);
			this._cbLabType.TabIndex = 3;
			this._cbLabType.SelectionChangeCommitted += new System.EventHandler(this._cbLabType_SelectionChangeCommitted);
			this._cbLabType.TextChanged += new System.EventHandler(this._cbLabType_TextChanged);
			// 
			// _btnSearchDirectory
			// 
			this._btnSearchDirectory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._btnSearchDirectory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this._btnSearchDirectory.Cursor = System.Windows.Forms.Cursors.Hand;
			this._btnSearchDirectory.FlatAppearance.BorderSize = 0;
			this._btnSearchDirectory.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this._btnSearchDirectory.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this._btnSearchDirectory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._btnSearchDirectory.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._btnSearchDirectory.Location = new System.Drawing.Point(764, 179);
			this._btnSearchDirectory.MinimumSize = new System.Drawing.Size(20, 20);
			this._btnSearchDirectory.Name = "_btnSearchDirectory";
			this._btnSearchDirectory.Size = new System.Drawing.Size(20, 20);
			this._btnSearchDirectory.TabIndex = 22;
			this._btnSearchDirectory.UseVisualStyleBackColor = true;
			this._btnSearchDirectory.Click += new System.EventHandler(this._btnSearchDirectory_Click);
			// 
			// _ulLabLdtDirectory
			// 
			this._ulLabLdtDirectory.Location = new System.Drawing.Point(6, 179);
			this._ulLabLdtDirectory.Name = "_ulLabLdtDirectory";
			this._ulLabLdtDirectory.Size = new System.Drawing.Size(98, 21);
			this._ulLabLdtDirectory.TabIndex = 20;
			this._ulLabLdtDirectory.Text = "Verzeichnis-Pfad:";
			// 
			// _ulLabEmail
			// 
			this._ulLabEmail.Location = new System.Drawing.Point(460, 152);
			this._ulLabEmail.Name = "_ulLabEmail";
			this._ulLabEmail.Size = new System.Drawing.Size(78, 21);
			this._ulLabEmail.TabIndex = 18;
			this._ulLabEmail.Text = "E-Mail:";
			// 
			// _ulLabFax
			// 
			this._ulLabFax.Location = new System.Drawing.Point(460, 125);
			this._ulLabFax.Name = "_ulLabFax";
			this._ulLabFax.Size = new System.Drawing.Size(78, 21);
			this._ulLabFax.TabIndex = 16;
			this._ulLabFax.Text = "Fax:";
			// 
			// _ulLabPhone
			// 
			this._ulLabPhone.Location = new System.Drawing.Point(460, 98);
			this._ulLabPhone.Name = "_ulLabPhone";
			this._ulLabPhone.Size = new System.Drawing.Size(78, 21);
			this._ulLabPhone.TabIndex = 14;
			this._ulLabPhone.Text = "Telefon:";
			// 
			// _ulLabPostalCode
			// 
			this._ulLabPostalCode.Location = new System.Drawing.Point(6, 152);
			this._ulLabPostalCode.Name = "_ulLabPostalCode";
			this._ulLabPostalCode.Size = new System.Drawing.Size(32, 21);
			this._ulLabPostalCode.TabIndex = 10;
			this._ulLabPostalCode.Text = "PLZ,";
			// 
			// _ulLabStreet
			// 
			this._ulLabStreet.Location = new System.Drawing.Point(6, 125);
			this._ulLabStreet.Name = "_ulLabStreet";
			this._ulLabStreet.Size = new System.Drawing.Size(44, 21);
			this._ulLabStreet.TabIndex = 6;
			this._ulLabStreet.Text = "Straße,";
			this._ulLabStreet.TextChanged += new System.EventHandler(this._ulLabCity_TextChanged);
			// 
			// _ulLabShortKey
			// 
			this._ulLabShortKey.Location = new System.Drawing.Point(6, 98);
			this._ulLabShortKey.Name = "_ulLabShortKey";
			this._ulLabShortKey.Size = new System.Drawing.Size(78, 21);
			this._ulLabShortKey.TabIndex = 4;
			this._ulLabShortKey.Text = "Kürzel:";
			// 
			// _ulLabType
			// 
			this._ulLabType.Location = new System.Drawing.Point(6, 47);
			this._ulLabType.Name = "_ulLabType";
			this._ulLabType.Size = new System.Drawing.Size(78, 21);
			this._ulLabType.TabIndex = 2;
			this._ulLabType.Text = "Laborart:";
			// 
			// _ulLabName
			// 
			this._ulLabName.Location = new System.Drawing.Point(6, 19);
			this._ulLabName.Name = "_ulLabName";
			this._ulLabName.Size = new System.Drawing.Size(78, 21);
			this._ulLabName.TabIndex = 0;
			this._ulLabName.Text = "Labor-Name:";
			// 
			// _ulLaboratories
			// 
			this._ulLaboratories.Location = new System.Drawing.Point(3, 18);
			this._ulLaboratories.Name = "_ulLaboratories";
			this._ulLaboratories.Size = new System.Drawing.Size(115, 20);
			this._ulLaboratories.TabIndex = 0;
			this._ulLaboratories.Text = "Vorhandene Labore:";
			// 
			// LabManagementUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this._cbLaboratory);
			this.Controls.Add(this._tlpContent);						
			this.Controls.Add(this._ulLaboratories);
			this.Name = "LabManagementUC";
			this.Size = new System.Drawing.Size(825, 492);
			((System.ComponentModel.ISupportInitialize)(this._bsLaboratory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cbLaboratory)).EndInit();
			this._tlpContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._gbTestIdents)).EndInit();
			this._gbTestIdents.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._gbCooperation)).EndInit();
			this._gbCooperation.ResumeLayout(false);
			this._pnCooperation.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._gbLabData)).EndInit();
			this._gbLabData.ResumeLayout(false);			
			((System.ComponentModel.ISupportInitialize)(this._cbLabType)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	

		#region Controls

		/// <summary>
		/// Table layout panel for the content.
		/// </summary>
		private System.Windows.Forms.TableLayoutPanel	_tlpContent;

		/// <summary>
		/// The laboratory data group box.
		/// </summary>
		private Infragistics.Win.Misc.UltraGroupBox		_gbLabData;

		/// <summary>
		/// The ultra group box test identifiers.
		/// </summary>
		private Infragistics.Win.Misc.UltraGroupBox		_gbTestIdents;

		/// <summary>
		/// The test idents control containing the test identifier rows.
		/// </summary>
		private System.Windows.Forms.TableLayoutPanel	tlpTestIdents;

		/// <summary>
		/// The ultra group box cooperation.
		/// </summary>
		private Infragistics.Win.Misc.UltraGroupBox		_gbCooperation;

		/// <summary>
		/// The cooperation container control containing the <see cref="CooperationElementUC"/> cooperation elements.
		/// </summary>
		private System.Windows.Forms.Panel				_pnCooperation;

		/// <summary>
		/// The remark label text field value.
		/// </summary>
		private Infragistics.Win.Misc.UltraLabel		_ulRemark;

		#endregion

	}
}
