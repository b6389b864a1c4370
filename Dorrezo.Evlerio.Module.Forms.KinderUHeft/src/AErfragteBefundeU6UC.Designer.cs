namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class AErfragteBefundeU6UC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this._chU6BodyMiktionsstoerungen = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU6BodyBlickkontaktFehlt = new System.Windows.Forms.CheckBox();
            this._chU6BodyGehaeufteInfektionen = new System.Windows.Forms.CheckBox();
            this._chU6BodyAbnormeStuehle = new System.Windows.Forms.CheckBox();
            this._chU6BodyTrinkenSchluckstoerungen = new System.Windows.Forms.CheckBox();
            this._chU6BodyKrampfanfaelle = new System.Windows.Forms.CheckBox();
            this._chU6BodyVerzoegerteSprachentwicklung = new System.Windows.Forms.CheckBox();
            this._chU6BodyReaktionAufLeiseGeraeuscheFehlt = new System.Windows.Forms.CheckBox();
            this._chU6BodyStereotypien = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU6BodyMiktionsstoerungen
            // 
            this._chU6BodyMiktionsstoerungen.AutoSize = true;
            this._chU6BodyMiktionsstoerungen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyMiktionsstoerungen", true));
            this._chU6BodyMiktionsstoerungen.Location = new System.Drawing.Point(0, 68);
            this._chU6BodyMiktionsstoerungen.Name = "_chU6BodyMiktionsstoerungen";
            this._chU6BodyMiktionsstoerungen.Size = new System.Drawing.Size(112, 17);
            this._chU6BodyMiktionsstoerungen.TabIndex = 3;
            this._chU6BodyMiktionsstoerungen.Text = "Miktionsstörungen";
            this._chU6BodyMiktionsstoerungen.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U6BO);
            // 
            // _chU6BodyBlickkontaktFehlt
            // 
            this._chU6BodyBlickkontaktFehlt.AutoSize = true;
            this._chU6BodyBlickkontaktFehlt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyBlickkontaktFehlt", true));
            this._chU6BodyBlickkontaktFehlt.Location = new System.Drawing.Point(0, 102);
            this._chU6BodyBlickkontaktFehlt.Name = "_chU6BodyBlickkontaktFehlt";
            this._chU6BodyBlickkontaktFehlt.Size = new System.Drawing.Size(108, 17);
            this._chU6BodyBlickkontaktFehlt.TabIndex = 5;
            this._chU6BodyBlickkontaktFehlt.Text = "Blickkontakt fehlt";
            this._chU6BodyBlickkontaktFehlt.UseVisualStyleBackColor = true;
            // 
            // _chU6BodyGehaeufteInfektionen
            // 
            this._chU6BodyGehaeufteInfektionen.AutoSize = true;
            this._chU6BodyGehaeufteInfektionen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyGehaeufteInfektionen", true));
            this._chU6BodyGehaeufteInfektionen.Location = new System.Drawing.Point(0, 85);
            this._chU6BodyGehaeufteInfektionen.Name = "_chU6BodyGehaeufteInfektionen";
            this._chU6BodyGehaeufteInfektionen.Size = new System.Drawing.Size(124, 17);
            this._chU6BodyGehaeufteInfektionen.TabIndex = 4;
            this._chU6BodyGehaeufteInfektionen.Text = "gehäufte Infektionen";
            this._chU6BodyGehaeufteInfektionen.UseVisualStyleBackColor = true;
            // 
            // _chU6BodyAbnormeStuehle
            // 
            this._chU6BodyAbnormeStuehle.AutoSize = true;
            this._chU6BodyAbnormeStuehle.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyAbnormeStuehle", true));
            this._chU6BodyAbnormeStuehle.Location = new System.Drawing.Point(0, 51);
            this._chU6BodyAbnormeStuehle.Name = "_chU6BodyAbnormeStuehle";
            this._chU6BodyAbnormeStuehle.Size = new System.Drawing.Size(100, 17);
            this._chU6BodyAbnormeStuehle.TabIndex = 2;
            this._chU6BodyAbnormeStuehle.Text = "abnorme Stühle";
            this._chU6BodyAbnormeStuehle.UseVisualStyleBackColor = true;
            // 
            // _chU6BodyTrinkenSchluckstoerungen
            // 
            this._chU6BodyTrinkenSchluckstoerungen.AutoSize = true;
            this._chU6BodyTrinkenSchluckstoerungen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyTrinkenSchluckstoerungen", true));
            this._chU6BodyTrinkenSchluckstoerungen.Location = new System.Drawing.Point(0, 17);
            this._chU6BodyTrinkenSchluckstoerungen.Name = "_chU6BodyTrinkenSchluckstoerungen";
            this._chU6BodyTrinkenSchluckstoerungen.Size = new System.Drawing.Size(194, 30);
            this._chU6BodyTrinkenSchluckstoerungen.TabIndex = 1;
            this._chU6BodyTrinkenSchluckstoerungen.Text = "Schwierigkeiten beim Trinken und \r\nFüttern, Erbrechen, Schluckstörung";
            this._chU6BodyTrinkenSchluckstoerungen.UseVisualStyleBackColor = true;
            // 
            // _chU6BodyKrampfanfaelle
            // 
            this._chU6BodyKrampfanfaelle.AutoSize = true;
            this._chU6BodyKrampfanfaelle.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyKrampfanfaelle", true));
            this._chU6BodyKrampfanfaelle.Location = new System.Drawing.Point(0, 0);
            this._chU6BodyKrampfanfaelle.Name = "_chU6BodyKrampfanfaelle";
            this._chU6BodyKrampfanfaelle.Size = new System.Drawing.Size(90, 17);
            this._chU6BodyKrampfanfaelle.TabIndex = 0;
            this._chU6BodyKrampfanfaelle.Text = "Krampfanfälle";
            this._chU6BodyKrampfanfaelle.UseVisualStyleBackColor = true;
            // 
            // _chU6BodyVerzoegerteSprachentwicklung
            // 
            this._chU6BodyVerzoegerteSprachentwicklung.AutoSize = true;
            this._chU6BodyVerzoegerteSprachentwicklung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyVerzoegerteSprachentwicklung", true));
            this._chU6BodyVerzoegerteSprachentwicklung.Location = new System.Drawing.Point(0, 119);
            this._chU6BodyVerzoegerteSprachentwicklung.Name = "_chU6BodyVerzoegerteSprachentwicklung";
            this._chU6BodyVerzoegerteSprachentwicklung.Size = new System.Drawing.Size(170, 17);
            this._chU6BodyVerzoegerteSprachentwicklung.TabIndex = 6;
            this._chU6BodyVerzoegerteSprachentwicklung.Text = "verzögerte Sprachentwicklung";
            this._chU6BodyVerzoegerteSprachentwicklung.UseVisualStyleBackColor = true;
            // 
            // _chU6BodyReaktionAufLeiseGeraeuscheFehlt
            // 
            this._chU6BodyReaktionAufLeiseGeraeuscheFehlt.AutoSize = true;
            this._chU6BodyReaktionAufLeiseGeraeuscheFehlt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyReaktionAufLeiseGeraeuscheFehlt", true));
            this._chU6BodyReaktionAufLeiseGeraeuscheFehlt.Location = new System.Drawing.Point(0, 136);
            this._chU6BodyReaktionAufLeiseGeraeuscheFehlt.Name = "_chU6BodyReaktionAufLeiseGeraeuscheFehlt";
            this._chU6BodyReaktionAufLeiseGeraeuscheFehlt.Size = new System.Drawing.Size(189, 17);
            this._chU6BodyReaktionAufLeiseGeraeuscheFehlt.TabIndex = 7;
            this._chU6BodyReaktionAufLeiseGeraeuscheFehlt.Text = "Reaktion auf leise Geräusche fehlt";
            this._chU6BodyReaktionAufLeiseGeraeuscheFehlt.UseVisualStyleBackColor = true;
            // 
            // _chU6BodyStereotypien
            // 
            this._chU6BodyStereotypien.AutoSize = true;
            this._chU6BodyStereotypien.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U6BodyStereotypien", true));
            this._chU6BodyStereotypien.Location = new System.Drawing.Point(0, 153);
            this._chU6BodyStereotypien.Name = "_chU6BodyStereotypien";
            this._chU6BodyStereotypien.Size = new System.Drawing.Size(85, 17);
            this._chU6BodyStereotypien.TabIndex = 8;
            this._chU6BodyStereotypien.Text = "Stereotypien";
            this._chU6BodyStereotypien.UseVisualStyleBackColor = true;
            // 
            // AErfragteBefundeU6UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU6BodyStereotypien);
            this.Controls.Add(this._chU6BodyReaktionAufLeiseGeraeuscheFehlt);
            this.Controls.Add(this._chU6BodyVerzoegerteSprachentwicklung);
            this.Controls.Add(this._chU6BodyMiktionsstoerungen);
            this.Controls.Add(this._chU6BodyBlickkontaktFehlt);
            this.Controls.Add(this._chU6BodyGehaeufteInfektionen);
            this.Controls.Add(this._chU6BodyAbnormeStuehle);
            this.Controls.Add(this._chU6BodyTrinkenSchluckstoerungen);
            this.Controls.Add(this._chU6BodyKrampfanfaelle);
            this.Name = "AErfragteBefundeU6UC";
            this.Size = new System.Drawing.Size(215, 170);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox _chU6BodyMiktionsstoerungen;
        private System.Windows.Forms.CheckBox _chU6BodyBlickkontaktFehlt;
        private System.Windows.Forms.CheckBox _chU6BodyGehaeufteInfektionen;
        private System.Windows.Forms.CheckBox _chU6BodyAbnormeStuehle;
        private System.Windows.Forms.CheckBox _chU6BodyTrinkenSchluckstoerungen;
        private System.Windows.Forms.CheckBox _chU6BodyKrampfanfaelle;
        private System.Windows.Forms.CheckBox _chU6BodyVerzoegerteSprachentwicklung;
        private System.Windows.Forms.CheckBox _chU6BodyReaktionAufLeiseGeraeuscheFehlt;
        private System.Windows.Forms.CheckBox _chU6BodyStereotypien;
        internal System.Windows.Forms.BindingSource bindingSource1;

    }
}
