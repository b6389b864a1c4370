namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class CErgaenzendeAngabenU8UC
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.CheckBox _U8BodyFluoridprophylnichtfortgefuehrt;
        private System.Windows.Forms.RichTextBox _tbU8BodyKommentarZuFrueherkennung;
        private System.Windows.Forms.CheckBox chkBErgaenzendeAngabenErkrankungU8;
        private System.Windows.Forms.RichTextBox _tbU8BodyKommentarZuElternUnzufrieden;
        private System.Windows.Forms.CheckBox _chU8BodyElternUnzufrieden;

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
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._U8BodyFluoridprophylnichtfortgefuehrt = new System.Windows.Forms.CheckBox();
            this._tbU8BodyKommentarZuFrueherkennung = new System.Windows.Forms.RichTextBox();
            this.chkBErgaenzendeAngabenErkrankungU8 = new System.Windows.Forms.CheckBox();
            this._tbU8BodyKommentarZuElternUnzufrieden = new System.Windows.Forms.RichTextBox();
            this._chU8BodyElternUnzufrieden = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U8BO);
            // 
            // _U8BodyFluoridprophylnichtfortgefuehrt
            // 
            this._U8BodyFluoridprophylnichtfortgefuehrt.AutoSize = true;
            this._U8BodyFluoridprophylnichtfortgefuehrt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyFluoridprophylNichtFortgefuehrt", true));
            this._U8BodyFluoridprophylnichtfortgefuehrt.Location = new System.Drawing.Point(0, 0);
            this._U8BodyFluoridprophylnichtfortgefuehrt.Name = "_U8BodyFluoridprophylnichtfortgefuehrt";
            this._U8BodyFluoridprophylnichtfortgefuehrt.Size = new System.Drawing.Size(171, 17);
            this._U8BodyFluoridprophylnichtfortgefuehrt.TabIndex = 0;
            this._U8BodyFluoridprophylnichtfortgefuehrt.Text = "Fluoridprophyl. nicht fortgeführt";
            this._U8BodyFluoridprophylnichtfortgefuehrt.UseVisualStyleBackColor = true;
            // 
            // _tbU8BodyKommentarZuFrueherkennung
            // 
            this._tbU8BodyKommentarZuFrueherkennung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U8BodyKommentarZuFrueherkennung", true));
            this._tbU8BodyKommentarZuFrueherkennung.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU8BodyKommentarZuFrueherkennung.Location = new System.Drawing.Point(13, 153);
            this._tbU8BodyKommentarZuFrueherkennung.MaxLength = 60;
            this._tbU8BodyKommentarZuFrueherkennung.Name = "_tbU8BodyKommentarZuFrueherkennung";
            this._tbU8BodyKommentarZuFrueherkennung.Size = new System.Drawing.Size(190, 60);
            this._tbU8BodyKommentarZuFrueherkennung.TabIndex = 4;
            this._tbU8BodyKommentarZuFrueherkennung.Text = "";
            // 
            // chkBErgaenzendeAngabenErkrankungU8
            // 
            this.chkBErgaenzendeAngabenErkrankungU8.AutoSize = true;
            this.chkBErgaenzendeAngabenErkrankungU8.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyFrueherkennungsuntersuchung", true));
            this.chkBErgaenzendeAngabenErkrankungU8.Location = new System.Drawing.Point(0, 109);
            this.chkBErgaenzendeAngabenErkrankungU8.Name = "chkBErgaenzendeAngabenErkrankungU8";
            this.chkBErgaenzendeAngabenErkrankungU8.Size = new System.Drawing.Size(221, 43);
            this.chkBErgaenzendeAngabenErkrankungU8.TabIndex = 3;
            this.chkBErgaenzendeAngabenErkrankungU8.Text = "seit letzter Früherkennungsuntersuchung \r\nentwicklungsgefährdende Erkrankung \r\noder" +
    " Operation, welche:";
            this.chkBErgaenzendeAngabenErkrankungU8.UseVisualStyleBackColor = true;
            this.chkBErgaenzendeAngabenErkrankungU8.CheckedChanged += new System.EventHandler(this.chkBErgaenzendeAngabenErkrankungU8_CheckedChanged);
            // 
            // _tbU8BodyKommentarZuElternUnzufrieden
            // 
            this._tbU8BodyKommentarZuElternUnzufrieden.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U8BodyKommentarZuElternUnzufrieden", true));
            this._tbU8BodyKommentarZuElternUnzufrieden.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU8BodyKommentarZuElternUnzufrieden.Location = new System.Drawing.Point(13, 48);
            this._tbU8BodyKommentarZuElternUnzufrieden.MaxLength = 60;
            this._tbU8BodyKommentarZuElternUnzufrieden.Name = "_tbU8BodyKommentarZuElternUnzufrieden";
            this._tbU8BodyKommentarZuElternUnzufrieden.Size = new System.Drawing.Size(190, 60);
            this._tbU8BodyKommentarZuElternUnzufrieden.TabIndex = 2;
            this._tbU8BodyKommentarZuElternUnzufrieden.Text = "";
            // 
            // _chU8BodyElternUnzufrieden
            // 
            this._chU8BodyElternUnzufrieden.AutoSize = true;
            this._chU8BodyElternUnzufrieden.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyElternUnzufrieden", true));
            this._chU8BodyElternUnzufrieden.Location = new System.Drawing.Point(0, 19);
            this._chU8BodyElternUnzufrieden.Name = "_chU8BodyElternUnzufrieden";
            this._chU8BodyElternUnzufrieden.Size = new System.Drawing.Size(212, 30);
            this._chU8BodyElternUnzufrieden.TabIndex = 1;
            this._chU8BodyElternUnzufrieden.Text = "Eltern unzufrieden mit Entwicklung und \r\nVerhalten des Kindes, weil:";
            this._chU8BodyElternUnzufrieden.UseVisualStyleBackColor = true;
            this._chU8BodyElternUnzufrieden.CheckedChanged += new System.EventHandler(this._chU8BodyElternUnzufrieden_CheckedChanged);
            // 
            // CErgaenzendeAngabenU8UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tbU8BodyKommentarZuElternUnzufrieden);
            this.Controls.Add(this._chU8BodyElternUnzufrieden);
            this.Controls.Add(this._tbU8BodyKommentarZuFrueherkennung);
            this.Controls.Add(this.chkBErgaenzendeAngabenErkrankungU8);
            this.Controls.Add(this._U8BodyFluoridprophylnichtfortgefuehrt);
            this.Name = "CErgaenzendeAngabenU8UC";
            this.Size = new System.Drawing.Size(218, 218);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
