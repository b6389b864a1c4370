namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport
{
    partial class ImportProtocolUC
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._gbUnmappedFindings = new System.Windows.Forms.GroupBox();
            this._btExpandAll = new Infragistics.Win.Misc.UltraButton();
            this._pnlGridContainer = new System.Windows.Forms.Panel();
            this._pnlPaging = new System.Windows.Forms.Panel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbImportDate = new System.Windows.Forms.ComboBox();
            this.btShow = new System.Windows.Forms.Button();
            this._gbUnmappedFindings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbUnmappedFindings
            // 
            this._gbUnmappedFindings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._gbUnmappedFindings.Controls.Add(this._btExpandAll);
            this._gbUnmappedFindings.Controls.Add(this._pnlGridContainer);
            this._gbUnmappedFindings.Location = new System.Drawing.Point(3, 44);
            this._gbUnmappedFindings.Name = "_gbUnmappedFindings";
            this._gbUnmappedFindings.Size = new System.Drawing.Size(794, 445);
            this._gbUnmappedFindings.TabIndex = 1;
            this._gbUnmappedFindings.TabStop = false;
            this._gbUnmappedFindings.Text = "Impotierte Befunde";
            // 
            // _btExpandAll
            // 
            this._btExpandAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btExpandAll.Location = new System.Drawing.Point(6, 416);
            this._btExpandAll.Name = "_btExpandAll";
            this._btExpandAll.Size = new System.Drawing.Size(100, 23);
            this._btExpandAll.TabIndex = 1;
            this._btExpandAll.Text = "Alle aufklappen";
            this._btExpandAll.Click += new System.EventHandler(this._btExpandAll_Click);
            // 
            // _pnlGridContainer
            // 
            this._pnlGridContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pnlGridContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnlGridContainer.Location = new System.Drawing.Point(3, 19);
            this._pnlGridContainer.Name = "_pnlGridContainer";
            this._pnlGridContainer.Size = new System.Drawing.Size(788, 391);
            this._pnlGridContainer.TabIndex = 0;
            // 
            // _pnlPaging
            // 
            this._pnlPaging.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._pnlPaging.Location = new System.Drawing.Point(421, 15);
            this._pnlPaging.Name = "_pnlPaging";
            this._pnlPaging.Size = new System.Drawing.Size(375, 24);
            this._pnlPaging.TabIndex = 0;
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.BorderStyle = (Infragistics.Win.Misc.GroupBoxBorderStyle)13;
            this.ultraGroupBox1.Controls.Add(this.btShow);
            this.ultraGroupBox1.Controls.Add(this.cmbImportDate);
            this.ultraGroupBox1.Controls.Add(this.label1);
            this.ultraGroupBox1.Location = new System.Drawing.Point(4, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(411, 39);
            this.ultraGroupBox1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Datum";
            // 
            // cmbImportDate
            // 
            this.cmbImportDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbImportDate.FormattingEnabled = true;
            this.cmbImportDate.Location = new System.Drawing.Point(50, 7);
            this.cmbImportDate.Name = "cmbImportDate";
            this.cmbImportDate.Size = new System.Drawing.Size(165, 21);
            this.cmbImportDate.TabIndex = 1;
            // 
            // btShow
            // 
            this.btShow.Location = new System.Drawing.Point(330, 7);
            this.btShow.Name = "btShow";
            this.btShow.Size = new System.Drawing.Size(75, 23);
            this.btShow.TabIndex = 2;
            this.btShow.Text = "Anzeigen";
            this.btShow.UseVisualStyleBackColor = true;
            this.btShow.Click += new System.EventHandler(this.btShow_Click);
            // 
            // ImportProtocolUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this._pnlPaging);
            this.Controls.Add(this._gbUnmappedFindings);
            this.Name = "ImportProtocolUC";
            this.Size = new System.Drawing.Size(800, 492);
            this._gbUnmappedFindings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox _gbUnmappedFindings;
        private System.Windows.Forms.Panel _pnlPaging;
        private System.Windows.Forms.Panel _pnlGridContainer;
        private Infragistics.Win.Misc.UltraButton _btExpandAll;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.ComboBox cmbImportDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btShow;
    }
}
