namespace Dorrezo.Evlerio.Module.Medication.Search
{
    partial class MedicamentSearchBenefitAssessmentDialog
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MedicamentSearchBenefitAssessmentDialog));
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblHinweisNoDiags = new System.Windows.Forms.Label();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.rbDiagnosen = new System.Windows.Forms.RadioButton();
            this.lblName = new System.Windows.Forms.Label();
            this.ugHints = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.navigationPanel = new System.Windows.Forms.Panel();
            this.btnNavigateBack = new System.Windows.Forms.Button();
            this.mwvDetailsView = new Dorrezo.Evlerio.Win.ModernWebView();
            this.bottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugHints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.panel1.SuspendLayout();
            this.navigationPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.BackColor = System.Drawing.Color.Transparent;
            this.bottomPanel.Controls.Add(this.btnClose);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 772);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(807, 41);
            this.bottomPanel.TabIndex = 4;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(682, 9);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(108, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "&Schließen (Esc)";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // lblHinweisNoDiags
            // 
            this.lblHinweisNoDiags.AutoSize = true;
            this.lblHinweisNoDiags.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHinweisNoDiags.ForeColor = System.Drawing.Color.DarkRed;
            this.lblHinweisNoDiags.Location = new System.Drawing.Point(22, 50);
            this.lblHinweisNoDiags.Name = "lblHinweisNoDiags";
            this.lblHinweisNoDiags.Size = new System.Drawing.Size(354, 13);
            this.lblHinweisNoDiags.TabIndex = 3;
            this.lblHinweisNoDiags.Text = "Hinweis: Es liegen keine Beschlüsse zu den Diagnosen des Patienten vor";
            this.lblHinweisNoDiags.Visible = false;
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Location = new System.Drawing.Point(258, 30);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(99, 17);
            this.rbAll.TabIndex = 2;
            this.rbAll.Text = "Alle Beschlüsse";
            this.rbAll.UseVisualStyleBackColor = true;
            this.rbAll.CheckedChanged += new System.EventHandler(this.rbAll_CheckedChanged);
            // 
            // rbDiagnosen
            // 
            this.rbDiagnosen.AutoSize = true;
            this.rbDiagnosen.Checked = true;
            this.rbDiagnosen.Location = new System.Drawing.Point(16, 30);
            this.rbDiagnosen.Name = "rbDiagnosen";
            this.rbDiagnosen.Size = new System.Drawing.Size(236, 17);
            this.rbDiagnosen.TabIndex = 1;
            this.rbDiagnosen.TabStop = true;
            this.rbDiagnosen.Text = "Beschlüsse zu den Diagnosen des Patienten";
            this.rbDiagnosen.UseVisualStyleBackColor = true;
            // 
            // lblName
            // 
            this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblName.Location = new System.Drawing.Point(13, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(782, 15);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name:";
            // 
            // ugHints
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugHints.DisplayLayout.Appearance = appearance1;
            this.ugHints.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ugHints.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugHints.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ugHints.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugHints.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugHints.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugHints.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugHints.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugHints.DisplayLayout.MaxColScrollRegions = 1;
            this.ugHints.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugHints.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugHints.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugHints.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugHints.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ugHints.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugHints.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ugHints.DisplayLayout.Override.AllowRowLayoutColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            this.ugHints.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugHints.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugHints.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ugHints.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugHints.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugHints.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugHints.DisplayLayout.Override.CellPadding = 3;
            this.ugHints.DisplayLayout.Override.CellSpacing = 2;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugHints.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ugHints.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugHints.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugHints.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ugHints.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugHints.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugHints.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugHints.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugHints.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.False;
            this.ugHints.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugHints.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugHints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugHints.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ugHints.Location = new System.Drawing.Point(0, 67);
            this.ugHints.Name = "ugHints";
            this.ugHints.Size = new System.Drawing.Size(807, 285);
            this.ugHints.TabIndex = 5;
            this.ugHints.Text = "ultraGrid1";
            // 
            // splitContainer
            // 
            this.splitContainer.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.ugHints);
            this.splitContainer.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.mwvDetailsView);
            this.splitContainer.Panel2.Controls.Add(this.navigationPanel);
            this.splitContainer.Size = new System.Drawing.Size(807, 772);
            this.splitContainer.SplitterDistance = 352;
            this.splitContainer.SplitterWidth = 10;
            this.splitContainer.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.rbAll);
            this.panel1.Controls.Add(this.rbDiagnosen);
            this.panel1.Controls.Add(this.lblHinweisNoDiags);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(807, 67);
            this.panel1.TabIndex = 6;
            // 
            // navigationPanel
            // 
            this.navigationPanel.BackColor = System.Drawing.Color.Transparent;
            this.navigationPanel.Controls.Add(this.btnNavigateBack);
            this.navigationPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.navigationPanel.Location = new System.Drawing.Point(0, 0);
            this.navigationPanel.Name = "navigationPanel";
            this.navigationPanel.Size = new System.Drawing.Size(807, 35);
            this.navigationPanel.TabIndex = 6;
            this.navigationPanel.Visible = false;
            // 
            // btnNavigateBack
            // 
            this.btnNavigateBack.Location = new System.Drawing.Point(11, 5);
            this.btnNavigateBack.Name = "btnNavigateBack";
            this.btnNavigateBack.Size = new System.Drawing.Size(160, 25);
            this.btnNavigateBack.TabIndex = 0;
            this.btnNavigateBack.Text = "<= &Zurück zur Detailansicht";
            this.btnNavigateBack.UseVisualStyleBackColor = true;
            this.btnNavigateBack.Click += new System.EventHandler(this.btnNavigateBack_Click);
            // 
            // mwvDetailsView
            // 
            this.mwvDetailsView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mwvDetailsView.Location = new System.Drawing.Point(0, 35);
            this.mwvDetailsView.Name = "mwvDetailsView";
            this.mwvDetailsView.Size = new System.Drawing.Size(807, 375);
            this.mwvDetailsView.TabIndex = 7;
            this.mwvDetailsView.WebViewNavigationCompleted += new System.EventHandler<Dorrezo.Evlerio.Win.WebViewNavigationCompletedEventArgs>(this.MwvDetails_WebViewNavigationCompleted);
            // 
            // MedicamentSearchBenefitAssessmentDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(807, 813);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.bottomPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MedicamentSearchBenefitAssessmentDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nutzenbewertungen des G-BA nach §35a SGB V";
            this.Load += new System.EventHandler(this.MedicamentSearchBenefitAssessmentDialog_Load);
            this.bottomPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugHints)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.navigationPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Label lblHinweisNoDiags;
        private System.Windows.Forms.RadioButton rbAll;
        private System.Windows.Forms.RadioButton rbDiagnosen;
        private System.Windows.Forms.Button btnClose;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugHints;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel navigationPanel;
        private System.Windows.Forms.Button btnNavigateBack;
        private Dorrezo.Evlerio.Win.ModernWebView mwvDetailsView;
    }
}
