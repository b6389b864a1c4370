namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates.AllOthers
{
	partial class MedicationRebatesForm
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

		#region Coding Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MedicationRebatesForm));
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxHausarztPlus)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBoxRebatesLogo
			// 
			appearance1.ImageHAlign = Infragistics.Win.HAlign.Right;
			appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.pictureBoxRebatesLogo.Appearance = appearance1;
			resources.ApplyResources(this.pictureBoxRebatesLogo, "pictureBoxRebatesLogo");
			// 
			// substitutionControlPanel
			//
			resources.ApplyResources(this.substitutionControlPanel, "substitutionControlPanel");
			//
			// initialPackageControlPanel
			//
			resources.ApplyResources(this.initialPackageControlPanel, "initialPackageControlPanel");
			//
			// pictureBoxHausarztPlus
			// 
			resources.ApplyResources(this.pictureBoxHausarztPlus, "pictureBoxHausarztPlus");
			// 
			// MedicationRebatesForm
			//
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "MedicationRebatesForm";
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxHausarztPlus)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
