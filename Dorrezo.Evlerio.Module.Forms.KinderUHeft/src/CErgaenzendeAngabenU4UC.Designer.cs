namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class CErgaenzendeAngabenU4UC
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
            this._tbU4BodyKommentarZuElternUnzufrieden = new System.Windows.Forms.RichTextBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU4BodyElternUnzufrieden = new System.Windows.Forms.CheckBox();
            this._chU4BodyRachitisFluoridprophylaxe = new System.Windows.Forms.CheckBox();
            this._chU4BodyKeineAltersgemErnaehrung = new System.Windows.Forms.CheckBox();
            this._chU4BodyFrueherkennungsuntersuchung = new System.Windows.Forms.CheckBox();
            this._tbU4BodyKommentarFrueherkennung = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _tbU4BodyKommentarZuElternUnzufrieden
            // 
            this._tbU4BodyKommentarZuElternUnzufrieden.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U4BodyKommentarZuElternUnzufrieden", true));
            this._tbU4BodyKommentarZuElternUnzufrieden.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU4BodyKommentarZuElternUnzufrieden.Location = new System.Drawing.Point(14, 67);
            this._tbU4BodyKommentarZuElternUnzufrieden.MaxLength = 60;
            this._tbU4BodyKommentarZuElternUnzufrieden.Name = "_tbU4BodyKommentarZuElternUnzufrieden";
            this._tbU4BodyKommentarZuElternUnzufrieden.Size = new System.Drawing.Size(190, 60);
            this._tbU4BodyKommentarZuElternUnzufrieden.TabIndex = 3;
            this._tbU4BodyKommentarZuElternUnzufrieden.Text = "";
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U4BO);
            // 
            // _chU4BodyElternUnzufrieden
            // 
            this._chU4BodyElternUnzufrieden.AutoSize = true;
            this._chU4BodyElternUnzufrieden.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyElternUnzufrieden", true));
            this._chU4BodyElternUnzufrieden.Location = new System.Drawing.Point(0, 34);
            this._chU4BodyElternUnzufrieden.Name = "_chU4BodyElternUnzufrieden";
            this._chU4BodyElternUnzufrieden.Size = new System.Drawing.Size(191, 30);
            this._chU4BodyElternUnzufrieden.TabIndex = 2;
            this._chU4BodyElternUnzufrieden.Text = "Eltern unzufrieden mit Entwicklung \r\nund Verhalten des Kindes weil";
            this._chU4BodyElternUnzufrieden.UseVisualStyleBackColor = true;
            this._chU4BodyElternUnzufrieden.CheckedChanged += new System.EventHandler(_chU4BodyElternUnzufrieden_CheckedChanged);
            // 
            // _chU4BodyRachitisFluoridprophylaxe
            // 
            this._chU4BodyRachitisFluoridprophylaxe.AutoSize = true;
            this._chU4BodyRachitisFluoridprophylaxe.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyRachitisFluoridprophylaxe", true));
            this._chU4BodyRachitisFluoridprophylaxe.Location = new System.Drawing.Point(0, 17);
            this._chU4BodyRachitisFluoridprophylaxe.Name = "_chU4BodyRachitisFluoridprophylaxe";
            this._chU4BodyRachitisFluoridprophylaxe.Size = new System.Drawing.Size(214, 17);
            this._chU4BodyRachitisFluoridprophylaxe.TabIndex = 1;
            this._chU4BodyRachitisFluoridprophylaxe.Text = "Rachitis/Fluoridprophyl. nicht fortgeführt";
            this._chU4BodyRachitisFluoridprophylaxe.UseVisualStyleBackColor = true;
            // 
            // _chU4BodyKeineAltersgemErnaehrung
            // 
            this._chU4BodyKeineAltersgemErnaehrung.AutoSize = true;
            this._chU4BodyKeineAltersgemErnaehrung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyKeineAltersgemErnaehrung", true));
            this._chU4BodyKeineAltersgemErnaehrung.Location = new System.Drawing.Point(0, 0);
            this._chU4BodyKeineAltersgemErnaehrung.Name = "_chU4BodyKeineAltersgemErnaehrung";
            this._chU4BodyKeineAltersgemErnaehrung.Size = new System.Drawing.Size(155, 17);
            this._chU4BodyKeineAltersgemErnaehrung.TabIndex = 0;
            this._chU4BodyKeineAltersgemErnaehrung.Text = "keine altersgem. Ernährung";
            this._chU4BodyKeineAltersgemErnaehrung.UseVisualStyleBackColor = true;
            // 
            // _chU4BodyFrueherkennungsuntersuchung
            // 
            this._chU4BodyFrueherkennungsuntersuchung.AutoSize = true;
            this._chU4BodyFrueherkennungsuntersuchung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyFrueherkennungsuntersuchung", true));
            this._chU4BodyFrueherkennungsuntersuchung.Location = new System.Drawing.Point(0, 127);
            this._chU4BodyFrueherkennungsuntersuchung.Name = "_chU4BodyFrueherkennungsuntersuchung";
            this._chU4BodyFrueherkennungsuntersuchung.Size = new System.Drawing.Size(218, 43);
            this._chU4BodyFrueherkennungsuntersuchung.TabIndex = 4;
            this._chU4BodyFrueherkennungsuntersuchung.Text = "seit letzter Früherkennungsuntersuchung\r\nentwicklungsgefährdende Erkrankung \r\noder" +
    " Operation, welche:";
            this._chU4BodyFrueherkennungsuntersuchung.UseVisualStyleBackColor = true;
            this._chU4BodyFrueherkennungsuntersuchung.CheckedChanged += new System.EventHandler(_chU4BodyFrueherkennungsuntersuchung_CheckedChanged);
            // 
            // _tbU4BodyKommentarFrueherkennung
            // 
            this._tbU4BodyKommentarFrueherkennung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U4BodyKommentarFrueherkennung", true));
            this._tbU4BodyKommentarFrueherkennung.Font = new System.Drawing.Font("Courier New", 11.25F);
            this._tbU4BodyKommentarFrueherkennung.Location = new System.Drawing.Point(14, 172);
            this._tbU4BodyKommentarFrueherkennung.MaxLength = 60;
            this._tbU4BodyKommentarFrueherkennung.Name = "_tbU4BodyKommentarFrueherkennung";
            this._tbU4BodyKommentarFrueherkennung.Size = new System.Drawing.Size(190, 60);
            this._tbU4BodyKommentarFrueherkennung.TabIndex = 5;
            this._tbU4BodyKommentarFrueherkennung.Text = "";
            // 
            // CErgaenzendeAngabenU4UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tbU4BodyKommentarFrueherkennung);
            this.Controls.Add(this._chU4BodyFrueherkennungsuntersuchung);
            this.Controls.Add(this._tbU4BodyKommentarZuElternUnzufrieden);
            this.Controls.Add(this._chU4BodyElternUnzufrieden);
            this.Controls.Add(this._chU4BodyRachitisFluoridprophylaxe);
            this.Controls.Add(this._chU4BodyKeineAltersgemErnaehrung);
            this.Name = "CErgaenzendeAngabenU4UC";
            this.Size = new System.Drawing.Size(218, 236);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RichTextBox _tbU4BodyKommentarZuElternUnzufrieden;
        private System.Windows.Forms.CheckBox _chU4BodyElternUnzufrieden;
        private System.Windows.Forms.CheckBox _chU4BodyRachitisFluoridprophylaxe;
        private System.Windows.Forms.CheckBox _chU4BodyKeineAltersgemErnaehrung;
        private System.Windows.Forms.CheckBox _chU4BodyFrueherkennungsuntersuchung;
        private System.Windows.Forms.RichTextBox _tbU4BodyKommentarFrueherkennung;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}
