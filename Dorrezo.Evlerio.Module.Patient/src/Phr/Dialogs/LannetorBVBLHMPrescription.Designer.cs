namespace Dorrezo.Evlerio.Module.Patient.Phr.Dialogs
{
    partial class LannetorBVBLHMPrescription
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LannetorBVBLHMPrescription));
            this._gbGroup = new System.Windows.Forms.GroupBox();
            this.btnSelectDGAndHM = new System.Windows.Forms.Button();
            this.tbVKNR = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lbRemedy = new System.Windows.Forms.ListBox();
            this.cbValidUntilEternity = new System.Windows.Forms.CheckBox();
            this.tbICDCode2 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbDG = new System.Windows.Forms.TextBox();
            this.tbICDCode = new System.Windows.Forms.TextBox();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.dtpValidFrom = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpValidUntil = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblKassenInfo = new System.Windows.Forms.Label();
            this.ContentPanel.SuspendLayout();
            this._gbGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this._gbGroup);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // _gbGroup
            // 
            resources.ApplyResources(this._gbGroup, "_gbGroup");
            this._gbGroup.Controls.Add(this.lblKassenInfo);
            this._gbGroup.Controls.Add(this.btnSelectDGAndHM);
            this._gbGroup.Controls.Add(this.tbVKNR);
            this._gbGroup.Controls.Add(this.label6);
            this._gbGroup.Controls.Add(this.lbRemedy);
            this._gbGroup.Controls.Add(this.cbValidUntilEternity);
            this._gbGroup.Controls.Add(this.tbICDCode2);
            this._gbGroup.Controls.Add(this.label8);
            this._gbGroup.Controls.Add(this.tbDG);
            this._gbGroup.Controls.Add(this.tbICDCode);
            this._gbGroup.Controls.Add(this.tbComment);
            this._gbGroup.Controls.Add(this.dtpValidFrom);
            this._gbGroup.Controls.Add(this.label2);
            this._gbGroup.Controls.Add(this.dtpValidUntil);
            this._gbGroup.Controls.Add(this.label7);
            this._gbGroup.Controls.Add(this.label1);
            this._gbGroup.Controls.Add(this.label5);
            this._gbGroup.Controls.Add(this.label4);
            this._gbGroup.Controls.Add(this.label3);
            this._gbGroup.Name = "_gbGroup";
            this._gbGroup.TabStop = false;
            // 
            // btnSelectDGAndHM
            // 
            resources.ApplyResources(this.btnSelectDGAndHM, "btnSelectDGAndHM");
            this.btnSelectDGAndHM.Name = "btnSelectDGAndHM";
            this.btnSelectDGAndHM.UseVisualStyleBackColor = true;
            this.btnSelectDGAndHM.Click += new System.EventHandler(this.btnSelectDGAndHM_Click);
            // 
            // tbVKNR
            // 
            resources.ApplyResources(this.tbVKNR, "tbVKNR");
            this.tbVKNR.Name = "tbVKNR";
            this.tbVKNR.TextChanged += new System.EventHandler(this.tbVKNR_TextChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // lbRemedy
            // 
            resources.ApplyResources(this.lbRemedy, "lbRemedy");
            this.lbRemedy.FormattingEnabled = true;
            this.lbRemedy.Name = "lbRemedy";
            this.lbRemedy.SelectionMode = System.Windows.Forms.SelectionMode.None;
            // 
            // cbValidUntilEternity
            // 
            resources.ApplyResources(this.cbValidUntilEternity, "cbValidUntilEternity");
            this.cbValidUntilEternity.Name = "cbValidUntilEternity";
            this.cbValidUntilEternity.UseVisualStyleBackColor = true;
            this.cbValidUntilEternity.CheckedChanged += new System.EventHandler(this.cbValidUntilEternity_CheckedChanged);
            // 
            // tbICDCode2
            // 
            resources.ApplyResources(this.tbICDCode2, "tbICDCode2");
            this.tbICDCode2.Name = "tbICDCode2";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // tbDG
            // 
            resources.ApplyResources(this.tbDG, "tbDG");
            this.tbDG.Name = "tbDG";
            this.tbDG.ReadOnly = true;
            // 
            // tbICDCode
            // 
            resources.ApplyResources(this.tbICDCode, "tbICDCode");
            this.tbICDCode.Name = "tbICDCode";
            // 
            // tbComment
            // 
            resources.ApplyResources(this.tbComment, "tbComment");
            this.tbComment.Name = "tbComment";
            // 
            // dtpValidFrom
            // 
            this.dtpValidFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.dtpValidFrom, "dtpValidFrom");
            this.dtpValidFrom.MinDate = new System.DateTime(2015, 1, 1, 0, 0, 0, 0);
            this.dtpValidFrom.Name = "dtpValidFrom";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Name = "label2";
            // 
            // dtpValidUntil
            // 
            this.dtpValidUntil.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.dtpValidUntil, "dtpValidUntil");
            this.dtpValidUntil.MinDate = new System.DateTime(2015, 1, 1, 0, 0, 0, 0);
            this.dtpValidUntil.Name = "dtpValidUntil";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Name = "label3";
            // 
            // lblKassenInfo
            // 
            resources.ApplyResources(this.lblKassenInfo, "lblKassenInfo");
            this.lblKassenInfo.AutoEllipsis = true;
            this.lblKassenInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblKassenInfo.Name = "lblKassenInfo";
            // 
            // LannetorBVBLHMPrescription
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "LannetorBVBLHMPrescription";
            this.ContentPanel.ResumeLayout(false);
            this._gbGroup.ResumeLayout(false);
            this._gbGroup.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox _gbGroup;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DateTimePicker dtpValidUntil;
        private System.Windows.Forms.DateTimePicker dtpValidFrom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbComment;
        private System.Windows.Forms.TextBox tbDG;
        private System.Windows.Forms.TextBox tbICDCode;
        private System.Windows.Forms.TextBox tbICDCode2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox cbValidUntilEternity;
        private System.Windows.Forms.ListBox lbRemedy;
        private System.Windows.Forms.TextBox tbVKNR;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnSelectDGAndHM;
        private System.Windows.Forms.Label lblKassenInfo;
    }
}
