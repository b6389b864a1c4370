namespace Dorrezo.Evlerio.Module.Medication
{
	partial class MedicationOptionsControl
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MedicationOptionsControl));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.cbAMAutIdem = new System.Windows.Forms.CheckBox();
			this.cbAMFarbCheck = new System.Windows.Forms.CheckBox();
			this.gbAutIdem = new System.Windows.Forms.GroupBox();
			this.radioButtonAutIdemRebatedForPatient = new System.Windows.Forms.RadioButton();
			this.radioButtonAlwaysAutIdem = new System.Windows.Forms.RadioButton();
			this.checkBoxInitAutIdem = new System.Windows.Forms.CheckBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.checkBoxIdenticalCreationDate = new System.Windows.Forms.CheckBox();
			this.checkBoxPermanentmedication = new System.Windows.Forms.CheckBox();
			this.labelMepDescription = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.label11 = new System.Windows.Forms.Label();
			this.labelAMTSVersion = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.labelLastAMTSUpdate = new System.Windows.Forms.Label();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.comboBoxFocusPatientBasedSearch = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.comboBoxCatalogSearchArea = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.checkBoxSortRebatedPackagesToFrontInMedicationSearch = new System.Windows.Forms.CheckBox();
			this.checkBoxShowRemovePackageSizeSearchFilterQuestion = new MedicationOptionsControl.ShowAutIdemCheckBox();
			this.checkBoxShowAutIdemQuestion = new MedicationOptionsControl.ShowAutIdemCheckBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.PackageAmountCB = new System.Windows.Forms.ComboBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.comboBoxUnknownPatientSearchView = new System.Windows.Forms.ComboBox();
			this.comboBoxKnownPatientSearchView = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.labelGALRAVIOVersion = new System.Windows.Forms.Label();
			this.lblARVDBDate = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.labelLastPricesUpdate = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.labelLastPackagesUpdate = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.maskedTextBoxFrequentPackagesCount = new System.Windows.Forms.MaskedTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.groupBox1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.gbAutIdem.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.panel3.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.panel2);
			this.groupBox1.Controls.Add(this.panel3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// panel2
			// 
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Controls.Add(this.groupBox4);
			this.panel2.Controls.Add(this.gbAutIdem);
			this.panel2.Controls.Add(this.groupBox5);
			this.panel2.Name = "panel2";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.cbAMAutIdem);
			this.groupBox4.Controls.Add(this.cbAMFarbCheck);
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			// 
			// cbAMAutIdem
			// 
			resources.ApplyResources(this.cbAMAutIdem, "cbAMAutIdem");
			this.cbAMAutIdem.Name = "cbAMAutIdem";
			this.cbAMAutIdem.UseVisualStyleBackColor = true;
			// 
			// cbAMFarbCheck
			// 
			resources.ApplyResources(this.cbAMFarbCheck, "cbAMFarbCheck");
			this.cbAMFarbCheck.Name = "cbAMFarbCheck";
			this.cbAMFarbCheck.UseVisualStyleBackColor = true;
			// 
			// gbAutIdem
			// 
			resources.ApplyResources(this.gbAutIdem, "gbAutIdem");
			this.gbAutIdem.Controls.Add(this.radioButtonAutIdemRebatedForPatient);
			this.gbAutIdem.Controls.Add(this.radioButtonAlwaysAutIdem);
			this.gbAutIdem.Controls.Add(this.checkBoxInitAutIdem);
			this.gbAutIdem.Name = "gbAutIdem";
			this.gbAutIdem.TabStop = false;
			// 
			// radioButtonAutIdemRebatedForPatient
			// 
			resources.ApplyResources(this.radioButtonAutIdemRebatedForPatient, "radioButtonAutIdemRebatedForPatient");
			this.radioButtonAutIdemRebatedForPatient.Name = "radioButtonAutIdemRebatedForPatient";
			this.radioButtonAutIdemRebatedForPatient.TabStop = true;
			this.radioButtonAutIdemRebatedForPatient.UseVisualStyleBackColor = true;
			// 
			// radioButtonAlwaysAutIdem
			// 
			resources.ApplyResources(this.radioButtonAlwaysAutIdem, "radioButtonAlwaysAutIdem");
			this.radioButtonAlwaysAutIdem.Name = "radioButtonAlwaysAutIdem";
			this.radioButtonAlwaysAutIdem.TabStop = true;
			this.radioButtonAlwaysAutIdem.UseVisualStyleBackColor = true;
			// 
			// checkBoxInitAutIdem
			// 
			resources.ApplyResources(this.checkBoxInitAutIdem, "checkBoxInitAutIdem");
			this.checkBoxInitAutIdem.Name = "checkBoxInitAutIdem";
			this.checkBoxInitAutIdem.UseVisualStyleBackColor = true;
			this.checkBoxInitAutIdem.CheckedChanged += new System.EventHandler(this.CheckBoxInitAutIdem_CheckedChanged);
			// 
			// groupBox5
			// 
			resources.ApplyResources(this.groupBox5, "groupBox5");
			this.groupBox5.Controls.Add(this.checkBoxIdenticalCreationDate);
			this.groupBox5.Controls.Add(this.checkBoxPermanentmedication);
			this.groupBox5.Controls.Add(this.labelMepDescription);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.TabStop = false;
			// 
			// checkBoxIdenticalCreationDate
			// 
			resources.ApplyResources(this.checkBoxIdenticalCreationDate, "checkBoxIdenticalCreationDate");
			this.checkBoxIdenticalCreationDate.Name = "checkBoxIdenticalCreationDate";
			this.checkBoxIdenticalCreationDate.UseVisualStyleBackColor = true;
			// 
			// checkBoxPermanentmedication
			// 
			resources.ApplyResources(this.checkBoxPermanentmedication, "checkBoxPermanentmedication");
			this.checkBoxPermanentmedication.Name = "checkBoxPermanentmedication";
			this.checkBoxPermanentmedication.UseVisualStyleBackColor = true;
			// 
			// labelMepDescription
			// 
			resources.ApplyResources(this.labelMepDescription, "labelMepDescription");
			this.labelMepDescription.Name = "labelMepDescription";
			// 
			// panel3
			// 
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Controls.Add(this.groupBox11);
			this.panel3.Controls.Add(this.groupBox9);
			this.panel3.Controls.Add(this.groupBox10);
			this.panel3.Controls.Add(this.groupBox8);
			this.panel3.Controls.Add(this.groupBox7);
			this.panel3.Controls.Add(this.groupBox3);
			this.panel3.Controls.Add(this.groupBox6);
			this.panel3.Controls.Add(this.groupBox2);
			this.panel3.Name = "panel3";
			// 
			// groupBox11
			// 
			resources.ApplyResources(this.groupBox11, "groupBox11");
			this.groupBox11.Controls.Add(this.label11);
			this.groupBox11.Controls.Add(this.labelAMTSVersion);
			this.groupBox11.Controls.Add(this.label17);
			this.groupBox11.Controls.Add(this.labelLastAMTSUpdate);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.TabStop = false;
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// labelAMTSVersion
			// 
			resources.ApplyResources(this.labelAMTSVersion, "labelAMTSVersion");
			this.labelAMTSVersion.Name = "labelAMTSVersion";
			// 
			// label17
			// 
			resources.ApplyResources(this.label17, "label17");
			this.label17.Name = "label17";
			// 
			// labelLastAMTSUpdate
			// 
			resources.ApplyResources(this.labelLastAMTSUpdate, "labelLastAMTSUpdate");
			this.labelLastAMTSUpdate.Name = "labelLastAMTSUpdate";
			// 
			// groupBox9
			// 
			resources.ApplyResources(this.groupBox9, "groupBox9");
			this.groupBox9.Controls.Add(this.comboBoxFocusPatientBasedSearch);
			this.groupBox9.Controls.Add(this.label7);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.TabStop = false;
			// 
			// comboBoxFocusPatientBasedSearch
			// 
			this.comboBoxFocusPatientBasedSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxFocusPatientBasedSearch.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxFocusPatientBasedSearch, "comboBoxFocusPatientBasedSearch");
			this.comboBoxFocusPatientBasedSearch.Name = "comboBoxFocusPatientBasedSearch";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// groupBox10
			// 
			resources.ApplyResources(this.groupBox10, "groupBox10");
			this.groupBox10.Controls.Add(this.comboBoxCatalogSearchArea);
			this.groupBox10.Controls.Add(this.label8);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.TabStop = false;
			// 
			// comboBoxCatalogSearchArea
			// 
			this.comboBoxCatalogSearchArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCatalogSearchArea.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxCatalogSearchArea, "comboBoxCatalogSearchArea");
			this.comboBoxCatalogSearchArea.Name = "comboBoxCatalogSearchArea";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// groupBox8
			// 
			resources.ApplyResources(this.groupBox8, "groupBox8");
			this.groupBox8.Controls.Add(this.checkBoxSortRebatedPackagesToFrontInMedicationSearch);
			this.groupBox8.Controls.Add(this.checkBoxShowRemovePackageSizeSearchFilterQuestion);
			this.groupBox8.Controls.Add(this.checkBoxShowAutIdemQuestion);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.TabStop = false;
			// 
			// checkBoxSortRebatedPackagesToFrontInMedicationSearch
			// 
			resources.ApplyResources(this.checkBoxSortRebatedPackagesToFrontInMedicationSearch, "checkBoxSortRebatedPackagesToFrontInMedicationSearch");
			this.checkBoxSortRebatedPackagesToFrontInMedicationSearch.Name = "checkBoxSortRebatedPackagesToFrontInMedicationSearch";
			this.checkBoxSortRebatedPackagesToFrontInMedicationSearch.UseVisualStyleBackColor = true;
			// 
			// checkBoxShowRemovePackageSizeSearchFilterQuestion
			// 
			resources.ApplyResources(this.checkBoxShowRemovePackageSizeSearchFilterQuestion, "checkBoxShowRemovePackageSizeSearchFilterQuestion");
			this.checkBoxShowRemovePackageSizeSearchFilterQuestion.Name = "checkBoxShowRemovePackageSizeSearchFilterQuestion";
			this.checkBoxShowRemovePackageSizeSearchFilterQuestion.UseVisualStyleBackColor = true;
			// 
			// checkBoxShowAutIdemQuestion
			// 
			resources.ApplyResources(this.checkBoxShowAutIdemQuestion, "checkBoxShowAutIdemQuestion");
			this.checkBoxShowAutIdemQuestion.Name = "checkBoxShowAutIdemQuestion";
			this.checkBoxShowAutIdemQuestion.UseVisualStyleBackColor = true;
			// 
			// groupBox7
			// 
			resources.ApplyResources(this.groupBox7, "groupBox7");
			this.groupBox7.Controls.Add(this.label6);
			this.groupBox7.Controls.Add(this.PackageAmountCB);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.TabStop = false;
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// PackageAmountCB
			// 
			this.PackageAmountCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PackageAmountCB.FormattingEnabled = true;
			resources.ApplyResources(this.PackageAmountCB, "PackageAmountCB");
			this.PackageAmountCB.Name = "PackageAmountCB";
			// 
			// groupBox3
			// 
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Controls.Add(this.comboBoxUnknownPatientSearchView);
			this.groupBox3.Controls.Add(this.comboBoxKnownPatientSearchView);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// comboBoxUnknownPatientSearchView
			// 
			resources.ApplyResources(this.comboBoxUnknownPatientSearchView, "comboBoxUnknownPatientSearchView");
			this.comboBoxUnknownPatientSearchView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxUnknownPatientSearchView.FormattingEnabled = true;
			this.comboBoxUnknownPatientSearchView.Name = "comboBoxUnknownPatientSearchView";
			// 
			// comboBoxKnownPatientSearchView
			// 
			resources.ApplyResources(this.comboBoxKnownPatientSearchView, "comboBoxKnownPatientSearchView");
			this.comboBoxKnownPatientSearchView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxKnownPatientSearchView.FormattingEnabled = true;
			this.comboBoxKnownPatientSearchView.Name = "comboBoxKnownPatientSearchView";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// groupBox6
			// 
			resources.ApplyResources(this.groupBox6, "groupBox6");
			this.groupBox6.Controls.Add(this.label9);
			this.groupBox6.Controls.Add(this.labelGALRAVIOVersion);
			this.groupBox6.Controls.Add(this.lblARVDBDate);
			this.groupBox6.Controls.Add(this.label10);
			this.groupBox6.Controls.Add(this.labelLastPricesUpdate);
			this.groupBox6.Controls.Add(this.label5);
			this.groupBox6.Controls.Add(this.label4);
			this.groupBox6.Controls.Add(this.labelLastPackagesUpdate);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.TabStop = false;
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// labelGALRAVIOVersion
			// 
			resources.ApplyResources(this.labelGALRAVIOVersion, "labelGALRAVIOVersion");
			this.labelGALRAVIOVersion.Name = "labelGALRAVIOVersion";
			// 
			// lblARVDBDate
			// 
			resources.ApplyResources(this.lblARVDBDate, "lblARVDBDate");
			this.lblARVDBDate.Name = "lblARVDBDate";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// labelLastPricesUpdate
			// 
			resources.ApplyResources(this.labelLastPricesUpdate, "labelLastPricesUpdate");
			this.labelLastPricesUpdate.Name = "labelLastPricesUpdate";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// labelLastPackagesUpdate
			// 
			resources.ApplyResources(this.labelLastPackagesUpdate, "labelLastPackagesUpdate");
			this.labelLastPackagesUpdate.Name = "labelLastPackagesUpdate";
			// 
			// groupBox2
			// 
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Controls.Add(this.maskedTextBoxFrequentPackagesCount);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// maskedTextBoxFrequentPackagesCount
			// 
			resources.ApplyResources(this.maskedTextBoxFrequentPackagesCount, "maskedTextBoxFrequentPackagesCount");
			this.maskedTextBoxFrequentPackagesCount.Name = "maskedTextBoxFrequentPackagesCount";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// panel4
			// 
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Controls.Add(this.groupBox1);
			this.panel4.Name = "panel4";
			// 
			// MedicationOptionsControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel4);
			this.Name = "MedicationOptionsControl";
			this.Load += new System.EventHandler(this.MedicationOptionsControl_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.gbAutIdem.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.groupBox11.ResumeLayout(false);
			this.groupBox11.PerformLayout();
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			this.groupBox10.ResumeLayout(false);
			this.groupBox10.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.ComboBox comboBoxUnknownPatientSearchView;
		private System.Windows.Forms.ComboBox comboBoxKnownPatientSearchView;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.MaskedTextBox maskedTextBoxFrequentPackagesCount;
		private System.Windows.Forms.GroupBox gbAutIdem;
		private System.Windows.Forms.RadioButton radioButtonAutIdemRebatedForPatient;
		private System.Windows.Forms.RadioButton radioButtonAlwaysAutIdem;
		private System.Windows.Forms.CheckBox checkBoxInitAutIdem;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.CheckBox checkBoxIdenticalCreationDate;
		private System.Windows.Forms.CheckBox checkBoxPermanentmedication;
		private System.Windows.Forms.Label labelMepDescription;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label labelLastPricesUpdate;
		private System.Windows.Forms.Label labelLastPackagesUpdate;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox PackageAmountCB;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.GroupBox groupBox8;
		private MedicationOptionsControl.ShowAutIdemCheckBox checkBoxShowAutIdemQuestion;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.ComboBox comboBoxCatalogSearchArea;
		private System.Windows.Forms.Label label8;
		private MedicationOptionsControl.ShowAutIdemCheckBox checkBoxShowRemovePackageSizeSearchFilterQuestion;
		private System.Windows.Forms.CheckBox checkBoxSortRebatedPackagesToFrontInMedicationSearch;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.ComboBox comboBoxFocusPatientBasedSearch;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label lblARVDBDate;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label labelGALRAVIOVersion;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox cbAMFarbCheck;
		private System.Windows.Forms.CheckBox cbAMAutIdem;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label labelAMTSVersion;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label labelLastAMTSUpdate;
	}
}
