namespace Dorrezo.Evlerio.Module.HausarztPlus.ContractManagement
{
    using System.ComponentModel;
    using System.Windows.Forms;

    partial class EditCareProviderParticipationDialog
    {
        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditCareProviderParticipationDialog));
            this._labelLANR = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.labParticipationFrom = new System.Windows.Forms.Label();
            this._cbDelete = new System.Windows.Forms.CheckBox();
            this.dtpParticipationFrom = new Dorrezo.Evlerio.Win.CustomDateTimePicker();
            this.dtpParticipationUntil = new Dorrezo.Evlerio.Win.CustomDateTimePicker();
            this.labParticipationTo = new System.Windows.Forms.Label();
            this.lblInfo2 = new System.Windows.Forms.Label();
            this._cbDispatchType = new System.Windows.Forms.ComboBox();
            this._cbLANR = new System.Windows.Forms.ComboBox();
            this._cbFeeAnnex = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            System.Windows.Forms.Label dispatchTypeLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblFeeAnnex = new System.Windows.Forms.Label();
            this.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpParticipationFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpParticipationUntil)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this._cbFeeAnnex);
            this.ContentPanel.Controls.Add(lblFeeAnnex);
            this.ContentPanel.Controls.Add(this._cbLANR);
            this.ContentPanel.Controls.Add(this._labelLANR);
            this.ContentPanel.Controls.Add(this._cbDispatchType);
            this.ContentPanel.Controls.Add(dispatchTypeLabel);
            this.ContentPanel.Controls.Add(this.lblInfo2);
            this.ContentPanel.Controls.Add(this.dtpParticipationUntil);
            this.ContentPanel.Controls.Add(this.labParticipationTo);
            this.ContentPanel.Controls.Add(this.dtpParticipationFrom);
            this.ContentPanel.Controls.Add(this._cbDelete);
            this.ContentPanel.Controls.Add(this.labParticipationFrom);
            this.ContentPanel.Controls.Add(this.lblInfo);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            resources.ApplyResources(this.CancelBtn, "CancelBtn");
            resources.ApplyResources(this.OkBtn, "OkBtn");
            // 
            // dispatchTypeLabel
            // 
            resources.ApplyResources(dispatchTypeLabel, "dispatchTypeLabel");
            dispatchTypeLabel.BackColor = System.Drawing.Color.Transparent;
            dispatchTypeLabel.Name = "dispatchTypeLabel";
            // 
            // lblFeeAnnex
            // 
            resources.ApplyResources(lblFeeAnnex, "lblFeeAnnex");
            lblFeeAnnex.BackColor = System.Drawing.Color.Transparent;
            lblFeeAnnex.Name = "lblFeeAnnex";
            // 
            //  _labelLANR
            // 
            resources.ApplyResources(this._labelLANR, "_labelLANR");
            this._labelLANR.BackColor = System.Drawing.Color.Transparent;
            this._labelLANR.Name = "_labelLANR";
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
            // _cbDispatchType
            // 
            this._cbDispatchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbDispatchType.FormattingEnabled = true;
            resources.ApplyResources(this._cbDispatchType, "_cbDispatchType");
            this._cbDispatchType.Name = "_cbDispatchType";
            // 
            // _cbLANR
            // 
            this._cbLANR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbLANR.FormattingEnabled = true;
            resources.ApplyResources(this._cbLANR, "_cbLANR");
            this._cbLANR.Name = "_cbLANR";
            this._cbLANR.SelectedIndexChanged += new System.EventHandler(this._cbLANR_SelectedIndexChanged);
            // 
            // _cbFeeAnnex
            // 
            this._cbFeeAnnex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbFeeAnnex.FormattingEnabled = true;
            resources.ApplyResources(this._cbFeeAnnex, "_cbFeeAnnex");
            this._cbFeeAnnex.Name = "_cbFeeAnnex";
            this._cbFeeAnnex.SelectedIndexChanged += new System.EventHandler(this._cbFeeAnnex_SelectedIndexChanged);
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
        #endregion
    }
}
