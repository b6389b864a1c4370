namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
{
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class ScheinErrorDetailControl : UserControl
    {
        private GroupBox gb_Details;
        private Label _lbErrors;
        private Label _lbError;
        private Label l_KvkValid;
        private Label _lbKvkValid;
        private Label l_InsuranceValid;
        private Label _lbInsuranceValid;
        private Label l_InsuranceNumber;
        private Label _lbInsuranceNumber;
        private Label l_Insurance;
        private Label _lbInsurance;
        private Label l_State;
        private Label _lbStatus;
        private Label _lbPatientData;

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(ScheinErrorDetailControl));
            this.gb_Details = new global::System.Windows.Forms.GroupBox();
            this._lbErrors = new global::System.Windows.Forms.Label();
            this._lbError = new global::System.Windows.Forms.Label();
            this.l_KvkValid = new global::System.Windows.Forms.Label();
            this._lbKvkValid = new global::System.Windows.Forms.Label();
            this.l_InsuranceValid = new global::System.Windows.Forms.Label();
            this._lbInsuranceValid = new global::System.Windows.Forms.Label();
            this.l_InsuranceNumber = new global::System.Windows.Forms.Label();
            this._lbInsuranceNumber = new global::System.Windows.Forms.Label();
            this.l_Insurance = new global::System.Windows.Forms.Label();
            this._lbInsurance = new global::System.Windows.Forms.Label();
            this.l_State = new global::System.Windows.Forms.Label();
            this._lbStatus = new global::System.Windows.Forms.Label();
            this._lbPatientData = new global::System.Windows.Forms.Label();
            this.gb_Details.SuspendLayout();
            this.SuspendLayout();
            this.gb_Details.Controls.Add(this._lbErrors);
            this.gb_Details.Controls.Add(this._lbError);
            this.gb_Details.Controls.Add(this.l_KvkValid);
            this.gb_Details.Controls.Add(this._lbKvkValid);
            this.gb_Details.Controls.Add(this.l_InsuranceValid);
            this.gb_Details.Controls.Add(this._lbInsuranceValid);
            this.gb_Details.Controls.Add(this.l_InsuranceNumber);
            this.gb_Details.Controls.Add(this._lbInsuranceNumber);
            this.gb_Details.Controls.Add(this.l_Insurance);
            this.gb_Details.Controls.Add(this._lbInsurance);
            this.gb_Details.Controls.Add(this.l_State);
            this.gb_Details.Controls.Add(this._lbStatus);
            this.gb_Details.Controls.Add(this._lbPatientData);
            resources.ApplyResources(this.gb_Details, "gb_Details");
            this.gb_Details.Name = "gb_Details";
            this.gb_Details.TabStop = false;
            resources.ApplyResources(this._lbErrors, "_lbErrors");
            this._lbErrors.Name = "_lbErrors";
            resources.ApplyResources(this._lbError, "_lbError");
            this._lbError.Name = "_lbError";
            resources.ApplyResources(this.l_KvkValid, "l_KvkValid");
            this.l_KvkValid.Name = "l_KvkValid";
            resources.ApplyResources(this._lbKvkValid, "_lbKvkValid");
            this._lbKvkValid.Name = "_lbKvkValid";
            resources.ApplyResources(this.l_InsuranceValid, "l_InsuranceValid");
            this.l_InsuranceValid.Name = "l_InsuranceValid";
            resources.ApplyResources(this._lbInsuranceValid, "_lbInsuranceValid");
            this._lbInsuranceValid.Name = "_lbInsuranceValid";
            resources.ApplyResources(this.l_InsuranceNumber, "l_InsuranceNumber");
            this.l_InsuranceNumber.Name = "l_InsuranceNumber";
            resources.ApplyResources(this._lbInsuranceNumber, "_lbInsuranceNumber");
            this._lbInsuranceNumber.Name = "_lbInsuranceNumber";
            resources.ApplyResources(this.l_Insurance, "l_Insurance");
            this.l_Insurance.Name = "l_Insurance";
            resources.ApplyResources(this._lbInsurance, "_lbInsurance");
            this._lbInsurance.Name = "_lbInsurance";
            resources.ApplyResources(this.l_State, "l_State");
            this.l_State.Name = "l_State";
            resources.ApplyResources(this._lbStatus, "_lbStatus");
            this._lbStatus.Name = "_lbStatus";
            resources.ApplyResources(this._lbPatientData, "_lbPatientData");
            this._lbPatientData.Name = "_lbPatientData";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gb_Details);
            this.Name = "ScheinErrorDetailControl";
            this.gb_Details.ResumeLayout(false);
            this.gb_Details.PerformLayout();
            this.ResumeLayout(false);
        }        
    }
}
