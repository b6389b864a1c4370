using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.HausarztPlus.ContractManagementS3C
{
    partial class EditCareProviderParticipationDialog
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditCareProviderParticipationDialog));
            this.lblInfo = new System.Windows.Forms.Label();
            this.labParticipationFrom = new System.Windows.Forms.Label();
            this._cbDelete = new System.Windows.Forms.CheckBox();
            this.dtpParticipationFrom = new Dorrezo.Evlerio.Win.CustomDateTimePicker();
            this.dtpParticipationUntil = new Dorrezo.Evlerio.Win.CustomDateTimePicker();
            this.labParticipationTo = new System.Windows.Forms.Label();
            this.lblInfo2 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._cbGroup = new System.Windows.Forms.ComboBox();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            this.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpParticipationFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpParticipationUntil)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this._cbGroup);
            this.ContentPanel.Controls.Add(label1);
            this.ContentPanel.Controls.Add(this.lblInfo2);
            this.ContentPanel.Controls.Add(this.dtpParticipationUntil);
            this.ContentPanel.Controls.Add(this.labParticipationTo);
            this.ContentPanel.Controls.Add(this.dtpParticipationFrom);
            this.ContentPanel.Controls.Add(this._cbDelete);
            this.ContentPanel.Controls.Add(this.labParticipationFrom);
            this.ContentPanel.Controls.Add(this.lblInfo);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // CancelBtn
            // 
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            // 
            // OkBtn
            // 
            resources.ApplyResources(this.OkBtn, "OkBtn");
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Name = "label1";
            // 
            // lblInfo
            // 
            this.lblInfo.AutoEllipsis = true;
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.Name = "lblInfo";
            // 
            // labParticipationFrom
            // 
            this.labParticipationFrom.AutoEllipsis = true;
            resources.ApplyResources(this.labParticipationFrom, "labParticipationFrom");
            this.labParticipationFrom.Name = "labParticipationFrom";
            // 
            // _cbDelete
            // 
            resources.ApplyResources(this._cbDelete, "_cbDelete");
            this._cbDelete.Name = "_cbDelete";
            this._cbDelete.UseVisualStyleBackColor = true;
            // 
            // dtpParticipationFrom
            // 
            this.dtpParticipationFrom.FillUpCenturyNumber = 20;
            resources.ApplyResources(this.dtpParticipationFrom, "dtpParticipationFrom");
            this.dtpParticipationFrom.Mode = Dorrezo.Evlerio.Win.CustomDateTimePicker.CustomDateTimeControlMode.DateTimeEditor;
            this.dtpParticipationFrom.Name = "dtpParticipationFrom";
            this.dtpParticipationFrom.PromptChar = ' ';
            this.dtpParticipationFrom.SelectedDate = null;
            this.dtpParticipationFrom.Value = null;
            this.dtpParticipationFrom.ValueChanged += new System.EventHandler(this.dtpParticipationFrom_ValueChanged);
            // 
            // dtpParticipationUntil
            // 
            this.dtpParticipationUntil.FillUpCenturyNumber = 20;
            resources.ApplyResources(this.dtpParticipationUntil, "dtpParticipationUntil");
            this.dtpParticipationUntil.Mode = Dorrezo.Evlerio.Win.CustomDateTimePicker.CustomDateTimeControlMode.DateTimeEditor;
            this.dtpParticipationUntil.Name = "dtpParticipationUntil";
            this.dtpParticipationUntil.PromptChar = ' ';
            this.dtpParticipationUntil.SelectedDate = null;
            this.dtpParticipationUntil.Value = null;
            // 
            // labParticipationTo
            // 
            this.labParticipationTo.AutoEllipsis = true;
            resources.ApplyResources(this.labParticipationTo, "labParticipationTo");
            this.labParticipationTo.Name = "labParticipationTo";
            // 
            // lblInfo2
            // 
            resources.ApplyResources(this.lblInfo2, "lblInfo2");
            this.lblInfo2.AutoEllipsis = true;
            this.lblInfo2.Name = "lblInfo2";
            // 
            // _cbGroup
            // 
            this._cbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbGroup.FormattingEnabled = true;
            resources.ApplyResources(this._cbGroup, "_cbGroup");
            this._cbGroup.Name = "_cbGroup";
            // 
            // EditCareProviderParticipationDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "EditCareProviderParticipationDialog";
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpParticipationFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpParticipationUntil)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labParticipationFrom;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.CheckBox _cbDelete;
        private Dorrezo.Evlerio.Win.CustomDateTimePicker dtpParticipationFrom;
        private Dorrezo.Evlerio.Win.CustomDateTimePicker dtpParticipationUntil;
        private System.Windows.Forms.Label labParticipationTo;
        private System.Windows.Forms.Label lblInfo2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ComboBox _cbGroup;
    }
}
