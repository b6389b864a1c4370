namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class UltraschallZwischenuntersuchungRowUC : TableRowUC
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance("Link", 1728532);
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
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance("Link", 1728532);
            this._chZwischenuntersuchungBewegung = new System.Windows.Forms.CheckBox();
            this._bsUltraschallZwischenuntersuchung = new System.Windows.Forms.BindingSource(this.components);
            this._ulZwischenuntersuchungBewegung = new System.Windows.Forms.Label();
            this._chZwischenuntersuchungHerztaetigkeit = new System.Windows.Forms.CheckBox();
            this._ulZwischenuntersuchungHerztaetigkeit = new System.Windows.Forms.Label();
            this._chZwischenuntersuchungFetalerStrukturen = new System.Windows.Forms.CheckBox();
            this._ulZwischenuntersuchungFetaleStrukturen = new System.Windows.Forms.Label();
            this._chZwischenuntersuchungKoerperumriss = new System.Windows.Forms.CheckBox();
            this._ulZwischenuntersuchungKoerperumriss = new System.Windows.Forms.Label();
            this._chZwischenuntersuchungKoerperlicheEntwicklung = new System.Windows.Forms.CheckBox();
            this._ulZwischenuntersuchungKoerperEntwicklung = new System.Windows.Forms.Label();
            this._chZwischenuntersuchungFruchtwassermenge = new System.Windows.Forms.CheckBox();
            this._ulZwischenuntersuchungFruchtwassermenge = new System.Windows.Forms.Label();
            this._ulZwischenuntersuchungKonsiliaruntersuchung = new System.Windows.Forms.Label();
            this._chZwischenuntersuchungKonsiliaruntersuchungVeranlasst = new System.Windows.Forms.CheckBox();
            this._tbZwischenuntersuchungBemerkung = new System.Windows.Forms.TextBox();
            this._tbZwischenuntersuchungPlazentalokationKommentar = new System.Windows.Forms.TextBox();
            this._dtpZwischenuntersuchungDatum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._cbZwischenuntersuchungKindslage = new System.Windows.Forms.ComboBox();
            this._ulZwischenuntersuchungKindslage = new System.Windows.Forms.Label();
            this._ulZwischenuntersuchungZeitgerechteEntw = new System.Windows.Forms.Label();
            this._cbZwischenuntersuchungZeitgerechteEntwicklung = new System.Windows.Forms.ComboBox();
            this._ulZwischenuntersuchungPlazenta = new System.Windows.Forms.Label();
            this._cbZwischenuntersuchungPlazentalokation = new System.Windows.Forms.ComboBox();
            this._tbZwischenuntersuchungArzt = new System.Windows.Forms.TextBox();
            this._ulZwischenuntersuchungArzt = new System.Windows.Forms.Label();
            this._ulZwischenuntersuchungDatum = new System.Windows.Forms.Label();
            this.grpKontrollBefunde = new System.Windows.Forms.GroupBox();
            this._ulZwischenuntersuchungBemerkungen = new System.Windows.Forms.Label();
            this._tbRechnerischeSswInWochenUndTagen = new System.Windows.Forms.TextBox();
            this._ulZwischenuntersuchungRechnerischeSSW = new System.Windows.Forms.Label();
            this._chZwischenuntersuchungLebenszeichen = new System.Windows.Forms.CheckBox();
            this._ulZwischenuntersuchungEinling = new System.Windows.Forms.Label();
            this._ulZwischenuntersuchungLebenszeichen = new System.Windows.Forms.Label();
            this._chZwischenuntersuchungEinling = new System.Windows.Forms.CheckBox();
            this._btSpeichern = new System.Windows.Forms.Button();
            this._ulZwischenuntersuchungDatumOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulZwischenuntersuchungRechnerischeSswOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulZwischenuntersuchungEinlingOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulZwischenuntersuchungLebenszeichenOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulZwischenuntersuchungKindslageOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulZwischenuntersuchungPlazentalokationOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulZwischenuntersuchungZeitgerechteEntwicklungOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulZwischenuntersuchungFruchtwassermengeOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulZwischenuntersuchungFetalerStrukturenOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulZwischenuntersuchungKonsiliaruntersuchungVeranlasstOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulZwischenuntersuchungKoerperlicheEntwicklungOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulZwischenuntersuchungHerztaetigkeitOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulZwischenuntersuchungKoerperumrissOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulZwischenuntersuchungBewegungOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulZwischenuntersuchungBpdOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulZwischenuntersuchungAtdOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulZwischenuntersuchungFlOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulZwischenuntersuchungFodOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulZwischenuntersuchungApdOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulZwischenuntersuchungArztOut = new Infragistics.Win.Misc.UltraLabel();
            this._btNormkurvenATD = new System.Windows.Forms.Button();
            this._btNormkurvenBPD = new System.Windows.Forms.Button();
            this._btCancel = new System.Windows.Forms.Button();
            this._tbZwischenuntersuchungArztVorname = new System.Windows.Forms.TextBox();
            this._tbZwischenuntersuchungArztTitel = new System.Windows.Forms.TextBox();
            this._gbZwischenuntersuchung = new System.Windows.Forms.GroupBox();
            this._gbZwischenuntersuchungAngabenZumKind = new System.Windows.Forms.GroupBox();
            this._tbZwischenuntersuchungKu3 = new System.Windows.Forms.TextBox();
            this._ulZwischenuntersuchungFOD3 = new System.Windows.Forms.Label();
            this._tbZwischenuntersuchungFod3 = new System.Windows.Forms.TextBox();
            this._ulZwischenuntersuchungBPD3 = new System.Windows.Forms.Label();
            this._tbZwischenuntersuchungBpd3 = new System.Windows.Forms.TextBox();
            this._ulZwischenuntersuchungKU3 = new System.Windows.Forms.Label();
            this._tbZwischenuntersuchungApd3 = new System.Windows.Forms.TextBox();
            this._ulZwischenuntersuchungATD3 = new System.Windows.Forms.Label();
            this._tbZwischenuntersuchungAtd3 = new System.Windows.Forms.TextBox();
            this._ulZwischenuntersuchungAPD3 = new System.Windows.Forms.Label();
            this._tbZwischenuntersuchungAu3 = new System.Windows.Forms.TextBox();
            this._ulZwischenuntersuchungAU3 = new System.Windows.Forms.Label();
            this._ulZwischenuntersuchungFL3 = new System.Windows.Forms.Label();
            this._tbZwischenuntersuchungFl3 = new System.Windows.Forms.TextBox();
            this._ulZwischenuntersuchungHL3 = new System.Windows.Forms.Label();
            this._tbZwischenuntersuchungHl3 = new System.Windows.Forms.TextBox();
            this._tbZwischenuntersuchungKu2 = new System.Windows.Forms.TextBox();
            this._ulZwischenuntersuchungFOD2 = new System.Windows.Forms.Label();
            this._tbZwischenuntersuchungFod2 = new System.Windows.Forms.TextBox();
            this._ulZwischenuntersuchungBPD2 = new System.Windows.Forms.Label();
            this._tbZwischenuntersuchungBpd2 = new System.Windows.Forms.TextBox();
            this._ulZwischenuntersuchungKU2 = new System.Windows.Forms.Label();
            this._tbZwischenuntersuchungApd2 = new System.Windows.Forms.TextBox();
            this._ulZwischenuntersuchungATD2 = new System.Windows.Forms.Label();
            this._tbZwischenuntersuchungAtd2 = new System.Windows.Forms.TextBox();
            this._ulZwischenuntersuchungAPD2 = new System.Windows.Forms.Label();
            this._tbZwischenuntersuchungAu2 = new System.Windows.Forms.TextBox();
            this._ulZwischenuntersuchungAU2 = new System.Windows.Forms.Label();
            this._ulZwischenuntersuchungFL2 = new System.Windows.Forms.Label();
            this._tbZwischenuntersuchungFl2 = new System.Windows.Forms.TextBox();
            this._ulZwischenuntersuchungHL2 = new System.Windows.Forms.Label();
            this._tbZwischenuntersuchungHl2 = new System.Windows.Forms.TextBox();
            this._pnMasseinheit = new System.Windows.Forms.Panel();
            this._rbMm = new System.Windows.Forms.RadioButton();
            this._rbCm = new System.Windows.Forms.RadioButton();
            this._tbZwischenuntersuchungKu = new System.Windows.Forms.TextBox();
            this._ulZwischenuntersuchungFOD = new System.Windows.Forms.Label();
            this._tbZwischenuntersuchungFod = new System.Windows.Forms.TextBox();
            this._ulZwischenuntersuchungBPD = new System.Windows.Forms.Label();
            this._tbZwischenuntersuchungBpd = new System.Windows.Forms.TextBox();
            this._ulZwischenuntersuchungKU = new System.Windows.Forms.Label();
            this._tbZwischenuntersuchungApd = new System.Windows.Forms.TextBox();
            this._ulZwischenuntersuchungATD = new System.Windows.Forms.Label();
            this._tbZwischenuntersuchungAtd = new System.Windows.Forms.TextBox();
            this._ulZwischenuntersuchungAPD = new System.Windows.Forms.Label();
            this._tbZwischenuntersuchungAu = new System.Windows.Forms.TextBox();
            this._ulZwischenuntersuchungAU = new System.Windows.Forms.Label();
            this._ulZwischenuntersuchungFL = new System.Windows.Forms.Label();
            this._tbZwischenuntersuchungFl = new System.Windows.Forms.TextBox();
            this._ulZwischenuntersuchungHL = new System.Windows.Forms.Label();
            this._tbZwischenuntersuchungHl = new System.Windows.Forms.TextBox();
            this._btNormkurven = new System.Windows.Forms.Button();
            this._chZwischenuntersuchungUnterschriftDesArztes = new System.Windows.Forms.CheckBox();
            this._btgbUntersuchungsstatusStandardwerte = new System.Windows.Forms.Button();
            this._tbZwischenuntersuchungSswKorrigiertTage = new System.Windows.Forms.TextBox();
            this._ulZwischenuntersuchungSeparator = new System.Windows.Forms.Label();
            this._ulZwischenuntersuchungSSWKorrigiert = new System.Windows.Forms.Label();
            this._tbZwischenuntersuchungSswKorrigiertWochen = new System.Windows.Forms.TextBox();
            this._ulZwischenuntersuchungHlOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulZwischenuntersuchungKuOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulZwischenuntersuchungAuOut = new Infragistics.Win.Misc.UltraLabel();
            this._pnSummary.SuspendLayout();
            this._pnDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsUltraschallZwischenuntersuchung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpZwischenuntersuchungDatum)).BeginInit();
            this.grpKontrollBefunde.SuspendLayout();
            this._gbZwischenuntersuchung.SuspendLayout();
            this._gbZwischenuntersuchungAngabenZumKind.SuspendLayout();
            this._pnMasseinheit.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnSummary
            // 
            this._pnSummary.Controls.Add(this._ulZwischenuntersuchungDatumOut);
            this._pnSummary.Controls.Add(this._ulZwischenuntersuchungAuOut);
            this._pnSummary.Controls.Add(this._ulZwischenuntersuchungKuOut);
            this._pnSummary.Controls.Add(this._ulZwischenuntersuchungHlOut);
            this._pnSummary.Controls.Add(this._ulZwischenuntersuchungArztOut);
            this._pnSummary.Controls.Add(this._ulZwischenuntersuchungApdOut);
            this._pnSummary.Controls.Add(this._ulZwischenuntersuchungFodOut);
            this._pnSummary.Controls.Add(this._ulZwischenuntersuchungFlOut);
            this._pnSummary.Controls.Add(this._ulZwischenuntersuchungAtdOut);
            this._pnSummary.Controls.Add(this._ulZwischenuntersuchungBpdOut);
            this._pnSummary.Controls.Add(this._ulZwischenuntersuchungBewegungOut);
            this._pnSummary.Controls.Add(this._ulZwischenuntersuchungKoerperumrissOut);
            this._pnSummary.Controls.Add(this._ulZwischenuntersuchungHerztaetigkeitOut);
            this._pnSummary.Controls.Add(this._ulZwischenuntersuchungKoerperlicheEntwicklungOut);
            this._pnSummary.Controls.Add(this._ulZwischenuntersuchungKonsiliaruntersuchungVeranlasstOut);
            this._pnSummary.Controls.Add(this._ulZwischenuntersuchungFetalerStrukturenOut);
            this._pnSummary.Controls.Add(this._ulZwischenuntersuchungFruchtwassermengeOut);
            this._pnSummary.Controls.Add(this._ulZwischenuntersuchungZeitgerechteEntwicklungOut);
            this._pnSummary.Controls.Add(this._ulZwischenuntersuchungPlazentalokationOut);
            this._pnSummary.Controls.Add(this._ulZwischenuntersuchungKindslageOut);
            this._pnSummary.Controls.Add(this._ulZwischenuntersuchungLebenszeichenOut);
            this._pnSummary.Controls.Add(this._ulZwischenuntersuchungEinlingOut);
            this._pnSummary.Controls.Add(this._ulZwischenuntersuchungRechnerischeSswOut);
            this._pnSummary.Size = new System.Drawing.Size(753, 24);
            // 
            // _pnDetail
            // 
            this._pnDetail.Controls.Add(this._gbZwischenuntersuchung);
            this._pnDetail.Size = new System.Drawing.Size(753, 573);
            // 
            // _chZwischenuntersuchungBewegung
            // 
            this._chZwischenuntersuchungBewegung.AutoSize = true;
            this._chZwischenuntersuchungBewegung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungBewegung", true));
            this._chZwischenuntersuchungBewegung.Location = new System.Drawing.Point(643, 46);
            this._chZwischenuntersuchungBewegung.Name = "_chZwischenuntersuchungBewegung";
            this._chZwischenuntersuchungBewegung.Size = new System.Drawing.Size(15, 14);
            this._chZwischenuntersuchungBewegung.TabIndex = 5;
            this._chZwischenuntersuchungBewegung.UseVisualStyleBackColor = true;
            // 
            // _bsUltraschallZwischenuntersuchung
            // 
            this._bsUltraschallZwischenuntersuchung.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.UltraschallZwischenuntersuchung);
            // 
            // _ulZwischenuntersuchungBewegung
            // 
            this._ulZwischenuntersuchungBewegung.AutoSize = true;
            this._ulZwischenuntersuchungBewegung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungBewegung.Location = new System.Drawing.Point(503, 47);
            this._ulZwischenuntersuchungBewegung.Name = "_ulZwischenuntersuchungBewegung";
            this._ulZwischenuntersuchungBewegung.Size = new System.Drawing.Size(58, 13);
            this._ulZwischenuntersuchungBewegung.TabIndex = 46;
            this._ulZwischenuntersuchungBewegung.Text = "Bewegung";
            // 
            // _chZwischenuntersuchungHerztaetigkeit
            // 
            this._chZwischenuntersuchungHerztaetigkeit.AutoSize = true;
            this._chZwischenuntersuchungHerztaetigkeit.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungHerztaetigkeit", true));
            this._chZwischenuntersuchungHerztaetigkeit.Location = new System.Drawing.Point(387, 46);
            this._chZwischenuntersuchungHerztaetigkeit.Name = "_chZwischenuntersuchungHerztaetigkeit";
            this._chZwischenuntersuchungHerztaetigkeit.Size = new System.Drawing.Size(15, 14);
            this._chZwischenuntersuchungHerztaetigkeit.TabIndex = 4;
            this._chZwischenuntersuchungHerztaetigkeit.UseVisualStyleBackColor = true;
            // 
            // _ulZwischenuntersuchungHerztaetigkeit
            // 
            this._ulZwischenuntersuchungHerztaetigkeit.AutoSize = true;
            this._ulZwischenuntersuchungHerztaetigkeit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungHerztaetigkeit.Location = new System.Drawing.Point(249, 47);
            this._ulZwischenuntersuchungHerztaetigkeit.Name = "_ulZwischenuntersuchungHerztaetigkeit";
            this._ulZwischenuntersuchungHerztaetigkeit.Size = new System.Drawing.Size(66, 13);
            this._ulZwischenuntersuchungHerztaetigkeit.TabIndex = 44;
            this._ulZwischenuntersuchungHerztaetigkeit.Text = "Herztätigkeit";
            // 
            // _chZwischenuntersuchungFetalerStrukturen
            // 
            this._chZwischenuntersuchungFetalerStrukturen.AutoSize = true;
            this._chZwischenuntersuchungFetalerStrukturen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungFetalerStrukturen", true));
            this._chZwischenuntersuchungFetalerStrukturen.Location = new System.Drawing.Point(142, 46);
            this._chZwischenuntersuchungFetalerStrukturen.Name = "_chZwischenuntersuchungFetalerStrukturen";
            this._chZwischenuntersuchungFetalerStrukturen.Size = new System.Drawing.Size(15, 14);
            this._chZwischenuntersuchungFetalerStrukturen.TabIndex = 3;
            this._chZwischenuntersuchungFetalerStrukturen.UseVisualStyleBackColor = true;
            // 
            // _ulZwischenuntersuchungFetaleStrukturen
            // 
            this._ulZwischenuntersuchungFetaleStrukturen.AutoSize = true;
            this._ulZwischenuntersuchungFetaleStrukturen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungFetaleStrukturen.Location = new System.Drawing.Point(3, 47);
            this._ulZwischenuntersuchungFetaleStrukturen.Name = "_ulZwischenuntersuchungFetaleStrukturen";
            this._ulZwischenuntersuchungFetaleStrukturen.Size = new System.Drawing.Size(88, 13);
            this._ulZwischenuntersuchungFetaleStrukturen.TabIndex = 42;
            this._ulZwischenuntersuchungFetaleStrukturen.Text = "fetaler Strukturen";
            // 
            // _chZwischenuntersuchungKoerperumriss
            // 
            this._chZwischenuntersuchungKoerperumriss.AutoSize = true;
            this._chZwischenuntersuchungKoerperumriss.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungKoerperumriss", true));
            this._chZwischenuntersuchungKoerperumriss.Location = new System.Drawing.Point(643, 23);
            this._chZwischenuntersuchungKoerperumriss.Name = "_chZwischenuntersuchungKoerperumriss";
            this._chZwischenuntersuchungKoerperumriss.Size = new System.Drawing.Size(15, 14);
            this._chZwischenuntersuchungKoerperumriss.TabIndex = 2;
            this._chZwischenuntersuchungKoerperumriss.UseVisualStyleBackColor = true;
            // 
            // _ulZwischenuntersuchungKoerperumriss
            // 
            this._ulZwischenuntersuchungKoerperumriss.AutoSize = true;
            this._ulZwischenuntersuchungKoerperumriss.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungKoerperumriss.Location = new System.Drawing.Point(503, 23);
            this._ulZwischenuntersuchungKoerperumriss.Name = "_ulZwischenuntersuchungKoerperumriss";
            this._ulZwischenuntersuchungKoerperumriss.Size = new System.Drawing.Size(63, 13);
            this._ulZwischenuntersuchungKoerperumriss.TabIndex = 45;
            this._ulZwischenuntersuchungKoerperumriss.Text = "Körperumriß";
            // 
            // _chZwischenuntersuchungKoerperlicheEntwicklung
            // 
            this._chZwischenuntersuchungKoerperlicheEntwicklung.AutoSize = true;
            this._chZwischenuntersuchungKoerperlicheEntwicklung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungKoerperlicheEntwicklung", true));
            this._chZwischenuntersuchungKoerperlicheEntwicklung.Location = new System.Drawing.Point(387, 23);
            this._chZwischenuntersuchungKoerperlicheEntwicklung.Name = "_chZwischenuntersuchungKoerperlicheEntwicklung";
            this._chZwischenuntersuchungKoerperlicheEntwicklung.Size = new System.Drawing.Size(15, 14);
            this._chZwischenuntersuchungKoerperlicheEntwicklung.TabIndex = 1;
            this._chZwischenuntersuchungKoerperlicheEntwicklung.UseVisualStyleBackColor = true;
            // 
            // _ulZwischenuntersuchungKoerperEntwicklung
            // 
            this._ulZwischenuntersuchungKoerperEntwicklung.AutoSize = true;
            this._ulZwischenuntersuchungKoerperEntwicklung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungKoerperEntwicklung.Location = new System.Drawing.Point(249, 23);
            this._ulZwischenuntersuchungKoerperEntwicklung.Name = "_ulZwischenuntersuchungKoerperEntwicklung";
            this._ulZwischenuntersuchungKoerperEntwicklung.Size = new System.Drawing.Size(103, 13);
            this._ulZwischenuntersuchungKoerperEntwicklung.TabIndex = 43;
            this._ulZwischenuntersuchungKoerperEntwicklung.Text = "körperl. Entwicklung";
            // 
            // _chZwischenuntersuchungFruchtwassermenge
            // 
            this._chZwischenuntersuchungFruchtwassermenge.AutoSize = true;
            this._chZwischenuntersuchungFruchtwassermenge.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungFruchtwassermenge", true));
            this._chZwischenuntersuchungFruchtwassermenge.Location = new System.Drawing.Point(142, 23);
            this._chZwischenuntersuchungFruchtwassermenge.Name = "_chZwischenuntersuchungFruchtwassermenge";
            this._chZwischenuntersuchungFruchtwassermenge.Size = new System.Drawing.Size(15, 14);
            this._chZwischenuntersuchungFruchtwassermenge.TabIndex = 0;
            this._chZwischenuntersuchungFruchtwassermenge.UseVisualStyleBackColor = true;
            // 
            // _ulZwischenuntersuchungFruchtwassermenge
            // 
            this._ulZwischenuntersuchungFruchtwassermenge.AutoSize = true;
            this._ulZwischenuntersuchungFruchtwassermenge.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungFruchtwassermenge.Location = new System.Drawing.Point(2, 23);
            this._ulZwischenuntersuchungFruchtwassermenge.Name = "_ulZwischenuntersuchungFruchtwassermenge";
            this._ulZwischenuntersuchungFruchtwassermenge.Size = new System.Drawing.Size(102, 13);
            this._ulZwischenuntersuchungFruchtwassermenge.TabIndex = 41;
            this._ulZwischenuntersuchungFruchtwassermenge.Text = "Fruchtwassermenge";
            // 
            // _ulZwischenuntersuchungKonsiliaruntersuchung
            // 
            this._ulZwischenuntersuchungKonsiliaruntersuchung.AutoSize = true;
            this._ulZwischenuntersuchungKonsiliaruntersuchung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungKonsiliaruntersuchung.Location = new System.Drawing.Point(263, 111);
            this._ulZwischenuntersuchungKonsiliaruntersuchung.Name = "_ulZwischenuntersuchungKonsiliaruntersuchung";
            this._ulZwischenuntersuchungKonsiliaruntersuchung.Size = new System.Drawing.Size(125, 13);
            this._ulZwischenuntersuchungKonsiliaruntersuchung.TabIndex = 40;
            this._ulZwischenuntersuchungKonsiliaruntersuchung.Text = "Konsiliarunters. veranlaßt";
            // 
            // _chZwischenuntersuchungKonsiliaruntersuchungVeranlasst
            // 
            this._chZwischenuntersuchungKonsiliaruntersuchungVeranlasst.AutoSize = true;
            this._chZwischenuntersuchungKonsiliaruntersuchungVeranlasst.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungKonsiliaruntersuchungVeranlasst", true));
            this._chZwischenuntersuchungKonsiliaruntersuchungVeranlasst.Location = new System.Drawing.Point(393, 111);
            this._chZwischenuntersuchungKonsiliaruntersuchungVeranlasst.Name = "_chZwischenuntersuchungKonsiliaruntersuchungVeranlasst";
            this._chZwischenuntersuchungKonsiliaruntersuchungVeranlasst.Size = new System.Drawing.Size(15, 14);
            this._chZwischenuntersuchungKonsiliaruntersuchungVeranlasst.TabIndex = 13;
            this._chZwischenuntersuchungKonsiliaruntersuchungVeranlasst.UseVisualStyleBackColor = true;
            // 
            // _tbZwischenuntersuchungBemerkung
            // 
            this._tbZwischenuntersuchungBemerkung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungBemerkung", true));
            this._tbZwischenuntersuchungBemerkung.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbZwischenuntersuchungBemerkung.Location = new System.Drawing.Point(147, 389);
            this._tbZwischenuntersuchungBemerkung.MaxLength = 250;
            this._tbZwischenuntersuchungBemerkung.Multiline = true;
            this._tbZwischenuntersuchungBemerkung.Name = "_tbZwischenuntersuchungBemerkung";
            this._tbZwischenuntersuchungBemerkung.Size = new System.Drawing.Size(581, 78);
            this._tbZwischenuntersuchungBemerkung.TabIndex = 18;
            // 
            // _tbZwischenuntersuchungPlazentalokationKommentar
            // 
            this._tbZwischenuntersuchungPlazentalokationKommentar.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungPlazentalokationKommentar", true));
            this._tbZwischenuntersuchungPlazentalokationKommentar.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbZwischenuntersuchungPlazentalokationKommentar.Location = new System.Drawing.Point(467, 77);
            this._tbZwischenuntersuchungPlazentalokationKommentar.MaxLength = 50;
            this._tbZwischenuntersuchungPlazentalokationKommentar.Multiline = true;
            this._tbZwischenuntersuchungPlazentalokationKommentar.Name = "_tbZwischenuntersuchungPlazentalokationKommentar";
            this._tbZwischenuntersuchungPlazentalokationKommentar.Size = new System.Drawing.Size(262, 43);
            this._tbZwischenuntersuchungPlazentalokationKommentar.TabIndex = 11;
            // 
            // _dtpZwischenuntersuchungDatum
            // 
            this._dtpZwischenuntersuchungDatum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "Date", true));
            this._dtpZwischenuntersuchungDatum.Location = new System.Drawing.Point(147, 15);
            this._dtpZwischenuntersuchungDatum.Name = "_dtpZwischenuntersuchungDatum";
            this._dtpZwischenuntersuchungDatum.Size = new System.Drawing.Size(86, 21);
            this._dtpZwischenuntersuchungDatum.TabIndex = 1;
            // 
            // _cbZwischenuntersuchungKindslage
            // 
            this._cbZwischenuntersuchungKindslage.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungKindslage", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._cbZwischenuntersuchungKindslage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbZwischenuntersuchungKindslage.FormattingEnabled = true;
            this._cbZwischenuntersuchungKindslage.Items.AddRange(new object[] {
            "",
            "Schädellage",
            "Beckenendlage",
            "Querlage",
            "Schräglage"});
            this._cbZwischenuntersuchungKindslage.Location = new System.Drawing.Point(393, 130);
            this._cbZwischenuntersuchungKindslage.Name = "_cbZwischenuntersuchungKindslage";
            this._cbZwischenuntersuchungKindslage.Size = new System.Drawing.Size(154, 21);
            this._cbZwischenuntersuchungKindslage.TabIndex = 15;
            // 
            // _ulZwischenuntersuchungKindslage
            // 
            this._ulZwischenuntersuchungKindslage.AutoSize = true;
            this._ulZwischenuntersuchungKindslage.Location = new System.Drawing.Point(263, 136);
            this._ulZwischenuntersuchungKindslage.Name = "_ulZwischenuntersuchungKindslage";
            this._ulZwischenuntersuchungKindslage.Size = new System.Drawing.Size(53, 13);
            this._ulZwischenuntersuchungKindslage.TabIndex = 37;
            this._ulZwischenuntersuchungKindslage.Text = "Kindslage";
            // 
            // _ulZwischenuntersuchungZeitgerechteEntw
            // 
            this._ulZwischenuntersuchungZeitgerechteEntw.AutoSize = true;
            this._ulZwischenuntersuchungZeitgerechteEntw.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungZeitgerechteEntw.Location = new System.Drawing.Point(7, 136);
            this._ulZwischenuntersuchungZeitgerechteEntw.Name = "_ulZwischenuntersuchungZeitgerechteEntw";
            this._ulZwischenuntersuchungZeitgerechteEntw.Size = new System.Drawing.Size(113, 13);
            this._ulZwischenuntersuchungZeitgerechteEntw.TabIndex = 36;
            this._ulZwischenuntersuchungZeitgerechteEntw.Text = "Zeitgerechte Entwickl.";
            // 
            // _cbZwischenuntersuchungZeitgerechteEntwicklung
            // 
            this._cbZwischenuntersuchungZeitgerechteEntwicklung.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungZeitgerechteEntwicklung", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._cbZwischenuntersuchungZeitgerechteEntwicklung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbZwischenuntersuchungZeitgerechteEntwicklung.FormattingEnabled = true;
            this._cbZwischenuntersuchungZeitgerechteEntwicklung.Items.AddRange(new object[] {
            "",
            "ja",
            "nein",
            "Kontrolle"});
            this._cbZwischenuntersuchungZeitgerechteEntwicklung.Location = new System.Drawing.Point(147, 130);
            this._cbZwischenuntersuchungZeitgerechteEntwicklung.Name = "_cbZwischenuntersuchungZeitgerechteEntwicklung";
            this._cbZwischenuntersuchungZeitgerechteEntwicklung.Size = new System.Drawing.Size(70, 21);
            this._cbZwischenuntersuchungZeitgerechteEntwicklung.TabIndex = 14;
            // 
            // _ulZwischenuntersuchungPlazenta
            // 
            this._ulZwischenuntersuchungPlazenta.AutoSize = true;
            this._ulZwischenuntersuchungPlazenta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungPlazenta.Location = new System.Drawing.Point(263, 81);
            this._ulZwischenuntersuchungPlazenta.Name = "_ulZwischenuntersuchungPlazenta";
            this._ulZwischenuntersuchungPlazenta.Size = new System.Drawing.Size(105, 13);
            this._ulZwischenuntersuchungPlazenta.TabIndex = 39;
            this._ulZwischenuntersuchungPlazenta.Text = "Plazentalok./struktur";
            // 
            // _cbZwischenuntersuchungPlazentalokation
            // 
            this._cbZwischenuntersuchungPlazentalokation.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungPlazentalokation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._cbZwischenuntersuchungPlazentalokation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbZwischenuntersuchungPlazentalokation.FormattingEnabled = true;
            this._cbZwischenuntersuchungPlazentalokation.Items.AddRange(new object[] {
            "",
            "normal",
            "Kontrolle"});
            this._cbZwischenuntersuchungPlazentalokation.Location = new System.Drawing.Point(393, 76);
            this._cbZwischenuntersuchungPlazentalokation.Name = "_cbZwischenuntersuchungPlazentalokation";
            this._cbZwischenuntersuchungPlazentalokation.Size = new System.Drawing.Size(70, 21);
            this._cbZwischenuntersuchungPlazentalokation.TabIndex = 10;
            // 
            // _tbZwischenuntersuchungArzt
            // 
            this._tbZwischenuntersuchungArzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbZwischenuntersuchungArzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "AuthorLastName", true));
            this._tbZwischenuntersuchungArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbZwischenuntersuchungArzt.Location = new System.Drawing.Point(512, 504);
            this._tbZwischenuntersuchungArzt.MaxLength = 35;
            this._tbZwischenuntersuchungArzt.Name = "_tbZwischenuntersuchungArzt";
            this._tbZwischenuntersuchungArzt.ReadOnly = true;
            this._tbZwischenuntersuchungArzt.Size = new System.Drawing.Size(216, 20);
            this._tbZwischenuntersuchungArzt.TabIndex = 25;
            this._tbZwischenuntersuchungArzt.TabStop = false;
            this._tbZwischenuntersuchungArzt.Tag = "Integer";
            // 
            // _ulZwischenuntersuchungArzt
            // 
            this._ulZwischenuntersuchungArzt.AutoSize = true;
            this._ulZwischenuntersuchungArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungArzt.Location = new System.Drawing.Point(8, 507);
            this._ulZwischenuntersuchungArzt.Name = "_ulZwischenuntersuchungArzt";
            this._ulZwischenuntersuchungArzt.Size = new System.Drawing.Size(136, 13);
            this._ulZwischenuntersuchungArzt.TabIndex = 57;
            this._ulZwischenuntersuchungArzt.Text = "Arzt (Titel, Vorname, Name)";
            // 
            // _ulZwischenuntersuchungDatum
            // 
            this._ulZwischenuntersuchungDatum.AutoSize = true;
            this._ulZwischenuntersuchungDatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungDatum.Location = new System.Drawing.Point(7, 19);
            this._ulZwischenuntersuchungDatum.Name = "_ulZwischenuntersuchungDatum";
            this._ulZwischenuntersuchungDatum.Size = new System.Drawing.Size(126, 13);
            this._ulZwischenuntersuchungDatum.TabIndex = 32;
            this._ulZwischenuntersuchungDatum.Text = "Datum der Untersuchung";
            // 
            // grpKontrollBefunde
            // 
            this.grpKontrollBefunde.Controls.Add(this._chZwischenuntersuchungBewegung);
            this.grpKontrollBefunde.Controls.Add(this._ulZwischenuntersuchungBewegung);
            this.grpKontrollBefunde.Controls.Add(this._chZwischenuntersuchungHerztaetigkeit);
            this.grpKontrollBefunde.Controls.Add(this._ulZwischenuntersuchungHerztaetigkeit);
            this.grpKontrollBefunde.Controls.Add(this._chZwischenuntersuchungFetalerStrukturen);
            this.grpKontrollBefunde.Controls.Add(this._ulZwischenuntersuchungFetaleStrukturen);
            this.grpKontrollBefunde.Controls.Add(this._chZwischenuntersuchungKoerperumriss);
            this.grpKontrollBefunde.Controls.Add(this._ulZwischenuntersuchungKoerperumriss);
            this.grpKontrollBefunde.Controls.Add(this._chZwischenuntersuchungKoerperlicheEntwicklung);
            this.grpKontrollBefunde.Controls.Add(this._ulZwischenuntersuchungKoerperEntwicklung);
            this.grpKontrollBefunde.Controls.Add(this._chZwischenuntersuchungFruchtwassermenge);
            this.grpKontrollBefunde.Controls.Add(this._ulZwischenuntersuchungFruchtwassermenge);
            this.grpKontrollBefunde.Location = new System.Drawing.Point(6, 159);
            this.grpKontrollBefunde.Name = "grpKontrollBefunde";
            this.grpKontrollBefunde.Size = new System.Drawing.Size(723, 70);
            this.grpKontrollBefunde.TabIndex = 16;
            this.grpKontrollBefunde.TabStop = false;
            this.grpKontrollBefunde.Text = "Kontrollbedürftige Befunde hinsichtlich";
            // 
            // _ulZwischenuntersuchungBemerkungen
            // 
            this._ulZwischenuntersuchungBemerkungen.AutoSize = true;
            this._ulZwischenuntersuchungBemerkungen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungBemerkungen.Location = new System.Drawing.Point(7, 393);
            this._ulZwischenuntersuchungBemerkungen.Name = "_ulZwischenuntersuchungBemerkungen";
            this._ulZwischenuntersuchungBemerkungen.Size = new System.Drawing.Size(73, 13);
            this._ulZwischenuntersuchungBemerkungen.TabIndex = 55;
            this._ulZwischenuntersuchungBemerkungen.Text = "Bemerkungen";
            // 
            // _tbRechnerischeSswInWochenUndTagen
            // 
            this._tbRechnerischeSswInWochenUndTagen.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbRechnerischeSswInWochenUndTagen.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungSswAsString", true));
            this._tbRechnerischeSswInWochenUndTagen.Enabled = false;
            this._tbRechnerischeSswInWochenUndTagen.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbRechnerischeSswInWochenUndTagen.Location = new System.Drawing.Point(147, 45);
            this._tbRechnerischeSswInWochenUndTagen.MaxLength = 4;
            this._tbRechnerischeSswInWochenUndTagen.Name = "_tbRechnerischeSswInWochenUndTagen";
            this._tbRechnerischeSswInWochenUndTagen.ReadOnly = true;
            this._tbRechnerischeSswInWochenUndTagen.Size = new System.Drawing.Size(45, 24);
            this._tbRechnerischeSswInWochenUndTagen.TabIndex = 6;
            this._tbRechnerischeSswInWochenUndTagen.TabStop = false;
            this._tbRechnerischeSswInWochenUndTagen.Tag = "Integer";
            // 
            // _ulZwischenuntersuchungRechnerischeSSW
            // 
            this._ulZwischenuntersuchungRechnerischeSSW.AutoSize = true;
            this._ulZwischenuntersuchungRechnerischeSSW.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungRechnerischeSSW.Location = new System.Drawing.Point(7, 51);
            this._ulZwischenuntersuchungRechnerischeSSW.Name = "_ulZwischenuntersuchungRechnerischeSSW";
            this._ulZwischenuntersuchungRechnerischeSSW.Size = new System.Drawing.Size(55, 13);
            this._ulZwischenuntersuchungRechnerischeSSW.TabIndex = 33;
            this._ulZwischenuntersuchungRechnerischeSSW.Text = "SSW (LR)";
            // 
            // _chZwischenuntersuchungLebenszeichen
            // 
            this._chZwischenuntersuchungLebenszeichen.AutoSize = true;
            this._chZwischenuntersuchungLebenszeichen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungLebenszeichen", true));
            this._chZwischenuntersuchungLebenszeichen.Location = new System.Drawing.Point(147, 106);
            this._chZwischenuntersuchungLebenszeichen.Name = "_chZwischenuntersuchungLebenszeichen";
            this._chZwischenuntersuchungLebenszeichen.Size = new System.Drawing.Size(15, 14);
            this._chZwischenuntersuchungLebenszeichen.TabIndex = 12;
            this._chZwischenuntersuchungLebenszeichen.UseVisualStyleBackColor = true;
            // 
            // _ulZwischenuntersuchungEinling
            // 
            this._ulZwischenuntersuchungEinling.AutoSize = true;
            this._ulZwischenuntersuchungEinling.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungEinling.Location = new System.Drawing.Point(7, 78);
            this._ulZwischenuntersuchungEinling.Name = "_ulZwischenuntersuchungEinling";
            this._ulZwischenuntersuchungEinling.Size = new System.Drawing.Size(38, 13);
            this._ulZwischenuntersuchungEinling.TabIndex = 34;
            this._ulZwischenuntersuchungEinling.Text = "Einling";
            // 
            // _ulZwischenuntersuchungLebenszeichen
            // 
            this._ulZwischenuntersuchungLebenszeichen.AutoSize = true;
            this._ulZwischenuntersuchungLebenszeichen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungLebenszeichen.Location = new System.Drawing.Point(7, 106);
            this._ulZwischenuntersuchungLebenszeichen.Name = "_ulZwischenuntersuchungLebenszeichen";
            this._ulZwischenuntersuchungLebenszeichen.Size = new System.Drawing.Size(79, 13);
            this._ulZwischenuntersuchungLebenszeichen.TabIndex = 35;
            this._ulZwischenuntersuchungLebenszeichen.Text = "Lebenszeichen";
            // 
            // _chZwischenuntersuchungEinling
            // 
            this._chZwischenuntersuchungEinling.AutoSize = true;
            this._chZwischenuntersuchungEinling.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungEinling", true));
            this._chZwischenuntersuchungEinling.Location = new System.Drawing.Point(147, 79);
            this._chZwischenuntersuchungEinling.Name = "_chZwischenuntersuchungEinling";
            this._chZwischenuntersuchungEinling.Size = new System.Drawing.Size(15, 14);
            this._chZwischenuntersuchungEinling.TabIndex = 9;
            this._chZwischenuntersuchungEinling.UseVisualStyleBackColor = true;
            this._chZwischenuntersuchungEinling.CheckedChanged += new System.EventHandler(this._chZwischenuntersuchungEinling_CheckedChanged);
            // 
            // _btSpeichern
            // 
            this._btSpeichern.Location = new System.Drawing.Point(643, 540);
            this._btSpeichern.Name = "_btSpeichern";
            this._btSpeichern.Size = new System.Drawing.Size(85, 23);
            this._btSpeichern.TabIndex = 30;
            this._btSpeichern.Text = "Speichern";
            this._btSpeichern.UseVisualStyleBackColor = true;
            this._btSpeichern.Click += new System.EventHandler(this._btSpeichern_Click);
            // 
            // _ulZwischenuntersuchungDatumOut
            // 
            appearance.TextHAlignAsString = "Left";
            appearance.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance.TextVAlignAsString = "Middle";
            appearance2.FontData.UnderlineAsString = "True";
            appearance2.ForeColor = System.Drawing.Color.Blue;
            appearance2.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance2.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance2.TextVAlignAsString = "Middle";
            this._ulZwischenuntersuchungDatumOut.Appearances.Add(appearance);
            this._ulZwischenuntersuchungDatumOut.Appearances.Add(appearance2);
            this._ulZwischenuntersuchungDatumOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulZwischenuntersuchungDatumOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulZwischenuntersuchungDatumOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "Date", true));
            this._ulZwischenuntersuchungDatumOut.Location = new System.Drawing.Point(7, 2);
            this._ulZwischenuntersuchungDatumOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZwischenuntersuchungDatumOut.Name = "_ulZwischenuntersuchungDatumOut";
            this._ulZwischenuntersuchungDatumOut.Size = new System.Drawing.Size(75, 22);
            this._ulZwischenuntersuchungDatumOut.TabIndex = 0;
            this._ulZwischenuntersuchungDatumOut.Text = "Neu";
            this._ulZwischenuntersuchungDatumOut.WrapText = false;
            this._ulZwischenuntersuchungDatumOut.Click += new System.EventHandler(this._tbZwischenuntersuchungDatum_Click);
            // 
            // _ulZwischenuntersuchungRechnerischeSswOut
            // 
            appearance3.TextHAlignAsString = "Left";
            appearance3.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance3.TextVAlignAsString = "Middle";
            appearance4.ForeColor = System.Drawing.Color.Blue;
            appearance4.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance4.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance4.TextVAlignAsString = "Middle";
            this._ulZwischenuntersuchungRechnerischeSswOut.Appearances.Add(appearance3);
            this._ulZwischenuntersuchungRechnerischeSswOut.Appearances.Add(appearance4);
            this._ulZwischenuntersuchungRechnerischeSswOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulZwischenuntersuchungRechnerischeSswOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulZwischenuntersuchungRechnerischeSswOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungSswAsString", true));
            this._ulZwischenuntersuchungRechnerischeSswOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulZwischenuntersuchungRechnerischeSswOut.Location = new System.Drawing.Point(82, 2);
            this._ulZwischenuntersuchungRechnerischeSswOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZwischenuntersuchungRechnerischeSswOut.Name = "_ulZwischenuntersuchungRechnerischeSswOut";
            this._ulZwischenuntersuchungRechnerischeSswOut.Size = new System.Drawing.Size(29, 22);
            this._ulZwischenuntersuchungRechnerischeSswOut.TabIndex = 1;
            this._ulZwischenuntersuchungRechnerischeSswOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulZwischenuntersuchungRechnerischeSswOut.WrapText = false;
            // 
            // _ulZwischenuntersuchungEinlingOut
            // 
            appearance5.TextHAlignAsString = "Left";
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance5.TextVAlignAsString = "Middle";
            appearance6.ForeColor = System.Drawing.Color.Blue;
            appearance6.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance6.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance6.TextVAlignAsString = "Middle";
            this._ulZwischenuntersuchungEinlingOut.Appearances.Add(appearance5);
            this._ulZwischenuntersuchungEinlingOut.Appearances.Add(appearance6);
            this._ulZwischenuntersuchungEinlingOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulZwischenuntersuchungEinlingOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulZwischenuntersuchungEinlingOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungEinling", true));
            this._ulZwischenuntersuchungEinlingOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulZwischenuntersuchungEinlingOut.Location = new System.Drawing.Point(111, 2);
            this._ulZwischenuntersuchungEinlingOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZwischenuntersuchungEinlingOut.Name = "_ulZwischenuntersuchungEinlingOut";
            this._ulZwischenuntersuchungEinlingOut.Size = new System.Drawing.Size(29, 22);
            this._ulZwischenuntersuchungEinlingOut.TabIndex = 2;
            this._ulZwischenuntersuchungEinlingOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulZwischenuntersuchungEinlingOut.WrapText = false;
            // 
            // _ulZwischenuntersuchungLebenszeichenOut
            // 
            appearance7.TextHAlignAsString = "Left";
            appearance7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance7.TextVAlignAsString = "Middle";
            appearance8.ForeColor = System.Drawing.Color.Blue;
            appearance8.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance8.TextVAlignAsString = "Middle";
            this._ulZwischenuntersuchungLebenszeichenOut.Appearances.Add(appearance7);
            this._ulZwischenuntersuchungLebenszeichenOut.Appearances.Add(appearance8);
            this._ulZwischenuntersuchungLebenszeichenOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulZwischenuntersuchungLebenszeichenOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulZwischenuntersuchungLebenszeichenOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungLebenszeichen", true));
            this._ulZwischenuntersuchungLebenszeichenOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulZwischenuntersuchungLebenszeichenOut.Location = new System.Drawing.Point(140, 2);
            this._ulZwischenuntersuchungLebenszeichenOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZwischenuntersuchungLebenszeichenOut.Name = "_ulZwischenuntersuchungLebenszeichenOut";
            this._ulZwischenuntersuchungLebenszeichenOut.Size = new System.Drawing.Size(29, 22);
            this._ulZwischenuntersuchungLebenszeichenOut.TabIndex = 3;
            this._ulZwischenuntersuchungLebenszeichenOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulZwischenuntersuchungLebenszeichenOut.WrapText = false;
            // 
            // _ulZwischenuntersuchungKindslageOut
            // 
            appearance9.TextHAlignAsString = "Left";
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance9.TextVAlignAsString = "Middle";
            appearance10.ForeColor = System.Drawing.Color.Blue;
            appearance10.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance10.TextVAlignAsString = "Middle";
            this._ulZwischenuntersuchungKindslageOut.Appearances.Add(appearance9);
            this._ulZwischenuntersuchungKindslageOut.Appearances.Add(appearance10);
            this._ulZwischenuntersuchungKindslageOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulZwischenuntersuchungKindslageOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulZwischenuntersuchungKindslageOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungKindslage", true));
            this._ulZwischenuntersuchungKindslageOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulZwischenuntersuchungKindslageOut.Location = new System.Drawing.Point(202, 2);
            this._ulZwischenuntersuchungKindslageOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZwischenuntersuchungKindslageOut.Name = "_ulZwischenuntersuchungKindslageOut";
            this._ulZwischenuntersuchungKindslageOut.Size = new System.Drawing.Size(29, 22);
            this._ulZwischenuntersuchungKindslageOut.TabIndex = 5;
            this._ulZwischenuntersuchungKindslageOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulZwischenuntersuchungKindslageOut.WrapText = false;
            // 
            // _ulZwischenuntersuchungPlazentalokationOut
            // 
            appearance11.TextHAlignAsString = "Left";
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance11.TextVAlignAsString = "Middle";
            appearance12.ForeColor = System.Drawing.Color.Blue;
            appearance12.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance12.TextVAlignAsString = "Middle";
            this._ulZwischenuntersuchungPlazentalokationOut.Appearances.Add(appearance11);
            this._ulZwischenuntersuchungPlazentalokationOut.Appearances.Add(appearance12);
            this._ulZwischenuntersuchungPlazentalokationOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulZwischenuntersuchungPlazentalokationOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulZwischenuntersuchungPlazentalokationOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungPlazentalokation", true));
            this._ulZwischenuntersuchungPlazentalokationOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulZwischenuntersuchungPlazentalokationOut.Location = new System.Drawing.Point(231, 2);
            this._ulZwischenuntersuchungPlazentalokationOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZwischenuntersuchungPlazentalokationOut.Name = "_ulZwischenuntersuchungPlazentalokationOut";
            this._ulZwischenuntersuchungPlazentalokationOut.Size = new System.Drawing.Size(46, 22);
            this._ulZwischenuntersuchungPlazentalokationOut.TabIndex = 6;
            this._ulZwischenuntersuchungPlazentalokationOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulZwischenuntersuchungPlazentalokationOut.WrapText = false;
            // 
            // _ulZwischenuntersuchungZeitgerechteEntwicklungOut
            // 
            appearance13.TextHAlignAsString = "Left";
            appearance13.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance13.TextVAlignAsString = "Middle";
            appearance14.ForeColor = System.Drawing.Color.Blue;
            appearance14.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance14.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance14.TextVAlignAsString = "Middle";
            this._ulZwischenuntersuchungZeitgerechteEntwicklungOut.Appearances.Add(appearance13);
            this._ulZwischenuntersuchungZeitgerechteEntwicklungOut.Appearances.Add(appearance14);
            this._ulZwischenuntersuchungZeitgerechteEntwicklungOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulZwischenuntersuchungZeitgerechteEntwicklungOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulZwischenuntersuchungZeitgerechteEntwicklungOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungZeitgerechteEntwicklung", true));
            this._ulZwischenuntersuchungZeitgerechteEntwicklungOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulZwischenuntersuchungZeitgerechteEntwicklungOut.Location = new System.Drawing.Point(169, 2);
            this._ulZwischenuntersuchungZeitgerechteEntwicklungOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZwischenuntersuchungZeitgerechteEntwicklungOut.Name = "_ulZwischenuntersuchungZeitgerechteEntwicklungOut";
            this._ulZwischenuntersuchungZeitgerechteEntwicklungOut.Size = new System.Drawing.Size(33, 22);
            this._ulZwischenuntersuchungZeitgerechteEntwicklungOut.TabIndex = 4;
            this._ulZwischenuntersuchungZeitgerechteEntwicklungOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulZwischenuntersuchungZeitgerechteEntwicklungOut.WrapText = false;
            // 
            // _ulZwischenuntersuchungFruchtwassermengeOut
            // 
            appearance15.TextHAlignAsString = "Left";
            appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance15.TextVAlignAsString = "Middle";
            appearance16.ForeColor = System.Drawing.Color.Blue;
            appearance16.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance16.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance16.TextVAlignAsString = "Middle";
            this._ulZwischenuntersuchungFruchtwassermengeOut.Appearances.Add(appearance15);
            this._ulZwischenuntersuchungFruchtwassermengeOut.Appearances.Add(appearance16);
            this._ulZwischenuntersuchungFruchtwassermengeOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulZwischenuntersuchungFruchtwassermengeOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulZwischenuntersuchungFruchtwassermengeOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungFruchtwassermenge", true));
            this._ulZwischenuntersuchungFruchtwassermengeOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulZwischenuntersuchungFruchtwassermengeOut.Location = new System.Drawing.Point(304, 2);
            this._ulZwischenuntersuchungFruchtwassermengeOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZwischenuntersuchungFruchtwassermengeOut.Name = "_ulZwischenuntersuchungFruchtwassermengeOut";
            this._ulZwischenuntersuchungFruchtwassermengeOut.Size = new System.Drawing.Size(27, 22);
            this._ulZwischenuntersuchungFruchtwassermengeOut.TabIndex = 8;
            this._ulZwischenuntersuchungFruchtwassermengeOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulZwischenuntersuchungFruchtwassermengeOut.WrapText = false;
            // 
            // _ulZwischenuntersuchungFetalerStrukturenOut
            // 
            appearance17.TextHAlignAsString = "Left";
            appearance17.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance17.TextVAlignAsString = "Middle";
            appearance18.ForeColor = System.Drawing.Color.Blue;
            appearance18.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance18.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance18.TextVAlignAsString = "Middle";
            this._ulZwischenuntersuchungFetalerStrukturenOut.Appearances.Add(appearance17);
            this._ulZwischenuntersuchungFetalerStrukturenOut.Appearances.Add(appearance18);
            this._ulZwischenuntersuchungFetalerStrukturenOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulZwischenuntersuchungFetalerStrukturenOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulZwischenuntersuchungFetalerStrukturenOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungFetalerStrukturen", true));
            this._ulZwischenuntersuchungFetalerStrukturenOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulZwischenuntersuchungFetalerStrukturenOut.Location = new System.Drawing.Point(331, 2);
            this._ulZwischenuntersuchungFetalerStrukturenOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZwischenuntersuchungFetalerStrukturenOut.Name = "_ulZwischenuntersuchungFetalerStrukturenOut";
            this._ulZwischenuntersuchungFetalerStrukturenOut.Size = new System.Drawing.Size(27, 22);
            this._ulZwischenuntersuchungFetalerStrukturenOut.TabIndex = 9;
            this._ulZwischenuntersuchungFetalerStrukturenOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulZwischenuntersuchungFetalerStrukturenOut.WrapText = false;
            // 
            // _ulZwischenuntersuchungKonsiliaruntersuchungVeranlasstOut
            // 
            appearance19.TextHAlignAsString = "Left";
            appearance19.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance19.TextVAlignAsString = "Middle";
            appearance20.ForeColor = System.Drawing.Color.Blue;
            appearance20.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance20.TextVAlignAsString = "Middle";
            this._ulZwischenuntersuchungKonsiliaruntersuchungVeranlasstOut.Appearances.Add(appearance19);
            this._ulZwischenuntersuchungKonsiliaruntersuchungVeranlasstOut.Appearances.Add(appearance20);
            this._ulZwischenuntersuchungKonsiliaruntersuchungVeranlasstOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulZwischenuntersuchungKonsiliaruntersuchungVeranlasstOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulZwischenuntersuchungKonsiliaruntersuchungVeranlasstOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungKonsiliaruntersuchungVeranlasst", true));
            this._ulZwischenuntersuchungKonsiliaruntersuchungVeranlasstOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulZwischenuntersuchungKonsiliaruntersuchungVeranlasstOut.Location = new System.Drawing.Point(277, 2);
            this._ulZwischenuntersuchungKonsiliaruntersuchungVeranlasstOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZwischenuntersuchungKonsiliaruntersuchungVeranlasstOut.Name = "_ulZwischenuntersuchungKonsiliaruntersuchungVeranlasstOut";
            this._ulZwischenuntersuchungKonsiliaruntersuchungVeranlasstOut.Size = new System.Drawing.Size(27, 22);
            this._ulZwischenuntersuchungKonsiliaruntersuchungVeranlasstOut.TabIndex = 7;
            this._ulZwischenuntersuchungKonsiliaruntersuchungVeranlasstOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulZwischenuntersuchungKonsiliaruntersuchungVeranlasstOut.WrapText = false;
            // 
            // _ulZwischenuntersuchungKoerperlicheEntwicklungOut
            // 
            appearance21.TextHAlignAsString = "Left";
            appearance21.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance21.TextVAlignAsString = "Middle";
            appearance22.ForeColor = System.Drawing.Color.Blue;
            appearance22.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance22.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance22.TextVAlignAsString = "Middle";
            this._ulZwischenuntersuchungKoerperlicheEntwicklungOut.Appearances.Add(appearance21);
            this._ulZwischenuntersuchungKoerperlicheEntwicklungOut.Appearances.Add(appearance22);
            this._ulZwischenuntersuchungKoerperlicheEntwicklungOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulZwischenuntersuchungKoerperlicheEntwicklungOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulZwischenuntersuchungKoerperlicheEntwicklungOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungKoerperlicheEntwicklung", true));
            this._ulZwischenuntersuchungKoerperlicheEntwicklungOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulZwischenuntersuchungKoerperlicheEntwicklungOut.Location = new System.Drawing.Point(358, 2);
            this._ulZwischenuntersuchungKoerperlicheEntwicklungOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZwischenuntersuchungKoerperlicheEntwicklungOut.Name = "_ulZwischenuntersuchungKoerperlicheEntwicklungOut";
            this._ulZwischenuntersuchungKoerperlicheEntwicklungOut.Size = new System.Drawing.Size(27, 22);
            this._ulZwischenuntersuchungKoerperlicheEntwicklungOut.TabIndex = 10;
            this._ulZwischenuntersuchungKoerperlicheEntwicklungOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulZwischenuntersuchungKoerperlicheEntwicklungOut.WrapText = false;
            // 
            // _ulZwischenuntersuchungHerztaetigkeitOut
            // 
            appearance23.TextHAlignAsString = "Left";
            appearance23.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance23.TextVAlignAsString = "Middle";
            appearance24.ForeColor = System.Drawing.Color.Blue;
            appearance24.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance24.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance24.TextVAlignAsString = "Middle";
            this._ulZwischenuntersuchungHerztaetigkeitOut.Appearances.Add(appearance23);
            this._ulZwischenuntersuchungHerztaetigkeitOut.Appearances.Add(appearance24);
            this._ulZwischenuntersuchungHerztaetigkeitOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulZwischenuntersuchungHerztaetigkeitOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulZwischenuntersuchungHerztaetigkeitOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungHerztaetigkeit", true));
            this._ulZwischenuntersuchungHerztaetigkeitOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulZwischenuntersuchungHerztaetigkeitOut.Location = new System.Drawing.Point(385, 2);
            this._ulZwischenuntersuchungHerztaetigkeitOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZwischenuntersuchungHerztaetigkeitOut.Name = "_ulZwischenuntersuchungHerztaetigkeitOut";
            this._ulZwischenuntersuchungHerztaetigkeitOut.Size = new System.Drawing.Size(27, 22);
            this._ulZwischenuntersuchungHerztaetigkeitOut.TabIndex = 11;
            this._ulZwischenuntersuchungHerztaetigkeitOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulZwischenuntersuchungHerztaetigkeitOut.WrapText = false;
            // 
            // _ulZwischenuntersuchungKoerperumrissOut
            // 
            appearance25.TextHAlignAsString = "Left";
            appearance25.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance25.TextVAlignAsString = "Middle";
            appearance26.ForeColor = System.Drawing.Color.Blue;
            appearance26.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance26.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance26.TextVAlignAsString = "Middle";
            this._ulZwischenuntersuchungKoerperumrissOut.Appearances.Add(appearance25);
            this._ulZwischenuntersuchungKoerperumrissOut.Appearances.Add(appearance26);
            this._ulZwischenuntersuchungKoerperumrissOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulZwischenuntersuchungKoerperumrissOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulZwischenuntersuchungKoerperumrissOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungKoerperumriss", true));
            this._ulZwischenuntersuchungKoerperumrissOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulZwischenuntersuchungKoerperumrissOut.Location = new System.Drawing.Point(412, 2);
            this._ulZwischenuntersuchungKoerperumrissOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZwischenuntersuchungKoerperumrissOut.Name = "_ulZwischenuntersuchungKoerperumrissOut";
            this._ulZwischenuntersuchungKoerperumrissOut.Size = new System.Drawing.Size(27, 22);
            this._ulZwischenuntersuchungKoerperumrissOut.TabIndex = 12;
            this._ulZwischenuntersuchungKoerperumrissOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulZwischenuntersuchungKoerperumrissOut.WrapText = false;
            // 
            // _ulZwischenuntersuchungBewegungOut
            // 
            appearance27.TextHAlignAsString = "Left";
            appearance27.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance27.TextVAlignAsString = "Middle";
            appearance28.ForeColor = System.Drawing.Color.Blue;
            appearance28.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance28.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance28.TextVAlignAsString = "Middle";
            this._ulZwischenuntersuchungBewegungOut.Appearances.Add(appearance27);
            this._ulZwischenuntersuchungBewegungOut.Appearances.Add(appearance28);
            this._ulZwischenuntersuchungBewegungOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulZwischenuntersuchungBewegungOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulZwischenuntersuchungBewegungOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungBewegung", true));
            this._ulZwischenuntersuchungBewegungOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulZwischenuntersuchungBewegungOut.Location = new System.Drawing.Point(439, 2);
            this._ulZwischenuntersuchungBewegungOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZwischenuntersuchungBewegungOut.Name = "_ulZwischenuntersuchungBewegungOut";
            this._ulZwischenuntersuchungBewegungOut.Size = new System.Drawing.Size(27, 22);
            this._ulZwischenuntersuchungBewegungOut.TabIndex = 13;
            this._ulZwischenuntersuchungBewegungOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulZwischenuntersuchungBewegungOut.WrapText = false;
            // 
            // _ulZwischenuntersuchungBpdOut
            // 
            appearance29.TextHAlignAsString = "Left";
            appearance29.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance29.TextVAlignAsString = "Middle";
            appearance30.ForeColor = System.Drawing.Color.Blue;
            appearance30.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance30.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance30.TextVAlignAsString = "Middle";
            this._ulZwischenuntersuchungBpdOut.Appearances.Add(appearance29);
            this._ulZwischenuntersuchungBpdOut.Appearances.Add(appearance30);
            this._ulZwischenuntersuchungBpdOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulZwischenuntersuchungBpdOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulZwischenuntersuchungBpdOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungBpd1", true));
            this._ulZwischenuntersuchungBpdOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulZwischenuntersuchungBpdOut.Location = new System.Drawing.Point(466, 2);
            this._ulZwischenuntersuchungBpdOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZwischenuntersuchungBpdOut.Name = "_ulZwischenuntersuchungBpdOut";
            this._ulZwischenuntersuchungBpdOut.Size = new System.Drawing.Size(27, 22);
            this._ulZwischenuntersuchungBpdOut.TabIndex = 14;
            this._ulZwischenuntersuchungBpdOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulZwischenuntersuchungBpdOut.WrapText = false;
            // 
            // _ulZwischenuntersuchungAtdOut
            // 
            appearance31.TextHAlignAsString = "Left";
            appearance31.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance31.TextVAlignAsString = "Middle";
            appearance32.ForeColor = System.Drawing.Color.Blue;
            appearance32.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance32.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance32.TextVAlignAsString = "Middle";
            this._ulZwischenuntersuchungAtdOut.Appearances.Add(appearance31);
            this._ulZwischenuntersuchungAtdOut.Appearances.Add(appearance32);
            this._ulZwischenuntersuchungAtdOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulZwischenuntersuchungAtdOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulZwischenuntersuchungAtdOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungAtd1", true));
            this._ulZwischenuntersuchungAtdOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulZwischenuntersuchungAtdOut.Location = new System.Drawing.Point(547, 2);
            this._ulZwischenuntersuchungAtdOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZwischenuntersuchungAtdOut.Name = "_ulZwischenuntersuchungAtdOut";
            this._ulZwischenuntersuchungAtdOut.Size = new System.Drawing.Size(27, 22);
            this._ulZwischenuntersuchungAtdOut.TabIndex = 15;
            this._ulZwischenuntersuchungAtdOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulZwischenuntersuchungAtdOut.WrapText = false;
            // 
            // _ulZwischenuntersuchungFlOut
            // 
            appearance33.TextHAlignAsString = "Left";
            appearance33.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance33.TextVAlignAsString = "Middle";
            appearance34.ForeColor = System.Drawing.Color.Blue;
            appearance34.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance34.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance34.TextVAlignAsString = "Middle";
            this._ulZwischenuntersuchungFlOut.Appearances.Add(appearance33);
            this._ulZwischenuntersuchungFlOut.Appearances.Add(appearance34);
            this._ulZwischenuntersuchungFlOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulZwischenuntersuchungFlOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulZwischenuntersuchungFlOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungFl1", true));
            this._ulZwischenuntersuchungFlOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulZwischenuntersuchungFlOut.Location = new System.Drawing.Point(628, 2);
            this._ulZwischenuntersuchungFlOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZwischenuntersuchungFlOut.Name = "_ulZwischenuntersuchungFlOut";
            this._ulZwischenuntersuchungFlOut.Size = new System.Drawing.Size(27, 22);
            this._ulZwischenuntersuchungFlOut.TabIndex = 16;
            this._ulZwischenuntersuchungFlOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulZwischenuntersuchungFlOut.WrapText = false;
            // 
            // _ulZwischenuntersuchungFodOut
            // 
            appearance41.TextHAlignAsString = "Left";
            appearance41.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance41.TextVAlignAsString = "Middle";
            appearance42.ForeColor = System.Drawing.Color.Blue;
            appearance42.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance42.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance42.TextVAlignAsString = "Middle";
            this._ulZwischenuntersuchungFodOut.Appearances.Add(appearance41);
            this._ulZwischenuntersuchungFodOut.Appearances.Add(appearance42);
            this._ulZwischenuntersuchungFodOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulZwischenuntersuchungFodOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulZwischenuntersuchungFodOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungFod1", true));
            this._ulZwischenuntersuchungFodOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulZwischenuntersuchungFodOut.Location = new System.Drawing.Point(493, 2);
            this._ulZwischenuntersuchungFodOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZwischenuntersuchungFodOut.Name = "_ulZwischenuntersuchungFodOut";
            this._ulZwischenuntersuchungFodOut.Size = new System.Drawing.Size(27, 22);
            this._ulZwischenuntersuchungFodOut.TabIndex = 17;
            this._ulZwischenuntersuchungFodOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulZwischenuntersuchungFodOut.WrapText = false;
            // 
            // _ulZwischenuntersuchungApdOut
            // 
            appearance43.TextHAlignAsString = "Left";
            appearance43.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance43.TextVAlignAsString = "Middle";
            appearance44.ForeColor = System.Drawing.Color.Blue;
            appearance44.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance44.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance44.TextVAlignAsString = "Middle";
            this._ulZwischenuntersuchungApdOut.Appearances.Add(appearance43);
            this._ulZwischenuntersuchungApdOut.Appearances.Add(appearance44);
            this._ulZwischenuntersuchungApdOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulZwischenuntersuchungApdOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulZwischenuntersuchungApdOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungApd1", true));
            this._ulZwischenuntersuchungApdOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulZwischenuntersuchungApdOut.Location = new System.Drawing.Point(574, 2);
            this._ulZwischenuntersuchungApdOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZwischenuntersuchungApdOut.Name = "_ulZwischenuntersuchungApdOut";
            this._ulZwischenuntersuchungApdOut.Size = new System.Drawing.Size(27, 22);
            this._ulZwischenuntersuchungApdOut.TabIndex = 18;
            this._ulZwischenuntersuchungApdOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulZwischenuntersuchungApdOut.WrapText = false;
            // 
            // _ulZwischenuntersuchungArztOut
            // 
            appearance45.TextHAlignAsString = "Left";
            appearance45.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance45.TextVAlignAsString = "Middle";
            appearance46.ForeColor = System.Drawing.Color.Blue;
            appearance46.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance46.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance46.TextVAlignAsString = "Middle";
            this._ulZwischenuntersuchungArztOut.Appearances.Add(appearance45);
            this._ulZwischenuntersuchungArztOut.Appearances.Add(appearance46);
            this._ulZwischenuntersuchungArztOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulZwischenuntersuchungArztOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulZwischenuntersuchungArztOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "AuthorLastName", true));
            this._ulZwischenuntersuchungArztOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulZwischenuntersuchungArztOut.Location = new System.Drawing.Point(682, 2);
            this._ulZwischenuntersuchungArztOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZwischenuntersuchungArztOut.Name = "_ulZwischenuntersuchungArztOut";
            this._ulZwischenuntersuchungArztOut.Size = new System.Drawing.Size(55, 22);
            this._ulZwischenuntersuchungArztOut.TabIndex = 22;
            this._ulZwischenuntersuchungArztOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulZwischenuntersuchungArztOut.WrapText = false;
            // 
            // _btNormkurvenATD
            // 
            this._btNormkurvenATD.Location = new System.Drawing.Point(463, 14);
            this._btNormkurvenATD.Name = "_btNormkurvenATD";
            this._btNormkurvenATD.Size = new System.Drawing.Size(85, 23);
            this._btNormkurvenATD.TabIndex = 3;
            this._btNormkurvenATD.Text = "Normk. ATD";
            this._btNormkurvenATD.UseVisualStyleBackColor = true;
            this._btNormkurvenATD.Click += new System.EventHandler(this._btNormkurvenATD_Click);
            // 
            // _btNormkurvenBPD
            // 
            this._btNormkurvenBPD.Location = new System.Drawing.Point(554, 14);
            this._btNormkurvenBPD.Name = "_btNormkurvenBPD";
            this._btNormkurvenBPD.Size = new System.Drawing.Size(85, 23);
            this._btNormkurvenBPD.TabIndex = 4;
            this._btNormkurvenBPD.Text = "Normk. BPD";
            this._btNormkurvenBPD.UseVisualStyleBackColor = true;
            this._btNormkurvenBPD.Click += new System.EventHandler(this._btNormkurvenBPD_Click);
            // 
            // _btCancel
            // 
            this._btCancel.Location = new System.Drawing.Point(512, 540);
            this._btCancel.Name = "_btCancel";
            this._btCancel.Size = new System.Drawing.Size(85, 23);
            this._btCancel.TabIndex = 31;
            this._btCancel.Text = "Abbrechen";
            this._btCancel.UseVisualStyleBackColor = true;
            this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
            // 
            // _tbZwischenuntersuchungArztVorname
            // 
            this._tbZwischenuntersuchungArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbZwischenuntersuchungArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "AuthorFirstName", true));
            this._tbZwischenuntersuchungArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbZwischenuntersuchungArztVorname.Location = new System.Drawing.Point(266, 504);
            this._tbZwischenuntersuchungArztVorname.MaxLength = 35;
            this._tbZwischenuntersuchungArztVorname.Name = "_tbZwischenuntersuchungArztVorname";
            this._tbZwischenuntersuchungArztVorname.ReadOnly = true;
            this._tbZwischenuntersuchungArztVorname.Size = new System.Drawing.Size(216, 20);
            this._tbZwischenuntersuchungArztVorname.TabIndex = 24;
            this._tbZwischenuntersuchungArztVorname.TabStop = false;
            this._tbZwischenuntersuchungArztVorname.Tag = "Integer";
            // 
            // _tbZwischenuntersuchungArztTitel
            // 
            this._tbZwischenuntersuchungArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbZwischenuntersuchungArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "AuthorTitle", true));
            this._tbZwischenuntersuchungArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbZwischenuntersuchungArztTitel.Location = new System.Drawing.Point(147, 504);
            this._tbZwischenuntersuchungArztTitel.MaxLength = 15;
            this._tbZwischenuntersuchungArztTitel.Name = "_tbZwischenuntersuchungArztTitel";
            this._tbZwischenuntersuchungArztTitel.ReadOnly = true;
            this._tbZwischenuntersuchungArztTitel.Size = new System.Drawing.Size(89, 20);
            this._tbZwischenuntersuchungArztTitel.TabIndex = 23;
            this._tbZwischenuntersuchungArztTitel.TabStop = false;
            this._tbZwischenuntersuchungArztTitel.Tag = "Integer";
            // 
            // _gbZwischenuntersuchung
            // 
            this._gbZwischenuntersuchung.Controls.Add(this._gbZwischenuntersuchungAngabenZumKind);
            this._gbZwischenuntersuchung.Controls.Add(this._btNormkurven);
            this._gbZwischenuntersuchung.Controls.Add(this._chZwischenuntersuchungUnterschriftDesArztes);
            this._gbZwischenuntersuchung.Controls.Add(this._btgbUntersuchungsstatusStandardwerte);
            this._gbZwischenuntersuchung.Controls.Add(this._tbZwischenuntersuchungSswKorrigiertTage);
            this._gbZwischenuntersuchung.Controls.Add(this._ulZwischenuntersuchungSeparator);
            this._gbZwischenuntersuchung.Controls.Add(this._ulZwischenuntersuchungSSWKorrigiert);
            this._gbZwischenuntersuchung.Controls.Add(this._tbZwischenuntersuchungSswKorrigiertWochen);
            this._gbZwischenuntersuchung.Controls.Add(this._ulZwischenuntersuchungDatum);
            this._gbZwischenuntersuchung.Controls.Add(this._dtpZwischenuntersuchungDatum);
            this._gbZwischenuntersuchung.Controls.Add(this._btNormkurvenBPD);
            this._gbZwischenuntersuchung.Controls.Add(this._ulZwischenuntersuchungLebenszeichen);
            this._gbZwischenuntersuchung.Controls.Add(this._ulZwischenuntersuchungKonsiliaruntersuchung);
            this._gbZwischenuntersuchung.Controls.Add(this._chZwischenuntersuchungKonsiliaruntersuchungVeranlasst);
            this._gbZwischenuntersuchung.Controls.Add(this._btNormkurvenATD);
            this._gbZwischenuntersuchung.Controls.Add(this._chZwischenuntersuchungEinling);
            this._gbZwischenuntersuchung.Controls.Add(this._btCancel);
            this._gbZwischenuntersuchung.Controls.Add(this._ulZwischenuntersuchungEinling);
            this._gbZwischenuntersuchung.Controls.Add(this._btSpeichern);
            this._gbZwischenuntersuchung.Controls.Add(this._chZwischenuntersuchungLebenszeichen);
            this._gbZwischenuntersuchung.Controls.Add(this._tbZwischenuntersuchungBemerkung);
            this._gbZwischenuntersuchung.Controls.Add(this._tbZwischenuntersuchungPlazentalokationKommentar);
            this._gbZwischenuntersuchung.Controls.Add(this._ulZwischenuntersuchungRechnerischeSSW);
            this._gbZwischenuntersuchung.Controls.Add(this._cbZwischenuntersuchungKindslage);
            this._gbZwischenuntersuchung.Controls.Add(this._tbRechnerischeSswInWochenUndTagen);
            this._gbZwischenuntersuchung.Controls.Add(this._ulZwischenuntersuchungKindslage);
            this._gbZwischenuntersuchung.Controls.Add(this._ulZwischenuntersuchungZeitgerechteEntw);
            this._gbZwischenuntersuchung.Controls.Add(this._cbZwischenuntersuchungZeitgerechteEntwicklung);
            this._gbZwischenuntersuchung.Controls.Add(this._ulZwischenuntersuchungPlazenta);
            this._gbZwischenuntersuchung.Controls.Add(this._cbZwischenuntersuchungPlazentalokation);
            this._gbZwischenuntersuchung.Controls.Add(this._ulZwischenuntersuchungBemerkungen);
            this._gbZwischenuntersuchung.Controls.Add(this.grpKontrollBefunde);
            this._gbZwischenuntersuchung.Controls.Add(this._tbZwischenuntersuchungArztTitel);
            this._gbZwischenuntersuchung.Controls.Add(this._tbZwischenuntersuchungArztVorname);
            this._gbZwischenuntersuchung.Controls.Add(this._tbZwischenuntersuchungArzt);
            this._gbZwischenuntersuchung.Controls.Add(this._ulZwischenuntersuchungArzt);
            this._gbZwischenuntersuchung.Location = new System.Drawing.Point(3, 0);
            this._gbZwischenuntersuchung.Name = "_gbZwischenuntersuchung";
            this._gbZwischenuntersuchung.Size = new System.Drawing.Size(737, 566);
            this._gbZwischenuntersuchung.TabIndex = 0;
            this._gbZwischenuntersuchung.TabStop = false;
            // 
            // _gbZwischenuntersuchungAngabenZumKind
            // 
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._tbZwischenuntersuchungKu3);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._ulZwischenuntersuchungFOD3);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._tbZwischenuntersuchungFod3);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._ulZwischenuntersuchungBPD3);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._tbZwischenuntersuchungBpd3);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._ulZwischenuntersuchungKU3);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._tbZwischenuntersuchungApd3);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._ulZwischenuntersuchungATD3);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._tbZwischenuntersuchungAtd3);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._ulZwischenuntersuchungAPD3);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._tbZwischenuntersuchungAu3);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._ulZwischenuntersuchungAU3);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._ulZwischenuntersuchungFL3);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._tbZwischenuntersuchungFl3);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._ulZwischenuntersuchungHL3);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._tbZwischenuntersuchungHl3);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._tbZwischenuntersuchungKu2);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._ulZwischenuntersuchungFOD2);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._tbZwischenuntersuchungFod2);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._ulZwischenuntersuchungBPD2);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._tbZwischenuntersuchungBpd2);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._ulZwischenuntersuchungKU2);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._tbZwischenuntersuchungApd2);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._ulZwischenuntersuchungATD2);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._tbZwischenuntersuchungAtd2);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._ulZwischenuntersuchungAPD2);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._tbZwischenuntersuchungAu2);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._ulZwischenuntersuchungAU2);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._ulZwischenuntersuchungFL2);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._tbZwischenuntersuchungFl2);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._ulZwischenuntersuchungHL2);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._tbZwischenuntersuchungHl2);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._pnMasseinheit);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._tbZwischenuntersuchungKu);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._ulZwischenuntersuchungFOD);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._tbZwischenuntersuchungFod);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._ulZwischenuntersuchungBPD);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._tbZwischenuntersuchungBpd);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._ulZwischenuntersuchungKU);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._tbZwischenuntersuchungApd);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._ulZwischenuntersuchungATD);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._tbZwischenuntersuchungAtd);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._ulZwischenuntersuchungAPD);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._tbZwischenuntersuchungAu);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._ulZwischenuntersuchungAU);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._ulZwischenuntersuchungFL);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._tbZwischenuntersuchungFl);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._ulZwischenuntersuchungHL);
            this._gbZwischenuntersuchungAngabenZumKind.Controls.Add(this._tbZwischenuntersuchungHl);
            this._gbZwischenuntersuchungAngabenZumKind.Location = new System.Drawing.Point(6, 238);
            this._gbZwischenuntersuchungAngabenZumKind.Name = "_gbZwischenuntersuchungAngabenZumKind";
            this._gbZwischenuntersuchungAngabenZumKind.Size = new System.Drawing.Size(722, 145);
            this._gbZwischenuntersuchungAngabenZumKind.TabIndex = 17;
            this._gbZwischenuntersuchungAngabenZumKind.TabStop = false;
            this._gbZwischenuntersuchungAngabenZumKind.Text = "Angaben zum Kind/den Kindern";
            // 
            // _tbZwischenuntersuchungKu3
            // 
            this._tbZwischenuntersuchungKu3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungKu3", true));
            this._tbZwischenuntersuchungKu3.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbZwischenuntersuchungKu3.Location = new System.Drawing.Point(222, 111);
            this._tbZwischenuntersuchungKu3.MaxLength = 4;
            this._tbZwischenuntersuchungKu3.Name = "_tbZwischenuntersuchungKu3";
            this._tbZwischenuntersuchungKu3.Size = new System.Drawing.Size(45, 24);
            this._tbZwischenuntersuchungKu3.TabIndex = 19;
            this._tbZwischenuntersuchungKu3.Tag = "Integer";
            // 
            // _ulZwischenuntersuchungFOD3
            // 
            this._ulZwischenuntersuchungFOD3.AutoSize = true;
            this._ulZwischenuntersuchungFOD3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungFOD3.Location = new System.Drawing.Point(98, 117);
            this._ulZwischenuntersuchungFOD3.Name = "_ulZwischenuntersuchungFOD3";
            this._ulZwischenuntersuchungFOD3.Size = new System.Drawing.Size(29, 13);
            this._ulZwischenuntersuchungFOD3.TabIndex = 70;
            this._ulZwischenuntersuchungFOD3.Text = "FOD";
            // 
            // _tbZwischenuntersuchungFod3
            // 
            this._tbZwischenuntersuchungFod3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungFod3", true));
            this._tbZwischenuntersuchungFod3.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbZwischenuntersuchungFod3.Location = new System.Drawing.Point(133, 111);
            this._tbZwischenuntersuchungFod3.MaxLength = 4;
            this._tbZwischenuntersuchungFod3.Name = "_tbZwischenuntersuchungFod3";
            this._tbZwischenuntersuchungFod3.Size = new System.Drawing.Size(45, 24);
            this._tbZwischenuntersuchungFod3.TabIndex = 18;
            this._tbZwischenuntersuchungFod3.Tag = "Integer";
            // 
            // _ulZwischenuntersuchungBPD3
            // 
            this._ulZwischenuntersuchungBPD3.AutoSize = true;
            this._ulZwischenuntersuchungBPD3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungBPD3.Location = new System.Drawing.Point(6, 117);
            this._ulZwischenuntersuchungBPD3.Name = "_ulZwischenuntersuchungBPD3";
            this._ulZwischenuntersuchungBPD3.Size = new System.Drawing.Size(29, 13);
            this._ulZwischenuntersuchungBPD3.TabIndex = 75;
            this._ulZwischenuntersuchungBPD3.Text = "BPD";
            // 
            // _tbZwischenuntersuchungBpd3
            // 
            this._tbZwischenuntersuchungBpd3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungBpd3", true));
            this._tbZwischenuntersuchungBpd3.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbZwischenuntersuchungBpd3.Location = new System.Drawing.Point(41, 111);
            this._tbZwischenuntersuchungBpd3.MaxLength = 4;
            this._tbZwischenuntersuchungBpd3.Name = "_tbZwischenuntersuchungBpd3";
            this._tbZwischenuntersuchungBpd3.Size = new System.Drawing.Size(45, 24);
            this._tbZwischenuntersuchungBpd3.TabIndex = 17;
            this._tbZwischenuntersuchungBpd3.Tag = "Integer";
            // 
            // _ulZwischenuntersuchungKU3
            // 
            this._ulZwischenuntersuchungKU3.AutoSize = true;
            this._ulZwischenuntersuchungKU3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungKU3.Location = new System.Drawing.Point(194, 117);
            this._ulZwischenuntersuchungKU3.Name = "_ulZwischenuntersuchungKU3";
            this._ulZwischenuntersuchungKU3.Size = new System.Drawing.Size(22, 13);
            this._ulZwischenuntersuchungKU3.TabIndex = 73;
            this._ulZwischenuntersuchungKU3.Text = "KU";
            // 
            // _tbZwischenuntersuchungApd3
            // 
            this._tbZwischenuntersuchungApd3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungApd3", true));
            this._tbZwischenuntersuchungApd3.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbZwischenuntersuchungApd3.Location = new System.Drawing.Point(414, 111);
            this._tbZwischenuntersuchungApd3.MaxLength = 4;
            this._tbZwischenuntersuchungApd3.Name = "_tbZwischenuntersuchungApd3";
            this._tbZwischenuntersuchungApd3.Size = new System.Drawing.Size(45, 24);
            this._tbZwischenuntersuchungApd3.TabIndex = 21;
            this._tbZwischenuntersuchungApd3.Tag = "Integer";
            // 
            // _ulZwischenuntersuchungATD3
            // 
            this._ulZwischenuntersuchungATD3.AutoSize = true;
            this._ulZwischenuntersuchungATD3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungATD3.Location = new System.Drawing.Point(283, 117);
            this._ulZwischenuntersuchungATD3.Name = "_ulZwischenuntersuchungATD3";
            this._ulZwischenuntersuchungATD3.Size = new System.Drawing.Size(29, 13);
            this._ulZwischenuntersuchungATD3.TabIndex = 76;
            this._ulZwischenuntersuchungATD3.Text = "ATD";
            // 
            // _tbZwischenuntersuchungAtd3
            // 
            this._tbZwischenuntersuchungAtd3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungAtd3", true));
            this._tbZwischenuntersuchungAtd3.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbZwischenuntersuchungAtd3.Location = new System.Drawing.Point(318, 111);
            this._tbZwischenuntersuchungAtd3.MaxLength = 4;
            this._tbZwischenuntersuchungAtd3.Name = "_tbZwischenuntersuchungAtd3";
            this._tbZwischenuntersuchungAtd3.Size = new System.Drawing.Size(45, 24);
            this._tbZwischenuntersuchungAtd3.TabIndex = 20;
            this._tbZwischenuntersuchungAtd3.Tag = "Integer";
            // 
            // _ulZwischenuntersuchungAPD3
            // 
            this._ulZwischenuntersuchungAPD3.AutoSize = true;
            this._ulZwischenuntersuchungAPD3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungAPD3.Location = new System.Drawing.Point(379, 117);
            this._ulZwischenuntersuchungAPD3.Name = "_ulZwischenuntersuchungAPD3";
            this._ulZwischenuntersuchungAPD3.Size = new System.Drawing.Size(29, 13);
            this._ulZwischenuntersuchungAPD3.TabIndex = 71;
            this._ulZwischenuntersuchungAPD3.Text = "APD";
            // 
            // _tbZwischenuntersuchungAu3
            // 
            this._tbZwischenuntersuchungAu3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungAu3", true));
            this._tbZwischenuntersuchungAu3.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbZwischenuntersuchungAu3.Location = new System.Drawing.Point(503, 111);
            this._tbZwischenuntersuchungAu3.MaxLength = 4;
            this._tbZwischenuntersuchungAu3.Name = "_tbZwischenuntersuchungAu3";
            this._tbZwischenuntersuchungAu3.Size = new System.Drawing.Size(45, 24);
            this._tbZwischenuntersuchungAu3.TabIndex = 22;
            this._tbZwischenuntersuchungAu3.Tag = "Integer";
            // 
            // _ulZwischenuntersuchungAU3
            // 
            this._ulZwischenuntersuchungAU3.AutoSize = true;
            this._ulZwischenuntersuchungAU3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungAU3.Location = new System.Drawing.Point(475, 117);
            this._ulZwischenuntersuchungAU3.Name = "_ulZwischenuntersuchungAU3";
            this._ulZwischenuntersuchungAU3.Size = new System.Drawing.Size(22, 13);
            this._ulZwischenuntersuchungAU3.TabIndex = 74;
            this._ulZwischenuntersuchungAU3.Text = "AU";
            // 
            // _ulZwischenuntersuchungFL3
            // 
            this._ulZwischenuntersuchungFL3.AutoSize = true;
            this._ulZwischenuntersuchungFL3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungFL3.Location = new System.Drawing.Point(564, 117);
            this._ulZwischenuntersuchungFL3.Name = "_ulZwischenuntersuchungFL3";
            this._ulZwischenuntersuchungFL3.Size = new System.Drawing.Size(19, 13);
            this._ulZwischenuntersuchungFL3.TabIndex = 77;
            this._ulZwischenuntersuchungFL3.Text = "FL";
            // 
            // _tbZwischenuntersuchungFl3
            // 
            this._tbZwischenuntersuchungFl3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungFl3", true));
            this._tbZwischenuntersuchungFl3.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbZwischenuntersuchungFl3.Location = new System.Drawing.Point(589, 111);
            this._tbZwischenuntersuchungFl3.MaxLength = 4;
            this._tbZwischenuntersuchungFl3.Name = "_tbZwischenuntersuchungFl3";
            this._tbZwischenuntersuchungFl3.Size = new System.Drawing.Size(45, 24);
            this._tbZwischenuntersuchungFl3.TabIndex = 23;
            this._tbZwischenuntersuchungFl3.Tag = "Integer";
            // 
            // _ulZwischenuntersuchungHL3
            // 
            this._ulZwischenuntersuchungHL3.AutoSize = true;
            this._ulZwischenuntersuchungHL3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungHL3.Location = new System.Drawing.Point(646, 117);
            this._ulZwischenuntersuchungHL3.Name = "_ulZwischenuntersuchungHL3";
            this._ulZwischenuntersuchungHL3.Size = new System.Drawing.Size(21, 13);
            this._ulZwischenuntersuchungHL3.TabIndex = 72;
            this._ulZwischenuntersuchungHL3.Text = "HL";
            // 
            // _tbZwischenuntersuchungHl3
            // 
            this._tbZwischenuntersuchungHl3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungHl3", true));
            this._tbZwischenuntersuchungHl3.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbZwischenuntersuchungHl3.Location = new System.Drawing.Point(673, 111);
            this._tbZwischenuntersuchungHl3.MaxLength = 4;
            this._tbZwischenuntersuchungHl3.Name = "_tbZwischenuntersuchungHl3";
            this._tbZwischenuntersuchungHl3.Size = new System.Drawing.Size(45, 24);
            this._tbZwischenuntersuchungHl3.TabIndex = 24;
            this._tbZwischenuntersuchungHl3.Tag = "Integer";
            // 
            // _tbZwischenuntersuchungKu2
            // 
            this._tbZwischenuntersuchungKu2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungKu2", true));
            this._tbZwischenuntersuchungKu2.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbZwischenuntersuchungKu2.Location = new System.Drawing.Point(222, 81);
            this._tbZwischenuntersuchungKu2.MaxLength = 4;
            this._tbZwischenuntersuchungKu2.Name = "_tbZwischenuntersuchungKu2";
            this._tbZwischenuntersuchungKu2.Size = new System.Drawing.Size(45, 24);
            this._tbZwischenuntersuchungKu2.TabIndex = 11;
            this._tbZwischenuntersuchungKu2.Tag = "Integer";
            // 
            // _ulZwischenuntersuchungFOD2
            // 
            this._ulZwischenuntersuchungFOD2.AutoSize = true;
            this._ulZwischenuntersuchungFOD2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungFOD2.Location = new System.Drawing.Point(98, 87);
            this._ulZwischenuntersuchungFOD2.Name = "_ulZwischenuntersuchungFOD2";
            this._ulZwischenuntersuchungFOD2.Size = new System.Drawing.Size(29, 13);
            this._ulZwischenuntersuchungFOD2.TabIndex = 54;
            this._ulZwischenuntersuchungFOD2.Text = "FOD";
            // 
            // _tbZwischenuntersuchungFod2
            // 
            this._tbZwischenuntersuchungFod2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungFod2", true));
            this._tbZwischenuntersuchungFod2.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbZwischenuntersuchungFod2.Location = new System.Drawing.Point(133, 81);
            this._tbZwischenuntersuchungFod2.MaxLength = 4;
            this._tbZwischenuntersuchungFod2.Name = "_tbZwischenuntersuchungFod2";
            this._tbZwischenuntersuchungFod2.Size = new System.Drawing.Size(45, 24);
            this._tbZwischenuntersuchungFod2.TabIndex = 10;
            this._tbZwischenuntersuchungFod2.Tag = "Integer";
            // 
            // _ulZwischenuntersuchungBPD2
            // 
            this._ulZwischenuntersuchungBPD2.AutoSize = true;
            this._ulZwischenuntersuchungBPD2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungBPD2.Location = new System.Drawing.Point(6, 87);
            this._ulZwischenuntersuchungBPD2.Name = "_ulZwischenuntersuchungBPD2";
            this._ulZwischenuntersuchungBPD2.Size = new System.Drawing.Size(29, 13);
            this._ulZwischenuntersuchungBPD2.TabIndex = 59;
            this._ulZwischenuntersuchungBPD2.Text = "BPD";
            // 
            // _tbZwischenuntersuchungBpd2
            // 
            this._tbZwischenuntersuchungBpd2.AcceptsReturn = true;
            this._tbZwischenuntersuchungBpd2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungBpd2", true));
            this._tbZwischenuntersuchungBpd2.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbZwischenuntersuchungBpd2.Location = new System.Drawing.Point(41, 81);
            this._tbZwischenuntersuchungBpd2.MaxLength = 4;
            this._tbZwischenuntersuchungBpd2.Name = "_tbZwischenuntersuchungBpd2";
            this._tbZwischenuntersuchungBpd2.Size = new System.Drawing.Size(45, 24);
            this._tbZwischenuntersuchungBpd2.TabIndex = 9;
            this._tbZwischenuntersuchungBpd2.Tag = "Integer";
            // 
            // _ulZwischenuntersuchungKU2
            // 
            this._ulZwischenuntersuchungKU2.AutoSize = true;
            this._ulZwischenuntersuchungKU2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungKU2.Location = new System.Drawing.Point(194, 87);
            this._ulZwischenuntersuchungKU2.Name = "_ulZwischenuntersuchungKU2";
            this._ulZwischenuntersuchungKU2.Size = new System.Drawing.Size(22, 13);
            this._ulZwischenuntersuchungKU2.TabIndex = 57;
            this._ulZwischenuntersuchungKU2.Text = "KU";
            // 
            // _tbZwischenuntersuchungApd2
            // 
            this._tbZwischenuntersuchungApd2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungApd2", true));
            this._tbZwischenuntersuchungApd2.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbZwischenuntersuchungApd2.Location = new System.Drawing.Point(414, 81);
            this._tbZwischenuntersuchungApd2.MaxLength = 4;
            this._tbZwischenuntersuchungApd2.Name = "_tbZwischenuntersuchungApd2";
            this._tbZwischenuntersuchungApd2.Size = new System.Drawing.Size(45, 24);
            this._tbZwischenuntersuchungApd2.TabIndex = 13;
            this._tbZwischenuntersuchungApd2.Tag = "Integer";
            // 
            // _ulZwischenuntersuchungATD2
            // 
            this._ulZwischenuntersuchungATD2.AutoSize = true;
            this._ulZwischenuntersuchungATD2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungATD2.Location = new System.Drawing.Point(283, 87);
            this._ulZwischenuntersuchungATD2.Name = "_ulZwischenuntersuchungATD2";
            this._ulZwischenuntersuchungATD2.Size = new System.Drawing.Size(29, 13);
            this._ulZwischenuntersuchungATD2.TabIndex = 60;
            this._ulZwischenuntersuchungATD2.Text = "ATD";
            // 
            // _tbZwischenuntersuchungAtd2
            // 
            this._tbZwischenuntersuchungAtd2.AcceptsReturn = true;
            this._tbZwischenuntersuchungAtd2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungAtd2", true));
            this._tbZwischenuntersuchungAtd2.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbZwischenuntersuchungAtd2.Location = new System.Drawing.Point(318, 81);
            this._tbZwischenuntersuchungAtd2.MaxLength = 4;
            this._tbZwischenuntersuchungAtd2.Name = "_tbZwischenuntersuchungAtd2";
            this._tbZwischenuntersuchungAtd2.Size = new System.Drawing.Size(45, 24);
            this._tbZwischenuntersuchungAtd2.TabIndex = 12;
            this._tbZwischenuntersuchungAtd2.Tag = "Integer";
            // 
            // _ulZwischenuntersuchungAPD2
            // 
            this._ulZwischenuntersuchungAPD2.AutoSize = true;
            this._ulZwischenuntersuchungAPD2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungAPD2.Location = new System.Drawing.Point(379, 87);
            this._ulZwischenuntersuchungAPD2.Name = "_ulZwischenuntersuchungAPD2";
            this._ulZwischenuntersuchungAPD2.Size = new System.Drawing.Size(29, 13);
            this._ulZwischenuntersuchungAPD2.TabIndex = 55;
            this._ulZwischenuntersuchungAPD2.Text = "APD";
            // 
            // _tbZwischenuntersuchungAu2
            // 
            this._tbZwischenuntersuchungAu2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungAu2", true));
            this._tbZwischenuntersuchungAu2.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbZwischenuntersuchungAu2.Location = new System.Drawing.Point(503, 81);
            this._tbZwischenuntersuchungAu2.MaxLength = 4;
            this._tbZwischenuntersuchungAu2.Name = "_tbZwischenuntersuchungAu2";
            this._tbZwischenuntersuchungAu2.Size = new System.Drawing.Size(45, 24);
            this._tbZwischenuntersuchungAu2.TabIndex = 14;
            this._tbZwischenuntersuchungAu2.Tag = "Integer";
            // 
            // _ulZwischenuntersuchungAU2
            // 
            this._ulZwischenuntersuchungAU2.AutoSize = true;
            this._ulZwischenuntersuchungAU2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungAU2.Location = new System.Drawing.Point(475, 87);
            this._ulZwischenuntersuchungAU2.Name = "_ulZwischenuntersuchungAU2";
            this._ulZwischenuntersuchungAU2.Size = new System.Drawing.Size(22, 13);
            this._ulZwischenuntersuchungAU2.TabIndex = 58;
            this._ulZwischenuntersuchungAU2.Text = "AU";
            // 
            // _ulZwischenuntersuchungFL2
            // 
            this._ulZwischenuntersuchungFL2.AutoSize = true;
            this._ulZwischenuntersuchungFL2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungFL2.Location = new System.Drawing.Point(564, 87);
            this._ulZwischenuntersuchungFL2.Name = "_ulZwischenuntersuchungFL2";
            this._ulZwischenuntersuchungFL2.Size = new System.Drawing.Size(19, 13);
            this._ulZwischenuntersuchungFL2.TabIndex = 61;
            this._ulZwischenuntersuchungFL2.Text = "FL";
            // 
            // _tbZwischenuntersuchungFl2
            // 
            this._tbZwischenuntersuchungFl2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungFl2", true));
            this._tbZwischenuntersuchungFl2.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbZwischenuntersuchungFl2.Location = new System.Drawing.Point(589, 81);
            this._tbZwischenuntersuchungFl2.MaxLength = 4;
            this._tbZwischenuntersuchungFl2.Name = "_tbZwischenuntersuchungFl2";
            this._tbZwischenuntersuchungFl2.Size = new System.Drawing.Size(45, 24);
            this._tbZwischenuntersuchungFl2.TabIndex = 15;
            this._tbZwischenuntersuchungFl2.Tag = "Integer";
            // 
            // _ulZwischenuntersuchungHL2
            // 
            this._ulZwischenuntersuchungHL2.AutoSize = true;
            this._ulZwischenuntersuchungHL2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungHL2.Location = new System.Drawing.Point(646, 87);
            this._ulZwischenuntersuchungHL2.Name = "_ulZwischenuntersuchungHL2";
            this._ulZwischenuntersuchungHL2.Size = new System.Drawing.Size(21, 13);
            this._ulZwischenuntersuchungHL2.TabIndex = 56;
            this._ulZwischenuntersuchungHL2.Text = "HL";
            // 
            // _tbZwischenuntersuchungHl2
            // 
            this._tbZwischenuntersuchungHl2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungHl2", true));
            this._tbZwischenuntersuchungHl2.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbZwischenuntersuchungHl2.Location = new System.Drawing.Point(673, 81);
            this._tbZwischenuntersuchungHl2.MaxLength = 4;
            this._tbZwischenuntersuchungHl2.Name = "_tbZwischenuntersuchungHl2";
            this._tbZwischenuntersuchungHl2.Size = new System.Drawing.Size(45, 24);
            this._tbZwischenuntersuchungHl2.TabIndex = 16;
            this._tbZwischenuntersuchungHl2.Tag = "Integer";
            // 
            // _pnMasseinheit
            // 
            this._pnMasseinheit.Controls.Add(this._rbMm);
            this._pnMasseinheit.Controls.Add(this._rbCm);
            this._pnMasseinheit.Location = new System.Drawing.Point(6, 19);
            this._pnMasseinheit.Name = "_pnMasseinheit";
            this._pnMasseinheit.Size = new System.Drawing.Size(84, 27);
            this._pnMasseinheit.TabIndex = 0;
            // 
            // _rbMm
            // 
            this._rbMm.AutoSize = true;
            this._rbMm.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungInMm", true));
            this._rbMm.Location = new System.Drawing.Point(45, 3);
            this._rbMm.Name = "_rbMm";
            this._rbMm.Size = new System.Drawing.Size(41, 17);
            this._rbMm.TabIndex = 2;
            this._rbMm.TabStop = true;
            this._rbMm.Text = "mm";
            this._rbMm.UseVisualStyleBackColor = true;
            this._rbMm.CheckedChanged += new System.EventHandler(this._rbMm_CheckedChanged);
            // 
            // _rbCm
            // 
            this._rbCm.AutoSize = true;
            this._rbCm.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungInCm", true));
            this._rbCm.Location = new System.Drawing.Point(3, 3);
            this._rbCm.Name = "_rbCm";
            this._rbCm.Size = new System.Drawing.Size(39, 17);
            this._rbCm.TabIndex = 1;
            this._rbCm.TabStop = true;
            this._rbCm.Text = "cm";
            this._rbCm.UseVisualStyleBackColor = true;
            this._rbCm.CheckedChanged += new System.EventHandler(this._rbCm_CheckedChanged);
            // 
            // _tbZwischenuntersuchungKu
            // 
            this._tbZwischenuntersuchungKu.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungKu1", true));
            this._tbZwischenuntersuchungKu.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbZwischenuntersuchungKu.Location = new System.Drawing.Point(222, 51);
            this._tbZwischenuntersuchungKu.MaxLength = 4;
            this._tbZwischenuntersuchungKu.Name = "_tbZwischenuntersuchungKu";
            this._tbZwischenuntersuchungKu.Size = new System.Drawing.Size(45, 24);
            this._tbZwischenuntersuchungKu.TabIndex = 3;
            this._tbZwischenuntersuchungKu.Tag = "Integer";
            // 
            // _ulZwischenuntersuchungFOD
            // 
            this._ulZwischenuntersuchungFOD.AutoSize = true;
            this._ulZwischenuntersuchungFOD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungFOD.Location = new System.Drawing.Point(98, 57);
            this._ulZwischenuntersuchungFOD.Name = "_ulZwischenuntersuchungFOD";
            this._ulZwischenuntersuchungFOD.Size = new System.Drawing.Size(29, 13);
            this._ulZwischenuntersuchungFOD.TabIndex = 27;
            this._ulZwischenuntersuchungFOD.Text = "FOD";
            // 
            // _tbZwischenuntersuchungFod
            // 
            this._tbZwischenuntersuchungFod.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungFod1", true));
            this._tbZwischenuntersuchungFod.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbZwischenuntersuchungFod.Location = new System.Drawing.Point(133, 51);
            this._tbZwischenuntersuchungFod.MaxLength = 4;
            this._tbZwischenuntersuchungFod.Name = "_tbZwischenuntersuchungFod";
            this._tbZwischenuntersuchungFod.Size = new System.Drawing.Size(45, 24);
            this._tbZwischenuntersuchungFod.TabIndex = 2;
            this._tbZwischenuntersuchungFod.Tag = "Integer";
            // 
            // _ulZwischenuntersuchungBPD
            // 
            this._ulZwischenuntersuchungBPD.AutoSize = true;
            this._ulZwischenuntersuchungBPD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungBPD.Location = new System.Drawing.Point(6, 57);
            this._ulZwischenuntersuchungBPD.Name = "_ulZwischenuntersuchungBPD";
            this._ulZwischenuntersuchungBPD.Size = new System.Drawing.Size(29, 13);
            this._ulZwischenuntersuchungBPD.TabIndex = 39;
            this._ulZwischenuntersuchungBPD.Text = "BPD";
            // 
            // _tbZwischenuntersuchungBpd
            // 
            this._tbZwischenuntersuchungBpd.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungBpd1", true));
            this._tbZwischenuntersuchungBpd.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbZwischenuntersuchungBpd.Location = new System.Drawing.Point(41, 51);
            this._tbZwischenuntersuchungBpd.MaxLength = 4;
            this._tbZwischenuntersuchungBpd.Name = "_tbZwischenuntersuchungBpd";
            this._tbZwischenuntersuchungBpd.Size = new System.Drawing.Size(45, 24);
            this._tbZwischenuntersuchungBpd.TabIndex = 1;
            this._tbZwischenuntersuchungBpd.Tag = "Integer";
            // 
            // _ulZwischenuntersuchungKU
            // 
            this._ulZwischenuntersuchungKU.AutoSize = true;
            this._ulZwischenuntersuchungKU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungKU.Location = new System.Drawing.Point(194, 57);
            this._ulZwischenuntersuchungKU.Name = "_ulZwischenuntersuchungKU";
            this._ulZwischenuntersuchungKU.Size = new System.Drawing.Size(22, 13);
            this._ulZwischenuntersuchungKU.TabIndex = 30;
            this._ulZwischenuntersuchungKU.Text = "KU";
            // 
            // _tbZwischenuntersuchungApd
            // 
            this._tbZwischenuntersuchungApd.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungApd1", true));
            this._tbZwischenuntersuchungApd.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbZwischenuntersuchungApd.Location = new System.Drawing.Point(414, 51);
            this._tbZwischenuntersuchungApd.MaxLength = 4;
            this._tbZwischenuntersuchungApd.Name = "_tbZwischenuntersuchungApd";
            this._tbZwischenuntersuchungApd.Size = new System.Drawing.Size(45, 24);
            this._tbZwischenuntersuchungApd.TabIndex = 5;
            this._tbZwischenuntersuchungApd.Tag = "Integer";
            // 
            // _ulZwischenuntersuchungATD
            // 
            this._ulZwischenuntersuchungATD.AutoSize = true;
            this._ulZwischenuntersuchungATD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungATD.Location = new System.Drawing.Point(283, 57);
            this._ulZwischenuntersuchungATD.Name = "_ulZwischenuntersuchungATD";
            this._ulZwischenuntersuchungATD.Size = new System.Drawing.Size(29, 13);
            this._ulZwischenuntersuchungATD.TabIndex = 40;
            this._ulZwischenuntersuchungATD.Text = "ATD";
            // 
            // _tbZwischenuntersuchungAtd
            // 
            this._tbZwischenuntersuchungAtd.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungAtd1", true));
            this._tbZwischenuntersuchungAtd.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbZwischenuntersuchungAtd.Location = new System.Drawing.Point(318, 51);
            this._tbZwischenuntersuchungAtd.MaxLength = 4;
            this._tbZwischenuntersuchungAtd.Name = "_tbZwischenuntersuchungAtd";
            this._tbZwischenuntersuchungAtd.Size = new System.Drawing.Size(45, 24);
            this._tbZwischenuntersuchungAtd.TabIndex = 4;
            this._tbZwischenuntersuchungAtd.Tag = "Integer";
            // 
            // _ulZwischenuntersuchungAPD
            // 
            this._ulZwischenuntersuchungAPD.AutoSize = true;
            this._ulZwischenuntersuchungAPD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungAPD.Location = new System.Drawing.Point(379, 57);
            this._ulZwischenuntersuchungAPD.Name = "_ulZwischenuntersuchungAPD";
            this._ulZwischenuntersuchungAPD.Size = new System.Drawing.Size(29, 13);
            this._ulZwischenuntersuchungAPD.TabIndex = 28;
            this._ulZwischenuntersuchungAPD.Text = "APD";
            // 
            // _tbZwischenuntersuchungAu
            // 
            this._tbZwischenuntersuchungAu.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungAu1", true));
            this._tbZwischenuntersuchungAu.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbZwischenuntersuchungAu.Location = new System.Drawing.Point(503, 51);
            this._tbZwischenuntersuchungAu.MaxLength = 4;
            this._tbZwischenuntersuchungAu.Name = "_tbZwischenuntersuchungAu";
            this._tbZwischenuntersuchungAu.Size = new System.Drawing.Size(45, 24);
            this._tbZwischenuntersuchungAu.TabIndex = 6;
            this._tbZwischenuntersuchungAu.Tag = "Integer";
            // 
            // _ulZwischenuntersuchungAU
            // 
            this._ulZwischenuntersuchungAU.AutoSize = true;
            this._ulZwischenuntersuchungAU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungAU.Location = new System.Drawing.Point(475, 57);
            this._ulZwischenuntersuchungAU.Name = "_ulZwischenuntersuchungAU";
            this._ulZwischenuntersuchungAU.Size = new System.Drawing.Size(22, 13);
            this._ulZwischenuntersuchungAU.TabIndex = 31;
            this._ulZwischenuntersuchungAU.Text = "AU";
            // 
            // _ulZwischenuntersuchungFL
            // 
            this._ulZwischenuntersuchungFL.AutoSize = true;
            this._ulZwischenuntersuchungFL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungFL.Location = new System.Drawing.Point(564, 57);
            this._ulZwischenuntersuchungFL.Name = "_ulZwischenuntersuchungFL";
            this._ulZwischenuntersuchungFL.Size = new System.Drawing.Size(19, 13);
            this._ulZwischenuntersuchungFL.TabIndex = 41;
            this._ulZwischenuntersuchungFL.Text = "FL";
            // 
            // _tbZwischenuntersuchungFl
            // 
            this._tbZwischenuntersuchungFl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungFl1", true));
            this._tbZwischenuntersuchungFl.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbZwischenuntersuchungFl.Location = new System.Drawing.Point(589, 51);
            this._tbZwischenuntersuchungFl.MaxLength = 4;
            this._tbZwischenuntersuchungFl.Name = "_tbZwischenuntersuchungFl";
            this._tbZwischenuntersuchungFl.Size = new System.Drawing.Size(45, 24);
            this._tbZwischenuntersuchungFl.TabIndex = 7;
            this._tbZwischenuntersuchungFl.Tag = "Integer";
            // 
            // _ulZwischenuntersuchungHL
            // 
            this._ulZwischenuntersuchungHL.AutoSize = true;
            this._ulZwischenuntersuchungHL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungHL.Location = new System.Drawing.Point(646, 57);
            this._ulZwischenuntersuchungHL.Name = "_ulZwischenuntersuchungHL";
            this._ulZwischenuntersuchungHL.Size = new System.Drawing.Size(21, 13);
            this._ulZwischenuntersuchungHL.TabIndex = 29;
            this._ulZwischenuntersuchungHL.Text = "HL";
            // 
            // _tbZwischenuntersuchungHl
            // 
            this._tbZwischenuntersuchungHl.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungHl1", true));
            this._tbZwischenuntersuchungHl.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbZwischenuntersuchungHl.Location = new System.Drawing.Point(673, 51);
            this._tbZwischenuntersuchungHl.MaxLength = 4;
            this._tbZwischenuntersuchungHl.Name = "_tbZwischenuntersuchungHl";
            this._tbZwischenuntersuchungHl.Size = new System.Drawing.Size(45, 24);
            this._tbZwischenuntersuchungHl.TabIndex = 8;
            this._tbZwischenuntersuchungHl.Tag = "Integer";
            // 
            // _btNormkurven
            // 
            this._btNormkurven.Location = new System.Drawing.Point(644, 14);
            this._btNormkurven.Name = "_btNormkurven";
            this._btNormkurven.Size = new System.Drawing.Size(85, 23);
            this._btNormkurven.TabIndex = 5;
            this._btNormkurven.Text = "Normkurven";
            this._btNormkurven.UseVisualStyleBackColor = true;
            this._btNormkurven.Click += new System.EventHandler(this._btNormkurven_Click);
            // 
            // _chZwischenuntersuchungUnterschriftDesArztes
            // 
            this._chZwischenuntersuchungUnterschriftDesArztes.AutoSize = true;
            this._chZwischenuntersuchungUnterschriftDesArztes.Location = new System.Drawing.Point(9, 478);
            this._chZwischenuntersuchungUnterschriftDesArztes.Name = "_chZwischenuntersuchungUnterschriftDesArztes";
            this._chZwischenuntersuchungUnterschriftDesArztes.Size = new System.Drawing.Size(132, 17);
            this._chZwischenuntersuchungUnterschriftDesArztes.TabIndex = 19;
            this._chZwischenuntersuchungUnterschriftDesArztes.Text = "Unterschrift des Arztes";
            this._chZwischenuntersuchungUnterschriftDesArztes.UseVisualStyleBackColor = true;
            this._chZwischenuntersuchungUnterschriftDesArztes.CheckedChanged += new System.EventHandler(this._chUnterschriftDesArztes_CheckedChanged);
            // 
            // _btgbUntersuchungsstatusStandardwerte
            // 
            this._btgbUntersuchungsstatusStandardwerte.BackColor = System.Drawing.SystemColors.Control;
            this._btgbUntersuchungsstatusStandardwerte.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this._btgbUntersuchungsstatusStandardwerte.Location = new System.Drawing.Point(241, 14);
            this._btgbUntersuchungsstatusStandardwerte.Name = "_btgbUntersuchungsstatusStandardwerte";
            this._btgbUntersuchungsstatusStandardwerte.Size = new System.Drawing.Size(93, 23);
            this._btgbUntersuchungsstatusStandardwerte.TabIndex = 2;
            this._btgbUntersuchungsstatusStandardwerte.Text = "alle O.B.";
            this._btgbUntersuchungsstatusStandardwerte.UseVisualStyleBackColor = false;
            this._btgbUntersuchungsstatusStandardwerte.Click += new System.EventHandler(this._btgbUntersuchungsstatusStandardwerte_Click);
            // 
            // _tbZwischenuntersuchungSswKorrigiertTage
            // 
            this._tbZwischenuntersuchungSswKorrigiertTage.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungSswCorrectedDays", true));
            this._tbZwischenuntersuchungSswKorrigiertTage.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbZwischenuntersuchungSswKorrigiertTage.Location = new System.Drawing.Point(450, 45);
            this._tbZwischenuntersuchungSswKorrigiertTage.MaxLength = 1;
            this._tbZwischenuntersuchungSswKorrigiertTage.Name = "_tbZwischenuntersuchungSswKorrigiertTage";
            this._tbZwischenuntersuchungSswKorrigiertTage.Size = new System.Drawing.Size(15, 24);
            this._tbZwischenuntersuchungSswKorrigiertTage.TabIndex = 8;
            // 
            // _ulZwischenuntersuchungSeparator
            // 
            this._ulZwischenuntersuchungSeparator.Location = new System.Drawing.Point(434, 49);
            this._ulZwischenuntersuchungSeparator.Name = "_ulZwischenuntersuchungSeparator";
            this._ulZwischenuntersuchungSeparator.Size = new System.Drawing.Size(10, 13);
            this._ulZwischenuntersuchungSeparator.TabIndex = 45;
            this._ulZwischenuntersuchungSeparator.Text = "/";
            // 
            // _ulZwischenuntersuchungSSWKorrigiert
            // 
            this._ulZwischenuntersuchungSSWKorrigiert.AutoSize = true;
            this._ulZwischenuntersuchungSSWKorrigiert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulZwischenuntersuchungSSWKorrigiert.Location = new System.Drawing.Point(263, 51);
            this._ulZwischenuntersuchungSSWKorrigiert.Name = "_ulZwischenuntersuchungSSWKorrigiert";
            this._ulZwischenuntersuchungSSWKorrigiert.Size = new System.Drawing.Size(75, 13);
            this._ulZwischenuntersuchungSSWKorrigiert.TabIndex = 38;
            this._ulZwischenuntersuchungSSWKorrigiert.Text = "SSW korrigiert";
            // 
            // _tbZwischenuntersuchungSswKorrigiertWochen
            // 
            this._tbZwischenuntersuchungSswKorrigiertWochen.BackColor = System.Drawing.SystemColors.Window;
            this._tbZwischenuntersuchungSswKorrigiertWochen.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungSswCorrectedWeeks", true));
            this._tbZwischenuntersuchungSswKorrigiertWochen.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbZwischenuntersuchungSswKorrigiertWochen.Location = new System.Drawing.Point(393, 45);
            this._tbZwischenuntersuchungSswKorrigiertWochen.MaxLength = 4;
            this._tbZwischenuntersuchungSswKorrigiertWochen.Name = "_tbZwischenuntersuchungSswKorrigiertWochen";
            this._tbZwischenuntersuchungSswKorrigiertWochen.Size = new System.Drawing.Size(40, 24);
            this._tbZwischenuntersuchungSswKorrigiertWochen.TabIndex = 7;
            this._tbZwischenuntersuchungSswKorrigiertWochen.Tag = "Integer";
            // 
            // _ulZwischenuntersuchungHlOut
            // 
            appearance35.TextHAlignAsString = "Left";
            appearance35.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance35.TextVAlignAsString = "Middle";
            appearance36.ForeColor = System.Drawing.Color.Blue;
            appearance36.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance36.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance36.TextVAlignAsString = "Middle";
            this._ulZwischenuntersuchungHlOut.Appearances.Add(appearance35);
            this._ulZwischenuntersuchungHlOut.Appearances.Add(appearance36);
            this._ulZwischenuntersuchungHlOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulZwischenuntersuchungHlOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulZwischenuntersuchungHlOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungHl1", true));
            this._ulZwischenuntersuchungHlOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulZwischenuntersuchungHlOut.Location = new System.Drawing.Point(655, 2);
            this._ulZwischenuntersuchungHlOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZwischenuntersuchungHlOut.Name = "_ulZwischenuntersuchungHlOut";
            this._ulZwischenuntersuchungHlOut.Size = new System.Drawing.Size(27, 22);
            this._ulZwischenuntersuchungHlOut.TabIndex = 19;
            this._ulZwischenuntersuchungHlOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulZwischenuntersuchungHlOut.WrapText = false;
            // 
            // _ulZwischenuntersuchungKuOut
            // 
            appearance37.TextHAlignAsString = "Left";
            appearance37.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance37.TextVAlignAsString = "Middle";
            appearance38.ForeColor = System.Drawing.Color.Blue;
            appearance38.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance38.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance38.TextVAlignAsString = "Middle";
            this._ulZwischenuntersuchungKuOut.Appearances.Add(appearance37);
            this._ulZwischenuntersuchungKuOut.Appearances.Add(appearance38);
            this._ulZwischenuntersuchungKuOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulZwischenuntersuchungKuOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulZwischenuntersuchungKuOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungKu1", true));
            this._ulZwischenuntersuchungKuOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulZwischenuntersuchungKuOut.Location = new System.Drawing.Point(520, 2);
            this._ulZwischenuntersuchungKuOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZwischenuntersuchungKuOut.Name = "_ulZwischenuntersuchungKuOut";
            this._ulZwischenuntersuchungKuOut.Size = new System.Drawing.Size(27, 22);
            this._ulZwischenuntersuchungKuOut.TabIndex = 20;
            this._ulZwischenuntersuchungKuOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulZwischenuntersuchungKuOut.WrapText = false;
            // 
            // _ulZwischenuntersuchungAuOut
            // 
            appearance39.TextHAlignAsString = "Left";
            appearance39.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance39.TextVAlignAsString = "Middle";
            appearance40.ForeColor = System.Drawing.Color.Blue;
            appearance40.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance40.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance40.TextVAlignAsString = "Middle";
            this._ulZwischenuntersuchungAuOut.Appearances.Add(appearance39);
            this._ulZwischenuntersuchungAuOut.Appearances.Add(appearance40);
            this._ulZwischenuntersuchungAuOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this._ulZwischenuntersuchungAuOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this._ulZwischenuntersuchungAuOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsUltraschallZwischenuntersuchung, "ZwischenuntersuchungAu1", true));
            this._ulZwischenuntersuchungAuOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulZwischenuntersuchungAuOut.Location = new System.Drawing.Point(601, 2);
            this._ulZwischenuntersuchungAuOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulZwischenuntersuchungAuOut.Name = "_ulZwischenuntersuchungAuOut";
            this._ulZwischenuntersuchungAuOut.Size = new System.Drawing.Size(27, 22);
            this._ulZwischenuntersuchungAuOut.TabIndex = 21;
            this._ulZwischenuntersuchungAuOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulZwischenuntersuchungAuOut.WrapText = false;
            // 
            // UltraschallZwischenuntersuchungRowUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UltraschallZwischenuntersuchungRowUC";
            this.Size = new System.Drawing.Size(753, 607);
            this._pnSummary.ResumeLayout(false);
            this._pnDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._bsUltraschallZwischenuntersuchung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpZwischenuntersuchungDatum)).EndInit();
            this.grpKontrollBefunde.ResumeLayout(false);
            this.grpKontrollBefunde.PerformLayout();
            this._gbZwischenuntersuchung.ResumeLayout(false);
            this._gbZwischenuntersuchung.PerformLayout();
            this._gbZwischenuntersuchungAngabenZumKind.ResumeLayout(false);
            this._gbZwischenuntersuchungAngabenZumKind.PerformLayout();
            this._pnMasseinheit.ResumeLayout(false);
            this._pnMasseinheit.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
