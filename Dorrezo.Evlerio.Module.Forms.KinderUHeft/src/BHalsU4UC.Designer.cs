namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public partial class BHalsU4UC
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
            this._chU4BodyStridor = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU4BodyStruma = new System.Windows.Forms.CheckBox();
            this._chU4BodyHerzgeraeusch = new System.Windows.Forms.CheckBox();
            this._chU4BodyHerzaktion = new System.Windows.Forms.CheckBox();
            this._chU4BodyFemoralispulsFehlt = new System.Windows.Forms.CheckBox();
            this._chU4BodyHerzaktionVerlangsamt = new System.Windows.Forms.CheckBox();
            this._chU4BodyHerzaktionBeschleunigt = new System.Windows.Forms.CheckBox();
            this._chU4BodyHerzaktionUnregelmaessig = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU4BodyStridor
            // 
            this._chU4BodyStridor.AutoSize = true;
            this._chU4BodyStridor.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyStridor", true));
            this._chU4BodyStridor.Location = new System.Drawing.Point(0, 0);
            this._chU4BodyStridor.Name = "_chU4BodyStridor";
            this._chU4BodyStridor.Size = new System.Drawing.Size(56, 17);
            this._chU4BodyStridor.TabIndex = 0;
            this._chU4BodyStridor.Text = "Stridor";
            this._chU4BodyStridor.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U4BO);
            // 
            // _chU4BodyStruma
            // 
            this._chU4BodyStruma.AutoSize = true;
            this._chU4BodyStruma.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyStruma", true));
            this._chU4BodyStruma.Location = new System.Drawing.Point(0, 17);
            this._chU4BodyStruma.Name = "_chU4BodyStruma";
            this._chU4BodyStruma.Size = new System.Drawing.Size(59, 17);
            this._chU4BodyStruma.TabIndex = 1;
            this._chU4BodyStruma.Text = "Struma";
            this._chU4BodyStruma.UseVisualStyleBackColor = true;
            // 
            // _chU4BodyHerzgeraeusch
            // 
            this._chU4BodyHerzgeraeusch.AutoSize = true;
            this._chU4BodyHerzgeraeusch.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyHerzgeraeusch", true));
            this._chU4BodyHerzgeraeusch.Location = new System.Drawing.Point(0, 34);
            this._chU4BodyHerzgeraeusch.Name = "_chU4BodyHerzgeraeusch";
            this._chU4BodyHerzgeraeusch.Size = new System.Drawing.Size(92, 17);
            this._chU4BodyHerzgeraeusch.TabIndex = 2;
            this._chU4BodyHerzgeraeusch.Text = "Herzgeräusch";
            this._chU4BodyHerzgeraeusch.UseVisualStyleBackColor = true;
            // 
            // _chU4BodyHerzaktion
            // 
            this._chU4BodyHerzaktion.AutoSize = true;
            this._chU4BodyHerzaktion.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyHerzaktion", true));
            this._chU4BodyHerzaktion.Location = new System.Drawing.Point(0, 51);
            this._chU4BodyHerzaktion.Name = "_chU4BodyHerzaktion";
            this._chU4BodyHerzaktion.Size = new System.Drawing.Size(77, 17);
            this._chU4BodyHerzaktion.TabIndex = 3;
            this._chU4BodyHerzaktion.Text = "Herzaktion";
            this._chU4BodyHerzaktion.UseVisualStyleBackColor = true;
            this._chU4BodyHerzaktion.CheckedChanged += new System.EventHandler(this._chU4BodyHerzaktion_CheckedChanged);
            // 
            // _chU4BodyFemoralispulsFehlt
            // 
            this._chU4BodyFemoralispulsFehlt.AutoSize = true;
            this._chU4BodyFemoralispulsFehlt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyFemoralispulsFehlt", true));
            this._chU4BodyFemoralispulsFehlt.Location = new System.Drawing.Point(0, 101);
            this._chU4BodyFemoralispulsFehlt.Name = "_chU4BodyFemoralispulsFehlt";
            this._chU4BodyFemoralispulsFehlt.Size = new System.Drawing.Size(112, 17);
            this._chU4BodyFemoralispulsFehlt.TabIndex = 7;
            this._chU4BodyFemoralispulsFehlt.Text = "Femoralispuls fehlt";
            this._chU4BodyFemoralispulsFehlt.UseVisualStyleBackColor = true;
            // 
            // _chU4BodyHerzaktionVerlangsamt
            // 
            this._chU4BodyHerzaktionVerlangsamt.AutoSize = true;
            this._chU4BodyHerzaktionVerlangsamt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyHerzaktionVerlangsamt", true));
            this._chU4BodyHerzaktionVerlangsamt.Location = new System.Drawing.Point(120, 68);
            this._chU4BodyHerzaktionVerlangsamt.Name = "_chU4BodyHerzaktionVerlangsamt";
            this._chU4BodyHerzaktionVerlangsamt.Size = new System.Drawing.Size(83, 17);
            this._chU4BodyHerzaktionVerlangsamt.TabIndex = 5;
            this._chU4BodyHerzaktionVerlangsamt.Text = "verlangsamt";
            this._chU4BodyHerzaktionVerlangsamt.UseVisualStyleBackColor = true;
            // 
            // _chU4BodyHerzaktionBeschleunigt
            // 
            this._chU4BodyHerzaktionBeschleunigt.AutoSize = true;
            this._chU4BodyHerzaktionBeschleunigt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyHerzaktionBeschleunigt", true));
            this._chU4BodyHerzaktionBeschleunigt.Location = new System.Drawing.Point(120, 51);
            this._chU4BodyHerzaktionBeschleunigt.Name = "_chU4BodyHerzaktionBeschleunigt";
            this._chU4BodyHerzaktionBeschleunigt.Size = new System.Drawing.Size(86, 17);
            this._chU4BodyHerzaktionBeschleunigt.TabIndex = 4;
            this._chU4BodyHerzaktionBeschleunigt.Text = "beschleunigt";
            this._chU4BodyHerzaktionBeschleunigt.UseVisualStyleBackColor = true;
            // 
            // _chU4BodyHerzaktionUnregelmaessig
            // 
            this._chU4BodyHerzaktionUnregelmaessig.AutoSize = true;
            this._chU4BodyHerzaktionUnregelmaessig.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyHerzaktionUnregelmaessig", true));
            this._chU4BodyHerzaktionUnregelmaessig.Location = new System.Drawing.Point(120, 85);
            this._chU4BodyHerzaktionUnregelmaessig.Name = "_chU4BodyHerzaktionUnregelmaessig";
            this._chU4BodyHerzaktionUnregelmaessig.Size = new System.Drawing.Size(89, 17);
            this._chU4BodyHerzaktionUnregelmaessig.TabIndex = 6;
            this._chU4BodyHerzaktionUnregelmaessig.Text = "unregelmäßig";
            this._chU4BodyHerzaktionUnregelmaessig.UseVisualStyleBackColor = true;
            // 
            // BHalsU4UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU4BodyHerzaktionUnregelmaessig);
            this.Controls.Add(this._chU4BodyHerzaktionVerlangsamt);
            this.Controls.Add(this._chU4BodyHerzaktionBeschleunigt);
            this.Controls.Add(this._chU4BodyFemoralispulsFehlt);
            this.Controls.Add(this._chU4BodyHerzaktion);
            this.Controls.Add(this._chU4BodyHerzgeraeusch);
            this.Controls.Add(this._chU4BodyStruma);
            this.Controls.Add(this._chU4BodyStridor);
            this.Name = "BHalsU4UC";
            this.Size = new System.Drawing.Size(210, 126);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        private System.Windows.Forms.CheckBox _chU4BodyStridor;
        private System.Windows.Forms.CheckBox _chU4BodyStruma;
        private System.Windows.Forms.CheckBox _chU4BodyHerzgeraeusch;
        private System.Windows.Forms.CheckBox _chU4BodyHerzaktion;
        private System.Windows.Forms.CheckBox _chU4BodyFemoralispulsFehlt;
        private System.Windows.Forms.CheckBox _chU4BodyHerzaktionVerlangsamt;
        private System.Windows.Forms.CheckBox _chU4BodyHerzaktionBeschleunigt;
        private System.Windows.Forms.CheckBox _chU4BodyHerzaktionUnregelmaessig;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}
