namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs
{
    partial class SachkostenDialog
    {
        private void InitializeComponent()
        {
            this._LabelBezeichner = new System.Windows.Forms.Label();
            this._TextBezeichner = new System.Windows.Forms.TextBox();
            this._LabelKosten = new System.Windows.Forms.Label();
            this._TextKosten = new System.Windows.Forms.TextBox();
            this._LabelHersteller = new System.Windows.Forms.Label();
            this._TextHersteller = new System.Windows.Forms.TextBox();
            this._LabelArtikel = new System.Windows.Forms.Label();
            this._TextArtikel = new System.Windows.Forms.TextBox();
            this._LabelRechnung = new System.Windows.Forms.Label();
            this._TextRechnung = new System.Windows.Forms.TextBox();
            this.ContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // labels and boxes, one row each
            // 
            this._LabelBezeichner.Location = new System.Drawing.Point(10, 13);
            this._LabelBezeichner.Size = new System.Drawing.Size(130, 15);
            this._LabelBezeichner.Text = "Bezeichnung (5011)";
            this._TextBezeichner.Location = new System.Drawing.Point(145, 10);
            this._TextBezeichner.MaxLength = 60;
            this._TextBezeichner.Size = new System.Drawing.Size(250, 20);
            this._TextBezeichner.TabIndex = 0;
            this._LabelKosten.Location = new System.Drawing.Point(10, 39);
            this._LabelKosten.Size = new System.Drawing.Size(130, 15);
            this._LabelKosten.Text = "Kosten in Cent (5012)";
            this._TextKosten.Location = new System.Drawing.Point(145, 36);
            this._TextKosten.MaxLength = 10;
            this._TextKosten.Size = new System.Drawing.Size(100, 20);
            this._TextKosten.TabIndex = 1;
            this._LabelHersteller.Location = new System.Drawing.Point(10, 65);
            this._LabelHersteller.Size = new System.Drawing.Size(130, 15);
            this._LabelHersteller.Text = "Hersteller (5074)";
            this._TextHersteller.Location = new System.Drawing.Point(145, 62);
            this._TextHersteller.MaxLength = 60;
            this._TextHersteller.Size = new System.Drawing.Size(250, 20);
            this._TextHersteller.TabIndex = 2;
            this._LabelArtikel.Location = new System.Drawing.Point(10, 91);
            this._LabelArtikel.Size = new System.Drawing.Size(130, 15);
            this._LabelArtikel.Text = "Artikelnummer (5075)";
            this._TextArtikel.Location = new System.Drawing.Point(145, 88);
            this._TextArtikel.MaxLength = 60;
            this._TextArtikel.Size = new System.Drawing.Size(250, 20);
            this._TextArtikel.TabIndex = 3;
            this._LabelRechnung.Location = new System.Drawing.Point(10, 117);
            this._LabelRechnung.Size = new System.Drawing.Size(130, 15);
            this._LabelRechnung.Text = "Rechnungsnummer (5076)";
            this._TextRechnung.Location = new System.Drawing.Point(145, 114);
            this._TextRechnung.MaxLength = 60;
            this._TextRechnung.Size = new System.Drawing.Size(250, 20);
            this._TextRechnung.TabIndex = 4;
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this._LabelBezeichner);
            this.ContentPanel.Controls.Add(this._TextBezeichner);
            this.ContentPanel.Controls.Add(this._LabelKosten);
            this.ContentPanel.Controls.Add(this._TextKosten);
            this.ContentPanel.Controls.Add(this._LabelHersteller);
            this.ContentPanel.Controls.Add(this._TextHersteller);
            this.ContentPanel.Controls.Add(this._LabelArtikel);
            this.ContentPanel.Controls.Add(this._TextArtikel);
            this.ContentPanel.Controls.Add(this._LabelRechnung);
            this.ContentPanel.Controls.Add(this._TextRechnung);
            // 
            // SachkostenDialog
            // 
            this.ClientSize = new System.Drawing.Size(410, 190);
            this.Name = "SachkostenDialog";
            this.Text = "Sachkosten";
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label _LabelBezeichner;
        private System.Windows.Forms.TextBox _TextBezeichner;
        private System.Windows.Forms.Label _LabelKosten;
        private System.Windows.Forms.TextBox _TextKosten;
        private System.Windows.Forms.Label _LabelHersteller;
        private System.Windows.Forms.TextBox _TextHersteller;
        private System.Windows.Forms.Label _LabelArtikel;
        private System.Windows.Forms.TextBox _TextArtikel;
        private System.Windows.Forms.Label _LabelRechnung;
        private System.Windows.Forms.TextBox _TextRechnung;
    }
}
