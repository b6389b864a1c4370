namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI {
    partial class AErfragteBefundeU5UC {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        internal System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.CheckBox _chU5BodyBlickkontaktFehlt;
        private System.Windows.Forms.CheckBox _chU5BodyInteresseFuerAngebotenesSpielzeug;
        private System.Windows.Forms.CheckBox _chU5BodyReaktionAufKlingel;
        private System.Windows.Forms.CheckBox _chU5BodyAbnormeStuehle;
        private System.Windows.Forms.CheckBox _chU5BodyTrinkenSchluckstoerungen;
        private System.Windows.Forms.CheckBox _chU5BodyKrampfanfaelle;
        private System.Windows.Forms.CheckBox _chU5BodyStimmmhaftesLachenFehlt;
        private System.Windows.Forms.CheckBox _chU5BodyAktivesDrehenVRuecken;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this._chU5BodyBlickkontaktFehlt = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU5BodyInteresseFuerAngebotenesSpielzeug = new System.Windows.Forms.CheckBox();
            this._chU5BodyReaktionAufKlingel = new System.Windows.Forms.CheckBox();
            this._chU5BodyAbnormeStuehle = new System.Windows.Forms.CheckBox();
            this._chU5BodyTrinkenSchluckstoerungen = new System.Windows.Forms.CheckBox();
            this._chU5BodyKrampfanfaelle = new System.Windows.Forms.CheckBox();
            this._chU5BodyStimmmhaftesLachenFehlt = new System.Windows.Forms.CheckBox();
            this._chU5BodyAktivesDrehenVRuecken = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU5BodyBlickkontaktFehlt
            // 
            this._chU5BodyBlickkontaktFehlt.AutoSize = true;
            this._chU5BodyBlickkontaktFehlt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyBlickkontaktFehlt", true));
            this._chU5BodyBlickkontaktFehlt.Location = new System.Drawing.Point(0, 68);
            this._chU5BodyBlickkontaktFehlt.Name = "_chU5BodyBlickkontaktFehlt";
            this._chU5BodyBlickkontaktFehlt.Size = new System.Drawing.Size(108, 17);
            this._chU5BodyBlickkontaktFehlt.TabIndex = 3;
            this._chU5BodyBlickkontaktFehlt.Text = "Blickkontakt fehlt";
            this._chU5BodyBlickkontaktFehlt.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U5BO);
            // 
            // _chU5BodyInteresseFuerAngebotenesSpielzeug
            // 
            this._chU5BodyInteresseFuerAngebotenesSpielzeug.AutoSize = true;
            this._chU5BodyInteresseFuerAngebotenesSpielzeug.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyInteresseFuerAngebotenesSpielzeug", true));
            this._chU5BodyInteresseFuerAngebotenesSpielzeug.Location = new System.Drawing.Point(0, 133);
            this._chU5BodyInteresseFuerAngebotenesSpielzeug.Name = "_chU5BodyInteresseFuerAngebotenesSpielzeug";
            this._chU5BodyInteresseFuerAngebotenesSpielzeug.Size = new System.Drawing.Size(149, 30);
            this._chU5BodyInteresseFuerAngebotenesSpielzeug.TabIndex = 6;
            this._chU5BodyInteresseFuerAngebotenesSpielzeug.Text = "Interesse für angebotenes\r\nSpielzeug fehlt";
            this._chU5BodyInteresseFuerAngebotenesSpielzeug.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyReaktionAufKlingel
            // 
            this._chU5BodyReaktionAufKlingel.AutoSize = true;
            this._chU5BodyReaktionAufKlingel.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyReaktionAufKlingel", true));
            this._chU5BodyReaktionAufKlingel.Location = new System.Drawing.Point(0, 103);
            this._chU5BodyReaktionAufKlingel.Name = "_chU5BodyReaktionAufKlingel";
            this._chU5BodyReaktionAufKlingel.Size = new System.Drawing.Size(167, 30);
            this._chU5BodyReaktionAufKlingel.TabIndex = 5;
            this._chU5BodyReaktionAufKlingel.Text = "Reaktion auf Klingel/Telefon/\r\nZuruf der Eltern fehlt";
            this._chU5BodyReaktionAufKlingel.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyAbnormeStuehle
            // 
            this._chU5BodyAbnormeStuehle.AutoSize = true;
            this._chU5BodyAbnormeStuehle.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyAbnormeStuehle", true));
            this._chU5BodyAbnormeStuehle.Location = new System.Drawing.Point(0, 51);
            this._chU5BodyAbnormeStuehle.Name = "_chU5BodyAbnormeStuehle";
            this._chU5BodyAbnormeStuehle.Size = new System.Drawing.Size(100, 17);
            this._chU5BodyAbnormeStuehle.TabIndex = 2;
            this._chU5BodyAbnormeStuehle.Text = "abnorme Stühle";
            this._chU5BodyAbnormeStuehle.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyTrinkenSchluckstoerungen
            // 
            this._chU5BodyTrinkenSchluckstoerungen.AutoSize = true;
            this._chU5BodyTrinkenSchluckstoerungen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyTrinkenSchluckstoerungen", true));
            this._chU5BodyTrinkenSchluckstoerungen.Location = new System.Drawing.Point(0, 17);
            this._chU5BodyTrinkenSchluckstoerungen.Name = "_chU5BodyTrinkenSchluckstoerungen";
            this._chU5BodyTrinkenSchluckstoerungen.Size = new System.Drawing.Size(194, 30);
            this._chU5BodyTrinkenSchluckstoerungen.TabIndex = 1;
            this._chU5BodyTrinkenSchluckstoerungen.Text = "Schwierigkeiten beim Trinken und \r\nFüttern, Erbrechen, Schluckstörung";
            this._chU5BodyTrinkenSchluckstoerungen.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyKrampfanfaelle
            // 
            this._chU5BodyKrampfanfaelle.AutoSize = true;
            this._chU5BodyKrampfanfaelle.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyKrampfanfaelle", true));
            this._chU5BodyKrampfanfaelle.Location = new System.Drawing.Point(0, 0);
            this._chU5BodyKrampfanfaelle.Name = "_chU5BodyKrampfanfaelle";
            this._chU5BodyKrampfanfaelle.Size = new System.Drawing.Size(90, 17);
            this._chU5BodyKrampfanfaelle.TabIndex = 0;
            this._chU5BodyKrampfanfaelle.Text = "Krampfanfälle";
            this._chU5BodyKrampfanfaelle.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyStimmmhaftesLachenFehlt
            // 
            this._chU5BodyStimmmhaftesLachenFehlt.AutoSize = true;
            this._chU5BodyStimmmhaftesLachenFehlt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyStimmmhaftesLachenFehlt", true));
            this._chU5BodyStimmmhaftesLachenFehlt.Location = new System.Drawing.Point(0, 85);
            this._chU5BodyStimmmhaftesLachenFehlt.Name = "_chU5BodyStimmmhaftesLachenFehlt";
            this._chU5BodyStimmmhaftesLachenFehlt.Size = new System.Drawing.Size(143, 17);
            this._chU5BodyStimmmhaftesLachenFehlt.TabIndex = 4;
            this._chU5BodyStimmmhaftesLachenFehlt.Text = "stimmhaftes Lachen fehlt";
            this._chU5BodyStimmmhaftesLachenFehlt.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyAktivesDrehenVRuecken
            // 
            this._chU5BodyAktivesDrehenVRuecken.AutoSize = true;
            this._chU5BodyAktivesDrehenVRuecken.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyAktivesDrehenVRuecken", true));
            this._chU5BodyAktivesDrehenVRuecken.Location = new System.Drawing.Point(0, 164);
            this._chU5BodyAktivesDrehenVRuecken.Name = "_chU5BodyAktivesDrehenVRuecken";
            this._chU5BodyAktivesDrehenVRuecken.Size = new System.Drawing.Size(160, 43);
            this._chU5BodyAktivesDrehenVRuecken.TabIndex = 7;
            this._chU5BodyAktivesDrehenVRuecken.Text = "aktives Drehen von Rücken\r\nin Seiten- oder Bauchlage\r\nfehlt";
            this._chU5BodyAktivesDrehenVRuecken.UseVisualStyleBackColor = true;
            // 
            // AErfragteBefundeU5UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU5BodyAktivesDrehenVRuecken);
            this.Controls.Add(this._chU5BodyStimmmhaftesLachenFehlt);
            this.Controls.Add(this._chU5BodyBlickkontaktFehlt);
            this.Controls.Add(this._chU5BodyInteresseFuerAngebotenesSpielzeug);
            this.Controls.Add(this._chU5BodyReaktionAufKlingel);
            this.Controls.Add(this._chU5BodyAbnormeStuehle);
            this.Controls.Add(this._chU5BodyTrinkenSchluckstoerungen);
            this.Controls.Add(this._chU5BodyKrampfanfaelle);
            this.Name = "AErfragteBefundeU5UC";
            this.Size = new System.Drawing.Size(215, 215);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion
	}
}
