namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class AErfragteBefundeU8UC
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._chU8BodyGehaeufteInfektionen = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU8BodyAussprachestoerungen = new System.Windows.Forms.CheckBox();
            this._chU8BodyAltersgemaesseSpracheFehlt = new System.Windows.Forms.CheckBox();
            this._chU8BodyMiktionsstoerungen = new System.Windows.Forms.CheckBox();
            this._chU8BodyKrampfanfaelle = new System.Windows.Forms.CheckBox();
            this._chU8BodyVerhaltensauffaelligkeiten = new System.Windows.Forms.CheckBox();
            this._chU8BodyUngeschicklichkeit = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU8BodyGehaeufteInfektionen
            // 
            this._chU8BodyGehaeufteInfektionen.AutoSize = true;
            this._chU8BodyGehaeufteInfektionen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyGehaeufteInfektionen", true));
            this._chU8BodyGehaeufteInfektionen.Location = new System.Drawing.Point(0, 33);
            this._chU8BodyGehaeufteInfektionen.Name = "_chU8BodyGehaeufteInfektionen";
            this._chU8BodyGehaeufteInfektionen.Size = new System.Drawing.Size(124, 17);
            this._chU8BodyGehaeufteInfektionen.TabIndex = 2;
            this._chU8BodyGehaeufteInfektionen.Text = "gehäufte Infektionen";
            this._chU8BodyGehaeufteInfektionen.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U8BO);
            // 
            // _chU8BodyAussprachestoerungen
            // 
            this._chU8BodyAussprachestoerungen.AutoSize = true;
            this._chU8BodyAussprachestoerungen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyAussprachestoerungen", true));
            this._chU8BodyAussprachestoerungen.Location = new System.Drawing.Point(0, 67);
            this._chU8BodyAussprachestoerungen.Name = "_chU8BodyAussprachestoerungen";
            this._chU8BodyAussprachestoerungen.Size = new System.Drawing.Size(129, 17);
            this._chU8BodyAussprachestoerungen.TabIndex = 4;
            this._chU8BodyAussprachestoerungen.Text = "Aussprachestörungen";
            this._chU8BodyAussprachestoerungen.UseVisualStyleBackColor = true;
            // 
            // _chU8BodyAltersgemaesseSpracheFehlt
            // 
            this._chU8BodyAltersgemaesseSpracheFehlt.AutoSize = true;
            this._chU8BodyAltersgemaesseSpracheFehlt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyAltersgemaesseSpracheFehlt", true));
            this._chU8BodyAltersgemaesseSpracheFehlt.Location = new System.Drawing.Point(0, 50);
            this._chU8BodyAltersgemaesseSpracheFehlt.Name = "_chU8BodyAltersgemaesseSpracheFehlt";
            this._chU8BodyAltersgemaesseSpracheFehlt.Size = new System.Drawing.Size(140, 17);
            this._chU8BodyAltersgemaesseSpracheFehlt.TabIndex = 3;
            this._chU8BodyAltersgemaesseSpracheFehlt.Text = "altersgem. Sprache fehlt";
            this._chU8BodyAltersgemaesseSpracheFehlt.UseVisualStyleBackColor = true;
            // 
            // _chU8BodyMiktionsstoerungen
            // 
            this._chU8BodyMiktionsstoerungen.AutoSize = true;
            this._chU8BodyMiktionsstoerungen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyMiktionsstoerungen", true));
            this._chU8BodyMiktionsstoerungen.Location = new System.Drawing.Point(0, 16);
            this._chU8BodyMiktionsstoerungen.Name = "_chU8BodyMiktionsstoerungen";
            this._chU8BodyMiktionsstoerungen.Size = new System.Drawing.Size(112, 17);
            this._chU8BodyMiktionsstoerungen.TabIndex = 1;
            this._chU8BodyMiktionsstoerungen.Text = "Miktionsstörungen";
            this._chU8BodyMiktionsstoerungen.UseVisualStyleBackColor = true;
            // 
            // _chU8BodyKrampfanfaelle
            // 
            this._chU8BodyKrampfanfaelle.AutoSize = true;
            this._chU8BodyKrampfanfaelle.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyKrampfanfaelle", true));
            this._chU8BodyKrampfanfaelle.Location = new System.Drawing.Point(0, 0);
            this._chU8BodyKrampfanfaelle.Name = "_chU8BodyKrampfanfaelle";
            this._chU8BodyKrampfanfaelle.Size = new System.Drawing.Size(90, 17);
            this._chU8BodyKrampfanfaelle.TabIndex = 0;
            this._chU8BodyKrampfanfaelle.Text = "Krampfanfälle";
            this._chU8BodyKrampfanfaelle.UseVisualStyleBackColor = true;
            // 
            // _chU8BodyVerhaltensauffaelligkeiten
            // 
            this._chU8BodyVerhaltensauffaelligkeiten.AutoSize = true;
            this._chU8BodyVerhaltensauffaelligkeiten.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyVerhaltensauffaelligkeiten", true));
            this._chU8BodyVerhaltensauffaelligkeiten.Location = new System.Drawing.Point(0, 84);
            this._chU8BodyVerhaltensauffaelligkeiten.Name = "_chU8BodyVerhaltensauffaelligkeiten";
            this._chU8BodyVerhaltensauffaelligkeiten.Size = new System.Drawing.Size(141, 17);
            this._chU8BodyVerhaltensauffaelligkeiten.TabIndex = 5;
            this._chU8BodyVerhaltensauffaelligkeiten.Text = "Verhaltensauffälligkeiten";
            this._chU8BodyVerhaltensauffaelligkeiten.UseVisualStyleBackColor = true;
            // 
            // _chU8BodyUngeschicklichkeit
            // 
            this._chU8BodyUngeschicklichkeit.AutoSize = true;
            this._chU8BodyUngeschicklichkeit.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyUngeschicklichkeit", true));
            this._chU8BodyUngeschicklichkeit.Location = new System.Drawing.Point(0, 101);
            this._chU8BodyUngeschicklichkeit.Name = "_chU8BodyUngeschicklichkeit";
            this._chU8BodyUngeschicklichkeit.Size = new System.Drawing.Size(215, 17);
            this._chU8BodyUngeschicklichkeit.TabIndex = 6;
            this._chU8BodyUngeschicklichkeit.Text = "auffällige motorische Ungeschicklichkeit";
            this._chU8BodyUngeschicklichkeit.UseVisualStyleBackColor = true;
            // 
            // AErfragteBefundeU8UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU8BodyUngeschicklichkeit);
            this.Controls.Add(this._chU8BodyVerhaltensauffaelligkeiten);
            this.Controls.Add(this._chU8BodyGehaeufteInfektionen);
            this.Controls.Add(this._chU8BodyAussprachestoerungen);
            this.Controls.Add(this._chU8BodyAltersgemaesseSpracheFehlt);
            this.Controls.Add(this._chU8BodyMiktionsstoerungen);
            this.Controls.Add(this._chU8BodyKrampfanfaelle);
            this.Name = "AErfragteBefundeU8UC";
            this.Size = new System.Drawing.Size(215, 119);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox _chU8BodyGehaeufteInfektionen;
        private System.Windows.Forms.CheckBox _chU8BodyAussprachestoerungen;
        private System.Windows.Forms.CheckBox _chU8BodyAltersgemaesseSpracheFehlt;
        private System.Windows.Forms.CheckBox _chU8BodyMiktionsstoerungen;
        private System.Windows.Forms.CheckBox _chU8BodyKrampfanfaelle;
        private System.Windows.Forms.CheckBox _chU8BodyVerhaltensauffaelligkeiten;
        private System.Windows.Forms.CheckBox _chU8BodyUngeschicklichkeit;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}
