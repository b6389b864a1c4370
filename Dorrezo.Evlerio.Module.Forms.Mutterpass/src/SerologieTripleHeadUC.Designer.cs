namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    partial class SerologieTripleHeadUC
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label _ulTripleDiagnostikDatum;
        private System.Windows.Forms.Label _ulTripleDiagnostikHeaderFreiesOestriol;
        private System.Windows.Forms.Label _ulTripleDiagnostikAFP;
        private System.Windows.Forms.Label _ulTripleDiagnostikHCg;
        private System.Windows.Forms.Label _ulTripleDiagnostikArzt;
        private System.Windows.Forms.Label _ulTripleDiagnostikProtokollNr;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label _ulTripleDiagnostikPappA;
        private System.Windows.Forms.Label _ulTripleDiagnostikNackenTransparenz;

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
            this._ulTripleDiagnostikDatum = new System.Windows.Forms.Label();
            this._ulTripleDiagnostikHeaderFreiesOestriol = new System.Windows.Forms.Label();
            this._ulTripleDiagnostikAFP = new System.Windows.Forms.Label();
            this._ulTripleDiagnostikHCg = new System.Windows.Forms.Label();
            this._ulTripleDiagnostikArzt = new System.Windows.Forms.Label();
            this._ulTripleDiagnostikProtokollNr = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._ulTripleDiagnostikPappA = new System.Windows.Forms.Label();
            this._ulTripleDiagnostikNackenTransparenz = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _ulTripleDiagnostikDatum
            // 
            this._ulTripleDiagnostikDatum.AutoSize = true;
            this._ulTripleDiagnostikDatum.Location = new System.Drawing.Point(9, 3);
            this._ulTripleDiagnostikDatum.Name = "_ulTripleDiagnostikDatum";
            this._ulTripleDiagnostikDatum.Size = new System.Drawing.Size(38, 13);
            this._ulTripleDiagnostikDatum.TabIndex = 25;
            this._ulTripleDiagnostikDatum.Text = "Datum";
            this.toolTip1.SetToolTip(this._ulTripleDiagnostikDatum, "Datum");
            // 
            // _ulTripleDiagnostikHeaderFreiesOestriol
            // 
            this._ulTripleDiagnostikHeaderFreiesOestriol.AutoSize = true;
            this._ulTripleDiagnostikHeaderFreiesOestriol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulTripleDiagnostikHeaderFreiesOestriol.Location = new System.Drawing.Point(435, 3);
            this._ulTripleDiagnostikHeaderFreiesOestriol.Name = "_ulTripleDiagnostikHeaderFreiesOestriol";
            this._ulTripleDiagnostikHeaderFreiesOestriol.Size = new System.Drawing.Size(57, 13);
            this._ulTripleDiagnostikHeaderFreiesOestriol.TabIndex = 33;
            this._ulTripleDiagnostikHeaderFreiesOestriol.Text = "ber. Risiko";
            this.toolTip1.SetToolTip(this._ulTripleDiagnostikHeaderFreiesOestriol, "berechnetes Risiko");
            // 
            // _ulTripleDiagnostikAFP
            // 
            this._ulTripleDiagnostikAFP.AutoSize = true;
            this._ulTripleDiagnostikAFP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulTripleDiagnostikAFP.Location = new System.Drawing.Point(255, 3);
            this._ulTripleDiagnostikAFP.Name = "_ulTripleDiagnostikAFP";
            this._ulTripleDiagnostikAFP.Size = new System.Drawing.Size(27, 13);
            this._ulTripleDiagnostikAFP.TabIndex = 32;
            this._ulTripleDiagnostikAFP.Text = "AFP";
            this.toolTip1.SetToolTip(this._ulTripleDiagnostikAFP, "AFP Wert");
            // 
            // _ulTripleDiagnostikHCg
            // 
            this._ulTripleDiagnostikHCg.AutoSize = true;
            this._ulTripleDiagnostikHCg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulTripleDiagnostikHCg.Location = new System.Drawing.Point(85, 3);
            this._ulTripleDiagnostikHCg.Name = "_ulTripleDiagnostikHCg";
            this._ulTripleDiagnostikHCg.Size = new System.Drawing.Size(54, 13);
            this._ulTripleDiagnostikHCg.TabIndex = 39;
            this._ulTripleDiagnostikHCg.Text = "beta-HCG";
            this.toolTip1.SetToolTip(this._ulTripleDiagnostikHCg, "ß-HCG");
            // 
            // _ulTripleDiagnostikArzt
            // 
            this._ulTripleDiagnostikArzt.AutoSize = true;
            this._ulTripleDiagnostikArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulTripleDiagnostikArzt.Location = new System.Drawing.Point(614, 3);
            this._ulTripleDiagnostikArzt.Name = "_ulTripleDiagnostikArzt";
            this._ulTripleDiagnostikArzt.Size = new System.Drawing.Size(25, 13);
            this._ulTripleDiagnostikArzt.TabIndex = 34;
            this._ulTripleDiagnostikArzt.Text = "Arzt";
            this.toolTip1.SetToolTip(this._ulTripleDiagnostikArzt, "Arzt");
            // 
            // _ulTripleDiagnostikProtokollNr
            // 
            this._ulTripleDiagnostikProtokollNr.AutoSize = true;
            this._ulTripleDiagnostikProtokollNr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulTripleDiagnostikProtokollNr.Location = new System.Drawing.Point(525, 3);
            this._ulTripleDiagnostikProtokollNr.Name = "_ulTripleDiagnostikProtokollNr";
            this._ulTripleDiagnostikProtokollNr.Size = new System.Drawing.Size(65, 13);
            this._ulTripleDiagnostikProtokollNr.TabIndex = 35;
            this._ulTripleDiagnostikProtokollNr.Text = "Protokoll-Nr.";
            this.toolTip1.SetToolTip(this._ulTripleDiagnostikProtokollNr, "Protokollnummer");
            // 
            // _ulTripleDiagnostikPappA
            // 
            this._ulTripleDiagnostikPappA.AutoSize = true;
            this._ulTripleDiagnostikPappA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulTripleDiagnostikPappA.Location = new System.Drawing.Point(170, 3);
            this._ulTripleDiagnostikPappA.Name = "_ulTripleDiagnostikPappA";
            this._ulTripleDiagnostikPappA.Size = new System.Drawing.Size(45, 13);
            this._ulTripleDiagnostikPappA.TabIndex = 40;
            this._ulTripleDiagnostikPappA.Text = "PAPP A";
            this.toolTip1.SetToolTip(this._ulTripleDiagnostikPappA, "PAPP A Wert");
            // 
            // _ulTripleDiagnostikNackenTransparenz
            // 
            this._ulTripleDiagnostikNackenTransparenz.AutoSize = true;
            this._ulTripleDiagnostikNackenTransparenz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulTripleDiagnostikNackenTransparenz.Location = new System.Drawing.Point(340, 3);
            this._ulTripleDiagnostikNackenTransparenz.Name = "_ulTripleDiagnostikNackenTransparenz";
            this._ulTripleDiagnostikNackenTransparenz.Size = new System.Drawing.Size(22, 13);
            this._ulTripleDiagnostikNackenTransparenz.TabIndex = 41;
            this._ulTripleDiagnostikNackenTransparenz.Text = "NT";
            this.toolTip1.SetToolTip(this._ulTripleDiagnostikNackenTransparenz, "Nacken-Transparenz");
            // 
            // SerologieTripleHeadUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ulTripleDiagnostikNackenTransparenz);
            this.Controls.Add(this._ulTripleDiagnostikPappA);
            this.Controls.Add(this._ulTripleDiagnostikHCg);
            this.Controls.Add(this._ulTripleDiagnostikArzt);
            this.Controls.Add(this._ulTripleDiagnostikProtokollNr);
            this.Controls.Add(this._ulTripleDiagnostikHeaderFreiesOestriol);
            this.Controls.Add(this._ulTripleDiagnostikAFP);
            this.Controls.Add(this._ulTripleDiagnostikDatum);
            this.Name = "SerologieTripleHeadUC";
            this.Size = new System.Drawing.Size(753, 20);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
