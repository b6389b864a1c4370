namespace Dorrezo.Evlerio.Module.Forms.WoundDocumentation
{
    partial class GeneralDataControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralDataControl));
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbWdMisc = new System.Windows.Forms.TextBox();
            this.cbWdMisc = new System.Windows.Forms.CheckBox();
            this.cbInjuryPostOp = new System.Windows.Forms.CheckBox();
            this.cbVenous = new System.Windows.Forms.CheckBox();
            this.cbArterial = new System.Windows.Forms.CheckBox();
            this.cbNeurogen = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tbBiMisc = new System.Windows.Forms.TextBox();
            this.cbBiMisc = new System.Windows.Forms.CheckBox();
            this.cbVenousInsuffency = new System.Windows.Forms.CheckBox();
            this.cbArtherioseclerosis = new System.Windows.Forms.CheckBox();
            this.cbDiabtis = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbDetension = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lbHospitalReason = new System.Windows.Forms.ComboBox();
            this.Sonstiges = new System.Windows.Forms.Label();
            this.tbHospitalReasonMisc = new System.Windows.Forms.TextBox();
            this.tbHospitalCommentary = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.dtpBeginOfDetension = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtpHospitalBegin = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtpHospitalEnd = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpBeginOfDetension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpHospitalBegin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpHospitalEnd)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.UseCompatibleTextRendering = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbWdMisc);
            this.groupBox1.Controls.Add(this.cbWdMisc);
            this.groupBox1.Controls.Add(this.cbInjuryPostOp);
            this.groupBox1.Controls.Add(this.cbVenous);
            this.groupBox1.Controls.Add(this.cbArterial);
            this.groupBox1.Controls.Add(this.cbNeurogen);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tbWdMisc
            // 
            resources.ApplyResources(this.tbWdMisc, "tbWdMisc");
            this.tbWdMisc.Name = "tbWdMisc";
            this.tbWdMisc.TextChanged += new System.EventHandler(this.OnTextBoxChanged);
            // 
            // cbWdMisc
            // 
            resources.ApplyResources(this.cbWdMisc, "cbWdMisc");
            this.cbWdMisc.Name = "cbWdMisc";
            this.cbWdMisc.UseCompatibleTextRendering = true;
            this.cbWdMisc.UseVisualStyleBackColor = true;
            this.cbWdMisc.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
            // 
            // cbInjuryPostOp
            // 
            resources.ApplyResources(this.cbInjuryPostOp, "cbInjuryPostOp");
            this.cbInjuryPostOp.Name = "cbInjuryPostOp";
            this.cbInjuryPostOp.UseCompatibleTextRendering = true;
            this.cbInjuryPostOp.UseVisualStyleBackColor = true;
            this.cbInjuryPostOp.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
            // 
            // cbVenous
            // 
            resources.ApplyResources(this.cbVenous, "cbVenous");
            this.cbVenous.Name = "cbVenous";
            this.cbVenous.UseCompatibleTextRendering = true;
            this.cbVenous.UseVisualStyleBackColor = true;
            this.cbVenous.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
            // 
            // cbArterial
            // 
            resources.ApplyResources(this.cbArterial, "cbArterial");
            this.cbArterial.Name = "cbArterial";
            this.cbArterial.UseCompatibleTextRendering = true;
            this.cbArterial.UseVisualStyleBackColor = true;
            this.cbArterial.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
            // 
            // cbNeurogen
            // 
            resources.ApplyResources(this.cbNeurogen, "cbNeurogen");
            this.cbNeurogen.Name = "cbNeurogen";
            this.cbNeurogen.UseCompatibleTextRendering = true;
            this.cbNeurogen.UseVisualStyleBackColor = true;
            this.cbNeurogen.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tbBiMisc);
            this.groupBox2.Controls.Add(this.cbBiMisc);
            this.groupBox2.Controls.Add(this.cbVenousInsuffency);
            this.groupBox2.Controls.Add(this.cbArtherioseclerosis);
            this.groupBox2.Controls.Add(this.cbDiabtis);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // tbBiMisc
            // 
            resources.ApplyResources(this.tbBiMisc, "tbBiMisc");
            this.tbBiMisc.Name = "tbBiMisc";
            this.tbBiMisc.TextChanged += new System.EventHandler(this.OnTextBoxChanged);
            // 
            // cbBiMisc
            // 
            resources.ApplyResources(this.cbBiMisc, "cbBiMisc");
            this.cbBiMisc.Name = "cbBiMisc";
            this.cbBiMisc.UseCompatibleTextRendering = true;
            this.cbBiMisc.UseVisualStyleBackColor = true;
            this.cbBiMisc.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
            // 
            // cbVenousInsuffency
            // 
            resources.ApplyResources(this.cbVenousInsuffency, "cbVenousInsuffency");
            this.cbVenousInsuffency.Name = "cbVenousInsuffency";
            this.cbVenousInsuffency.UseCompatibleTextRendering = true;
            this.cbVenousInsuffency.UseVisualStyleBackColor = true;
            this.cbVenousInsuffency.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
            // 
            // cbArtherioseclerosis
            // 
            resources.ApplyResources(this.cbArtherioseclerosis, "cbArtherioseclerosis");
            this.cbArtherioseclerosis.Name = "cbArtherioseclerosis";
            this.cbArtherioseclerosis.UseCompatibleTextRendering = true;
            this.cbArtherioseclerosis.UseVisualStyleBackColor = true;
            this.cbArtherioseclerosis.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
            // 
            // cbDiabtis
            // 
            resources.ApplyResources(this.cbDiabtis, "cbDiabtis");
            this.cbDiabtis.Name = "cbDiabtis";
            this.cbDiabtis.UseCompatibleTextRendering = true;
            this.cbDiabtis.UseVisualStyleBackColor = true;
            this.cbDiabtis.CheckedChanged += new System.EventHandler(this.OnCheckBoxCheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.label4.UseCompatibleTextRendering = true;
            // 
            // label5
            // 
            this.label5.AutoEllipsis = true;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.label5.UseCompatibleTextRendering = true;
            // 
            // label6
            // 
            this.label6.AutoEllipsis = true;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.label6.UseCompatibleTextRendering = true;
            // 
            // lbDetension
            // 
            this.lbDetension.FormattingEnabled = true;
            resources.ApplyResources(this.lbDetension, "lbDetension");
            this.lbDetension.Name = "lbDetension";
            this.lbDetension.SelectedIndexChanged += new System.EventHandler(this.LbDetension_SelectedIndexChanged);
            this.lbDetension.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnForbiddenKeyPress);
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.label3.UseCompatibleTextRendering = true;
            // 
            // lbHospitalReason
            // 
            this.lbHospitalReason.FormattingEnabled = true;
            resources.ApplyResources(this.lbHospitalReason, "lbHospitalReason");
            this.lbHospitalReason.Name = "lbHospitalReason";
            this.lbHospitalReason.SelectedIndexChanged += new System.EventHandler(this.LbHospitalReasonMisc_SelectedIndexChanged);
            this.lbHospitalReason.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnForbiddenKeyPress);
            // 
            // Sonstiges
            // 
            this.Sonstiges.AutoEllipsis = true;
            resources.ApplyResources(this.Sonstiges, "Sonstiges");
            this.Sonstiges.Name = "Sonstiges";
            this.Sonstiges.UseCompatibleTextRendering = true;
            // 
            // tbHospitalReasonMisc
            // 
            resources.ApplyResources(this.tbHospitalReasonMisc, "tbHospitalReasonMisc");
            this.tbHospitalReasonMisc.Name = "tbHospitalReasonMisc";
            this.tbHospitalReasonMisc.TextChanged += new System.EventHandler(this.OnTextBoxChanged);
            // 
            // tbHospitalCommentary
            // 
            resources.ApplyResources(this.tbHospitalCommentary, "tbHospitalCommentary");
            this.tbHospitalCommentary.Name = "tbHospitalCommentary";
            this.tbHospitalCommentary.TextChanged += new System.EventHandler(this.OnTextBoxChanged);
            // 
            // label8
            // 
            this.label8.AutoEllipsis = true;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.label8.UseCompatibleTextRendering = true;
            // 
            // dtpBeginOfDetension
            // 
            resources.ApplyResources(this.dtpBeginOfDetension, "dtpBeginOfDetension");
            this.dtpBeginOfDetension.Name = "dtpBeginOfDetension";
            this.dtpBeginOfDetension.ValueChanged += new System.EventHandler(this.OnDTPValueChanged);
            // 
            // dtpHospitalBegin
            // 
            resources.ApplyResources(this.dtpHospitalBegin, "dtpHospitalBegin");
            this.dtpHospitalBegin.Name = "dtpHospitalBegin";
            this.dtpHospitalBegin.ValueChanged += new System.EventHandler(this.OnDTPValueChanged);
            // 
            // dtpHospitalEnd
            // 
            resources.ApplyResources(this.dtpHospitalEnd, "dtpHospitalEnd");
            this.dtpHospitalEnd.Name = "dtpHospitalEnd";
            this.dtpHospitalEnd.ValueChanged += new System.EventHandler(this.OnDTPValueChanged);
            // 
            // GeneralDataControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.dtpHospitalEnd);
            this.Controls.Add(this.dtpHospitalBegin);
            this.Controls.Add(this.dtpBeginOfDetension);
            this.Controls.Add(this.tbHospitalCommentary);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tbHospitalReasonMisc);
            this.Controls.Add(this.Sonstiges);
            this.Controls.Add(this.lbHospitalReason);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbDetension);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Name = "GeneralDataControl";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpBeginOfDetension)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpHospitalBegin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpHospitalEnd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbWdMisc;
        private System.Windows.Forms.CheckBox cbInjuryPostOp;
        private System.Windows.Forms.CheckBox cbVenous;
        private System.Windows.Forms.CheckBox cbArterial;
        private System.Windows.Forms.CheckBox cbNeurogen;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox cbBiMisc;
        private System.Windows.Forms.CheckBox cbVenousInsuffency;
        private System.Windows.Forms.CheckBox cbArtherioseclerosis;
        private System.Windows.Forms.CheckBox cbDiabtis;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox lbDetension;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox lbHospitalReason;
        private System.Windows.Forms.Label Sonstiges;
        private System.Windows.Forms.TextBox tbHospitalReasonMisc;
        private System.Windows.Forms.TextBox tbHospitalCommentary;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbWdMisc;
        private System.Windows.Forms.TextBox tbBiMisc;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpBeginOfDetension;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpHospitalBegin;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpHospitalEnd;
    }
}
