namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public class SerologieToxoplasmoseHeadUC : TableHeaderUC
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label _ulToxoplasmoseProtokollNr;
        private System.Windows.Forms.Label _ulToxoplasmoseDatum;
        private System.Windows.Forms.Label ulToxoplasmoseErgebnis;
        private System.Windows.Forms.Label ulToxoplasmoseArzt;
        private System.Windows.Forms.Label _ulToxoplasmoseIggMKommentar;
        private System.Windows.Forms.Label _ulToxoplasmoseIgmG;
        private System.Windows.Forms.Label _ulToxoplasmoseIggM;
        private System.Windows.Forms.Label _ulToxoplasmoseIgmGKommentar;
        private System.Windows.Forms.ToolTip toolTip1;

        public SerologieToxoplasmoseHeadUC()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _ulToxoplasmoseProtokollNr = new System.Windows.Forms.Label();
            _ulToxoplasmoseDatum = new System.Windows.Forms.Label();
            ulToxoplasmoseErgebnis = new System.Windows.Forms.Label();
            ulToxoplasmoseArzt = new System.Windows.Forms.Label();
            _ulToxoplasmoseIggMKommentar = new System.Windows.Forms.Label();
            _ulToxoplasmoseIgmG = new System.Windows.Forms.Label();
            _ulToxoplasmoseIggM = new System.Windows.Forms.Label();
            _ulToxoplasmoseIgmGKommentar = new System.Windows.Forms.Label();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            SuspendLayout();
            // 
            // _ulToxoplasmoseProtokollNr
            // 
            _ulToxoplasmoseProtokollNr.AutoSize = true;
            _ulToxoplasmoseProtokollNr.Location = new System.Drawing.Point(508, 3);
            _ulToxoplasmoseProtokollNr.Name = "_ulToxoplasmoseProtokollNr";
            _ulToxoplasmoseProtokollNr.Size = new System.Drawing.Size(65, 13);
            _ulToxoplasmoseProtokollNr.TabIndex = 27;
            _ulToxoplasmoseProtokollNr.Text = "Protokoll-Nr.";
            toolTip1.SetToolTip(_ulToxoplasmoseProtokollNr, "Protokollnummer");
            // 
            // _ulToxoplasmoseDatum
            // 
            _ulToxoplasmoseDatum.AutoSize = true;
            _ulToxoplasmoseDatum.Location = new System.Drawing.Point(9, 3);
            _ulToxoplasmoseDatum.Name = "_ulToxoplasmoseDatum";
            _ulToxoplasmoseDatum.Size = new System.Drawing.Size(38, 13);
            _ulToxoplasmoseDatum.TabIndex = 25;
            _ulToxoplasmoseDatum.Text = "Datum";
            toolTip1.SetToolTip(_ulToxoplasmoseDatum, "Datum");
            // 
            // ulToxoplasmoseErgebnis
            // 
            ulToxoplasmoseErgebnis.AutoSize = true;
            ulToxoplasmoseErgebnis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ulToxoplasmoseErgebnis.Location = new System.Drawing.Point(80, 3);
            ulToxoplasmoseErgebnis.Name = "ulToxoplasmoseErgebnis";
            ulToxoplasmoseErgebnis.Size = new System.Drawing.Size(48, 13);
            ulToxoplasmoseErgebnis.TabIndex = 64;
            ulToxoplasmoseErgebnis.Text = "Ergebnis";
            toolTip1.SetToolTip(ulToxoplasmoseErgebnis, "Ergebnis");
            // 
            // ulToxoplasmoseArzt
            // 
            ulToxoplasmoseArzt.AutoSize = true;
            ulToxoplasmoseArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ulToxoplasmoseArzt.Location = new System.Drawing.Point(607, 3);
            ulToxoplasmoseArzt.Name = "ulToxoplasmoseArzt";
            ulToxoplasmoseArzt.Size = new System.Drawing.Size(25, 13);
            ulToxoplasmoseArzt.TabIndex = 58;
            ulToxoplasmoseArzt.Text = "Arzt";
            toolTip1.SetToolTip(ulToxoplasmoseArzt, "Arzt");
            // 
            // _ulToxoplasmoseIggMKommentar
            // 
            _ulToxoplasmoseIggMKommentar.AutoSize = true;
            _ulToxoplasmoseIggMKommentar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _ulToxoplasmoseIggMKommentar.Location = new System.Drawing.Point(221, 3);
            _ulToxoplasmoseIggMKommentar.Name = "_ulToxoplasmoseIggMKommentar";
            _ulToxoplasmoseIggMKommentar.Size = new System.Drawing.Size(80, 13);
            _ulToxoplasmoseIggMKommentar.TabIndex = 62;
            _ulToxoplasmoseIggMKommentar.Text = "IgG-Kommentar";
            toolTip1.SetToolTip(_ulToxoplasmoseIggMKommentar, "Kommentar Immunoglobulin G");
            // 
            // _ulToxoplasmoseIgmG
            // 
            _ulToxoplasmoseIgmG.AutoSize = true;
            _ulToxoplasmoseIgmG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _ulToxoplasmoseIgmG.Location = new System.Drawing.Point(150, 3);
            _ulToxoplasmoseIgmG.Name = "_ulToxoplasmoseIgmG";
            _ulToxoplasmoseIgmG.Size = new System.Drawing.Size(60, 13);
            _ulToxoplasmoseIgmG.TabIndex = 63;
            _ulToxoplasmoseIgmG.Text = "IgG-Titer 1:";
            toolTip1.SetToolTip(_ulToxoplasmoseIgmG, "Immunglobulin G Titer");
            // 
            // _ulToxoplasmoseIggM
            // 
            _ulToxoplasmoseIggM.AutoSize = true;
            _ulToxoplasmoseIggM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _ulToxoplasmoseIggM.Location = new System.Drawing.Point(320, 3);
            _ulToxoplasmoseIggM.Name = "_ulToxoplasmoseIggM";
            _ulToxoplasmoseIggM.Size = new System.Drawing.Size(61, 13);
            _ulToxoplasmoseIggM.TabIndex = 62;
            _ulToxoplasmoseIggM.Text = "IgM-Titer 1:";
            toolTip1.SetToolTip(_ulToxoplasmoseIggM, "Immunoglobulin M Titer");
            // 
            // _ulToxoplasmoseIgmGKommentar
            // 
            _ulToxoplasmoseIgmGKommentar.AutoSize = true;
            _ulToxoplasmoseIgmGKommentar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            _ulToxoplasmoseIgmGKommentar.Location = new System.Drawing.Point(391, 3);
            _ulToxoplasmoseIgmGKommentar.Name = "_ulToxoplasmoseIgmGKommentar";
            _ulToxoplasmoseIgmGKommentar.Size = new System.Drawing.Size(81, 13);
            _ulToxoplasmoseIgmGKommentar.TabIndex = 62;
            _ulToxoplasmoseIgmGKommentar.Text = "IgM-Kommentar";
            toolTip1.SetToolTip(_ulToxoplasmoseIgmGKommentar, "Kommentar Immunoglobulin M");
            // 
            // SerologieToxoplasmoseHeadUC
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(ulToxoplasmoseErgebnis);
            Controls.Add(_ulToxoplasmoseIgmG);
            Controls.Add(_ulToxoplasmoseIggM);
            Controls.Add(_ulToxoplasmoseIgmGKommentar);
            Controls.Add(_ulToxoplasmoseIggMKommentar);
            Controls.Add(ulToxoplasmoseArzt);
            Controls.Add(_ulToxoplasmoseProtokollNr);
            Controls.Add(_ulToxoplasmoseDatum);
            Name = "SerologieToxoplasmoseHeadUC";
            Size = new System.Drawing.Size(753, 20);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
