namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.Misc;

    /// <summary>
    /// User Control für die Eingabe von Werten für den Antikörpersuchtest
    /// </summary>
    public class SerologieAKSuchtestRowUC : TableRowUC
    {
        #region Konstruktor

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="SerologieAKSuchtestRowUC"/> -Klasse.
        /// </summary>
        public SerologieAKSuchtestRowUC()
        {
            this.InitializeComponent();
            this.SetSignatureVisible();
            this._dtpAntikoerperDate.MaxDate = DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(this._dtpAntikoerperDate);
        }

        #endregion

        #region private Methoden

        /// <summary>
        /// Steuert die Sichtbarkeit der Arzt-Felder in Abhängigkeit davon, ob das Feld "Unterschrift des Arztes" angehakt ist.
        /// </summary>
        private void SetSignatureVisible()
        {
            if (this._chUnterschriftDesArztes.Checked)
            {
                this._tbAkSuchtestArzt.Visible = true;
                this._tbAkSuchtestArztTitel.Visible = true;
                this._tbAkSuchtestArztVorname.Visible = true;
                this._ulAkSuchtestArzt.Visible = true;
            }
            else
            {
                this._tbAkSuchtestArzt.Visible = false;
                this._tbAkSuchtestArztTitel.Visible = false;
                this._tbAkSuchtestArztVorname.Visible = false;
                this._ulAkSuchtestArzt.Visible = false;
            }
        }

        /// <summary>
        /// Blendet das Textfeld Titer ein, falls das Ergebnis positiv ist oder bereits ein Titer vorhanden ist; anderenfalls wird es ausgeblendet.
        /// </summary>
        /// <param name="data">
        /// Objekt vom Type <see cref="Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieAntikoerper"/>
        /// </param>
        private void EnableDisableTiter(Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieAntikoerper data)
        {
            if ((this._rbAkSuchtestErgebnisPos.Checked) || (data.AkSuchtestTiter != null))
            {
                this._tbAkSuchtestTiter.Visible = true;
                this._ulTiter.Visible = true;
            }
            else
            {
                this._tbAkSuchtestTiter.Visible = false;
                this._ulTiter.Visible = false;
            }
        }

        /// <summary>
        /// Blendet das Textfeld "AkSuchtestTiter" aus, falls das Ergebnis negativ ist.
        /// </summary>
        private void ResetTiter()
        {
            if (this._rbAkSuchtestErgebnisNeg.Checked)
            {
                this._tbAkSuchtestTiter.Visible = false;
                this._ulTiter.Visible = false;
            }
        }

        /// <summary>
        /// Prüft im Objekt <see cref="Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieAntikoerper"/> im Property "AuthorLastName" auf Inhalt. Falls ein Wert vorhanden ist,
        /// wird die View entsprechend gesteuert.
        /// </summary>
        /// <param name="data">
        /// Objekt vom Type <see cref="Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieAntikoerper"/>
        /// </param>
        private void SetSignature(Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieAntikoerper data)
        {
            if (data.AuthorLastName != null && !string.Empty.Equals(data.AuthorLastName))
            {
                this._chUnterschriftDesArztes.Checked = true;
            }
        }

        /// <summary>
        /// Füllt die Unterschrift des Arztes im Datenobjekt, falls das Feld "Unterschrift des Arztes" angehakt ist.
        /// </summary>
        private void FillSignature()
        {
            if (this._chUnterschriftDesArztes.Checked)
            {                
                Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieAntikoerper data = (Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieAntikoerper)this._bsAntikoerper.DataSource;
                data.FillSignature();
            }
        }

        #endregion

        #region öffentliche Methoden

        /// <summary>
        /// Der Textfeld "AkSuchtestTiterkommentar" wird nur aktiveirt, falls in "AkSuchtestTiter" ein Wert vorhanden ist. Anderenfalls wird
        /// neben der Deaktivierung auch die Hintergrundfarbe angepasst.
        /// </summary>
        public void ActivateTiterTextField()
        {
            if (((Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieAntikoerper)this.Data).AkSuchtestTiter != null && !string.Empty.Equals(((Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieAntikoerper)this.Data).AkSuchtestTiter))
            {
                this._tbAkSuchtestTiterkommentar.ReadOnly = false;
                this._tbAkSuchtestTiterkommentar.BackColor = Color.White;
            }
            else
            {
                this._tbAkSuchtestTiterkommentar.ReadOnly = true;
                this._tbAkSuchtestTiterkommentar.BackColor = Color.WhiteSmoke;
            }
        }

        /// <summary>
        /// Initialisert die View anhand eindeutige Kriterien.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Wird ausgelöst, falls Data nicht gesetzt oder nicht vom Typ <see cref="Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieAntikoerper"/> ist.</exception>
        public override void InitView()
        {
            if (this.Data == null)
            {
                throw new InvalidOperationException("Property <Data> not initialized");
            }

            if (!(this.Data is Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieAntikoerper))
            {
                throw new InvalidOperationException("Property <Data> contains the wrong object type");
            }

            this._bsAntikoerper.DataSource = this.Data;
            this._errorProvider.DataSource = this._bsAntikoerper;

            this.CancelButton = this._btCancel;
            this.SaveButton = this._btSpeichern;
            this.RegisterToolTips();
            this.EnableDisableTiter((Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieAntikoerper)this.Data);
            this.ResetTiter();
            this.SetSignature((Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieAntikoerper)this.Data);
            this.SetSignatureVisible();
            this.ActivateTiterTextField();
        }

        #endregion

        #region Ereignisse

        /// <summary>
        /// Der Button wird benötigt um auf die "SummaryPage "zu gelangen. 
        /// </summary>
        /// <param name="sender">
        /// Quelle des Ereignisses
        /// </param>
        /// <param name="e">
        /// Ereignisdaten
        /// </param>
        private void _btSpeichern_Click(object sender, System.EventArgs e)
        {
            this.CurrentViewState = ViewState.SummaryView;
        }

        /// <summary>
        /// Klick auf das Datum: legt eine neue Zeile an oder wechselt zwischen Detail- und Zusammenfassungsansicht.
        /// </summary>
        /// <param name="sender">
        /// Quelle des Ereignisses
        /// </param>
        /// <param name="e">
        /// Ereignisdaten
        /// </param>
        private void _tbAkSuchtestDatum_Click(object sender, System.EventArgs e)
        {
            if (this._ulAkSuchtestDatumOut.Text == AddRecordText && this.CurrentViewState == ViewState.SummaryView)
            {
                this.CreateNewRow();
            }
            else
            {
                if (this.CurrentViewState == ViewState.SummaryView)
                {
                    this.CurrentViewState = ViewState.DetailView;
                }
                else
                {
                    this.CurrentViewState = ViewState.SummaryView;
                }
            }
        }

        /// <summary>
        /// Der Button sorgt dafür, dass alle vorgenommenen Änderungen im UserControl verworfen werden. 
        /// </summary>
        /// <param name="sender">
        /// Quelle des Ereignisses
        /// </param>
        /// <param name="e">
        /// Ereignisdaten
        /// </param>
        private void _btCancel_Click(object sender, System.EventArgs e)
        {
            this.CancelRow();
        }

        /// <summary>
        /// Steuert in Abhängigkeit des Anhakens im Feld "Unterschrift des Arztes" die 
        /// Anzeige vom Arzt und füllt die Unterschrift.
        /// </summary>
        /// <param name="sender">
        /// Quelle des Ereignisses
        /// </param>
        /// <param name="e">
        /// Ereignisdaten
        /// </param>
        private void _chUnterschriftDesArztes_CheckedChanged(object sender, System.EventArgs e)
        {
            this.SetSignatureVisible();
            this.FillSignature();
        }

        /// <summary>
        /// Das Ereignis Checked für die RadioButtons "Positiv" des Ergebnis-Feldes.
        /// </summary>
        /// <param name="sender">
        /// Quelle des Ereignisses
        /// </param>
        /// <param name="e">
        /// Ereignisdaten
        /// </param>
        private void _rbAkSuchtestErgebnisPosIn_CheckedChanged(object sender, System.EventArgs e)
        {
            this.EnableDisableTiter((Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieAntikoerper)this.Data);
        }

        /// <summary>
        /// Das Ereignis Checked für die RadioButtons "Negativ" des Ergebnis-Feldes.
        /// </summary>
        /// <param name="sender">
        /// Quelle des Ereignisses
        /// </param>
        /// <param name="e">
        /// Ereignisdaten
        /// </param>
        private void _rbAkSuchtestErgebnisNegIn_CheckedChanged(object sender, System.EventArgs e)
        {
            this.ResetTiter();
        }

        /// <summary>
        /// Das Ereignis schaltet das Textfeld "AkSuchtestTiterkommentar" aktiv oder inaktiv.
        /// </summary>
        /// <param name="sender">
        /// Quelle des Ereignisses
        /// </param>
        /// <param name="e">
        /// Ereignisdaten
        /// </param>
        private void _tbAkSuchtestTiterIn_Leave(object sender, System.EventArgs e)
        {
            this.ActivateTiterTextField();
        }

       #endregion

        #region Dispose

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">
        /// True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Ihnalt der Methode muss nicht mit der vom Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance124 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance("Link", 1728532);
            this._ulAkSuchtestDatumOut = new Infragistics.Win.Misc.UltraLabel();
            this._bsAntikoerper = new System.Windows.Forms.BindingSource(this.components);
            this._ulAkSuchtestErgebnis = new Infragistics.Win.Misc.UltraLabel();
            this._ulAkSuchtestTiterOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulAkSuchtestTiterkommentarOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulAkSuchtestKontrolleOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulAkSuchtestProtokollNrOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulAkSuchtestArztOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulAkSuchtestErgebnisTiter = new System.Windows.Forms.Label();
            this._ulTiter = new System.Windows.Forms.Label();
            this._tbAkSuchtestTiterkommentar = new System.Windows.Forms.TextBox();
            this._btSpeichern = new System.Windows.Forms.Button();
            this._tbAkSuchtestProtokollNr = new System.Windows.Forms.TextBox();
            this._ulAkSuchtestProtokollNr = new System.Windows.Forms.Label();
            this._dtpAntikoerperDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._ulAkSuchtestDatum = new Infragistics.Win.Misc.UltraLabel();
            this._chAkSuchtestKontrolle = new System.Windows.Forms.CheckBox();
            this._ulAkSuchtestKontrolle = new System.Windows.Forms.Label();
            this._tbAkSuchtestArzt = new System.Windows.Forms.TextBox();
            this._ulAkSuchtestArzt = new System.Windows.Forms.Label();
            this._pnErgebnis = new System.Windows.Forms.Panel();
            this._rbAkSuchtestErgebnisNeg = new System.Windows.Forms.RadioButton();
            this._rbAkSuchtestErgebnisPos = new System.Windows.Forms.RadioButton();
            this._tbAkSuchtestTiter = new System.Windows.Forms.TextBox();
            this._gbSerologieAKSuchtest = new System.Windows.Forms.GroupBox();
            this._chUnterschriftDesArztes = new System.Windows.Forms.CheckBox();
            this._ulAkSuchtestKommentar = new System.Windows.Forms.Label();
            this._tbAkSuchtestArztVorname = new System.Windows.Forms.TextBox();
            this._tbAkSuchtestArztTitel = new System.Windows.Forms.TextBox();
            this._btCancel = new System.Windows.Forms.Button();
            this._ttpAntikoerper = new System.Windows.Forms.ToolTip(this.components);
            this._pnSummary.SuspendLayout();
            this._pnDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsAntikoerper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpAntikoerperDate)).BeginInit();
            this._pnErgebnis.SuspendLayout();
            this._gbSerologieAKSuchtest.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnSummary
            // 
            this._pnSummary.Controls.Add(this._ulAkSuchtestDatumOut);
            this._pnSummary.Controls.Add(this._ulAkSuchtestTiterkommentarOut);
            this._pnSummary.Controls.Add(this._ulAkSuchtestArztOut);
            this._pnSummary.Controls.Add(this._ulAkSuchtestKontrolleOut);
            this._pnSummary.Controls.Add(this._ulAkSuchtestErgebnis);
            this._pnSummary.Controls.Add(this._ulAkSuchtestTiterOut);
            this._pnSummary.Controls.Add(this._ulAkSuchtestProtokollNrOut);
            this._pnSummary.Size = new System.Drawing.Size(755, 25);
            // 
            // _pnDetail
            // 
            this._pnDetail.Controls.Add(this._gbSerologieAKSuchtest);
            this._pnDetail.Dock = System.Windows.Forms.DockStyle.None;
            this._pnDetail.Location = new System.Drawing.Point(0, 28);
            this._pnDetail.Size = new System.Drawing.Size(753, 245);
            // 
            // _ulAkSuchtestDatumOut
            // 
            appearance123.TextHAlignAsString = "Left";
            appearance123.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance123.TextVAlignAsString = "Middle";
            appearance124.FontData.UnderlineAsString = "True";
            appearance124.ForeColor = System.Drawing.Color.Blue;
            appearance124.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance124.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance124.TextVAlignAsString = "Middle";
            this._ulAkSuchtestDatumOut.Appearances.Add(appearance123);
            this._ulAkSuchtestDatumOut.Appearances.Add(appearance124);
            this._ulAkSuchtestDatumOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulAkSuchtestDatumOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulAkSuchtestDatumOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsAntikoerper, "Date", true));
            this._ulAkSuchtestDatumOut.Location = new System.Drawing.Point(7, 3);
            this._ulAkSuchtestDatumOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulAkSuchtestDatumOut.Name = "_ulAkSuchtestDatumOut";
            this._ulAkSuchtestDatumOut.Size = new System.Drawing.Size(73, 22);
            this._ulAkSuchtestDatumOut.TabIndex = 0;
            this._ulAkSuchtestDatumOut.Text = "Neu";
            this._ulAkSuchtestDatumOut.WrapText = false;
            this._ulAkSuchtestDatumOut.Click += new System.EventHandler(this._tbAkSuchtestDatum_Click);
            // 
            // _bsAntikoerper
            // 
            this._bsAntikoerper.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieAntikoerper);
            // 
            // _ulAkSuchtestErgebnis
            // 
            appearance51.TextHAlignAsString = "Left";
            appearance51.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance51.TextVAlignAsString = "Middle";
            appearance52.ForeColor = System.Drawing.Color.Blue;
            appearance52.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance52.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance52.TextVAlignAsString = "Middle";
            this._ulAkSuchtestErgebnis.Appearances.Add(appearance51);
            this._ulAkSuchtestErgebnis.Appearances.Add(appearance52);
            this._ulAkSuchtestErgebnis.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulAkSuchtestErgebnis.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulAkSuchtestErgebnis.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsAntikoerper, "AkSuchtestErgebnis", true));
            this._ulAkSuchtestErgebnis.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulAkSuchtestErgebnis.Location = new System.Drawing.Point(81, 3);
            this._ulAkSuchtestErgebnis.Margin = new System.Windows.Forms.Padding(0);
            this._ulAkSuchtestErgebnis.Name = "_ulAkSuchtestErgebnis";
            this._ulAkSuchtestErgebnis.Size = new System.Drawing.Size(53, 22);
            this._ulAkSuchtestErgebnis.TabIndex = 1;
            this._ulAkSuchtestErgebnis.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulAkSuchtestErgebnis.WrapText = false;
            // 
            // _ulAkSuchtestTiterOut
            // 
            appearance33.TextHAlignAsString = "Left";
            appearance33.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance33.TextVAlignAsString = "Middle";
            appearance34.ForeColor = System.Drawing.Color.Blue;
            appearance34.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance34.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance34.TextVAlignAsString = "Middle";
            this._ulAkSuchtestTiterOut.Appearances.Add(appearance33);
            this._ulAkSuchtestTiterOut.Appearances.Add(appearance34);
            this._ulAkSuchtestTiterOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulAkSuchtestTiterOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulAkSuchtestTiterOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsAntikoerper, "AkSuchtestTiter", true));
            this._ulAkSuchtestTiterOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulAkSuchtestTiterOut.Location = new System.Drawing.Point(135, 3);
            this._ulAkSuchtestTiterOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulAkSuchtestTiterOut.Name = "_ulAkSuchtestTiterOut";
            this._ulAkSuchtestTiterOut.Size = new System.Drawing.Size(63, 22);
            this._ulAkSuchtestTiterOut.TabIndex = 2;
            this._ulAkSuchtestTiterOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulAkSuchtestTiterOut.WrapText = false;
            // 
            // _ulAkSuchtestTiterkommentarOut
            // 
            appearance35.TextHAlignAsString = "Left";
            appearance35.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance35.TextVAlignAsString = "Middle";
            appearance36.ForeColor = System.Drawing.Color.Blue;
            appearance36.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance36.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance36.TextVAlignAsString = "Middle";
            this._ulAkSuchtestTiterkommentarOut.Appearances.Add(appearance35);
            this._ulAkSuchtestTiterkommentarOut.Appearances.Add(appearance36);
            this._ulAkSuchtestTiterkommentarOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulAkSuchtestTiterkommentarOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulAkSuchtestTiterkommentarOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsAntikoerper, "AkSuchtestTiterkommentar", true));
            this._ulAkSuchtestTiterkommentarOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulAkSuchtestTiterkommentarOut.Location = new System.Drawing.Point(200, 3);
            this._ulAkSuchtestTiterkommentarOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulAkSuchtestTiterkommentarOut.Name = "_ulAkSuchtestTiterkommentarOut";
            this._ulAkSuchtestTiterkommentarOut.Size = new System.Drawing.Size(234, 22);
            this._ulAkSuchtestTiterkommentarOut.TabIndex = 3;
            this._ulAkSuchtestTiterkommentarOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulAkSuchtestTiterkommentarOut.WrapText = false;
            // 
            // _ulAkSuchtestKontrolleOut
            // 
            appearance37.TextHAlignAsString = "Left";
            appearance37.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance37.TextVAlignAsString = "Middle";
            appearance38.ForeColor = System.Drawing.Color.Blue;
            appearance38.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance38.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance38.TextVAlignAsString = "Middle";
            this._ulAkSuchtestKontrolleOut.Appearances.Add(appearance37);
            this._ulAkSuchtestKontrolleOut.Appearances.Add(appearance38);
            this._ulAkSuchtestKontrolleOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulAkSuchtestKontrolleOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulAkSuchtestKontrolleOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsAntikoerper, "AkSuchtestKontrolle", true));
            this._ulAkSuchtestKontrolleOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulAkSuchtestKontrolleOut.Location = new System.Drawing.Point(434, 3);
            this._ulAkSuchtestKontrolleOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulAkSuchtestKontrolleOut.Name = "_ulAkSuchtestKontrolleOut";
            this._ulAkSuchtestKontrolleOut.Size = new System.Drawing.Size(61, 22);
            this._ulAkSuchtestKontrolleOut.TabIndex = 4;
            this._ulAkSuchtestKontrolleOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulAkSuchtestKontrolleOut.WrapText = false;
            // 
            // _ulAkSuchtestProtokollNrOut
            // 
            appearance39.TextHAlignAsString = "Left";
            appearance39.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance39.TextVAlignAsString = "Middle";
            appearance40.ForeColor = System.Drawing.Color.Blue;
            appearance40.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance40.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance40.TextVAlignAsString = "Middle";
            this._ulAkSuchtestProtokollNrOut.Appearances.Add(appearance39);
            this._ulAkSuchtestProtokollNrOut.Appearances.Add(appearance40);
            this._ulAkSuchtestProtokollNrOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulAkSuchtestProtokollNrOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulAkSuchtestProtokollNrOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsAntikoerper, "AkSuchtestProtokollNr", true));
            this._ulAkSuchtestProtokollNrOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulAkSuchtestProtokollNrOut.Location = new System.Drawing.Point(495, 3);
            this._ulAkSuchtestProtokollNrOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulAkSuchtestProtokollNrOut.Name = "_ulAkSuchtestProtokollNrOut";
            this._ulAkSuchtestProtokollNrOut.Size = new System.Drawing.Size(78, 22);
            this._ulAkSuchtestProtokollNrOut.TabIndex = 5;
            this._ulAkSuchtestProtokollNrOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulAkSuchtestProtokollNrOut.WrapText = false;
            // 
            // _ulAkSuchtestArztOut
            // 
            appearance41.TextHAlignAsString = "Left";
            appearance41.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance41.TextVAlignAsString = "Middle";
            appearance42.ForeColor = System.Drawing.Color.Blue;
            appearance42.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance42.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance42.TextVAlignAsString = "Middle";
            this._ulAkSuchtestArztOut.Appearances.Add(appearance41);
            this._ulAkSuchtestArztOut.Appearances.Add(appearance42);
            this._ulAkSuchtestArztOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._ulAkSuchtestArztOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._ulAkSuchtestArztOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsAntikoerper, "AuthorLastName", true));
            this._ulAkSuchtestArztOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulAkSuchtestArztOut.Location = new System.Drawing.Point(574, 3);
            this._ulAkSuchtestArztOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulAkSuchtestArztOut.Name = "_ulAkSuchtestArztOut";
            this._ulAkSuchtestArztOut.Size = new System.Drawing.Size(159, 22);
            this._ulAkSuchtestArztOut.TabIndex = 6;
            this._ulAkSuchtestArztOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulAkSuchtestArztOut.WrapText = false;
            // 
            // _ulAkSuchtestErgebnisTiter
            // 
            this._ulAkSuchtestErgebnisTiter.AutoSize = true;
            this._ulAkSuchtestErgebnisTiter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulAkSuchtestErgebnisTiter.Location = new System.Drawing.Point(6, 50);
            this._ulAkSuchtestErgebnisTiter.Name = "_ulAkSuchtestErgebnisTiter";
            this._ulAkSuchtestErgebnisTiter.Size = new System.Drawing.Size(48, 13);
            this._ulAkSuchtestErgebnisTiter.TabIndex = 15;
            this._ulAkSuchtestErgebnisTiter.Text = "Ergebnis";
            // 
            // _ulTiter
            // 
            this._ulTiter.AutoSize = true;
            this._ulTiter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulTiter.Location = new System.Drawing.Point(256, 50);
            this._ulTiter.Name = "_ulTiter";
            this._ulTiter.Size = new System.Drawing.Size(40, 13);
            this._ulTiter.TabIndex = 16;
            this._ulTiter.Text = "Titer 1:";
            // 
            // _tbAkSuchtestTiterkommentar
            // 
            this._tbAkSuchtestTiterkommentar.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsAntikoerper, "AkSuchtestTiterkommentar", true));
            this._tbAkSuchtestTiterkommentar.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbAkSuchtestTiterkommentar.Location = new System.Drawing.Point(147, 71);
            this._tbAkSuchtestTiterkommentar.MaxLength = 50;
            this._tbAkSuchtestTiterkommentar.Name = "_tbAkSuchtestTiterkommentar";
            this._tbAkSuchtestTiterkommentar.Size = new System.Drawing.Size(459, 24);
            this._tbAkSuchtestTiterkommentar.TabIndex = 3;
            this._tbAkSuchtestTiterkommentar.Tag = "Integer";
            this._ttpAntikoerper.SetToolTip(this._tbAkSuchtestTiterkommentar, "Kommentar");
            // 
            // _btSpeichern
            // 
            this._btSpeichern.Location = new System.Drawing.Point(645, 205);
            this._btSpeichern.Name = "_btSpeichern";
            this._btSpeichern.Size = new System.Drawing.Size(85, 23);
            this._btSpeichern.TabIndex = 10;
            this._btSpeichern.Text = "Speichern";
            this._btSpeichern.UseVisualStyleBackColor = true;
            this._btSpeichern.Click += new System.EventHandler(this._btSpeichern_Click);
            // 
            // _tbAkSuchtestProtokollNr
            // 
            this._tbAkSuchtestProtokollNr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsAntikoerper, "AkSuchtestProtokollNr", true));
            this._tbAkSuchtestProtokollNr.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbAkSuchtestProtokollNr.Location = new System.Drawing.Point(147, 122);
            this._tbAkSuchtestProtokollNr.MaxLength = 10;
            this._tbAkSuchtestProtokollNr.Name = "_tbAkSuchtestProtokollNr";
            this._tbAkSuchtestProtokollNr.Size = new System.Drawing.Size(100, 24);
            this._tbAkSuchtestProtokollNr.TabIndex = 5;
            this._tbAkSuchtestProtokollNr.Tag = "String";
            // 
            // _ulAkSuchtestProtokollNr
            // 
            this._ulAkSuchtestProtokollNr.AutoSize = true;
            this._ulAkSuchtestProtokollNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulAkSuchtestProtokollNr.Location = new System.Drawing.Point(6, 129);
            this._ulAkSuchtestProtokollNr.Name = "_ulAkSuchtestProtokollNr";
            this._ulAkSuchtestProtokollNr.Size = new System.Drawing.Size(62, 13);
            this._ulAkSuchtestProtokollNr.TabIndex = 17;
            this._ulAkSuchtestProtokollNr.Text = "Protokoll-Nr";
            // 
            // _dtpAntikoerperDate
            // 
            this._dtpAntikoerperDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsAntikoerper, "Date", true));
            this._dtpAntikoerperDate.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this._dtpAntikoerperDate.Location = new System.Drawing.Point(147, 21);
            this._dtpAntikoerperDate.Name = "_dtpAntikoerperDate";
            this._dtpAntikoerperDate.Size = new System.Drawing.Size(85, 21);
            this._dtpAntikoerperDate.TabIndex = 0;
            this._dtpAntikoerperDate.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            // 
            // _ulAkSuchtestDatum
            // 
            this._ulAkSuchtestDatum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ulAkSuchtestDatum.Location = new System.Drawing.Point(6, 25);
            this._ulAkSuchtestDatum.Name = "_ulAkSuchtestDatum";
            this._ulAkSuchtestDatum.Size = new System.Drawing.Size(137, 13);
            this._ulAkSuchtestDatum.TabIndex = 14;
            this._ulAkSuchtestDatum.Text = "Datum der Untersuchung";
            // 
            // _chAkSuchtestKontrolle
            // 
            this._chAkSuchtestKontrolle.AutoSize = true;
            this._chAkSuchtestKontrolle.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsAntikoerper, "AkSuchtestKontrolle", true));
            this._chAkSuchtestKontrolle.Enabled = false;
            this._chAkSuchtestKontrolle.Location = new System.Drawing.Point(147, 101);
            this._chAkSuchtestKontrolle.Name = "_chAkSuchtestKontrolle";
            this._chAkSuchtestKontrolle.Size = new System.Drawing.Size(15, 14);
            this._chAkSuchtestKontrolle.TabIndex = 4;
            this._chAkSuchtestKontrolle.UseVisualStyleBackColor = true;
            // 
            // _ulAkSuchtestKontrolle
            // 
            this._ulAkSuchtestKontrolle.AutoSize = true;
            this._ulAkSuchtestKontrolle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulAkSuchtestKontrolle.Location = new System.Drawing.Point(6, 100);
            this._ulAkSuchtestKontrolle.Name = "_ulAkSuchtestKontrolle";
            this._ulAkSuchtestKontrolle.Size = new System.Drawing.Size(48, 13);
            this._ulAkSuchtestKontrolle.TabIndex = 16;
            this._ulAkSuchtestKontrolle.Text = "Kontrolle";
            // 
            // _tbAkSuchtestArzt
            // 
            this._tbAkSuchtestArzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbAkSuchtestArzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsAntikoerper, "AuthorLastName", true));
            this._tbAkSuchtestArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbAkSuchtestArzt.Location = new System.Drawing.Point(506, 175);
            this._tbAkSuchtestArzt.MaxLength = 35;
            this._tbAkSuchtestArzt.Name = "_tbAkSuchtestArzt";
            this._tbAkSuchtestArzt.ReadOnly = true;
            this._tbAkSuchtestArzt.Size = new System.Drawing.Size(224, 20);
            this._tbAkSuchtestArzt.TabIndex = 9;
            this._tbAkSuchtestArzt.Tag = "Integer";
            // 
            // _ulAkSuchtestArzt
            // 
            this._ulAkSuchtestArzt.AutoSize = true;
            this._ulAkSuchtestArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulAkSuchtestArzt.Location = new System.Drawing.Point(6, 178);
            this._ulAkSuchtestArzt.Name = "_ulAkSuchtestArzt";
            this._ulAkSuchtestArzt.Size = new System.Drawing.Size(139, 13);
            this._ulAkSuchtestArzt.TabIndex = 16;
            this._ulAkSuchtestArzt.Text = "Arzt  (Titel, Vorname, Name)";
            // 
            // _pnErgebnis
            // 
            this._pnErgebnis.Controls.Add(this._rbAkSuchtestErgebnisNeg);
            this._pnErgebnis.Controls.Add(this._rbAkSuchtestErgebnisPos);
            this._pnErgebnis.Location = new System.Drawing.Point(147, 48);
            this._pnErgebnis.Name = "_pnErgebnis";
            this._pnErgebnis.Size = new System.Drawing.Size(110, 16);
            this._pnErgebnis.TabIndex = 1;
            // 
            // _rbAkSuchtestErgebnisNeg
            // 
            this._rbAkSuchtestErgebnisNeg.AutoSize = true;
            this._rbAkSuchtestErgebnisNeg.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bsAntikoerper, "AkSuchtestErgebnisNeg", true));
            this._rbAkSuchtestErgebnisNeg.Location = new System.Drawing.Point(0, 0);
            this._rbAkSuchtestErgebnisNeg.Name = "_rbAkSuchtestErgebnisNeg";
            this._rbAkSuchtestErgebnisNeg.Size = new System.Drawing.Size(48, 17);
            this._rbAkSuchtestErgebnisNeg.TabIndex = 3;
            this._rbAkSuchtestErgebnisNeg.TabStop = true;
            this._rbAkSuchtestErgebnisNeg.Text = "Neg.";
            this._rbAkSuchtestErgebnisNeg.UseVisualStyleBackColor = true;
            this._rbAkSuchtestErgebnisNeg.CheckedChanged += new System.EventHandler(this._rbAkSuchtestErgebnisNegIn_CheckedChanged);
            // 
            // _rbAkSuchtestErgebnisPos
            // 
            this._rbAkSuchtestErgebnisPos.AutoSize = true;
            this._rbAkSuchtestErgebnisPos.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bsAntikoerper, "AkSuchtestErgebnisPos", true));
            this._rbAkSuchtestErgebnisPos.Location = new System.Drawing.Point(50, 0);
            this._rbAkSuchtestErgebnisPos.Name = "_rbAkSuchtestErgebnisPos";
            this._rbAkSuchtestErgebnisPos.Size = new System.Drawing.Size(46, 17);
            this._rbAkSuchtestErgebnisPos.TabIndex = 2;
            this._rbAkSuchtestErgebnisPos.TabStop = true;
            this._rbAkSuchtestErgebnisPos.Text = "Pos.";
            this._rbAkSuchtestErgebnisPos.UseVisualStyleBackColor = true;
            this._rbAkSuchtestErgebnisPos.CheckedChanged += new System.EventHandler(this._rbAkSuchtestErgebnisPosIn_CheckedChanged);
            // 
            // _tbAkSuchtestTiter
            // 
            this._tbAkSuchtestTiter.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsAntikoerper, "AkSuchtestTiter", true));
            this._tbAkSuchtestTiter.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbAkSuchtestTiter.Location = new System.Drawing.Point(302, 44);
            this._tbAkSuchtestTiter.MaxLength = 4;
            this._tbAkSuchtestTiter.Name = "_tbAkSuchtestTiter";
            this._tbAkSuchtestTiter.Size = new System.Drawing.Size(45, 24);
            this._tbAkSuchtestTiter.TabIndex = 2;
            this._tbAkSuchtestTiter.Tag = "Integer";
            this._tbAkSuchtestTiter.Leave += new System.EventHandler(this._tbAkSuchtestTiterIn_Leave);
            // 
            // _gbSerologieAKSuchtest
            // 
            this._gbSerologieAKSuchtest.Controls.Add(this._chUnterschriftDesArztes);
            this._gbSerologieAKSuchtest.Controls.Add(this._ulAkSuchtestKommentar);
            this._gbSerologieAKSuchtest.Controls.Add(this._tbAkSuchtestArztVorname);
            this._gbSerologieAKSuchtest.Controls.Add(this._tbAkSuchtestArztTitel);
            this._gbSerologieAKSuchtest.Controls.Add(this._btCancel);
            this._gbSerologieAKSuchtest.Controls.Add(this._ulAkSuchtestErgebnisTiter);
            this._gbSerologieAKSuchtest.Controls.Add(this._pnErgebnis);
            this._gbSerologieAKSuchtest.Controls.Add(this._tbAkSuchtestProtokollNr);
            this._gbSerologieAKSuchtest.Controls.Add(this._btSpeichern);
            this._gbSerologieAKSuchtest.Controls.Add(this._tbAkSuchtestTiter);
            this._gbSerologieAKSuchtest.Controls.Add(this._dtpAntikoerperDate);
            this._gbSerologieAKSuchtest.Controls.Add(this._tbAkSuchtestArzt);
            this._gbSerologieAKSuchtest.Controls.Add(this._ulAkSuchtestArzt);
            this._gbSerologieAKSuchtest.Controls.Add(this._chAkSuchtestKontrolle);
            this._gbSerologieAKSuchtest.Controls.Add(this._ulAkSuchtestProtokollNr);
            this._gbSerologieAKSuchtest.Controls.Add(this._ulAkSuchtestDatum);
            this._gbSerologieAKSuchtest.Controls.Add(this._ulTiter);
            this._gbSerologieAKSuchtest.Controls.Add(this._tbAkSuchtestTiterkommentar);
            this._gbSerologieAKSuchtest.Controls.Add(this._ulAkSuchtestKontrolle);
            this._gbSerologieAKSuchtest.Location = new System.Drawing.Point(3, 0);
            this._gbSerologieAKSuchtest.Name = "_gbSerologieAKSuchtest";
            this._gbSerologieAKSuchtest.Size = new System.Drawing.Size(740, 237);
            this._gbSerologieAKSuchtest.TabIndex = 0;
            this._gbSerologieAKSuchtest.TabStop = false;
            // 
            // _chUnterschriftDesArztes
            // 
            this._chUnterschriftDesArztes.AutoSize = true;
            this._chUnterschriftDesArztes.Location = new System.Drawing.Point(9, 151);
            this._chUnterschriftDesArztes.Name = "_chUnterschriftDesArztes";
            this._chUnterschriftDesArztes.Size = new System.Drawing.Size(132, 17);
            this._chUnterschriftDesArztes.TabIndex = 6;
            this._chUnterschriftDesArztes.Text = "Unterschrift des Arztes";
            this._chUnterschriftDesArztes.UseVisualStyleBackColor = true;
            this._chUnterschriftDesArztes.CheckedChanged += new System.EventHandler(this._chUnterschriftDesArztes_CheckedChanged);
            // 
            // _ulAkSuchtestKommentar
            // 
            this._ulAkSuchtestKommentar.AutoSize = true;
            this._ulAkSuchtestKommentar.Location = new System.Drawing.Point(6, 74);
            this._ulAkSuchtestKommentar.Name = "_ulAkSuchtestKommentar";
            this._ulAkSuchtestKommentar.Size = new System.Drawing.Size(60, 13);
            this._ulAkSuchtestKommentar.TabIndex = 18;
            this._ulAkSuchtestKommentar.Text = "Kommentar";
            // 
            // _tbAkSuchtestArztVorname
            // 
            this._tbAkSuchtestArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbAkSuchtestArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsAntikoerper, "AuthorFirstName", true));
            this._tbAkSuchtestArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbAkSuchtestArztVorname.Location = new System.Drawing.Point(260, 175);
            this._tbAkSuchtestArztVorname.MaxLength = 35;
            this._tbAkSuchtestArztVorname.Name = "_tbAkSuchtestArztVorname";
            this._tbAkSuchtestArztVorname.ReadOnly = true;
            this._tbAkSuchtestArztVorname.Size = new System.Drawing.Size(224, 20);
            this._tbAkSuchtestArztVorname.TabIndex = 8;
            this._tbAkSuchtestArztVorname.Tag = "Integer";
            // 
            // _tbAkSuchtestArztTitel
            // 
            this._tbAkSuchtestArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbAkSuchtestArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsAntikoerper, "AuthorTitle", true));
            this._tbAkSuchtestArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbAkSuchtestArztTitel.Location = new System.Drawing.Point(147, 175);
            this._tbAkSuchtestArztTitel.MaxLength = 15;
            this._tbAkSuchtestArztTitel.Name = "_tbAkSuchtestArztTitel";
            this._tbAkSuchtestArztTitel.ReadOnly = true;
            this._tbAkSuchtestArztTitel.Size = new System.Drawing.Size(85, 20);
            this._tbAkSuchtestArztTitel.TabIndex = 7;
            this._tbAkSuchtestArztTitel.Tag = "Integer";
            // 
            // _btCancel
            // 
            this._btCancel.Location = new System.Drawing.Point(506, 205);
            this._btCancel.Name = "_btCancel";
            this._btCancel.Size = new System.Drawing.Size(85, 23);
            this._btCancel.TabIndex = 11;
            this._btCancel.Text = "Abbrechen";
            this._btCancel.UseVisualStyleBackColor = true;
            this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
            // 
            // SerologieAKSuchtestRowUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "SerologieAKSuchtestRowUC";
            this.Size = new System.Drawing.Size(755, 285);
            this._pnSummary.ResumeLayout(false);
            this._pnDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._bsAntikoerper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpAntikoerperDate)).EndInit();
            this._pnErgebnis.ResumeLayout(false);
            this._pnErgebnis.PerformLayout();
            this._gbSerologieAKSuchtest.ResumeLayout(false);
            this._gbSerologieAKSuchtest.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Binding-Source von <code>Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieAntikoerper</code> .
        /// </summary>
        internal System.Windows.Forms.BindingSource _bsAntikoerper;

        /// <summary>
        /// <code>GroupBox</code> für den View von SerologieAKSuchtest.
        /// </summary>
        private System.Windows.Forms.GroupBox _gbSerologieAKSuchtest;

        /// <summary>
        /// Button "Abbrechen" - verwirft die Änderungen
        /// </summary>
        private System.Windows.Forms.Button _btCancel;

        /// <summary>
        /// Anzeige des Datums in der Zusammenfassung.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel _ulAkSuchtestDatumOut;

        /// <summary>
        /// Anzeige des Ergebnisses in der Zusammenfassung.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel _ulAkSuchtestErgebnis;

        /// <summary>
        /// Anzeige des Titers in der Zusammenfassung.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel _ulAkSuchtestTiterOut;

        /// <summary>
        /// Anzeige des Titerkommentars in der Zusammenfassung.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel _ulAkSuchtestTiterkommentarOut;

        /// <summary>
        /// Anzeige der Kontrolle in der Zusammenfassung.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel _ulAkSuchtestKontrolleOut;

        /// <summary>
        /// Anzeige der Protokoll-Nr in der Zusammenfassung.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel _ulAkSuchtestProtokollNrOut;

        /// <summary>
        /// Anzeige des Arztes in der Zusammenfassung.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel _ulAkSuchtestArztOut;

        /// <summary>
        /// Button "Speichern" - wechselt auf den Modus "SummaryPage"
        /// </summary>
        private System.Windows.Forms.Button _btSpeichern;

        /// <summary>
        /// Eingabe des Titerkommentars.
        /// <br/>Maximale Eingabe beträgt 50 Zeichen.
        /// </summary>
        private System.Windows.Forms.TextBox _tbAkSuchtestTiterkommentar;

        /// <summary>
        /// Beschriftung "Ergebnis".
        /// </summary>
        private System.Windows.Forms.Label _ulAkSuchtestErgebnisTiter;

        /// <summary>
        /// Beschriftung "Titer 1:".
        /// </summary>
        private System.Windows.Forms.Label _ulTiter;

        /// <summary>
        /// Anzeige der Kontrolle.
        /// </summary>
        private System.Windows.Forms.CheckBox _chAkSuchtestKontrolle;

        /// <summary>
        /// Beschriftung "Kontrolle".
        /// </summary>
        private System.Windows.Forms.Label _ulAkSuchtestKontrolle;

        /// <summary>
        /// Nachname des Arztes.
        /// </summary>
        private System.Windows.Forms.TextBox _tbAkSuchtestArzt;

        /// <summary>
        /// Beschriftung für den Arzt.
        /// </summary>
        private System.Windows.Forms.Label _ulAkSuchtestArzt;

        /// <summary>
        /// Eingabe der Protokoll-Nr.
        /// </summary>
        private System.Windows.Forms.TextBox _tbAkSuchtestProtokollNr;

        /// <summary>
        /// Beschriftung "Protokoll-Nr".
        /// </summary>
        private System.Windows.Forms.Label _ulAkSuchtestProtokollNr;

        /// <summary>
        /// Eingabe des Datums der Untersuchung.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpAntikoerperDate;

        /// <summary>
        /// Beschriftung "Datum der Untersuchung".
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel _ulAkSuchtestDatum;

        /// <summary>
        /// Panel für die RadioButtons des Ergebnisses.
        /// </summary>
        private System.Windows.Forms.Panel _pnErgebnis;

        /// <summary>
        /// RadioButton "Neg." für <see cref="_pnErgebnis"/>
        /// </summary>
        private System.Windows.Forms.RadioButton _rbAkSuchtestErgebnisNeg;

        /// <summary>
        /// RadioButton "Pos." für <see cref="_pnErgebnis"/>
        /// </summary>
        private System.Windows.Forms.RadioButton _rbAkSuchtestErgebnisPos;

        /// <summary>
        /// Eingabe des Titers.
        /// </summary>
        private System.Windows.Forms.TextBox _tbAkSuchtestTiter;

        /// <summary>
        /// Checkbox "Unterschrift des Arztes".
        /// </summary>
        private System.Windows.Forms.CheckBox _chUnterschriftDesArztes;

        /// <summary>
        /// Beschriftung für <see cref="_tbAkSuchtestTiterkommentar"/>.
        /// </summary>
        private System.Windows.Forms.Label _ulAkSuchtestKommentar;

        /// <summary>
        /// Vorname des Arztes.
        /// </summary>
        private System.Windows.Forms.TextBox _tbAkSuchtestArztVorname;

        /// <summary>
        /// Titel des Arztes.
        /// </summary>
        private System.Windows.Forms.TextBox _tbAkSuchtestArztTitel;

        /// <summary>
        /// ToolTip für die Eingabefelder.
        /// </summary>
        private System.Windows.Forms.ToolTip _ttpAntikoerper;

        #endregion
    }
}
