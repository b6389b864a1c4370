namespace Dorrezo.Evlerio.Module.Appointment
{
    partial class AppointmentToWaitingRoomDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppointmentToWaitingRoomDialog));
            this._lPatientData = new System.Windows.Forms.Label();
            this._lRemark = new System.Windows.Forms.Label();
            this._tbRemark = new System.Windows.Forms.TextBox();
            this._cbDate = new System.Windows.Forms.CheckBox();
            this._gbSingleWaitingRoomEntry = new System.Windows.Forms.GroupBox();
            this._cbWaitingRooms = new System.Windows.Forms.ComboBox();
            this._dteTime = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._gbPriority = new System.Windows.Forms.GroupBox();
            this._rbEmergency = new System.Windows.Forms.RadioButton();
            this._rbHigh = new System.Windows.Forms.RadioButton();
            this._rbMedium = new System.Windows.Forms.RadioButton();
            this._rbLow = new System.Windows.Forms.RadioButton();
            this._lEntryTime = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ContentPanel.SuspendLayout();
            this._gbSingleWaitingRoomEntry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dteTime)).BeginInit();
            this._gbPriority.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this._gbSingleWaitingRoomEntry);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // _lPatientData
            // 
            resources.ApplyResources(this._lPatientData, "_lPatientData");
            this._lPatientData.Name = "_lPatientData";
            // 
            // _lRemark
            // 
            resources.ApplyResources(this._lRemark, "_lRemark");
            this._lRemark.Name = "_lRemark";
            // 
            // _tbRemark
            // 
            resources.ApplyResources(this._tbRemark, "_tbRemark");
            this._tbRemark.Name = "_tbRemark";
            // 
            // _cbDate
            // 
            resources.ApplyResources(this._cbDate, "_cbDate");
            this._cbDate.Name = "_cbDate";
            this._cbDate.UseVisualStyleBackColor = true;
            // 
            // _gbSingleWaitingRoomEntry
            // 
            this._gbSingleWaitingRoomEntry.Controls.Add(this.label1);
            this._gbSingleWaitingRoomEntry.Controls.Add(this._cbWaitingRooms);
            this._gbSingleWaitingRoomEntry.Controls.Add(this._dteTime);
            this._gbSingleWaitingRoomEntry.Controls.Add(this._gbPriority);
            this._gbSingleWaitingRoomEntry.Controls.Add(this._tbRemark);
            this._gbSingleWaitingRoomEntry.Controls.Add(this._lPatientData);
            this._gbSingleWaitingRoomEntry.Controls.Add(this._lRemark);
            this._gbSingleWaitingRoomEntry.Controls.Add(this._cbDate);
            this._gbSingleWaitingRoomEntry.Controls.Add(this._lEntryTime);
            resources.ApplyResources(this._gbSingleWaitingRoomEntry, "_gbSingleWaitingRoomEntry");
            this._gbSingleWaitingRoomEntry.Name = "_gbSingleWaitingRoomEntry";
            this._gbSingleWaitingRoomEntry.TabStop = false;
            // 
            // _cbWaitingRooms
            // 
            this._cbWaitingRooms.FormattingEnabled = true;
            resources.ApplyResources(this._cbWaitingRooms, "_cbWaitingRooms");
            this._cbWaitingRooms.Name = "_cbWaitingRooms";
            // 
            // _dteTime
            // 
            this._dteTime.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            resources.ApplyResources(this._dteTime, "_dteTime");
            this._dteTime.MaskInput = "{time}";
            this._dteTime.Name = "_dteTime";
            // 
            // _gbPriority
            // 
            this._gbPriority.Controls.Add(this._rbEmergency);
            this._gbPriority.Controls.Add(this._rbHigh);
            this._gbPriority.Controls.Add(this._rbMedium);
            this._gbPriority.Controls.Add(this._rbLow);
            resources.ApplyResources(this._gbPriority, "_gbPriority");
            this._gbPriority.Name = "_gbPriority";
            this._gbPriority.TabStop = false;
            // 
            // _rbEmergency
            // 
            resources.ApplyResources(this._rbEmergency, "_rbEmergency");
            this._rbEmergency.Name = "_rbEmergency";
            this._rbEmergency.TabStop = true;
            this._rbEmergency.UseVisualStyleBackColor = true;
            // 
            // _rbHigh
            // 
            resources.ApplyResources(this._rbHigh, "_rbHigh");
            this._rbHigh.Name = "_rbHigh";
            this._rbHigh.TabStop = true;
            this._rbHigh.UseVisualStyleBackColor = true;
            // 
            // _rbMedium
            // 
            resources.ApplyResources(this._rbMedium, "_rbMedium");
            this._rbMedium.Name = "_rbMedium";
            this._rbMedium.TabStop = true;
            this._rbMedium.UseVisualStyleBackColor = true;
            // 
            // _rbLow
            // 
            resources.ApplyResources(this._rbLow, "_rbLow");
            this._rbLow.Name = "_rbLow";
            this._rbLow.TabStop = true;
            this._rbLow.UseVisualStyleBackColor = true;
            // 
            // _lEntryTime
            // 
            resources.ApplyResources(this._lEntryTime, "_lEntryTime");
            this._lEntryTime.Name = "_lEntryTime";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // AppointmentToWaitingRoomDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "AppointmentToWaitingRoomDialog";
            this.ContentPanel.ResumeLayout(false);
            this._gbSingleWaitingRoomEntry.ResumeLayout(false);
            this._gbSingleWaitingRoomEntry.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dteTime)).EndInit();
            this._gbPriority.ResumeLayout(false);
            this._gbPriority.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label _lPatientData;
        private System.Windows.Forms.Label _lRemark;
        private System.Windows.Forms.TextBox _tbRemark;
        private System.Windows.Forms.CheckBox _cbDate;
        private System.Windows.Forms.GroupBox _gbSingleWaitingRoomEntry;
        private System.Windows.Forms.GroupBox _gbPriority;
        private System.Windows.Forms.RadioButton _rbEmergency;
        private System.Windows.Forms.RadioButton _rbHigh;
        private System.Windows.Forms.RadioButton _rbMedium;
        private System.Windows.Forms.RadioButton _rbLow;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dteTime;
        private System.Windows.Forms.Label _lEntryTime;
        private System.Windows.Forms.ComboBox _cbWaitingRooms;
        private System.Windows.Forms.Label label1;
    }
}
