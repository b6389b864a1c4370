namespace Dorrezo.Evlerio.Module.General.Print.CentralPrint
{
    partial class CentralPrintFilter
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CentralPrintFilter));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this._cboGeneral = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblDataInOtherCCs = new System.Windows.Forms.Label();
            this._CmbDocTypeSearch = new System.Windows.Forms.ComboBox();
            this._lblDocTypeSearch = new Infragistics.Win.Misc.UltraLabel();
            this._CmbCareProvider = new System.Windows.Forms.ComboBox();
            this._txtPatientSearch = new System.Windows.Forms.TextBox();
            this._cmbFormTypeSearch = new System.Windows.Forms.ComboBox();
            this._btnStartSearch = new Infragistics.Win.Misc.UltraButton();
            this._lblPatientSearch = new Infragistics.Win.Misc.UltraLabel();
            this._lblDocumentTypeSearch = new Infragistics.Win.Misc.UltraLabel();
            this._lblCareProviderSearch = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._cboGeneral)).BeginInit();
            this._cboGeneral.SuspendLayout();
            this.SuspendLayout();
            // 
            // _cboGeneral
            // 
            this._cboGeneral.Controls.Add(this.lblDataInOtherCCs);
            this._cboGeneral.Controls.Add(this._CmbDocTypeSearch);
            this._cboGeneral.Controls.Add(this._lblDocTypeSearch);
            this._cboGeneral.Controls.Add(this._CmbCareProvider);
            this._cboGeneral.Controls.Add(this._txtPatientSearch);
            this._cboGeneral.Controls.Add(this._cmbFormTypeSearch);
            this._cboGeneral.Controls.Add(this._btnStartSearch);
            this._cboGeneral.Controls.Add(this._lblPatientSearch);
            this._cboGeneral.Controls.Add(this._lblDocumentTypeSearch);
            this._cboGeneral.Controls.Add(this._lblCareProviderSearch);
            resources.ApplyResources(this._cboGeneral, "_cboGeneral");
            this._cboGeneral.Name = "_cboGeneral";
            // 
            // lblDataInOtherCCs
            // 
            this.lblDataInOtherCCs.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lblDataInOtherCCs, "lblDataInOtherCCs");
            this.lblDataInOtherCCs.Name = "lblDataInOtherCCs";
            // 
            // _CmbDocTypeSearch
            // 
            this._CmbDocTypeSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._CmbDocTypeSearch.FormattingEnabled = true;
            resources.ApplyResources(this._CmbDocTypeSearch, "_CmbDocTypeSearch");
            this._CmbDocTypeSearch.Name = "_CmbDocTypeSearch";
            this._CmbDocTypeSearch.SelectedIndexChanged += new System.EventHandler(this._CmbDocTypeSearch_SelectedIndexChanged);
            // 
            // _lblDocTypeSearch
            // 
            resources.ApplyResources(appearance2, "appearance2");
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            appearance2.ForceApplyResources = "|FontData";
            this._lblDocTypeSearch.Appearance = appearance2;
            resources.ApplyResources(this._lblDocTypeSearch, "_lblDocTypeSearch");
            this._lblDocTypeSearch.Name = "_lblDocTypeSearch";
            // 
            // _CmbCareProvider
            // 
            this._CmbCareProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._CmbCareProvider.FormattingEnabled = true;
            resources.ApplyResources(this._CmbCareProvider, "_CmbCareProvider");
            this._CmbCareProvider.Name = "_CmbCareProvider";
            this._CmbCareProvider.SelectedIndexChanged += new System.EventHandler(this._CareProviderSelection_SelectedIndexChanged);
            // 
            // _txtPatientSearch
            // 
            resources.ApplyResources(this._txtPatientSearch, "_txtPatientSearch");
            this._txtPatientSearch.Name = "_txtPatientSearch";
            // 
            // _cmbFormTypeSearch
            // 
            this._cmbFormTypeSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cmbFormTypeSearch.FormattingEnabled = true;
            resources.ApplyResources(this._cmbFormTypeSearch, "_cmbFormTypeSearch");
            this._cmbFormTypeSearch.Name = "_cmbFormTypeSearch";
            this._cmbFormTypeSearch.SelectedIndexChanged += new System.EventHandler(this._cmbFormTypeSearch_SelectedIndexChanged);
            // 
            // _btnStartSearch
            // 
            resources.ApplyResources(this._btnStartSearch, "_btnStartSearch");
            this._btnStartSearch.Name = "_btnStartSearch";
            this._btnStartSearch.Click += new System.EventHandler(this._BtnStartSearch_Click);
            // 
            // _lblPatientSearch
            // 
            resources.ApplyResources(appearance1, "appearance1");
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            appearance1.ForceApplyResources = "FontData|";
            this._lblPatientSearch.Appearance = appearance1;
            resources.ApplyResources(this._lblPatientSearch, "_lblPatientSearch");
            this._lblPatientSearch.Name = "_lblPatientSearch";
            // 
            // _lblDocumentTypeSearch
            // 
            resources.ApplyResources(appearance5, "appearance5");
            resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
            appearance5.ForceApplyResources = "|FontData";
            this._lblDocumentTypeSearch.Appearance = appearance5;
            resources.ApplyResources(this._lblDocumentTypeSearch, "_lblDocumentTypeSearch");
            this._lblDocumentTypeSearch.Name = "_lblDocumentTypeSearch";
            // 
            // _lblCareProviderSearch
            // 
            resources.ApplyResources(appearance4, "appearance4");
            appearance4.ForceApplyResources = "";
            this._lblCareProviderSearch.Appearance = appearance4;
            resources.ApplyResources(this._lblCareProviderSearch, "_lblCareProviderSearch");
            this._lblCareProviderSearch.Name = "_lblCareProviderSearch";
            // 
            // CentralPrintFilter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._cboGeneral);
            this.Name = "CentralPrintFilter";
            ((System.ComponentModel.ISupportInitialize)(this._cboGeneral)).EndInit();
            this._cboGeneral.ResumeLayout(false);
            this._cboGeneral.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox _cboGeneral;
        private Infragistics.Win.Misc.UltraLabel _lblCareProviderSearch;
        private Infragistics.Win.Misc.UltraLabel _lblPatientSearch;
        private Infragistics.Win.Misc.UltraLabel _lblDocumentTypeSearch;
        private Infragistics.Win.Misc.UltraButton _btnStartSearch;
        private System.Windows.Forms.ComboBox _cmbFormTypeSearch;
        private System.Windows.Forms.TextBox _txtPatientSearch;
        private System.Windows.Forms.ComboBox _CmbCareProvider;
        private System.Windows.Forms.ComboBox _CmbDocTypeSearch;
        private Infragistics.Win.Misc.UltraLabel _lblDocTypeSearch;

        private System.Windows.Forms.Label lblDataInOtherCCs;

    }
}
