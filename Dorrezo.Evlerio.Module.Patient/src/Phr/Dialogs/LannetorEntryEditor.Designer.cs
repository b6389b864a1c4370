using System;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Patient.Phr.Dialogs
{
	partial class LannetorEntryEditor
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
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LannetorEntryEditor));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.tabPageDetails = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tabPageAttachments = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this._lvFiles = new System.Windows.Forms.ListView();
            this._chDescription = ( (System.Windows.Forms.ColumnHeader)( new System.Windows.Forms.ColumnHeader() ) );
            this._chURL = ( (System.Windows.Forms.ColumnHeader)( new System.Windows.Forms.ColumnHeader() ) );
            this.lblAttachedFiles = new System.Windows.Forms.Label();
            this.btnDeleteFiles = new System.Windows.Forms.Button();
            this.btnAddFiles = new System.Windows.Forms.Button();
            this.tabPageAttachedDiagnoses = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGridUnAttachedDiagnoses = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.lblEntryType = new System.Windows.Forms.Label();
            this.lblPatientVisit = new System.Windows.Forms.Label();
            this.btnNewPatientVisit = new System.Windows.Forms.Button();
            this.btnNewEntryType = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.comboPatientVisits = new System.Windows.Forms.ComboBox();
            this.comboEntryType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraDateTimeEditor1 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.tabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ContentPanel.SuspendLayout();
            this.tabPageAttachments.SuspendLayout();
            this.tabPageAttachedDiagnoses.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.ultraGridUnAttachedDiagnoses ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.comboEntryType ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.ultraDateTimeEditor1 ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.tabControl1 ) ).BeginInit();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add( this.tabControl1 );
            this.ContentPanel.Controls.Add( this.ultraDateTimeEditor1 );
            this.ContentPanel.Controls.Add( this.comboEntryType );
            this.ContentPanel.Controls.Add( this.comboPatientVisits );
            this.ContentPanel.Controls.Add( this.btnNewEntryType );
            this.ContentPanel.Controls.Add( this.btnNewPatientVisit );
            this.ContentPanel.Controls.Add( this.lblEntryType );
            this.ContentPanel.Controls.Add( this.lblPatientVisit );
            resources.ApplyResources( this.ContentPanel, "ContentPanel" );
            // 
            // BtnPanel
            // 
            resources.ApplyResources( this.BtnPanel, "BtnPanel" );
            // 
            // CancelBtn
            // 
            resources.ApplyResources( this.CancelBtn, "CancelBtn" );
            // 
            // OkBtn
            // 
            resources.ApplyResources( this.OkBtn, "OkBtn" );
            // 
            // tabPageDetails
            // 
            resources.ApplyResources( this.tabPageDetails, "tabPageDetails" );
            this.tabPageDetails.Name = "tabPageDetails";
            this.tabPageDetails.Enter += new System.EventHandler( this.TabPageDetails_Enter );
            // 
            // tabPageAttachments
            // 
            this.tabPageAttachments.Controls.Add( this._lvFiles );
            this.tabPageAttachments.Controls.Add( this.lblAttachedFiles );
            this.tabPageAttachments.Controls.Add( this.btnDeleteFiles );
            this.tabPageAttachments.Controls.Add( this.btnAddFiles );
            resources.ApplyResources( this.tabPageAttachments, "tabPageAttachments" );
            this.tabPageAttachments.Name = "tabPageAttachments";
            // 
            // _lvFiles
            // 
            resources.ApplyResources( this._lvFiles, "_lvFiles" );
            this._lvFiles.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this._chDescription,
            this._chURL} );
            this._lvFiles.FullRowSelect = true;
            this._lvFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this._lvFiles.LabelEdit = true;
            this._lvFiles.Name = "_lvFiles";
            this._lvFiles.ShowGroups = false;
            this._lvFiles.UseCompatibleStateImageBehavior = false;
            this._lvFiles.View = System.Windows.Forms.View.Details;
            this._lvFiles.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler( this._lvFiles_AfterLabelEdit );
            // 
            // _chDescription
            // 
            resources.ApplyResources( this._chDescription, "_chDescription" );
            // 
            // _chURL
            // 
            resources.ApplyResources( this._chURL, "_chURL" );
            // 
            // lblAttachedFiles
            // 
            resources.ApplyResources( this.lblAttachedFiles, "lblAttachedFiles" );
            this.lblAttachedFiles.BackColor = System.Drawing.Color.Transparent;
            this.lblAttachedFiles.Name = "lblAttachedFiles";
            // 
            // btnDeleteFiles
            // 
            resources.ApplyResources( this.btnDeleteFiles, "btnDeleteFiles" );
            this.btnDeleteFiles.Name = "btnDeleteFiles";
            this.btnDeleteFiles.UseVisualStyleBackColor = true;
            this.btnDeleteFiles.Click += new System.EventHandler( this.BtnDeleteFiles_Click );
            // 
            // btnAddFiles
            // 
            resources.ApplyResources( this.btnAddFiles, "btnAddFiles" );
            this.btnAddFiles.Name = "btnAddFiles";
            this.btnAddFiles.UseVisualStyleBackColor = true;
            this.btnAddFiles.Click += new System.EventHandler( this.BtnAddFiles_Click );
            // 
            // tabPageAttachedDiagnoses
            // 
            this.tabPageAttachedDiagnoses.Controls.Add( this.ultraGridUnAttachedDiagnoses );
            resources.ApplyResources( this.tabPageAttachedDiagnoses, "tabPageAttachedDiagnoses" );
            this.tabPageAttachedDiagnoses.Name = "tabPageAttachedDiagnoses";
            // 
            // ultraGridUnAttachedDiagnoses
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            resources.ApplyResources( appearance1.FontData, "appearance1.FontData" );
            resources.ApplyResources( appearance1, "appearance1" );
            appearance1.ForceApplyResources = "FontData|";
            this.ultraGridUnAttachedDiagnoses.DisplayLayout.Appearance = appearance1;
            this.ultraGridUnAttachedDiagnoses.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridUnAttachedDiagnoses.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources( appearance2.FontData, "appearance2.FontData" );
            resources.ApplyResources( appearance2, "appearance2" );
            appearance2.ForceApplyResources = "FontData|";
            this.ultraGridUnAttachedDiagnoses.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources( appearance3.FontData, "appearance3.FontData" );
            resources.ApplyResources( appearance3, "appearance3" );
            appearance3.ForceApplyResources = "FontData|";
            this.ultraGridUnAttachedDiagnoses.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ultraGridUnAttachedDiagnoses.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources( appearance4.FontData, "appearance4.FontData" );
            resources.ApplyResources( appearance4, "appearance4" );
            appearance4.ForceApplyResources = "FontData|";
            this.ultraGridUnAttachedDiagnoses.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ultraGridUnAttachedDiagnoses.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridUnAttachedDiagnoses.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( appearance5.FontData, "appearance5.FontData" );
            resources.ApplyResources( appearance5, "appearance5" );
            appearance5.ForceApplyResources = "FontData|";
            this.ultraGridUnAttachedDiagnoses.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources( appearance6.FontData, "appearance6.FontData" );
            resources.ApplyResources( appearance6, "appearance6" );
            appearance6.ForceApplyResources = "FontData|";
            this.ultraGridUnAttachedDiagnoses.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ultraGridUnAttachedDiagnoses.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGridUnAttachedDiagnoses.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources( appearance7.FontData, "appearance7.FontData" );
            resources.ApplyResources( appearance7, "appearance7" );
            appearance7.ForceApplyResources = "FontData|";
            this.ultraGridUnAttachedDiagnoses.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            resources.ApplyResources( appearance8.FontData, "appearance8.FontData" );
            resources.ApplyResources( appearance8, "appearance8" );
            appearance8.ForceApplyResources = "FontData|";
            this.ultraGridUnAttachedDiagnoses.DisplayLayout.Override.CellAppearance = appearance8;
            this.ultraGridUnAttachedDiagnoses.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraGridUnAttachedDiagnoses.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources( appearance9.FontData, "appearance9.FontData" );
            resources.ApplyResources( appearance9, "appearance9" );
            appearance9.ForceApplyResources = "FontData|";
            this.ultraGridUnAttachedDiagnoses.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            resources.ApplyResources( appearance10, "appearance10" );
            resources.ApplyResources( appearance10.FontData, "appearance10.FontData" );
            appearance10.ForceApplyResources = "FontData|";
            this.ultraGridUnAttachedDiagnoses.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ultraGridUnAttachedDiagnoses.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGridUnAttachedDiagnoses.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            resources.ApplyResources( appearance11.FontData, "appearance11.FontData" );
            resources.ApplyResources( appearance11, "appearance11" );
            appearance11.ForceApplyResources = "FontData|";
            this.ultraGridUnAttachedDiagnoses.DisplayLayout.Override.RowAppearance = appearance11;
            this.ultraGridUnAttachedDiagnoses.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources( appearance12.FontData, "appearance12.FontData" );
            resources.ApplyResources( appearance12, "appearance12" );
            appearance12.ForceApplyResources = "FontData|";
            this.ultraGridUnAttachedDiagnoses.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ultraGridUnAttachedDiagnoses.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGridUnAttachedDiagnoses.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGridUnAttachedDiagnoses.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            resources.ApplyResources( this.ultraGridUnAttachedDiagnoses, "ultraGridUnAttachedDiagnoses" );
            this.ultraGridUnAttachedDiagnoses.Name = "ultraGridUnAttachedDiagnoses";
            this.ultraGridUnAttachedDiagnoses.Resize += new System.EventHandler( this.UltraGridUnAttachedDiagnoses_Resize );
            // 
            // lblEntryType
            // 
            resources.ApplyResources( this.lblEntryType, "lblEntryType" );
            this.lblEntryType.Name = "lblEntryType";
            // 
            // lblPatientVisit
            // 
            resources.ApplyResources( this.lblPatientVisit, "lblPatientVisit" );
            this.lblPatientVisit.Name = "lblPatientVisit";
            // 
            // btnNewPatientVisit
            // 
            resources.ApplyResources( this.btnNewPatientVisit, "btnNewPatientVisit" );
            this.btnNewPatientVisit.Name = "btnNewPatientVisit";
            this.btnNewPatientVisit.UseVisualStyleBackColor = true;
            // 
            // btnNewEntryType
            // 
            resources.ApplyResources( this.btnNewEntryType, "btnNewEntryType" );
            this.btnNewEntryType.Name = "btnNewEntryType";
            this.btnNewEntryType.UseVisualStyleBackColor = true;
            // 
            // comboPatientVisits
            // 
            this.comboPatientVisits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPatientVisits.FormattingEnabled = true;
            resources.ApplyResources( this.comboPatientVisits, "comboPatientVisits" );
            this.comboPatientVisits.Name = "comboPatientVisits";
            this.comboPatientVisits.SelectedIndexChanged += new System.EventHandler( this.ComboPatientVisits_SelectedIndexChanged );
            // 
            // comboEntryType
            // 
            this.comboEntryType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources( this.comboEntryType, "comboEntryType" );
            this.comboEntryType.Name = "comboEntryType";
            this.comboEntryType.ValueChanged += new System.EventHandler( this.ComboEntryType_ValueChanged );
            // 
            // ultraDateTimeEditor1
            // 
            resources.ApplyResources( this.ultraDateTimeEditor1, "ultraDateTimeEditor1" );
            this.ultraDateTimeEditor1.Name = "ultraDateTimeEditor1";
            this.ultraDateTimeEditor1.Leave += new System.EventHandler( this.UltraDateTimeEditor1_Leave );
            // 
            // tabControl1
            // 
            resources.ApplyResources( this.tabControl1, "tabControl1" );
            this.tabControl1.Controls.Add( this.ultraTabSharedControlsPage1 );
            this.tabControl1.Controls.Add( this.tabPageDetails );
            this.tabControl1.Controls.Add( this.tabPageAttachments );
            this.tabControl1.Controls.Add( this.tabPageAttachedDiagnoses );
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            ultraTab1.TabPage = this.tabPageDetails;
            resources.ApplyResources( ultraTab1, "ultraTab1" );
            ultraTab1.ForceApplyResources = "";
            ultraTab2.TabPage = this.tabPageAttachments;
            resources.ApplyResources( ultraTab2, "ultraTab2" );
            ultraTab2.ForceApplyResources = "";
            ultraTab3.TabPage = this.tabPageAttachedDiagnoses;
            resources.ApplyResources( ultraTab3, "ultraTab3" );
            ultraTab3.ForceApplyResources = "";
            this.tabControl1.Tabs.AddRange( new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3} );
            this.tabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler( this.TabControl1_SelectedTabChanged );
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources( this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1" );
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // LannetorEntryEditor
            // 
            this.AcceptButton = null;
            resources.ApplyResources( this, "$this" );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "LannetorEntryEditor";
            this.Activated += new System.EventHandler( this.LannetorEntryEditor_Activated );
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.LannetorEntryEditor_FormClosing );
            this.Load += new System.EventHandler( this.LannetorEntryEditor_Load );
            this.ContentPanel.ResumeLayout( false );
            this.ContentPanel.PerformLayout();
            this.tabPageAttachments.ResumeLayout( false );
            this.tabPageAttachments.PerformLayout();
            this.tabPageAttachedDiagnoses.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.ultraGridUnAttachedDiagnoses ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.comboEntryType ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.ultraDateTimeEditor1 ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.tabControl1 ) ).EndInit();
            this.tabControl1.ResumeLayout( false );
            this.ResumeLayout( false );

		}

        #endregion

        private PhrDetailEditorBase _DetailEditor = null;
        private bool _IsInit = true;
        private Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry _Entry = null;
        private int _SelectedIndex;
        private Dorrezo.Evlerio.Beo.PatientManagement.Patient _Patient;
        private System.Collections.Generic.ICollection<Dorrezo.Evlerio.Beo.Diagnoses.FormDiagnosis> _UnattachedDiagnoses;
        private System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Phr.EntryFile> _ExistingEntryFiles;
        private System.Windows.Forms.Button btnNewPatientVisit;
        private Label lblEntryType;
        private Label lblPatientVisit;
        private Button btnNewEntryType;
        private OpenFileDialog openFileDialog1;
        private ComboBox comboPatientVisits;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEntryType;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditor1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageDetails;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageAttachments;
        private ListView _lvFiles;
        private System.Windows.Forms.ColumnHeader _chDescription;
        private System.Windows.Forms.ColumnHeader _chURL;
        private Button btnAddFiles;
        private Button btnDeleteFiles;
        private Label lblAttachedFiles;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageAttachedDiagnoses;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridUnAttachedDiagnoses;
    }
}
