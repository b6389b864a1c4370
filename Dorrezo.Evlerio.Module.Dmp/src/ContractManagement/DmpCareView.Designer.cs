namespace Dorrezo.Evlerio.Module.Dmp.ContractManagement
{
    partial class DmpCareView
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox _gbContracts;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SplitContainer splitContainerMainHorizontal;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor _ufteInfo;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTop;
        private ContractGridView contractGridView;
        private CareProviderParticipationInfo careProviderParticipationInfo;
        private ContractInformation contractInformation;
        private System.Windows.Forms.Panel _CareProviderPanel;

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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DmpCareView));
            this.splitContainerMainHorizontal = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanelTop = new System.Windows.Forms.TableLayoutPanel();
            this._gbContracts = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.contractGridView = new ContractGridView();
            this.careProviderParticipationInfo = new CareProviderParticipationInfo();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._ufteInfo = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.contractInformation = new ContractInformation();
            this._CareProviderPanel = new System.Windows.Forms.Panel();
            this.splitContainerMainHorizontal.Panel1.SuspendLayout();
            this.splitContainerMainHorizontal.Panel2.SuspendLayout();
            this.splitContainerMainHorizontal.SuspendLayout();
            this.tableLayoutPanelTop.SuspendLayout();
            this._gbContracts.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerMainHorizontal
            // 
            this.splitContainerMainHorizontal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMainHorizontal.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMainHorizontal.Name = "splitContainerMainHorizontal";
            this.splitContainerMainHorizontal.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerMainHorizontal.Panel1.Controls.Add(this.tableLayoutPanelTop);
            this.splitContainerMainHorizontal.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainerMainHorizontal.Panel1MinSize = 150;
            this.splitContainerMainHorizontal.Panel2.Controls.Add(this.panel1);
            this.splitContainerMainHorizontal.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainerMainHorizontal.Panel2MinSize = 150;
            this.splitContainerMainHorizontal.Size = new System.Drawing.Size(1002, 633);
            this.splitContainerMainHorizontal.SplitterDistance = 424;
            this.splitContainerMainHorizontal.TabIndex = 37;
            // 
            // tableLayoutPanelTop
            // 
            this.tableLayoutPanelTop.AutoSize = true;
            this.tableLayoutPanelTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelTop.ColumnCount = 1;
            this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTop.Controls.Add(this._gbContracts, 0, 1);
            this.tableLayoutPanelTop.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelTop.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelTop.Name = "tableLayoutPanelTop";
            this.tableLayoutPanelTop.RowCount = 2;
            this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelTop.Size = new System.Drawing.Size(1002, 424);
            this.tableLayoutPanelTop.TabIndex = 38;
            // 
            // _gbContracts
            // 
            this._gbContracts.AutoSize = true;
            this._gbContracts.Controls.Add(this.tableLayoutPanel2);
            this._gbContracts.Controls.Add(this.panel2);
            this._gbContracts.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gbContracts.Location = new System.Drawing.Point(3, 70);
            this._gbContracts.Name = "_gbContracts";
            this._gbContracts.Size = new System.Drawing.Size(996, 351);
            this._gbContracts.TabIndex = 35;
            this._gbContracts.TabStop = false;
            this._gbContracts.Text = "Vertragsverwaltung";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 390F));
            this.tableLayoutPanel2.Controls.Add(this.contractGridView, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.careProviderParticipationInfo, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 53);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(990, 295);
            this.tableLayoutPanel2.TabIndex = 10;
            // 
            // contractGridView
            // 
            this.contractGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contractGridView.Location = new System.Drawing.Point(3, 3);
            this.contractGridView.Name = "contractGridView";
            this.contractGridView.Size = new System.Drawing.Size(594, 289);
            this.contractGridView.TabIndex = 0;
            this.contractGridView.SelectedContractChanged += new System.EventHandler(this.ContractGridView_SelectedContractChanged);
            // 
            // careProviderParticipationInfo
            // 
            this.careProviderParticipationInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.careProviderParticipationInfo.Location = new System.Drawing.Point(603, 3);
            this.careProviderParticipationInfo.Name = "careProviderParticipationInfo";
            this.careProviderParticipationInfo.Size = new System.Drawing.Size(384, 289);
            this.careProviderParticipationInfo.TabIndex = 1;
            this.careProviderParticipationInfo.EditCareProviderParticipation += new System.EventHandler(this.CareProviderParticipationInfo_EditCareProviderParticipation);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this._CareProviderPanel);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(990, 37);
            this.panel2.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(3, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Behandler";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.AutoSize = true;
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox1.Controls.Add(this._ufteInfo);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(996, 61);
            this.groupBox1.TabIndex = 37;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Information";
            // 
            // _ufteInfo
            // 
            this._ufteInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            this._ufteInfo.Appearance = appearance1;
            this._ufteInfo.AutoSize = true;
            this._ufteInfo.Location = new System.Drawing.Point(3, 14);
            this._ufteInfo.Name = "_ufteInfo";
            this._ufteInfo.ReadOnly = true;
            this._ufteInfo.ScrollBarDisplayStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle.Never;
            this._ufteInfo.Size = new System.Drawing.Size(990, 28);
            this._ufteInfo.TabIndex = 36;
            this._ufteInfo.Value = resources.GetString("_ufteInfo.Value");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1002, 205);
            this.panel1.TabIndex = 36;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.contractInformation, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1002, 205);
            this.tableLayoutPanel1.TabIndex = 14;
            // 
            // contractInformation
            // 
            this.contractInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contractInformation.Location = new System.Drawing.Point(3, 3);
            this.contractInformation.Name = "contractInformation";
            this.contractInformation.Size = new System.Drawing.Size(996, 199);
            this.contractInformation.TabIndex = 0;
            // 
            // _CareProviderPanel
            // 
            this._CareProviderPanel.AutoSize = true;
            this._CareProviderPanel.Location = new System.Drawing.Point(61, 3);
            this._CareProviderPanel.Name = "_CareProviderPanel";
            this._CareProviderPanel.Size = new System.Drawing.Size(280, 31);
            this._CareProviderPanel.TabIndex = 11;
            // 
            // DmpCareView
            // 
            this.AccessibleName = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.splitContainerMainHorizontal);
            this.Name = "DmpCareView";
            this.Size = new System.Drawing.Size(1002, 633);
            this.splitContainerMainHorizontal.Panel1.ResumeLayout(false);
            this.splitContainerMainHorizontal.Panel1.PerformLayout();
            this.splitContainerMainHorizontal.Panel2.ResumeLayout(false);
            this.splitContainerMainHorizontal.ResumeLayout(false);
            this.tableLayoutPanelTop.ResumeLayout(false);
            this.tableLayoutPanelTop.PerformLayout();
            this._gbContracts.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
