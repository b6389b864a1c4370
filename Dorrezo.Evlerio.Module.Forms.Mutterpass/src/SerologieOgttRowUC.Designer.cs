namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    /// <summary>
    /// Usercontrol für die OGTT Eingabe
    /// </summary>
    public partial class SerologieOgttRowUC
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
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance("Link", 1728532);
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
            this._pnOgttScreening = new System.Windows.Forms.Panel();
            this._rbGlukosetoleranzMethodeOgtt75 = new System.Windows.Forms.RadioButton();
            this._bsGlukosetoleranz = new System.Windows.Forms.BindingSource(this.components);
            this._rbGlukosetoleranzMethodeOgtt50 = new System.Windows.Forms.RadioButton();
            this._pnErgebnis = new System.Windows.Forms.Panel();
            this._rbOgttErgebnisOB = new System.Windows.Forms.RadioButton();
            this._rbOgttErgebnisPath = new System.Windows.Forms.RadioButton();
            this._tbOgttInsulin = new System.Windows.Forms.TextBox();
            this._tbOgttCPeptidSerum = new System.Windows.Forms.TextBox();
            this._tbOgttNach2h = new System.Windows.Forms.TextBox();
            this._tbOgttNach1h = new System.Windows.Forms.TextBox();
            this._tGlukoseNuechtern = new System.Windows.Forms.TextBox();
            this._ulOgttInsulin = new System.Windows.Forms.Label();
            this._ulOgttErgebnis75g = new System.Windows.Forms.Label();
            this._tbOgttArzt = new System.Windows.Forms.TextBox();
            this._ulOgttArzt = new System.Windows.Forms.Label();
            this._tbOgttProtokollNr = new System.Windows.Forms.TextBox();
            this._ulOgttProtokollNr = new System.Windows.Forms.Label();
            this._ulOgttDatum = new System.Windows.Forms.Label();
            this._ulOgttOGTT50g = new System.Windows.Forms.Label();
            this._ulOgttCPeptidSerum = new System.Windows.Forms.Label();
            this._ulOgttOGTT2h = new System.Windows.Forms.Label();
            this._ulOgttOGTT1h = new System.Windows.Forms.Label();
            this._ulOgttGlucoseNuechtern = new System.Windows.Forms.Label();
            this._ulOgttDatumOut = new Infragistics.Win.Misc.UltraLabel();
            this._ulGlokoseNuechtern = new Infragistics.Win.Misc.UltraLabel();
            this._btSpeichern = new System.Windows.Forms.Button();
            this._ulOgttNach1h = new Infragistics.Win.Misc.UltraLabel();
            this._ulOgttNach2h = new Infragistics.Win.Misc.UltraLabel();
            this._ulHbA1cHeader = new Infragistics.Win.Misc.UltraLabel();
            this._ulMethode = new Infragistics.Win.Misc.UltraLabel();
            this._ulProtokollNr = new Infragistics.Win.Misc.UltraLabel();
            this._ulOgttArztOut = new Infragistics.Win.Misc.UltraLabel();
            this._dtpGlukoseDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._btCancel = new System.Windows.Forms.Button();
            this._tbOgttArztTitel = new System.Windows.Forms.TextBox();
            this._tbOgttArztVorname = new System.Windows.Forms.TextBox();
            this._gbSerologieAKLaborMuri = new System.Windows.Forms.GroupBox();
            this._tbHbA1c = new System.Windows.Forms.TextBox();
            this._ulHbA1c = new System.Windows.Forms.Label();
            this._chUnterschriftDesArztes = new System.Windows.Forms.CheckBox();
            this._ulErgebnis = new Infragistics.Win.Misc.UltraLabel();
            this._pnSummary.SuspendLayout();
            this._pnDetail.SuspendLayout();
            this._pnOgttScreening.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsGlukosetoleranz)).BeginInit();
            this._pnErgebnis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpGlukoseDate)).BeginInit();
            this._gbSerologieAKLaborMuri.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnSummary
            // 
            this._pnSummary.Controls.Add(this._ulOgttDatumOut);
            this._pnSummary.Controls.Add(this._ulErgebnis);
            this._pnSummary.Controls.Add(this._ulOgttArztOut);
            this._pnSummary.Controls.Add(this._ulProtokollNr);
            this._pnSummary.Controls.Add(this._ulOgttNach1h);
            this._pnSummary.Controls.Add(this._ulMethode);
            this._pnSummary.Controls.Add(this._ulHbA1cHeader);
            this._pnSummary.Controls.Add(this._ulOgttNach2h);
            this._pnSummary.Controls.Add(this._ulGlokoseNuechtern);
            this._pnSummary.Size = new System.Drawing.Size(753, 24);
            // 
            // _pnDetail
            // 
            this._pnDetail.Controls.Add(this._gbSerologieAKLaborMuri);
            this._pnDetail.Size = new System.Drawing.Size(753, 312);
            this._pnDetail.TabIndex = 0;
            // 
            // _pnOgttScreening
            // 
            this._pnOgttScreening.Controls.Add(this._rbGlukosetoleranzMethodeOgtt75);
            this._pnOgttScreening.Controls.Add(this._rbGlukosetoleranzMethodeOgtt50);
            this._pnOgttScreening.Location = new System.Drawing.Point(71, 48);
            this._pnOgttScreening.Name = "_pnOgttScreening";
            this._pnOgttScreening.Size = new System.Drawing.Size(170, 22);
            this._pnOgttScreening.TabIndex = 1;
            // 
            // _rbGlukosetoleranzMethodeOgtt75
            // 
            this._rbGlukosetoleranzMethodeOgtt75.AutoSize = true;
            this._rbGlukosetoleranzMethodeOgtt75.Checked = true;
            this._rbGlukosetoleranzMethodeOgtt75.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bsGlukosetoleranz, "GlukosetoleranzMethodeOgtt75", true));
            this._rbGlukosetoleranzMethodeOgtt75.Location = new System.Drawing.Point(87, 3);
            this._rbGlukosetoleranzMethodeOgtt75.Name = "_rbGlukosetoleranzMethodeOgtt75";
            this._rbGlukosetoleranzMethodeOgtt75.Size = new System.Drawing.Size(82, 17);
            this._rbGlukosetoleranzMethodeOgtt75.TabIndex = 2;
            this._rbGlukosetoleranzMethodeOgtt75.TabStop = true;
            this._rbGlukosetoleranzMethodeOgtt75.Text = "OGTT (75g)";
            this._rbGlukosetoleranzMethodeOgtt75.UseVisualStyleBackColor = true;
            // 
            // _bsGlukosetoleranz
            // 
            this._bsGlukosetoleranz.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.SerologieGlukosetoleranz);
            // 
            // _rbGlukosetoleranzMethodeOgtt50
            // 
            this._rbGlukosetoleranzMethodeOgtt50.AutoSize = true;
            this._rbGlukosetoleranzMethodeOgtt50.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bsGlukosetoleranz, "GlukosetoleranzMethodeOgtt50", true));
            this._rbGlukosetoleranzMethodeOgtt50.Location = new System.Drawing.Point(6, 3);
            this._rbGlukosetoleranzMethodeOgtt50.Name = "_rbGlukosetoleranzMethodeOgtt50";
            this._rbGlukosetoleranzMethodeOgtt50.Size = new System.Drawing.Size(82, 17);
            this._rbGlukosetoleranzMethodeOgtt50.TabIndex = 1;
            this._rbGlukosetoleranzMethodeOgtt50.Text = "OGTT (50g)";
            this._rbGlukosetoleranzMethodeOgtt50.UseVisualStyleBackColor = true;
            // 
            // _pnErgebnis
            // 
            this._pnErgebnis.Controls.Add(this._rbOgttErgebnisOB);
            this._pnErgebnis.Controls.Add(this._rbOgttErgebnisPath);
            this._pnErgebnis.Location = new System.Drawing.Point(402, 51);
            this._pnErgebnis.Name = "_pnErgebnis";
            this._pnErgebnis.Size = new System.Drawing.Size(100, 16);
            this._pnErgebnis.TabIndex = 2;
            // 
            // _rbOgttErgebnisOB
            // 
            this._rbOgttErgebnisOB.AutoSize = true;
            this._rbOgttErgebnisOB.Checked = true;
            this._rbOgttErgebnisOB.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bsGlukosetoleranz, "GlukosetoleranzErgebnisOB", true));
            this._rbOgttErgebnisOB.Location = new System.Drawing.Point(0, 0);
            this._rbOgttErgebnisOB.Name = "_rbOgttErgebnisOB";
            this._rbOgttErgebnisOB.Size = new System.Drawing.Size(44, 17);
            this._rbOgttErgebnisOB.TabIndex = 1;
            this._rbOgttErgebnisOB.TabStop = true;
            this._rbOgttErgebnisOB.Text = "o.B.";
            this._rbOgttErgebnisOB.UseVisualStyleBackColor = true;
            // 
            // _rbOgttErgebnisPath
            // 
            this._rbOgttErgebnisPath.AutoSize = true;
            this._rbOgttErgebnisPath.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this._bsGlukosetoleranz, "GlukosetoleranzErgebnisPath", true));
            this._rbOgttErgebnisPath.Location = new System.Drawing.Point(50, 0);
            this._rbOgttErgebnisPath.Name = "_rbOgttErgebnisPath";
            this._rbOgttErgebnisPath.Size = new System.Drawing.Size(50, 17);
            this._rbOgttErgebnisPath.TabIndex = 2;
            this._rbOgttErgebnisPath.Text = "Path.";
            this._rbOgttErgebnisPath.UseVisualStyleBackColor = true;
            // 
            // _tbOgttInsulin
            // 
            this._tbOgttInsulin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsGlukosetoleranz, "GlukosetoleranzInsulin", true));
            this._tbOgttInsulin.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbOgttInsulin.Location = new System.Drawing.Point(487, 113);
            this._tbOgttInsulin.MaxLength = 7;
            this._tbOgttInsulin.Name = "_tbOgttInsulin";
            this._tbOgttInsulin.Size = new System.Drawing.Size(74, 24);
            this._tbOgttInsulin.TabIndex = 6;
            this._tbOgttInsulin.Tag = "Integer";
            // 
            // _tbOgttCPeptidSerum
            // 
            this._tbOgttCPeptidSerum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsGlukosetoleranz, "GlukosetoleranzCPeptidSerum", true));
            this._tbOgttCPeptidSerum.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbOgttCPeptidSerum.Location = new System.Drawing.Point(487, 83);
            this._tbOgttCPeptidSerum.MaxLength = 7;
            this._tbOgttCPeptidSerum.Name = "_tbOgttCPeptidSerum";
            this._tbOgttCPeptidSerum.Size = new System.Drawing.Size(74, 24);
            this._tbOgttCPeptidSerum.TabIndex = 4;
            this._tbOgttCPeptidSerum.Tag = "Integer";
            // 
            // _tbOgttNach2h
            // 
            this._tbOgttNach2h.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsGlukosetoleranz, "GlukosetoleranzOgttNach2h", true));
            this._tbOgttNach2h.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbOgttNach2h.Location = new System.Drawing.Point(149, 143);
            this._tbOgttNach2h.MaxLength = 7;
            this._tbOgttNach2h.Name = "_tbOgttNach2h";
            this._tbOgttNach2h.Size = new System.Drawing.Size(74, 24);
            this._tbOgttNach2h.TabIndex = 7;
            this._tbOgttNach2h.Tag = "Integer";
            // 
            // _tbOgttNach1h
            // 
            this._tbOgttNach1h.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsGlukosetoleranz, "GlukosetoleranzOgttNach1h", true));
            this._tbOgttNach1h.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbOgttNach1h.Location = new System.Drawing.Point(149, 113);
            this._tbOgttNach1h.MaxLength = 7;
            this._tbOgttNach1h.Name = "_tbOgttNach1h";
            this._tbOgttNach1h.Size = new System.Drawing.Size(74, 24);
            this._tbOgttNach1h.TabIndex = 5;
            this._tbOgttNach1h.Tag = "Integer";
            // 
            // _tGlukoseNuechtern
            // 
            this._tGlukoseNuechtern.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsGlukosetoleranz, "GlukosetoleranzGlukoseNuechtern", true));
            this._tGlukoseNuechtern.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tGlukoseNuechtern.Location = new System.Drawing.Point(149, 83);
            this._tGlukoseNuechtern.MaxLength = 7;
            this._tGlukoseNuechtern.Name = "_tGlukoseNuechtern";
            this._tGlukoseNuechtern.Size = new System.Drawing.Size(74, 24);
            this._tGlukoseNuechtern.TabIndex = 3;
            this._tGlukoseNuechtern.Tag = "Integer";
            // 
            // _ulOgttInsulin
            // 
            this._ulOgttInsulin.AutoSize = true;
            this._ulOgttInsulin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulOgttInsulin.Location = new System.Drawing.Point(301, 118);
            this._ulOgttInsulin.Name = "_ulOgttInsulin";
            this._ulOgttInsulin.Size = new System.Drawing.Size(69, 13);
            this._ulOgttInsulin.TabIndex = 19;
            this._ulOgttInsulin.Text = "Insulin [mU/l]";
            // 
            // _ulOgttErgebnis75g
            // 
            this._ulOgttErgebnis75g.AutoSize = true;
            this._ulOgttErgebnis75g.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulOgttErgebnis75g.Location = new System.Drawing.Point(301, 53);
            this._ulOgttErgebnis75g.Name = "_ulOgttErgebnis75g";
            this._ulOgttErgebnis75g.Size = new System.Drawing.Size(51, 13);
            this._ulOgttErgebnis75g.TabIndex = 12;
            this._ulOgttErgebnis75g.Text = "Ergebnis:";
            // 
            // _tbOgttArzt
            // 
            this._tbOgttArzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbOgttArzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsGlukosetoleranz, "AuthorLastName", true));
            this._tbOgttArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbOgttArzt.Location = new System.Drawing.Point(493, 245);
            this._tbOgttArzt.MaxLength = 35;
            this._tbOgttArzt.Name = "_tbOgttArzt";
            this._tbOgttArzt.ReadOnly = true;
            this._tbOgttArzt.Size = new System.Drawing.Size(224, 20);
            this._tbOgttArzt.TabIndex = 14;
            this._tbOgttArzt.Tag = "Integer";
            // 
            // _ulOgttArzt
            // 
            this._ulOgttArzt.AutoSize = true;
            this._ulOgttArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulOgttArzt.Location = new System.Drawing.Point(6, 248);
            this._ulOgttArzt.Name = "_ulOgttArzt";
            this._ulOgttArzt.Size = new System.Drawing.Size(139, 13);
            this._ulOgttArzt.TabIndex = 21;
            this._ulOgttArzt.Text = "Arzt  (Titel, Vorname, Name)";
            // 
            // _tbOgttProtokollNr
            // 
            this._tbOgttProtokollNr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsGlukosetoleranz, "GlukosetoleranzProtokollNr", true));
            this._tbOgttProtokollNr.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbOgttProtokollNr.Location = new System.Drawing.Point(149, 185);
            this._tbOgttProtokollNr.MaxLength = 10;
            this._tbOgttProtokollNr.Name = "_tbOgttProtokollNr";
            this._tbOgttProtokollNr.Size = new System.Drawing.Size(100, 24);
            this._tbOgttProtokollNr.TabIndex = 8;
            this._tbOgttProtokollNr.Tag = "Integer";
            // 
            // _ulOgttProtokollNr
            // 
            this._ulOgttProtokollNr.AutoSize = true;
            this._ulOgttProtokollNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulOgttProtokollNr.Location = new System.Drawing.Point(6, 188);
            this._ulOgttProtokollNr.Name = "_ulOgttProtokollNr";
            this._ulOgttProtokollNr.Size = new System.Drawing.Size(65, 13);
            this._ulOgttProtokollNr.TabIndex = 20;
            this._ulOgttProtokollNr.Text = "Protokoll-Nr.";
            // 
            // _ulOgttDatum
            // 
            this._ulOgttDatum.AutoSize = true;
            this._ulOgttDatum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulOgttDatum.Location = new System.Drawing.Point(6, 25);
            this._ulOgttDatum.Name = "_ulOgttDatum";
            this._ulOgttDatum.Size = new System.Drawing.Size(126, 13);
            this._ulOgttDatum.TabIndex = 22;
            this._ulOgttDatum.Text = "Datum der Untersuchung";
            // 
            // _ulOgttOGTT50g
            // 
            this._ulOgttOGTT50g.AutoSize = true;
            this._ulOgttOGTT50g.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulOgttOGTT50g.Location = new System.Drawing.Point(6, 53);
            this._ulOgttOGTT50g.Name = "_ulOgttOGTT50g";
            this._ulOgttOGTT50g.Size = new System.Drawing.Size(52, 13);
            this._ulOgttOGTT50g.TabIndex = 17;
            this._ulOgttOGTT50g.Text = "Methode:";
            // 
            // _ulOgttCPeptidSerum
            // 
            this._ulOgttCPeptidSerum.AutoSize = true;
            this._ulOgttCPeptidSerum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulOgttCPeptidSerum.Location = new System.Drawing.Point(301, 88);
            this._ulOgttCPeptidSerum.Name = "_ulOgttCPeptidSerum";
            this._ulOgttCPeptidSerum.Size = new System.Drawing.Size(178, 13);
            this._ulOgttCPeptidSerum.TabIndex = 18;
            this._ulOgttCPeptidSerum.Text = "C-Peptid (Serum) [ng/ml oder nmol/l]";
            // 
            // _ulOgttOGTT2h
            // 
            this._ulOgttOGTT2h.AutoSize = true;
            this._ulOgttOGTT2h.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulOgttOGTT2h.Location = new System.Drawing.Point(6, 148);
            this._ulOgttOGTT2h.Name = "_ulOgttOGTT2h";
            this._ulOgttOGTT2h.Size = new System.Drawing.Size(121, 13);
            this._ulOgttOGTT2h.TabIndex = 16;
            this._ulOgttOGTT2h.Text = "OGTT (nach 2h) [mg/dl]";
            // 
            // _ulOgttOGTT1h
            // 
            this._ulOgttOGTT1h.AutoSize = true;
            this._ulOgttOGTT1h.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulOgttOGTT1h.Location = new System.Drawing.Point(6, 118);
            this._ulOgttOGTT1h.Name = "_ulOgttOGTT1h";
            this._ulOgttOGTT1h.Size = new System.Drawing.Size(121, 13);
            this._ulOgttOGTT1h.TabIndex = 15;
            this._ulOgttOGTT1h.Text = "OGTT (nach 1h) [mg/dl]";
            // 
            // _ulOgttGlucoseNuechtern
            // 
            this._ulOgttGlucoseNuechtern.AutoSize = true;
            this._ulOgttGlucoseNuechtern.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulOgttGlucoseNuechtern.Location = new System.Drawing.Point(5, 88);
            this._ulOgttGlucoseNuechtern.Name = "_ulOgttGlucoseNuechtern";
            this._ulOgttGlucoseNuechtern.Size = new System.Drawing.Size(133, 13);
            this._ulOgttGlucoseNuechtern.TabIndex = 14;
            this._ulOgttGlucoseNuechtern.Text = "Glucose (nüchtern) [mg/dl]";
            // 
            // _ulOgttDatumOut
            // 
            appearance44.TextHAlignAsString = "Left";
            appearance44.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance44.TextVAlignAsString = "Middle";
            appearance45.FontData.UnderlineAsString = "True";
            appearance45.ForeColor = System.Drawing.Color.Blue;
            appearance45.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance45.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance45.TextVAlignAsString = "Middle";
            this._ulOgttDatumOut.Appearances.Add(appearance44);
            this._ulOgttDatumOut.Appearances.Add(appearance45);
            this._ulOgttDatumOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Inset;
            this._ulOgttDatumOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.FloatingSolid;
            this._ulOgttDatumOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsGlukosetoleranz, "Date", true));
            this._ulOgttDatumOut.Location = new System.Drawing.Point(7, 2);
            this._ulOgttDatumOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulOgttDatumOut.Name = "_ulOgttDatumOut";
            this._ulOgttDatumOut.Size = new System.Drawing.Size(73, 22);
            this._ulOgttDatumOut.TabIndex = 0;
            this._ulOgttDatumOut.Text = "Neu";
            this._ulOgttDatumOut.WrapText = false;
            this._ulOgttDatumOut.Click += new System.EventHandler(this._tbOgttDatum_Click);
            // 
            // _ulGlokoseNuechtern
            // 
            appearance46.TextHAlignAsString = "Left";
            appearance46.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance46.TextVAlignAsString = "Middle";
            appearance47.ForeColor = System.Drawing.Color.Blue;
            appearance47.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance47.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance47.TextVAlignAsString = "Middle";
            this._ulGlokoseNuechtern.Appearances.Add(appearance46);
            this._ulGlokoseNuechtern.Appearances.Add(appearance47);
            this._ulGlokoseNuechtern.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Inset;
            this._ulGlokoseNuechtern.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.FloatingSolid;
            this._ulGlokoseNuechtern.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsGlukosetoleranz, "GlukosetoleranzGlukoseNuechtern", true));
            this._ulGlokoseNuechtern.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulGlokoseNuechtern.Location = new System.Drawing.Point(226, 2);
            this._ulGlokoseNuechtern.Margin = new System.Windows.Forms.Padding(0);
            this._ulGlokoseNuechtern.Name = "_ulGlokoseNuechtern";
            this._ulGlokoseNuechtern.Size = new System.Drawing.Size(70, 22);
            this._ulGlokoseNuechtern.TabIndex = 3;
            this._ulGlokoseNuechtern.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulGlokoseNuechtern.WrapText = false;
            // 
            // _btSpeichern
            // 
            this._btSpeichern.Location = new System.Drawing.Point(633, 273);
            this._btSpeichern.Name = "_btSpeichern";
            this._btSpeichern.Size = new System.Drawing.Size(85, 23);
            this._btSpeichern.TabIndex = 10;
            this._btSpeichern.Text = "Speichern";
            this._btSpeichern.UseVisualStyleBackColor = true;
            this._btSpeichern.Click += new System.EventHandler(this._btSpeichern_Click);
            // 
            // _ulOgttNach1h
            // 
            appearance48.TextHAlignAsString = "Left";
            appearance48.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance48.TextVAlignAsString = "Middle";
            appearance49.ForeColor = System.Drawing.Color.Blue;
            appearance49.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance49.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance49.TextVAlignAsString = "Middle";
            this._ulOgttNach1h.Appearances.Add(appearance48);
            this._ulOgttNach1h.Appearances.Add(appearance49);
            this._ulOgttNach1h.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Inset;
            this._ulOgttNach1h.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.FloatingSolid;
            this._ulOgttNach1h.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsGlukosetoleranz, "GlukosetoleranzOgttNach1h", true));
            this._ulOgttNach1h.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulOgttNach1h.Location = new System.Drawing.Point(296, 2);
            this._ulOgttNach1h.Margin = new System.Windows.Forms.Padding(0);
            this._ulOgttNach1h.Name = "_ulOgttNach1h";
            this._ulOgttNach1h.Size = new System.Drawing.Size(70, 22);
            this._ulOgttNach1h.TabIndex = 4;
            this._ulOgttNach1h.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulOgttNach1h.WrapText = false;
            // 
            // _ulOgttNach2h
            // 
            appearance.TextHAlignAsString = "Left";
            appearance.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance.TextVAlignAsString = "Middle";
            appearance2.ForeColor = System.Drawing.Color.Blue;
            appearance2.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance2.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance2.TextVAlignAsString = "Middle";
            this._ulOgttNach2h.Appearances.Add(appearance);
            this._ulOgttNach2h.Appearances.Add(appearance2);
            this._ulOgttNach2h.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Inset;
            this._ulOgttNach2h.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.FloatingSolid;
            this._ulOgttNach2h.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsGlukosetoleranz, "GlukosetoleranzOgttNach2h", true));
            this._ulOgttNach2h.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulOgttNach2h.Location = new System.Drawing.Point(366, 2);
            this._ulOgttNach2h.Margin = new System.Windows.Forms.Padding(0);
            this._ulOgttNach2h.Name = "_ulOgttNach2h";
            this._ulOgttNach2h.Size = new System.Drawing.Size(70, 22);
            this._ulOgttNach2h.TabIndex = 5;
            this._ulOgttNach2h.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulOgttNach2h.WrapText = false;
            // 
            // _ulHbA1cHeader
            // 
            appearance3.TextHAlignAsString = "Left";
            appearance3.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance3.TextVAlignAsString = "Middle";
            appearance4.ForeColor = System.Drawing.Color.Blue;
            appearance4.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance4.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance4.TextVAlignAsString = "Middle";
            this._ulHbA1cHeader.Appearances.Add(appearance3);
            this._ulHbA1cHeader.Appearances.Add(appearance4);
            this._ulHbA1cHeader.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Inset;
            this._ulHbA1cHeader.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.FloatingSolid;
            this._ulHbA1cHeader.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsGlukosetoleranz, "GlukosetoleranzHbA1c", true));
            this._ulHbA1cHeader.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulHbA1cHeader.Location = new System.Drawing.Point(436, 2);
            this._ulHbA1cHeader.Margin = new System.Windows.Forms.Padding(0);
            this._ulHbA1cHeader.Name = "_ulHbA1cHeader";
            this._ulHbA1cHeader.Size = new System.Drawing.Size(70, 22);
            this._ulHbA1cHeader.TabIndex = 7;
            this._ulHbA1cHeader.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulHbA1cHeader.WrapText = false;
            // 
            // _ulMethode
            // 
            appearance5.TextHAlignAsString = "Left";
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance5.TextVAlignAsString = "Middle";
            appearance6.ForeColor = System.Drawing.Color.Blue;
            appearance6.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance6.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance6.TextVAlignAsString = "Middle";
            this._ulMethode.Appearances.Add(appearance5);
            this._ulMethode.Appearances.Add(appearance6);
            this._ulMethode.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Inset;
            this._ulMethode.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.FloatingSolid;
            this._ulMethode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsGlukosetoleranz, "GlukosetoleranzMethode", true));
            this._ulMethode.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulMethode.Location = new System.Drawing.Point(80, 2);
            this._ulMethode.Margin = new System.Windows.Forms.Padding(0);
            this._ulMethode.Name = "_ulMethode";
            this._ulMethode.Size = new System.Drawing.Size(76, 22);
            this._ulMethode.TabIndex = 1;
            this._ulMethode.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulMethode.WrapText = false;
            // 
            // _ulProtokollNr
            // 
            appearance7.TextHAlignAsString = "Left";
            appearance7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance7.TextVAlignAsString = "Middle";
            appearance8.ForeColor = System.Drawing.Color.Blue;
            appearance8.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance8.TextVAlignAsString = "Middle";
            this._ulProtokollNr.Appearances.Add(appearance7);
            this._ulProtokollNr.Appearances.Add(appearance8);
            this._ulProtokollNr.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Inset;
            this._ulProtokollNr.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.FloatingSolid;
            this._ulProtokollNr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsGlukosetoleranz, "GlukosetoleranzProtokollNr", true));
            this._ulProtokollNr.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulProtokollNr.Location = new System.Drawing.Point(506, 2);
            this._ulProtokollNr.Margin = new System.Windows.Forms.Padding(0);
            this._ulProtokollNr.Name = "_ulProtokollNr";
            this._ulProtokollNr.Size = new System.Drawing.Size(70, 22);
            this._ulProtokollNr.TabIndex = 8;
            this._ulProtokollNr.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulProtokollNr.WrapText = false;
            // 
            // _ulOgttArztOut
            // 
            appearance9.TextHAlignAsString = "Left";
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance9.TextVAlignAsString = "Middle";
            appearance10.ForeColor = System.Drawing.Color.Blue;
            appearance10.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance10.TextVAlignAsString = "Middle";
            this._ulOgttArztOut.Appearances.Add(appearance9);
            this._ulOgttArztOut.Appearances.Add(appearance10);
            this._ulOgttArztOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Inset;
            this._ulOgttArztOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.FloatingSolid;
            this._ulOgttArztOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsGlukosetoleranz, "AuthorLastName", true));
            this._ulOgttArztOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulOgttArztOut.Location = new System.Drawing.Point(576, 2);
            this._ulOgttArztOut.Margin = new System.Windows.Forms.Padding(0);
            this._ulOgttArztOut.Name = "_ulOgttArztOut";
            this._ulOgttArztOut.Size = new System.Drawing.Size(168, 22);
            this._ulOgttArztOut.TabIndex = 11;
            this._ulOgttArztOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulOgttArztOut.WrapText = false;
            // 
            // _dtpGlukoseDate
            // 
            this._dtpGlukoseDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsGlukosetoleranz, "Date", true));
            this._dtpGlukoseDate.Location = new System.Drawing.Point(149, 21);
            this._dtpGlukoseDate.Name = "_dtpGlukoseDate";
            this._dtpGlukoseDate.Size = new System.Drawing.Size(86, 21);
            this._dtpGlukoseDate.TabIndex = 0;
            // 
            // _btCancel
            // 
            this._btCancel.Location = new System.Drawing.Point(493, 273);
            this._btCancel.Name = "_btCancel";
            this._btCancel.Size = new System.Drawing.Size(85, 23);
            this._btCancel.TabIndex = 11;
            this._btCancel.Text = "Abbrechen";
            this._btCancel.UseVisualStyleBackColor = true;
            this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
            // 
            // _tbOgttArztTitel
            // 
            this._tbOgttArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbOgttArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsGlukosetoleranz, "AuthorTitle", true));
            this._tbOgttArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbOgttArztTitel.Location = new System.Drawing.Point(147, 245);
            this._tbOgttArztTitel.MaxLength = 15;
            this._tbOgttArztTitel.Name = "_tbOgttArztTitel";
            this._tbOgttArztTitel.ReadOnly = true;
            this._tbOgttArztTitel.Size = new System.Drawing.Size(88, 20);
            this._tbOgttArztTitel.TabIndex = 12;
            this._tbOgttArztTitel.Tag = "Integer";
            // 
            // _tbOgttArztVorname
            // 
            this._tbOgttArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbOgttArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsGlukosetoleranz, "AuthorFirstName", true));
            this._tbOgttArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbOgttArztVorname.Location = new System.Drawing.Point(251, 245);
            this._tbOgttArztVorname.MaxLength = 35;
            this._tbOgttArztVorname.Name = "_tbOgttArztVorname";
            this._tbOgttArztVorname.ReadOnly = true;
            this._tbOgttArztVorname.Size = new System.Drawing.Size(224, 20);
            this._tbOgttArztVorname.TabIndex = 13;
            this._tbOgttArztVorname.Tag = "Integer";
            // 
            // _gbSerologieAKLaborMuri
            // 
            this._gbSerologieAKLaborMuri.Controls.Add(this._tbHbA1c);
            this._gbSerologieAKLaborMuri.Controls.Add(this._ulHbA1c);
            this._gbSerologieAKLaborMuri.Controls.Add(this._chUnterschriftDesArztes);
            this._gbSerologieAKLaborMuri.Controls.Add(this._ulOgttDatum);
            this._gbSerologieAKLaborMuri.Controls.Add(this._tbOgttArztVorname);
            this._gbSerologieAKLaborMuri.Controls.Add(this._dtpGlukoseDate);
            this._gbSerologieAKLaborMuri.Controls.Add(this._tbOgttArztTitel);
            this._gbSerologieAKLaborMuri.Controls.Add(this._ulOgttErgebnis75g);
            this._gbSerologieAKLaborMuri.Controls.Add(this._ulOgttGlucoseNuechtern);
            this._gbSerologieAKLaborMuri.Controls.Add(this._btCancel);
            this._gbSerologieAKLaborMuri.Controls.Add(this._ulOgttOGTT1h);
            this._gbSerologieAKLaborMuri.Controls.Add(this._btSpeichern);
            this._gbSerologieAKLaborMuri.Controls.Add(this._ulOgttOGTT2h);
            this._gbSerologieAKLaborMuri.Controls.Add(this._pnOgttScreening);
            this._gbSerologieAKLaborMuri.Controls.Add(this._ulOgttCPeptidSerum);
            this._gbSerologieAKLaborMuri.Controls.Add(this._pnErgebnis);
            this._gbSerologieAKLaborMuri.Controls.Add(this._ulOgttOGTT50g);
            this._gbSerologieAKLaborMuri.Controls.Add(this._tbOgttInsulin);
            this._gbSerologieAKLaborMuri.Controls.Add(this._ulOgttProtokollNr);
            this._gbSerologieAKLaborMuri.Controls.Add(this._tbOgttCPeptidSerum);
            this._gbSerologieAKLaborMuri.Controls.Add(this._tbOgttProtokollNr);
            this._gbSerologieAKLaborMuri.Controls.Add(this._tbOgttNach2h);
            this._gbSerologieAKLaborMuri.Controls.Add(this._ulOgttArzt);
            this._gbSerologieAKLaborMuri.Controls.Add(this._tbOgttNach1h);
            this._gbSerologieAKLaborMuri.Controls.Add(this._tbOgttArzt);
            this._gbSerologieAKLaborMuri.Controls.Add(this._tGlukoseNuechtern);
            this._gbSerologieAKLaborMuri.Controls.Add(this._ulOgttInsulin);
            this._gbSerologieAKLaborMuri.Location = new System.Drawing.Point(4, 0);
            this._gbSerologieAKLaborMuri.Name = "_gbSerologieAKLaborMuri";
            this._gbSerologieAKLaborMuri.Size = new System.Drawing.Size(740, 305);
            this._gbSerologieAKLaborMuri.TabIndex = 4;
            this._gbSerologieAKLaborMuri.TabStop = false;
            // 
            // _tbHbA1c
            // 
            this._tbHbA1c.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsGlukosetoleranz, "GlukosetoleranzHbA1c", true));
            this._tbHbA1c.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbHbA1c.Location = new System.Drawing.Point(487, 143);
            this._tbHbA1c.MaxLength = 7;
            this._tbHbA1c.Name = "_tbHbA1c";
            this._tbHbA1c.Size = new System.Drawing.Size(74, 24);
            this._tbHbA1c.TabIndex = 24;
            this._tbHbA1c.Tag = "Integer";
            // 
            // _ulHbA1c
            // 
            this._ulHbA1c.AutoSize = true;
            this._ulHbA1c.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulHbA1c.Location = new System.Drawing.Point(301, 148);
            this._ulHbA1c.Name = "_ulHbA1c";
            this._ulHbA1c.Size = new System.Drawing.Size(57, 13);
            this._ulHbA1c.TabIndex = 23;
            this._ulHbA1c.Text = "HbA1c [%]";
            // 
            // _chUnterschriftDesArztes
            // 
            this._chUnterschriftDesArztes.AutoSize = true;
            this._chUnterschriftDesArztes.Location = new System.Drawing.Point(9, 224);
            this._chUnterschriftDesArztes.Name = "_chUnterschriftDesArztes";
            this._chUnterschriftDesArztes.Size = new System.Drawing.Size(132, 17);
            this._chUnterschriftDesArztes.TabIndex = 9;
            this._chUnterschriftDesArztes.Text = "Unterschrift des Arztes";
            this._chUnterschriftDesArztes.UseVisualStyleBackColor = true;
            this._chUnterschriftDesArztes.CheckedChanged += new System.EventHandler(this._chUnterschriftDesArztes_CheckedChanged);
            // 
            // _ulErgebnis
            // 
            appearance11.TextHAlignAsString = "Left";
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance11.TextVAlignAsString = "Middle";
            appearance12.ForeColor = System.Drawing.Color.Blue;
            appearance12.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance12.TextVAlignAsString = "Middle";
            this._ulErgebnis.Appearances.Add(appearance11);
            this._ulErgebnis.Appearances.Add(appearance12);
            this._ulErgebnis.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Inset;
            this._ulErgebnis.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.FloatingSolid;
            this._ulErgebnis.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsGlukosetoleranz, "GlukosetoleranzErgebnis", true));
            this._ulErgebnis.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._ulErgebnis.Location = new System.Drawing.Point(156, 2);
            this._ulErgebnis.Margin = new System.Windows.Forms.Padding(0);
            this._ulErgebnis.Name = "_ulErgebnis";
            this._ulErgebnis.Size = new System.Drawing.Size(70, 22);
            this._ulErgebnis.TabIndex = 2;
            this._ulErgebnis.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ulErgebnis.WrapText = false;
            // 
            // SerologieOgttRowUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SerologieOgttRowUC";
            this.Size = new System.Drawing.Size(753, 342);
            this._pnSummary.ResumeLayout(false);
            this._pnDetail.ResumeLayout(false);
            this._pnOgttScreening.ResumeLayout(false);
            this._pnOgttScreening.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsGlukosetoleranz)).EndInit();
            this._pnErgebnis.ResumeLayout(false);
            this._pnErgebnis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpGlukoseDate)).EndInit();
            this._gbSerologieAKLaborMuri.ResumeLayout(false);
            this._gbSerologieAKLaborMuri.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
