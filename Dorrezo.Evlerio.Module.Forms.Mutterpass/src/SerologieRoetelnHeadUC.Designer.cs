namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    partial class SerologieRoetelnHeadUC
    {
        #region private variables

        System.Windows.Forms.Label _ulRoetelnHahTestKontrolle;
        System.Windows.Forms.Label _ulRoetelnHahTestArzt;
        System.Windows.Forms.Label _ulRoetelnHahTestProtokollNr;
        System.Windows.Forms.Label _ulRoetelnHahTestTiter;
        System.Windows.Forms.Label _ulRoetelnHahTestErgebnisPosNeg;
        System.Windows.Forms.Label _ulRoetelnHahTestRoetelnHahTestDatum;
        System.Windows.Forms.Label _ulRoetelnHahTestImmunitaetAnzunehmen;
        System.Windows.Forms.Label _ulRoetelnHahTestIggAk;
        System.Windows.Forms.Label _ulRoetelnHahTestKommentarImgG;
        System.Windows.Forms.Label _ulRoetelnHahTestImgAkM;
        System.Windows.Forms.Label _ulRoetelnHahTestKommentar;
        System.Windows.Forms.Label _ulRoetelnHahTestKommentarImgM;
        System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components;
        #endregion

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
            this.components = new System.ComponentModel.Container();
            this._ulRoetelnHahTestKontrolle = new System.Windows.Forms.Label();
            this._ulRoetelnHahTestArzt = new System.Windows.Forms.Label();
            this._ulRoetelnHahTestProtokollNr = new System.Windows.Forms.Label();
            this._ulRoetelnHahTestTiter = new System.Windows.Forms.Label();
            this._ulRoetelnHahTestErgebnisPosNeg = new System.Windows.Forms.Label();
            this._ulRoetelnHahTestRoetelnHahTestDatum = new System.Windows.Forms.Label();
            this._ulRoetelnHahTestImmunitaetAnzunehmen = new System.Windows.Forms.Label();
            this._ulRoetelnHahTestIggAk = new System.Windows.Forms.Label();
            this._ulRoetelnHahTestKommentarImgG = new System.Windows.Forms.Label();
            this._ulRoetelnHahTestImgAkM = new System.Windows.Forms.Label();
            this._ulRoetelnHahTestKommentar = new System.Windows.Forms.Label();
            this._ulRoetelnHahTestKommentarImgM = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // _ulRoetelnHahTestKontrolle
            // 
            this._ulRoetelnHahTestKontrolle.AutoSize = true;
            this._ulRoetelnHahTestKontrolle.Location = new System.Drawing.Point(523, 3);
            this._ulRoetelnHahTestKontrolle.Name = "_ulRoetelnHahTestKontrolle";
            this._ulRoetelnHahTestKontrolle.Size = new System.Drawing.Size(48, 13);
            this._ulRoetelnHahTestKontrolle.TabIndex = 14;
            this._ulRoetelnHahTestKontrolle.Text = "Kontrolle";
            this.toolTip1.SetToolTip(this._ulRoetelnHahTestKontrolle, "Kontrolle durchgeführt");
            // 
            // _ulRoetelnHahTestArzt
            // 
            this._ulRoetelnHahTestArzt.AutoSize = true;
            this._ulRoetelnHahTestArzt.Location = new System.Drawing.Point(648, 3);
            this._ulRoetelnHahTestArzt.Name = "_ulRoetelnHahTestArzt";
            this._ulRoetelnHahTestArzt.Size = new System.Drawing.Size(25, 13);
            this._ulRoetelnHahTestArzt.TabIndex = 15;
            this._ulRoetelnHahTestArzt.Text = "Arzt";
            this.toolTip1.SetToolTip(this._ulRoetelnHahTestArzt, "Arzt");
            // 
            // _ulRoetelnHahTestProtokollNr
            // 
            this._ulRoetelnHahTestProtokollNr.AutoSize = true;
            this._ulRoetelnHahTestProtokollNr.Location = new System.Drawing.Point(579, 3);
            this._ulRoetelnHahTestProtokollNr.Name = "_ulRoetelnHahTestProtokollNr";
            this._ulRoetelnHahTestProtokollNr.Size = new System.Drawing.Size(65, 13);
            this._ulRoetelnHahTestProtokollNr.TabIndex = 16;
            this._ulRoetelnHahTestProtokollNr.Text = "Protokoll-Nr.";
            this.toolTip1.SetToolTip(this._ulRoetelnHahTestProtokollNr, "Protokollnummer");
            // 
            // _ulRoetelnHahTestTiter
            // 
            this._ulRoetelnHahTestTiter.AutoSize = true;
            this._ulRoetelnHahTestTiter.Location = new System.Drawing.Point(129, 3);
            this._ulRoetelnHahTestTiter.Name = "_ulRoetelnHahTestTiter";
            this._ulRoetelnHahTestTiter.Size = new System.Drawing.Size(40, 13);
            this._ulRoetelnHahTestTiter.TabIndex = 11;
            this._ulRoetelnHahTestTiter.Text = "Titer 1:";
            this.toolTip1.SetToolTip(this._ulRoetelnHahTestTiter, "Titerwert");
            // 
            // _ulRoetelnHahTestErgebnisPosNeg
            // 
            this._ulRoetelnHahTestErgebnisPosNeg.AutoSize = true;
            this._ulRoetelnHahTestErgebnisPosNeg.Location = new System.Drawing.Point(80, 3);
            this._ulRoetelnHahTestErgebnisPosNeg.Name = "_ulRoetelnHahTestErgebnisPosNeg";
            this._ulRoetelnHahTestErgebnisPosNeg.Size = new System.Drawing.Size(48, 13);
            this._ulRoetelnHahTestErgebnisPosNeg.TabIndex = 12;
            this._ulRoetelnHahTestErgebnisPosNeg.Text = "Ergebnis";
            this.toolTip1.SetToolTip(this._ulRoetelnHahTestErgebnisPosNeg, "Ergebnis");
            // 
            // _ulRoetelnHahTestRoetelnHahTestDatum
            // 
            this._ulRoetelnHahTestRoetelnHahTestDatum.AutoSize = true;
            this._ulRoetelnHahTestRoetelnHahTestDatum.Location = new System.Drawing.Point(9, 3);
            this._ulRoetelnHahTestRoetelnHahTestDatum.Name = "_ulRoetelnHahTestRoetelnHahTestDatum";
            this._ulRoetelnHahTestRoetelnHahTestDatum.Size = new System.Drawing.Size(38, 13);
            this._ulRoetelnHahTestRoetelnHahTestDatum.TabIndex = 13;
            this._ulRoetelnHahTestRoetelnHahTestDatum.Text = "Datum";
            this.toolTip1.SetToolTip(this._ulRoetelnHahTestRoetelnHahTestDatum, "Datum");
            // 
            // _ulRoetelnHahTestImmunitaetAnzunehmen
            // 
            this._ulRoetelnHahTestImmunitaetAnzunehmen.AutoSize = true;
            this._ulRoetelnHahTestImmunitaetAnzunehmen.Location = new System.Drawing.Point(242, 3);
            this._ulRoetelnHahTestImmunitaetAnzunehmen.Name = "_ulRoetelnHahTestImmunitaetAnzunehmen";
            this._ulRoetelnHahTestImmunitaetAnzunehmen.Size = new System.Drawing.Size(52, 13);
            this._ulRoetelnHahTestImmunitaetAnzunehmen.TabIndex = 14;
            this._ulRoetelnHahTestImmunitaetAnzunehmen.Text = "Immunität";
            this.toolTip1.SetToolTip(this._ulRoetelnHahTestImmunitaetAnzunehmen, "Immunität anzunehmen");
            // 
            // _ulRoetelnHahTestIggAk
            // 
            this._ulRoetelnHahTestIggAk.AutoSize = true;
            this._ulRoetelnHahTestIggAk.Location = new System.Drawing.Point(295, 3);
            this._ulRoetelnHahTestIggAk.Name = "_ulRoetelnHahTestIggAk";
            this._ulRoetelnHahTestIggAk.Size = new System.Drawing.Size(41, 13);
            this._ulRoetelnHahTestIggAk.TabIndex = 17;
            this._ulRoetelnHahTestIggAk.Text = "IgG-AK";
            this.toolTip1.SetToolTip(this._ulRoetelnHahTestIggAk, "Immunglobulin G Antikörper");
            // 
            // _ulRoetelnHahTestKommentarImgG
            // 
            this._ulRoetelnHahTestKommentarImgG.AutoSize = true;
            this._ulRoetelnHahTestKommentarImgG.Location = new System.Drawing.Point(355, 3);
            this._ulRoetelnHahTestKommentarImgG.Name = "_ulRoetelnHahTestKommentarImgG";
            this._ulRoetelnHahTestKommentarImgG.Size = new System.Drawing.Size(60, 13);
            this._ulRoetelnHahTestKommentarImgG.TabIndex = 18;
            this._ulRoetelnHahTestKommentarImgG.Text = "Kommentar";
            this.toolTip1.SetToolTip(this._ulRoetelnHahTestKommentarImgG, "Kommentar Immunglobulin G");
            // 
            // _ulRoetelnHahTestImgAkM
            // 
            this._ulRoetelnHahTestImgAkM.AutoSize = true;
            this._ulRoetelnHahTestImgAkM.Location = new System.Drawing.Point(415, 3);
            this._ulRoetelnHahTestImgAkM.Name = "_ulRoetelnHahTestImgAkM";
            this._ulRoetelnHahTestImgAkM.Size = new System.Drawing.Size(42, 13);
            this._ulRoetelnHahTestImgAkM.TabIndex = 16;
            this._ulRoetelnHahTestImgAkM.Text = "IgM-AK";
            this.toolTip1.SetToolTip(this._ulRoetelnHahTestImgAkM, "Immunglobulin M Antikörper");
            // 
            // _ulRoetelnHahTestKommentar
            // 
            this._ulRoetelnHahTestKommentar.AutoSize = true;
            this._ulRoetelnHahTestKommentar.Location = new System.Drawing.Point(182, 3);
            this._ulRoetelnHahTestKommentar.Name = "_ulRoetelnHahTestKommentar";
            this._ulRoetelnHahTestKommentar.Size = new System.Drawing.Size(60, 13);
            this._ulRoetelnHahTestKommentar.TabIndex = 18;
            this._ulRoetelnHahTestKommentar.Text = "Kommentar";
            this.toolTip1.SetToolTip(this._ulRoetelnHahTestKommentar, "Kommentar");
            // 
            // _ulRoetelnHahTestKommentarImgM
            // 
            this._ulRoetelnHahTestKommentarImgM.AutoSize = true;
            this._ulRoetelnHahTestKommentarImgM.Location = new System.Drawing.Point(467, 3);
            this._ulRoetelnHahTestKommentarImgM.Name = "_ulRoetelnHahTestKommentarImgM";
            this._ulRoetelnHahTestKommentarImgM.Size = new System.Drawing.Size(60, 13);
            this._ulRoetelnHahTestKommentarImgM.TabIndex = 18;
            this._ulRoetelnHahTestKommentarImgM.Text = "Kommentar";
            this.toolTip1.SetToolTip(this._ulRoetelnHahTestKommentarImgM, "Kommentar Immunglobulin M");
            // 
            // SerologieRoetelnHeadUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ulRoetelnHahTestKommentar);
            this.Controls.Add(this._ulRoetelnHahTestKommentarImgM);
            this.Controls.Add(this._ulRoetelnHahTestKommentarImgG);
            this.Controls.Add(this._ulRoetelnHahTestIggAk);
            this.Controls.Add(this._ulRoetelnHahTestImmunitaetAnzunehmen);
            this.Controls.Add(this._ulRoetelnHahTestKontrolle);
            this.Controls.Add(this._ulRoetelnHahTestArzt);
            this.Controls.Add(this._ulRoetelnHahTestImgAkM);
            this.Controls.Add(this._ulRoetelnHahTestProtokollNr);
            this.Controls.Add(this._ulRoetelnHahTestTiter);
            this.Controls.Add(this._ulRoetelnHahTestErgebnisPosNeg);
            this.Controls.Add(this._ulRoetelnHahTestRoetelnHahTestDatum);
            this.Name = "SerologieRoetelnHeadUC";
            this.Size = new System.Drawing.Size(753, 20);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
