/*
 * Draws the fixed header strip of the Anlage 1b ultrasound table. It places six auto-sized labels
 * at fixed x positions, left to right: Datum (9), indication (80), Sonstige Indikation (212),
 * Befund (328), Kommentar (442) and Arzt (602). A shared ToolTip adds hover text to five of the
 * labels, all but Datum, and to the strip itself.
 */
#region Namespaces

using System.Windows.Forms;

#endregion Namespaces

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public class UltraschallZusatzUntersuchung1bHeadUC : TableHeaderUC
    {
        private System.ComponentModel.IContainer components;
        private Label _ulZusatzUntersuchung1bHeaderSchwangerschaftswoche;
        private Label _ulZusatzUntersuchung1bHeaderDatum;
        private Label _ulZusatzUntersuchung1bHeaderSonstigeIndikation;
        private Label _ulZusatzUntersuchung1bHeaderBefund;
        private Label _ulZusatzUntersuchung1bHeaderKommentar;
        private Label _ulZusatzUntersuchung1bHeaderArzt;
        /// <summary>
        /// The tooltip is created with components as its container, so Dispose releases it through
        /// components.Dispose().
        /// </summary>
        private ToolTip toolTip1;

        public UltraschallZusatzUntersuchung1bHeadUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this._ulZusatzUntersuchung1bHeaderSchwangerschaftswoche = new System.Windows.Forms.Label();
            this._ulZusatzUntersuchung1bHeaderDatum = new System.Windows.Forms.Label();
            this._ulZusatzUntersuchung1bHeaderSonstigeIndikation = new System.Windows.Forms.Label();
            this._ulZusatzUntersuchung1bHeaderBefund = new System.Windows.Forms.Label();
            this._ulZusatzUntersuchung1bHeaderKommentar = new System.Windows.Forms.Label();
            this._ulZusatzUntersuchung1bHeaderArzt = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // _ulZusatzUntersuchung1bHeaderSchwangerschaftswoche
            this._ulZusatzUntersuchung1bHeaderSchwangerschaftswoche.AutoSize = true;
            this._ulZusatzUntersuchung1bHeaderSchwangerschaftswoche.Location = new System.Drawing.Point(80, 3);
            this._ulZusatzUntersuchung1bHeaderSchwangerschaftswoche.Name = "_ulZusatzUntersuchung1bHeaderSchwangerschaftswoche";
            this._ulZusatzUntersuchung1bHeaderSchwangerschaftswoche.Size = new System.Drawing.Size(107, 13);
            this._ulZusatzUntersuchung1bHeaderSchwangerschaftswoche.TabIndex = 81;
            this._ulZusatzUntersuchung1bHeaderSchwangerschaftswoche.Text = "Indikation zur Unters.";
            this.toolTip1.SetToolTip(this._ulZusatzUntersuchung1bHeaderSchwangerschaftswoche, "Indikation zur Untersuchung");
            // _ulZusatzUntersuchung1bHeaderDatum
            this._ulZusatzUntersuchung1bHeaderDatum.AutoSize = true;
            this._ulZusatzUntersuchung1bHeaderDatum.Location = new System.Drawing.Point(9, 3);
            this._ulZusatzUntersuchung1bHeaderDatum.Name = "_ulZusatzUntersuchung1bHeaderDatum";
            this._ulZusatzUntersuchung1bHeaderDatum.Size = new System.Drawing.Size(38, 13);
            this._ulZusatzUntersuchung1bHeaderDatum.TabIndex = 82;
            this._ulZusatzUntersuchung1bHeaderDatum.Text = "Datum";
            // _ulZusatzUntersuchung1bHeaderSonstigeIndikation
            this._ulZusatzUntersuchung1bHeaderSonstigeIndikation.AutoSize = true;
            this._ulZusatzUntersuchung1bHeaderSonstigeIndikation.Location = new System.Drawing.Point(212, 3);
            this._ulZusatzUntersuchung1bHeaderSonstigeIndikation.Name = "_ulZusatzUntersuchung1bHeaderSonstigeIndikation";
            this._ulZusatzUntersuchung1bHeaderSonstigeIndikation.Size = new System.Drawing.Size(97, 13);
            this._ulZusatzUntersuchung1bHeaderSonstigeIndikation.TabIndex = 81;
            this._ulZusatzUntersuchung1bHeaderSonstigeIndikation.Text = "Sonstige Indikation";
            this.toolTip1.SetToolTip(this._ulZusatzUntersuchung1bHeaderSonstigeIndikation, "Sonstige Indikation");
            // _ulZusatzUntersuchung1bHeaderBefund
            this._ulZusatzUntersuchung1bHeaderBefund.AutoSize = true;
            this._ulZusatzUntersuchung1bHeaderBefund.Location = new System.Drawing.Point(328, 3);
            this._ulZusatzUntersuchung1bHeaderBefund.Name = "_ulZusatzUntersuchung1bHeaderBefund";
            this._ulZusatzUntersuchung1bHeaderBefund.Size = new System.Drawing.Size(41, 13);
            this._ulZusatzUntersuchung1bHeaderBefund.TabIndex = 81;
            this._ulZusatzUntersuchung1bHeaderBefund.Text = "Befund";
            this.toolTip1.SetToolTip(this._ulZusatzUntersuchung1bHeaderBefund, "Befund");
            // _ulZusatzUntersuchung1bHeaderKommentar
            this._ulZusatzUntersuchung1bHeaderKommentar.AutoSize = true;
            this._ulZusatzUntersuchung1bHeaderKommentar.Location = new System.Drawing.Point(442, 3);
            this._ulZusatzUntersuchung1bHeaderKommentar.Name = "_ulZusatzUntersuchung1bHeaderKommentar";
            this._ulZusatzUntersuchung1bHeaderKommentar.Size = new System.Drawing.Size(60, 13);
            this._ulZusatzUntersuchung1bHeaderKommentar.TabIndex = 81;
            this._ulZusatzUntersuchung1bHeaderKommentar.Text = "Kommentar";
            this.toolTip1.SetToolTip(this._ulZusatzUntersuchung1bHeaderKommentar, "Kommentar");
            // _ulZusatzUntersuchung1bHeaderArzt
            this._ulZusatzUntersuchung1bHeaderArzt.AutoSize = true;
            this._ulZusatzUntersuchung1bHeaderArzt.Location = new System.Drawing.Point(602, 3);
            this._ulZusatzUntersuchung1bHeaderArzt.Name = "_ulZusatzUntersuchung1bHeaderArzt";
            this._ulZusatzUntersuchung1bHeaderArzt.Size = new System.Drawing.Size(25, 13);
            this._ulZusatzUntersuchung1bHeaderArzt.TabIndex = 81;
            this._ulZusatzUntersuchung1bHeaderArzt.Text = "Arzt";
            this.toolTip1.SetToolTip(this._ulZusatzUntersuchung1bHeaderArzt, "Arzt");
            // UltraschallZusatzUntersuchung1bHeadUC
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ulZusatzUntersuchung1bHeaderArzt);
            this.Controls.Add(this._ulZusatzUntersuchung1bHeaderKommentar);
            this.Controls.Add(this._ulZusatzUntersuchung1bHeaderBefund);
            this.Controls.Add(this._ulZusatzUntersuchung1bHeaderSonstigeIndikation);
            this.Controls.Add(this._ulZusatzUntersuchung1bHeaderSchwangerschaftswoche);
            this.Controls.Add(this._ulZusatzUntersuchung1bHeaderDatum);
            this.Name = "UltraschallZusatzUntersuchung1bHeadUC";
            this.Size = new System.Drawing.Size(753, 20);
            this.toolTip1.SetToolTip(this, "Datum");
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
