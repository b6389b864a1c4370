namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Brustkrebs
{
	partial class DmpBrkBefuTheraLokoRezControl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._gpBefuTheraLokoRez = new System.Windows.Forms.GroupBox();
			this._pnlBTRAndAbgTherapie = new System.Windows.Forms.Panel();
			this._chkAAT_Keine = new System.Windows.Forms.CheckBox();
			this._lblBTR_AndAbgTherapie = new System.Windows.Forms.Label();
			this._chkAAT_Andere = new System.Windows.Forms.CheckBox();
			this._chkAAT_EndoTherapie = new System.Windows.Forms.CheckBox();
			this._chkAAT_Chemotherapie = new System.Windows.Forms.CheckBox();
			this._chkAAT_Strahlentherapie = new System.Windows.Forms.CheckBox();
			this._chkAAT_Mastektomie = new System.Windows.Forms.CheckBox();
			this._chkAAT_Exzision = new System.Windows.Forms.CheckBox();
			this._chkAAT_Praeoperativ = new System.Windows.Forms.CheckBox();
			this._bsGeneral = new System.Windows.Forms.BindingSource(this.components);
			this._gpBefuTheraLokoRez.SuspendLayout();
			this._pnlBTRAndAbgTherapie.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._bsGeneral)).BeginInit();
			this.SuspendLayout();
			// 
			// _gpBefuTheraLokoRez
			// 
			this._gpBefuTheraLokoRez.Controls.Add(this._pnlBTRAndAbgTherapie);
			this._gpBefuTheraLokoRez.Dock = System.Windows.Forms.DockStyle.Fill;
			this._gpBefuTheraLokoRez.Location = new System.Drawing.Point(3, 3);
			this._gpBefuTheraLokoRez.Name = "_gpBefuTheraLokoRez";
			this._gpBefuTheraLokoRez.Size = new System.Drawing.Size(679, 97);
			this._gpBefuTheraLokoRez.TabIndex = 0;
			this._gpBefuTheraLokoRez.TabStop = false;
			this._gpBefuTheraLokoRez.Text = "Befunde und Therapie eines lokoregionären Rezidivs";
			// 
			// _pnlBTRAndAbgTherapie
			// 
			this._pnlBTRAndAbgTherapie.Controls.Add(this._chkAAT_Keine);
			this._pnlBTRAndAbgTherapie.Controls.Add(this._lblBTR_AndAbgTherapie);
			this._pnlBTRAndAbgTherapie.Controls.Add(this._chkAAT_Andere);
			this._pnlBTRAndAbgTherapie.Controls.Add(this._chkAAT_EndoTherapie);
			this._pnlBTRAndAbgTherapie.Controls.Add(this._chkAAT_Chemotherapie);
			this._pnlBTRAndAbgTherapie.Controls.Add(this._chkAAT_Strahlentherapie);
			this._pnlBTRAndAbgTherapie.Controls.Add(this._chkAAT_Mastektomie);
			this._pnlBTRAndAbgTherapie.Controls.Add(this._chkAAT_Exzision);
			this._pnlBTRAndAbgTherapie.Controls.Add(this._chkAAT_Praeoperativ);
			this._pnlBTRAndAbgTherapie.Location = new System.Drawing.Point(6, 25);
			this._pnlBTRAndAbgTherapie.Name = "_pnlBTRAndAbgTherapie";
			this._pnlBTRAndAbgTherapie.Size = new System.Drawing.Size(637, 61);
			this._pnlBTRAndAbgTherapie.TabIndex = 1;
			// 
			// _chkAAT_Keine
			// 
			this._chkAAT_Keine.AutoSize = true;
			this._chkAAT_Keine.Location = new System.Drawing.Point(531, 36);
			this._chkAAT_Keine.Name = "_chkAAT_Keine";
			this._chkAAT_Keine.Size = new System.Drawing.Size(53, 17);
			this._chkAAT_Keine.TabIndex = 7;
			this._chkAAT_Keine.Text = "Keine";
			this._chkAAT_Keine.UseVisualStyleBackColor = true;
			// 
			// _lblBTR_AndAbgTherapie
			// 
			this._lblBTR_AndAbgTherapie.AutoSize = true;
			this._lblBTR_AndAbgTherapie.Location = new System.Drawing.Point(3, 7);
			this._lblBTR_AndAbgTherapie.Name = "_lblBTR_AndAbgTherapie";
			this._lblBTR_AndAbgTherapie.Size = new System.Drawing.Size(132, 26);
			this._lblBTR_AndAbgTherapie.TabIndex = 0;
			this._lblBTR_AndAbgTherapie.Text = "Andauernde oder \r\nabgeschlossene Therapie:";
			// 
			// _chkAAT_Andere
			// 
			this._chkAAT_Andere.AutoSize = true;
			this._chkAAT_Andere.Location = new System.Drawing.Point(401, 36);
			this._chkAAT_Andere.Name = "_chkAAT_Andere";
			this._chkAAT_Andere.Size = new System.Drawing.Size(60, 17);
			this._chkAAT_Andere.TabIndex = 6;
			this._chkAAT_Andere.Text = "Andere";
			this._chkAAT_Andere.UseVisualStyleBackColor = true;
			// 
			// _chkAAT_EndoTherapie
			// 
			this._chkAAT_EndoTherapie.AutoSize = true;
			this._chkAAT_EndoTherapie.Location = new System.Drawing.Point(271, 36);
			this._chkAAT_EndoTherapie.Name = "_chkAAT_EndoTherapie";
			this._chkAAT_EndoTherapie.Size = new System.Drawing.Size(119, 17);
			this._chkAAT_EndoTherapie.TabIndex = 5;
			this._chkAAT_EndoTherapie.Text = "Endokrine Therapie";
			this._chkAAT_EndoTherapie.UseVisualStyleBackColor = true;
			// 
			// _chkAAT_Chemotherapie
			// 
			this._chkAAT_Chemotherapie.AutoSize = true;
			this._chkAAT_Chemotherapie.Location = new System.Drawing.Point(141, 36);
			this._chkAAT_Chemotherapie.Name = "_chkAAT_Chemotherapie";
			this._chkAAT_Chemotherapie.Size = new System.Drawing.Size(97, 17);
			this._chkAAT_Chemotherapie.TabIndex = 4;
			this._chkAAT_Chemotherapie.Text = "Chemotherapie";
			this._chkAAT_Chemotherapie.UseVisualStyleBackColor = true;
			// 
			// _chkAAT_Strahlentherapie
			// 
			this._chkAAT_Strahlentherapie.AutoSize = true;
			this._chkAAT_Strahlentherapie.Location = new System.Drawing.Point(531, 2);
			this._chkAAT_Strahlentherapie.Name = "_chkAAT_Strahlentherapie";
			this._chkAAT_Strahlentherapie.Size = new System.Drawing.Size(103, 17);
			this._chkAAT_Strahlentherapie.TabIndex = 3;
			this._chkAAT_Strahlentherapie.Text = "Strahlentherapie";
			this._chkAAT_Strahlentherapie.UseVisualStyleBackColor = true;
			// 
			// _chkAAT_Mastektomie
			// 
			this._chkAAT_Mastektomie.AutoSize = true;
			this._chkAAT_Mastektomie.Location = new System.Drawing.Point(401, 3);
			this._chkAAT_Mastektomie.Name = "_chkAAT_Mastektomie";
			this._chkAAT_Mastektomie.Size = new System.Drawing.Size(86, 17);
			this._chkAAT_Mastektomie.TabIndex = 2;
			this._chkAAT_Mastektomie.Text = "Mastektomie";
			this._chkAAT_Mastektomie.UseVisualStyleBackColor = true;
			// 
			// _chkAAT_Exzision
			// 
			this._chkAAT_Exzision.AutoSize = true;
			this._chkAAT_Exzision.Location = new System.Drawing.Point(271, 2);
			this._chkAAT_Exzision.Name = "_chkAAT_Exzision";
			this._chkAAT_Exzision.Size = new System.Drawing.Size(64, 17);
			this._chkAAT_Exzision.TabIndex = 1;
			this._chkAAT_Exzision.Text = "Exzision";
			this._chkAAT_Exzision.UseVisualStyleBackColor = true;
			// 
			// _chkAAT_Praeoperativ
			// 
			this._chkAAT_Praeoperativ.AutoSize = true;
			this._chkAAT_Praeoperativ.Location = new System.Drawing.Point(141, 3);
			this._chkAAT_Praeoperativ.Name = "_chkAAT_Praeoperativ";
			this._chkAAT_Praeoperativ.Size = new System.Drawing.Size(80, 17);
			this._chkAAT_Praeoperativ.TabIndex = 0;
			this._chkAAT_Praeoperativ.Text = "Präoperativ";
			this._chkAAT_Praeoperativ.UseVisualStyleBackColor = true;
			// 
			// _bsGeneral
			// 
			this._bsGeneral.DataSource = typeof(Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentationGeneral);
			// 
			// DmpBrkBefuTheraLokoRezControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._gpBefuTheraLokoRez);
			this.Name = "DmpBrkBefuTheraLokoRezControl";
			this.Padding = new System.Windows.Forms.Padding(3);
			this.Size = new System.Drawing.Size(685, 103);
			this._gpBefuTheraLokoRez.ResumeLayout(false);
			this._pnlBTRAndAbgTherapie.ResumeLayout(false);
			this._pnlBTRAndAbgTherapie.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._bsGeneral)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox _gpBefuTheraLokoRez;
		private System.Windows.Forms.BindingSource _bsGeneral;
		private System.Windows.Forms.Label _lblBTR_AndAbgTherapie;
		private System.Windows.Forms.Panel _pnlBTRAndAbgTherapie;
		private System.Windows.Forms.CheckBox _chkAAT_Praeoperativ;
		private System.Windows.Forms.CheckBox _chkAAT_EndoTherapie;
		private System.Windows.Forms.CheckBox _chkAAT_Chemotherapie;
		private System.Windows.Forms.CheckBox _chkAAT_Strahlentherapie;
		private System.Windows.Forms.CheckBox _chkAAT_Mastektomie;
		private System.Windows.Forms.CheckBox _chkAAT_Exzision;
		private System.Windows.Forms.CheckBox _chkAAT_Keine;
		private System.Windows.Forms.CheckBox _chkAAT_Andere;
	}
}
