namespace Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs
{
    partial class PermanentDiagnosesBlockActivationControl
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

        private void InitializeComponent()
        {
            this.gbDDs = new System.Windows.Forms.GroupBox();
            this.gridDiagnosen = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.cboScheine = new System.Windows.Forms.ComboBox();
            this.btnAcceptDiagnoses = new System.Windows.Forms.Button();
            this.progressB = new System.Windows.Forms.ProgressBar();
            this.gbDDs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDiagnosen)).BeginInit();
            this.SuspendLayout();
            // 
            // gbDDs
            // 
            this.gbDDs.Controls.Add(this.progressB);
            this.gbDDs.Controls.Add(this.btnAcceptDiagnoses);
            this.gbDDs.Controls.Add(this.gridDiagnosen);
            this.gbDDs.Controls.Add(this.label1);
            this.gbDDs.Controls.Add(this.cboScheine);
            this.gbDDs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDDs.Location = new System.Drawing.Point(0, 0);
            this.gbDDs.Name = "gbDDs";
            this.gbDDs.Size = new System.Drawing.Size(755, 403);
            this.gbDDs.TabIndex = 0;
            this.gbDDs.TabStop = false;
            this.gbDDs.Text = "Schein- und Diagnosenauswahl";
            // 
            // gridDiagnosen
            // 
            this.gridDiagnosen.AllowUserToAddRows = false;
            this.gridDiagnosen.AllowUserToDeleteRows = false;
            this.gridDiagnosen.AllowUserToResizeColumns = false;
            this.gridDiagnosen.AllowUserToResizeRows = false;
            this.gridDiagnosen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridDiagnosen.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
            this.gridDiagnosen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridDiagnosen.Location = new System.Drawing.Point(13, 68);
            this.gridDiagnosen.Name = "gridDiagnosen";
            this.gridDiagnosen.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridDiagnosen.Size = new System.Drawing.Size(736, 329);
            this.gridDiagnosen.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Übernahme auf Schein:";
            // 
            // cboScheine
            // 
            this.cboScheine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboScheine.FormattingEnabled = true;
            this.cboScheine.Location = new System.Drawing.Point(137, 26);
            this.cboScheine.Name = "cboScheine";
            this.cboScheine.Size = new System.Drawing.Size(139, 21);
            this.cboScheine.TabIndex = 8;
            this.cboScheine.SelectedIndexChanged += new System.EventHandler(this.cboScheine_SelectedIndexChanged);
            // 
            // btnAcceptDiagnoses
            // 
            this.btnAcceptDiagnoses.Location = new System.Drawing.Point(293, 20);
            this.btnAcceptDiagnoses.Name = "btnAcceptDiagnoses";
            this.btnAcceptDiagnoses.Size = new System.Drawing.Size(316, 31);
            this.btnAcceptDiagnoses.TabIndex = 11;
            this.btnAcceptDiagnoses.Text = "Dauerdiagnosen auf gewählten Schein übernehmen";
            this.btnAcceptDiagnoses.UseVisualStyleBackColor = true;
            this.btnAcceptDiagnoses.Click += new System.EventHandler(this.btnAcceptDiagnoses_Click);
            // 
            // progressB
            // 
            this.progressB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressB.Location = new System.Drawing.Point(623, 26);
            this.progressB.Name = "progressB";
            this.progressB.Size = new System.Drawing.Size(126, 21);
            this.progressB.TabIndex = 12;
            this.progressB.Visible = false;
            // 
            // PermanentDiagnosesBlockActivationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbDDs);
            this.Name = "PermanentDiagnosesBlockActivationControl";
            this.Size = new System.Drawing.Size(755, 403);
            this.gbDDs.ResumeLayout(false);
            this.gbDDs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDiagnosen)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gbDDs;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboScheine;
        private System.Windows.Forms.DataGridView gridDiagnosen;
        private System.Windows.Forms.Button btnAcceptDiagnoses;
        private System.Windows.Forms.ProgressBar progressB;
    }
}
