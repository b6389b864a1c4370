namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class CErgaenzendeAngabenU7
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._tbU7BodyKommentarZuFrueherkennung = new System.Windows.Forms.RichTextBox();
            this._chU7BodyFrueherkennungsuntersuchung = new System.Windows.Forms.CheckBox();
            this._tbU7BodyKommentarZuElternUnzufrieden = new System.Windows.Forms.RichTextBox();
            this._chU7BodyElternUnzufrieden = new System.Windows.Forms.CheckBox();
            this._chU7BodyFluoridprophylNichtFortgefuehrt = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U7BO);
            // 
            // _tbU7BodyKommentarZuFrueherkennung
            // 
            this._tbU7BodyKommentarZuFrueherkennung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U7BodyKommentarZuFrueherkennung", true));
            this._tbU7BodyKommentarZuFrueherkennung.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU7BodyKommentarZuFrueherkennung.Location = new System.Drawing.Point(13, 158);
            this._tbU7BodyKommentarZuFrueherkennung.MaxLength = 60;
            this._tbU7BodyKommentarZuFrueherkennung.Name = "_tbU7BodyKommentarZuFrueherkennung";
            this._tbU7BodyKommentarZuFrueherkennung.Size = new System.Drawing.Size(190, 60);
            this._tbU7BodyKommentarZuFrueherkennung.TabIndex = 4;
            this._tbU7BodyKommentarZuFrueherkennung.Text = "";
            // 
            // _chU7BodyFrueherkennungsuntersuchung
            // 
            this._chU7BodyFrueherkennungsuntersuchung.AutoSize = true;
            this._chU7BodyFrueherkennungsuntersuchung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyFrueherkennungsuntersuchung", true));
            this._chU7BodyFrueherkennungsuntersuchung.Location = new System.Drawing.Point(0, 112);
            this._chU7BodyFrueherkennungsuntersuchung.Name = "_chU7BodyFrueherkennungsuntersuchung";
            this._chU7BodyFrueherkennungsuntersuchung.Size = new System.Drawing.Size(218, 43);
            this._chU7BodyFrueherkennungsuntersuchung.TabIndex = 3;
            this._chU7BodyFrueherkennungsuntersuchung.Text = "seit letzter Früherkennungsuntersuchung\r\nentwicklungsgefährdende Erkrankung \r\noder" +
    " Operation, welche:";
            this._chU7BodyFrueherkennungsuntersuchung.UseVisualStyleBackColor = true;
            this._chU7BodyFrueherkennungsuntersuchung.CheckedChanged += new System.EventHandler(this._chU7BodyFrueherkennungsuntersuchung_CheckedChanged);
            // 
            // _tbU7BodyKommentarZuElternUnzufrieden
            // 
            this._tbU7BodyKommentarZuElternUnzufrieden.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U7BodyKommentarZuElternUnzufrieden", true));
            this._tbU7BodyKommentarZuElternUnzufrieden.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU7BodyKommentarZuElternUnzufrieden.Location = new System.Drawing.Point(13, 53);
            this._tbU7BodyKommentarZuElternUnzufrieden.MaxLength = 60;
            this._tbU7BodyKommentarZuElternUnzufrieden.Name = "_tbU7BodyKommentarZuElternUnzufrieden";
            this._tbU7BodyKommentarZuElternUnzufrieden.Size = new System.Drawing.Size(190, 60);
            this._tbU7BodyKommentarZuElternUnzufrieden.TabIndex = 2;
            this._tbU7BodyKommentarZuElternUnzufrieden.Text = "";
            // 
            // _chU7BodyElternUnzufrieden
            // 
            this._chU7BodyElternUnzufrieden.AutoSize = true;
            this._chU7BodyElternUnzufrieden.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyElternUnzufrieden", true));
            this._chU7BodyElternUnzufrieden.Location = new System.Drawing.Point(0, 19);
            this._chU7BodyElternUnzufrieden.Name = "_chU7BodyElternUnzufrieden";
            this._chU7BodyElternUnzufrieden.Size = new System.Drawing.Size(191, 30);
            this._chU7BodyElternUnzufrieden.TabIndex = 1;
            this._chU7BodyElternUnzufrieden.Text = "Eltern unzufrieden mit Entwicklung \r\nund Verhalten des Kindes weil";
            this._chU7BodyElternUnzufrieden.UseVisualStyleBackColor = true;
            this._chU7BodyElternUnzufrieden.CheckedChanged += new System.EventHandler(this._chU7BodyElternUnzufrieden_CheckedChanged);
            // 
            // _chU7BodyFluoridprophylNichtFortgefuehrt
            // 
            this._chU7BodyFluoridprophylNichtFortgefuehrt.AutoSize = true;
            this._chU7BodyFluoridprophylNichtFortgefuehrt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyFluoridprophylNichtFortgefuehrt", true));
            this._chU7BodyFluoridprophylNichtFortgefuehrt.Location = new System.Drawing.Point(0, 0);
            this._chU7BodyFluoridprophylNichtFortgefuehrt.Name = "_chU7BodyFluoridprophylNichtFortgefuehrt";
            this._chU7BodyFluoridprophylNichtFortgefuehrt.Size = new System.Drawing.Size(171, 17);
            this._chU7BodyFluoridprophylNichtFortgefuehrt.TabIndex = 0;
            this._chU7BodyFluoridprophylNichtFortgefuehrt.Text = "Fluoridprophyl. nicht fortgeführt";
            this._chU7BodyFluoridprophylNichtFortgefuehrt.UseVisualStyleBackColor = true;
            // 
            // CErgaenzendeAngabenU7
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tbU7BodyKommentarZuFrueherkennung);
            this.Controls.Add(this._chU7BodyFrueherkennungsuntersuchung);
            this.Controls.Add(this._tbU7BodyKommentarZuElternUnzufrieden);
            this.Controls.Add(this._chU7BodyElternUnzufrieden);
            this.Controls.Add(this._chU7BodyFluoridprophylNichtFortgefuehrt);
            this.Name = "CErgaenzendeAngabenU7";
            this.Size = new System.Drawing.Size(218, 226);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RichTextBox _tbU7BodyKommentarZuFrueherkennung;
        private System.Windows.Forms.CheckBox _chU7BodyFrueherkennungsuntersuchung;
        private System.Windows.Forms.RichTextBox _tbU7BodyKommentarZuElternUnzufrieden;
        private System.Windows.Forms.CheckBox _chU7BodyElternUnzufrieden;
        private System.Windows.Forms.CheckBox _chU7BodyFluoridprophylNichtFortgefuehrt;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}
