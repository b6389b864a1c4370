using System;
using System.Windows.Forms;
using System.Drawing;

namespace Dorrezo.Evlerio.Module.Patient.EasyForms
{
    partial class PatientCluster
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Panel panel1;
        private Label label1;
        private GroupBox gbTargetValue;
        private GroupBox gbDeseaseLevel;
        private Panel panel6;
        private ComboBox cmbDeseaseLevel;
        private TableLayoutPanel tlpTargetValues;
        private GroupBox gbPreventLevel;
        private Panel panel2;
        private RadioButton rbTVReachedNo;
        private RadioButton rbTVReachedYes;
        private Label label2;
        private RadioButton rbTVReachedUndefined;
        private ToolTip toolTip1;
        private DateTimePicker dtpDocumentationDate;
        private Label label3;
        private TableLayoutPanel tlpPreventLevels;
        private Button btDetectPatientCluster;
        private TextBox tbCycleCheck;
        private TextBox tbTimeRange;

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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbPreventLevel = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btDetectPatientCluster = new System.Windows.Forms.Button();
            this.tlpPreventLevels = new System.Windows.Forms.TableLayoutPanel();
            this.gbTargetValue = new System.Windows.Forms.GroupBox();
            this.rbTVReachedNo = new System.Windows.Forms.RadioButton();
            this.rbTVReachedYes = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.rbTVReachedUndefined = new System.Windows.Forms.RadioButton();
            this.tlpTargetValues = new System.Windows.Forms.TableLayoutPanel();
            this.gbDeseaseLevel = new System.Windows.Forms.GroupBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.cmbDeseaseLevel = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dtpDocumentationDate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.tbCycleCheck = new System.Windows.Forms.TextBox();
            this.tbTimeRange = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.gbPreventLevel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbTargetValue.SuspendLayout();
            this.gbDeseaseLevel.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.tbTimeRange);
            this.panel1.Controls.Add(this.tbCycleCheck);
            this.panel1.Controls.Add(this.dtpDocumentationDate);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.gbPreventLevel);
            this.panel1.Controls.Add(this.gbTargetValue);
            this.panel1.Controls.Add(this.gbDeseaseLevel);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(769, 699);
            this.panel1.TabIndex = 1;
            // 
            // dtpDocumentationDate
            // 
            this.dtpDocumentationDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDocumentationDate.Location = new System.Drawing.Point(49, 29);
            this.dtpDocumentationDate.Name = "dtpDocumentationDate";
            this.dtpDocumentationDate.Size = new System.Drawing.Size(101, 20);
            this.dtpDocumentationDate.TabIndex = 16;
            this.dtpDocumentationDate.Tag = "DocumentationDate";
            this.dtpDocumentationDate.ValueChanged += new System.EventHandler(this.dtpDocumentationDate_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Datum";
            // 
            // gbPreventLevel
            // 
            this.gbPreventLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbPreventLevel.Controls.Add(this.panel2);
            this.gbPreventLevel.Location = new System.Drawing.Point(8, 529);
            this.gbPreventLevel.Name = "gbPreventLevel";
            this.gbPreventLevel.Size = new System.Drawing.Size(732, 167);
            this.gbPreventLevel.TabIndex = 14;
            this.gbPreventLevel.TabStop = false;
            this.gbPreventLevel.Text = "Hindernisfaktoren";
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.btDetectPatientCluster);
            this.panel2.Controls.Add(this.tlpPreventLevels);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(726, 148);
            this.panel2.TabIndex = 11;
            // 
            // btDetectPatientCluster
            // 
            this.btDetectPatientCluster.Location = new System.Drawing.Point(3, 122);
            this.btDetectPatientCluster.Name = "btDetectPatientCluster";
            this.btDetectPatientCluster.Size = new System.Drawing.Size(136, 23);
            this.btDetectPatientCluster.TabIndex = 2;
            this.btDetectPatientCluster.Text = "Handlungsempfehlung";
            this.btDetectPatientCluster.UseVisualStyleBackColor = true;
            this.btDetectPatientCluster.Click += new System.EventHandler(this.btDetectPatientCluster_Click);
            // 
            // tlpPreventLevels
            // 
            this.tlpPreventLevels.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpPreventLevels.AutoScroll = true;
            this.tlpPreventLevels.ColumnCount = 1;
            this.tlpPreventLevels.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPreventLevels.Location = new System.Drawing.Point(0, 0);
            this.tlpPreventLevels.Name = "tlpPreventLevels";
            this.tlpPreventLevels.RowCount = 1;
            this.tlpPreventLevels.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPreventLevels.Size = new System.Drawing.Size(726, 118);
            this.tlpPreventLevels.TabIndex = 1;
            // 
            // gbTargetValue
            // 
            this.gbTargetValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gbTargetValue.Controls.Add(this.rbTVReachedNo);
            this.gbTargetValue.Controls.Add(this.rbTVReachedYes);
            this.gbTargetValue.Controls.Add(this.label2);
            this.gbTargetValue.Controls.Add(this.rbTVReachedUndefined);
            this.gbTargetValue.Controls.Add(this.tlpTargetValues);
            this.gbTargetValue.Location = new System.Drawing.Point(8, 113);
            this.gbTargetValue.Name = "gbTargetValue";
            this.gbTargetValue.Size = new System.Drawing.Size(732, 410);
            this.gbTargetValue.TabIndex = 13;
            this.gbTargetValue.TabStop = false;
            this.gbTargetValue.Text = "Zielwerte";
            // 
            // rbTVReachedNo
            // 
            this.rbTVReachedNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbTVReachedNo.AutoSize = true;
            this.rbTVReachedNo.Location = new System.Drawing.Point(259, 388);
            this.rbTVReachedNo.Name = "rbTVReachedNo";
            this.rbTVReachedNo.Size = new System.Drawing.Size(47, 17);
            this.rbTVReachedNo.TabIndex = 4;
            this.rbTVReachedNo.Tag = "TargetValueReachedNo";
            this.rbTVReachedNo.Text = "Nein";
            this.rbTVReachedNo.UseVisualStyleBackColor = true;
            this.rbTVReachedNo.CheckedChanged += new System.EventHandler(this.rbTVReachedNo_CheckedChanged);
            // 
            // rbTVReachedYes
            // 
            this.rbTVReachedYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbTVReachedYes.AutoSize = true;
            this.rbTVReachedYes.Location = new System.Drawing.Point(217, 388);
            this.rbTVReachedYes.Name = "rbTVReachedYes";
            this.rbTVReachedYes.Size = new System.Drawing.Size(36, 17);
            this.rbTVReachedYes.TabIndex = 3;
            this.rbTVReachedYes.Tag = "TargetValueReachedYes";
            this.rbTVReachedYes.Text = "Ja";
            this.rbTVReachedYes.UseVisualStyleBackColor = true;
            this.rbTVReachedYes.CheckedChanged += new System.EventHandler(this.rbTVReachedYes_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 390);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Zielvorgaben erreicht";
            // 
            // rbTVReachedUndefined
            // 
            this.rbTVReachedUndefined.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbTVReachedUndefined.AutoSize = true;
            this.rbTVReachedUndefined.Checked = true;
            this.rbTVReachedUndefined.Location = new System.Drawing.Point(119, 388);
            this.rbTVReachedUndefined.Name = "rbTVReachedUndefined";
            this.rbTVReachedUndefined.Size = new System.Drawing.Size(92, 17);
            this.rbTVReachedUndefined.TabIndex = 1;
            this.rbTVReachedUndefined.TabStop = true;
            this.rbTVReachedUndefined.Tag = "TargetValueReachedUndefined";
            this.rbTVReachedUndefined.Text = "Keine Angabe";
            this.rbTVReachedUndefined.UseVisualStyleBackColor = true;
            this.rbTVReachedUndefined.CheckedChanged += new System.EventHandler(this.rbTVReachedUndefined_CheckedChanged);
            // 
            // tlpTargetValues
            // 
            this.tlpTargetValues.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpTargetValues.AutoScroll = true;
            this.tlpTargetValues.ColumnCount = 1;
            this.tlpTargetValues.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpTargetValues.Location = new System.Drawing.Point(3, 16);
            this.tlpTargetValues.Name = "tlpTargetValues";
            this.tlpTargetValues.RowCount = 1;
            this.tlpTargetValues.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpTargetValues.Size = new System.Drawing.Size(726, 366);
            this.tlpTargetValues.TabIndex = 0;
            // 
            // gbDeseaseLevel
            // 
            this.gbDeseaseLevel.Controls.Add(this.panel6);
            this.gbDeseaseLevel.Location = new System.Drawing.Point(8, 55);
            this.gbDeseaseLevel.Name = "gbDeseaseLevel";
            this.gbDeseaseLevel.Size = new System.Drawing.Size(732, 52);
            this.gbDeseaseLevel.TabIndex = 12;
            this.gbDeseaseLevel.TabStop = false;
            this.gbDeseaseLevel.Text = "Erkrankungsstufe";
            // 
            // panel6
            // 
            this.panel6.AutoSize = true;
            this.panel6.Controls.Add(this.cmbDeseaseLevel);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(3, 16);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(726, 33);
            this.panel6.TabIndex = 11;
            // 
            // cmbDeseaseLevel
            // 
            this.cmbDeseaseLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDeseaseLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeseaseLevel.FormattingEnabled = true;
            this.cmbDeseaseLevel.Location = new System.Drawing.Point(6, 3);
            this.cmbDeseaseLevel.Name = "cmbDeseaseLevel";
            this.cmbDeseaseLevel.Size = new System.Drawing.Size(717, 21);
            this.cmbDeseaseLevel.TabIndex = 0;
            this.cmbDeseaseLevel.Tag = "DeseaseLevel";
            this.cmbDeseaseLevel.SelectedIndexChanged += new System.EventHandler(this.cmbDeseaseLevel_SelectedIndexChanged);
            this.cmbDeseaseLevel.MouseHover += new System.EventHandler(this.cmbDeseaseLevel_MouseHover);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(5, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(732, 23);
            this.label1.TabIndex = 8;
            this.label1.Text = "Patientencluster";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tbCycleCheck
            // 
            this.tbCycleCheck.Location = new System.Drawing.Point(157, 29);
            this.tbCycleCheck.Name = "tbCycleCheck";
            this.tbCycleCheck.ReadOnly = true;
            this.tbCycleCheck.Size = new System.Drawing.Size(100, 20);
            this.tbCycleCheck.TabIndex = 17;
            this.tbCycleCheck.Tag = "CycleCheck";
            this.tbCycleCheck.Visible = false;
            // 
            // tbTimeRange
            // 
            this.tbTimeRange.Location = new System.Drawing.Point(263, 29);
            this.tbTimeRange.Name = "tbTimeRange";
            this.tbTimeRange.ReadOnly = true;
            this.tbTimeRange.Size = new System.Drawing.Size(100, 20);
            this.tbTimeRange.TabIndex = 18;
            this.tbTimeRange.Tag = "TimeRange";
            this.tbTimeRange.Visible = false;
            // 
            // PatientCluster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel1);
            this.Name = "PatientCluster";
            this.Size = new System.Drawing.Size(769, 699);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbPreventLevel.ResumeLayout(false);
            this.gbPreventLevel.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.gbTargetValue.ResumeLayout(false);
            this.gbTargetValue.PerformLayout();
            this.gbDeseaseLevel.ResumeLayout(false);
            this.gbDeseaseLevel.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
