namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    partial class StatBehandlungHeadUC
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this._ulStatBehandlungHeaderArzt = new System.Windows.Forms.Label();
            this._ulStatBehandlungHeaderKlinik = new System.Windows.Forms.Label();
            this._ulStatBehandlungHeaderTherapie = new System.Windows.Forms.Label();
            this._ulStatBehandlungHeaderDiagnose = new System.Windows.Forms.Label();
            this._ulStatBehandlungHeaderEntlassung = new System.Windows.Forms.Label();
            this._ulStatBehandlungHeaderDatum = new System.Windows.Forms.Label();
            this._ulStatBehandlungHeaderAufnahme = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // _ulStatBehandlungHeaderArzt
            // 
            this._ulStatBehandlungHeaderArzt.AutoSize = true;
            this._ulStatBehandlungHeaderArzt.Location = new System.Drawing.Point(621, 3);
            this._ulStatBehandlungHeaderArzt.Name = "_ulStatBehandlungHeaderArzt";
            this._ulStatBehandlungHeaderArzt.Size = new System.Drawing.Size(25, 13);
            this._ulStatBehandlungHeaderArzt.TabIndex = 60;
            this._ulStatBehandlungHeaderArzt.Text = "Arzt";
            this.toolTip1.SetToolTip(this._ulStatBehandlungHeaderArzt, "Arzt");
            // 
            // _ulStatBehandlungHeaderKlinik
            // 
            this._ulStatBehandlungHeaderKlinik.AutoSize = true;
            this._ulStatBehandlungHeaderKlinik.Location = new System.Drawing.Point(236, 3);
            this._ulStatBehandlungHeaderKlinik.Name = "_ulStatBehandlungHeaderKlinik";
            this._ulStatBehandlungHeaderKlinik.Size = new System.Drawing.Size(32, 13);
            this._ulStatBehandlungHeaderKlinik.TabIndex = 58;
            this._ulStatBehandlungHeaderKlinik.Text = "Klinik";
            this.toolTip1.SetToolTip(this._ulStatBehandlungHeaderKlinik, "Klinik");
            // 
            // _ulStatBehandlungHeaderTherapie
            // 
            this._ulStatBehandlungHeaderTherapie.AutoSize = true;
            this._ulStatBehandlungHeaderTherapie.Location = new System.Drawing.Point(477, 3);
            this._ulStatBehandlungHeaderTherapie.Name = "_ulStatBehandlungHeaderTherapie";
            this._ulStatBehandlungHeaderTherapie.Size = new System.Drawing.Size(132, 13);
            this._ulStatBehandlungHeaderTherapie.TabIndex = 59;
            this._ulStatBehandlungHeaderTherapie.Text = "Therapie (OPS2006 Code)";
            this.toolTip1.SetToolTip(this._ulStatBehandlungHeaderTherapie, "Therapie (OPS2006 Code)");
            // 
            // _ulStatBehandlungHeaderDiagnose
            // 
            this._ulStatBehandlungHeaderDiagnose.AutoSize = true;
            this._ulStatBehandlungHeaderDiagnose.Location = new System.Drawing.Point(351, 3);
            this._ulStatBehandlungHeaderDiagnose.Name = "_ulStatBehandlungHeaderDiagnose";
            this._ulStatBehandlungHeaderDiagnose.Size = new System.Drawing.Size(119, 13);
            this._ulStatBehandlungHeaderDiagnose.TabIndex = 57;
            this._ulStatBehandlungHeaderDiagnose.Text = "Diagnose (ICD10 Code)";
            this.toolTip1.SetToolTip(this._ulStatBehandlungHeaderDiagnose, "Diagnose (ICD10 Code)");
            // 
            // _ulStatBehandlungHeaderEntlassung
            // 
            this._ulStatBehandlungHeaderEntlassung.AutoSize = true;
            this._ulStatBehandlungHeaderEntlassung.Location = new System.Drawing.Point(152, 3);
            this._ulStatBehandlungHeaderEntlassung.Name = "_ulStatBehandlungHeaderEntlassung";
            this._ulStatBehandlungHeaderEntlassung.Size = new System.Drawing.Size(59, 13);
            this._ulStatBehandlungHeaderEntlassung.TabIndex = 55;
            this._ulStatBehandlungHeaderEntlassung.Text = "Entlassung";
            this.toolTip1.SetToolTip(this._ulStatBehandlungHeaderEntlassung, "Datum Entlassung");
            // 
            // _ulStatBehandlungHeaderDatum
            // 
            this._ulStatBehandlungHeaderDatum.AutoSize = true;
            this._ulStatBehandlungHeaderDatum.Location = new System.Drawing.Point(9, 3);
            this._ulStatBehandlungHeaderDatum.Name = "_ulStatBehandlungHeaderDatum";
            this._ulStatBehandlungHeaderDatum.Size = new System.Drawing.Size(38, 13);
            this._ulStatBehandlungHeaderDatum.TabIndex = 56;
            this._ulStatBehandlungHeaderDatum.Text = "Datum";
            this.toolTip1.SetToolTip(this._ulStatBehandlungHeaderDatum, "Datum");
            // 
            // _ulStatBehandlungHeaderAufnahme
            // 
            this._ulStatBehandlungHeaderAufnahme.AutoSize = true;
            this._ulStatBehandlungHeaderAufnahme.Location = new System.Drawing.Point(76, 3);
            this._ulStatBehandlungHeaderAufnahme.Name = "_ulStatBehandlungHeaderAufnahme";
            this._ulStatBehandlungHeaderAufnahme.Size = new System.Drawing.Size(55, 13);
            this._ulStatBehandlungHeaderAufnahme.TabIndex = 61;
            this._ulStatBehandlungHeaderAufnahme.Text = "Aufnahme";
            this.toolTip1.SetToolTip(this._ulStatBehandlungHeaderAufnahme, "Datum Aufnahme");
            // 
            // StatBehandlungHeadUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ulStatBehandlungHeaderAufnahme);
            this.Controls.Add(this._ulStatBehandlungHeaderArzt);
            this.Controls.Add(this._ulStatBehandlungHeaderKlinik);
            this.Controls.Add(this._ulStatBehandlungHeaderTherapie);
            this.Controls.Add(this._ulStatBehandlungHeaderDiagnose);
            this.Controls.Add(this._ulStatBehandlungHeaderEntlassung);
            this.Controls.Add(this._ulStatBehandlungHeaderDatum);
            this.Name = "StatBehandlungHeadUC";
            this.Size = new System.Drawing.Size(753, 20);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _ulStatBehandlungHeaderArzt;
        private System.Windows.Forms.Label _ulStatBehandlungHeaderKlinik;
        private System.Windows.Forms.Label _ulStatBehandlungHeaderTherapie;
        private System.Windows.Forms.Label _ulStatBehandlungHeaderDiagnose;
        private System.Windows.Forms.Label _ulStatBehandlungHeaderEntlassung;
        private System.Windows.Forms.Label _ulStatBehandlungHeaderDatum;
        private System.Windows.Forms.Label _ulStatBehandlungHeaderAufnahme;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
