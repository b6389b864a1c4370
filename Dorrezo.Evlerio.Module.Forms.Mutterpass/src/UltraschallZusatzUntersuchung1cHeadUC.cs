/*
 * Builds a fixed 753 by 20 header strip of six captions, ordered from the left by x position as
 * Datum, Indikation, Sonstige Indikation, Befund, Kommentar and Arzt, each with a tooltip. It adds
 * nothing to TableHeaderUC beyond this layout, and the captions are set only in
 * InitializeComponent.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    /// <summary>
    /// UserControl, welches die Kopfleiste ("headline") des UmsctchallZusatzUntm.-Row-UserControls repräsentiert.
    /// Zusätzlich dient es als Container für die Szenarien, wenn ein UmschallZusatzUntm.-Row-UserControl angezeigt werden soll.
    /// </summary>
    public class UltraschallZusatzUntersuchung1cHeadUC : TableHeaderUC
    {
        private IContainer components;
        private Label _ulZusatzUntersuchung1cHeaderArzt;
        private Label _ulZusatzUntersuchung1cHeaderKommentar;
        private Label _ulZusatzUntersuchung1cHeaderBefund;
        private Label _ulZusatzUntersuchung1cHeaderSonstige;
        /// <summary>
        /// Its caption is abbreviated, and its tooltip carries the full wording.
        /// </summary>
        private Label _ulZusatzUntersuchung1cHeaderIndikation;
        private Label _ulZusatzUntersuchung1cHeaderDatum;
        /// <summary>
        /// Created with components, so the components.Dispose call in Dispose also releases it.
        /// </summary>
        private ToolTip toolTip1;

        /// <summary>
        /// Standardkonstruktor.
        /// </summary>
        public UltraschallZusatzUntersuchung1cHeadUC()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is set at the start of InitializeComponent, so it is non-null once the
            // constructor has run.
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
            this._ulZusatzUntersuchung1cHeaderArzt = new System.Windows.Forms.Label();
            this._ulZusatzUntersuchung1cHeaderKommentar = new System.Windows.Forms.Label();
            this._ulZusatzUntersuchung1cHeaderBefund = new System.Windows.Forms.Label();
            this._ulZusatzUntersuchung1cHeaderSonstige = new System.Windows.Forms.Label();
            this._ulZusatzUntersuchung1cHeaderIndikation = new System.Windows.Forms.Label();
            this._ulZusatzUntersuchung1cHeaderDatum = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // _ulZusatzUntersuchung1cHeaderArzt
            // 
            this._ulZusatzUntersuchung1cHeaderArzt.AutoSize = true;
            this._ulZusatzUntersuchung1cHeaderArzt.Location = new System.Drawing.Point(602, 3);
            this._ulZusatzUntersuchung1cHeaderArzt.Name = "_ulZusatzUntersuchung1cHeaderArzt";
            this._ulZusatzUntersuchung1cHeaderArzt.Size = new System.Drawing.Size(25, 13);
            this._ulZusatzUntersuchung1cHeaderArzt.TabIndex = 86;
            this._ulZusatzUntersuchung1cHeaderArzt.Text = "Arzt";
            this.toolTip1.SetToolTip(this._ulZusatzUntersuchung1cHeaderArzt, "Arzt");
            // 
            // _ulZusatzUntersuchung1cHeaderKommentar
            // 
            this._ulZusatzUntersuchung1cHeaderKommentar.AutoSize = true;
            this._ulZusatzUntersuchung1cHeaderKommentar.Location = new System.Drawing.Point(442, 3);
            this._ulZusatzUntersuchung1cHeaderKommentar.Name = "_ulZusatzUntersuchung1cHeaderKommentar";
            this._ulZusatzUntersuchung1cHeaderKommentar.Size = new System.Drawing.Size(60, 13);
            this._ulZusatzUntersuchung1cHeaderKommentar.TabIndex = 87;
            this._ulZusatzUntersuchung1cHeaderKommentar.Text = "Kommentar";
            this.toolTip1.SetToolTip(this._ulZusatzUntersuchung1cHeaderKommentar, "Kommentar");
            // 
            // _ulZusatzUntersuchung1cHeaderBefund
            // 
            this._ulZusatzUntersuchung1cHeaderBefund.AutoSize = true;
            this._ulZusatzUntersuchung1cHeaderBefund.Location = new System.Drawing.Point(328, 3);
            this._ulZusatzUntersuchung1cHeaderBefund.Name = "_ulZusatzUntersuchung1cHeaderBefund";
            this._ulZusatzUntersuchung1cHeaderBefund.Size = new System.Drawing.Size(41, 13);
            this._ulZusatzUntersuchung1cHeaderBefund.TabIndex = 85;
            this._ulZusatzUntersuchung1cHeaderBefund.Text = "Befund";
            this.toolTip1.SetToolTip(this._ulZusatzUntersuchung1cHeaderBefund, "Befund");
            // 
            // _ulZusatzUntersuchung1cHeaderSonstige
            // 
            this._ulZusatzUntersuchung1cHeaderSonstige.AutoSize = true;
            this._ulZusatzUntersuchung1cHeaderSonstige.Location = new System.Drawing.Point(212, 3);
            this._ulZusatzUntersuchung1cHeaderSonstige.Name = "_ulZusatzUntersuchung1cHeaderSonstige";
            this._ulZusatzUntersuchung1cHeaderSonstige.Size = new System.Drawing.Size(97, 13);
            this._ulZusatzUntersuchung1cHeaderSonstige.TabIndex = 83;
            this._ulZusatzUntersuchung1cHeaderSonstige.Text = "Sonstige Indikation";
            this.toolTip1.SetToolTip(this._ulZusatzUntersuchung1cHeaderSonstige, "Sonstige Indikation");
            // 
            // _ulZusatzUntersuchung1cHeaderIndikation
            // 
            this._ulZusatzUntersuchung1cHeaderIndikation.AutoSize = true;
            this._ulZusatzUntersuchung1cHeaderIndikation.Location = new System.Drawing.Point(80, 3);
            this._ulZusatzUntersuchung1cHeaderIndikation.Name = "_ulZusatzUntersuchung1cHeaderIndikation";
            this._ulZusatzUntersuchung1cHeaderIndikation.Size = new System.Drawing.Size(107, 13);
            this._ulZusatzUntersuchung1cHeaderIndikation.TabIndex = 84;
            this._ulZusatzUntersuchung1cHeaderIndikation.Text = "Indikation zur Unters.";
            this.toolTip1.SetToolTip(this._ulZusatzUntersuchung1cHeaderIndikation, "Indikation zur Untersuchung");
            // 
            // _ulZusatzUntersuchung1cHeaderDatum
            // 
            this._ulZusatzUntersuchung1cHeaderDatum.AutoSize = true;
            this._ulZusatzUntersuchung1cHeaderDatum.Location = new System.Drawing.Point(9, 3);
            this._ulZusatzUntersuchung1cHeaderDatum.Name = "_ulZusatzUntersuchung1cHeaderDatum";
            this._ulZusatzUntersuchung1cHeaderDatum.Size = new System.Drawing.Size(38, 13);
            this._ulZusatzUntersuchung1cHeaderDatum.TabIndex = 88;
            this._ulZusatzUntersuchung1cHeaderDatum.Text = "Datum";
            this.toolTip1.SetToolTip(this._ulZusatzUntersuchung1cHeaderDatum, "Datum");
            // 
            // UltraschallZusatzUntersuchung1cHeadUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ulZusatzUntersuchung1cHeaderArzt);
            this.Controls.Add(this._ulZusatzUntersuchung1cHeaderKommentar);
            this.Controls.Add(this._ulZusatzUntersuchung1cHeaderBefund);
            this.Controls.Add(this._ulZusatzUntersuchung1cHeaderSonstige);
            this.Controls.Add(this._ulZusatzUntersuchung1cHeaderIndikation);
            this.Controls.Add(this._ulZusatzUntersuchung1cHeaderDatum);
            this.Name = "UltraschallZusatzUntersuchung1cHeadUC";
            this.Size = new System.Drawing.Size(753, 20);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
