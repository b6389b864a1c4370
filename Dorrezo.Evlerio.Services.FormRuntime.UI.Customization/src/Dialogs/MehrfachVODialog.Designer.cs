namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Dialogs
{
    partial class MehrfachVODialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.GroupBox gbFristen;
        private System.Windows.Forms.Label lblMFVOBeginn1;
        private System.Windows.Forms.DateTimePicker dtpMFVOEnde1;
        private System.Windows.Forms.Label lblMFVOEnde1;
        private System.Windows.Forms.DateTimePicker dtpMFVOBeginn1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dtpMFVOEnde4;
        private System.Windows.Forms.Label lblMFVOEnde4;
        private System.Windows.Forms.DateTimePicker dtpMFVOBeginn4;
        private System.Windows.Forms.Label lblMFVOBeginn4;
        private System.Windows.Forms.DateTimePicker dtpMFVOEnde3;
        private System.Windows.Forms.Label lblMFVOEnde3;
        private System.Windows.Forms.DateTimePicker dtpMFVOBeginn3;
        private System.Windows.Forms.Label lblMFVOBeginn3;
        private System.Windows.Forms.DateTimePicker dtpMFVOEnde2;
        private System.Windows.Forms.Label lblMFVOEnde2;
        private System.Windows.Forms.DateTimePicker dtpMFVOBeginn2;
        private System.Windows.Forms.Label lblMFVOBeginn2;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.gbFristen = new System.Windows.Forms.GroupBox();
            this.dtpMFVOEnde4 = new System.Windows.Forms.DateTimePicker();
            this.lblMFVOEnde4 = new System.Windows.Forms.Label();
            this.dtpMFVOBeginn4 = new System.Windows.Forms.DateTimePicker();
            this.lblMFVOBeginn4 = new System.Windows.Forms.Label();
            this.dtpMFVOEnde3 = new System.Windows.Forms.DateTimePicker();
            this.lblMFVOEnde3 = new System.Windows.Forms.Label();
            this.dtpMFVOBeginn3 = new System.Windows.Forms.DateTimePicker();
            this.lblMFVOBeginn3 = new System.Windows.Forms.Label();
            this.dtpMFVOEnde2 = new System.Windows.Forms.DateTimePicker();
            this.lblMFVOEnde2 = new System.Windows.Forms.Label();
            this.dtpMFVOBeginn2 = new System.Windows.Forms.DateTimePicker();
            this.lblMFVOBeginn2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpMFVOEnde1 = new System.Windows.Forms.DateTimePicker();
            this.lblMFVOEnde1 = new System.Windows.Forms.Label();
            this.dtpMFVOBeginn1 = new System.Windows.Forms.DateTimePicker();
            this.lblMFVOBeginn1 = new System.Windows.Forms.Label();
            this.gbFristen.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(441, 185);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(353, 185);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Enabled = false;
            this.checkBox1.Location = new System.Drawing.Point(24, 31);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(138, 17);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "Teil-Verordnung #1 von";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(159, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "2:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(159, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "2:";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Enabled = false;
            this.checkBox2.Location = new System.Drawing.Point(24, 54);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(138, 17);
            this.checkBox2.TabIndex = 4;
            this.checkBox2.Text = "Teil-Verordnung #2 von";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(159, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "3:";
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(24, 77);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(138, 17);
            this.checkBox3.TabIndex = 6;
            this.checkBox3.Text = "Teil-Verordnung #3 von";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(159, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "4:";
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Enabled = false;
            this.checkBox4.Location = new System.Drawing.Point(24, 100);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(138, 17);
            this.checkBox4.TabIndex = 8;
            this.checkBox4.Text = "Teil-Verordnung #4 von";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.Visible = false;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // gbFristen
            // 
            this.gbFristen.Controls.Add(this.dtpMFVOEnde4);
            this.gbFristen.Controls.Add(this.lblMFVOEnde4);
            this.gbFristen.Controls.Add(this.dtpMFVOBeginn4);
            this.gbFristen.Controls.Add(this.lblMFVOBeginn4);
            this.gbFristen.Controls.Add(this.dtpMFVOEnde3);
            this.gbFristen.Controls.Add(this.lblMFVOEnde3);
            this.gbFristen.Controls.Add(this.dtpMFVOBeginn3);
            this.gbFristen.Controls.Add(this.lblMFVOBeginn3);
            this.gbFristen.Controls.Add(this.dtpMFVOEnde2);
            this.gbFristen.Controls.Add(this.lblMFVOEnde2);
            this.gbFristen.Controls.Add(this.dtpMFVOBeginn2);
            this.gbFristen.Controls.Add(this.lblMFVOBeginn2);
            this.gbFristen.Controls.Add(this.label5);
            this.gbFristen.Controls.Add(this.dtpMFVOEnde1);
            this.gbFristen.Controls.Add(this.lblMFVOEnde1);
            this.gbFristen.Controls.Add(this.dtpMFVOBeginn1);
            this.gbFristen.Controls.Add(this.lblMFVOBeginn1);
            this.gbFristen.Controls.Add(this.checkBox2);
            this.gbFristen.Controls.Add(this.label4);
            this.gbFristen.Controls.Add(this.checkBox1);
            this.gbFristen.Controls.Add(this.checkBox4);
            this.gbFristen.Controls.Add(this.label1);
            this.gbFristen.Controls.Add(this.label3);
            this.gbFristen.Controls.Add(this.label2);
            this.gbFristen.Controls.Add(this.checkBox3);
            this.gbFristen.Location = new System.Drawing.Point(12, 12);
            this.gbFristen.Name = "gbFristen";
            this.gbFristen.Size = new System.Drawing.Size(504, 163);
            this.gbFristen.TabIndex = 10;
            this.gbFristen.TabStop = false;
            this.gbFristen.Text = "Einlösefristen";
            // 
            // dtpMFVOEnde4
            // 
            this.dtpMFVOEnde4.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpMFVOEnde4.Location = new System.Drawing.Point(393, 97);
            this.dtpMFVOEnde4.Name = "dtpMFVOEnde4";
            this.dtpMFVOEnde4.Size = new System.Drawing.Size(94, 20);
            this.dtpMFVOEnde4.TabIndex = 26;
            this.dtpMFVOEnde4.Visible = false;
            // 
            // lblMFVOEnde4
            // 
            this.lblMFVOEnde4.AutoSize = true;
            this.lblMFVOEnde4.Location = new System.Drawing.Point(354, 100);
            this.lblMFVOEnde4.Name = "lblMFVOEnde4";
            this.lblMFVOEnde4.Size = new System.Drawing.Size(35, 13);
            this.lblMFVOEnde4.TabIndex = 25;
            this.lblMFVOEnde4.Text = "Ende:";
            this.lblMFVOEnde4.Visible = false;
            // 
            // dtpMFVOBeginn4
            // 
            this.dtpMFVOBeginn4.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpMFVOBeginn4.Location = new System.Drawing.Point(243, 97);
            this.dtpMFVOBeginn4.Name = "dtpMFVOBeginn4";
            this.dtpMFVOBeginn4.Size = new System.Drawing.Size(94, 20);
            this.dtpMFVOBeginn4.TabIndex = 24;
            this.dtpMFVOBeginn4.Visible = false;
            this.dtpMFVOBeginn4.ValueChanged += new System.EventHandler(this.dtpMFVOBeginn_ValueChanged);
            // 
            // lblMFVOBeginn4
            // 
            this.lblMFVOBeginn4.AutoSize = true;
            this.lblMFVOBeginn4.Location = new System.Drawing.Point(192, 100);
            this.lblMFVOBeginn4.Name = "lblMFVOBeginn4";
            this.lblMFVOBeginn4.Size = new System.Drawing.Size(50, 13);
            this.lblMFVOBeginn4.TabIndex = 23;
            this.lblMFVOBeginn4.Text = "Beginn *:";
            this.lblMFVOBeginn4.Visible = false;
            // 
            // dtpMFVOEnde3
            // 
            this.dtpMFVOEnde3.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpMFVOEnde3.Location = new System.Drawing.Point(393, 74);
            this.dtpMFVOEnde3.Name = "dtpMFVOEnde3";
            this.dtpMFVOEnde3.Size = new System.Drawing.Size(94, 20);
            this.dtpMFVOEnde3.TabIndex = 22;
            // 
            // lblMFVOEnde3
            // 
            this.lblMFVOEnde3.AutoSize = true;
            this.lblMFVOEnde3.Location = new System.Drawing.Point(354, 77);
            this.lblMFVOEnde3.Name = "lblMFVOEnde3";
            this.lblMFVOEnde3.Size = new System.Drawing.Size(35, 13);
            this.lblMFVOEnde3.TabIndex = 21;
            this.lblMFVOEnde3.Text = "Ende:";
            // 
            // dtpMFVOBeginn3
            // 
            this.dtpMFVOBeginn3.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpMFVOBeginn3.Location = new System.Drawing.Point(243, 74);
            this.dtpMFVOBeginn3.Name = "dtpMFVOBeginn3";
            this.dtpMFVOBeginn3.Size = new System.Drawing.Size(94, 20);
            this.dtpMFVOBeginn3.TabIndex = 20;
            this.dtpMFVOBeginn3.ValueChanged += new System.EventHandler(this.dtpMFVOBeginn_ValueChanged);
            // 
            // lblMFVOBeginn3
            // 
            this.lblMFVOBeginn3.AutoSize = true;
            this.lblMFVOBeginn3.Location = new System.Drawing.Point(192, 77);
            this.lblMFVOBeginn3.Name = "lblMFVOBeginn3";
            this.lblMFVOBeginn3.Size = new System.Drawing.Size(50, 13);
            this.lblMFVOBeginn3.TabIndex = 19;
            this.lblMFVOBeginn3.Text = "Beginn *:";
            // 
            // dtpMFVOEnde2
            // 
            this.dtpMFVOEnde2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpMFVOEnde2.Location = new System.Drawing.Point(393, 51);
            this.dtpMFVOEnde2.Name = "dtpMFVOEnde2";
            this.dtpMFVOEnde2.Size = new System.Drawing.Size(94, 20);
            this.dtpMFVOEnde2.TabIndex = 18;
            // 
            // lblMFVOEnde2
            // 
            this.lblMFVOEnde2.AutoSize = true;
            this.lblMFVOEnde2.Location = new System.Drawing.Point(354, 54);
            this.lblMFVOEnde2.Name = "lblMFVOEnde2";
            this.lblMFVOEnde2.Size = new System.Drawing.Size(35, 13);
            this.lblMFVOEnde2.TabIndex = 17;
            this.lblMFVOEnde2.Text = "Ende:";
            // 
            // dtpMFVOBeginn2
            // 
            this.dtpMFVOBeginn2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpMFVOBeginn2.Location = new System.Drawing.Point(243, 51);
            this.dtpMFVOBeginn2.Name = "dtpMFVOBeginn2";
            this.dtpMFVOBeginn2.Size = new System.Drawing.Size(94, 20);
            this.dtpMFVOBeginn2.TabIndex = 16;
            this.dtpMFVOBeginn2.ValueChanged += new System.EventHandler(this.dtpMFVOBeginn_ValueChanged);
            // 
            // lblMFVOBeginn2
            // 
            this.lblMFVOBeginn2.AutoSize = true;
            this.lblMFVOBeginn2.Location = new System.Drawing.Point(192, 54);
            this.lblMFVOBeginn2.Name = "lblMFVOBeginn2";
            this.lblMFVOBeginn2.Size = new System.Drawing.Size(50, 13);
            this.lblMFVOBeginn2.TabIndex = 15;
            this.lblMFVOBeginn2.Text = "Beginn *:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(192, 135);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "* = Pflichtangabe";
            // 
            // dtpMFVOEnde1
            // 
            this.dtpMFVOEnde1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpMFVOEnde1.Location = new System.Drawing.Point(393, 29);
            this.dtpMFVOEnde1.Name = "dtpMFVOEnde1";
            this.dtpMFVOEnde1.Size = new System.Drawing.Size(94, 20);
            this.dtpMFVOEnde1.TabIndex = 13;
            // 
            // lblMFVOEnde1
            // 
            this.lblMFVOEnde1.AutoSize = true;
            this.lblMFVOEnde1.Location = new System.Drawing.Point(354, 32);
            this.lblMFVOEnde1.Name = "lblMFVOEnde1";
            this.lblMFVOEnde1.Size = new System.Drawing.Size(35, 13);
            this.lblMFVOEnde1.TabIndex = 12;
            this.lblMFVOEnde1.Text = "Ende:";
            // 
            // dtpMFVOBeginn1
            // 
            this.dtpMFVOBeginn1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpMFVOBeginn1.Location = new System.Drawing.Point(243, 29);
            this.dtpMFVOBeginn1.Name = "dtpMFVOBeginn1";
            this.dtpMFVOBeginn1.Size = new System.Drawing.Size(94, 20);
            this.dtpMFVOBeginn1.TabIndex = 11;
            this.dtpMFVOBeginn1.ValueChanged += new System.EventHandler(this.dtpMFVOBeginn_ValueChanged);
            // 
            // lblMFVOBeginn1
            // 
            this.lblMFVOBeginn1.AutoSize = true;
            this.lblMFVOBeginn1.Location = new System.Drawing.Point(192, 32);
            this.lblMFVOBeginn1.Name = "lblMFVOBeginn1";
            this.lblMFVOBeginn1.Size = new System.Drawing.Size(50, 13);
            this.lblMFVOBeginn1.TabIndex = 10;
            this.lblMFVOBeginn1.Text = "Beginn *:";
            // 
            // MehrfachVODialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(529, 220);
            this.Controls.Add(this.gbFristen);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "MehrfachVODialog";
            this.Text = "Details zur Mehrfachverordnung";
            this.Load += new System.EventHandler(this.MehrfachVODialog_Load);
            this.gbFristen.ResumeLayout(false);
            this.gbFristen.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
