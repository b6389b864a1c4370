namespace Dorrezo.Evlerio.Module.Dmp.ContractManagement
{
    partial class ContractInformation
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource _bsDmpContract;
        private Infragistics.Win.Misc.UltraGroupBox _gpContractDetails;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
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
            this.components = new System.ComponentModel.Container();
            this._bsDmpContract = new System.Windows.Forms.BindingSource(this.components);
            this._gpContractDetails = new Infragistics.Win.Misc.UltraGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblEDmpNumber = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.eDMPNumberTextBox = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            System.Windows.Forms.Label updateInfoLabel = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.updateInfoTextBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this._bsDmpContract)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gpContractDetails)).BeginInit();
            this._gpContractDetails.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // updateInfoLabel
            // 
            updateInfoLabel.BackColor = System.Drawing.Color.Transparent;
            updateInfoLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            updateInfoLabel.Location = new System.Drawing.Point(3, 6);
            updateInfoLabel.Name = "updateInfoLabel";
            updateInfoLabel.Size = new System.Drawing.Size(94, 30);
            updateInfoLabel.TabIndex = 35;
            updateInfoLabel.Text = "Beschreibung der Aktualisierung:";
            // 
            // _bsDmpContract
            // 
            this._bsDmpContract.DataSource = typeof(Dorrezo.Evlerio.Services.Dmp.Contract.DmpContract);
            // 
            // _gpContractDetails
            // 
            this._gpContractDetails.Controls.Add(this.tableLayoutPanel1);
            this._gpContractDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gpContractDetails.Location = new System.Drawing.Point(0, 0);
            this._gpContractDetails.Name = "_gpContractDetails";
            this._gpContractDetails.Size = new System.Drawing.Size(661, 213);
            this._gpContractDetails.TabIndex = 7;
            this._gpContractDetails.Text = "Vertragsinformationen";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 3, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(655, 194);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblEDmpNumber);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(144, 188);
            this.panel1.TabIndex = 0;
            // 
            // lblEDmpNumber
            // 
            this.lblEDmpNumber.AutoSize = true;
            this.lblEDmpNumber.Location = new System.Drawing.Point(3, 9);
            this.lblEDmpNumber.Name = "lblEDmpNumber";
            this.lblEDmpNumber.Size = new System.Drawing.Size(134, 13);
            this.lblEDmpNumber.TabIndex = 0;
            this.lblEDmpNumber.Text = "eDMP Zulassungsnummer:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.eDMPNumberTextBox);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(153, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(181, 188);
            this.panel2.TabIndex = 1;
            // 
            // eDMPNumberTextBox
            // 
            this.eDMPNumberTextBox.BackColor = System.Drawing.Color.FromArgb(224, 223, 227);
            this.eDMPNumberTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsDmpContract, "CertificationNumber", true));
            this.eDMPNumberTextBox.Location = new System.Drawing.Point(3, 6);
            this.eDMPNumberTextBox.Name = "eDMPNumberTextBox";
            this.eDMPNumberTextBox.ReadOnly = true;
            this.eDMPNumberTextBox.Size = new System.Drawing.Size(164, 20);
            this.eDMPNumberTextBox.TabIndex = 10;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(updateInfoLabel);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(340, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(124, 188);
            this.panel3.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.updateInfoTextBox);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(470, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(182, 188);
            this.panel4.TabIndex = 3;
            // 
            // updateInfoTextBox
            // 
            this.updateInfoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.updateInfoTextBox.BackColor = System.Drawing.Color.FromArgb(224, 223, 227);
            this.updateInfoTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsDmpContract, "Description", true));
            this.updateInfoTextBox.Location = new System.Drawing.Point(3, 3);
            this.updateInfoTextBox.Multiline = true;
            this.updateInfoTextBox.Name = "updateInfoTextBox";
            this.updateInfoTextBox.ReadOnly = true;
            this.updateInfoTextBox.Size = new System.Drawing.Size(176, 96);
            this.updateInfoTextBox.TabIndex = 36;
            // 
            // ContractInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gpContractDetails);
            this.Name = "ContractInformation";
            this.Size = new System.Drawing.Size(661, 213);
            ((System.ComponentModel.ISupportInitialize)(this._bsDmpContract)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gpContractDetails)).EndInit();
            this._gpContractDetails.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblEDmpNumber;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox eDMPNumberTextBox;
        private System.Windows.Forms.TextBox updateInfoTextBox;
    }
}
