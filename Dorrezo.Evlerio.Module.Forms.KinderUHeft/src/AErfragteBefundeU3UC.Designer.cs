using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class AErfragteBefundeU3UC
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._chU3BodyKrampfanfaelle = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU3BodyTrinkenSchluckstoerungen = new System.Windows.Forms.CheckBox();
            this._chU3BodyAbnormeStuehle = new System.Windows.Forms.CheckBox();
            this._chU3BodySchreitSchrillOderKraftlos = new System.Windows.Forms.CheckBox();
            this._chU3BodyReaktionAufLauteGeraeuscheFehlt = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU3BodyKrampfanfaelle
            // 
            this._chU3BodyKrampfanfaelle.AutoSize = true;
            this._chU3BodyKrampfanfaelle.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyKrampfanfaelle", true));
            this._chU3BodyKrampfanfaelle.Location = new System.Drawing.Point(0, 0);
            this._chU3BodyKrampfanfaelle.Name = "_chU3BodyKrampfanfaelle";
            this._chU3BodyKrampfanfaelle.Size = new System.Drawing.Size(90, 17);
            this._chU3BodyKrampfanfaelle.TabIndex = 0;
            this._chU3BodyKrampfanfaelle.Text = "Krampfanfälle";
            this._chU3BodyKrampfanfaelle.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U3BO);
            // 
            // _chU3BodyTrinkenSchluckstoerungen
            // 
            this._chU3BodyTrinkenSchluckstoerungen.AutoSize = true;
            this._chU3BodyTrinkenSchluckstoerungen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyTrinkenSchluckstoerungen", true));
            this._chU3BodyTrinkenSchluckstoerungen.Location = new System.Drawing.Point(0, 17);
            this._chU3BodyTrinkenSchluckstoerungen.Name = "_chU3BodyTrinkenSchluckstoerungen";
            this._chU3BodyTrinkenSchluckstoerungen.Size = new System.Drawing.Size(171, 30);
            this._chU3BodyTrinkenSchluckstoerungen.TabIndex = 1;
            this._chU3BodyTrinkenSchluckstoerungen.Text = "Schwierigkeiten beim Trinken, \r\nSchluckstörungen";
            this._chU3BodyTrinkenSchluckstoerungen.UseVisualStyleBackColor = true;
            // 
            // _chU3BodyAbnormeStuehle
            // 
            this._chU3BodyAbnormeStuehle.AutoSize = true;
            this._chU3BodyAbnormeStuehle.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyAbnormeStuehle", true));
            this._chU3BodyAbnormeStuehle.Location = new System.Drawing.Point(0, 48);
            this._chU3BodyAbnormeStuehle.Name = "_chU3BodyAbnormeStuehle";
            this._chU3BodyAbnormeStuehle.Size = new System.Drawing.Size(100, 17);
            this._chU3BodyAbnormeStuehle.TabIndex = 2;
            this._chU3BodyAbnormeStuehle.Text = "abnorme Stühle";
            this._chU3BodyAbnormeStuehle.UseVisualStyleBackColor = true;
            // 
            // _chU3BodySchreitSchrillOderKraftlos
            // 
            this._chU3BodySchreitSchrillOderKraftlos.AutoSize = true;
            this._chU3BodySchreitSchrillOderKraftlos.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodySchreitSchrillOderKraftlos", true));
            this._chU3BodySchreitSchrillOderKraftlos.Location = new System.Drawing.Point(0, 65);
            this._chU3BodySchreitSchrillOderKraftlos.Name = "_chU3BodySchreitSchrillOderKraftlos";
            this._chU3BodySchreitSchrillOderKraftlos.Size = new System.Drawing.Size(147, 17);
            this._chU3BodySchreitSchrillOderKraftlos.TabIndex = 3;
            this._chU3BodySchreitSchrillOderKraftlos.Text = "schreit schrill oder kraftlos";
            this._chU3BodySchreitSchrillOderKraftlos.UseVisualStyleBackColor = true;
            // 
            // _chU3BodyReaktionAufLauteGeraeuscheFehlt
            // 
            this._chU3BodyReaktionAufLauteGeraeuscheFehlt.AutoSize = true;
            this._chU3BodyReaktionAufLauteGeraeuscheFehlt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyReaktionAufLauteGeraeuscheFehlt", true));
            this._chU3BodyReaktionAufLauteGeraeuscheFehlt.Location = new System.Drawing.Point(0, 82);
            this._chU3BodyReaktionAufLauteGeraeuscheFehlt.Name = "_chU3BodyReaktionAufLauteGeraeuscheFehlt";
            this._chU3BodyReaktionAufLauteGeraeuscheFehlt.Size = new System.Drawing.Size(191, 17);
            this._chU3BodyReaktionAufLauteGeraeuscheFehlt.TabIndex = 4;
            this._chU3BodyReaktionAufLauteGeraeuscheFehlt.Text = "Reaktion auf laute Geräusche fehlt";
            this._chU3BodyReaktionAufLauteGeraeuscheFehlt.UseVisualStyleBackColor = true;
            // 
            // AErfragteBefundeU3UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU3BodyReaktionAufLauteGeraeuscheFehlt);
            this.Controls.Add(this._chU3BodySchreitSchrillOderKraftlos);
            this.Controls.Add(this._chU3BodyAbnormeStuehle);
            this.Controls.Add(this._chU3BodyTrinkenSchluckstoerungen);
            this.Controls.Add(this._chU3BodyKrampfanfaelle);
            this.Name = "AErfragteBefundeU3UC";
            this.Size = new System.Drawing.Size(215, 104);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox _chU3BodyKrampfanfaelle;
        private System.Windows.Forms.CheckBox _chU3BodyTrinkenSchluckstoerungen;
        private System.Windows.Forms.CheckBox _chU3BodyAbnormeStuehle;
        private System.Windows.Forms.CheckBox _chU3BodySchreitSchrillOderKraftlos;
        private System.Windows.Forms.CheckBox _chU3BodyReaktionAufLauteGeraeuscheFehlt;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}
