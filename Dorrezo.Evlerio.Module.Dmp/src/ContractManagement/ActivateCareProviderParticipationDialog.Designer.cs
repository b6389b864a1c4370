namespace Dorrezo.Evlerio.Module.Dmp.ContractManagement
{
    partial class ActivateCareProviderParticipationDialog
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraButton _ubCancel;
        private Infragistics.Win.Misc.UltraButton _ubAccept;
        private System.Windows.Forms.Label lblInfo1;
        private Win.CustomDateTimePicker dtpParticipationFrom;
        private System.Windows.Forms.Label labParticipationFrom;
        private System.Windows.Forms.Label _LabelCareProvider;


        /// <summary>
        /// Nicht mehr verwendete Ressourcen bereinigen.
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt dieser Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this._LabelCareProvider = new System.Windows.Forms.Label();
            this.lblInfo1 = new System.Windows.Forms.Label();
            this.dtpParticipationFrom = new Dorrezo.Evlerio.Win.CustomDateTimePicker();
            this.labParticipationFrom = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this._ubCancel = new Infragistics.Win.Misc.UltraButton();
            this._ubAccept = new Infragistics.Win.Misc.UltraButton();
            System.Windows.Forms.Label dispatchTypeLabel;
            dispatchTypeLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpParticipationFrom)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dispatchTypeLabel
            // 
            dispatchTypeLabel.AutoSize = true;
            dispatchTypeLabel.BackColor = System.Drawing.Color.Transparent;
            dispatchTypeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            dispatchTypeLabel.Location = new System.Drawing.Point(3, 55);
            dispatchTypeLabel.Name = "dispatchTypeLabel";
            dispatchTypeLabel.Size = new System.Drawing.Size(58, 13);
            dispatchTypeLabel.TabIndex = 102;
            dispatchTypeLabel.Text = "Behandler:";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(341, 170);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._LabelCareProvider);
            this.panel1.Controls.Add(dispatchTypeLabel);
            this.panel1.Controls.Add(this.lblInfo1);
            this.panel1.Controls.Add(this.dtpParticipationFrom);
            this.panel1.Controls.Add(this.labParticipationFrom);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(335, 129);
            this.panel1.TabIndex = 0;
            // 
            // _LabelCareProvider
            // 
            this._LabelCareProvider.AutoSize = true;
            this._LabelCareProvider.Location = new System.Drawing.Point(86, 55);
            this._LabelCareProvider.Name = "_LabelCareProvider";
            this._LabelCareProvider.Size = new System.Drawing.Size(21, 13);
            this._LabelCareProvider.TabIndex = 103;
            this._LabelCareProvider.Text = "Dr.";
            // 
            // lblInfo1
            // 
            this.lblInfo1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInfo1.Location = new System.Drawing.Point(3, 6);
            this.lblInfo1.Name = "lblInfo1";
            this.lblInfo1.Size = new System.Drawing.Size(314, 34);
            this.lblInfo1.TabIndex = 1;
            this.lblInfo1.Text = "Bitte geben Sie den Teilnahmebeginn für den ausgewählten DMP-Vertrag an.";
            // 
            // dtpParticipationFrom
            // 
            this.dtpParticipationFrom.FillUpCenturyNumber = 20;
            this.dtpParticipationFrom.Location = new System.Drawing.Point(89, 88);
            this.dtpParticipationFrom.Mode = Dorrezo.Evlerio.Win.CustomDateTimePicker.CustomDateTimeControlMode.DateTimeEditor;
            this.dtpParticipationFrom.Name = "dtpParticipationFrom";
            this.dtpParticipationFrom.NotifyDateAutoChangedMessage = null;
            this.dtpParticipationFrom.PromptChar = ' ';
            this.dtpParticipationFrom.SelectedDate = null;
            this.dtpParticipationFrom.Size = new System.Drawing.Size(160, 21);
            this.dtpParticipationFrom.SpinWrap = true;
            this.dtpParticipationFrom.TabIndex = 0;
            this.dtpParticipationFrom.Value = null;
            // 
            // labParticipationFrom
            // 
            this.labParticipationFrom.AutoEllipsis = true;
            this.labParticipationFrom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labParticipationFrom.Location = new System.Drawing.Point(3, 80);
            this.labParticipationFrom.Name = "labParticipationFrom";
            this.labParticipationFrom.Size = new System.Drawing.Size(77, 32);
            this.labParticipationFrom.TabIndex = 21;
            this.labParticipationFrom.Text = "Teilnahme\r\nbeginnen zum:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this._ubCancel);
            this.panel2.Controls.Add(this._ubAccept);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 138);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(335, 29);
            this.panel2.TabIndex = 100;
            // 
            // _ubCancel
            // 
            this._ubCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._ubCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._ubCancel.Location = new System.Drawing.Point(251, 4);
            this._ubCancel.Name = "_ubCancel";
            this._ubCancel.Size = new System.Drawing.Size(75, 22);
            this._ubCancel.TabIndex = 3;
            this._ubCancel.Text = "Abbrechen";
            this._ubCancel.Click += new System.EventHandler(this._ubCancel_Click);
            // 
            // _ubAccept
            // 
            this._ubAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._ubAccept.Location = new System.Drawing.Point(170, 4);
            this._ubAccept.Name = "_ubAccept";
            this._ubAccept.Size = new System.Drawing.Size(75, 22);
            this._ubAccept.TabIndex = 2;
            this._ubAccept.Text = "OK";
            this._ubAccept.Click += new System.EventHandler(this._ubAccept_Click);
            // 
            // ActivateCareProviderParticipationDialog
            // 
            this.AcceptButton = this._ubAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._ubCancel;
            this.ClientSize = new System.Drawing.Size(341, 170);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivateCareProviderParticipationDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DMP Teilnahme beginnnen";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpParticipationFrom)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
