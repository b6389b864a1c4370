using System;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
	public partial class BHalsU5UC
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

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

		#region Designer Code
		/// <summary>
		/// Required method for Designer support - do not modify the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this._chU5BodyFemoralispulsFehlt = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU5BodyHerzaktion = new System.Windows.Forms.CheckBox();
            this._chU5BodyHerzgeraeusch = new System.Windows.Forms.CheckBox();
            this._chU5BodyStruma = new System.Windows.Forms.CheckBox();
            this._chU5BodyStridor = new System.Windows.Forms.CheckBox();
            this._chU5BodyHerzaktionUnregelmaessig = new System.Windows.Forms.CheckBox();
            this._chU5BodyHerzaktionVerlangsamt = new System.Windows.Forms.CheckBox();
            this._chU5BodyHerzaktionBeschleunigt = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU5BodyFemoralispulsFehlt
            // 
            this._chU5BodyFemoralispulsFehlt.AutoSize = true;
            this._chU5BodyFemoralispulsFehlt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyFemoralispulsFehlt", true));
            this._chU5BodyFemoralispulsFehlt.Location = new System.Drawing.Point(0, 101);
            this._chU5BodyFemoralispulsFehlt.Name = "_chU5BodyFemoralispulsFehlt";
            this._chU5BodyFemoralispulsFehlt.Size = new System.Drawing.Size(112, 17);
            this._chU5BodyFemoralispulsFehlt.TabIndex = 7;
            this._chU5BodyFemoralispulsFehlt.Text = "Femoralispuls fehlt";
            this._chU5BodyFemoralispulsFehlt.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U5BO);
            // 
            // _chU5BodyHerzaktion
            // 
            this._chU5BodyHerzaktion.AutoSize = true;
            this._chU5BodyHerzaktion.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyHerzaktion", true));
            this._chU5BodyHerzaktion.Location = new System.Drawing.Point(0, 51);
            this._chU5BodyHerzaktion.Name = "_chU5BodyHerzaktion";
            this._chU5BodyHerzaktion.Size = new System.Drawing.Size(77, 17);
            this._chU5BodyHerzaktion.TabIndex = 3;
            this._chU5BodyHerzaktion.Text = "Herzaktion";
            this._chU5BodyHerzaktion.UseVisualStyleBackColor = true;
            this._chU5BodyHerzaktion.CheckedChanged += new System.EventHandler(this._chU5BodyHerzaktion_CheckedChanged);
            // 
            // _chU5BodyHerzgeraeusch
            // 
            this._chU5BodyHerzgeraeusch.AutoSize = true;
            this._chU5BodyHerzgeraeusch.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyHerzgeraeusch", true));
            this._chU5BodyHerzgeraeusch.Location = new System.Drawing.Point(0, 34);
            this._chU5BodyHerzgeraeusch.Name = "_chU5BodyHerzgeraeusch";
            this._chU5BodyHerzgeraeusch.Size = new System.Drawing.Size(92, 17);
            this._chU5BodyHerzgeraeusch.TabIndex = 2;
            this._chU5BodyHerzgeraeusch.Text = "Herzgeräusch";
            this._chU5BodyHerzgeraeusch.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyStruma
            // 
            this._chU5BodyStruma.AutoSize = true;
            this._chU5BodyStruma.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyStruma", true));
            this._chU5BodyStruma.Location = new System.Drawing.Point(0, 17);
            this._chU5BodyStruma.Name = "_chU5BodyStruma";
            this._chU5BodyStruma.Size = new System.Drawing.Size(59, 17);
            this._chU5BodyStruma.TabIndex = 1;
            this._chU5BodyStruma.Text = "Struma";
            this._chU5BodyStruma.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyStridor
            // 
            this._chU5BodyStridor.AutoSize = true;
            this._chU5BodyStridor.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyStridor", true));
            this._chU5BodyStridor.Location = new System.Drawing.Point(0, 0);
            this._chU5BodyStridor.Name = "_chU5BodyStridor";
            this._chU5BodyStridor.Size = new System.Drawing.Size(56, 17);
            this._chU5BodyStridor.TabIndex = 0;
            this._chU5BodyStridor.Text = "Stridor";
            this._chU5BodyStridor.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyHerzaktionUnregelmaessig
            // 
            this._chU5BodyHerzaktionUnregelmaessig.AutoSize = true;
            this._chU5BodyHerzaktionUnregelmaessig.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyHerzaktionUnregelmaessig", true));
            this._chU5BodyHerzaktionUnregelmaessig.Location = new System.Drawing.Point(120, 85);
            this._chU5BodyHerzaktionUnregelmaessig.Name = "_chU5BodyHerzaktionUnregelmaessig";
            this._chU5BodyHerzaktionUnregelmaessig.Size = new System.Drawing.Size(89, 17);
            this._chU5BodyHerzaktionUnregelmaessig.TabIndex = 6;
            this._chU5BodyHerzaktionUnregelmaessig.Text = "unregelmäßig";
            this._chU5BodyHerzaktionUnregelmaessig.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyHerzaktionVerlangsamt
            // 
            this._chU5BodyHerzaktionVerlangsamt.AutoSize = true;
            this._chU5BodyHerzaktionVerlangsamt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyHerzaktionVerlangsamt", true));
            this._chU5BodyHerzaktionVerlangsamt.Location = new System.Drawing.Point(120, 68);
            this._chU5BodyHerzaktionVerlangsamt.Name = "_chU5BodyHerzaktionVerlangsamt";
            this._chU5BodyHerzaktionVerlangsamt.Size = new System.Drawing.Size(83, 17);
            this._chU5BodyHerzaktionVerlangsamt.TabIndex = 5;
            this._chU5BodyHerzaktionVerlangsamt.Text = "verlangsamt";
            this._chU5BodyHerzaktionVerlangsamt.UseVisualStyleBackColor = true;
            // 
            // _chU5BodyHerzaktionBeschleunigt
            // 
            this._chU5BodyHerzaktionBeschleunigt.AutoSize = true;
            this._chU5BodyHerzaktionBeschleunigt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyHerzaktionBeschleunigt", true));
            this._chU5BodyHerzaktionBeschleunigt.Location = new System.Drawing.Point(120, 51);
            this._chU5BodyHerzaktionBeschleunigt.Name = "_chU5BodyHerzaktionBeschleunigt";
            this._chU5BodyHerzaktionBeschleunigt.Size = new System.Drawing.Size(86, 17);
            this._chU5BodyHerzaktionBeschleunigt.TabIndex = 4;
            this._chU5BodyHerzaktionBeschleunigt.Text = "beschleunigt";
            this._chU5BodyHerzaktionBeschleunigt.UseVisualStyleBackColor = true;
            // 
            // BHalsU5UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU5BodyHerzaktionUnregelmaessig);
            this.Controls.Add(this._chU5BodyHerzaktionVerlangsamt);
            this.Controls.Add(this._chU5BodyHerzaktionBeschleunigt);
            this.Controls.Add(this._chU5BodyFemoralispulsFehlt);
            this.Controls.Add(this._chU5BodyHerzaktion);
            this.Controls.Add(this._chU5BodyHerzgeraeusch);
            this.Controls.Add(this._chU5BodyStruma);
            this.Controls.Add(this._chU5BodyStridor);
            this.Name = "BHalsU5UC";
            this.Size = new System.Drawing.Size(210, 126);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.CheckBox _chU5BodyFemoralispulsFehlt;
		private System.Windows.Forms.CheckBox _chU5BodyHerzaktion;
		private System.Windows.Forms.CheckBox _chU5BodyHerzgeraeusch;
		private System.Windows.Forms.CheckBox _chU5BodyStruma;
		private System.Windows.Forms.CheckBox _chU5BodyStridor;
		private System.Windows.Forms.CheckBox _chU5BodyHerzaktionUnregelmaessig;
		private System.Windows.Forms.CheckBox _chU5BodyHerzaktionVerlangsamt;
		private System.Windows.Forms.CheckBox _chU5BodyHerzaktionBeschleunigt;
        internal System.Windows.Forms.BindingSource bindingSource1;
	}
}
