namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public partial class BGeschlechtsorganeU4UC
	{
		///<summary>
		///Required designer variable.
		///</summary>
		private System.ComponentModel.IContainer components = null;

		///<summary>
		///Clean up any resources being used.
		///</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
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
            this._chU4BodyHodenhochstand = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU4BodyAndereAnomalie = new System.Windows.Forms.CheckBox();
            this._chU4BodyHodenhochstandLinks = new System.Windows.Forms.CheckBox();
            this._chU4BodyHodenhochstandRechts = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU4BodyHodenhochstand
            // 
            this._chU4BodyHodenhochstand.AutoSize = true;
            this._chU4BodyHodenhochstand.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyHodenhochstand", true));
            this._chU4BodyHodenhochstand.Location = new System.Drawing.Point(0, 0);
            this._chU4BodyHodenhochstand.Name = "_chU4BodyHodenhochstand";
            this._chU4BodyHodenhochstand.Size = new System.Drawing.Size(108, 17);
            this._chU4BodyHodenhochstand.TabIndex = 0;
            this._chU4BodyHodenhochstand.Text = "Hodenhochstand";
            this._chU4BodyHodenhochstand.UseVisualStyleBackColor = true;
            this._chU4BodyHodenhochstand.CheckedChanged += new System.EventHandler(this._chU4BodyHodenhochstand_CheckedChanged);
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U4BO);
            // 
            // _chU4BodyAndereAnomalie
            // 
            this._chU4BodyAndereAnomalie.AutoSize = true;
            this._chU4BodyAndereAnomalie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyAndereAnomalie", true));
            this._chU4BodyAndereAnomalie.Location = new System.Drawing.Point(0, 17);
            this._chU4BodyAndereAnomalie.Name = "_chU4BodyAndereAnomalie";
            this._chU4BodyAndereAnomalie.Size = new System.Drawing.Size(105, 17);
            this._chU4BodyAndereAnomalie.TabIndex = 3;
            this._chU4BodyAndereAnomalie.Text = "andere Anomalie";
            this._chU4BodyAndereAnomalie.UseVisualStyleBackColor = true;
            // 
            // _chU4BodyHodenhochstandLinks
            // 
            this._chU4BodyHodenhochstandLinks.AutoSize = true;
            this._chU4BodyHodenhochstandLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyHodenhochstandLinks", true));
            this._chU4BodyHodenhochstandLinks.Location = new System.Drawing.Point(180, 0);
            this._chU4BodyHodenhochstandLinks.Name = "_chU4BodyHodenhochstandLinks";
            this._chU4BodyHodenhochstandLinks.Size = new System.Drawing.Size(33, 17);
            this._chU4BodyHodenhochstandLinks.TabIndex = 2;
            this._chU4BodyHodenhochstandLinks.Text = "li.";
            this._chU4BodyHodenhochstandLinks.UseVisualStyleBackColor = true;
            // 
            // _chU4BodyHodenhochstandRechts
            // 
            this._chU4BodyHodenhochstandRechts.AutoSize = true;
            this._chU4BodyHodenhochstandRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyHodenhochstandRechts", true));
            this._chU4BodyHodenhochstandRechts.Location = new System.Drawing.Point(140, 0);
            this._chU4BodyHodenhochstandRechts.Name = "_chU4BodyHodenhochstandRechts";
            this._chU4BodyHodenhochstandRechts.Size = new System.Drawing.Size(38, 17);
            this._chU4BodyHodenhochstandRechts.TabIndex = 1;
            this._chU4BodyHodenhochstandRechts.Text = "re.";
            this._chU4BodyHodenhochstandRechts.UseVisualStyleBackColor = true;
            // 
            // BGeschlechtsorganeU4UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU4BodyHodenhochstandRechts);
            this.Controls.Add(this._chU4BodyHodenhochstandLinks);
            this.Controls.Add(this._chU4BodyAndereAnomalie);
            this.Controls.Add(this._chU4BodyHodenhochstand);
            this.Name = "BGeschlechtsorganeU4UC";
            this.Size = new System.Drawing.Size(210, 34);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        private System.Windows.Forms.CheckBox _chU4BodyHodenhochstand;
        private System.Windows.Forms.CheckBox _chU4BodyAndereAnomalie;
        private System.Windows.Forms.CheckBox _chU4BodyHodenhochstandLinks;
        private System.Windows.Forms.CheckBox _chU4BodyHodenhochstandRechts;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}
