using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class SerologieAKSuchtestHeadUC
	{
		#region private member variables ...

		private System.ComponentModel.IContainer components = null;

        #endregion

	        /// <summary>
        /// Disposes resources used by the control.
        /// </summary>
		/// <param name="disposing">true if managed resources should be
		/// disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._ulAkSuchtestHeaderDatum = new System.Windows.Forms.Label();
            this._ulAkSuchtestHeaderHbsagDatum = new System.Windows.Forms.Label();
            this._ulAkSuchtestHeaderTiter1 = new System.Windows.Forms.Label();
            this._ulAkSuchtestHeaderTiterKommentar = new System.Windows.Forms.Label();
            this._ulAkSuchtestHeaderKontrolle = new System.Windows.Forms.Label();
            this._ulAkSuchtestHeaderProtokollnummer = new System.Windows.Forms.Label();
            this._ulAkSuchtestHeaderArzt = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // _ulAkSuchtestHeaderDatum
            // 
            this._ulAkSuchtestHeaderDatum.AutoSize = true;
            this._ulAkSuchtestHeaderDatum.Location = new System.Drawing.Point(9, 3);
            this._ulAkSuchtestHeaderDatum.Name = "_ulAkSuchtestHeaderDatum";
            this._ulAkSuchtestHeaderDatum.Size = new System.Drawing.Size(38, 13);
            this._ulAkSuchtestHeaderDatum.TabIndex = 89;
            this._ulAkSuchtestHeaderDatum.Text = "Datum";
            this.toolTip1.SetToolTip(this._ulAkSuchtestHeaderDatum, "Datum");
            // 
            // _ulAkSuchtestHeaderHbsagDatum
            // 
            this._ulAkSuchtestHeaderHbsagDatum.AutoSize = true;
            this._ulAkSuchtestHeaderHbsagDatum.Location = new System.Drawing.Point(81, 3);
            this._ulAkSuchtestHeaderHbsagDatum.Name = "_ulAkSuchtestHeaderHbsagDatum";
            this._ulAkSuchtestHeaderHbsagDatum.Size = new System.Drawing.Size(48, 13);
            this._ulAkSuchtestHeaderHbsagDatum.TabIndex = 88;
            this._ulAkSuchtestHeaderHbsagDatum.Text = "Ergebnis";
            this.toolTip1.SetToolTip(this._ulAkSuchtestHeaderHbsagDatum, "Ergebnis");
            // 
            // _ulAkSuchtestHeaderTiter1
            // 
            this._ulAkSuchtestHeaderTiter1.AutoSize = true;
            this._ulAkSuchtestHeaderTiter1.Location = new System.Drawing.Point(135, 3);
            this._ulAkSuchtestHeaderTiter1.Name = "_ulAkSuchtestHeaderTiter1";
            this._ulAkSuchtestHeaderTiter1.Size = new System.Drawing.Size(40, 13);
            this._ulAkSuchtestHeaderTiter1.TabIndex = 88;
            this._ulAkSuchtestHeaderTiter1.Text = "Titer 1:";
            this.toolTip1.SetToolTip(this._ulAkSuchtestHeaderTiter1, "Titerwert");
            // 
            // _ulAkSuchtestHeaderTiterKommentar
            // 
            this._ulAkSuchtestHeaderTiterKommentar.AutoSize = true;
            this._ulAkSuchtestHeaderTiterKommentar.Location = new System.Drawing.Point(199, 3);
            this._ulAkSuchtestHeaderTiterKommentar.Name = "_ulAkSuchtestHeaderTiterKommentar";
            this._ulAkSuchtestHeaderTiterKommentar.Size = new System.Drawing.Size(60, 13);
            this._ulAkSuchtestHeaderTiterKommentar.TabIndex = 88;
            this._ulAkSuchtestHeaderTiterKommentar.Text = "Kommentar";
            this.toolTip1.SetToolTip(this._ulAkSuchtestHeaderTiterKommentar, "Kommentar");
            // 
            // _ulAkSuchtestHeaderKontrolle
            // 
            this._ulAkSuchtestHeaderKontrolle.AutoSize = true;
            this._ulAkSuchtestHeaderKontrolle.Location = new System.Drawing.Point(433, 3);
            this._ulAkSuchtestHeaderKontrolle.Name = "_ulAkSuchtestHeaderKontrolle";
            this._ulAkSuchtestHeaderKontrolle.Size = new System.Drawing.Size(48, 13);
            this._ulAkSuchtestHeaderKontrolle.TabIndex = 88;
            this._ulAkSuchtestHeaderKontrolle.Text = "Kontrolle";
            this.toolTip1.SetToolTip(this._ulAkSuchtestHeaderKontrolle, "Kontrolle durchgeführt");
            // 
            // _ulAkSuchtestHeaderProtokollnummer
            // 
            this._ulAkSuchtestHeaderProtokollnummer.AutoSize = true;
            this._ulAkSuchtestHeaderProtokollnummer.Location = new System.Drawing.Point(493, 3);
            this._ulAkSuchtestHeaderProtokollnummer.Name = "_ulAkSuchtestHeaderProtokollnummer";
            this._ulAkSuchtestHeaderProtokollnummer.Size = new System.Drawing.Size(65, 13);
            this._ulAkSuchtestHeaderProtokollnummer.TabIndex = 88;
            this._ulAkSuchtestHeaderProtokollnummer.Text = "Protokoll-Nr.";
            this.toolTip1.SetToolTip(this._ulAkSuchtestHeaderProtokollnummer, "Protokollnummer");
            // 
            // _ulAkSuchtestHeaderArzt
            // 
            this._ulAkSuchtestHeaderArzt.AutoSize = true;
            this._ulAkSuchtestHeaderArzt.Location = new System.Drawing.Point(574, 3);
            this._ulAkSuchtestHeaderArzt.Name = "_ulAkSuchtestHeaderArzt";
            this._ulAkSuchtestHeaderArzt.Size = new System.Drawing.Size(25, 13);
            this._ulAkSuchtestHeaderArzt.TabIndex = 88;
            this._ulAkSuchtestHeaderArzt.Text = "Arzt";
            this.toolTip1.SetToolTip(this._ulAkSuchtestHeaderArzt, "Arzt");
            // 
            // SerologieAKSuchtestHeadUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._ulAkSuchtestHeaderDatum);
            this.Controls.Add(this._ulAkSuchtestHeaderArzt);
            this.Controls.Add(this._ulAkSuchtestHeaderProtokollnummer);
            this.Controls.Add(this._ulAkSuchtestHeaderKontrolle);
            this.Controls.Add(this._ulAkSuchtestHeaderTiterKommentar);
            this.Controls.Add(this._ulAkSuchtestHeaderTiter1);
            this.Controls.Add(this._ulAkSuchtestHeaderHbsagDatum);
            this.Name = "SerologieAKSuchtestHeadUC";
            this.Size = new System.Drawing.Size(720, 20);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion

        private System.Windows.Forms.Label _ulAkSuchtestHeaderDatum;
        private System.Windows.Forms.Label _ulAkSuchtestHeaderHbsagDatum;
        private System.Windows.Forms.Label _ulAkSuchtestHeaderTiter1;
        private System.Windows.Forms.Label _ulAkSuchtestHeaderTiterKommentar;
        private System.Windows.Forms.Label _ulAkSuchtestHeaderKontrolle;
        private System.Windows.Forms.Label _ulAkSuchtestHeaderProtokollnummer;
        private System.Windows.Forms.Label _ulAkSuchtestHeaderArzt;
        private ToolTip toolTip1;
	}
}
