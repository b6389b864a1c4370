namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public class UltraschallZusatzUntersuchung1dHeadUC : TableHeaderUC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label _ulZusatzUntersuchung1dArzt;
		private System.Windows.Forms.Label _ulZusatzUntersuchung1dKommentar;
		private System.Windows.Forms.Label _ulZusatzUntersuchung1dBefund;
		private System.Windows.Forms.Label _ulZusatzUntersuchung1dSonstige;
		private System.Windows.Forms.Label _ulZusatzUntersuchung1dIndikation;
		private System.Windows.Forms.Label _ulZusatzUntersuchung1dDatum;
		private System.Windows.Forms.Label _ulZusatzUntersuchung1dA;
		private System.Windows.Forms.Label _ulZusatzUntersuchung1dRI;
		private System.Windows.Forms.Label _ulZusatzUntersuchung1dPI;
		private System.Windows.Forms.ToolTip toolTip1;

        public UltraschallZusatzUntersuchung1dHeadUC()
        {
            this.InitializeComponent();
        }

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
			this._ulZusatzUntersuchung1dArzt = new System.Windows.Forms.Label();
			this._ulZusatzUntersuchung1dKommentar = new System.Windows.Forms.Label();
			this._ulZusatzUntersuchung1dBefund = new System.Windows.Forms.Label();
			this._ulZusatzUntersuchung1dSonstige = new System.Windows.Forms.Label();
			this._ulZusatzUntersuchung1dIndikation = new System.Windows.Forms.Label();
			this._ulZusatzUntersuchung1dDatum = new System.Windows.Forms.Label();
			this._ulZusatzUntersuchung1dA = new System.Windows.Forms.Label();
			this._ulZusatzUntersuchung1dRI = new System.Windows.Forms.Label();
			this._ulZusatzUntersuchung1dPI = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            this._ulZusatzUntersuchung1dArzt.AutoSize = true;
			this._ulZusatzUntersuchung1dArzt.Location = new System.Drawing.Point(627, 3);
			this._ulZusatzUntersuchung1dArzt.Name = "_ulZusatzUntersuchung1dArzt";
			this._ulZusatzUntersuchung1dArzt.Size = new System.Drawing.Size(25, 13);
			this._ulZusatzUntersuchung1dArzt.TabIndex = 92;
			this._ulZusatzUntersuchung1dArzt.Text = "Arzt";
			this.toolTip1.SetToolTip(this._ulZusatzUntersuchung1dArzt, "Arzt");
			// 
			// _ulZusatzUntersuchung1dKommentar
			// 
			this._ulZusatzUntersuchung1dKommentar.AutoSize = true;
			this._ulZusatzUntersuchung1dKommentar.Location = new System.Drawing.Point(540, 3);
			this._ulZusatzUntersuchung1dKommentar.Name = "_ulZusatzUntersuchung1dKommentar";
			this._ulZusatzUntersuchung1dKommentar.Size = new System.Drawing.Size(60, 13);
			this._ulZusatzUntersuchung1dKommentar.TabIndex = 93;
			this._ulZusatzUntersuchung1dKommentar.Text = "Kommentar";
			this.toolTip1.SetToolTip(this._ulZusatzUntersuchung1dKommentar, "Kommentar");
			// 
			// _ulZusatzUntersuchung1dBefund
			// 
			this._ulZusatzUntersuchung1dBefund.AutoSize = true;
			this._ulZusatzUntersuchung1dBefund.Location = new System.Drawing.Point(463, 3);
			this._ulZusatzUntersuchung1dBefund.Name = "_ulZusatzUntersuchung1dBefund";
			this._ulZusatzUntersuchung1dBefund.Size = new System.Drawing.Size(41, 13);
			this._ulZusatzUntersuchung1dBefund.TabIndex = 91;
			this._ulZusatzUntersuchung1dBefund.Text = "Befund";
			this.toolTip1.SetToolTip(this._ulZusatzUntersuchung1dBefund, "Befund");
			// 
			// _ulZusatzUntersuchung1dSonstige
			// 
			this._ulZusatzUntersuchung1dSonstige.AutoSize = true;
			this._ulZusatzUntersuchung1dSonstige.Location = new System.Drawing.Point(195, 3);
			this._ulZusatzUntersuchung1dSonstige.Name = "_ulZusatzUntersuchung1dSonstige";
			this._ulZusatzUntersuchung1dSonstige.Size = new System.Drawing.Size(97, 13);
			this._ulZusatzUntersuchung1dSonstige.TabIndex = 89;
			this._ulZusatzUntersuchung1dSonstige.Text = "Sonstige Indikation";
			this.toolTip1.SetToolTip(this._ulZusatzUntersuchung1dSonstige, "Sonstige Indikation");
			// 
			// _ulZusatzUntersuchung1dIndikation
			// 
			this._ulZusatzUntersuchung1dIndikation.AutoSize = true;
			this._ulZusatzUntersuchung1dIndikation.Location = new System.Drawing.Point(80, 3);
			this._ulZusatzUntersuchung1dIndikation.Name = "_ulZusatzUntersuchung1dIndikation";
			this._ulZusatzUntersuchung1dIndikation.Size = new System.Drawing.Size(107, 13);
			this._ulZusatzUntersuchung1dIndikation.TabIndex = 90;
			this._ulZusatzUntersuchung1dIndikation.Text = "Indikation zur Unters.";
			this.toolTip1.SetToolTip(this._ulZusatzUntersuchung1dIndikation, "Indikation zur Untersuchung");
			// 
			// _ulZusatzUntersuchung1dDatum
			// 
			this._ulZusatzUntersuchung1dDatum.AutoSize = true;
			this._ulZusatzUntersuchung1dDatum.Location = new System.Drawing.Point(9, 3);
			this._ulZusatzUntersuchung1dDatum.Name = "_ulZusatzUntersuchung1dDatum";
			this._ulZusatzUntersuchung1dDatum.Size = new System.Drawing.Size(38, 13);
			this._ulZusatzUntersuchung1dDatum.TabIndex = 94;
			this._ulZusatzUntersuchung1dDatum.Text = "Datum";
			this.toolTip1.SetToolTip(this._ulZusatzUntersuchung1dDatum, "Datum");
			// 
			// _ulZusatzUntersuchung1dA
			// 
			this._ulZusatzUntersuchung1dA.AutoSize = true;
			this._ulZusatzUntersuchung1dA.Location = new System.Drawing.Point(296, 3);
			this._ulZusatzUntersuchung1dA.Name = "_ulZusatzUntersuchung1dA";
			this._ulZusatzUntersuchung1dA.Size = new System.Drawing.Size(102, 13);
			this._ulZusatzUntersuchung1dA.TabIndex = 91;
			this._ulZusatzUntersuchung1dA.Text = "A umbilicalis RI >0.9";
			this.toolTip1.SetToolTip(this._ulZusatzUntersuchung1dA, "Arterie umbilicalis RI >0.9");
			// 
			// _ulZusatzUntersuchung1dRI
			// 
			this._ulZusatzUntersuchung1dRI.AutoSize = true;
			this._ulZusatzUntersuchung1dRI.Location = new System.Drawing.Point(403, 3);
			this._ulZusatzUntersuchung1dRI.Name = "_ulZusatzUntersuchung1dRI";
			this._ulZusatzUntersuchung1dRI.Size = new System.Drawing.Size(18, 13);
			this._ulZusatzUntersuchung1dRI.TabIndex = 91;
			this._ulZusatzUntersuchung1dRI.Text = "RI";
			this.toolTip1.SetToolTip(this._ulZusatzUntersuchung1dRI, "RI");
			// 
			// _ulZusatzUntersuchung1dPI
			// 
			this._ulZusatzUntersuchung1dPI.AutoSize = true;
			this._ulZusatzUntersuchung1dPI.Location = new System.Drawing.Point(433, 3);
			this._ulZusatzUntersuchung1dPI.Name = "_ulZusatzUntersuchung1dPI";
			this._ulZusatzUntersuchung1dPI.Size = new System.Drawing.Size(17, 13);
			this._ulZusatzUntersuchung1dPI.TabIndex = 91;
			this._ulZusatzUntersuchung1dPI.Text = "PI";
			this.toolTip1.SetToolTip(this._ulZusatzUntersuchung1dPI, "PI");

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ulZusatzUntersuchung1dArzt);
			this.Controls.Add(this._ulZusatzUntersuchung1dKommentar);
			this.Controls.Add(this._ulZusatzUntersuchung1dPI);
			this.Controls.Add(this._ulZusatzUntersuchung1dRI);
			this.Controls.Add(this._ulZusatzUntersuchung1dA);
			this.Controls.Add(this._ulZusatzUntersuchung1dBefund);
			this.Controls.Add(this._ulZusatzUntersuchung1dSonstige);
			this.Controls.Add(this._ulZusatzUntersuchung1dIndikation);
			this.Controls.Add(this._ulZusatzUntersuchung1dDatum);
			this.Name = "UltraschallZusatzUntersuchung1dHeadUC";
            this.Size = new System.Drawing.Size(753, 20);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
