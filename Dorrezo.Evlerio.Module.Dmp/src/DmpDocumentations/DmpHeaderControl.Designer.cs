namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations {
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Module.Dmp;
    using Infragistics.Win.UltraWinEditors;
    using Dorrezo.Evlerio.Client.Services;

    partial class DmpHeaderControl {
        private System.ComponentModel.IContainer components;

        private GroupBox _gbxStatus;
        private DmpIndicationStatusInfoControl dmpIndicationStatusInfoControl;

        private Label _lblHeaderDate;
        private Label _lblSignatureDate;
        private Label _lblFillInInstruction;
        private ComboBox _cboFillInInstruction;
        private Button _btnFillInInstruction;
        private FlowLayoutPanel _pnlIndicationStatusFlow;
        private UltraDateTimeEditor _dtpSignatureDate;
        private System.Windows.Forms.Panel panel1;
        private Panel _pnlErrorList;
        private UltraDateTimeEditor _dtpCreationDate;
        private Button _btnShowHeaderDateMsg;
        private Button _btnShowCreationDateMsg;
        private Label _lblQuarter;
        private ComboBox cboQuarter;

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._gbxStatus = new System.Windows.Forms.GroupBox();
            this._pnlErrorList = new System.Windows.Forms.Panel();
            this._pnlIndicationStatusFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.dmpIndicationStatusInfoControl = new Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.DmpIndicationStatusInfoControl();
            this._lblHeaderDate = new System.Windows.Forms.Label();
            this._lblSignatureDate = new System.Windows.Forms.Label();
            this._lblFillInInstruction = new System.Windows.Forms.Label();
            this._cboFillInInstruction = new System.Windows.Forms.ComboBox();
            this._btnFillInInstruction = new System.Windows.Forms.Button();
            this._dtpSignatureDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cboQuarter = new System.Windows.Forms.ComboBox();
            this._lblQuarter = new System.Windows.Forms.Label();
            this._btnShowCreationDateMsg = new System.Windows.Forms.Button();
            this._btnShowHeaderDateMsg = new System.Windows.Forms.Button();
            this._dtpCreationDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._gbxStatus.SuspendLayout();
            this._pnlIndicationStatusFlow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpSignatureDate)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpCreationDate)).BeginInit();
            this.SuspendLayout();
            // 
            // _gbxStatus
            // 
            this._gbxStatus.AutoSize = true;
            this._gbxStatus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._gbxStatus.Controls.Add(this._pnlErrorList);
            this._gbxStatus.Controls.Add(this._pnlIndicationStatusFlow);
            this._gbxStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this._gbxStatus.Location = new System.Drawing.Point(3, 3);
            this._gbxStatus.Name = "_gbxStatus";
            this._gbxStatus.Size = new System.Drawing.Size(888, 58);
            this._gbxStatus.TabIndex = 0;
            this._gbxStatus.TabStop = false;
            this._gbxStatus.Text = "Statusanzeige (Indikation und Prüfstatus)";
            // 
            // _pnlErrorList
            // 
            this._pnlErrorList.AutoScroll = true;
            this._pnlErrorList.AutoSize = true;
            this._pnlErrorList.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlErrorList.Location = new System.Drawing.Point(3, 55);
            this._pnlErrorList.Name = "_pnlErrorList";
            this._pnlErrorList.Size = new System.Drawing.Size(882, 0);
            this._pnlErrorList.TabIndex = 2;
            this._pnlErrorList.Visible = false;
            // 
            // _pnlIndicationStatusFlow
            // 
            this._pnlIndicationStatusFlow.Controls.Add(this.dmpIndicationStatusInfoControl);
            this._pnlIndicationStatusFlow.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlIndicationStatusFlow.Location = new System.Drawing.Point(3, 16);
            this._pnlIndicationStatusFlow.Name = "_pnlIndicationStatusFlow";
            this._pnlIndicationStatusFlow.Size = new System.Drawing.Size(882, 39);
            this._pnlIndicationStatusFlow.TabIndex = 1;
            // 
            // dmpIndicationStatusInfoControl
            // 
            this.dmpIndicationStatusInfoControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.dmpIndicationStatusInfoControl.AutoSize = true;
            this.dmpIndicationStatusInfoControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dmpIndicationStatusInfoControl.Location = new System.Drawing.Point(10, 10);
            this.dmpIndicationStatusInfoControl.Margin = new System.Windows.Forms.Padding(10);
            this.dmpIndicationStatusInfoControl.Name = "dmpIndicationStatusInfoControl";
            this.dmpIndicationStatusInfoControl.Size = new System.Drawing.Size(96, 23);
            this.dmpIndicationStatusInfoControl.TabIndex = 0;
            // 
            // _lblHeaderDate
            // 
            this._lblHeaderDate.AutoSize = true;
            this._lblHeaderDate.Location = new System.Drawing.Point(3, 10);
            this._lblHeaderDate.Name = "_lblHeaderDate";
            this._lblHeaderDate.Size = new System.Drawing.Size(61, 13);
            this._lblHeaderDate.TabIndex = 1;
            this._lblHeaderDate.Text = "Kopfdatum:";
            // 
            // _lblSignatureDate
            // 
            this._lblSignatureDate.AutoSize = true;
            this._lblSignatureDate.ForeColor = System.Drawing.Color.Red;
            this._lblSignatureDate.Location = new System.Drawing.Point(223, 10);
            this._lblSignatureDate.Name = "_lblSignatureDate";
            this._lblSignatureDate.Size = new System.Drawing.Size(67, 13);
            this._lblSignatureDate.TabIndex = 3;
            this._lblSignatureDate.Text = "Erstelldatum:";
            // 
            // _lblFillInInstruction
            // 
            this._lblFillInInstruction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._lblFillInInstruction.AutoSize = true;
            this._lblFillInInstruction.Location = new System.Drawing.Point(542, 10);
            this._lblFillInInstruction.Name = "_lblFillInInstruction";
            this._lblFillInInstruction.Size = new System.Drawing.Size(81, 13);
            this._lblFillInInstruction.TabIndex = 5;
            this._lblFillInInstruction.Text = "Ausfüllanleitung";
            // 
            // _cboFillInInstruction
            // 
            this._cboFillInInstruction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._cboFillInInstruction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cboFillInInstruction.FormattingEnabled = true;
            this._cboFillInInstruction.Location = new System.Drawing.Point(629, 6);
            this._cboFillInInstruction.Name = "_cboFillInInstruction";
            this._cboFillInInstruction.Size = new System.Drawing.Size(165, 21);
            this._cboFillInInstruction.TabIndex = 6;
            this._cboFillInInstruction.SelectedIndexChanged += new System.EventHandler(this._cboFillInInstruction_SelectedIndexChanged);
            // 
            // _btnFillInInstruction
            // 
            this._btnFillInInstruction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnFillInInstruction.Location = new System.Drawing.Point(800, 4);
            this._btnFillInInstruction.Name = "_btnFillInInstruction";
            this._btnFillInInstruction.Size = new System.Drawing.Size(75, 23);
            this._btnFillInInstruction.TabIndex = 7;
            this._btnFillInInstruction.Text = "Öffnen";
            this._btnFillInInstruction.UseVisualStyleBackColor = true;
            this._btnFillInInstruction.Click += new System.EventHandler(this._btnFillInInstruction_Click);
            // 
            // _dtpSignatureDate
            // 
            this._dtpSignatureDate.Location = new System.Drawing.Point(295, 6);
            this._dtpSignatureDate.Name = "_dtpSignatureDate";
            this._dtpSignatureDate.Size = new System.Drawing.Size(94, 21);
            this._dtpSignatureDate.TabIndex = 9;
            this._dtpSignatureDate.Value = null;
            this._dtpSignatureDate.ValueChanged += new System.EventHandler(this._dtpSignatureDate_ValueChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cboQuarter);
            this.panel1.Controls.Add(this._lblQuarter);
            this.panel1.Controls.Add(this._btnShowCreationDateMsg);
            this.panel1.Controls.Add(this._btnShowHeaderDateMsg);
            this.panel1.Controls.Add(this._dtpCreationDate);
            this.panel1.Controls.Add(this._lblHeaderDate);
            this.panel1.Controls.Add(this._btnFillInInstruction);
            this.panel1.Controls.Add(this._dtpSignatureDate);
            this.panel1.Controls.Add(this._cboFillInInstruction);
            this.panel1.Controls.Add(this._lblFillInInstruction);
            this.panel1.Controls.Add(this._lblSignatureDate);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 61);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(888, 59);
            this.panel1.TabIndex = 10;
            // 
            // cboQuarter
            // 
            this.cboQuarter.FormattingEnabled = true;
            this.cboQuarter.Location = new System.Drawing.Point(295, 32);
            this.cboQuarter.Name = "cboQuarter";
            this.cboQuarter.Size = new System.Drawing.Size(94, 21);
            this.cboQuarter.TabIndex = 14;
            this.cboQuarter.SelectedIndexChanged += new System.EventHandler(this.cboQuarter_SelectedIndexChanged);
            // 
            // _lblQuarter
            // 
            this._lblQuarter.AutoSize = true;
            this._lblQuarter.Location = new System.Drawing.Point(223, 35);
            this._lblQuarter.Name = "_lblQuarter";
            this._lblQuarter.Size = new System.Drawing.Size(44, 13);
            this._lblQuarter.TabIndex = 13;
            this._lblQuarter.Text = "Quartal:";
            // 
            // _btnShowCreationDateMsg
            // 
            this._btnShowCreationDateMsg.BackColor = System.Drawing.Color.Transparent;
            this._btnShowCreationDateMsg.FlatAppearance.BorderSize = 0;
            this._btnShowCreationDateMsg.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._btnShowCreationDateMsg.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._btnShowCreationDateMsg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnShowCreationDateMsg.ForeColor = System.Drawing.Color.Transparent;
            this._btnShowCreationDateMsg.Image = global::Dorrezo.Evlerio.Module.Dmp.SR.Informationen_16;
            this._btnShowCreationDateMsg.Location = new System.Drawing.Point(392, 4);
            this._btnShowCreationDateMsg.Name = "_btnShowCreationDateMsg";
            this._btnShowCreationDateMsg.Size = new System.Drawing.Size(22, 24);
            this._btnShowCreationDateMsg.TabIndex = 12;
            this._btnShowCreationDateMsg.UseVisualStyleBackColor = false;
            this._btnShowCreationDateMsg.Click += new System.EventHandler(this._btnShowCreationDateMsg_Click_1);
            // 
            // _btnShowHeaderDateMsg
            // 
            this._btnShowHeaderDateMsg.BackColor = System.Drawing.Color.Transparent;
            this._btnShowHeaderDateMsg.FlatAppearance.BorderSize = 0;
            this._btnShowHeaderDateMsg.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._btnShowHeaderDateMsg.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._btnShowHeaderDateMsg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnShowHeaderDateMsg.ForeColor = System.Drawing.Color.Transparent;
            this._btnShowHeaderDateMsg.Image = global::Dorrezo.Evlerio.Module.Dmp.SR.Informationen_16;
            this._btnShowHeaderDateMsg.Location = new System.Drawing.Point(175, 4);
            this._btnShowHeaderDateMsg.Name = "_btnShowHeaderDateMsg";
            this._btnShowHeaderDateMsg.Size = new System.Drawing.Size(22, 24);
            this._btnShowHeaderDateMsg.TabIndex = 11;
            this._btnShowHeaderDateMsg.UseVisualStyleBackColor = false;
            this._btnShowHeaderDateMsg.Click += new System.EventHandler(this._btnShowHeaderDateMsg_Click);
            // 
            // _dtpCreationDate
            // 
            this._dtpCreationDate.Enabled = false;
            this._dtpCreationDate.Location = new System.Drawing.Point(70, 6);
            this._dtpCreationDate.Name = "_dtpCreationDate";
            this._dtpCreationDate.ReadOnly = true;
            this._dtpCreationDate.Size = new System.Drawing.Size(108, 21);
            this._dtpCreationDate.TabIndex = 10;
            this._dtpCreationDate.Value = null;
            this._dtpCreationDate.ValueChanged += new System.EventHandler(this._dtpCreationDate_ValueChanged);
            // 
            // DmpHeaderControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this._gbxStatus);
            this.Name = "DmpHeaderControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(894, 128);
            this.Load += new System.EventHandler(this.DmpHeaderControl_Load);
            this._gbxStatus.ResumeLayout(false);
            this._gbxStatus.PerformLayout();
            this._pnlIndicationStatusFlow.ResumeLayout(false);
            this._pnlIndicationStatusFlow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpSignatureDate)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpCreationDate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
