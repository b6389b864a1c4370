namespace Dorrezo.Evlerio.Module.Import.BDTImportLog
{
    partial class BDTImportLogView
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvImportLog = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvImportLog)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvImportLog
            // 
            this.dgvImportLog.AllowUserToAddRows = false;
            this.dgvImportLog.AllowUserToDeleteRows = false;
            this.dgvImportLog.AllowUserToOrderColumns = true;
            this.dgvImportLog.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvImportLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvImportLog.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvImportLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvImportLog.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvImportLog.Location = new System.Drawing.Point(0, 0);
            this.dgvImportLog.MultiSelect = false;
            this.dgvImportLog.Name = "dgvImportLog";
            this.dgvImportLog.RowHeadersVisible = false;
            this.dgvImportLog.RowTemplate.Height = 44;
            this.dgvImportLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvImportLog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvImportLog.ShowEditingIcon = false;
            this.dgvImportLog.ShowRowErrors = false;
            this.dgvImportLog.Size = new System.Drawing.Size(944, 544);
            this.dgvImportLog.TabIndex = 1;
            this.dgvImportLog.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvImportLog_CellClick);
            this.dgvImportLog.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvImportLog_CellFormatting);
            this.dgvImportLog.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvImportLog_CellMouseEnter);
            this.dgvImportLog.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvImportLog_CellMouseLeave);
            // 
            // BDTImportLogView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvImportLog);
            this.Name = "BDTImportLogView";
            this.Size = new System.Drawing.Size(944, 544);
            this.Load += new System.EventHandler(this.BDTImportLogView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvImportLog)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.DataGridView dgvImportLog;
    }
}
