namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.Anamnesis
{
    partial class DmpAnamnesisCopdControl
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.grpAnamnesisCopd = new System.Windows.Forms.GroupBox();
            this.pnlOsteoporosisRisk = new System.Windows.Forms.Panel();
            this._rbOsteoporosisNo = new DeselectableRadioButton();
            this._rbOsteoporosisYes = new DeselectableRadioButton();
            this._btnShowOsteoporosisMsg = new System.Windows.Forms.Button();
            this.lblOsteoporosisRisk = new System.Windows.Forms.Label();
            this._chkFev1Accomplished = new System.Windows.Forms.CheckBox();
            this._txtCurrentFev1Value = new System.Windows.Forms.TextBox();
            this._lblCurrentFev1Value = new System.Windows.Forms.Label();
            this._label2 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grpAnamnesisCopd.SuspendLayout();
            this.pnlOsteoporosisRisk.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAnamnesisCopd
            // 
            this.grpAnamnesisCopd.Controls.Add(this.pnlOsteoporosisRisk);
            this.grpAnamnesisCopd.Controls.Add(this._btnShowOsteoporosisMsg);
            this.grpAnamnesisCopd.Controls.Add(this.lblOsteoporosisRisk);
            this.grpAnamnesisCopd.Controls.Add(this._chkFev1Accomplished);
            this.grpAnamnesisCopd.Controls.Add(this._txtCurrentFev1Value);
            this.grpAnamnesisCopd.Controls.Add(this._lblCurrentFev1Value);
            this.grpAnamnesisCopd.Controls.Add(this._label2);
            this.grpAnamnesisCopd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAnamnesisCopd.Location = new System.Drawing.Point(3, 3);
            this.grpAnamnesisCopd.Name = "grpAnamnesisCopd";
            this.grpAnamnesisCopd.Size = new System.Drawing.Size(734, 74);
            this.grpAnamnesisCopd.TabIndex = 0;
            this.grpAnamnesisCopd.TabStop = false;
            this.grpAnamnesisCopd.Text = "COPD";
            // 
            // pnlOsteoporosisRisk
            // 
            this.pnlOsteoporosisRisk.Controls.Add(this._rbOsteoporosisNo);
            this.pnlOsteoporosisRisk.Controls.Add(this._rbOsteoporosisYes);
            this.pnlOsteoporosisRisk.Location = new System.Drawing.Point(350, 43);
            this.pnlOsteoporosisRisk.Name = "pnlOsteoporosisRisk";
            this.pnlOsteoporosisRisk.Size = new System.Drawing.Size(124, 20);
            this.pnlOsteoporosisRisk.TabIndex = 33;
            // 
            // _rbOsteoporosisNo
            // 
            this._rbOsteoporosisNo.AutoSize = true;
            this._rbOsteoporosisNo.Location = new System.Drawing.Point(58, 1);
            this._rbOsteoporosisNo.Name = "_rbOsteoporosisNo";
            this._rbOsteoporosisNo.Size = new System.Drawing.Size(47, 17);
            this._rbOsteoporosisNo.TabIndex = 1;
            this._rbOsteoporosisNo.TabStop = true;
            this._rbOsteoporosisNo.Text = "Nein";
            this._rbOsteoporosisNo.UseVisualStyleBackColor = true;
            this._rbOsteoporosisNo.CheckedChanged += new System.EventHandler(this._rbOsteoporosis_CheckedChanged);
            // 
            // _rbOsteoporosisYes
            // 
            this._rbOsteoporosisYes.AutoSize = true;
            this._rbOsteoporosisYes.Location = new System.Drawing.Point(0, 1);
            this._rbOsteoporosisYes.Name = "_rbOsteoporosisYes";
            this._rbOsteoporosisYes.Size = new System.Drawing.Size(36, 17);
            this._rbOsteoporosisYes.TabIndex = 0;
            this._rbOsteoporosisYes.TabStop = true;
            this._rbOsteoporosisYes.Text = "Ja";
            this._rbOsteoporosisYes.UseVisualStyleBackColor = true;
            this._rbOsteoporosisYes.CheckedChanged += new System.EventHandler(this._rbOsteoporosis_CheckedChanged);
            // 
            // _btnShowOsteoporosisMsg
            // 
            this._btnShowOsteoporosisMsg.BackColor = System.Drawing.Color.Transparent;
            this._btnShowOsteoporosisMsg.FlatAppearance.BorderSize = 0;
            this._btnShowOsteoporosisMsg.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._btnShowOsteoporosisMsg.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._btnShowOsteoporosisMsg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._btnShowOsteoporosisMsg.ForeColor = System.Drawing.Color.Transparent;
            this._btnShowOsteoporosisMsg.Image = SR.Informationen_16;
            this._btnShowOsteoporosisMsg.Location = new System.Drawing.Point(482, 40);
            this._btnShowOsteoporosisMsg.Name = "_btnShowOsteoporosisMsg";
            this.toolTip1.SetToolTip(this._btnShowOsteoporosisMsg, "Die klinische Einschätzung des Osteoporoserisikos soll einmal jährlich durchgeführt werden.");
            this._btnShowOsteoporosisMsg.Size = new System.Drawing.Size(22, 24);
            this._btnShowOsteoporosisMsg.TabIndex = 32;
            this._btnShowOsteoporosisMsg.UseVisualStyleBackColor = false;
            this._btnShowOsteoporosisMsg.Click += new System.EventHandler(this._btnShowOsteoporosisMsg_Click);
            // 
            // lblOsteoporosisRisk
            // 
            this.lblOsteoporosisRisk.AutoSize = true;
            this.lblOsteoporosisRisk.Location = new System.Drawing.Point(6, 47);
            this.lblOsteoporosisRisk.Name = "lblOsteoporosisRisk";
            this.lblOsteoporosisRisk.Size = new System.Drawing.Size(294, 13);
            this.lblOsteoporosisRisk.TabIndex = 29;
            this.lblOsteoporosisRisk.Text = "Klinische Einschätzung des Osteoporoserisikos durchgeführt:";
            // 
            // _chkFev1Accomplished
            // 
            this._chkFev1Accomplished.AutoSize = true;
            this._chkFev1Accomplished.Location = new System.Drawing.Point(236, 20);
            this._chkFev1Accomplished.Name = "_chkFev1Accomplished";
            this._chkFev1Accomplished.Size = new System.Drawing.Size(112, 17);
            this._chkFev1Accomplished.TabIndex = 25;
            this._chkFev1Accomplished.Text = "nicht durchgeführt";
            this._chkFev1Accomplished.UseVisualStyleBackColor = true;
            this._chkFev1Accomplished.CheckedChanged += new System.EventHandler(this._chkFev1Accomplished_CheckedChanged);
            // 
            // _txtCurrentFev1Value
            // 
            this._txtCurrentFev1Value.Location = new System.Drawing.Point(350, 18);
            this._txtCurrentFev1Value.MaxLength = 5;
            this._txtCurrentFev1Value.Name = "_txtCurrentFev1Value";
            this._txtCurrentFev1Value.Size = new System.Drawing.Size(51, 20);
            this._txtCurrentFev1Value.TabIndex = 26;
            this._txtCurrentFev1Value.TextChanged += new System.EventHandler(this._txtCurrentFev1Value_TextChanged);
            this._txtCurrentFev1Value.KeyDown += new System.Windows.Forms.KeyEventHandler(this._txtCurrentFev1Value_KeyDown);
            // 
            // _lblCurrentFev1Value
            // 
            this._lblCurrentFev1Value.AutoSize = true;
            this._lblCurrentFev1Value.Location = new System.Drawing.Point(407, 21);
            this._lblCurrentFev1Value.Name = "_lblCurrentFev1Value";
            this._lblCurrentFev1Value.Size = new System.Drawing.Size(120, 13);
            this._lblCurrentFev1Value.TabIndex = 28;
            this._lblCurrentFev1Value.Text = "Prozent des Soll-Wertes";
            this._lblCurrentFev1Value.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _label2
            // 
            this._label2.AutoSize = true;
            this._label2.Location = new System.Drawing.Point(6, 21);
            this._label2.Name = "_label2";
            this._label2.Size = new System.Drawing.Size(200, 13);
            this._label2.TabIndex = 3;
            this._label2.Text = "Aktueller FEV1-Wert (alle 6 - 12 Monate):";
            // 
            // DmpAnamnesisCopdControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpAnamnesisCopd);
            this.Name = "DmpAnamnesisCopdControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(740, 80);
            this.grpAnamnesisCopd.ResumeLayout(false);
            this.grpAnamnesisCopd.PerformLayout();
            this.pnlOsteoporosisRisk.ResumeLayout(false);
            this.pnlOsteoporosisRisk.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpAnamnesisCopd;
        private System.Windows.Forms.Label _label2;
        private System.Windows.Forms.CheckBox _chkFev1Accomplished;
        private System.Windows.Forms.TextBox _txtCurrentFev1Value;
        private System.Windows.Forms.Label _lblCurrentFev1Value;
        private System.Windows.Forms.Label lblOsteoporosisRisk;
        private System.Windows.Forms.Button _btnShowOsteoporosisMsg;
        private System.Windows.Forms.Panel pnlOsteoporosisRisk;
        private DeselectableRadioButton _rbOsteoporosisNo;
        private DeselectableRadioButton _rbOsteoporosisYes;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
