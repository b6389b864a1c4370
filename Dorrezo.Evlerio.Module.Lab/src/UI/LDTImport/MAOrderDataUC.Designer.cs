using Dorrezo.Evlerio.Client.UI;
namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport
{
	partial class MAOrderDataUC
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
			if (disposing && (components != null))
			{
				components.Dispose();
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
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			this._gbOrderData = new Infragistics.Win.Misc.UltraGroupBox();
			this._lvSearchResults = new Dorrezo.Evlerio.Client.UI.SortedListView();
			this._chFindingType = new System.Windows.Forms.ColumnHeader();
			this._chAnforderungsID = new System.Windows.Forms.ColumnHeader();
			this._chName = new System.Windows.Forms.ColumnHeader();
			this._chFirstName = new System.Windows.Forms.ColumnHeader();
			this._chBirthDate = new System.Windows.Forms.ColumnHeader();
			this._chLabShortKey = new System.Windows.Forms.ColumnHeader();
			this._chOrderDate = new System.Windows.Forms.ColumnHeader();
			this._chCareProvider = new System.Windows.Forms.ColumnHeader();
			this._chAbrechnungsTyp = new System.Windows.Forms.ColumnHeader();
			this._gbFilters = new Infragistics.Win.Misc.UltraGroupBox();
			this._ubStartSearch = new Infragistics.Win.Misc.UltraButton();
			this._gbEinstellungenSuche = new Infragistics.Win.Misc.UltraGroupBox();
			this._tbPatient = new System.Windows.Forms.TextBox();
			this._tbAnforderungsIdent = new System.Windows.Forms.TextBox();
			this._ulPatient = new Infragistics.Win.Misc.UltraLabel();
			this._ulAnforderungsID = new Infragistics.Win.Misc.UltraLabel();
			this._gbEinstellungenBefundarten = new Infragistics.Win.Misc.UltraGroupBox();
			this._ckFinalFinding = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this._ckPartialFinding = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this._ckNoFinding = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this._gbEinstellungenZeitraum = new Infragistics.Win.Misc.UltraGroupBox();
			this._dtPeriodUntil = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this._dtPeriodFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this._ulPeriodUntil = new Infragistics.Win.Misc.UltraLabel();
			this._cbPeriodQuarter = new Dorrezo.Evlerio.Win.QuarterSelection();
			this._optPeriod = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this._toolTip = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this._gbOrderData)).BeginInit();
			this._gbOrderData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._gbFilters)).BeginInit();
			this._gbFilters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._gbEinstellungenSuche)).BeginInit();
			this._gbEinstellungenSuche.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._gbEinstellungenBefundarten)).BeginInit();
			this._gbEinstellungenBefundarten.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._gbEinstellungenZeitraum)).BeginInit();
			this._gbEinstellungenZeitraum.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._dtPeriodUntil)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._dtPeriodFrom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._optPeriod)).BeginInit();
			this.SuspendLayout();
			// 
			// _gbOrderData
			// 
			this._gbOrderData.Controls.Add(this._lvSearchResults);
			this._gbOrderData.Controls.Add(this._gbFilters);
			this._gbOrderData.Dock = System.Windows.Forms.DockStyle.Fill;
			this._gbOrderData.Location = new System.Drawing.Point(0, 0);
			this._gbOrderData.Name = "_gbOrderData";
			this._gbOrderData.Size = new System.Drawing.Size(800, 400);
			this._gbOrderData.TabIndex = 0;
			this._gbOrderData.Text = "Daten aus Laborbuch / Auftragsübersicht";
			// 
			// _lvSearchResults
			// 
			this._lvSearchResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._lvSearchResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._chFindingType,
            this._chAnforderungsID,
            this._chName,
            this._chFirstName,
            this._chBirthDate,
            this._chLabShortKey,
            this._chOrderDate,
            this._chCareProvider,
            this._chAbrechnungsTyp});
			this._lvSearchResults.FullRowSelect = true;
			this._lvSearchResults.GridLines = true;
			this._lvSearchResults.HideSelection = false;
			this._lvSearchResults.Location = new System.Drawing.Point(6, 169);
			this._lvSearchResults.MultiSelect = false;
			this._lvSearchResults.Name = "_lvSearchResults";
			this._lvSearchResults.Size = new System.Drawing.Size(784, 225);
			this._lvSearchResults.TabIndex = 1;
			this._lvSearchResults.UseCompatibleStateImageBehavior = false;
			this._lvSearchResults.View = System.Windows.Forms.View.Details;
			this._lvSearchResults.Click += new System.EventHandler(this._lvSearchResults_Click);
			this._lvSearchResults.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this._lvSearchResults_ItemMouseHover);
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
			// _chName
			// 
			this._chName.Text = "Name";
			this._chName.Width = 88;
			// 
			// _chFirstName
			// 
			this._chFirstName.Text = "Vorname";
			this._chFirstName.Width = 87;
			// 
			// _chBirthDate
			// 
			this._chBirthDate.Text = "Geb. Datum";
			this._chBirthDate.Width = 75;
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
			// _chCareProvider
			// 
			this._chCareProvider.Text = "Mandant";
			this._chCareProvider.Width = 70;
			// 
			// _chAbrechnungsTyp
			// 
			this._chAbrechnungsTyp.Text = "Abrechnungstyp";
			this._chAbrechnungsTyp.Width = 115;
			// 
			// _gbFilters
			// 
			this._gbFilters.Controls.Add(this._ubStartSearch);
			this._gbFilters.Controls.Add(this._gbEinstellungenSuche);
			this._gbFilters.Controls.Add(this._gbEinstellungenBefundarten);
			this._gbFilters.Controls.Add(this._gbEinstellungenZeitraum);
			this._gbFilters.Location = new System.Drawing.Point(8, 18);
			this._gbFilters.Name = "_gbFilters";
			this._gbFilters.Size = new System.Drawing.Size(780, 145);
			this._gbFilters.TabIndex = 0;
			this._gbFilters.Text = "Filter";
			// 
			// _ubStartSearch
			// 
			this._ubStartSearch.Location = new System.Drawing.Point(698, 116);
			this._ubStartSearch.Name = "_ubStartSearch";
			this._ubStartSearch.Size = new System.Drawing.Size(76, 23);
			this._ubStartSearch.TabIndex = 3;
			this._ubStartSearch.Text = "Starten";
			this._ubStartSearch.Click += new System.EventHandler(this._ubStartSearch_Click);
			// 
			// _gbEinstellungenSuche
			// 
			this._gbEinstellungenSuche.Controls.Add(this._tbPatient);
			this._gbEinstellungenSuche.Controls.Add(this._tbAnforderungsIdent);
			this._gbEinstellungenSuche.Controls.Add(this._ulPatient);
			this._gbEinstellungenSuche.Controls.Add(this._ulAnforderungsID);
			this._gbEinstellungenSuche.Location = new System.Drawing.Point(446, 18);
			this._gbEinstellungenSuche.Name = "_gbEinstellungenSuche";
			this._gbEinstellungenSuche.Size = new System.Drawing.Size(246, 121);
			this._gbEinstellungenSuche.TabIndex = 2;
			this._gbEinstellungenSuche.Text = "Suche nach";
			// 
			// _tbPatient
			// 
			this._tbPatient.Location = new System.Drawing.Point(66, 47);
			this._tbPatient.MaxLength = 13;
			this._tbPatient.Name = "_tbPatient";
			this._tbPatient.Size = new System.Drawing.Size(174, 20);
			this._tbPatient.TabIndex = 3;
			// 
			// _tbAnforderungsIdent
			// 
			this._tbAnforderungsIdent.Location = new System.Drawing.Point(66, 20);
			this._tbAnforderungsIdent.MaxLength = 13;
			this._tbAnforderungsIdent.Name = "_tbAnforderungsIdent";
			this._tbAnforderungsIdent.Size = new System.Drawing.Size(174, 20);
			this._tbAnforderungsIdent.TabIndex = 1;
			// 
			// _ulPatient
			// 
			this._ulPatient.Location = new System.Drawing.Point(6, 51);
			this._ulPatient.Name = "_ulPatient";
			this._ulPatient.Size = new System.Drawing.Size(54, 21);
			this._ulPatient.TabIndex = 2;
			this._ulPatient.Text = "Patient:";
			// 
			// _ulAnforderungsID
			// 
			this._ulAnforderungsID.Location = new System.Drawing.Point(6, 24);
			this._ulAnforderungsID.Name = "_ulAnforderungsID";
			this._ulAnforderungsID.Size = new System.Drawing.Size(54, 21);
			this._ulAnforderungsID.TabIndex = 0;
			this._ulAnforderungsID.Text = "Anf.-ID:";
			// 
			// _gbEinstellungenBefundarten
			// 
			this._gbEinstellungenBefundarten.Controls.Add(this._ckFinalFinding);
			this._gbEinstellungenBefundarten.Controls.Add(this._ckPartialFinding);
			this._gbEinstellungenBefundarten.Controls.Add(this._ckNoFinding);
			this._gbEinstellungenBefundarten.Location = new System.Drawing.Point(304, 18);
			this._gbEinstellungenBefundarten.Name = "_gbEinstellungenBefundarten";
			this._gbEinstellungenBefundarten.Size = new System.Drawing.Size(136, 121);
			this._gbEinstellungenBefundarten.TabIndex = 1;
			this._gbEinstellungenBefundarten.Text = "Befundarten";
			// 
			// _ckFinalFinding
			// 
			this._ckFinalFinding.Location = new System.Drawing.Point(7, 58);
			this._ckFinalFinding.Name = "_ckFinalFinding";
			this._ckFinalFinding.Size = new System.Drawing.Size(120, 20);
			this._ckFinalFinding.TabIndex = 2;
			this._ckFinalFinding.Text = "erledigte (E/N/A)";
			// 
			// _ckPartialFinding
			// 
			this._ckPartialFinding.Location = new System.Drawing.Point(7, 38);
			this._ckPartialFinding.Name = "_ckPartialFinding";
			this._ckPartialFinding.Size = new System.Drawing.Size(120, 20);
			this._ckPartialFinding.TabIndex = 1;
			this._ckPartialFinding.Text = "teilweise (V/T)";
			// 
			// _ckNoFinding
			// 
			this._ckNoFinding.Location = new System.Drawing.Point(7, 18);
			this._ckNoFinding.Name = "_ckNoFinding";
			this._ckNoFinding.Size = new System.Drawing.Size(120, 20);
			this._ckNoFinding.TabIndex = 0;
			this._ckNoFinding.Text = "ohne Befund";
			// 
			// _gbEinstellungenZeitraum
			// 
			this._gbEinstellungenZeitraum.Controls.Add(this._dtPeriodUntil);
			this._gbEinstellungenZeitraum.Controls.Add(this._dtPeriodFrom);
			this._gbEinstellungenZeitraum.Controls.Add(this._ulPeriodUntil);
			this._gbEinstellungenZeitraum.Controls.Add(this._cbPeriodQuarter);
			this._gbEinstellungenZeitraum.Controls.Add(this._optPeriod);
			this._gbEinstellungenZeitraum.Location = new System.Drawing.Point(6, 18);
			this._gbEinstellungenZeitraum.Name = "_gbEinstellungenZeitraum";
			this._gbEinstellungenZeitraum.Size = new System.Drawing.Size(292, 121);
			this._gbEinstellungenZeitraum.TabIndex = 0;
			this._gbEinstellungenZeitraum.Text = "Zeitraum";
			// 
			// _dtPeriodUntil
			// 
			this._dtPeriodUntil.AutoSize = false;
			this._dtPeriodUntil.Location = new System.Drawing.Point(173, 93);
			this._dtPeriodUntil.Name = "_dtPeriodUntil";
			this._dtPeriodUntil.Size = new System.Drawing.Size(86, 21);
			this._dtPeriodUntil.TabIndex = 4;
			this._dtPeriodUntil.Value = null;
			// 
			// _dtPeriodFrom
			// 
			this._dtPeriodFrom.AutoSize = false;
			this._dtPeriodFrom.Location = new System.Drawing.Point(54, 92);
			this._dtPeriodFrom.Name = "_dtPeriodFrom";
			this._dtPeriodFrom.Size = new System.Drawing.Size(86, 21);
			this._dtPeriodFrom.TabIndex = 2;
			this._dtPeriodFrom.Value = null;
			// 
			// _ulPeriodUntil
			// 
			this._ulPeriodUntil.Location = new System.Drawing.Point(146, 96);
			this._ulPeriodUntil.Name = "_ulPeriodUntil";
			this._ulPeriodUntil.Size = new System.Drawing.Size(27, 17);
			this._ulPeriodUntil.TabIndex = 3;
			this._ulPeriodUntil.Text = "bis:";
			// 
			// _cbPeriodQuarter
			// 
			this._cbPeriodQuarter.DisplayMember = "Text";
			this._cbPeriodQuarter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._cbPeriodQuarter.Location = new System.Drawing.Point(74, 65);
			this._cbPeriodQuarter.Name = "_cbPeriodQuarter";
			this._cbPeriodQuarter.ShowEmptyItem = true;
			this._cbPeriodQuarter.Size = new System.Drawing.Size(99, 21);
			this._cbPeriodQuarter.TabIndex = 1;
			this._cbPeriodQuarter.ValueMember = "Tag";
			// 
			// _optPeriod
			// 
			this._optPeriod.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			valueListItem1.DataValue = 0;
			valueListItem1.DisplayText = " Eingangsdatum - 3 Tage";
			valueListItem2.DataValue = 1;
			valueListItem2.DisplayText = " Letzte 14 Tage";
			valueListItem3.DataValue = 2;
			valueListItem3.DisplayText = " Quartal:";
			valueListItem4.DataValue = 3;
			valueListItem4.DisplayText = " von:";
			this._optPeriod.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
			this._optPeriod.ItemSpacingVertical = 10;
			this._optPeriod.Location = new System.Drawing.Point(6, 16);
			this._optPeriod.Name = "_optPeriod";
			this._optPeriod.Size = new System.Drawing.Size(271, 95);
			this._optPeriod.TabIndex = 0;
			this._optPeriod.ValueChanged += new System.EventHandler(this._optPeriod_ValueChanged);
			// 
			// MAOrderDataUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._gbOrderData);
			this.Name = "MAOrderDataUC";
			this.Size = new System.Drawing.Size(800, 400);
			((System.ComponentModel.ISupportInitialize)(this._gbOrderData)).EndInit();
			this._gbOrderData.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._gbFilters)).EndInit();
			this._gbFilters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._gbEinstellungenSuche)).EndInit();
			this._gbEinstellungenSuche.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._gbEinstellungenBefundarten)).EndInit();
			this._gbEinstellungenBefundarten.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._gbEinstellungenZeitraum)).EndInit();
			this._gbEinstellungenZeitraum.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._dtPeriodUntil)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._dtPeriodFrom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._optPeriod)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

        private Infragistics.Win.Misc.UltraGroupBox _gbOrderData;
		private Infragistics.Win.Misc.UltraGroupBox _gbFilters;
		private SortedListView _lvSearchResults;
		private System.Windows.Forms.ColumnHeader _chFindingType;
		private System.Windows.Forms.ColumnHeader _chAnforderungsID;
		private System.Windows.Forms.ColumnHeader _chName;
		private System.Windows.Forms.ColumnHeader _chFirstName;
		private System.Windows.Forms.ColumnHeader _chBirthDate;
		private System.Windows.Forms.ColumnHeader _chLabShortKey;
		private System.Windows.Forms.ColumnHeader _chOrderDate;
		private System.Windows.Forms.ColumnHeader _chCareProvider;
		private System.Windows.Forms.ColumnHeader _chAbrechnungsTyp;
		private Infragistics.Win.Misc.UltraGroupBox _gbEinstellungenZeitraum;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtPeriodUntil;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtPeriodFrom;
		private Infragistics.Win.Misc.UltraLabel _ulPeriodUntil;
		private Dorrezo.Evlerio.Win.QuarterSelection _cbPeriodQuarter;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet _optPeriod;
		private Infragistics.Win.Misc.UltraGroupBox _gbEinstellungenBefundarten;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ckFinalFinding;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ckPartialFinding;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor _ckNoFinding;
		private Infragistics.Win.Misc.UltraGroupBox _gbEinstellungenSuche;
		private Infragistics.Win.Misc.UltraLabel _ulPatient;
		private Infragistics.Win.Misc.UltraLabel _ulAnforderungsID;
		private Infragistics.Win.Misc.UltraButton _ubStartSearch;
		private System.Windows.Forms.TextBox _tbPatient;
		private System.Windows.Forms.TextBox _tbAnforderungsIdent;
		private System.Windows.Forms.ToolTip _toolTip;
	}
}
