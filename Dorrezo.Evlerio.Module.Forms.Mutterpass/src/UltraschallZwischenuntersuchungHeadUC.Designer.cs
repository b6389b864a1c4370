namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class UltraschallZwischenuntersuchungHeadUC
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label _ulZwischenuntersuchungHeaderDatum;
        private System.Windows.Forms.Label _ulZwischenuntersuchungHeaderSSW;
        private System.Windows.Forms.Label _ulZwischenuntersuchungHeaderEinling;
        private System.Windows.Forms.Label _ulZwischenuntersuchungHeaderLebenszeichen;
        private System.Windows.Forms.Label _ulZwischenuntersuchungHeaderKindslage;
        private System.Windows.Forms.Label _ulZwischenuntersuchungHeaderPlazentaLokation;
        private System.Windows.Forms.Label _ulZwischenuntersuchungHeaderZeitgerEntw;
        private System.Windows.Forms.Label _ulZwischenuntersuchungHeaderFruchtwassermenge;
        private System.Windows.Forms.Label _ulZwischenuntersuchungHeaderFetalerStruk;
        private System.Windows.Forms.Label _ulZwischenuntersuchungHeaderKonsiliarunter;
        private System.Windows.Forms.Label _ulZwischenuntersuchungHeaderKoerpEntw;
        private System.Windows.Forms.Label _ulZwischenuntersuchungHeaderHerztaetigkeit;
        private System.Windows.Forms.Label _ulZwischenuntersuchungHeaderKoerperumriss;
        private System.Windows.Forms.Label _ulZwischenuntersuchungHeaderBewegung;
        private System.Windows.Forms.Label _ulZwischenuntersuchungHeaderBPD;
        private System.Windows.Forms.Label _ulZwischenuntersuchungHeaderATD;
        private System.Windows.Forms.Label _ulZwischenuntersuchungHeaderFL;
        private System.Windows.Forms.Label _ulZwischenuntersuchungHeaderFOD;
        private System.Windows.Forms.Label _ulZwischenuntersuchungHeaderAPD;
        private System.Windows.Forms.Label _ulZwischenuntersuchungHeaderArzt;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label _ulZwischenuntersuchungHeaderHL;
        private System.Windows.Forms.Label _ulZwischenuntersuchungHeaderKU;
        private System.Windows.Forms.Label _ulZwischenuntersuchungHeaderAU;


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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._ulZwischenuntersuchungHeaderDatum = new System.Windows.Forms.Label();
            this._ulZwischenuntersuchungHeaderSSW = new System.Windows.Forms.Label();
            this._ulZwischenuntersuchungHeaderEinling = new System.Windows.Forms.Label();
            this._ulZwischenuntersuchungHeaderLebenszeichen = new System.Windows.Forms.Label();
            this._ulZwischenuntersuchungHeaderKindslage = new System.Windows.Forms.Label();
            this._ulZwischenuntersuchungHeaderPlazentaLokation = new System.Windows.Forms.Label();
            this._ulZwischenuntersuchungHeaderZeitgerEntw = new System.Windows.Forms.Label();
            this._ulZwischenuntersuchungHeaderFruchtwassermenge = new System.Windows.Forms.Label();
            this._ulZwischenuntersuchungHeaderFetalerStruk = new System.Windows.Forms.Label();
            this._ulZwischenuntersuchungHeaderKonsiliarunter = new System.Windows.Forms.Label();
            this._ulZwischenuntersuchungHeaderKoerpEntw = new System.Windows.Forms.Label();
            this._ulZwischenuntersuchungHeaderHerztaetigkeit = new System.Windows.Forms.Label();
            this._ulZwischenuntersuchungHeaderKoerperumriss = new System.Windows.Forms.Label();
            this._ulZwischenuntersuchungHeaderBewegung = new System.Windows.Forms.Label();
            this._ulZwischenuntersuchungHeaderBPD = new System.Windows.Forms.Label();
            this._ulZwischenuntersuchungHeaderATD = new System.Windows.Forms.Label();
            this._ulZwischenuntersuchungHeaderFL = new System.Windows.Forms.Label();
            this._ulZwischenuntersuchungHeaderFOD = new System.Windows.Forms.Label();
            this._ulZwischenuntersuchungHeaderAPD = new System.Windows.Forms.Label();
            this._ulZwischenuntersuchungHeaderArzt = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._ulZwischenuntersuchungHeaderHL = new System.Windows.Forms.Label();
            this._ulZwischenuntersuchungHeaderKU = new System.Windows.Forms.Label();
            this._ulZwischenuntersuchungHeaderAU = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _ulZwischenuntersuchungHeaderDatum
            // 
            this._ulZwischenuntersuchungHeaderDatum.AutoSize = true;
            this._ulZwischenuntersuchungHeaderDatum.Location = new System.Drawing.Point(9, 3);
            this._ulZwischenuntersuchungHeaderDatum.Name = "_ulZwischenuntersuchungHeaderDatum";
            this._ulZwischenuntersuchungHeaderDatum.Size = new System.Drawing.Size(38, 13);
            this._ulZwischenuntersuchungHeaderDatum.TabIndex = 104;
            this._ulZwischenuntersuchungHeaderDatum.Text = "Datum";
            this.toolTip1.SetToolTip(this._ulZwischenuntersuchungHeaderDatum, "Datum");
            // 
            // _ulZwischenuntersuchungHeaderSSW
            // 
            this._ulZwischenuntersuchungHeaderSSW.AutoSize = true;
            this._ulZwischenuntersuchungHeaderSSW.Location = new System.Drawing.Point(82, 3);
            this._ulZwischenuntersuchungHeaderSSW.Name = "_ulZwischenuntersuchungHeaderSSW";
            this._ulZwischenuntersuchungHeaderSSW.Size = new System.Drawing.Size(32, 13);
            this._ulZwischenuntersuchungHeaderSSW.TabIndex = 104;
            this._ulZwischenuntersuchungHeaderSSW.Text = "SSW";
            this.toolTip1.SetToolTip(this._ulZwischenuntersuchungHeaderSSW, "SSW (LR)");
            // 
            // _ulZwischenuntersuchungHeaderEinling
            // 
            this._ulZwischenuntersuchungHeaderEinling.AutoSize = true;
            this._ulZwischenuntersuchungHeaderEinling.Location = new System.Drawing.Point(111, 3);
            this._ulZwischenuntersuchungHeaderEinling.Name = "_ulZwischenuntersuchungHeaderEinling";
            this._ulZwischenuntersuchungHeaderEinling.Size = new System.Drawing.Size(25, 13);
            this._ulZwischenuntersuchungHeaderEinling.TabIndex = 104;
            this._ulZwischenuntersuchungHeaderEinling.Text = "Ein.";
            this.toolTip1.SetToolTip(this._ulZwischenuntersuchungHeaderEinling, "Einling");
            // 
            // _ulZwischenuntersuchungHeaderLebenszeichen
            // 
            this._ulZwischenuntersuchungHeaderLebenszeichen.AutoSize = true;
            this._ulZwischenuntersuchungHeaderLebenszeichen.Location = new System.Drawing.Point(140, 3);
            this._ulZwischenuntersuchungHeaderLebenszeichen.Name = "_ulZwischenuntersuchungHeaderLebenszeichen";
            this._ulZwischenuntersuchungHeaderLebenszeichen.Size = new System.Drawing.Size(28, 13);
            this._ulZwischenuntersuchungHeaderLebenszeichen.TabIndex = 104;
            this._ulZwischenuntersuchungHeaderLebenszeichen.Text = "Leb.";
            this.toolTip1.SetToolTip(this._ulZwischenuntersuchungHeaderLebenszeichen, "Lebenszeichen");
            // 
            // _ulZwischenuntersuchungHeaderKindslage
            // 
            this._ulZwischenuntersuchungHeaderKindslage.AutoSize = true;
            this._ulZwischenuntersuchungHeaderKindslage.Location = new System.Drawing.Point(200, 3);
            this._ulZwischenuntersuchungHeaderKindslage.Name = "_ulZwischenuntersuchungHeaderKindslage";
            this._ulZwischenuntersuchungHeaderKindslage.Size = new System.Drawing.Size(31, 13);
            this._ulZwischenuntersuchungHeaderKindslage.TabIndex = 104;
            this._ulZwischenuntersuchungHeaderKindslage.Text = "Kind.";
            this.toolTip1.SetToolTip(this._ulZwischenuntersuchungHeaderKindslage, "Kindslage");
            // 
            // _ulZwischenuntersuchungHeaderPlazentaLokation
            // 
            this._ulZwischenuntersuchungHeaderPlazentaLokation.AutoSize = true;
            this._ulZwischenuntersuchungHeaderPlazentaLokation.Location = new System.Drawing.Point(232, 3);
            this._ulZwischenuntersuchungHeaderPlazentaLokation.Name = "_ulZwischenuntersuchungHeaderPlazentaLokation";
            this._ulZwischenuntersuchungHeaderPlazentaLokation.Size = new System.Drawing.Size(42, 13);
            this._ulZwischenuntersuchungHeaderPlazentaLokation.TabIndex = 104;
            this._ulZwischenuntersuchungHeaderPlazentaLokation.Text = "Plazen.";
            this.toolTip1.SetToolTip(this._ulZwischenuntersuchungHeaderPlazentaLokation, "Plazentalok./struktur");
            // 
            // _ulZwischenuntersuchungHeaderZeitgerEntw
            // 
            this._ulZwischenuntersuchungHeaderZeitgerEntw.AutoSize = true;
            this._ulZwischenuntersuchungHeaderZeitgerEntw.Location = new System.Drawing.Point(168, 3);
            this._ulZwischenuntersuchungHeaderZeitgerEntw.Name = "_ulZwischenuntersuchungHeaderZeitgerEntw";
            this._ulZwischenuntersuchungHeaderZeitgerEntw.Size = new System.Drawing.Size(34, 13);
            this._ulZwischenuntersuchungHeaderZeitgerEntw.TabIndex = 104;
            this._ulZwischenuntersuchungHeaderZeitgerEntw.Text = "Zeitg.";
            this.toolTip1.SetToolTip(this._ulZwischenuntersuchungHeaderZeitgerEntw, "Zeitgerechte Entwicklung");
            // 
            // _ulZwischenuntersuchungHeaderFruchtwassermenge
            // 
            this._ulZwischenuntersuchungHeaderFruchtwassermenge.AutoSize = true;
            this._ulZwischenuntersuchungHeaderFruchtwassermenge.Location = new System.Drawing.Point(303, 3);
            this._ulZwischenuntersuchungHeaderFruchtwassermenge.Name = "_ulZwischenuntersuchungHeaderFruchtwassermenge";
            this._ulZwischenuntersuchungHeaderFruchtwassermenge.Size = new System.Drawing.Size(25, 13);
            this._ulZwischenuntersuchungHeaderFruchtwassermenge.TabIndex = 104;
            this._ulZwischenuntersuchungHeaderFruchtwassermenge.Text = "Fru.";
            this.toolTip1.SetToolTip(this._ulZwischenuntersuchungHeaderFruchtwassermenge, "Fruchtwassermenge");
            // 
            // _ulZwischenuntersuchungHeaderFetalerStruk
            // 
            this._ulZwischenuntersuchungHeaderFetalerStruk.AutoSize = true;
            this._ulZwischenuntersuchungHeaderFetalerStruk.Location = new System.Drawing.Point(329, 3);
            this._ulZwischenuntersuchungHeaderFetalerStruk.Name = "_ulZwischenuntersuchungHeaderFetalerStruk";
            this._ulZwischenuntersuchungHeaderFetalerStruk.Size = new System.Drawing.Size(25, 13);
            this._ulZwischenuntersuchungHeaderFetalerStruk.TabIndex = 104;
            this._ulZwischenuntersuchungHeaderFetalerStruk.Text = "Fet.";
            this.toolTip1.SetToolTip(this._ulZwischenuntersuchungHeaderFetalerStruk, "fetaler Strukturen");
            // 
            // _ulZwischenuntersuchungHeaderKonsiliarunter
            // 
            this._ulZwischenuntersuchungHeaderKonsiliarunter.AutoSize = true;
            this._ulZwischenuntersuchungHeaderKonsiliarunter.Location = new System.Drawing.Point(276, 3);
            this._ulZwischenuntersuchungHeaderKonsiliarunter.Name = "_ulZwischenuntersuchungHeaderKonsiliarunter";
            this._ulZwischenuntersuchungHeaderKonsiliarunter.Size = new System.Drawing.Size(29, 13);
            this._ulZwischenuntersuchungHeaderKonsiliarunter.TabIndex = 104;
            this._ulZwischenuntersuchungHeaderKonsiliarunter.Text = "Kon.";
            this.toolTip1.SetToolTip(this._ulZwischenuntersuchungHeaderKonsiliarunter, "Konsiliaruntersuchung veranlaßt");
            // 
            // _ulZwischenuntersuchungHeaderKoerpEntw
            // 
            this._ulZwischenuntersuchungHeaderKoerpEntw.AutoSize = true;
            this._ulZwischenuntersuchungHeaderKoerpEntw.Location = new System.Drawing.Point(357, 3);
            this._ulZwischenuntersuchungHeaderKoerpEntw.Name = "_ulZwischenuntersuchungHeaderKoerpEntw";
            this._ulZwischenuntersuchungHeaderKoerpEntw.Size = new System.Drawing.Size(26, 13);
            this._ulZwischenuntersuchungHeaderKoerpEntw.TabIndex = 104;
            this._ulZwischenuntersuchungHeaderKoerpEntw.Text = "Kör.";
            this.toolTip1.SetToolTip(this._ulZwischenuntersuchungHeaderKoerpEntw, "körperliche Entwicklung");
            // 
            // _ulZwischenuntersuchungHeaderHerztaetigkeit
            // 
            this._ulZwischenuntersuchungHeaderHerztaetigkeit.AutoSize = true;
            this._ulZwischenuntersuchungHeaderHerztaetigkeit.Location = new System.Drawing.Point(384, 3);
            this._ulZwischenuntersuchungHeaderHerztaetigkeit.Name = "_ulZwischenuntersuchungHeaderHerztaetigkeit";
            this._ulZwischenuntersuchungHeaderHerztaetigkeit.Size = new System.Drawing.Size(27, 13);
            this._ulZwischenuntersuchungHeaderHerztaetigkeit.TabIndex = 104;
            this._ulZwischenuntersuchungHeaderHerztaetigkeit.Text = "Her.";
            this.toolTip1.SetToolTip(this._ulZwischenuntersuchungHeaderHerztaetigkeit, "Herztätigkeit");
            // 
            // _ulZwischenuntersuchungHeaderKoerperumriss
            // 
            this._ulZwischenuntersuchungHeaderKoerperumriss.AutoSize = true;
            this._ulZwischenuntersuchungHeaderKoerperumriss.Location = new System.Drawing.Point(410, 3);
            this._ulZwischenuntersuchungHeaderKoerperumriss.Name = "_ulZwischenuntersuchungHeaderKoerperumriss";
            this._ulZwischenuntersuchungHeaderKoerperumriss.Size = new System.Drawing.Size(26, 13);
            this._ulZwischenuntersuchungHeaderKoerperumriss.TabIndex = 104;
            this._ulZwischenuntersuchungHeaderKoerperumriss.Text = "Um.";
            this.toolTip1.SetToolTip(this._ulZwischenuntersuchungHeaderKoerperumriss, "Körperumriß");
            // 
            // _ulZwischenuntersuchungHeaderBewegung
            // 
            this._ulZwischenuntersuchungHeaderBewegung.AutoSize = true;
            this._ulZwischenuntersuchungHeaderBewegung.Location = new System.Drawing.Point(437, 3);
            this._ulZwischenuntersuchungHeaderBewegung.Name = "_ulZwischenuntersuchungHeaderBewegung";
            this._ulZwischenuntersuchungHeaderBewegung.Size = new System.Drawing.Size(31, 13);
            this._ulZwischenuntersuchungHeaderBewegung.TabIndex = 104;
            this._ulZwischenuntersuchungHeaderBewegung.Text = "Bew.";
            this.toolTip1.SetToolTip(this._ulZwischenuntersuchungHeaderBewegung, "Bewegung");
            // 
            // _ulZwischenuntersuchungHeaderBPD
            // 
            this._ulZwischenuntersuchungHeaderBPD.AutoSize = true;
            this._ulZwischenuntersuchungHeaderBPD.Location = new System.Drawing.Point(464, 3);
            this._ulZwischenuntersuchungHeaderBPD.Name = "_ulZwischenuntersuchungHeaderBPD";
            this._ulZwischenuntersuchungHeaderBPD.Size = new System.Drawing.Size(29, 13);
            this._ulZwischenuntersuchungHeaderBPD.TabIndex = 104;
            this._ulZwischenuntersuchungHeaderBPD.Text = "BPD";
            this.toolTip1.SetToolTip(this._ulZwischenuntersuchungHeaderBPD, "BPD");
            // 
            // _ulZwischenuntersuchungHeaderATD
            // 
            this._ulZwischenuntersuchungHeaderATD.AutoSize = true;
            this._ulZwischenuntersuchungHeaderATD.Location = new System.Drawing.Point(491, 3);
            this._ulZwischenuntersuchungHeaderATD.Name = "_ulZwischenuntersuchungHeaderATD";
            this._ulZwischenuntersuchungHeaderATD.Size = new System.Drawing.Size(29, 13);
            this._ulZwischenuntersuchungHeaderATD.TabIndex = 104;
            this._ulZwischenuntersuchungHeaderATD.Text = "ATD";
            this.toolTip1.SetToolTip(this._ulZwischenuntersuchungHeaderATD, "ATD");
            // 
            // _ulZwischenuntersuchungHeaderFL
            // 
            this._ulZwischenuntersuchungHeaderFL.AutoSize = true;
            this._ulZwischenuntersuchungHeaderFL.Location = new System.Drawing.Point(518, 3);
            this._ulZwischenuntersuchungHeaderFL.Name = "_ulZwischenuntersuchungHeaderFL";
            this._ulZwischenuntersuchungHeaderFL.Size = new System.Drawing.Size(19, 13);
            this._ulZwischenuntersuchungHeaderFL.TabIndex = 104;
            this._ulZwischenuntersuchungHeaderFL.Text = "FL";
            this.toolTip1.SetToolTip(this._ulZwischenuntersuchungHeaderFL, "FL");
            // 
            // _ulZwischenuntersuchungHeaderFOD
            // 
            this._ulZwischenuntersuchungHeaderFOD.AutoSize = true;
            this._ulZwischenuntersuchungHeaderFOD.Location = new System.Drawing.Point(541, 3);
            this._ulZwischenuntersuchungHeaderFOD.Name = "_ulZwischenuntersuchungHeaderFOD";
            this._ulZwischenuntersuchungHeaderFOD.Size = new System.Drawing.Size(29, 13);
            this._ulZwischenuntersuchungHeaderFOD.TabIndex = 104;
            this._ulZwischenuntersuchungHeaderFOD.Text = "FOD";
            this.toolTip1.SetToolTip(this._ulZwischenuntersuchungHeaderFOD, "FOD");
            // 
            // _ulZwischenuntersuchungHeaderAPD
            // 
            this._ulZwischenuntersuchungHeaderAPD.AutoSize = true;
            this._ulZwischenuntersuchungHeaderAPD.Location = new System.Drawing.Point(570, 3);
            this._ulZwischenuntersuchungHeaderAPD.Name = "_ulZwischenuntersuchungHeaderAPD";
            this._ulZwischenuntersuchungHeaderAPD.Size = new System.Drawing.Size(29, 13);
            this._ulZwischenuntersuchungHeaderAPD.TabIndex = 104;
            this._ulZwischenuntersuchungHeaderAPD.Text = "APD";
            this.toolTip1.SetToolTip(this._ulZwischenuntersuchungHeaderAPD, "APD");
            // 
            // _ulZwischenuntersuchungHeaderArzt
            // 
            this._ulZwischenuntersuchungHeaderArzt.AutoSize = true;
            this._ulZwischenuntersuchungHeaderArzt.Location = new System.Drawing.Point(683, 3);
            this._ulZwischenuntersuchungHeaderArzt.Name = "_ulZwischenuntersuchungHeaderArzt";
            this._ulZwischenuntersuchungHeaderArzt.Size = new System.Drawing.Size(25, 13);
            this._ulZwischenuntersuchungHeaderArzt.TabIndex = 104;
            this._ulZwischenuntersuchungHeaderArzt.Text = "Arzt";
            this.toolTip1.SetToolTip(this._ulZwischenuntersuchungHeaderArzt, "Arzt");
            // 
            // _ulZwischenuntersuchungHeaderHL
            // 
            this._ulZwischenuntersuchungHeaderHL.AutoSize = true;
            this._ulZwischenuntersuchungHeaderHL.Location = new System.Drawing.Point(600, 3);
            this._ulZwischenuntersuchungHeaderHL.Name = "_ulZwischenuntersuchungHeaderHL";
            this._ulZwischenuntersuchungHeaderHL.Size = new System.Drawing.Size(21, 13);
            this._ulZwischenuntersuchungHeaderHL.TabIndex = 105;
            this._ulZwischenuntersuchungHeaderHL.Text = "HL";
            this.toolTip1.SetToolTip(this._ulZwischenuntersuchungHeaderHL, "HL");
            // 
            // _ulZwischenuntersuchungHeaderKU
            // 
            this._ulZwischenuntersuchungHeaderKU.AutoSize = true;
            this._ulZwischenuntersuchungHeaderKU.Location = new System.Drawing.Point(627, 3);
            this._ulZwischenuntersuchungHeaderKU.Name = "_ulZwischenuntersuchungHeaderKU";
            this._ulZwischenuntersuchungHeaderKU.Size = new System.Drawing.Size(22, 13);
            this._ulZwischenuntersuchungHeaderKU.TabIndex = 106;
            this._ulZwischenuntersuchungHeaderKU.Text = "KU";
            this.toolTip1.SetToolTip(this._ulZwischenuntersuchungHeaderKU, "KU");
            // 
            // _ulZwischenuntersuchungHeaderAU
            // 
            this._ulZwischenuntersuchungHeaderAU.AutoSize = true;
            this._ulZwischenuntersuchungHeaderAU.Location = new System.Drawing.Point(654, 3);
            this._ulZwischenuntersuchungHeaderAU.Name = "_ulZwischenuntersuchungHeaderAU";
            this._ulZwischenuntersuchungHeaderAU.Size = new System.Drawing.Size(22, 13);
            this._ulZwischenuntersuchungHeaderAU.TabIndex = 107;
            this._ulZwischenuntersuchungHeaderAU.Text = "AU";
            this.toolTip1.SetToolTip(this._ulZwischenuntersuchungHeaderAU, "AU");
            // 
            // UltraschallZwischenuntersuchungHeadUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ulZwischenuntersuchungHeaderAU);
            this.Controls.Add(this._ulZwischenuntersuchungHeaderKU);
            this.Controls.Add(this._ulZwischenuntersuchungHeaderHL);
            this.Controls.Add(this._ulZwischenuntersuchungHeaderZeitgerEntw);
            this.Controls.Add(this._ulZwischenuntersuchungHeaderPlazentaLokation);
            this.Controls.Add(this._ulZwischenuntersuchungHeaderKindslage);
            this.Controls.Add(this._ulZwischenuntersuchungHeaderLebenszeichen);
            this.Controls.Add(this._ulZwischenuntersuchungHeaderArzt);
            this.Controls.Add(this._ulZwischenuntersuchungHeaderAPD);
            this.Controls.Add(this._ulZwischenuntersuchungHeaderFOD);
            this.Controls.Add(this._ulZwischenuntersuchungHeaderFL);
            this.Controls.Add(this._ulZwischenuntersuchungHeaderATD);
            this.Controls.Add(this._ulZwischenuntersuchungHeaderBPD);
            this.Controls.Add(this._ulZwischenuntersuchungHeaderBewegung);
            this.Controls.Add(this._ulZwischenuntersuchungHeaderKoerperumriss);
            this.Controls.Add(this._ulZwischenuntersuchungHeaderHerztaetigkeit);
            this.Controls.Add(this._ulZwischenuntersuchungHeaderKoerpEntw);
            this.Controls.Add(this._ulZwischenuntersuchungHeaderKonsiliarunter);
            this.Controls.Add(this._ulZwischenuntersuchungHeaderFetalerStruk);
            this.Controls.Add(this._ulZwischenuntersuchungHeaderFruchtwassermenge);
            this.Controls.Add(this._ulZwischenuntersuchungHeaderEinling);
            this.Controls.Add(this._ulZwischenuntersuchungHeaderSSW);
            this.Controls.Add(this._ulZwischenuntersuchungHeaderDatum);
            this.Name = "UltraschallZwischenuntersuchungHeadUC";
            this.Size = new System.Drawing.Size(753, 20);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        #endregion

    }
}
