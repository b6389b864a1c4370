/*
 * Builds a fixed one-row header of five tooltip-labelled column captions (Datum, Ergebnis,
 * Methode, Protokoll-Nr., Arzt) on top of the TableHeaderUC base.
 */
namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Erstellt die Head-UserControl für das SerologieClamydiaMutterpass Modul
    /// </summary>
    public class SerologieClamydiaHeadUC : TableHeaderUC
    {
        #region Fields (7)

        /// <summary>
        /// Owns the tooltip, so disposing this container also releases it.
        /// </summary>
        private global::System.ComponentModel.IContainer components;
        private global::System.Windows.Forms.Label _ulClamydiaTrachomatisArzt;
        private global::System.Windows.Forms.Label _ulClamydiaTrachomatisProtokollNr;
        private global::System.Windows.Forms.Label _ulClamydiaTrachomatisErgebnis;
        private global::System.Windows.Forms.Label _ulClamydiaTrachomatisDatum;
        private global::System.Windows.Forms.Label _ulClamydiaTrachomatisMethode;
        /// <summary>
        /// One tooltip serves all labels and can show a longer text than the caption, e.g.
        /// "Untersuchungsmethode" for "Methode".
        /// </summary>
        private global::System.Windows.Forms.ToolTip toolTip1;

        #endregion Fields

        #region Constructors (1)

        /// <summary>
        /// Initialisiert eine neue Instanz von der SerologieClamydiaHeadUC.
        /// </summary>
        public SerologieClamydiaHeadUC()
        {
            this.InitializeComponent();
        }

        #endregion Constructors

        #region Methods (2)

        protected override void Dispose(bool disposing)
        {
            // components is null until InitializeComponent has run; it is only released on
            // explicit disposal.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Fixed X positions (9, 81, 149, 318, 419), not the order of Controls.Add, set the
        /// left-to-right order of the captions.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this._ulClamydiaTrachomatisArzt = new global::System.Windows.Forms.Label();
            this._ulClamydiaTrachomatisProtokollNr = new global::System.Windows.Forms.Label();
            this._ulClamydiaTrachomatisErgebnis = new global::System.Windows.Forms.Label();
            this._ulClamydiaTrachomatisDatum = new global::System.Windows.Forms.Label();
            this._ulClamydiaTrachomatisMethode = new global::System.Windows.Forms.Label();
            this.toolTip1 = new global::System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // _ulClamydiaTrachomatisArzt
            // 
            this._ulClamydiaTrachomatisArzt.AutoSize = true;
            this._ulClamydiaTrachomatisArzt.Location = new global::System.Drawing.Point(419, 3);
            this._ulClamydiaTrachomatisArzt.Name = "_ulClamydiaTrachomatisArzt";
            this._ulClamydiaTrachomatisArzt.Size = new global::System.Drawing.Size(25, 13);
            this._ulClamydiaTrachomatisArzt.TabIndex = 22;
            this._ulClamydiaTrachomatisArzt.Text = "Arzt";
            this.toolTip1.SetToolTip(this._ulClamydiaTrachomatisArzt, "Arzt");
            // 
            // _ulClamydiaTrachomatisProtokollNr
            // 
            this._ulClamydiaTrachomatisProtokollNr.AutoSize = true;
            this._ulClamydiaTrachomatisProtokollNr.Location = new global::System.Drawing.Point(318, 3);
            this._ulClamydiaTrachomatisProtokollNr.Name = "_ulClamydiaTrachomatisProtokollNr";
            this._ulClamydiaTrachomatisProtokollNr.Size = new global::System.Drawing.Size(65, 13);
            this._ulClamydiaTrachomatisProtokollNr.TabIndex = 23;
            this._ulClamydiaTrachomatisProtokollNr.Text = "Protokoll-Nr.";
            this.toolTip1.SetToolTip(this._ulClamydiaTrachomatisProtokollNr, "Protokollnummer");
            // 
            // _ulClamydiaTrachomatisErgebnis
            // 
            this._ulClamydiaTrachomatisErgebnis.AutoSize = true;
            this._ulClamydiaTrachomatisErgebnis.Location = new global::System.Drawing.Point(81, 3);
            this._ulClamydiaTrachomatisErgebnis.Name = "_ulClamydiaTrachomatisErgebnis";
            this._ulClamydiaTrachomatisErgebnis.Size = new global::System.Drawing.Size(48, 13);
            this._ulClamydiaTrachomatisErgebnis.TabIndex = 18;
            this._ulClamydiaTrachomatisErgebnis.Text = "Ergebnis";
            this.toolTip1.SetToolTip(this._ulClamydiaTrachomatisErgebnis, "Ergebnis");
            // 
            // _ulClamydiaTrachomatisDatum
            // 
            this._ulClamydiaTrachomatisDatum.AutoSize = true;
            this._ulClamydiaTrachomatisDatum.Location = new global::System.Drawing.Point(9, 3);
            this._ulClamydiaTrachomatisDatum.Name = "_ulClamydiaTrachomatisDatum";
            this._ulClamydiaTrachomatisDatum.Size = new global::System.Drawing.Size(38, 13);
            this._ulClamydiaTrachomatisDatum.TabIndex = 19;
            this._ulClamydiaTrachomatisDatum.Text = "Datum";
            this.toolTip1.SetToolTip(this._ulClamydiaTrachomatisDatum, "Datum");
            // 
            // _ulClamydiaTrachomatisMethode
            // 
            this._ulClamydiaTrachomatisMethode.AutoSize = true;
            this._ulClamydiaTrachomatisMethode.Location = new global::System.Drawing.Point(149, 3);
            this._ulClamydiaTrachomatisMethode.Name = "_ulClamydiaTrachomatisMethode";
            this._ulClamydiaTrachomatisMethode.Size = new global::System.Drawing.Size(49, 13);
            this._ulClamydiaTrachomatisMethode.TabIndex = 23;
            this._ulClamydiaTrachomatisMethode.Text = "Methode";
            this.toolTip1.SetToolTip(this._ulClamydiaTrachomatisMethode, "Untersuchungsmethode");
            // 
            // SerologieClamydiaHeadUC
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ulClamydiaTrachomatisArzt);
            this.Controls.Add(this._ulClamydiaTrachomatisMethode);
            this.Controls.Add(this._ulClamydiaTrachomatisProtokollNr);
            this.Controls.Add(this._ulClamydiaTrachomatisErgebnis);
            this.Controls.Add(this._ulClamydiaTrachomatisDatum);
            this.Name = "SerologieClamydiaHeadUC";
            this.Size = new global::System.Drawing.Size(753, 20);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Methods
    }
}
