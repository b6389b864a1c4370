using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public class AErfragteBefundeU7UC : Mutterpass.UI.ErrorProviderControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CheckBox _chU7BodyErsteSchritteNach15Lebensmonat;
        private CheckBox _chU7BodyVerhaltensauffaelligkeiten;
        private CheckBox _chU7BodySprachverstaendnisFehlt;
        private CheckBox _chU7BodyMiktionsstoerungen;
        private CheckBox _chU7BodyAltersgemaesseSpracheFehlt;
        private CheckBox _chU7BodyGehaeufteInfektionen;
        private CheckBox _chU7BodyAbnormeStuehle;
        private CheckBox _chU7BodyTrinkenSchluckstoerungen;
        private CheckBox _chU7BodyKrampfanfaelle;
        private CheckBox _chU7BodyTreppensteigen;
        internal System.Windows.Forms.BindingSource bindingSource1;

        public AErfragteBefundeU7UC()
        {
            this.InitializeComponent();
        }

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

        #region Component Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._chU7BodyErsteSchritteNach15Lebensmonat = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU7BodyVerhaltensauffaelligkeiten = new System.Windows.Forms.CheckBox();
            this._chU7BodySprachverstaendnisFehlt = new System.Windows.Forms.CheckBox();
            this._chU7BodyMiktionsstoerungen = new System.Windows.Forms.CheckBox();
            this._chU7BodyAltersgemaesseSpracheFehlt = new System.Windows.Forms.CheckBox();
            this._chU7BodyGehaeufteInfektionen = new System.Windows.Forms.CheckBox();
            this._chU7BodyAbnormeStuehle = new System.Windows.Forms.CheckBox();
            this._chU7BodyTrinkenSchluckstoerungen = new System.Windows.Forms.CheckBox();
            this._chU7BodyKrampfanfaelle = new System.Windows.Forms.CheckBox();
            this._chU7BodyTreppensteigen = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU7BodyErsteSchritteNach15Lebensmonat
            // 
            this._chU7BodyErsteSchritteNach15Lebensmonat.AutoSize = true;
            this._chU7BodyErsteSchritteNach15Lebensmonat.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyErsteSchritteNach15Lebensmonat", true));
            this._chU7BodyErsteSchritteNach15Lebensmonat.Location = new System.Drawing.Point(0, 149);
            this._chU7BodyErsteSchritteNach15Lebensmonat.Name = "_chU7BodyErsteSchritteNach15Lebensmonat";
            this._chU7BodyErsteSchritteNach15Lebensmonat.Size = new System.Drawing.Size(141, 30);
            this._chU7BodyErsteSchritteNach15Lebensmonat.TabIndex = 8;
            this._chU7BodyErsteSchritteNach15Lebensmonat.Text = "erste freie Schritte nach \r\n15. Lebensmonat";
            this._chU7BodyErsteSchritteNach15Lebensmonat.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U7BO);
            // 
            // _chU7BodyVerhaltensauffaelligkeiten
            // 
            this._chU7BodyVerhaltensauffaelligkeiten.AutoSize = true;
            this._chU7BodyVerhaltensauffaelligkeiten.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyVerhaltensauffaelligkeiten", true));
            this._chU7BodyVerhaltensauffaelligkeiten.Location = new System.Drawing.Point(0, 132);
            this._chU7BodyVerhaltensauffaelligkeiten.Name = "_chU7BodyVerhaltensauffaelligkeiten";
            this._chU7BodyVerhaltensauffaelligkeiten.Size = new System.Drawing.Size(141, 17);
            this._chU7BodyVerhaltensauffaelligkeiten.TabIndex = 7;
            this._chU7BodyVerhaltensauffaelligkeiten.Text = "Verhaltensauffälligkeiten";
            this._chU7BodyVerhaltensauffaelligkeiten.UseVisualStyleBackColor = true;
            // 
            // _chU7BodySprachverstaendnisFehlt
            // 
            this._chU7BodySprachverstaendnisFehlt.AutoSize = true;
            this._chU7BodySprachverstaendnisFehlt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodySprachverstaendnisFehlt", true));
            this._chU7BodySprachverstaendnisFehlt.Location = new System.Drawing.Point(0, 115);
            this._chU7BodySprachverstaendnisFehlt.Name = "_chU7BodySprachverstaendnisFehlt";
            this._chU7BodySprachverstaendnisFehlt.Size = new System.Drawing.Size(188, 17);
            this._chU7BodySprachverstaendnisFehlt.TabIndex = 6;
            this._chU7BodySprachverstaendnisFehlt.Text = "altersgem. Sprachverständnis fehlt";
            this._chU7BodySprachverstaendnisFehlt.UseVisualStyleBackColor = true;
            // 
            // _chU7BodyMiktionsstoerungen
            // 
            this._chU7BodyMiktionsstoerungen.AutoSize = true;
            this._chU7BodyMiktionsstoerungen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyMiktionsstoerungen", true));
            this._chU7BodyMiktionsstoerungen.Location = new System.Drawing.Point(0, 64);
            this._chU7BodyMiktionsstoerungen.Name = "_chU7BodyMiktionsstoerungen";
            this._chU7BodyMiktionsstoerungen.Size = new System.Drawing.Size(112, 17);
            this._chU7BodyMiktionsstoerungen.TabIndex = 3;
            this._chU7BodyMiktionsstoerungen.Text = "Miktionsstörungen";
            this._chU7BodyMiktionsstoerungen.UseVisualStyleBackColor = true;
            // 
            // _chU7BodyAltersgemaesseSpracheFehlt
            // 
            this._chU7BodyAltersgemaesseSpracheFehlt.AutoSize = true;
            this._chU7BodyAltersgemaesseSpracheFehlt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyAltersgemaesseSpracheFehlt", true));
            this._chU7BodyAltersgemaesseSpracheFehlt.Location = new System.Drawing.Point(0, 98);
            this._chU7BodyAltersgemaesseSpracheFehlt.Name = "_chU7BodyAltersgemaesseSpracheFehlt";
            this._chU7BodyAltersgemaesseSpracheFehlt.Size = new System.Drawing.Size(140, 17);
            this._chU7BodyAltersgemaesseSpracheFehlt.TabIndex = 5;
            this._chU7BodyAltersgemaesseSpracheFehlt.Text = "altersgem. Sprache fehlt";
            this._chU7BodyAltersgemaesseSpracheFehlt.UseVisualStyleBackColor = true;
            // 
            // _chU7BodyGehaeufteInfektionen
            // 
            this._chU7BodyGehaeufteInfektionen.AutoSize = true;
            this._chU7BodyGehaeufteInfektionen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyGehaeufteInfektionen", true));
            this._chU7BodyGehaeufteInfektionen.Location = new System.Drawing.Point(0, 81);
            this._chU7BodyGehaeufteInfektionen.Name = "_chU7BodyGehaeufteInfektionen";
            this._chU7BodyGehaeufteInfektionen.Size = new System.Drawing.Size(124, 17);
            this._chU7BodyGehaeufteInfektionen.TabIndex = 4;
            this._chU7BodyGehaeufteInfektionen.Text = "gehäufte Infektionen";
            this._chU7BodyGehaeufteInfektionen.UseVisualStyleBackColor = true;
            // 
            // _chU7BodyAbnormeStuehle
            // 
            this._chU7BodyAbnormeStuehle.AutoSize = true;
            this._chU7BodyAbnormeStuehle.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyAbnormeStuehle", true));
            this._chU7BodyAbnormeStuehle.Location = new System.Drawing.Point(0, 47);
            this._chU7BodyAbnormeStuehle.Name = "_chU7BodyAbnormeStuehle";
            this._chU7BodyAbnormeStuehle.Size = new System.Drawing.Size(100, 17);
            this._chU7BodyAbnormeStuehle.TabIndex = 2;
            this._chU7BodyAbnormeStuehle.Text = "abnorme Stühle";
            this._chU7BodyAbnormeStuehle.UseVisualStyleBackColor = true;
            // 
            // _chU7BodyTrinkenSchluckstoerungen
            // 
            this._chU7BodyTrinkenSchluckstoerungen.AutoSize = true;
            this._chU7BodyTrinkenSchluckstoerungen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyTrinkenSchluckstoerungen", true));
            this._chU7BodyTrinkenSchluckstoerungen.Location = new System.Drawing.Point(0, 17);
            this._chU7BodyTrinkenSchluckstoerungen.Name = "_chU7BodyTrinkenSchluckstoerungen";
            this._chU7BodyTrinkenSchluckstoerungen.Size = new System.Drawing.Size(194, 30);
            this._chU7BodyTrinkenSchluckstoerungen.TabIndex = 1;
            this._chU7BodyTrinkenSchluckstoerungen.Text = "Schwierigkeiten beim Trinken und \r\nFüttern, Erbrechen, Schluckstörung";
            this._chU7BodyTrinkenSchluckstoerungen.UseVisualStyleBackColor = true;
            // 
            // _chU7BodyKrampfanfaelle
            // 
            this._chU7BodyKrampfanfaelle.AutoSize = true;
            this._chU7BodyKrampfanfaelle.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyKrampfanfaelle", true));
            this._chU7BodyKrampfanfaelle.Location = new System.Drawing.Point(0, 0);
            this._chU7BodyKrampfanfaelle.Name = "_chU7BodyKrampfanfaelle";
            this._chU7BodyKrampfanfaelle.Size = new System.Drawing.Size(90, 17);
            this._chU7BodyKrampfanfaelle.TabIndex = 0;
            this._chU7BodyKrampfanfaelle.Text = "Krampfanfälle";
            this._chU7BodyKrampfanfaelle.UseVisualStyleBackColor = true;
            // 
            // _chU7BodyTreppensteigen
            // 
            this._chU7BodyTreppensteigen.AutoSize = true;
            this._chU7BodyTreppensteigen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyTreppensteigen", true));
            this._chU7BodyTreppensteigen.Location = new System.Drawing.Point(0, 178);
            this._chU7BodyTreppensteigen.Name = "_chU7BodyTreppensteigen";
            this._chU7BodyTreppensteigen.Size = new System.Drawing.Size(180, 30);
            this._chU7BodyTreppensteigen.TabIndex = 9;
            this._chU7BodyTreppensteigen.Text = "Treppensteigen\r\n mit Festhalten am Geländer fehlt";
            this._chU7BodyTreppensteigen.UseVisualStyleBackColor = true;
            // 
            // AErfragteBefundeU7UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU7BodyTreppensteigen);
            this.Controls.Add(this._chU7BodyErsteSchritteNach15Lebensmonat);
            this.Controls.Add(this._chU7BodyVerhaltensauffaelligkeiten);
            this.Controls.Add(this._chU7BodySprachverstaendnisFehlt);
            this.Controls.Add(this._chU7BodyMiktionsstoerungen);
            this.Controls.Add(this._chU7BodyAltersgemaesseSpracheFehlt);
            this.Controls.Add(this._chU7BodyGehaeufteInfektionen);
            this.Controls.Add(this._chU7BodyAbnormeStuehle);
            this.Controls.Add(this._chU7BodyTrinkenSchluckstoerungen);
            this.Controls.Add(this._chU7BodyKrampfanfaelle);
            this.Name = "AErfragteBefundeU7UC";
            this.Size = new System.Drawing.Size(215, 209);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
