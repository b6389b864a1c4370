namespace Dorrezo.Evlerio.Module.Forms.HypertoniaDocumentation
{
	partial class AnamneseControl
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnamneseControl));
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbSmoker = new System.Windows.Forms.ComboBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.dtpADiagnoseSince = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.lableDiagnose = new Infragistics.Win.Misc.UltraLabel();
			this.cbAOther = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.cbANephro = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.cbAApoplex = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.cbAKhk = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.cbAPavk = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.cbAIgt = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.cbADiabMell = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.cbALipoDisorder = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.cbFamDiabMell = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.cbAFamApoplex = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.cbANone = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.cbAFamKhk = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtpADiagnoseSince)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Controls.Add(this.cbSmoker);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
			this.ultraGroupBox1.Controls.Add(this.dtpADiagnoseSince);
			this.ultraGroupBox1.Controls.Add(this.lableDiagnose);
			this.ultraGroupBox1.Controls.Add(this.cbAOther);
			this.ultraGroupBox1.Controls.Add(this.cbANephro);
			this.ultraGroupBox1.Controls.Add(this.cbAApoplex);
			this.ultraGroupBox1.Controls.Add(this.cbAKhk);
			this.ultraGroupBox1.Controls.Add(this.cbAPavk);
			this.ultraGroupBox1.Controls.Add(this.cbAIgt);
			this.ultraGroupBox1.Controls.Add(this.cbADiabMell);
			this.ultraGroupBox1.Controls.Add(this.cbALipoDisorder);
			this.ultraGroupBox1.Controls.Add(this.cbFamDiabMell);
			this.ultraGroupBox1.Controls.Add(this.cbAFamApoplex);
			this.ultraGroupBox1.Controls.Add(this.cbANone);
			this.ultraGroupBox1.Controls.Add(this.cbAFamKhk);
			resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.SupportThemes = false;
			// 
            // cbSmoker
			// 
            this.cbSmoker.FormattingEnabled = true;
			resources.ApplyResources(this.cbSmoker, "cbSmoker");
            this.cbSmoker.Name = "cbSmoker";
            this.cbSmoker.KeyPress += this.OnForbiddenKeypress;
			// 
			// ultraLabel1
			// 
			resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
			this.ultraLabel1.Name = "ultraLabel1";
			// 
			// dtpADiagnoseSince
			// 
			resources.ApplyResources(this.dtpADiagnoseSince, "dtpADiagnoseSince");
			this.dtpADiagnoseSince.Name = "dtpADiagnoseSince";
			this.dtpADiagnoseSince.ValueChanged += new System.EventHandler(this.OnDtpValueChanged);
			// 
			// lableDiagnose
			// 
			resources.ApplyResources(this.lableDiagnose, "lableDiagnose");
			this.lableDiagnose.Name = "lableDiagnose";
			// 
			// cbAOther
			// 
			resources.ApplyResources(this.cbAOther, "cbAOther");
			this.cbAOther.Name = "cbAOther";
			// 
			// cbANephro
			// 
			resources.ApplyResources(this.cbANephro, "cbANephro");
			this.cbANephro.Name = "cbANephro";
			// 
			// cbAApoplex
			// 
			resources.ApplyResources(this.cbAApoplex, "cbAApoplex");
			this.cbAApoplex.Name = "cbAApoplex";
			// 
			// cbAKhk
			// 
			resources.ApplyResources(this.cbAKhk, "cbAKhk");
			this.cbAKhk.Name = "cbAKhk";
			// 
			// cbAPavk
			// 
			resources.ApplyResources(this.cbAPavk, "cbAPavk");
			this.cbAPavk.Name = "cbAPavk";
			// 
			// cbAIgt
			// 
			resources.ApplyResources(this.cbAIgt, "cbAIgt");
			this.cbAIgt.Name = "cbAIgt";
			// 
			// cbADiabMell
			// 
			resources.ApplyResources(this.cbADiabMell, "cbADiabMell");
			this.cbADiabMell.Name = "cbADiabMell";
			// 
			// cbALipoDisorder
			// 
			resources.ApplyResources(this.cbALipoDisorder, "cbALipoDisorder");
			this.cbALipoDisorder.Name = "cbALipoDisorder";
			// 
			// cbFamDiabMell
			// 
			resources.ApplyResources(this.cbFamDiabMell, "cbFamDiabMell");
			this.cbFamDiabMell.Name = "cbFamDiabMell";
			// 
			// cbAFamApoplex
			// 
			resources.ApplyResources(this.cbAFamApoplex, "cbAFamApoplex");
			this.cbAFamApoplex.Name = "cbAFamApoplex";
			// 
			// cbANone
			// 
			resources.ApplyResources(this.cbANone, "cbANone");
			this.cbANone.Name = "cbANone";
			this.cbANone.CheckedChanged += new System.EventHandler(this.OnNoneCheckedChanged);
			// 
			// cbAFamKhk
			// 
			resources.ApplyResources(this.cbAFamKhk, "cbAFamKhk");
			this.cbAFamKhk.Name = "cbAFamKhk";
			// 
			// AnamneseControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ultraGroupBox1);
			this.Name = "AnamneseControl";
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ultraGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtpADiagnoseSince)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpADiagnoseSince;
		private Infragistics.Win.Misc.UltraLabel lableDiagnose;
       private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbAOther;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbANephro;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbAApoplex;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbAKhk;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbAPavk;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbAIgt;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbADiabMell;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbALipoDisorder;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbFamDiabMell;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbAFamApoplex;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbANone;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbAFamKhk;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.ComboBox cbSmoker;
	}
}
