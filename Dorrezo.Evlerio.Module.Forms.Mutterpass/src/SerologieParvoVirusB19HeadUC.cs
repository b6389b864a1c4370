/*
 * Header strip for the Parvovirus B19 table, made of eight labels with column titles and tooltips
 * on a 753 by 20 surface. The combined control passes this class's type to its table as
 * HeaderControl.
 */
namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Serologie Parvovirus B19 Head Control
    /// </summary>
    public class SerologieParvoVirusB19HeadUC : TableHeaderUC
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SerologieParvoVirusB19HeadUC" /> class.
        /// </summary>
        public SerologieParvoVirusB19HeadUC()
        {
            // Creates the container, the labels and the tooltip, and gives each label its position
            // and tooltip text.
            this.InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Here components is created in InitializeComponent and owns the tooltip, so disposing
            // it also releases the tooltip.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._ulParvovirusErgebnis = new System.Windows.Forms.Label();
            this._ulParvovirusImgGTiter = new System.Windows.Forms.Label();
            this._ulParvovirusImgMTiter = new System.Windows.Forms.Label();
            this._ulParvovirusKommentarImgM = new System.Windows.Forms.Label();
            this._ulParvovirusKommentarImgG = new System.Windows.Forms.Label();
            this.ulParvovirusArzt = new System.Windows.Forms.Label();
            this.ulParvovirusProtokollNr = new System.Windows.Forms.Label();
            this.ulParvovirusDatum = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();

            // ulParvovirusErgebnis
            this._ulParvovirusErgebnis.AutoSize = true;
            this._ulParvovirusErgebnis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulParvovirusErgebnis.Location = new System.Drawing.Point(81, 3);
            this._ulParvovirusErgebnis.Name = "_ulParvovirusErgebnis";
            this._ulParvovirusErgebnis.Size = new System.Drawing.Size(48, 13);
            this._ulParvovirusErgebnis.TabIndex = 139;
            this._ulParvovirusErgebnis.Text = "Ergebnis";
            this.toolTip1.SetToolTip(this._ulParvovirusErgebnis, "Ergebnis");

            // ulParvovirusImgGTiter
            this._ulParvovirusImgGTiter.AutoSize = true;
            this._ulParvovirusImgGTiter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulParvovirusImgGTiter.Location = new System.Drawing.Point(151, 3);
            this._ulParvovirusImgGTiter.Name = "_ulParvovirusImgGTiter";
            this._ulParvovirusImgGTiter.Size = new System.Drawing.Size(24, 13);
            this._ulParvovirusImgGTiter.TabIndex = 138;
            this._ulParvovirusImgGTiter.Text = "IgG";
            this.toolTip1.SetToolTip(this._ulParvovirusImgGTiter, "Immunglobulin G");

            // ulParvovirusImgMTiter
            this._ulParvovirusImgMTiter.AutoSize = true;
            this._ulParvovirusImgMTiter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulParvovirusImgMTiter.Location = new System.Drawing.Point(321, 3);
            this._ulParvovirusImgMTiter.Name = "_ulParvovirusImgMTiter";
            this._ulParvovirusImgMTiter.Size = new System.Drawing.Size(25, 13);
            this._ulParvovirusImgMTiter.TabIndex = 136;
            this._ulParvovirusImgMTiter.Text = "IgM";
            this.toolTip1.SetToolTip(this._ulParvovirusImgMTiter, "Immunglobulin M ");

            // ulParvovirusKommentarImgM
            this._ulParvovirusKommentarImgM.AutoSize = true;
            this._ulParvovirusKommentarImgM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulParvovirusKommentarImgM.Location = new System.Drawing.Point(392, 3);
            this._ulParvovirusKommentarImgM.Name = "_ulParvovirusKommentarImgM";
            this._ulParvovirusKommentarImgM.Size = new System.Drawing.Size(81, 13);
            this._ulParvovirusKommentarImgM.TabIndex = 137;
            this._ulParvovirusKommentarImgM.Text = "IgM-Kommentar";
            this.toolTip1.SetToolTip(this._ulParvovirusKommentarImgM, "Kommentar Immunglobulin M ");

            // ulParvovirusKommentarImgG
            this._ulParvovirusKommentarImgG.AutoSize = true;
            this._ulParvovirusKommentarImgG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulParvovirusKommentarImgG.Location = new System.Drawing.Point(222, 3);
            this._ulParvovirusKommentarImgG.Name = "_ulParvovirusKommentarImgG";
            this._ulParvovirusKommentarImgG.Size = new System.Drawing.Size(80, 13);
            this._ulParvovirusKommentarImgG.TabIndex = 135;
            this._ulParvovirusKommentarImgG.Text = "IgG-Kommentar";
            this.toolTip1.SetToolTip(this._ulParvovirusKommentarImgG, "Kommentar Immunglobulin G");

            // ulParvovirusArzt
            this.ulParvovirusArzt.AutoSize = true;
            this.ulParvovirusArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ulParvovirusArzt.Location = new System.Drawing.Point(608, 3);
            this.ulParvovirusArzt.Name = "ulParvovirusArzt";
            this.ulParvovirusArzt.Size = new System.Drawing.Size(25, 13);
            this.ulParvovirusArzt.TabIndex = 134;
            this.ulParvovirusArzt.Text = "Arzt";
            this.toolTip1.SetToolTip(this.ulParvovirusArzt, "Arzt");

            // ulParvovirusProtokollNr
            this.ulParvovirusProtokollNr.AutoSize = true;
            this.ulParvovirusProtokollNr.Location = new System.Drawing.Point(508, 3);
            this.ulParvovirusProtokollNr.Name = "ulParvovirusProtokollNr";
            this.ulParvovirusProtokollNr.Size = new System.Drawing.Size(65, 13);
            this.ulParvovirusProtokollNr.TabIndex = 133;
            this.ulParvovirusProtokollNr.Text = "Protokoll-Nr.";
            this.toolTip1.SetToolTip(this.ulParvovirusProtokollNr, "Protokollnummer");

            // ulParvovirusDatum
            this.ulParvovirusDatum.AutoSize = true;
            this.ulParvovirusDatum.Location = new System.Drawing.Point(9, 3);
            this.ulParvovirusDatum.Name = "ulParvovirusDatum";
            this.ulParvovirusDatum.Size = new System.Drawing.Size(38, 13);
            this.ulParvovirusDatum.TabIndex = 132;
            this.ulParvovirusDatum.Text = "Datum";
            this.toolTip1.SetToolTip(this.ulParvovirusDatum, "Datum");

            // SerologieParvoVirusB19HeadUC
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ulParvovirusErgebnis);
            this.Controls.Add(this._ulParvovirusImgGTiter);
            this.Controls.Add(this._ulParvovirusImgMTiter);
            this.Controls.Add(this._ulParvovirusKommentarImgM);
            this.Controls.Add(this._ulParvovirusKommentarImgG);
            this.Controls.Add(this.ulParvovirusArzt);
            this.Controls.Add(this.ulParvovirusProtokollNr);
            this.Controls.Add(this.ulParvovirusDatum);
            this.Name = "SerologieParvoVirusB19HeadUC";
            this.Size = new System.Drawing.Size(753, 20);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Container that the ToolTip is constructed with, which ties the tooltip's lifetime to
        /// this control's Dispose.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// From left to right the columns run Datum at x 9, Ergebnis 81, IgG 151, IgG-Kommentar
        /// 222, IgM 321, IgM-Kommentar 392, Protokoll-Nr. 508 and Arzt 608. That order is not the
        /// order in which the fields are declared.
        /// </summary>
        private Label _ulParvovirusErgebnis;
        private Label _ulParvovirusImgGTiter;
        private Label _ulParvovirusImgMTiter;
        private Label _ulParvovirusKommentarImgM;
        private Label _ulParvovirusKommentarImgG;
        private Label ulParvovirusArzt;
        private Label ulParvovirusProtokollNr;
        private Label ulParvovirusDatum;
        private ToolTip toolTip1;
    }
}
