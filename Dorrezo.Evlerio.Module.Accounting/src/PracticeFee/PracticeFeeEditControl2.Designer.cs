namespace Dorrezo.Evlerio.Module.Accounting.PracticeFee
{
    public partial class PracticeFeeEditControl2
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox _GroupBoxNichtBezahlt;
        private System.Windows.Forms.Label _LabelPaymentDemandPrinted;
        private System.Windows.Forms.Panel _PanelCareProvider;
        private System.Windows.Forms.Label _LabelCareProvider;
        private System.Windows.Forms.CheckBox _CheckBoxPortoKosten;
        private System.Windows.Forms.ToolTip _ToolTip;
        private System.Windows.Forms.Label _LabelZahlungsAufforderung;
        private System.Windows.Forms.ComboBox _ComboBoxPseudoZiffern;
        private System.Windows.Forms.Button _ButtonPrintZahlungsAufforderung;
        private System.Windows.Forms.Label _LabelReason;
        private System.Windows.Forms.CheckBox _CheckBoxVorsorgeSchutzimpfung;
        private System.Windows.Forms.GroupBox _GroupBoxBezahlt;
        private System.Windows.Forms.Button _ButtonLastschriftDialog;
        private System.Windows.Forms.Label _LabelBezahltAm;
        private System.Windows.Forms.Label _LabelZahlungsForm;
        private System.Windows.Forms.ComboBox _ComboBoxZahlungsForm;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _UltraDateTimePickerBar;
        private System.Windows.Forms.Button _ButtonPrintQuittung;
        private System.Windows.Forms.ToolTip _ToolTipReason;
        private System.Windows.Forms.CheckBox _CheckBoxPracticeFeeOpen;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._GroupBoxNichtBezahlt = new System.Windows.Forms.GroupBox();
            this._CheckBoxPracticeFeeOpen = new System.Windows.Forms.CheckBox();
            this._LabelPaymentDemandPrinted = new System.Windows.Forms.Label();
            this._PanelCareProvider = new System.Windows.Forms.Panel();
            this._LabelCareProvider = new System.Windows.Forms.Label();
            this._CheckBoxPortoKosten = new System.Windows.Forms.CheckBox();
            this._LabelZahlungsAufforderung = new System.Windows.Forms.Label();
            this._ComboBoxPseudoZiffern = new System.Windows.Forms.ComboBox();
            this._ButtonPrintZahlungsAufforderung = new System.Windows.Forms.Button();
            this._LabelReason = new System.Windows.Forms.Label();
            this._CheckBoxVorsorgeSchutzimpfung = new System.Windows.Forms.CheckBox();
            this._ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this._UltraDateTimePickerBar = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._ComboBoxZahlungsForm = new System.Windows.Forms.ComboBox();
            this._ButtonPrintQuittung = new System.Windows.Forms.Button();
            this._LabelZahlungsForm = new System.Windows.Forms.Label();
            this._LabelBezahltAm = new System.Windows.Forms.Label();
            this._ButtonLastschriftDialog = new System.Windows.Forms.Button();
            this._GroupBoxBezahlt = new System.Windows.Forms.GroupBox();
            this._ToolTipReason = new System.Windows.Forms.ToolTip(this.components);
            this._GroupBoxNichtBezahlt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._UltraDateTimePickerBar)).BeginInit();
            this._GroupBoxBezahlt.SuspendLayout();
            this.SuspendLayout();
            // 
            // _GroupBoxNichtBezahlt
            // 
            this._GroupBoxNichtBezahlt.Controls.Add(this._CheckBoxPracticeFeeOpen);
            this._GroupBoxNichtBezahlt.Controls.Add(this._LabelPaymentDemandPrinted);
            this._GroupBoxNichtBezahlt.Controls.Add(this._PanelCareProvider);
            this._GroupBoxNichtBezahlt.Controls.Add(this._LabelCareProvider);
            this._GroupBoxNichtBezahlt.Controls.Add(this._CheckBoxPortoKosten);
            this._GroupBoxNichtBezahlt.Controls.Add(this._LabelZahlungsAufforderung);
            this._GroupBoxNichtBezahlt.Controls.Add(this._ComboBoxPseudoZiffern);
            this._GroupBoxNichtBezahlt.Controls.Add(this._ButtonPrintZahlungsAufforderung);
            this._GroupBoxNichtBezahlt.Controls.Add(this._LabelReason);
            this._GroupBoxNichtBezahlt.Controls.Add(this._CheckBoxVorsorgeSchutzimpfung);
            this._GroupBoxNichtBezahlt.Location = new System.Drawing.Point(12, 85);
            this._GroupBoxNichtBezahlt.Name = "_GroupBoxNichtBezahlt";
            this._GroupBoxNichtBezahlt.Size = new System.Drawing.Size(570, 173);
            this._GroupBoxNichtBezahlt.TabIndex = 4;
            this._GroupBoxNichtBezahlt.TabStop = false;
            this._GroupBoxNichtBezahlt.Text = "Nicht bezahlt";
            // 
            // _CheckBoxPracticeFeeOpen
            // 
            this._CheckBoxPracticeFeeOpen.AutoSize = true;
            this._CheckBoxPracticeFeeOpen.Location = new System.Drawing.Point(6, 22);
            this._CheckBoxPracticeFeeOpen.Name = "_CheckBoxPracticeFeeOpen";
            this._CheckBoxPracticeFeeOpen.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this._CheckBoxPracticeFeeOpen.Size = new System.Drawing.Size(160, 17);
            this._CheckBoxPracticeFeeOpen.TabIndex = 9;
            this._CheckBoxPracticeFeeOpen.Text = "Praxisgebühr steht noch aus";
            this._CheckBoxPracticeFeeOpen.UseVisualStyleBackColor = true;
            this._CheckBoxPracticeFeeOpen.CheckedChanged += new System.EventHandler(this._CheckBoxPracticeFeeOpen_CheckedChanged);
            // 
            // _LabelPaymentDemandPrinted
            // 
            this._LabelPaymentDemandPrinted.AutoSize = true;
            this._LabelPaymentDemandPrinted.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._LabelPaymentDemandPrinted.Location = new System.Drawing.Point(437, 155);
            this._LabelPaymentDemandPrinted.Name = "_LabelPaymentDemandPrinted";
            this._LabelPaymentDemandPrinted.Size = new System.Drawing.Size(0, 13);
            this._LabelPaymentDemandPrinted.TabIndex = 8;
            // 
            // _PanelCareProvider
            // 
            this._PanelCareProvider.Location = new System.Drawing.Point(82, 130);
            this._PanelCareProvider.Name = "_PanelCareProvider";
            this._PanelCareProvider.Size = new System.Drawing.Size(240, 22);
            this._PanelCareProvider.TabIndex = 3;
            // 
            // _LabelCareProvider
            // 
            this._LabelCareProvider.AutoSize = true;
            this._LabelCareProvider.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._LabelCareProvider.Location = new System.Drawing.Point(6, 132);
            this._LabelCareProvider.Name = "_LabelCareProvider";
            this._LabelCareProvider.Size = new System.Drawing.Size(58, 13);
            this._LabelCareProvider.TabIndex = 5;
            this._LabelCareProvider.Text = "Behandler:";
            // 
            // _CheckBoxPortoKosten
            // 
            this._CheckBoxPortoKosten.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this._CheckBoxPortoKosten.Enabled = false;
            this._CheckBoxPortoKosten.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._CheckBoxPortoKosten.Location = new System.Drawing.Point(224, 95);
            this._CheckBoxPortoKosten.Name = "_CheckBoxPortoKosten";
            this._CheckBoxPortoKosten.Size = new System.Drawing.Size(334, 17);
            this._CheckBoxPortoKosten.TabIndex = 2;
            this._CheckBoxPortoKosten.Text = "80046 - Portokosten für schriftl. Zahlungsaufforderung abrechnen\r\n";
            this._CheckBoxPortoKosten.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this._ToolTip.SetToolTip(this._CheckBoxPortoKosten, "Portokosten");
            this._CheckBoxPortoKosten.UseVisualStyleBackColor = true;
            // 
            // _LabelZahlungsAufforderung
            // 
            this._LabelZahlungsAufforderung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._LabelZahlungsAufforderung.Location = new System.Drawing.Point(332, 126);
            this._LabelZahlungsAufforderung.Name = "_LabelZahlungsAufforderung";
            this._LabelZahlungsAufforderung.Size = new System.Drawing.Size(114, 24);
            this._LabelZahlungsAufforderung.TabIndex = 5;
            this._LabelZahlungsAufforderung.Text = "Zahlungsaufforderung:";
            this._LabelZahlungsAufforderung.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _ComboBoxPseudoZiffern
            // 
            this._ComboBoxPseudoZiffern.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this._ComboBoxPseudoZiffern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._ComboBoxPseudoZiffern.FormattingEnabled = true;
            this._ComboBoxPseudoZiffern.Location = new System.Drawing.Point(82, 53);
            this._ComboBoxPseudoZiffern.Name = "_ComboBoxPseudoZiffern";
            this._ComboBoxPseudoZiffern.Size = new System.Drawing.Size(476, 21);
            this._ComboBoxPseudoZiffern.TabIndex = 0;
            this._ComboBoxPseudoZiffern.MouseHover += new System.EventHandler(this._ComboBoxPseudoZiffern_MouseHover);
            this._ComboBoxPseudoZiffern.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this._ComboBoxPseudoZiffern_DrawItem);
            this._ComboBoxPseudoZiffern.SelectedIndexChanged += new System.EventHandler(this._ComboBoxPseudoZiffern_SelectedIndexChanged);
            this._ComboBoxPseudoZiffern.Leave += new System.EventHandler(this._ComboBoxPseudoZiffern_Leave);
            this._ComboBoxPseudoZiffern.MouseLeave += new System.EventHandler(this._ComboBoxPseudoZiffern_MouseLeave);
            this._ComboBoxPseudoZiffern.DropDownClosed += new System.EventHandler(this._ComboBoxPseudoZiffern_DropDownClosed);
            // 
            // _ButtonPrintZahlungsAufforderung
            // 
            this._ButtonPrintZahlungsAufforderung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ButtonPrintZahlungsAufforderung.Location = new System.Drawing.Point(448, 127);
            this._ButtonPrintZahlungsAufforderung.Name = "_ButtonPrintZahlungsAufforderung";
            this._ButtonPrintZahlungsAufforderung.Size = new System.Drawing.Size(110, 23);
            this._ButtonPrintZahlungsAufforderung.TabIndex = 4;
            this._ButtonPrintZahlungsAufforderung.Text = "Drucken";
            this._ButtonPrintZahlungsAufforderung.UseVisualStyleBackColor = true;
            this._ButtonPrintZahlungsAufforderung.Click += new System.EventHandler(this._ButtonPrintZahlungsAufforderung_Click);
            // 
            // _LabelReason
            // 
            this._LabelReason.AutoSize = true;
            this._LabelReason.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._LabelReason.Location = new System.Drawing.Point(6, 56);
            this._LabelReason.Name = "_LabelReason";
            this._LabelReason.Size = new System.Drawing.Size(68, 13);
            this._LabelReason.TabIndex = 1;
            this._LabelReason.Text = "Pseudoziffer:";
            // 
            // _CheckBoxVorsorgeSchutzimpfung
            // 
            this._CheckBoxVorsorgeSchutzimpfung.AutoSize = true;
            this._CheckBoxVorsorgeSchutzimpfung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._CheckBoxVorsorgeSchutzimpfung.Location = new System.Drawing.Point(82, 95);
            this._CheckBoxVorsorgeSchutzimpfung.Name = "_CheckBoxVorsorgeSchutzimpfung";
            this._CheckBoxVorsorgeSchutzimpfung.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this._CheckBoxVorsorgeSchutzimpfung.Size = new System.Drawing.Size(143, 17);
            this._CheckBoxVorsorgeSchutzimpfung.TabIndex = 1;
            this._CheckBoxVorsorgeSchutzimpfung.Text = "Vorsorge/Schutzimpfung";
            this._ToolTip.SetToolTip(this._CheckBoxVorsorgeSchutzimpfung, "Vorsorge/Schutzimpfung");
            this._CheckBoxVorsorgeSchutzimpfung.UseVisualStyleBackColor = true;
            this._CheckBoxVorsorgeSchutzimpfung.CheckedChanged += new System.EventHandler(this._CheckBoxVorsorgeSchutzimpfung_CheckedChanged);
            // 
            // _UltraDateTimePickerBar
            // 
            this._UltraDateTimePickerBar.Enabled = false;
            this._UltraDateTimePickerBar.Location = new System.Drawing.Point(255, 23);
            this._UltraDateTimePickerBar.Name = "_UltraDateTimePickerBar";
            this._UltraDateTimePickerBar.Size = new System.Drawing.Size(91, 21);
            this._UltraDateTimePickerBar.TabIndex = 10;
            this._ToolTip.SetToolTip(this._UltraDateTimePickerBar, "Tag der Bezahlung");
            // 
            // _ComboBoxZahlungsForm
            // 
            this._ComboBoxZahlungsForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._ComboBoxZahlungsForm.FormattingEnabled = true;
            this._ComboBoxZahlungsForm.Location = new System.Drawing.Point(82, 23);
            this._ComboBoxZahlungsForm.Name = "_ComboBoxZahlungsForm";
            this._ComboBoxZahlungsForm.Size = new System.Drawing.Size(130, 21);
            this._ComboBoxZahlungsForm.TabIndex = 0;
            this._ToolTip.SetToolTip(this._ComboBoxZahlungsForm, "Zahlungsform");
            this._ComboBoxZahlungsForm.SelectedIndexChanged += new System.EventHandler(this._ComboBoxZahlungsform_SelectedIndexChanged);
            // 
            // _ButtonPrintQuittung
            // 
            this._ButtonPrintQuittung.Enabled = false;
            this._ButtonPrintQuittung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ButtonPrintQuittung.Location = new System.Drawing.Point(448, 21);
            this._ButtonPrintQuittung.Name = "_ButtonPrintQuittung";
            this._ButtonPrintQuittung.Size = new System.Drawing.Size(110, 23);
            this._ButtonPrintQuittung.TabIndex = 3;
            this._ButtonPrintQuittung.Text = "Quittung drucken";
            this._ButtonPrintQuittung.UseVisualStyleBackColor = true;
            this._ButtonPrintQuittung.Click += new System.EventHandler(this._ButtonPrintQuittung_Click);
            // 
            // _LabelZahlungsForm
            // 
            this._LabelZahlungsForm.AutoSize = true;
            this._LabelZahlungsForm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._LabelZahlungsForm.Location = new System.Drawing.Point(6, 26);
            this._LabelZahlungsForm.Name = "_LabelZahlungsForm";
            this._LabelZahlungsForm.Size = new System.Drawing.Size(74, 13);
            this._LabelZahlungsForm.TabIndex = 12;
            this._LabelZahlungsForm.Text = "Zahlungsform:";
            // 
            // _LabelBezahltAm
            // 
            this._LabelBezahltAm.AutoSize = true;
            this._LabelBezahltAm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._LabelBezahltAm.Location = new System.Drawing.Point(225, 26);
            this._LabelBezahltAm.Name = "_LabelBezahltAm";
            this._LabelBezahltAm.Size = new System.Drawing.Size(24, 13);
            this._LabelBezahltAm.TabIndex = 1;
            this._LabelBezahltAm.Text = "am:";
            // 
            // _ButtonLastschriftDialog
            // 
            this._ButtonLastschriftDialog.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ButtonLastschriftDialog.Location = new System.Drawing.Point(255, 21);
            this._ButtonLastschriftDialog.Name = "_ButtonLastschriftDialog";
            this._ButtonLastschriftDialog.Size = new System.Drawing.Size(91, 23);
            this._ButtonLastschriftDialog.TabIndex = 2;
            this._ButtonLastschriftDialog.Text = "Lastschrift";
            this._ButtonLastschriftDialog.UseVisualStyleBackColor = true;
            this._ButtonLastschriftDialog.Click += new System.EventHandler(this._ButtonLastschriftDialog_Click);
            // 
            // _GroupBoxBezahlt
            // 
            this._GroupBoxBezahlt.Controls.Add(this._ButtonLastschriftDialog);
            this._GroupBoxBezahlt.Controls.Add(this._LabelBezahltAm);
            this._GroupBoxBezahlt.Controls.Add(this._LabelZahlungsForm);
            this._GroupBoxBezahlt.Controls.Add(this._ComboBoxZahlungsForm);
            this._GroupBoxBezahlt.Controls.Add(this._UltraDateTimePickerBar);
            this._GroupBoxBezahlt.Controls.Add(this._ButtonPrintQuittung);
            this._GroupBoxBezahlt.Location = new System.Drawing.Point(12, 13);
            this._GroupBoxBezahlt.Name = "_GroupBoxBezahlt";
            this._GroupBoxBezahlt.Size = new System.Drawing.Size(570, 59);
            this._GroupBoxBezahlt.TabIndex = 3;
            this._GroupBoxBezahlt.TabStop = false;
            this._GroupBoxBezahlt.Text = "Bezahlt";
            // 
            // _ToolTipReason
            // 
            this._ToolTipReason.AutomaticDelay = 5;
            this._ToolTipReason.UseAnimation = false;
            this._ToolTipReason.UseFading = false;
            // 
            // PracticeFeeEditControl2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._GroupBoxBezahlt);
            this.Controls.Add(this._GroupBoxNichtBezahlt);
            this.Name = "PracticeFeeEditControl2";
            this.Size = new System.Drawing.Size(586, 279);
            this._GroupBoxNichtBezahlt.ResumeLayout(false);
            this._GroupBoxNichtBezahlt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._UltraDateTimePickerBar)).EndInit();
            this._GroupBoxBezahlt.ResumeLayout(false);
            this._GroupBoxBezahlt.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
