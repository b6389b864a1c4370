namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class AErfragteBefundeU9UC
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this._chU9BodyGehaeufteLaengerDauerndeInfektionen = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU9BodyAussprachestoerungen = new System.Windows.Forms.CheckBox();
            this._chU9BodySprachstoerungen = new System.Windows.Forms.CheckBox();
            this._chU9BodyKrampfanfaelle = new System.Windows.Forms.CheckBox();
            this._chU9BodyElternBesorgtUeberEntwicklung = new System.Windows.Forms.CheckBox();
            this._chU9BodySprachverstaendnis = new System.Windows.Forms.CheckBox();
            this._chU9BodyVerhaltensauffaelligkeiten = new System.Windows.Forms.CheckBox();
            this._chU9BodyUngeschicklichkeit = new System.Windows.Forms.CheckBox();
            this._chU9BodyAtemnotInRuheBelastung = new System.Windows.Forms.CheckBox();
            this._chU9BodyMalt = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU9BodyGehaeufteLaengerDauerndeInfektionen
            // 
            this._chU9BodyGehaeufteLaengerDauerndeInfektionen.AutoSize = true;
            this._chU9BodyGehaeufteLaengerDauerndeInfektionen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyGehaeufteLaengerDauerndeInfektionen", true));
            this._chU9BodyGehaeufteLaengerDauerndeInfektionen.Location = new System.Drawing.Point(0, 50);
            this._chU9BodyGehaeufteLaengerDauerndeInfektionen.Name = "_chU9BodyGehaeufteLaengerDauerndeInfektionen";
            this._chU9BodyGehaeufteLaengerDauerndeInfektionen.Size = new System.Drawing.Size(201, 17);
            this._chU9BodyGehaeufteLaengerDauerndeInfektionen.TabIndex = 3;
            this._chU9BodyGehaeufteLaengerDauerndeInfektionen.Text = "gehäufte längerdauernde Infektionen";
            this._chU9BodyGehaeufteLaengerDauerndeInfektionen.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U9BO);
            // 
            // _chU9BodyAussprachestoerungen
            // 
            this._chU9BodyAussprachestoerungen.AutoSize = true;
            this._chU9BodyAussprachestoerungen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyAussprachestoerungen", true));
            this._chU9BodyAussprachestoerungen.Location = new System.Drawing.Point(0, 84);
            this._chU9BodyAussprachestoerungen.Name = "_chU9BodyAussprachestoerungen";
            this._chU9BodyAussprachestoerungen.Size = new System.Drawing.Size(129, 17);
            this._chU9BodyAussprachestoerungen.TabIndex = 5;
            this._chU9BodyAussprachestoerungen.Text = "Aussprachestörungen";
            this._chU9BodyAussprachestoerungen.UseVisualStyleBackColor = true;
            // 
            // _chU9BodySprachstoerungen
            // 
            this._chU9BodySprachstoerungen.AutoSize = true;
            this._chU9BodySprachstoerungen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodySprachstoerungen", true));
            this._chU9BodySprachstoerungen.Location = new System.Drawing.Point(0, 67);
            this._chU9BodySprachstoerungen.Name = "_chU9BodySprachstoerungen";
            this._chU9BodySprachstoerungen.Size = new System.Drawing.Size(107, 17);
            this._chU9BodySprachstoerungen.TabIndex = 4;
            this._chU9BodySprachstoerungen.Text = "Sprachstörungen";
            this._chU9BodySprachstoerungen.UseVisualStyleBackColor = true;
            // 
            // _chU9BodyKrampfanfaelle
            // 
            this._chU9BodyKrampfanfaelle.AutoSize = true;
            this._chU9BodyKrampfanfaelle.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyKrampfanfaelle", true));
            this._chU9BodyKrampfanfaelle.Location = new System.Drawing.Point(0, 33);
            this._chU9BodyKrampfanfaelle.Name = "_chU9BodyKrampfanfaelle";
            this._chU9BodyKrampfanfaelle.Size = new System.Drawing.Size(169, 17);
            this._chU9BodyKrampfanfaelle.TabIndex = 1;
            this._chU9BodyKrampfanfaelle.Text = "Krampfanfälle (Fieberkrämpfe!)";
            this._chU9BodyKrampfanfaelle.UseVisualStyleBackColor = true;
            // 
            // _chU9BodyElternBesorgtUeberEntwicklung
            // 
            this._chU9BodyElternBesorgtUeberEntwicklung.AutoSize = true;
            this._chU9BodyElternBesorgtUeberEntwicklung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyElternBesorgtUeberEntwicklung", true));
            this._chU9BodyElternBesorgtUeberEntwicklung.Location = new System.Drawing.Point(0, 0);
            this._chU9BodyElternBesorgtUeberEntwicklung.Name = "_chU9BodyElternBesorgtUeberEntwicklung";
            this._chU9BodyElternBesorgtUeberEntwicklung.Size = new System.Drawing.Size(179, 30);
            this._chU9BodyElternBesorgtUeberEntwicklung.TabIndex = 0;
            this._chU9BodyElternBesorgtUeberEntwicklung.Text = "Eltern besorgt über Entwicklung \r\ndes Kindes";
            this._chU9BodyElternBesorgtUeberEntwicklung.UseVisualStyleBackColor = true;
            // 
            // _chU9BodySprachverstaendnis
            // 
            this._chU9BodySprachverstaendnis.AutoSize = true;
            this._chU9BodySprachverstaendnis.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodySprachverstaendnis", true));
            this._chU9BodySprachverstaendnis.Location = new System.Drawing.Point(0, 101);
            this._chU9BodySprachverstaendnis.Name = "_chU9BodySprachverstaendnis";
            this._chU9BodySprachverstaendnis.Size = new System.Drawing.Size(114, 17);
            this._chU9BodySprachverstaendnis.TabIndex = 6;
            this._chU9BodySprachverstaendnis.Text = "Sprachverständnis";
            this._chU9BodySprachverstaendnis.UseVisualStyleBackColor = true;
            // 
            // _chU9BodyVerhaltensauffaelligkeiten
            // 
            this._chU9BodyVerhaltensauffaelligkeiten.AutoSize = true;
            this._chU9BodyVerhaltensauffaelligkeiten.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyVerhaltensauffaelligkeiten", true));
            this._chU9BodyVerhaltensauffaelligkeiten.Location = new System.Drawing.Point(0, 118);
            this._chU9BodyVerhaltensauffaelligkeiten.Name = "_chU9BodyVerhaltensauffaelligkeiten";
            this._chU9BodyVerhaltensauffaelligkeiten.Size = new System.Drawing.Size(141, 17);
            this._chU9BodyVerhaltensauffaelligkeiten.TabIndex = 7;
            this._chU9BodyVerhaltensauffaelligkeiten.Text = "Verhaltensauffälligkeiten";
            this._chU9BodyVerhaltensauffaelligkeiten.UseVisualStyleBackColor = true;
            // 
            // _chU9BodyUngeschicklichkeit
            // 
            this._chU9BodyUngeschicklichkeit.AutoSize = true;
            this._chU9BodyUngeschicklichkeit.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyUngeschicklichkeit", true));
            this._chU9BodyUngeschicklichkeit.Location = new System.Drawing.Point(0, 135);
            this._chU9BodyUngeschicklichkeit.Name = "_chU9BodyUngeschicklichkeit";
            this._chU9BodyUngeschicklichkeit.Size = new System.Drawing.Size(215, 17);
            this._chU9BodyUngeschicklichkeit.TabIndex = 8;
            this._chU9BodyUngeschicklichkeit.Text = "auffällige motorische Ungeschicklichkeit";
            this._chU9BodyUngeschicklichkeit.UseVisualStyleBackColor = true;
            // 
            // _chU9BodyAtemnotInRuheBelastung
            // 
            this._chU9BodyAtemnotInRuheBelastung.AutoSize = true;
            this._chU9BodyAtemnotInRuheBelastung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyAtemnotInRuheBelastung", true));
            this._chU9BodyAtemnotInRuheBelastung.Location = new System.Drawing.Point(0, 169);
            this._chU9BodyAtemnotInRuheBelastung.Name = "_chU9BodyAtemnotInRuheBelastung";
            this._chU9BodyAtemnotInRuheBelastung.Size = new System.Drawing.Size(219, 17);
            this._chU9BodyAtemnotInRuheBelastung.TabIndex = 10;
            this._chU9BodyAtemnotInRuheBelastung.Text = "Atemnot in Ruhe und/oder bei Belastung";
            this._chU9BodyAtemnotInRuheBelastung.UseVisualStyleBackColor = true;
            // 
            // _chU9BodyMalt
            // 
            this._chU9BodyMalt.AutoSize = true;
            this._chU9BodyMalt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyMalt", true));
            this._chU9BodyMalt.Location = new System.Drawing.Point(0, 152);
            this._chU9BodyMalt.Name = "_chU9BodyMalt";
            this._chU9BodyMalt.Size = new System.Drawing.Size(167, 17);
            this._chU9BodyMalt.TabIndex = 9;
            this._chU9BodyMalt.Text = "malt/bastelt nicht oder ungern";
            this._chU9BodyMalt.UseVisualStyleBackColor = true;
            // 
            // AErfragteBefundeU9UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU9BodyAtemnotInRuheBelastung);
            this.Controls.Add(this._chU9BodyMalt);
            this.Controls.Add(this._chU9BodyUngeschicklichkeit);
            this.Controls.Add(this._chU9BodyVerhaltensauffaelligkeiten);
            this.Controls.Add(this._chU9BodySprachverstaendnis);
            this.Controls.Add(this._chU9BodyGehaeufteLaengerDauerndeInfektionen);
            this.Controls.Add(this._chU9BodyAussprachestoerungen);
            this.Controls.Add(this._chU9BodySprachstoerungen);
            this.Controls.Add(this._chU9BodyKrampfanfaelle);
            this.Controls.Add(this._chU9BodyElternBesorgtUeberEntwicklung);
            this.Name = "AErfragteBefundeU9UC";
            this.Size = new System.Drawing.Size(215, 191);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.CheckBox _chU9BodyGehaeufteLaengerDauerndeInfektionen;
        private System.Windows.Forms.CheckBox _chU9BodyAussprachestoerungen;
        private System.Windows.Forms.CheckBox _chU9BodySprachstoerungen;
        private System.Windows.Forms.CheckBox _chU9BodyKrampfanfaelle;
        private System.Windows.Forms.CheckBox _chU9BodyElternBesorgtUeberEntwicklung;
        private System.Windows.Forms.CheckBox _chU9BodySprachverstaendnis;
        private System.Windows.Forms.CheckBox _chU9BodyVerhaltensauffaelligkeiten;
        private System.Windows.Forms.CheckBox _chU9BodyUngeschicklichkeit;
        private System.Windows.Forms.CheckBox _chU9BodyAtemnotInRuheBelastung;
        private System.Windows.Forms.CheckBox _chU9BodyMalt;
        internal System.Windows.Forms.BindingSource bindingSource1;

    }
}
