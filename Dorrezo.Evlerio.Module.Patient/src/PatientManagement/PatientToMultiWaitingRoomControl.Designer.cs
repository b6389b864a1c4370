namespace Dorrezo.Evlerio.Module.Patient.PatientManagement
{
    partial class PatientToMultiWaitingRoomControl
    {
        private System.Windows.Forms.CheckBox _cbWaitingRoom;
        private System.Windows.Forms.ComboBox _cbPriority;
        private System.Windows.Forms.TextBox _tbRemark;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dteTime;
        private System.Windows.Forms.CheckBox _cbIsDate;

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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientToMultiWaitingRoomControl));
            this._cbWaitingRoom = new System.Windows.Forms.CheckBox();
            this._cbPriority = new System.Windows.Forms.ComboBox();
            this._tbRemark = new System.Windows.Forms.TextBox();
            this._dteTime = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._cbIsDate = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this._dteTime)).BeginInit();
            this.SuspendLayout();
            // 
            // _cbWaitingRoom
            // 
            resources.ApplyResources(this._cbWaitingRoom, "_cbWaitingRoom");
            this._cbWaitingRoom.Name = "_cbWaitingRoom";
            this._cbWaitingRoom.UseVisualStyleBackColor = true;
            // 
            // _cbPriority
            // 
            this._cbPriority.FormattingEnabled = true;
            resources.ApplyResources(this._cbPriority, "_cbPriority");
            this._cbPriority.Name = "_cbPriority";
            // 
            // _tbRemark
            // 
            resources.ApplyResources(this._tbRemark, "_tbRemark");
            this._tbRemark.Name = "_tbRemark";
            // 
            // _dteTime
            // 
            this._dteTime.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            resources.ApplyResources(this._dteTime, "_dteTime");
            this._dteTime.MaskInput = "{time}";
            this._dteTime.Name = "_dteTime";
            // 
            // _cbIsDate
            // 
            resources.ApplyResources(this._cbIsDate, "_cbIsDate");
            this._cbIsDate.Name = "_cbIsDate";
            this._cbIsDate.UseVisualStyleBackColor = true;
            // 
            // PatientToMultiWaitingRoomControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._cbIsDate);
            this.Controls.Add(this._dteTime);
            this.Controls.Add(this._tbRemark);
            this.Controls.Add(this._cbPriority);
            this.Controls.Add(this._cbWaitingRoom);
            this.Name = "PatientToMultiWaitingRoomControl";
            ((System.ComponentModel.ISupportInitialize)(this._dteTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
