/*
 * Draws the column captions of the cytomegalovirus serology table as a row of auto-sized labels on
 * a 753 by 20 strip derived from TableHeaderUC. From left to right by X position the captions are
 * Datum (9), Ergebnis (80), IgG (150), Kommentar IgG (221), IgM (320), Kommentar IgM (391),
 * Protokoll-Nr. (508) and Arzt (607). Neither the order in Controls nor the tab indexes follows
 * this order.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    /// <summary>
    /// Summary description for SerologieCytomegalievirusHeadUC.
    /// </summary>
    public class SerologieCytomegalievirusHeadUC : TableHeaderUC
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label _ulSerologieCytomegalieVirusHeaderErgebnis;
        private System.Windows.Forms.Label _ulSerologieCytomegalieVirusHeaderDatum;
        private System.Windows.Forms.Label _ulSerologieCytomegalieVirusHeaderIgg;
        private System.Windows.Forms.Label _ulSerologieCytomegalieVirusHeaderIgm;
        private System.Windows.Forms.Label _ulSerologieCytomegalieVirusHeaderIgmKommentar;
        private System.Windows.Forms.Label _ulSerologieCytomegalieVirusHeaderIggKommentar;
        private System.Windows.Forms.Label _ulSerologieCytomegalieVirusHeaderArzt;
        private System.Windows.Forms.Label _ulSerologieCytomegalieVirusHeaderProtokollNr;
        /// <summary>
        /// Created with the components container, so Dispose(true) disposes it along with the
        /// container. Every caption except Datum gets a tooltip from it.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;

        public SerologieCytomegalievirusHeadUC()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this._ulSerologieCytomegalieVirusHeaderErgebnis = new System.Windows.Forms.Label();
            this._ulSerologieCytomegalieVirusHeaderDatum = new System.Windows.Forms.Label();
            this._ulSerologieCytomegalieVirusHeaderIgg = new System.Windows.Forms.Label();
            this._ulSerologieCytomegalieVirusHeaderIgm = new System.Windows.Forms.Label();
            this._ulSerologieCytomegalieVirusHeaderIgmKommentar = new System.Windows.Forms.Label();
            this._ulSerologieCytomegalieVirusHeaderIggKommentar = new System.Windows.Forms.Label();
            this._ulSerologieCytomegalieVirusHeaderArzt = new System.Windows.Forms.Label();
            this._ulSerologieCytomegalieVirusHeaderProtokollNr = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // _ulSerologieCytomegalieVirusHeaderErgebnis
            // 
            this._ulSerologieCytomegalieVirusHeaderErgebnis.AutoSize = true;
            this._ulSerologieCytomegalieVirusHeaderErgebnis.Location = new System.Drawing.Point(80, 3);
            this._ulSerologieCytomegalieVirusHeaderErgebnis.Name = "_ulSerologieCytomegalieVirusHeaderErgebnis";
            this._ulSerologieCytomegalieVirusHeaderErgebnis.Size = new System.Drawing.Size(48, 13);
            this._ulSerologieCytomegalieVirusHeaderErgebnis.TabIndex = 24;
            this._ulSerologieCytomegalieVirusHeaderErgebnis.Text = "Ergebnis";
            this.toolTip1.SetToolTip(this._ulSerologieCytomegalieVirusHeaderErgebnis, "Ergebnis");
            // 
            // _ulSerologieCytomegalieVirusHeaderDatum
            // 
            this._ulSerologieCytomegalieVirusHeaderDatum.AutoSize = true;
            this._ulSerologieCytomegalieVirusHeaderDatum.Location = new System.Drawing.Point(9, 3);
            this._ulSerologieCytomegalieVirusHeaderDatum.Name = "_ulSerologieCytomegalieVirusHeaderDatum";
            this._ulSerologieCytomegalieVirusHeaderDatum.Size = new System.Drawing.Size(38, 13);
            this._ulSerologieCytomegalieVirusHeaderDatum.TabIndex = 25;
            this._ulSerologieCytomegalieVirusHeaderDatum.Text = "Datum";
            // 
            // _ulSerologieCytomegalieVirusHeaderIgg
            // 
            this._ulSerologieCytomegalieVirusHeaderIgg.AutoSize = true;
            this._ulSerologieCytomegalieVirusHeaderIgg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulSerologieCytomegalieVirusHeaderIgg.Location = new System.Drawing.Point(150, 3);
            this._ulSerologieCytomegalieVirusHeaderIgg.Name = "_ulSerologieCytomegalieVirusHeaderIgg";
            this._ulSerologieCytomegalieVirusHeaderIgg.Size = new System.Drawing.Size(24, 13);
            this._ulSerologieCytomegalieVirusHeaderIgg.TabIndex = 119;
            this._ulSerologieCytomegalieVirusHeaderIgg.Text = "IgG";
            this.toolTip1.SetToolTip(this._ulSerologieCytomegalieVirusHeaderIgg, "Immunglobulin G");
            // 
            // _ulSerologieCytomegalieVirusHeaderIgm
            // 
            this._ulSerologieCytomegalieVirusHeaderIgm.AutoSize = true;
            this._ulSerologieCytomegalieVirusHeaderIgm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulSerologieCytomegalieVirusHeaderIgm.Location = new System.Drawing.Point(320, 3);
            this._ulSerologieCytomegalieVirusHeaderIgm.Name = "_ulSerologieCytomegalieVirusHeaderIgm";
            this._ulSerologieCytomegalieVirusHeaderIgm.Size = new System.Drawing.Size(25, 13);
            this._ulSerologieCytomegalieVirusHeaderIgm.TabIndex = 117;
            this._ulSerologieCytomegalieVirusHeaderIgm.Text = "IgM";
            this.toolTip1.SetToolTip(this._ulSerologieCytomegalieVirusHeaderIgm, "Immunglobulin M");
            // 
            // _ulSerologieCytomegalieVirusHeaderIgmKommentar
            // 
            this._ulSerologieCytomegalieVirusHeaderIgmKommentar.AutoSize = true;
            this._ulSerologieCytomegalieVirusHeaderIgmKommentar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulSerologieCytomegalieVirusHeaderIgmKommentar.Location = new System.Drawing.Point(391, 3);
            this._ulSerologieCytomegalieVirusHeaderIgmKommentar.Name = "_ulSerologieCytomegalieVirusHeaderIgmKommentar";
            this._ulSerologieCytomegalieVirusHeaderIgmKommentar.Size = new System.Drawing.Size(81, 13);
            this._ulSerologieCytomegalieVirusHeaderIgmKommentar.TabIndex = 118;
            this._ulSerologieCytomegalieVirusHeaderIgmKommentar.Text = "Kommentar IgM";
            this.toolTip1.SetToolTip(this._ulSerologieCytomegalieVirusHeaderIgmKommentar, "Kommentar Immunglobulin M");
            // 
            // _ulSerologieCytomegalieVirusHeaderIggKommentar
            // 
            this._ulSerologieCytomegalieVirusHeaderIggKommentar.AutoSize = true;
            this._ulSerologieCytomegalieVirusHeaderIggKommentar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulSerologieCytomegalieVirusHeaderIggKommentar.Location = new System.Drawing.Point(221, 3);
            this._ulSerologieCytomegalieVirusHeaderIggKommentar.Name = "_ulSerologieCytomegalieVirusHeaderIggKommentar";
            this._ulSerologieCytomegalieVirusHeaderIggKommentar.Size = new System.Drawing.Size(80, 13);
            this._ulSerologieCytomegalieVirusHeaderIggKommentar.TabIndex = 116;
            this._ulSerologieCytomegalieVirusHeaderIggKommentar.Text = "Kommentar IgG";
            this.toolTip1.SetToolTip(this._ulSerologieCytomegalieVirusHeaderIggKommentar, "Kommentar Immunglobulin G");
            // 
            // _ulSerologieCytomegalieVirusHeaderArzt
            // 
            this._ulSerologieCytomegalieVirusHeaderArzt.AutoSize = true;
            this._ulSerologieCytomegalieVirusHeaderArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulSerologieCytomegalieVirusHeaderArzt.Location = new System.Drawing.Point(607, 3);
            this._ulSerologieCytomegalieVirusHeaderArzt.Name = "_ulSerologieCytomegalieVirusHeaderArzt";
            this._ulSerologieCytomegalieVirusHeaderArzt.Size = new System.Drawing.Size(25, 13);
            this._ulSerologieCytomegalieVirusHeaderArzt.TabIndex = 115;
            this._ulSerologieCytomegalieVirusHeaderArzt.Text = "Arzt";
            this.toolTip1.SetToolTip(this._ulSerologieCytomegalieVirusHeaderArzt, "Arzt");
            // 
            // _ulSerologieCytomegalieVirusHeaderProtokollNr
            // 
            this._ulSerologieCytomegalieVirusHeaderProtokollNr.AutoSize = true;
            this._ulSerologieCytomegalieVirusHeaderProtokollNr.Location = new System.Drawing.Point(508, 3);
            this._ulSerologieCytomegalieVirusHeaderProtokollNr.Name = "_ulSerologieCytomegalieVirusHeaderProtokollNr";
            this._ulSerologieCytomegalieVirusHeaderProtokollNr.Size = new System.Drawing.Size(65, 13);
            this._ulSerologieCytomegalieVirusHeaderProtokollNr.TabIndex = 114;
            this._ulSerologieCytomegalieVirusHeaderProtokollNr.Text = "Protokoll-Nr.";
            this.toolTip1.SetToolTip(this._ulSerologieCytomegalieVirusHeaderProtokollNr, "Protokollnummer");
            // 
            // SerologieCytomegalievirusHeadUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ulSerologieCytomegalieVirusHeaderIgg);
            this.Controls.Add(this._ulSerologieCytomegalieVirusHeaderIgm);
            this.Controls.Add(this._ulSerologieCytomegalieVirusHeaderIgmKommentar);
            this.Controls.Add(this._ulSerologieCytomegalieVirusHeaderIggKommentar);
            this.Controls.Add(this._ulSerologieCytomegalieVirusHeaderArzt);
            this.Controls.Add(this._ulSerologieCytomegalieVirusHeaderProtokollNr);
            this.Controls.Add(this._ulSerologieCytomegalieVirusHeaderErgebnis);
            this.Controls.Add(this._ulSerologieCytomegalieVirusHeaderDatum);
            this.Name = "SerologieCytomegalievirusHeadUC";
            this.Size = new System.Drawing.Size(753, 20);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
