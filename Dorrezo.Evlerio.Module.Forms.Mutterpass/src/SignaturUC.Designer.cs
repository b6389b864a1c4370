namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    partial class SignaturUC
	{
		//<summary>
		//Required designer variable.
		//</summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox _grpSignatur;
		private System.Windows.Forms.TextBox _tbKopfumfang;
		private System.Windows.Forms.Label _lbUntersuchungsdatum;
		private System.Windows.Forms.TextBox _tbKoerpergewicht;
		private System.Windows.Forms.Label _lbUntersuchungVon;

		//<summary>
		//Clean up any resources being used.
		//</summary>
		//<param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//<summary> 
		// Required method for Designer support - do not modify 
		// the contents of this method with the code editor.
		//</summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SignaturUC));
            this._grpSignatur = new System.Windows.Forms.GroupBox();
            this._tbKopfumfang = new System.Windows.Forms.TextBox();
            this._lbUntersuchungsdatum = new System.Windows.Forms.Label();
            this._tbKoerpergewicht = new System.Windows.Forms.TextBox();
            this._lbUntersuchungVon = new System.Windows.Forms.Label();
            this._grpSignatur.SuspendLayout();
            this.SuspendLayout();
            // 
            // _grpSignatur
            // 
            this._grpSignatur.Controls.Add(this._tbKopfumfang);
            this._grpSignatur.Controls.Add(this._lbUntersuchungsdatum);
            this._grpSignatur.Controls.Add(this._tbKoerpergewicht);
            this._grpSignatur.Controls.Add(this._lbUntersuchungVon);
            resources.ApplyResources(this._grpSignatur, "a");
            this._grpSignatur.Name = "a";
            this._grpSignatur.TabStop = false;
            // 
            // _tbKopfumfang
            // 
            resources.ApplyResources(this._tbKopfumfang, "_tbKopfumfang");
            this._tbKopfumfang.Name = "_tbKopfumfang";
            this._tbKopfumfang.Tag = "Double";
            // 
            // _lbUntersuchungsdatum
            // 
            resources.ApplyResources(this._lbUntersuchungsdatum, "_lbUntersuchungsdatum");
            this._lbUntersuchungsdatum.Name = "_lbUntersuchungsdatum";
            // 
            // _tbKoerpergewicht
            // 
            resources.ApplyResources(this._tbKoerpergewicht, "_tbKoerpergewicht");
            this._tbKoerpergewicht.Name = "_tbKoerpergewicht";
            this._tbKoerpergewicht.Tag = "Double;RangeOfValuesB";
            // 
            // _lbUntersuchungVon
            // 
            resources.ApplyResources(this._lbUntersuchungVon, "_lbUntersuchungVon");
            this._lbUntersuchungVon.Name = "_lbUntersuchungVon";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._grpSignatur);
            this.Name = "SignaturUC";
            this._grpSignatur.ResumeLayout(false);
            this._grpSignatur.PerformLayout();
            this.ResumeLayout(false);
		}
	}
}
