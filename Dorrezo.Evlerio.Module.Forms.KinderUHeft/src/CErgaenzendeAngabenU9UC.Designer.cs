namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class CErgaenzendeAngabenU9UC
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
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU9BodyFluoridprophylNichtFortgefuehrt = new System.Windows.Forms.CheckBox();
            this._tbU9BodyKommentarZuFrueherkennung = new System.Windows.Forms.RichTextBox();
            this._chU9BodyFrueherkennungsuntersuchung = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U9BO);
            // 
            // _chU9BodyFluoridprophylNichtFortgefuehrt
            // 
            this._chU9BodyFluoridprophylNichtFortgefuehrt.AutoSize = true;
            this._chU9BodyFluoridprophylNichtFortgefuehrt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyFluoridprophylNichtFortgefuehrt", true));
            this._chU9BodyFluoridprophylNichtFortgefuehrt.Location = new System.Drawing.Point(0, 0);
            this._chU9BodyFluoridprophylNichtFortgefuehrt.Name = "_chU9BodyFluoridprophylNichtFortgefuehrt";
            this._chU9BodyFluoridprophylNichtFortgefuehrt.Size = new System.Drawing.Size(171, 17);
            this._chU9BodyFluoridprophylNichtFortgefuehrt.TabIndex = 0;
            this._chU9BodyFluoridprophylNichtFortgefuehrt.Text = "Fluoridprophyl. nicht fortgeführt";
            this._chU9BodyFluoridprophylNichtFortgefuehrt.UseVisualStyleBackColor = true;
            // 
            // _tbU9BodyKommentarZuFrueherkennung
            // 
            this._tbU9BodyKommentarZuFrueherkennung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U9BodyKommentarZuFrueherkennung", true));
            this._tbU9BodyKommentarZuFrueherkennung.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU9BodyKommentarZuFrueherkennung.Location = new System.Drawing.Point(13, 63);
            this._tbU9BodyKommentarZuFrueherkennung.MaxLength = 60;
            this._tbU9BodyKommentarZuFrueherkennung.Name = "_tbU9BodyKommentarZuFrueherkennung";
            this._tbU9BodyKommentarZuFrueherkennung.Size = new System.Drawing.Size(190, 60);
            this._tbU9BodyKommentarZuFrueherkennung.TabIndex = 2;
            this._tbU9BodyKommentarZuFrueherkennung.Text = "";
            // 
            // _chU9BodyFrueherkennungsuntersuchung
            // 
            this._chU9BodyFrueherkennungsuntersuchung.AutoSize = true;
            this._chU9BodyFrueherkennungsuntersuchung.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource1, "U9BodyFrueherkennungsuntersuchung", true));
            this._chU9BodyFrueherkennungsuntersuchung.Location = new System.Drawing.Point(0, 19);
            this._chU9BodyFrueherkennungsuntersuchung.Name = "_chU9BodyFrueherkennungsuntersuchung";
            this._chU9BodyFrueherkennungsuntersuchung.Size = new System.Drawing.Size(221, 43);
            this._chU9BodyFrueherkennungsuntersuchung.TabIndex = 1;
            this._chU9BodyFrueherkennungsuntersuchung.Text = "seit letzter Früherkennungsuntersuchung \r\nentwicklungsgefährdende Erkrankung \r\noder" +
    " Operation, welche:";
            this._chU9BodyFrueherkennungsuntersuchung.UseVisualStyleBackColor = true;
            this._chU9BodyFrueherkennungsuntersuchung.CheckedChanged += new System.EventHandler(this._chU9BodyFrueherkennungsuntersuchung_CheckedChanged);
            // 
            // CErgaenzendeAngabenU9UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tbU9BodyKommentarZuFrueherkennung);
            this.Controls.Add(this._chU9BodyFrueherkennungsuntersuchung);
            this.Controls.Add(this._chU9BodyFluoridprophylNichtFortgefuehrt);
            this.Name = "CErgaenzendeAngabenU9UC";
            this.Size = new System.Drawing.Size(218, 132);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox _chU9BodyFluoridprophylNichtFortgefuehrt;
        private System.Windows.Forms.RichTextBox _tbU9BodyKommentarZuFrueherkennung;
        private System.Windows.Forms.CheckBox _chU9BodyFrueherkennungsuntersuchung;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}
