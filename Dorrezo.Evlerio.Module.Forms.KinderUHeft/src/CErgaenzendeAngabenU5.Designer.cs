namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	partial class CErgaenzendeAngabenU5 : Mutterpass.UI.ErrorProviderControl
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
			this._tbU5BodyKommentarFrueherkennung = new System.Windows.Forms.RichTextBox();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this._chU5BodyFrueherkennungsuntersuchung = new System.Windows.Forms.CheckBox();
			this._tbU5BodyKommentarZuElternUnzufrieden = new System.Windows.Forms.RichTextBox();
			this._chU5BodyElternUnzufrieden = new System.Windows.Forms.CheckBox();
			this._chU5BodyRachitisFluoridprophylaxe = new System.Windows.Forms.CheckBox();
			this._chU5BodyKeineAltersgemErnaehrung = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// _tbU5BodyKommentarFrueherkennung
			// 
			this._tbU5BodyKommentarFrueherkennung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U5BodyKommentarFrueherkennung", true));
			this._tbU5BodyKommentarFrueherkennung.Font = new System.Drawing.Font("Courier New", 11.25F);
			this._tbU5BodyKommentarFrueherkennung.Location = new System.Drawing.Point(14, 172);
			this._tbU5BodyKommentarFrueherkennung.MaxLength = 60;
			this._tbU5BodyKommentarFrueherkennung.Name = "_tbU5BodyKommentarFrueherkennung";
			this._tbU5BodyKommentarFrueherkennung.Size = new System.Drawing.Size(190, 60);
			this._tbU5BodyKommentarFrueherkennung.TabIndex = 5;
			this._tbU5BodyKommentarFrueherkennung.Text = "";
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U5BO);
			// 
			// _chU5BodyFrueherkennungsuntersuchung
			// 
			this._chU5BodyFrueherkennungsuntersuchung.AutoSize = true;
			this._chU5BodyFrueherkennungsuntersuchung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyFrueherkennungsuntersuchung", true));
			this._chU5BodyFrueherkennungsuntersuchung.Location = new System.Drawing.Point(0, 127);
			this._chU5BodyFrueherkennungsuntersuchung.Name = "_chU5BodyFrueherkennungsuntersuchung";
			this._chU5BodyFrueherkennungsuntersuchung.Size = new System.Drawing.Size(218, 43);
			this._chU5BodyFrueherkennungsuntersuchung.TabIndex = 4;
			this._chU5BodyFrueherkennungsuntersuchung.Text = "seit letzter Früherkennungsuntersuchung\r\nentwicklungsgefährdende Erkrankung \r\noder" +
    " Operation, welche:";
			this._chU5BodyFrueherkennungsuntersuchung.UseVisualStyleBackColor = true;
			this._chU5BodyFrueherkennungsuntersuchung.CheckedChanged += new System.EventHandler(this._chU5BodyFrueherkennungsuntersuchung_CheckedChanged);
			// 
			// _tbU5BodyKommentarZuElternUnzufrieden
			// 
			this._tbU5BodyKommentarZuElternUnzufrieden.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "U5BodyKommentarZuElternUnzufrieden", true));
			this._tbU5BodyKommentarZuElternUnzufrieden.Font = new System.Drawing.Font("Courier New", 11.25F);
			this._tbU5BodyKommentarZuElternUnzufrieden.Location = new System.Drawing.Point(14, 66);
			this._tbU5BodyKommentarZuElternUnzufrieden.MaxLength = 60;
			this._tbU5BodyKommentarZuElternUnzufrieden.Name = "_tbU5BodyKommentarZuElternUnzufrieden";
			this._tbU5BodyKommentarZuElternUnzufrieden.Size = new System.Drawing.Size(190, 60);
			this._tbU5BodyKommentarZuElternUnzufrieden.TabIndex = 3;
			this._tbU5BodyKommentarZuElternUnzufrieden.Text = "";
			// 
			// _chU5BodyElternUnzufrieden
			// 
			this._chU5BodyElternUnzufrieden.AutoSize = true;
			this._chU5BodyElternUnzufrieden.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyElternUnzufrieden", true));
			this._chU5BodyElternUnzufrieden.Location = new System.Drawing.Point(0, 34);
			this._chU5BodyElternUnzufrieden.Name = "_chU5BodyElternUnzufrieden";
			this._chU5BodyElternUnzufrieden.Size = new System.Drawing.Size(191, 30);
			this._chU5BodyElternUnzufrieden.TabIndex = 2;
			this._chU5BodyElternUnzufrieden.Text = "Eltern unzufrieden mit Entwicklung \r\nund Verhalten des Kindes, weil:";
			this._chU5BodyElternUnzufrieden.UseVisualStyleBackColor = true;
			this._chU5BodyElternUnzufrieden.CheckedChanged += new System.EventHandler(this._chU5BodyElternUnzufrieden_CheckedChanged);
			// 
			// _chU5BodyRachitisFluoridprophylaxe
			// 
			this._chU5BodyRachitisFluoridprophylaxe.AutoSize = true;
			this._chU5BodyRachitisFluoridprophylaxe.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyRachitisFluoridprophylaxe", true));
			this._chU5BodyRachitisFluoridprophylaxe.Location = new System.Drawing.Point(0, 17);
			this._chU5BodyRachitisFluoridprophylaxe.Name = "_chU5BodyRachitisFluoridprophylaxe";
			this._chU5BodyRachitisFluoridprophylaxe.Size = new System.Drawing.Size(214, 17);
			this._chU5BodyRachitisFluoridprophylaxe.TabIndex = 1;
			this._chU5BodyRachitisFluoridprophylaxe.Text = "Rachitis/Fluoridprophyl. nicht fortgeführt";
			this._chU5BodyRachitisFluoridprophylaxe.UseVisualStyleBackColor = true;
			// 
			// _chU5BodyKeineAltersgemErnaehrung
			// 
			this._chU5BodyKeineAltersgemErnaehrung.AutoSize = true;
			this._chU5BodyKeineAltersgemErnaehrung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyKeineAltersgemErnaehrung", true));
			this._chU5BodyKeineAltersgemErnaehrung.Location = new System.Drawing.Point(0, 0);
			this._chU5BodyKeineAltersgemErnaehrung.Name = "_chU5BodyKeineAltersgemErnaehrung";
			this._chU5BodyKeineAltersgemErnaehrung.Size = new System.Drawing.Size(155, 17);
			this._chU5BodyKeineAltersgemErnaehrung.TabIndex = 0;
			this._chU5BodyKeineAltersgemErnaehrung.Text = "keine altersgem. Ernährung";
			this._chU5BodyKeineAltersgemErnaehrung.UseVisualStyleBackColor = true;
			// 
			// CErgaenzendeAngabenU5
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._tbU5BodyKommentarFrueherkennung);
			this.Controls.Add(this._chU5BodyFrueherkennungsuntersuchung);
			this.Controls.Add(this._tbU5BodyKommentarZuElternUnzufrieden);
			this.Controls.Add(this._chU5BodyElternUnzufrieden);
			this.Controls.Add(this._chU5BodyRachitisFluoridprophylaxe);
			this.Controls.Add(this._chU5BodyKeineAltersgemErnaehrung);
			this.Name = "CErgaenzendeAngabenU5";
			this.Size = new System.Drawing.Size(218, 236);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.RichTextBox _tbU5BodyKommentarFrueherkennung;
		private System.Windows.Forms.CheckBox _chU5BodyFrueherkennungsuntersuchung;
		private System.Windows.Forms.RichTextBox _tbU5BodyKommentarZuElternUnzufrieden;
		private System.Windows.Forms.CheckBox _chU5BodyElternUnzufrieden;
		private System.Windows.Forms.CheckBox _chU5BodyRachitisFluoridprophylaxe;
		private System.Windows.Forms.CheckBox _chU5BodyKeineAltersgemErnaehrung;
		internal System.Windows.Forms.BindingSource bindingSource1;
	}
}
