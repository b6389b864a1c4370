namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Medications
{
	partial class AsthmaCopdMedicationStatusUC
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AsthmaCopdMedicationStatusUC));
			this._pnlHeader = new System.Windows.Forms.Panel();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this._pnlData = new System.Windows.Forms.Panel();
			this._chkContraIndication = new System.Windows.Forms.CheckBox();
			this._chkNone = new System.Windows.Forms.CheckBox();
			this._chkLongTimeMedication = new System.Windows.Forms.CheckBox();
			this._chkOnDemand = new System.Windows.Forms.CheckBox();
			this._pnlHeader.SuspendLayout();
			this._pnlData.SuspendLayout();
			this.SuspendLayout();
			// 
			// _pnlHeader
			// 
			this._pnlHeader.Controls.Add(this.label9);
			this._pnlHeader.Controls.Add(this.label8);
			this._pnlHeader.Controls.Add(this.label7);
			this._pnlHeader.Controls.Add(this.label5);
			resources.ApplyResources(this._pnlHeader, "_pnlHeader");
			this._pnlHeader.Name = "_pnlHeader";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// _pnlData
			// 
			this._pnlData.Controls.Add(this._chkContraIndication);
			this._pnlData.Controls.Add(this._chkNone);
			this._pnlData.Controls.Add(this._chkLongTimeMedication);
			this._pnlData.Controls.Add(this._chkOnDemand);
			resources.ApplyResources(this._pnlData, "_pnlData");
			this._pnlData.Name = "_pnlData";
			// 
			// _chkContraIndication
			// 
			resources.ApplyResources(this._chkContraIndication, "_chkContraIndication");
			this._chkContraIndication.Name = "_chkContraIndication";
			this._chkContraIndication.UseVisualStyleBackColor = true;
			this._chkContraIndication.CheckStateChanged += new System.EventHandler(this.HandleCheckStateChanged);
			this._chkContraIndication.CheckedChanged += new System.EventHandler(this.HandleCheckedChanged);
			// 
			// _chkNone
			// 
			resources.ApplyResources(this._chkNone, "_chkNone");
			this._chkNone.Name = "_chkNone";
			this._chkNone.UseVisualStyleBackColor = true;
			this._chkNone.CheckStateChanged += new System.EventHandler(this.HandleCheckStateChanged);
			this._chkNone.CheckedChanged += new System.EventHandler(this.HandleCheckedChanged);
			// 
			// _chkLongTimeMedication
			// 
			resources.ApplyResources(this._chkLongTimeMedication, "_chkLongTimeMedication");
			this._chkLongTimeMedication.Name = "_chkLongTimeMedication";
			this._chkLongTimeMedication.UseVisualStyleBackColor = true;
			this._chkLongTimeMedication.CheckStateChanged += new System.EventHandler(this.HandleCheckStateChanged);
			this._chkLongTimeMedication.CheckedChanged += new System.EventHandler(this.HandleCheckedChanged);
			// 
			// _chkOnDemand
			// 
			resources.ApplyResources(this._chkOnDemand, "_chkOnDemand");
			this._chkOnDemand.Name = "_chkOnDemand";
			this._chkOnDemand.UseVisualStyleBackColor = true;
			this._chkOnDemand.CheckStateChanged += new System.EventHandler(this.HandleCheckStateChanged);
			this._chkOnDemand.CheckedChanged += new System.EventHandler(this.HandleCheckedChanged);
			// 
			// AsthmaCopdMedicationStatusUC
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._pnlData);
			this.Controls.Add(this._pnlHeader);
			this.Name = "AsthmaCopdMedicationStatusUC";
			this.Load += new System.EventHandler(this.MedicationAsthmaControl_Load);
			this._pnlHeader.ResumeLayout(false);
			this._pnlHeader.PerformLayout();
			this._pnlData.ResumeLayout(false);
			this._pnlData.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		#region Declarations
		private System.Windows.Forms.Panel _pnlHeader;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Panel _pnlData;
		private System.Windows.Forms.CheckBox _chkContraIndication;
		private System.Windows.Forms.CheckBox _chkNone;
		private System.Windows.Forms.CheckBox _chkLongTimeMedication;
		private System.Windows.Forms.CheckBox _chkOnDemand;
		#endregion
	}
}
