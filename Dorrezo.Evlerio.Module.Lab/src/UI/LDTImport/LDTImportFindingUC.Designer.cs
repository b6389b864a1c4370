namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport
{
    partial class LDTImportFindingUC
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
            this._gbFinding = new Infragistics.Win.Misc.UltraGroupBox();
            this._btExpandAll = new Infragistics.Win.Misc.UltraButton();
            this._pnlGridContainer = new System.Windows.Forms.Panel();
            this._btDiscard = new Infragistics.Win.Misc.UltraButton();
            this._btApply = new Infragistics.Win.Misc.UltraButton();
            this._pnlPaging = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this._gbFinding)).BeginInit();
            this._gbFinding.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbFinding
            // 
            this._gbFinding.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._gbFinding.Controls.Add(this._btExpandAll);
            this._gbFinding.Controls.Add(this._pnlGridContainer);
            this._gbFinding.Controls.Add(this._btDiscard);
            this._gbFinding.Controls.Add(this._btApply);
            this._gbFinding.Location = new System.Drawing.Point(0, 41);
            this._gbFinding.Name = "_gbFinding";
            this._gbFinding.Size = new System.Drawing.Size(800, 190);
            this._gbFinding.TabIndex = 1;
            this._gbFinding.Text = "Befunde";
            // 
            // _btExpandAll
            // 
            this._btExpandAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._btExpandAll.Location = new System.Drawing.Point(6, 161);
            this._btExpandAll.Name = "_btExpandAll";
            this._btExpandAll.Size = new System.Drawing.Size(100, 23);
            this._btExpandAll.TabIndex = 3;
            this._btExpandAll.Text = "Alle aufklappen";
            this._btExpandAll.Click += new System.EventHandler(this._btExpandAll_Click);
            // 
            // _pnlGridContainer
            // 
            this._pnlGridContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pnlGridContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._pnlGridContainer.Location = new System.Drawing.Point(6, 19);
            this._pnlGridContainer.Name = "_pnlGridContainer";
            this._pnlGridContainer.Size = new System.Drawing.Size(788, 136);
            this._pnlGridContainer.TabIndex = 0;
            // 
            // _btDiscard
            // 
            this._btDiscard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btDiscard.Location = new System.Drawing.Point(711, 161);
            this._btDiscard.Name = "_btDiscard";
            this._btDiscard.Size = new System.Drawing.Size(83, 23);
            this._btDiscard.TabIndex = 2;
            this._btDiscard.Text = "Verwerfen";
            this._btDiscard.Click += new System.EventHandler(this._btDiscard_Click);
            // 
            // _btApply
            // 
            this._btApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btApply.Location = new System.Drawing.Point(622, 161);
            this._btApply.Name = "_btApply";
            this._btApply.Size = new System.Drawing.Size(83, 23);
            this._btApply.TabIndex = 1;
            this._btApply.Text = "Übernehmen";
            this._btApply.Click += new System.EventHandler(this._btApply_Click);
            // 
            // _pnlPaging
            // 
            this._pnlPaging.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._pnlPaging.Location = new System.Drawing.Point(419, 11);
            this._pnlPaging.Name = "_pnlPaging";
            this._pnlPaging.Size = new System.Drawing.Size(375, 24);
            this._pnlPaging.TabIndex = 0;
            // 
            // LDTImportFindingUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._pnlPaging);
            this.Controls.Add(this._gbFinding);
            this.Name = "LDTImportFindingUC";
            this.Size = new System.Drawing.Size(800, 241);
            ((System.ComponentModel.ISupportInitialize)(this._gbFinding)).EndInit();
            this._gbFinding.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraButton _btApply;
        private Infragistics.Win.Misc.UltraButton _btDiscard;
        private Infragistics.Win.Misc.UltraGroupBox _gbFinding;
        private System.Windows.Forms.Panel _pnlGridContainer;
        private System.Windows.Forms.Panel _pnlPaging;
        private Infragistics.Win.Misc.UltraButton _btExpandAll;
    }
}
