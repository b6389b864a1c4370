namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport
{
    partial class FrmCostCenterSelection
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
            this._lblSelectCostCenter = new System.Windows.Forms.Label();
            this._lblCostCenter = new System.Windows.Forms.Label();
            this._btOK = new System.Windows.Forms.Button();
            this._btCancel = new System.Windows.Forms.Button();
            this._pnlCostCenterSelection = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // _lblSelectCostCenter
            // 
            this._lblSelectCostCenter.AutoSize = true;
            this._lblSelectCostCenter.Location = new System.Drawing.Point(12, 15);
            this._lblSelectCostCenter.Name = "_lblSelectCostCenter";
            this._lblSelectCostCenter.Size = new System.Drawing.Size(92, 13);
            this._lblSelectCostCenter.TabIndex = 0;
            this._lblSelectCostCenter.Text = "Bitte wählen Sie...";
            // 
            // _lblCostCenter
            // 
            this._lblCostCenter.AutoSize = true;
            this._lblCostCenter.Location = new System.Drawing.Point(12, 47);
            this._lblCostCenter.Name = "_lblCostCenter";
            this._lblCostCenter.Size = new System.Drawing.Size(52, 13);
            this._lblCostCenter.TabIndex = 1;
            this._lblCostCenter.Text = "Mandant:";
            // 
            // _btOK
            // 
            this._btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btOK.Location = new System.Drawing.Point(163, 78);
            this._btOK.Name = "_btOK";
            this._btOK.Size = new System.Drawing.Size(75, 22);
            this._btOK.TabIndex = 3;
            this._btOK.Text = "OK";
            this._btOK.UseVisualStyleBackColor = true;
            this._btOK.Click += new System.EventHandler(this._btOK_Click);
            // 
            // _btCancel
            // 
            this._btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btCancel.Location = new System.Drawing.Point(244, 78);
            this._btCancel.Name = "_btCancel";
            this._btCancel.Size = new System.Drawing.Size(75, 22);
            this._btCancel.TabIndex = 4;
            this._btCancel.Text = "Abbrechen";
            this._btCancel.UseVisualStyleBackColor = true;
            this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
            // 
            // _pnlCostCenterSelection
            // 
            this._pnlCostCenterSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._pnlCostCenterSelection.Location = new System.Drawing.Point(70, 42);
            this._pnlCostCenterSelection.Name = "_pnlCostCenterSelection";
            this._pnlCostCenterSelection.Size = new System.Drawing.Size(247, 21);
            this._pnlCostCenterSelection.TabIndex = 12;
            // 
            // FrmCostCenterSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(331, 111);
            this.Controls.Add(this._pnlCostCenterSelection);
            this.Controls.Add(this._btCancel);
            this.Controls.Add(this._btOK);
            this.Controls.Add(this._lblCostCenter);
            this.Controls.Add(this._lblSelectCostCenter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCostCenterSelection";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mandantenzuordnung";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Dorrezo.Evlerio.Win.CostCenterSelection _cbCostCenterSelection;
		  private Dorrezo.Evlerio.Module.Lab.UI.LDTImport.GridDisplayObjects.DOFinding _DispFinding;
		  private System.Windows.Forms.Button _btCancel;
        private System.Windows.Forms.Button _btOK;
        private System.Windows.Forms.Label _lblCostCenter;
        private System.Windows.Forms.Label _lblSelectCostCenter;
        private System.Windows.Forms.Panel _pnlCostCenterSelection;
        
    }
}
