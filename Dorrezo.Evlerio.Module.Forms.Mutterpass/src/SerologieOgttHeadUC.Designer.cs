namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    partial class SerologieOgttHeadUC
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
            this._ulLaborNachMuriHeaderProtokollNr = new System.Windows.Forms.Label();
            this._ulLaborNachMuriHeaderDatum = new System.Windows.Forms.Label();
            this._ulLaborOGGTHeaderHbA1c = new System.Windows.Forms.Label();
            this._ulLaborOGTTHeaderMethode = new System.Windows.Forms.Label();
            this._ulLaborNachMuriHeaderOGTTNach2h = new System.Windows.Forms.Label();
            this._ulLaborOGTTHeaderNach1h = new System.Windows.Forms.Label();
            this._ulLaborOGTTHeaderNuechtern = new System.Windows.Forms.Label();
            this._ulLaborNachMuriHeaderArzt = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._ulLaborOGGTHeaderErgebnis50g = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _ulLaborNachMuriHeaderProtokollNr
            // 
            this._ulLaborNachMuriHeaderProtokollNr.AutoSize = true;
            this._ulLaborNachMuriHeaderProtokollNr.Location = new System.Drawing.Point(505, 3);
            this._ulLaborNachMuriHeaderProtokollNr.Name = "_ulLaborNachMuriHeaderProtokollNr";
            this._ulLaborNachMuriHeaderProtokollNr.Size = new System.Drawing.Size(65, 13);
            this._ulLaborNachMuriHeaderProtokollNr.TabIndex = 27;
            this._ulLaborNachMuriHeaderProtokollNr.Text = "Protokoll-Nr.";
            this.toolTip1.SetToolTip(this._ulLaborNachMuriHeaderProtokollNr, "Protokollnummer");
            // 
            // _ulLaborNachMuriHeaderDatum
            // 
            this._ulLaborNachMuriHeaderDatum.AutoSize = true;
            this._ulLaborNachMuriHeaderDatum.Location = new System.Drawing.Point(9, 3);
            this._ulLaborNachMuriHeaderDatum.Name = "_ulLaborNachMuriHeaderDatum";
            this._ulLaborNachMuriHeaderDatum.Size = new System.Drawing.Size(38, 13);
            this._ulLaborNachMuriHeaderDatum.TabIndex = 25;
            this._ulLaborNachMuriHeaderDatum.Text = "Datum";
            this.toolTip1.SetToolTip(this._ulLaborNachMuriHeaderDatum, "Datum");
            // 
            // _ulLaborOGGTHeaderHbA1c
            // 
            this._ulLaborOGGTHeaderHbA1c.AutoSize = true;
            this._ulLaborOGGTHeaderHbA1c.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulLaborOGGTHeaderHbA1c.Location = new System.Drawing.Point(436, 2);
            this._ulLaborOGGTHeaderHbA1c.Name = "_ulLaborOGGTHeaderHbA1c";
            this._ulLaborOGGTHeaderHbA1c.Size = new System.Drawing.Size(57, 13);
            this._ulLaborOGGTHeaderHbA1c.TabIndex = 37;
            this._ulLaborOGGTHeaderHbA1c.Text = "HbA1c (%)";
            this.toolTip1.SetToolTip(this._ulLaborOGGTHeaderHbA1c, "HbA1c (Angabe in %)");
            // 
            // _ulLaborOGTTHeaderMethode
            // 
            this._ulLaborOGTTHeaderMethode.AutoSize = true;
            this._ulLaborOGTTHeaderMethode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulLaborOGTTHeaderMethode.Location = new System.Drawing.Point(80, 3);
            this._ulLaborOGTTHeaderMethode.Name = "_ulLaborOGTTHeaderMethode";
            this._ulLaborOGTTHeaderMethode.Size = new System.Drawing.Size(49, 13);
            this._ulLaborOGTTHeaderMethode.TabIndex = 36;
            this._ulLaborOGTTHeaderMethode.Text = "Methode";
            this.toolTip1.SetToolTip(this._ulLaborOGTTHeaderMethode, "Methode OGTT (50g)/OGTT (75g)");
            // 
            // _ulLaborNachMuriHeaderOGTTNach2h
            // 
            this._ulLaborNachMuriHeaderOGTTNach2h.AutoSize = true;
            this._ulLaborNachMuriHeaderOGTTNach2h.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulLaborNachMuriHeaderOGTTNach2h.Location = new System.Drawing.Point(367, 3);
            this._ulLaborNachMuriHeaderOGTTNach2h.Name = "_ulLaborNachMuriHeaderOGTTNach2h";
            this._ulLaborNachMuriHeaderOGTTNach2h.Size = new System.Drawing.Size(55, 13);
            this._ulLaborNachMuriHeaderOGTTNach2h.TabIndex = 35;
            this._ulLaborNachMuriHeaderOGTTNach2h.Text = "OGTT(2h)";
            this.toolTip1.SetToolTip(this._ulLaborNachMuriHeaderOGTTNach2h, "OGTT nach 2h");
            // 
            // _ulLaborOGTTHeaderNach1h
            // 
            this._ulLaborOGTTHeaderNach1h.AutoSize = true;
            this._ulLaborOGTTHeaderNach1h.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulLaborOGTTHeaderNach1h.Location = new System.Drawing.Point(297, 3);
            this._ulLaborOGTTHeaderNach1h.Name = "_ulLaborOGTTHeaderNach1h";
            this._ulLaborOGTTHeaderNach1h.Size = new System.Drawing.Size(55, 13);
            this._ulLaborOGTTHeaderNach1h.TabIndex = 34;
            this._ulLaborOGTTHeaderNach1h.Text = "OGTT(1h)";
            this.toolTip1.SetToolTip(this._ulLaborOGTTHeaderNach1h, "OGTT nach 1h");
            // 
            // _ulLaborOGTTHeaderNuechtern
            // 
            this._ulLaborOGTTHeaderNuechtern.AutoSize = true;
            this._ulLaborOGTTHeaderNuechtern.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulLaborOGTTHeaderNuechtern.Location = new System.Drawing.Point(225, 3);
            this._ulLaborOGTTHeaderNuechtern.Name = "_ulLaborOGTTHeaderNuechtern";
            this._ulLaborOGTTHeaderNuechtern.Size = new System.Drawing.Size(70, 13);
            this._ulLaborOGTTHeaderNuechtern.TabIndex = 32;
            this._ulLaborOGTTHeaderNuechtern.Text = "Glucose (nü.)";
            this.toolTip1.SetToolTip(this._ulLaborOGTTHeaderNuechtern, "Glucose (nüchtern)");
            // 
            // _ulLaborNachMuriHeaderArzt
            // 
            this._ulLaborNachMuriHeaderArzt.AutoSize = true;
            this._ulLaborNachMuriHeaderArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulLaborNachMuriHeaderArzt.Location = new System.Drawing.Point(577, 3);
            this._ulLaborNachMuriHeaderArzt.Name = "_ulLaborNachMuriHeaderArzt";
            this._ulLaborNachMuriHeaderArzt.Size = new System.Drawing.Size(25, 13);
            this._ulLaborNachMuriHeaderArzt.TabIndex = 28;
            this._ulLaborNachMuriHeaderArzt.Text = "Arzt";
            this.toolTip1.SetToolTip(this._ulLaborNachMuriHeaderArzt, "Arzt");
            // 
            // _ulLaborOGGTHeaderErgebnis50g
            // 
            this._ulLaborOGGTHeaderErgebnis50g.AutoSize = true;
            this._ulLaborOGGTHeaderErgebnis50g.Location = new System.Drawing.Point(157, 3);
            this._ulLaborOGGTHeaderErgebnis50g.Name = "_ulLaborOGGTHeaderErgebnis50g";
            this._ulLaborOGGTHeaderErgebnis50g.Size = new System.Drawing.Size(48, 13);
            this._ulLaborOGGTHeaderErgebnis50g.TabIndex = 39;
            this._ulLaborOGGTHeaderErgebnis50g.Text = "Ergebnis";
            this.toolTip1.SetToolTip(this._ulLaborOGGTHeaderErgebnis50g, "Ergebnis (o.B./Path.)");
            // 
            // SerologieOgttHeadUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ulLaborOGGTHeaderErgebnis50g);
            this.Controls.Add(this._ulLaborOGGTHeaderHbA1c);
            this.Controls.Add(this._ulLaborOGTTHeaderMethode);
            this.Controls.Add(this._ulLaborNachMuriHeaderOGTTNach2h);
            this.Controls.Add(this._ulLaborOGTTHeaderNach1h);
            this.Controls.Add(this._ulLaborOGTTHeaderNuechtern);
            this.Controls.Add(this._ulLaborNachMuriHeaderArzt);
            this.Controls.Add(this._ulLaborNachMuriHeaderProtokollNr);
            this.Controls.Add(this._ulLaborNachMuriHeaderDatum);
            this.Name = "SerologieOgttHeadUC";
            this.Size = new System.Drawing.Size(753, 20);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label _ulLaborNachMuriHeaderProtokollNr;
        private System.Windows.Forms.Label _ulLaborNachMuriHeaderDatum;
        private System.Windows.Forms.Label _ulLaborOGGTHeaderHbA1c;
        private System.Windows.Forms.Label _ulLaborOGTTHeaderMethode;
        private System.Windows.Forms.Label _ulLaborNachMuriHeaderOGTTNach2h;
        private System.Windows.Forms.Label _ulLaborOGTTHeaderNach1h;
        private System.Windows.Forms.Label _ulLaborOGTTHeaderNuechtern;
        private System.Windows.Forms.Label _ulLaborNachMuriHeaderArzt;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label _ulLaborOGGTHeaderErgebnis50g;
    }
}
