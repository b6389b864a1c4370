namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
    partial class CostCenterSelectionDialog
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.DataGridView dgvCostCenters;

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

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblName = new System.Windows.Forms.Label();
            this.dgvCostCenters = new System.Windows.Forms.DataGridView();
            this.ContentPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCostCenters)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.dgvCostCenters);
            this.ContentPanel.Controls.Add(this.panel1);
            this.ContentPanel.Size = new System.Drawing.Size(402, 185);
            // 
            // BtnPanel
            // 
            this.BtnPanel.Location = new System.Drawing.Point(0, 0);
            this.BtnPanel.Size = new System.Drawing.Size(258, 36);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(402, 33);
            this.panel1.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblName.Location = new System.Drawing.Point(3, 9);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(396, 15);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Bitte wählen Sie den Mandanten aus, in dem Sie diesen Patienten öffnen möchten";
            // 
            // dgvCostCenters
            // 
            this.dgvCostCenters.AllowUserToAddRows = false;
            this.dgvCostCenters.AllowUserToDeleteRows = false;
            this.dgvCostCenters.AllowUserToResizeColumns = false;
            this.dgvCostCenters.AllowUserToResizeRows = false;
            this.dgvCostCenters.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvCostCenters.BackgroundColor = System.Drawing.Color.White;
            this.dgvCostCenters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCostCenters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCostCenters.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvCostCenters.Location = new System.Drawing.Point(0, 33);
            this.dgvCostCenters.MultiSelect = false;
            this.dgvCostCenters.Name = "dgvCostCenters";
            this.dgvCostCenters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCostCenters.ShowCellErrors = false;
            this.dgvCostCenters.ShowCellToolTips = false;
            this.dgvCostCenters.ShowEditingIcon = false;
            this.dgvCostCenters.ShowRowErrors = false;
            this.dgvCostCenters.Size = new System.Drawing.Size(402, 152);
            this.dgvCostCenters.TabIndex = 1;
            this.dgvCostCenters.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvCostCenters_CellMouseDoubleClick);
            this.dgvCostCenters.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvCostCenters_KeyDown);
            // 
            // CostCenterSelectionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 233);
            this.Name = "CostCenterSelectionDialog";
            this.Text = "Mandantenauswahl";
            this.Activated += new System.EventHandler(this.CostCenterSelectionDialog_Activated);
            this.ContentPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCostCenters)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
