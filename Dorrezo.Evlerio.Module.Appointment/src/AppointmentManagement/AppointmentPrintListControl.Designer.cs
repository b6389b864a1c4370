namespace Dorrezo.Evlerio.Module.Appointment.AppointmentManagement
{
    partial class AppointmentPrintListControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppointmentPrintListControl));
            this._pCommon = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._pDetails = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbLandScape = new System.Windows.Forms.CheckBox();
            this.lRemark = new System.Windows.Forms.Label();
            this.cbRemark = new System.Windows.Forms.CheckBox();
            this.lAppointmentType = new System.Windows.Forms.Label();
            this.cbAppointmentType = new System.Windows.Forms.CheckBox();
            this.lCalName = new System.Windows.Forms.Label();
            this.rbDateShort = new System.Windows.Forms.RadioButton();
            this.lDate = new System.Windows.Forms.Label();
            this.rbDateLong = new System.Windows.Forms.RadioButton();
            this.cbCalName = new System.Windows.Forms.CheckBox();
            this.tbFooter = new System.Windows.Forms.TextBox();
            this.tbPrelude = new System.Windows.Forms.TextBox();
            this.lHeader = new System.Windows.Forms.Label();
            this.lFooter = new System.Windows.Forms.Label();
            this.lPrelude = new System.Windows.Forms.Label();
            this.tbHeader = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbOnlyStartTime = new System.Windows.Forms.CheckBox();
            this._pCommon.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this._pDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pCommon
            // 
            this._pCommon.Controls.Add(this.groupBox1);
            resources.ApplyResources(this._pCommon, "_pCommon");
            this._pCommon.Name = "_pCommon";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._pDetails);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // _pDetails
            // 
            this._pDetails.Controls.Add(this.label2);
            this._pDetails.Controls.Add(this.cbOnlyStartTime);
            this._pDetails.Controls.Add(this.label1);
            this._pDetails.Controls.Add(this.cbLandScape);
            this._pDetails.Controls.Add(this.lRemark);
            this._pDetails.Controls.Add(this.cbRemark);
            this._pDetails.Controls.Add(this.lAppointmentType);
            this._pDetails.Controls.Add(this.cbAppointmentType);
            this._pDetails.Controls.Add(this.lCalName);
            this._pDetails.Controls.Add(this.rbDateShort);
            this._pDetails.Controls.Add(this.lDate);
            this._pDetails.Controls.Add(this.rbDateLong);
            this._pDetails.Controls.Add(this.cbCalName);
            this._pDetails.Controls.Add(this.tbFooter);
            this._pDetails.Controls.Add(this.tbPrelude);
            this._pDetails.Controls.Add(this.lHeader);
            this._pDetails.Controls.Add(this.lFooter);
            this._pDetails.Controls.Add(this.lPrelude);
            this._pDetails.Controls.Add(this.tbHeader);
            resources.ApplyResources(this._pDetails, "_pDetails");
            this._pDetails.Name = "_pDetails";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cbLandScape
            // 
            resources.ApplyResources(this.cbLandScape, "cbLandScape");
            this.cbLandScape.Name = "cbLandScape";
            this.cbLandScape.UseVisualStyleBackColor = true;
            this.cbLandScape.CheckedChanged += new System.EventHandler(this.Control_CheckedChanged);
            // 
            // lRemark
            // 
            resources.ApplyResources(this.lRemark, "lRemark");
            this.lRemark.Name = "lRemark";
            // 
            // cbRemark
            // 
            resources.ApplyResources(this.cbRemark, "cbRemark");
            this.cbRemark.Name = "cbRemark";
            this.cbRemark.UseVisualStyleBackColor = true;
            this.cbRemark.CheckedChanged += new System.EventHandler(this.Control_CheckedChanged);
            // 
            // lAppointmentType
            // 
            resources.ApplyResources(this.lAppointmentType, "lAppointmentType");
            this.lAppointmentType.Name = "lAppointmentType";
            // 
            // cbAppointmentType
            // 
            resources.ApplyResources(this.cbAppointmentType, "cbAppointmentType");
            this.cbAppointmentType.Name = "cbAppointmentType";
            this.cbAppointmentType.UseVisualStyleBackColor = true;
            this.cbAppointmentType.CheckedChanged += new System.EventHandler(this.Control_CheckedChanged);
            // 
            // lCalName
            // 
            resources.ApplyResources(this.lCalName, "lCalName");
            this.lCalName.Name = "lCalName";
            // 
            // rbDateShort
            // 
            resources.ApplyResources(this.rbDateShort, "rbDateShort");
            this.rbDateShort.Checked = true;
            this.rbDateShort.Name = "rbDateShort";
            this.rbDateShort.TabStop = true;
            this.rbDateShort.UseVisualStyleBackColor = true;
            this.rbDateShort.CheckedChanged += new System.EventHandler(this.Control_CheckedChanged);
            // 
            // lDate
            // 
            resources.ApplyResources(this.lDate, "lDate");
            this.lDate.Name = "lDate";
            // 
            // rbDateLong
            // 
            resources.ApplyResources(this.rbDateLong, "rbDateLong");
            this.rbDateLong.Name = "rbDateLong";
            this.rbDateLong.UseVisualStyleBackColor = true;
            this.rbDateLong.CheckedChanged += new System.EventHandler(this.Control_CheckedChanged);
            // 
            // cbCalName
            // 
            resources.ApplyResources(this.cbCalName, "cbCalName");
            this.cbCalName.Name = "cbCalName";
            this.cbCalName.UseVisualStyleBackColor = true;
            this.cbCalName.CheckedChanged += new System.EventHandler(this.Control_CheckedChanged);
            // 
            // tbFooter
            // 
            resources.ApplyResources(this.tbFooter, "tbFooter");
            this.tbFooter.Name = "tbFooter";
            this.tbFooter.TextChanged += new System.EventHandler(this.tbFooter_TextChanged);
            this.tbFooter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._Controls_KeyPress);
            // 
            // tbPrelude
            // 
            resources.ApplyResources(this.tbPrelude, "tbPrelude");
            this.tbPrelude.Name = "tbPrelude";
            this.tbPrelude.TextChanged += new System.EventHandler(this.tbPrelude_TextChanged);
            this.tbPrelude.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._Controls_KeyPress);
            // 
            // lHeader
            // 
            resources.ApplyResources(this.lHeader, "lHeader");
            this.lHeader.ForeColor = System.Drawing.Color.Red;
            this.lHeader.Name = "lHeader";
            // 
            // lFooter
            // 
            resources.ApplyResources(this.lFooter, "lFooter");
            this.lFooter.ForeColor = System.Drawing.Color.Red;
            this.lFooter.Name = "lFooter";
            // 
            // lPrelude
            // 
            resources.ApplyResources(this.lPrelude, "lPrelude");
            this.lPrelude.ForeColor = System.Drawing.Color.Red;
            this.lPrelude.Name = "lPrelude";
            // 
            // tbHeader
            // 
            resources.ApplyResources(this.tbHeader, "tbHeader");
            this.tbHeader.Name = "tbHeader";
            this.tbHeader.TextChanged += new System.EventHandler(this.tbHeader_TextChanged);
            this.tbHeader.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._Controls_KeyPress);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cbOnlyStartTime
            // 
            resources.ApplyResources(this.cbOnlyStartTime, "cbOnlyStartTime");
            this.cbOnlyStartTime.Name = "cbOnlyStartTime";
            this.cbOnlyStartTime.UseVisualStyleBackColor = true;
            this.cbOnlyStartTime.CheckedChanged += new System.EventHandler(this.Control_CheckedChanged);
            // 
            // AppointmentPrintListControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pCommon);
            this.Name = "AppointmentPrintListControl";
            this._pCommon.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this._pDetails.ResumeLayout(false);
            this._pDetails.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel _pCommon;
        private System.Windows.Forms.Label lFooter;
        private System.Windows.Forms.Label lPrelude;
        private System.Windows.Forms.TextBox tbHeader;
        private System.Windows.Forms.Label lHeader;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel _pDetails;
        private System.Windows.Forms.Label lRemark;
        private System.Windows.Forms.CheckBox cbRemark;
        private System.Windows.Forms.Label lAppointmentType;
        private System.Windows.Forms.CheckBox cbAppointmentType;
        private System.Windows.Forms.Label lCalName;
        private System.Windows.Forms.RadioButton rbDateShort;
        private System.Windows.Forms.Label lDate;
        private System.Windows.Forms.RadioButton rbDateLong;
        private System.Windows.Forms.CheckBox cbCalName;
        private System.Windows.Forms.TextBox tbFooter;
        private System.Windows.Forms.TextBox tbPrelude;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbLandScape;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbOnlyStartTime;
    }
}
