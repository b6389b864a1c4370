namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
{
    partial class DailyOverviewDetailsControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DailyOverviewDetailsControl));
            this.gb_Details = new System.Windows.Forms.GroupBox();
            this.lv_DiaLei = new Dorrezo.Evlerio.Client.UI.SortedListView();
            this.ch_Diagnoses = new System.Windows.Forms.ColumnHeader();
            this.ch_Leistungen = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.l_KvkLastRead = new System.Windows.Forms.Label();
            this.l_IsApproved = new System.Windows.Forms.Label();
            this.l_HealthInsuranceValue = new System.Windows.Forms.TextBox();
            this.l_GenderValue = new System.Windows.Forms.Label();
            this.l_Gender = new System.Windows.Forms.Label();
            this.l_BirthDateValue = new System.Windows.Forms.Label();
            this.l_BirthDate = new System.Windows.Forms.Label();
            this.l_CardValidationValue = new System.Windows.Forms.Label();
            this.l_InsuranceNumberValue = new System.Windows.Forms.Label();
            this.l_StateValue = new System.Windows.Forms.Label();
            this.l_NameValue = new System.Windows.Forms.Label();
            this.l_CardValidation = new System.Windows.Forms.Label();
            this.l_InsuranceNumber = new System.Windows.Forms.Label();
            this.l_State = new System.Windows.Forms.Label();
            this.l_HealthInsurance = new System.Windows.Forms.Label();
            this.l_PatientData = new System.Windows.Forms.Label();
            this.gb_Details.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_Details
            // 
            this.gb_Details.Controls.Add(this.lv_DiaLei);
            this.gb_Details.Controls.Add(this.panel1);
            resources.ApplyResources(this.gb_Details, "gb_Details");
            this.gb_Details.Name = "gb_Details";
            this.gb_Details.TabStop = false;
            // 
            // lv_DiaLei
            // 
            this.lv_DiaLei.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_Diagnoses,
            this.ch_Leistungen});
            resources.ApplyResources(this.lv_DiaLei, "lv_DiaLei");
            this.lv_DiaLei.FullRowSelect = true;
            this.lv_DiaLei.GridLines = true;
            this.lv_DiaLei.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv_DiaLei.HideSelection = false;
            this.lv_DiaLei.Name = "lv_DiaLei";
            this.lv_DiaLei.ShowItemToolTips = true;
            this.lv_DiaLei.UseCompatibleStateImageBehavior = false;
            this.lv_DiaLei.View = System.Windows.Forms.View.Details;
            // 
            // ch_Diagnoses
            // 
            resources.ApplyResources(this.ch_Diagnoses, "ch_Diagnoses");
            // 
            // ch_Leistungen
            // 
            resources.ApplyResources(this.ch_Leistungen, "ch_Leistungen");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.l_KvkLastRead);
            this.panel1.Controls.Add(this.l_IsApproved);
            this.panel1.Controls.Add(this.l_HealthInsuranceValue);
            this.panel1.Controls.Add(this.l_GenderValue);
            this.panel1.Controls.Add(this.l_Gender);
            this.panel1.Controls.Add(this.l_BirthDateValue);
            this.panel1.Controls.Add(this.l_BirthDate);
            this.panel1.Controls.Add(this.l_CardValidationValue);
            this.panel1.Controls.Add(this.l_InsuranceNumberValue);
            this.panel1.Controls.Add(this.l_StateValue);
            this.panel1.Controls.Add(this.l_NameValue);
            this.panel1.Controls.Add(this.l_CardValidation);
            this.panel1.Controls.Add(this.l_InsuranceNumber);
            this.panel1.Controls.Add(this.l_State);
            this.panel1.Controls.Add(this.l_HealthInsurance);
            this.panel1.Controls.Add(this.l_PatientData);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // l_KvkLastRead
            // 
            resources.ApplyResources(this.l_KvkLastRead, "l_KvkLastRead");
            this.l_KvkLastRead.Name = "l_KvkLastRead";
            // 
            // l_IsApproved
            // 
            resources.ApplyResources(this.l_IsApproved, "l_IsApproved");
            this.l_IsApproved.Name = "l_IsApproved";
            // 
            // l_HealthInsuranceValue
            // 
            this.l_HealthInsuranceValue.BackColor = System.Drawing.SystemColors.Window;
            this.l_HealthInsuranceValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.l_HealthInsuranceValue, "l_HealthInsuranceValue");
            this.l_HealthInsuranceValue.Name = "l_HealthInsuranceValue";
            // 
            // l_GenderValue
            // 
            resources.ApplyResources(this.l_GenderValue, "l_GenderValue");
            this.l_GenderValue.Name = "l_GenderValue";
            // 
            // l_Gender
            // 
            resources.ApplyResources(this.l_Gender, "l_Gender");
            this.l_Gender.Name = "l_Gender";
            // 
            // l_BirthDateValue
            // 
            resources.ApplyResources(this.l_BirthDateValue, "l_BirthDateValue");
            this.l_BirthDateValue.Name = "l_BirthDateValue";
            // 
            // l_BirthDate
            // 
            resources.ApplyResources(this.l_BirthDate, "l_BirthDate");
            this.l_BirthDate.Name = "l_BirthDate";
            // 
            // l_CardValidationValue
            // 
            resources.ApplyResources(this.l_CardValidationValue, "l_CardValidationValue");
            this.l_CardValidationValue.Name = "l_CardValidationValue";
            // 
            // l_InsuranceNumberValue
            // 
            resources.ApplyResources(this.l_InsuranceNumberValue, "l_InsuranceNumberValue");
            this.l_InsuranceNumberValue.Name = "l_InsuranceNumberValue";
            // 
            // l_StateValue
            // 
            resources.ApplyResources(this.l_StateValue, "l_StateValue");
            this.l_StateValue.Name = "l_StateValue";
            // 
            // l_NameValue
            // 
            resources.ApplyResources(this.l_NameValue, "l_NameValue");
            this.l_NameValue.Name = "l_NameValue";
            // 
            // l_CardValidation
            // 
            resources.ApplyResources(this.l_CardValidation, "l_CardValidation");
            this.l_CardValidation.Name = "l_CardValidation";
            // 
            // l_InsuranceNumber
            // 
            resources.ApplyResources(this.l_InsuranceNumber, "l_InsuranceNumber");
            this.l_InsuranceNumber.Name = "l_InsuranceNumber";
            // 
            // l_State
            // 
            resources.ApplyResources(this.l_State, "l_State");
            this.l_State.Name = "l_State";
            // 
            // l_HealthInsurance
            // 
            resources.ApplyResources(this.l_HealthInsurance, "l_HealthInsurance");
            this.l_HealthInsurance.Name = "l_HealthInsurance";
            // 
            // l_PatientData
            // 
            resources.ApplyResources(this.l_PatientData, "l_PatientData");
            this.l_PatientData.Name = "l_PatientData";
            // 
            // DailyOverviewDetailsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gb_Details);
            this.Name = "DailyOverviewDetailsControl";
            this.gb_Details.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_Details;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox l_HealthInsuranceValue;
        private System.Windows.Forms.Label l_Gender;
        private System.Windows.Forms.Label l_BirthDate;
        private System.Windows.Forms.Label l_CardValidationValue;
        private System.Windows.Forms.Label l_InsuranceNumberValue;
        private System.Windows.Forms.Label l_CardValidation;
        private System.Windows.Forms.Label l_InsuranceNumber;
        private System.Windows.Forms.Label l_State;
        private System.Windows.Forms.Label l_HealthInsurance;
        private System.Windows.Forms.Label l_PatientData;
        private Dorrezo.Evlerio.Client.UI.SortedListView lv_DiaLei;
        private System.Windows.Forms.ColumnHeader ch_Diagnoses;
        private System.Windows.Forms.ColumnHeader ch_Leistungen;
        private System.Windows.Forms.Label l_IsApproved;
        private System.Windows.Forms.Label l_KvkLastRead;
        private System.Windows.Forms.Label l_GenderValue;
        private System.Windows.Forms.Label l_BirthDateValue;
        private System.Windows.Forms.Label l_StateValue;
        private System.Windows.Forms.Label l_NameValue;

    }
}
