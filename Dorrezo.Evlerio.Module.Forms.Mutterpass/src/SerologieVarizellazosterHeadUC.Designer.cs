using System.Windows;
namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    partial class SerologieVarizellazosterHeadUC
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
            this.components = new System.ComponentModel.Container();
            this._ulVarizellazosterHeaderErgebnis = new System.Windows.Forms.Label();
            this._ulVarizellazosterHeaderDatum = new System.Windows.Forms.Label();
            this._ulVarizellazosterHeaderIgA = new System.Windows.Forms.Label();
            this._ulVarizellazosterHeaderIgG = new System.Windows.Forms.Label();
            this._ulVarizellazosterHeaderIgAKommentar = new System.Windows.Forms.Label();
            this._ulVarizellazosterHeaderIgM = new System.Windows.Forms.Label();
            this._ulVarizellazosterHeaderIgGKommentar = new System.Windows.Forms.Label();
            this._ulVarizellazosterHeaderProtokollnummer = new System.Windows.Forms.Label();
            this._ulVarizellazosterHeaderArzt = new System.Windows.Forms.Label();
            this._ulVarizellazosterHeaderIgMKommentar = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // _ulVarizellazosterHeaderErgebnis
            // 
            this._ulVarizellazosterHeaderErgebnis.AutoSize = true;
            this._ulVarizellazosterHeaderErgebnis.Location = new System.Drawing.Point(80, 3);
            this._ulVarizellazosterHeaderErgebnis.Name = "_ulVarizellazosterHeaderErgebnis";
            this._ulVarizellazosterHeaderErgebnis.Size = new System.Drawing.Size(48, 13);
            this._ulVarizellazosterHeaderErgebnis.TabIndex = 26;
            this._ulVarizellazosterHeaderErgebnis.Text = "Ergebnis";
            this.toolTip1.SetToolTip(this._ulVarizellazosterHeaderErgebnis, "Ergebnis");
            // 
            // _ulVarizellazosterHeaderDatum
            // 
            this._ulVarizellazosterHeaderDatum.AutoSize = true;
            this._ulVarizellazosterHeaderDatum.Location = new System.Drawing.Point(9, 3);
            this._ulVarizellazosterHeaderDatum.Name = "_ulVarizellazosterHeaderDatum";
            this._ulVarizellazosterHeaderDatum.Size = new System.Drawing.Size(38, 13);
            this._ulVarizellazosterHeaderDatum.TabIndex = 27;
            this._ulVarizellazosterHeaderDatum.Text = "Datum";
            this.toolTip1.SetToolTip(this._ulVarizellazosterHeaderDatum, "Datum");
            // 
            // _ulVarizellazosterHeaderIgA
            // 
            this._ulVarizellazosterHeaderIgA.AutoSize = true;
            this._ulVarizellazosterHeaderIgA.Location = new System.Drawing.Point(129, 3);
            this._ulVarizellazosterHeaderIgA.Name = "_ulVarizellazosterHeaderIgA";
            this._ulVarizellazosterHeaderIgA.Size = new System.Drawing.Size(23, 13);
            this._ulVarizellazosterHeaderIgA.TabIndex = 27;
            this._ulVarizellazosterHeaderIgA.Text = "IgA";
            this.toolTip1.SetToolTip(this._ulVarizellazosterHeaderIgA, "Immunoglobulin A");
            // 
            // _ulVarizellazosterHeaderIgG
            // 
            this._ulVarizellazosterHeaderIgG.AutoSize = true;
            this._ulVarizellazosterHeaderIgG.Location = new System.Drawing.Point(266, 3);
            this._ulVarizellazosterHeaderIgG.Name = "_ulVarizellazosterHeaderIgG";
            this._ulVarizellazosterHeaderIgG.Size = new System.Drawing.Size(24, 13);
            this._ulVarizellazosterHeaderIgG.TabIndex = 27;
            this._ulVarizellazosterHeaderIgG.Text = "IgG";
            this.toolTip1.SetToolTip(this._ulVarizellazosterHeaderIgG, "Immunoglobulin G");
            // 
            // _ulVarizellazosterHeaderIgAKommentar
            // 
            this._ulVarizellazosterHeaderIgAKommentar.AutoSize = true;
            this._ulVarizellazosterHeaderIgAKommentar.Location = new System.Drawing.Point(176, 3);
            this._ulVarizellazosterHeaderIgAKommentar.Name = "_ulVarizellazosterHeaderIgAKommentar";
            this._ulVarizellazosterHeaderIgAKommentar.Size = new System.Drawing.Size(79, 13);
            this._ulVarizellazosterHeaderIgAKommentar.TabIndex = 27;
            this._ulVarizellazosterHeaderIgAKommentar.Text = "IgA-Kommentar";
            this.toolTip1.SetToolTip(this._ulVarizellazosterHeaderIgAKommentar, "Kommentar Immunoglobulin A");
            // 
            // _ulVarizellazosterHeaderIgM
            // 
            this._ulVarizellazosterHeaderIgM.AutoSize = true;
            this._ulVarizellazosterHeaderIgM.Location = new System.Drawing.Point(407, 3);
            this._ulVarizellazosterHeaderIgM.Name = "_ulVarizellazosterHeaderIgM";
            this._ulVarizellazosterHeaderIgM.Size = new System.Drawing.Size(25, 13);
            this._ulVarizellazosterHeaderIgM.TabIndex = 27;
            this._ulVarizellazosterHeaderIgM.Text = "IgM";
            this.toolTip1.SetToolTip(this._ulVarizellazosterHeaderIgM, "Immunoglobulin M");
            // 
            // _ulVarizellazosterHeaderIgGKommentar
            // 
            this._ulVarizellazosterHeaderIgGKommentar.AutoSize = true;
            this._ulVarizellazosterHeaderIgGKommentar.Location = new System.Drawing.Point(319, 3);
            this._ulVarizellazosterHeaderIgGKommentar.Name = "_ulVarizellazosterHeaderIgGKommentar";
            this._ulVarizellazosterHeaderIgGKommentar.Size = new System.Drawing.Size(80, 13);
            this._ulVarizellazosterHeaderIgGKommentar.TabIndex = 27;
            this._ulVarizellazosterHeaderIgGKommentar.Text = "IgG-Kommentar";
            this.toolTip1.SetToolTip(this._ulVarizellazosterHeaderIgGKommentar, "Kommentar Immunoglobulin G");
            // 
            // _ulVarizellazosterHeaderProtokollnummer
            // 
            this._ulVarizellazosterHeaderProtokollnummer.AutoSize = true;
            this._ulVarizellazosterHeaderProtokollnummer.Location = new System.Drawing.Point(555, 3);
            this._ulVarizellazosterHeaderProtokollnummer.Name = "_ulVarizellazosterHeaderProtokollnummer";
            this._ulVarizellazosterHeaderProtokollnummer.Size = new System.Drawing.Size(65, 13);
            this._ulVarizellazosterHeaderProtokollnummer.TabIndex = 27;
            this._ulVarizellazosterHeaderProtokollnummer.Text = "Protokoll-Nr.";
            this.toolTip1.SetToolTip(this._ulVarizellazosterHeaderProtokollnummer, "Protokollnummer");
            // 
            // _ulVarizellazosterHeaderArzt
            // 
            this._ulVarizellazosterHeaderArzt.AutoSize = true;
            this._ulVarizellazosterHeaderArzt.Location = new System.Drawing.Point(629, 3);
            this._ulVarizellazosterHeaderArzt.Name = "_ulVarizellazosterHeaderArzt";
            this._ulVarizellazosterHeaderArzt.Size = new System.Drawing.Size(25, 13);
            this._ulVarizellazosterHeaderArzt.TabIndex = 27;
            this._ulVarizellazosterHeaderArzt.Text = "Arzt";
            this.toolTip1.SetToolTip(this._ulVarizellazosterHeaderArzt, "Arzt");
            // 
            // _ulVarizellazosterHeaderIgMKommentar
            // 
            this._ulVarizellazosterHeaderIgMKommentar.AutoSize = true;
            this._ulVarizellazosterHeaderIgMKommentar.Location = new System.Drawing.Point(464, 3);
            this._ulVarizellazosterHeaderIgMKommentar.Name = "_ulVarizellazosterHeaderIgMKommentar";
            this._ulVarizellazosterHeaderIgMKommentar.Size = new System.Drawing.Size(81, 13);
            this._ulVarizellazosterHeaderIgMKommentar.TabIndex = 28;
            this._ulVarizellazosterHeaderIgMKommentar.Text = "IgM-Kommentar";
            this.toolTip1.SetToolTip(this._ulVarizellazosterHeaderIgMKommentar, "Kommentar Immunoglobulin M");
            // 
            // SerologieVarizellazosterHeadUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ulVarizellazosterHeaderIgMKommentar);
            this.Controls.Add(this._ulVarizellazosterHeaderErgebnis);
            this.Controls.Add(this._ulVarizellazosterHeaderIgG);
            this.Controls.Add(this._ulVarizellazosterHeaderArzt);
            this.Controls.Add(this._ulVarizellazosterHeaderProtokollnummer);
            this.Controls.Add(this._ulVarizellazosterHeaderIgM);
            this.Controls.Add(this._ulVarizellazosterHeaderIgGKommentar);
            this.Controls.Add(this._ulVarizellazosterHeaderIgAKommentar);
            this.Controls.Add(this._ulVarizellazosterHeaderIgA);
            this.Controls.Add(this._ulVarizellazosterHeaderDatum);
            this.Name = "SerologieVarizellazosterHeadUC";
            this.Size = new System.Drawing.Size(753, 20);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _ulVarizellazosterHeaderErgebnis;
        private System.Windows.Forms.Label _ulVarizellazosterHeaderDatum;
        private System.Windows.Forms.Label _ulVarizellazosterHeaderIgA;
        private System.Windows.Forms.Label _ulVarizellazosterHeaderIgG;
        private System.Windows.Forms.Label _ulVarizellazosterHeaderIgAKommentar;
        private System.Windows.Forms.Label _ulVarizellazosterHeaderIgM;
        private System.Windows.Forms.Label _ulVarizellazosterHeaderIgGKommentar;
        private System.Windows.Forms.Label _ulVarizellazosterHeaderProtokollnummer;
        private System.Windows.Forms.Label _ulVarizellazosterHeaderArzt;
        private System.Windows.Forms.Label _ulVarizellazosterHeaderIgMKommentar;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
