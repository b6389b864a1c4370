using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Lab;

using Dorrezo.Evlerio.Module.Lab.UI.LDTImport;
namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport {
    public partial class MAOrderDataUCNew {
        private global::Infragistics.Win.Misc.UltraGroupBox _gbOrderData;
        private global::System.ComponentModel.IContainer components;
        private global::System.Windows.Forms.ToolTip _toolTip;
        internal global::System.Windows.Forms.SplitContainer scContainer;
        private global::System.Windows.Forms.Panel panel1;
        private global::Dorrezo.Evlerio.Client.UI.SortedListView _lvSearchResults;
        private global::System.Windows.Forms.ColumnHeader _chFindingType;
        private global::System.Windows.Forms.ColumnHeader _chAnforderungsID;
        private global::System.Windows.Forms.ColumnHeader _chLabShortKey;
        private global::System.Windows.Forms.ColumnHeader _chOrderDate;
        private global::System.Windows.Forms.ColumnHeader _chCostCenter;
        private global::System.Windows.Forms.ColumnHeader _chAbrechnungsTyp;
        private global::System.Windows.Forms.TextBox _tbPatientSearchParam;
        private global::Infragistics.Win.Misc.UltraGroupBox _gbSearchResult;
        private global::Dorrezo.Evlerio.Client.UI.SortedListView _lvPatientSearchResults;
        private global::System.Windows.Forms.ColumnHeader _chPatientID;
        private global::System.Windows.Forms.ColumnHeader _chName;
        private global::System.Windows.Forms.ColumnHeader _chSurname;
        private global::System.Windows.Forms.ColumnHeader _chBirthDate;
        private global::System.Windows.Forms.ColumnHeader _chStreet;
        private global::System.Windows.Forms.ColumnHeader _chZipCode;
        private global::System.Windows.Forms.ColumnHeader _chCity;
        private global::System.Windows.Forms.ColumnHeader _chPhone;
        private global::Infragistics.Win.Misc.UltraLabel _ulSearchPatientParam;
        private global::Infragistics.Win.UltraWinEditors.UltraPictureBox _pbClearSearch;
        private global::Infragistics.Win.UltraWinEditors.UltraPictureBox _pbPerformSearch;
        private global::System.Windows.Forms.Button _btnSelectPatient;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new global::System.ComponentModel.Container();
            this._gbOrderData = new global::Infragistics.Win.Misc.UltraGroupBox();
            this.scContainer = new global::System.Windows.Forms.SplitContainer();
            this.panel1 = new global::System.Windows.Forms.Panel();
            this._pbClearSearch = new global::Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._pbPerformSearch = new global::Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._btnSelectPatient = new global::System.Windows.Forms.Button();
            this._tbPatientSearchParam = new global::System.Windows.Forms.TextBox();
            this._gbSearchResult = new global::Infragistics.Win.Misc.UltraGroupBox();
            this._lvPatientSearchResults = new global::Dorrezo.Evlerio.Client.UI.SortedListView();
            this._chPatientID = new global::System.Windows.Forms.ColumnHeader();
            this._chName = new global::System.Windows.Forms.ColumnHeader();
            this._chSurname = new global::System.Windows.Forms.ColumnHeader();
            this._chBirthDate = new global::System.Windows.Forms.ColumnHeader();
            this._chStreet = new global::System.Windows.Forms.ColumnHeader();
            this._chZipCode = new global::System.Windows.Forms.ColumnHeader();
            this._chCity = new global::System.Windows.Forms.ColumnHeader();
            this._chPhone = new global::System.Windows.Forms.ColumnHeader();
            this._ulSearchPatientParam = new global::Infragistics.Win.Misc.UltraLabel();
            this._lvSearchResults = new global::Dorrezo.Evlerio.Client.UI.SortedListView();
            this._chFindingType = new global::System.Windows.Forms.ColumnHeader();
            this._chAnforderungsID = new global::System.Windows.Forms.ColumnHeader();
            this._chLabShortKey = new global::System.Windows.Forms.ColumnHeader();
            this._chOrderDate = new global::System.Windows.Forms.ColumnHeader();
            this._chCostCenter = new global::System.Windows.Forms.ColumnHeader();
            this._chAbrechnungsTyp = new global::System.Windows.Forms.ColumnHeader();
            this._toolTip = new global::System.Windows.Forms.ToolTip(this.components);
            ((global::System.ComponentModel.ISupportInitialize)(this._gbOrderData)).BeginInit();
            this._gbOrderData.SuspendLayout();
            this.scContainer.Panel1.SuspendLayout();
            this.scContainer.Panel2.SuspendLayout();
            this.scContainer.SuspendLayout();
            this.panel1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this._gbSearchResult)).BeginInit();
            this._gbSearchResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbOrderData
            // 
            this._gbOrderData.Controls.Add(this.scContainer);
            this._gbOrderData.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this._gbOrderData.Location = new global::System.Drawing.Point(0, 0);
            this._gbOrderData.Name = "_gbOrderData";
            this._gbOrderData.Size = new global::System.Drawing.Size(800, 400);
            this._gbOrderData.TabIndex = 0;
            this._gbOrderData.Text = "Daten aus Laborbuch / Auftragsübersicht";
            // 
            // scContainer
            // 
            this.scContainer.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.scContainer.Location = new global::System.Drawing.Point(3, 16);
            this.scContainer.Name = "scContainer";
            this.scContainer.Orientation = global::System.Windows.Forms.Orientation.Horizontal;
            // 
            // scContainer.Panel1
            // 
            this.scContainer.Panel1.Controls.Add(this.panel1);
            // 
            // scContainer.Panel2
            // 
            this.scContainer.Panel2.Controls.Add(this._lvSearchResults);
            this.scContainer.Panel2Collapsed = true;
            this.scContainer.Size = new global::System.Drawing.Size(794, 381);
            this.scContainer.SplitterDistance = 240;
            this.scContainer.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._pbClearSearch);
            this.panel1.Controls.Add(this._pbPerformSearch);
            this.panel1.Controls.Add(this._btnSelectPatient);
            this.panel1.Controls.Add(this._tbPatientSearchParam);
            this.panel1.Controls.Add(this._gbSearchResult);
            this.panel1.Controls.Add(this._ulSearchPatientParam);
            this.panel1.Location = new global::System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new global::System.Drawing.Size(791, 375);
            this.panel1.TabIndex = 13;
            // 
            // _pbClearSearch
            // 
            this._pbClearSearch.BorderShadowColor = global::System.Drawing.Color.Empty;
            this._pbClearSearch.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this._pbClearSearch.Location = new global::System.Drawing.Point(552, 9);
            this._pbClearSearch.Name = "_pbClearSearch";
            this._pbClearSearch.Size = new global::System.Drawing.Size(20, 20);
            this._pbClearSearch.TabIndex = 2;
            this._pbClearSearch.Click += new global::System.EventHandler(this._pbClearSearch_Click);
            // 
            // _pbPerformSearch
            // 
            this._pbPerformSearch.BorderShadowColor = global::System.Drawing.Color.Empty;
            this._pbPerformSearch.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this._pbPerformSearch.Location = new global::System.Drawing.Point(526, 9);
            this._pbPerformSearch.Name = "_pbPerformSearch";
            this._pbPerformSearch.Size = new global::System.Drawing.Size(20, 20);
            this._pbPerformSearch.TabIndex = 1;
            this._pbPerformSearch.Click += new global::System.EventHandler(this._pbPerformSearch_Click);
            // 
            // _btnSelectPatient
            // 
            this._btnSelectPatient.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right;
            this._btnSelectPatient.Location = new global::System.Drawing.Point(703, 341);
            this._btnSelectPatient.Name = "_btnSelectPatient";
            this._btnSelectPatient.Size = new global::System.Drawing.Size(79, 23);
            this._btnSelectPatient.TabIndex = 4;
            this._btnSelectPatient.Text = "&Übernehmen";
            this._btnSelectPatient.UseVisualStyleBackColor = true;
            this._btnSelectPatient.Click += new global::System.EventHandler(this._btnSelectPatient_Click);
            // 
            // _tbPatientSearchParam
            // 
            this._tbPatientSearchParam.Location = new global::System.Drawing.Point(120, 9);
            this._tbPatientSearchParam.Name = "_tbPatientSearchParam";
            this._tbPatientSearchParam.Size = new global::System.Drawing.Size(402, 20);
            this._tbPatientSearchParam.TabIndex = 0;
            this._tbPatientSearchParam.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this._tbPatientSearchParam_KeyDown);
            // 
            // _gbSearchResult
            // 
            this._gbSearchResult.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom)
                        | global::System.Windows.Forms.AnchorStyles.Left)
                        | global::System.Windows.Forms.AnchorStyles.Right)));
            this._gbSearchResult.Controls.Add(this._lvPatientSearchResults);
            this._gbSearchResult.Location = new global::System.Drawing.Point(6, 35);
            this._gbSearchResult.Name = "_gbSearchResult";
            this._gbSearchResult.Size = new global::System.Drawing.Size(779, 303);
            this._gbSearchResult.TabIndex = 15;
            this._gbSearchResult.Text = "Suchergebnis:";
            // 
            // _lvPatientSearchResults
            // 
            this._lvPatientSearchResults.Columns.AddRange(new global::System.Windows.Forms.ColumnHeader[] {
                        this._chPatientID,
                        this._chName,
                        this._chSurname,
                        this._chBirthDate,
                        this._chStreet,
                        this._chZipCode,
                        this._chCity,
                        this._chPhone});
            this._lvPatientSearchResults.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this._lvPatientSearchResults.FullRowSelect = true;
            this._lvPatientSearchResults.GridLines = true;
            this._lvPatientSearchResults.HideSelection = false;
            this._lvPatientSearchResults.Location = new global::System.Drawing.Point(3, 16);
            this._lvPatientSearchResults.MultiSelect = false;
            this._lvPatientSearchResults.Name = "_lvPatientSearchResults";
            this._lvPatientSearchResults.Size = new global::System.Drawing.Size(773, 284);
            this._lvPatientSearchResults.TabIndex = 3;
            this._lvPatientSearchResults.UseCompatibleStateImageBehavior = false;
            this._lvPatientSearchResults.View = global::System.Windows.Forms.View.Details;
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
            this._chPhone.Width = 133;
            // 
            // _ulSearchPatientParam
            // 
            this._ulSearchPatientParam.Location = new global::System.Drawing.Point(6, 12);
            this._ulSearchPatientParam.Name = "_ulSearchPatientParam";
            this._ulSearchPatientParam.Size = new global::System.Drawing.Size(114, 23);
            this._ulSearchPatientParam.TabIndex = 13;
            this._ulSearchPatientParam.Text = "Suche nach Patient:";
            // 
            // _lvSearchResults
            // 
            this._lvSearchResults.Columns.AddRange(new global::System.Windows.Forms.ColumnHeader[] {
                        this._chFindingType,
                        this._chAnforderungsID,
                        this._chLabShortKey,
                        this._chOrderDate,
                        this._chCostCenter,
                        this._chAbrechnungsTyp});
            this._lvSearchResults.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this._lvSearchResults.FullRowSelect = true;
            this._lvSearchResults.GridLines = true;
            this._lvSearchResults.HideSelection = false;
            this._lvSearchResults.Location = new global::System.Drawing.Point(0, 0);
            this._lvSearchResults.MultiSelect = false;
            this._lvSearchResults.Name = "_lvSearchResults";
            this._lvSearchResults.Size = new global::System.Drawing.Size(150, 46);
            this._lvSearchResults.TabIndex = 2;
            this._lvSearchResults.UseCompatibleStateImageBehavior = false;
            this._lvSearchResults.View = global::System.Windows.Forms.View.Details;
            // 
            // _chFindingType
            // 
            this._chFindingType.Text = "Befundart";
            this._chFindingType.Width = 113;
            // 
            // _chAnforderungsID
            // 
            this._chAnforderungsID.Text = "Anf.-ID";
            this._chAnforderungsID.Width = 70;
            // 
            // _chLabShortKey
            // 
            this._chLabShortKey.Text = "Labor";
            this._chLabShortKey.Width = 70;
            // 
            // _chOrderDate
            // 
            this._chOrderDate.Text = "Auftragsdatum";
            this._chOrderDate.Width = 88;
            // 
            // _chCostCenter
            // 
            this._chCostCenter.Text = "Mandant";
            this._chCostCenter.Width = 70;
            // 
            // _chAbrechnungsTyp
            // 
            this._chAbrechnungsTyp.Text = "Abrechnungstyp";
            this._chAbrechnungsTyp.Width = 25;
            // 
            // MAOrderDataUCNew
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbOrderData);
            this.Name = "MAOrderDataUCNew";
            this.Size = new global::System.Drawing.Size(800, 400);
            ((global::System.ComponentModel.ISupportInitialize)(this._gbOrderData)).EndInit();
            this._gbOrderData.ResumeLayout(false);
            this.scContainer.Panel1.ResumeLayout(false);
            this.scContainer.Panel2.ResumeLayout(false);
            this.scContainer.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this._gbSearchResult)).EndInit();
            this._gbSearchResult.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
