namespace Dorrezo.Evlerio.Module.Medication.TakingPlan.Controls
{
    partial class MedicationBlockContainer
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MedicationBlockContainer));
            this.ContentHolderPanel = new System.Windows.Forms.Panel();
            this.tsManageMedBlockItems = new System.Windows.Forms.ToolStrip();
            this.tsbAddMedication = new System.Windows.Forms.ToolStripButton();
            this.tsbAddComposition = new System.Windows.Forms.ToolStripButton();
            this.tsbAddFreeText = new System.Windows.Forms.ToolStripButton();
            this.tlpCaptions = new System.Windows.Forms.TableLayoutPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tlpTop = new System.Windows.Forms.TableLayoutPanel();
            this.cboBlockCaption = new System.Windows.Forms.ComboBox();
            this.lblGroupCaption = new System.Windows.Forms.Label();
            this.contentPanel.SuspendLayout();
            this.tsManageMedBlockItems.SuspendLayout();
            this.tlpCaptions.SuspendLayout();
            this.tlpTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.AutoScroll = true;
            this.contentPanel.AutoSize = true;
            this.contentPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.contentPanel.Controls.Add(this.ContentHolderPanel);
            this.contentPanel.Controls.Add(this.tlpCaptions);
            this.contentPanel.Controls.Add(this.tsManageMedBlockItems);
            this.contentPanel.Controls.Add(this.tlpTop);
            this.contentPanel.Size = new System.Drawing.Size(604, 118);
            // 
            // ContentHolderPanel
            // 
            this.ContentHolderPanel.AutoSize = true;
            this.ContentHolderPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ContentHolderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContentHolderPanel.Location = new System.Drawing.Point(0, 83);
            this.ContentHolderPanel.Name = "ContentHolderPanel";
            this.ContentHolderPanel.Size = new System.Drawing.Size(604, 35);
            this.ContentHolderPanel.TabIndex = 4;
            // 
            // tsManageMedBlockItems
            // 
            this.tsManageMedBlockItems.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddMedication,
            this.tsbAddComposition,
            this.tsbAddFreeText});
            this.tsManageMedBlockItems.Location = new System.Drawing.Point(0, 29);
            this.tsManageMedBlockItems.Name = "tsManageMedBlockItems";
            this.tsManageMedBlockItems.Size = new System.Drawing.Size(604, 25);
            this.tsManageMedBlockItems.TabIndex = 5;
            this.tsManageMedBlockItems.Text = "toolStrip1";
            // 
            // tsbAddMedication
            // 
            this.tsbAddMedication.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddMedication.Image")));
            this.tsbAddMedication.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddMedication.Name = "tsbAddMedication";
            this.tsbAddMedication.Size = new System.Drawing.Size(130, 22);
            this.tsbAddMedication.Text = "Neues Medikament";
            this.tsbAddMedication.Click += new System.EventHandler(this.tsbAddMedication_Click);
            // 
            // tsbAddComposition
            // 
            this.tsbAddComposition.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddComposition.Image")));
            this.tsbAddComposition.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddComposition.Name = "tsbAddComposition";
            this.tsbAddComposition.Size = new System.Drawing.Size(104, 22);
            this.tsbAddComposition.Text = "Neue Rezeptur";
            this.tsbAddComposition.Click += new System.EventHandler(this.tsbAddComposition_Click);
            // 
            // tsbAddFreeText
            // 
            this.tsbAddFreeText.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddFreeText.Image")));
            this.tsbAddFreeText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddFreeText.Name = "tsbAddFreeText";
            this.tsbAddFreeText.Size = new System.Drawing.Size(119, 22);
            this.tsbAddFreeText.Text = "Neue Freitextzeile";
            this.tsbAddFreeText.Click += new System.EventHandler(this.tsbAddFreeText_Click);
            // 
            // tlpCaptions
            // 
            this.tlpCaptions.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpCaptions.ColumnCount = 11;
            this.tlpCaptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.36782F));
            this.tlpCaptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.42036F));
            this.tlpCaptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.157635F));
            this.tlpCaptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.157635F));
            this.tlpCaptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.078818F));
            this.tlpCaptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.078818F));
            this.tlpCaptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.078818F));
            this.tlpCaptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.078818F));
            this.tlpCaptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.183908F));
            this.tlpCaptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.60427F));
            this.tlpCaptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.7931F));
            this.tlpCaptions.Controls.Add(this.label11, 10, 0);
            this.tlpCaptions.Controls.Add(this.label10, 9, 0);
            this.tlpCaptions.Controls.Add(this.label9, 8, 0);
            this.tlpCaptions.Controls.Add(this.label8, 7, 0);
            this.tlpCaptions.Controls.Add(this.label7, 6, 0);
            this.tlpCaptions.Controls.Add(this.label6, 5, 0);
            this.tlpCaptions.Controls.Add(this.label5, 4, 0);
            this.tlpCaptions.Controls.Add(this.label4, 3, 0);
            this.tlpCaptions.Controls.Add(this.label3, 2, 0);
            this.tlpCaptions.Controls.Add(this.label2, 1, 0);
            this.tlpCaptions.Controls.Add(this.label1, 0, 0);
            this.tlpCaptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpCaptions.Location = new System.Drawing.Point(0, 54);
            this.tlpCaptions.Name = "tlpCaptions";
            this.tlpCaptions.RowCount = 1;
            this.tlpCaptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlpCaptions.Size = new System.Drawing.Size(604, 29);
            this.tlpCaptions.TabIndex = 6;
            // 
            // label11
            // 
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.Location = new System.Drawing.Point(521, 1);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(79, 36);
            this.label11.TabIndex = 10;
            this.label11.Text = "Grund";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Location = new System.Drawing.Point(381, 1);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(133, 36);
            this.label10.TabIndex = 9;
            this.label10.Text = "Hinweise";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(338, 1);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(36, 36);
            this.label9.TabIndex = 8;
            this.label9.Text = "Einheit";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(319, 1);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(12, 36);
            this.label8.TabIndex = 7;
            this.label8.Text = "zur Nacht";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(300, 1);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(12, 36);
            this.label7.TabIndex = 6;
            this.label7.Text = "abends";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(281, 1);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(12, 36);
            this.label6.TabIndex = 5;
            this.label6.Text = "mittags";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(262, 1);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(12, 36);
            this.label5.TabIndex = 4;
            this.label5.Text = "morgens";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(225, 1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 36);
            this.label4.TabIndex = 3;
            this.label4.Text = "Form";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(188, 1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 36);
            this.label3.TabIndex = 2;
            this.label3.Text = "Stärke";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(90, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 36);
            this.label2.TabIndex = 1;
            this.label2.Text = "Handelsname";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(4, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 36);
            this.label1.TabIndex = 0;
            this.label1.Text = "Wirkstoff";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlpTop
            // 
            this.tlpTop.ColumnCount = 2;
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpTop.Controls.Add(this.cboBlockCaption, 1, 0);
            this.tlpTop.Controls.Add(this.lblGroupCaption, 0, 0);
            this.tlpTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpTop.Location = new System.Drawing.Point(0, 0);
            this.tlpTop.Name = "tlpTop";
            this.tlpTop.RowCount = 1;
            this.tlpTop.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpTop.Size = new System.Drawing.Size(604, 29);
            this.tlpTop.TabIndex = 7;
            // 
            // cboBlockCaption
            // 
            this.cboBlockCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboBlockCaption.FormattingEnabled = true;
            this.cboBlockCaption.Location = new System.Drawing.Point(113, 3);
            this.cboBlockCaption.MaxLength = 50;
            this.cboBlockCaption.Name = "cboBlockCaption";
            this.cboBlockCaption.Size = new System.Drawing.Size(490, 21);
            this.cboBlockCaption.TabIndex = 5;
            this.cboBlockCaption.TextChanged += new System.EventHandler(this.cboBlockCaption_TextChanged);
            // 
            // lblGroupCaption
            // 
            this.lblGroupCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGroupCaption.Location = new System.Drawing.Point(3, 0);
            this.lblGroupCaption.Name = "lblGroupCaption";
            this.lblGroupCaption.Size = new System.Drawing.Size(104, 30);
            this.lblGroupCaption.TabIndex = 6;
            this.lblGroupCaption.Text = "Gruppenüberschrift:";
            this.lblGroupCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MedicationBlockContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.MinimumSize = new System.Drawing.Size(650, 120);
            this.Name = "MedicationBlockContainer";
            this.Size = new System.Drawing.Size(648, 118);
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            this.tsManageMedBlockItems.ResumeLayout(false);
            this.tsManageMedBlockItems.PerformLayout();
            this.tlpCaptions.ResumeLayout(false);
            this.tlpTop.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Panel ContentHolderPanel;
        private System.Windows.Forms.TableLayoutPanel tlpCaptions;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStrip tsManageMedBlockItems;
        private System.Windows.Forms.ToolStripButton tsbAddMedication;
        private System.Windows.Forms.ToolStripButton tsbAddComposition;
        private System.Windows.Forms.ToolStripButton tsbAddFreeText;
        private System.Windows.Forms.TableLayoutPanel tlpTop;
        private System.Windows.Forms.ComboBox cboBlockCaption;
        private System.Windows.Forms.Label lblGroupCaption;
    }
}
