namespace Dorrezo.Evlerio.Module.Medication.Search
{
    partial class MedicamentSearchAVWGWarningsDialog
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblHersteller = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.dgvWarnings = new System.Windows.Forms.DataGridView();
            this.lblCreationDate = new System.Windows.Forms.Label();
            this.lblArvValid = new System.Windows.Forms.Label();
            this.ContentPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWarnings)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.dgvWarnings);
            this.ContentPanel.Controls.Add(this.panel1);
            this.ContentPanel.Size = new System.Drawing.Size(664, 255);
            // 
            // BtnPanel
            // 
            this.BtnPanel.Size = new System.Drawing.Size(520, 36);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblArvValid);
            this.panel1.Controls.Add(this.lblCreationDate);
            this.panel1.Controls.Add(this.lblHersteller);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(664, 77);
            this.panel1.TabIndex = 0;
            // 
            // lblHersteller
            // 
            this.lblHersteller.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHersteller.Location = new System.Drawing.Point(3, 24);
            this.lblHersteller.Name = "lblHersteller";
            this.lblHersteller.Size = new System.Drawing.Size(658, 15);
            this.lblHersteller.TabIndex = 1;
            this.lblHersteller.Text = "Hersteller:";
            // 
            // lblName
            // 
            this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblName.Location = new System.Drawing.Point(3, 9);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(658, 15);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name:";
            // 
            // dgvWarnings
            // 
            this.dgvWarnings.AllowUserToAddRows = false;
            this.dgvWarnings.AllowUserToDeleteRows = false;
            this.dgvWarnings.AllowUserToOrderColumns = true;
            this.dgvWarnings.AllowUserToResizeColumns = false;
            this.dgvWarnings.AllowUserToResizeRows = false;
            this.dgvWarnings.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvWarnings.BackgroundColor = System.Drawing.Color.White;
            this.dgvWarnings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvWarnings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvWarnings.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvWarnings.Location = new System.Drawing.Point(0, 77);
            this.dgvWarnings.Name = "dgvWarnings";
            this.dgvWarnings.Size = new System.Drawing.Size(664, 178);
            this.dgvWarnings.TabIndex = 1;
            // 
            // lblCreationDate
            // 
            this.lblCreationDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCreationDate.Location = new System.Drawing.Point(3, 39);
            this.lblCreationDate.Name = "lblCreationDate";
            this.lblCreationDate.Size = new System.Drawing.Size(658, 15);
            this.lblCreationDate.TabIndex = 2;
            this.lblCreationDate.Text = "ARV-Stammdatei vom:";
            // 
            // lblArvValid
            // 
            this.lblArvValid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblArvValid.Location = new System.Drawing.Point(3, 54);
            this.lblArvValid.Name = "lblArvValid";
            this.lblArvValid.Size = new System.Drawing.Size(658, 15);
            this.lblArvValid.TabIndex = 3;
            this.lblArvValid.Text = "ARV-Stammdatei gültig von:";
            // 
            // MedicamentSearchAVWGWarningsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(688, 303);
            this.Name = "MedicamentSearchAVWGWarningsDialog";
            this.Text = "Hinweise zu regionalen kollektivvertraglichen Arzneimittelvereinbarungen (ARV)";
            this.ContentPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvWarnings)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblHersteller;
        private System.Windows.Forms.DataGridView dgvWarnings;
        private System.Windows.Forms.Label lblArvValid;
        private System.Windows.Forms.Label lblCreationDate;
    }
}
