namespace Dorrezo.Evlerio.Module.Lab
{
    partial class OrderPatientSelectionUC
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraGroupBox _gbPatientSelection;
        private Infragistics.Win.Misc.UltraLabel _ulSearchPatientParam;
        private Infragistics.Win.Misc.UltraGroupBox _gbSearchResult;
        private Infragistics.Win.Misc.UltraLabel _ulSearchResultCounter;
        private Dorrezo.Evlerio.Client.UI.SortedListView _lvSearchResults;
        private System.Windows.Forms.ColumnHeader _chPatientID;
        private System.Windows.Forms.ColumnHeader _chName;
        private System.Windows.Forms.ColumnHeader _chSurname;
        private Infragistics.Win.Misc.UltraLabel _uSelectedPatient;
        private System.Windows.Forms.ColumnHeader _chBirthDate;
        private System.Windows.Forms.ColumnHeader _chStreet;
        private System.Windows.Forms.ColumnHeader _chZipCode;
        private System.Windows.Forms.ColumnHeader _chCity;
        private System.Windows.Forms.ColumnHeader _chPhone;
        private Infragistics.Win.Misc.UltraLabel _ulMedicator;
        private Infragistics.Win.Misc.UltraLabel _ulOpenScheine;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox _pbClearSelection;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox _pbClearSearch;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox _pbPerformSearch;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor _cbScheine;
        private System.Windows.Forms.TextBox _tbSelectedPatient;
        private System.Windows.Forms.TextBox _tbPatientSearchParam;
        private System.Windows.Forms.Panel _pnlCareProviderSelection;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._gbPatientSelection = new Infragistics.Win.Misc.UltraGroupBox();
            this._pnlCareProviderSelection = new System.Windows.Forms.Panel();
            this._tbPatientSearchParam = new System.Windows.Forms.TextBox();
            this._tbSelectedPatient = new System.Windows.Forms.TextBox();
            this._cbScheine = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._pbClearSelection = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._pbClearSearch = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._pbPerformSearch = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._ulMedicator = new Infragistics.Win.Misc.UltraLabel();
            this._ulOpenScheine = new Infragistics.Win.Misc.UltraLabel();
            this._uSelectedPatient = new Infragistics.Win.Misc.UltraLabel();
            this._gbSearchResult = new Infragistics.Win.Misc.UltraGroupBox();
            this._lvSearchResults = new Dorrezo.Evlerio.Client.UI.SortedListView();
            this._chPatientID = new System.Windows.Forms.ColumnHeader();
            this._chName = new System.Windows.Forms.ColumnHeader();
            this._chSurname = new System.Windows.Forms.ColumnHeader();
            this._chBirthDate = new System.Windows.Forms.ColumnHeader();
            this._chStreet = new System.Windows.Forms.ColumnHeader();
            this._chZipCode = new System.Windows.Forms.ColumnHeader();
            this._chCity = new System.Windows.Forms.ColumnHeader();
            this._chPhone = new System.Windows.Forms.ColumnHeader();
            this._ulSearchResultCounter = new Infragistics.Win.Misc.UltraLabel();
            this._ulSearchPatientParam = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._gbPatientSelection)).BeginInit();
            this._gbPatientSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cbScheine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gbSearchResult)).BeginInit();
            this._gbSearchResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbPatientSelection
            // 
            this._gbPatientSelection.Controls.Add(this._pnlCareProviderSelection);
            this._gbPatientSelection.Controls.Add(this._tbPatientSearchParam);
            this._gbPatientSelection.Controls.Add(this._tbSelectedPatient);
            this._gbPatientSelection.Controls.Add(this._cbScheine);
            this._gbPatientSelection.Controls.Add(this._pbClearSelection);
            this._gbPatientSelection.Controls.Add(this._pbClearSearch);
            this._gbPatientSelection.Controls.Add(this._pbPerformSearch);
            this._gbPatientSelection.Controls.Add(this._ulMedicator);
            this._gbPatientSelection.Controls.Add(this._ulOpenScheine);
            this._gbPatientSelection.Controls.Add(this._uSelectedPatient);
            this._gbPatientSelection.Controls.Add(this._gbSearchResult);
            this._gbPatientSelection.Controls.Add(this._ulSearchPatientParam);
            this._gbPatientSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gbPatientSelection.Location = new System.Drawing.Point(0, 0);
            this._gbPatientSelection.Name = "_gbPatientSelection";
            this._gbPatientSelection.Size = new System.Drawing.Size(800, 306);
            this._gbPatientSelection.TabIndex = 0;
            this._gbPatientSelection.Text = "Patientenauswahl";
            // 
            // _pnlCareProviderSelection
            // 
            this._pnlCareProviderSelection.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this._pnlCareProviderSelection.Location = new System.Drawing.Point(143, 246);
            this._pnlCareProviderSelection.Name = "_pnlCareProviderSelection";
            this._pnlCareProviderSelection.Size = new System.Drawing.Size(250, 21);
            this._pnlCareProviderSelection.TabIndex = 11;
            // 
            // _tbPatientSearchParam
            // 
            this._tbPatientSearchParam.Location = new System.Drawing.Point(143, 19);
            this._tbPatientSearchParam.Name = "_tbPatientSearchParam";
            this._tbPatientSearchParam.Size = new System.Drawing.Size(350, 20);
            this._tbPatientSearchParam.TabIndex = 1;
            this._tbPatientSearchParam.KeyDown += new System.Windows.Forms.KeyEventHandler(this._tbPatientSearchParam_KeyDown);
            // 
            // _tbSelectedPatient
            // 
            this._tbSelectedPatient.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this._tbSelectedPatient.Location = new System.Drawing.Point(143, 215);
            this._tbSelectedPatient.Name = "_tbSelectedPatient";
            this._tbSelectedPatient.Size = new System.Drawing.Size(397, 20);
            this._tbSelectedPatient.TabIndex = 6;
            // 
            // _cbScheine
            // 
            this._cbScheine.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this._cbScheine.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this._cbScheine.AutoSize = false;
            this._cbScheine.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this._cbScheine.Location = new System.Drawing.Point(143, 280);
            this._cbScheine.MaxDropDownItems = 15;
            this._cbScheine.Name = "_cbScheine";
            this._cbScheine.Size = new System.Drawing.Size(250, 20);
            this._cbScheine.TabIndex = 9;
            this._cbScheine.SelectionChangeCommitted += new System.EventHandler(this._cbScheine_SelectionChangeCommitted);
            // 
            // _pbClearSelection
            // 
            this._pbClearSelection.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this._pbClearSelection.BorderShadowColor = System.Drawing.Color.Empty;
            this._pbClearSelection.Cursor = System.Windows.Forms.Cursors.Hand;
            this._pbClearSelection.Location = new System.Drawing.Point(546, 210);
            this._pbClearSelection.Name = "_pbClearSelection";
            this._pbClearSelection.Size = new System.Drawing.Size(20, 20);
            this._pbClearSelection.TabIndex = 7;
            this._pbClearSelection.Click += new System.EventHandler(this._pbClearSelection_Click);
            // 
            // _pbClearSearch
            // 
            this._pbClearSearch.BorderShadowColor = System.Drawing.Color.Empty;
            this._pbClearSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this._pbClearSearch.Location = new System.Drawing.Point(525, 20);
            this._pbClearSearch.Name = "_pbClearSearch";
            this._pbClearSearch.Size = new System.Drawing.Size(20, 20);
            this._pbClearSearch.TabIndex = 3;
            this._pbClearSearch.Click += new System.EventHandler(this._pbClearSearch_Click);
            // 
            // _pbPerformSearch
            // 
            this._pbPerformSearch.BorderShadowColor = System.Drawing.Color.Empty;
            this._pbPerformSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this._pbPerformSearch.Location = new System.Drawing.Point(499, 20);
            this._pbPerformSearch.Name = "_pbPerformSearch";
            this._pbPerformSearch.Size = new System.Drawing.Size(20, 20);
            this._pbPerformSearch.TabIndex = 2;
            this._pbPerformSearch.Click += new System.EventHandler(this._pbPerformSearch_Click);
            // 
            // _ulMedicator
            // 
            this._ulMedicator.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this._ulMedicator.Location = new System.Drawing.Point(12, 250);
            this._ulMedicator.Name = "_ulMedicator";
            this._ulMedicator.Size = new System.Drawing.Size(100, 21);
            this._ulMedicator.TabIndex = 10;
            this._ulMedicator.Text = "Behandler:";
            // 
            // _ulOpenScheine
            // 
            this._ulOpenScheine.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this._ulOpenScheine.Location = new System.Drawing.Point(12, 279);
            this._ulOpenScheine.Name = "_ulOpenScheine";
            this._ulOpenScheine.Size = new System.Drawing.Size(100, 21);
            this._ulOpenScheine.TabIndex = 8;
            this._ulOpenScheine.Text = "Offene Scheine:";
            // 
            // _uSelectedPatient
            // 
            this._uSelectedPatient.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this._uSelectedPatient.Location = new System.Drawing.Point(12, 217);
            this._uSelectedPatient.Name = "_uSelectedPatient";
            this._uSelectedPatient.Size = new System.Drawing.Size(125, 21);
            this._uSelectedPatient.TabIndex = 5;
            this._uSelectedPatient.Text = "Übernommener Patient:";
            // 
            // _gbSearchResult
            // 
            this._gbSearchResult.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._gbSearchResult.Controls.Add(this._lvSearchResults);
            this._gbSearchResult.Controls.Add(this._ulSearchResultCounter);
            this._gbSearchResult.Location = new System.Drawing.Point(6, 51);
            this._gbSearchResult.Name = "_gbSearchResult";
            this._gbSearchResult.Size = new System.Drawing.Size(718, 148);
            this._gbSearchResult.TabIndex = 4;
            this._gbSearchResult.Text = "Suchergebnis:";
            // 
            // _lvSearchResults
            // 
            this._lvSearchResults.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._lvSearchResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]
            {
                this._chPatientID,
                this._chName,
                this._chSurname,
                this._chBirthDate,
                this._chStreet,
                this._chZipCode,
                this._chCity,
                this._chPhone
            });
            this._lvSearchResults.FullRowSelect = true;
            this._lvSearchResults.GridLines = true;
            this._lvSearchResults.HideSelection = false;
            this._lvSearchResults.Location = new System.Drawing.Point(3, 40);
            this._lvSearchResults.MultiSelect = false;
            this._lvSearchResults.Name = "_lvSearchResults";
            this._lvSearchResults.Size = new System.Drawing.Size(710, 100);
            this._lvSearchResults.TabIndex = 1;
            this._lvSearchResults.UseCompatibleStateImageBehavior = false;
            this._lvSearchResults.View = System.Windows.Forms.View.Details;
            this._lvSearchResults.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this._lvSearchResults_ColumnWidthChanged);
            this._lvSearchResults.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this._lvSearchResults_ItemSelectionChanged);
            // 
            // _chPatientID
            // 
            this._chPatientID.Text = "Nr.";
            this._chPatientID.Width = 113;
            // 
            // _chName
            // 
            this._chName.Text = "Name";
            this._chName.Width = 106;
            // 
            // _chSurname
            // 
            this._chSurname.Text = "Vorname";
            this._chSurname.Width = 93;
            // 
            // _chBirthDate
            // 
            this._chBirthDate.Text = "Geburtsdatum";
            this._chBirthDate.Width = 89;
            // 
            // _chStreet
            // 
            this._chStreet.Text = "Straße";
            // 
            // _chZipCode
            // 
            this._chZipCode.Text = "PLZ";
            this._chZipCode.Width = 68;
            // 
            // _chCity
            // 
            this._chCity.Text = "Ort";
            this._chCity.Width = 103;
            // 
            // _chPhone
            // 
            this._chPhone.Text = "Telefon";
            this._chPhone.Width = 70;
            // 
            // _ulSearchResultCounter
            // 
            this._ulSearchResultCounter.Location = new System.Drawing.Point(6, 21);
            this._ulSearchResultCounter.Name = "_ulSearchResultCounter";
            this._ulSearchResultCounter.Size = new System.Drawing.Size(667, 23);
            this._ulSearchResultCounter.TabIndex = 0;
            this._ulSearchResultCounter.Text = "Bei Ihrer Suche konnten in den Patientenlisten 0 Ergebnisse gefunden werden.";
            // 
            // _ulSearchPatientParam
            // 
            this._ulSearchPatientParam.Location = new System.Drawing.Point(6, 21);
            this._ulSearchPatientParam.Name = "_ulSearchPatientParam";
            this._ulSearchPatientParam.Size = new System.Drawing.Size(114, 23);
            this._ulSearchPatientParam.TabIndex = 0;
            this._ulSearchPatientParam.Text = "Suche nach Patient:";
            // 
            // OrderPatientSelectionUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._gbPatientSelection);
            this.Name = "OrderPatientSelectionUC";
            this.Size = new System.Drawing.Size(800, 306);
            ((System.ComponentModel.ISupportInitialize)(this._gbPatientSelection)).EndInit();
            this._gbPatientSelection.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._cbScheine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gbSearchResult)).EndInit();
            this._gbSearchResult.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
