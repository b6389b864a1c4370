namespace Dorrezo.Evlerio.Module.Dmp.ContractManagement
{
    partial class CancelCareProviderParticipationDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label labParticipationUntil;
        private Dorrezo.Evlerio.Win.CustomDateTimePicker _dtpParticipationUntil;
        private System.Windows.Forms.Panel ContentPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraButton _ubCancel;
        private Infragistics.Win.Misc.UltraButton _ubAccept;
        private System.Windows.Forms.Label _LabelCareProvider;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CancelCareProviderParticipationDialog));
            this.lblInfo = new System.Windows.Forms.Label();
            this.labParticipationUntil = new System.Windows.Forms.Label();
            this._dtpParticipationUntil = new Dorrezo.Evlerio.Win.CustomDateTimePicker();
            this.ContentPanel = new System.Windows.Forms.Panel();
            this._LabelCareProvider = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this._ubCancel = new Infragistics.Win.Misc.UltraButton();
            this._ubAccept = new Infragistics.Win.Misc.UltraButton();
            System.Windows.Forms.Label dispatchTypeLabel;
            dispatchTypeLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._dtpParticipationUntil)).BeginInit();
            this.ContentPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dispatchTypeLabel
            // 
            resources.ApplyResources(dispatchTypeLabel, "dispatchTypeLabel");
            dispatchTypeLabel.BackColor = System.Drawing.Color.Transparent;
            dispatchTypeLabel.Name = "dispatchTypeLabel";
            // 
            // lblInfo
            // 
            this.lblInfo.AutoEllipsis = true;
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.Name = "lblInfo";
            // 
            // labParticipationUntil
            // 
            resources.ApplyResources(this.labParticipationUntil, "labParticipationUntil");
            this.labParticipationUntil.Name = "labParticipationUntil";
            // 
            // _dtpParticipationUntil
            // 
            this._dtpParticipationUntil.FillUpCenturyNumber = 20;
            resources.ApplyResources(this._dtpParticipationUntil, "_dtpParticipationUntil");
            this._dtpParticipationUntil.Mode = Dorrezo.Evlerio.Win.CustomDateTimePicker.CustomDateTimeControlMode.DateTimeEditor;
            this._dtpParticipationUntil.Name = "_dtpParticipationUntil";
            this._dtpParticipationUntil.NotifyDateAutoChangedMessage = null;
            this._dtpParticipationUntil.PromptChar = ' ';
            this._dtpParticipationUntil.SelectedDate = null;
            this._dtpParticipationUntil.Value = null;
            // 
            // ContentPanel
            // 
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            this.ContentPanel.Controls.Add(this._LabelCareProvider);
            this.ContentPanel.Controls.Add(dispatchTypeLabel);
            this.ContentPanel.Controls.Add(this._dtpParticipationUntil);
            this.ContentPanel.Controls.Add(this.labParticipationUntil);
            this.ContentPanel.Controls.Add(this.lblInfo);
            this.ContentPanel.Name = "ContentPanel";
            // 
            // _LabelCareProvider
            // 
            resources.ApplyResources(this._LabelCareProvider, "_LabelCareProvider");
            this._LabelCareProvider.Name = "_LabelCareProvider";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ContentPanel, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this._ubCancel);
            this.panel2.Controls.Add(this._ubAccept);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // _ubCancel
            // 
            resources.ApplyResources(this._ubCancel, "_ubCancel");
            this._ubCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._ubCancel.Name = "_ubCancel";
            this._ubCancel.Click += new System.EventHandler(this._ubCancel_Click);
            // 
            // _ubAccept
            // 
            resources.ApplyResources(this._ubAccept, "_ubAccept");
            this._ubAccept.Name = "_ubAccept";
            this._ubAccept.Click += new System.EventHandler(this._ubAccept_Click);
            // 
            // CancelCareProviderParticipationDialog
            // 
            this.AcceptButton = this._ubAccept;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._ubCancel;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CancelCareProviderParticipationDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this._dtpParticipationUntil)).EndInit();
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
