
namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.AdministrativeData
{
	partial class DmpIndicationRowUC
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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._pnlHeader = new System.Windows.Forms.Panel();
			this.label9 = new Infragistics.Win.Misc.UltraLabel();
			this.label1 = new Infragistics.Win.Misc.UltraLabel();
			this.label7 = new Infragistics.Win.Misc.UltraLabel();
			this.label5 = new Infragistics.Win.Misc.UltraLabel();
			this._pnlData = new System.Windows.Forms.Panel();
			this._cboDmpFallnummer = new System.Windows.Forms.ComboBox();
			this._chkFollow = new System.Windows.Forms.CheckBox();
			this._chkFirst = new System.Windows.Forms.CheckBox();
			this._pnlModuleParticipation = new System.Windows.Forms.Panel();
			this.ModuleParticipationLabel = new Infragistics.Win.Misc.UltraLabel();
			this._lblIndication = new Infragistics.Win.Misc.UltraLabel();
			this._chkPnp = new System.Windows.Forms.CheckBox();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this._optModuleParticipationNo = new DeselectableRadioButton();
			this._optModuleParticipationYes = new DeselectableRadioButton();
			this._pnlHeader.SuspendLayout();
			this._pnlData.SuspendLayout();
			this._pnlModuleParticipation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// _pnlHeader
			// 
			this._pnlHeader.Controls.Add(this.label9);
			this._pnlHeader.Controls.Add(this.label1);
			this._pnlHeader.Controls.Add(this.label7);
			this._pnlHeader.Controls.Add(this.label5);
			this._pnlHeader.Location = new System.Drawing.Point(0, 0);
			this._pnlHeader.Name = "_pnlHeader";
			this._pnlHeader.Size = new System.Drawing.Size(483, 37);
			this._pnlHeader.TabIndex = 0;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(317, 4);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(64, 14);
			this.label9.TabIndex = 3;
			this.label9.Text = "Fallnummer";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(116, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "Einschreibung wegen:";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(231, 4);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(80, 31);
			this.label7.TabIndex = 2;
			this.label7.Text = "Verlaufs- Dokumentation";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(145, 4);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(80, 31);
			this.label5.TabIndex = 1;
			this.label5.Text = "Erstmalige Dokumentation";
			// 
			// _pnlData
			// 
			this._pnlData.Controls.Add(this._chkPnp);
			this._pnlData.Controls.Add(this._cboDmpFallnummer);
			this._pnlData.Controls.Add(this._chkFollow);
			this._pnlData.Controls.Add(this._chkFirst);
			this._pnlData.Controls.Add(this._pnlModuleParticipation);
			this._pnlData.Controls.Add(this._lblIndication);
			this._pnlData.Location = new System.Drawing.Point(0, 37);
			this._pnlData.Name = "_pnlData";
			this._pnlData.Size = new System.Drawing.Size(715, 23);
			this._pnlData.TabIndex = 1;
			// 
			// _cboDmpFallnummer
			// 
			this._cboDmpFallnummer.FormattingEnabled = true;
			this._cboDmpFallnummer.Location = new System.Drawing.Point(317, 1);
			this._cboDmpFallnummer.MaxLength = 7;
			this._cboDmpFallnummer.Name = "_cboDmpFallnummer";
			this._cboDmpFallnummer.Size = new System.Drawing.Size(80, 21);
			this._cboDmpFallnummer.TabIndex = 5;
			this._cboDmpFallnummer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._cboDmpFallnummer_KeyPress);
			this._cboDmpFallnummer.Validating += new System.ComponentModel.CancelEventHandler(this._cboDmpFallnummer_Validating);
			// 
			// _chkFollow
			// 
			this._chkFollow.AutoSize = true;
			this._chkFollow.Location = new System.Drawing.Point(264, 4);
			this._chkFollow.Name = "_chkFollow";
			this._chkFollow.Size = new System.Drawing.Size(15, 14);
			this._chkFollow.TabIndex = 2;
			this._chkFollow.UseVisualStyleBackColor = true;
			this._chkFollow.CheckedChanged += new System.EventHandler(this._chkFollow_CheckedChanged);
			// 
			// _chkFirst
			// 
			this._chkFirst.AutoSize = true;
			this._chkFirst.Location = new System.Drawing.Point(178, 4);
			this._chkFirst.Name = "_chkFirst";
			this._chkFirst.Size = new System.Drawing.Size(15, 14);
			this._chkFirst.TabIndex = 1;
			this._chkFirst.UseVisualStyleBackColor = true;
			this._chkFirst.CheckedChanged += new System.EventHandler(this._chkFirst_CheckedChanged);
			// 
			// _pnlModuleParticipation
			// 
			this._pnlModuleParticipation.Controls.Add(this._optModuleParticipationNo);
			this._pnlModuleParticipation.Controls.Add(this._optModuleParticipationYes);
			this._pnlModuleParticipation.Controls.Add(this.ModuleParticipationLabel);
			this._pnlModuleParticipation.Enabled = false;
			this._pnlModuleParticipation.Location = new System.Drawing.Point(403, 0);
			this._pnlModuleParticipation.Name = "_pnlModuleParticipation";
			this._pnlModuleParticipation.Size = new System.Drawing.Size(308, 22);
			this._pnlModuleParticipation.TabIndex = 4;
			// 
			// ModuleParticipationLabel
			// 
			this.ModuleParticipationLabel.AutoSize = true;
			this.ModuleParticipationLabel.Location = new System.Drawing.Point(3, 4);
			this.ModuleParticipationLabel.Name = "ModuleParticipationLabel";
			this.ModuleParticipationLabel.Size = new System.Drawing.Size(231, 14);
			this.ModuleParticipationLabel.TabIndex = 0;
			this.ModuleParticipationLabel.Text = "Modulteilnahme Chronische Herzinsuffizienz:";
			// 
			// _lblIndication
			// 
			this._lblIndication.AutoSize = true;
			this._lblIndication.Location = new System.Drawing.Point(3, 4);
			this._lblIndication.Name = "_lblIndication";
			this._lblIndication.Size = new System.Drawing.Size(27, 14);
			this._lblIndication.TabIndex = 0;
			this._lblIndication.Text = "KHK";
			// 
			// _chkPnp
			// 
			this._chkPnp.AutoSize = true;
			this._chkPnp.Location = new System.Drawing.Point(193, 4);
			this._chkPnp.Name = "_chkPnp";
			this._chkPnp.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this._chkPnp.Size = new System.Drawing.Size(51, 17);
			this._chkPnp.TabIndex = 6;
			this._chkPnp.Text = ":PNP";
			this._chkPnp.UseVisualStyleBackColor = true;
			this._chkPnp.CheckedChanged += new System.EventHandler(this._chkPnp_CheckedChanged);
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Services.Dmp.Contract.DmpDocumentationSelection);
			// 
			// _optModuleParticipationNo
			// 
			this._optModuleParticipationNo.AutoSize = true;
			this._optModuleParticipationNo.Checked = true;
			this._optModuleParticipationNo.Location = new System.Drawing.Point(261, 2);
			this._optModuleParticipationNo.Name = "_optModuleParticipationNo";
			this._optModuleParticipationNo.Size = new System.Drawing.Size(45, 17);
			this._optModuleParticipationNo.TabIndex = 2;
			this._optModuleParticipationNo.TabStop = true;
			this._optModuleParticipationNo.Text = "nein";
			this._optModuleParticipationNo.UseVisualStyleBackColor = true;
			// 
			// _optModuleParticipationYes
			// 
			this._optModuleParticipationYes.AutoSize = true;
			this._optModuleParticipationYes.Location = new System.Drawing.Point(228, 2);
			this._optModuleParticipationYes.Name = "_optModuleParticipationYes";
			this._optModuleParticipationYes.Size = new System.Drawing.Size(33, 17);
			this._optModuleParticipationYes.TabIndex = 1;
			this._optModuleParticipationYes.Text = "ja";
			this._optModuleParticipationYes.UseVisualStyleBackColor = true;
			// 
			// DmpIndicationRowUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._pnlData);
			this.Controls.Add(this._pnlHeader);
			this.Name = "DmpIndicationRowUC";
			this.Size = new System.Drawing.Size(720, 60);
			this._pnlHeader.ResumeLayout(false);
			this._pnlHeader.PerformLayout();
			this._pnlData.ResumeLayout(false);
			this._pnlData.PerformLayout();
			this._pnlModuleParticipation.ResumeLayout(false);
			this._pnlModuleParticipation.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Panel _pnlHeader;
		private Infragistics.Win.Misc.UltraLabel label9;
		private Infragistics.Win.Misc.UltraLabel label1;
		private Infragistics.Win.Misc.UltraLabel label7;
		private Infragistics.Win.Misc.UltraLabel label5;
		private System.Windows.Forms.Panel _pnlData;
		private System.Windows.Forms.Panel _pnlModuleParticipation;
		private Infragistics.Win.Misc.UltraLabel ModuleParticipationLabel;
		private Infragistics.Win.Misc.UltraLabel _lblIndication;
		private System.Windows.Forms.BindingSource bindingSource1;
		private DeselectableRadioButton _optModuleParticipationNo;
		private DeselectableRadioButton _optModuleParticipationYes;
		private System.Windows.Forms.CheckBox _chkFollow;
		private System.Windows.Forms.CheckBox _chkFirst;
		private System.Windows.Forms.ComboBox _cboDmpFallnummer;
		private System.Windows.Forms.CheckBox _chkPnp;
	}
}
