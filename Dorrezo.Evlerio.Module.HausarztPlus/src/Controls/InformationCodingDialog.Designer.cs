namespace Dorrezo.Evlerio.Module.HausarztPlus.Controls
{
    partial class InformationCodingDialog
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

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOk = new System.Windows.Forms.Button();
            this.gbAdditionalInformations = new System.Windows.Forms.GroupBox();
            this.tlpInformations = new System.Windows.Forms.TableLayoutPanel();
            this.llLink = new System.Windows.Forms.LinkLabel();
            this.lblLink = new System.Windows.Forms.Label();
            this.cbPDF = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tcGeneral = new TXTextControl.TextControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pbPrintPDF = new System.Windows.Forms.Button();
            this.pbShowPDF = new System.Windows.Forms.Button();
            this.gbAdditionalInformations.SuspendLayout();
            this.tlpInformations.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(902, 275);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "&Schließen";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // gbAdditionalInformations
            // 
            this.gbAdditionalInformations.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbAdditionalInformations.Controls.Add(this.tlpInformations);
            this.gbAdditionalInformations.Location = new System.Drawing.Point(3, 125);
            this.gbAdditionalInformations.Name = "gbAdditionalInformations";
            this.gbAdditionalInformations.Size = new System.Drawing.Size(974, 138);
            this.gbAdditionalInformations.TabIndex = 16;
            this.gbAdditionalInformations.TabStop = false;
            this.gbAdditionalInformations.Text = "weitere Informationen";
            // 
            // tlpInformations
            // 
            this.tlpInformations.ColumnCount = 2;
            this.tlpInformations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpInformations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlpInformations.Controls.Add(this.llLink, 1, 1);
            this.tlpInformations.Controls.Add(this.lblLink, 0, 1);
            this.tlpInformations.Controls.Add(this.cbPDF, 0, 0);
            this.tlpInformations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpInformations.Location = new System.Drawing.Point(3, 16);
            this.tlpInformations.Name = "tlpInformations";
            this.tlpInformations.RowCount = 2;
            this.tlpInformations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInformations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpInformations.Size = new System.Drawing.Size(968, 119);
            this.tlpInformations.TabIndex = 23;
            // 
            // llLink
            // 
            this.llLink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.llLink.AutoSize = true;
            this.llLink.Location = new System.Drawing.Point(293, 30);
            this.llLink.Name = "llLink";
            this.llLink.Size = new System.Drawing.Size(672, 13);
            this.llLink.TabIndex = 18;
            this.llLink.TabStop = true;
            this.llLink.Text = "linklabel";
            // 
            // lblLink
            // 
            this.lblLink.Location = new System.Drawing.Point(3, 30);
            this.lblLink.Name = "lblLink";
            this.lblLink.Size = new System.Drawing.Size(200, 23);
            this.lblLink.TabIndex = 19;
            this.lblLink.Text = "label2";
            // 
            // cbPDF
            // 
            this.cbPDF.AutoSize = true;
            this.cbPDF.Location = new System.Drawing.Point(3, 3);
            this.cbPDF.Name = "cbPDF";
            this.cbPDF.Size = new System.Drawing.Size(47, 17);
            this.cbPDF.TabIndex = 20;
            this.cbPDF.Text = "PDF";
            this.cbPDF.UseVisualStyleBackColor = true;
            // 
            // tcGeneral
            // 
            this.tcGeneral.EditMode = TXTextControl.EditMode.ReadOnly;
            this.tcGeneral.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tcGeneral.HeaderFooterFrameStyle = ((TXTextControl.HeaderFooterFrameStyle)(4096));
            this.tcGeneral.Location = new System.Drawing.Point(3, 12);
            this.tcGeneral.Name = "tcGeneral";
            this.tcGeneral.PageMargins.Bottom = 0D;
            this.tcGeneral.PageMargins.Left = 0D;
            this.tcGeneral.PageMargins.Right = 0D;
            this.tcGeneral.PageMargins.Top = 0D;
            this.tcGeneral.Size = new System.Drawing.Size(974, 112);
            this.tcGeneral.TabIndex = 17;
            this.tcGeneral.ViewMode = TXTextControl.ViewMode.SimpleControl;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.tcGeneral);
            this.panel1.Controls.Add(this.gbAdditionalInformations);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(987, 269);
            this.panel1.TabIndex = 18;
            // 
            // pbPrintPDF
            // 
            this.pbPrintPDF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbPrintPDF.Location = new System.Drawing.Point(821, 275);
            this.pbPrintPDF.Name = "pbPrintPDF";
            this.pbPrintPDF.Size = new System.Drawing.Size(75, 23);
            this.pbPrintPDF.TabIndex = 19;
            this.pbPrintPDF.Text = "&Drucken";
            this.pbPrintPDF.UseVisualStyleBackColor = true;
            this.pbPrintPDF.Click += new System.EventHandler(this.pbPrintPDF_Click);
            // 
            // pbShowPDF
            // 
            this.pbShowPDF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbShowPDF.Location = new System.Drawing.Point(740, 275);
            this.pbShowPDF.Name = "pbShowPDF";
            this.pbShowPDF.Size = new System.Drawing.Size(75, 23);
            this.pbShowPDF.TabIndex = 20;
            this.pbShowPDF.Text = "&Anzeigen";
            this.pbShowPDF.UseVisualStyleBackColor = true;
            this.pbShowPDF.Click += new System.EventHandler(this.pbShowPDF_Click);
            // 
            // InformationCodingDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(989, 304);
            this.Controls.Add(this.pbShowPDF);
            this.Controls.Add(this.pbPrintPDF);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InformationCodingDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Vertragshinweis";
            this.Activated += new System.EventHandler(this.InformationCodingDialog_Activated);
            this.gbAdditionalInformations.ResumeLayout(false);
            this.tlpInformations.ResumeLayout(false);
            this.tlpInformations.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox gbAdditionalInformations;
        private System.Windows.Forms.Label lblLink;
        private System.Windows.Forms.LinkLabel llLink;
        private System.Windows.Forms.TableLayoutPanel tlpInformations;
        private System.Windows.Forms.ToolTip toolTip1;
        private TXTextControl.TextControl tcGeneral;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox cbPDF;
        private System.Windows.Forms.Button pbPrintPDF;
        private System.Windows.Forms.Button pbShowPDF;
    }
}
