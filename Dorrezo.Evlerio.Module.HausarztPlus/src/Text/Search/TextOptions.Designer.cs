namespace Dorrezo.Evlerio.Module.HausarztPlus.Text.Search
{
    partial class TextOptions
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pbPhrEntryDown = new System.Windows.Forms.Button();
            this.pbPhrEntryUp = new System.Windows.Forms.Button();
            this.lvPatientRecordOrder = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.cbEntryDirectlyAfterHeadline = new System.Windows.Forms.CheckBox();
            this.cbDateBeforeEntry = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbContacts = new System.Windows.Forms.TextBox();
            this.pbContactSearch = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbTemplates = new System.Windows.Forms.ComboBox();
            this.cbETUnderlined = new System.Windows.Forms.CheckBox();
            this.cbETItalic = new System.Windows.Forms.CheckBox();
            this.lblEntryType = new System.Windows.Forms.Label();
            this.cbETBold = new System.Windows.Forms.CheckBox();
            this.pbEraseContacts = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cbDateInParenthesis = new System.Windows.Forms.CheckBox();
            this.cbCopyToPatient = new System.Windows.Forms.CheckBox();
            this.cbLaborWithNormValues = new System.Windows.Forms.CheckBox();
            this.cbDuplicate = new System.Windows.Forms.CheckBox();
            this.ContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.cbDuplicate);
            this.ContentPanel.Controls.Add(this.cbLaborWithNormValues);
            this.ContentPanel.Controls.Add(this.cbCopyToPatient);
            this.ContentPanel.Controls.Add(this.cbDateInParenthesis);
            this.ContentPanel.Controls.Add(this.pbEraseContacts);
            this.ContentPanel.Controls.Add(this.cbETUnderlined);
            this.ContentPanel.Controls.Add(this.cbETItalic);
            this.ContentPanel.Controls.Add(this.lblEntryType);
            this.ContentPanel.Controls.Add(this.cbETBold);
            this.ContentPanel.Controls.Add(this.label2);
            this.ContentPanel.Controls.Add(this.cmbTemplates);
            this.ContentPanel.Controls.Add(this.pbContactSearch);
            this.ContentPanel.Controls.Add(this.tbContacts);
            this.ContentPanel.Controls.Add(this.label1);
            this.ContentPanel.Controls.Add(this.pbPhrEntryDown);
            this.ContentPanel.Controls.Add(this.pbPhrEntryUp);
            this.ContentPanel.Controls.Add(this.lvPatientRecordOrder);
            this.ContentPanel.Controls.Add(this.cbEntryDirectlyAfterHeadline);
            this.ContentPanel.Controls.Add(this.cbDateBeforeEntry);
            this.ContentPanel.Size = new System.Drawing.Size(294, 514);
            // 
            // BtnPanel
            // 
            this.BtnPanel.Location = new System.Drawing.Point(0, 0);
            this.BtnPanel.Size = new System.Drawing.Size(78, 36);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Location = new System.Drawing.Point(159, 7);
            // 
            // OkBtn
            // 
            this.OkBtn.Location = new System.Drawing.Point(78, 7);
            // 
            // pbPhrEntryDown
            // 
            this.pbPhrEntryDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbPhrEntryDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbPhrEntryDown.Enabled = false;
            this.pbPhrEntryDown.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbPhrEntryDown.Location = new System.Drawing.Point(254, 251);
            this.pbPhrEntryDown.Name = "pbPhrEntryDown";
            this.pbPhrEntryDown.Size = new System.Drawing.Size(32, 32);
            this.pbPhrEntryDown.TabIndex = 13;
            this.pbPhrEntryDown.UseVisualStyleBackColor = true;
            this.pbPhrEntryDown.Click += new System.EventHandler(this.pbPhrEntryDown_Click);
            // 
            // pbPhrEntryUp
            // 
            this.pbPhrEntryUp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbPhrEntryUp.BackColor = System.Drawing.Color.Transparent;
            this.pbPhrEntryUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbPhrEntryUp.Enabled = false;
            this.pbPhrEntryUp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbPhrEntryUp.Location = new System.Drawing.Point(254, 213);
            this.pbPhrEntryUp.Name = "pbPhrEntryUp";
            this.pbPhrEntryUp.Size = new System.Drawing.Size(32, 32);
            this.pbPhrEntryUp.TabIndex = 12;
            this.pbPhrEntryUp.UseVisualStyleBackColor = false;
            this.pbPhrEntryUp.Click += new System.EventHandler(this.pbPhrEntryUp_Click);
            // 
            // lvPatientRecordOrder
            // 
            this.lvPatientRecordOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvPatientRecordOrder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvPatientRecordOrder.FullRowSelect = true;
            this.lvPatientRecordOrder.GridLines = true;
            this.lvPatientRecordOrder.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvPatientRecordOrder.HideSelection = false;
            this.lvPatientRecordOrder.Location = new System.Drawing.Point(3, 213);
            this.lvPatientRecordOrder.MultiSelect = false;
            this.lvPatientRecordOrder.Name = "lvPatientRecordOrder";
            this.lvPatientRecordOrder.ShowGroups = false;
            this.lvPatientRecordOrder.Size = new System.Drawing.Size(245, 254);
            this.lvPatientRecordOrder.TabIndex = 11;
            this.lvPatientRecordOrder.UseCompatibleStateImageBehavior = false;
            this.lvPatientRecordOrder.View = System.Windows.Forms.View.Details;
            this.lvPatientRecordOrder.SelectedIndexChanged += new System.EventHandler(this.lvPatientRecordOrder_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Karteikarteneintrag";
            this.columnHeader1.Width = 200;
            // 
            // cbEntryDirectlyAfterHeadline
            // 
            this.cbEntryDirectlyAfterHeadline.AutoSize = true;
            this.cbEntryDirectlyAfterHeadline.Checked = true;
            this.cbEntryDirectlyAfterHeadline.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbEntryDirectlyAfterHeadline.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbEntryDirectlyAfterHeadline.Location = new System.Drawing.Point(3, 171);
            this.cbEntryDirectlyAfterHeadline.Name = "cbEntryDirectlyAfterHeadline";
            this.cbEntryDirectlyAfterHeadline.Size = new System.Drawing.Size(225, 17);
            this.cbEntryDirectlyAfterHeadline.TabIndex = 7;
            this.cbEntryDirectlyAfterHeadline.Text = "Karteikarteneintrag direkt nach Überschrift";
            this.cbEntryDirectlyAfterHeadline.UseVisualStyleBackColor = true;
            this.cbEntryDirectlyAfterHeadline.CheckedChanged += new System.EventHandler(this.Control_CheckedChanged);
            // 
            // cbDateBeforeEntry
            // 
            this.cbDateBeforeEntry.AutoSize = true;
            this.cbDateBeforeEntry.Checked = true;
            this.cbDateBeforeEntry.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDateBeforeEntry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbDateBeforeEntry.Location = new System.Drawing.Point(3, 125);
            this.cbDateBeforeEntry.Name = "cbDateBeforeEntry";
            this.cbDateBeforeEntry.Size = new System.Drawing.Size(208, 17);
            this.cbDateBeforeEntry.TabIndex = 5;
            this.cbDateBeforeEntry.Text = "Datumsangabe vor Karteikarteneintrag";
            this.cbDateBeforeEntry.UseVisualStyleBackColor = true;
            this.cbDateBeforeEntry.CheckedChanged += new System.EventHandler(this.Control_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 471);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "An";
            // 
            // tbContacts
            // 
            this.tbContacts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbContacts.Location = new System.Drawing.Point(3, 487);
            this.tbContacts.Name = "tbContacts";
            this.tbContacts.ReadOnly = true;
            this.tbContacts.Size = new System.Drawing.Size(242, 20);
            this.tbContacts.TabIndex = 14;
            // 
            // pbContactSearch
            // 
            this.pbContactSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbContactSearch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbContactSearch.Location = new System.Drawing.Point(248, 486);
            this.pbContactSearch.Name = "pbContactSearch";
            this.pbContactSearch.Size = new System.Drawing.Size(20, 20);
            this.pbContactSearch.TabIndex = 15;
            this.pbContactSearch.UseVisualStyleBackColor = true;
            this.pbContactSearch.Click += new System.EventHandler(this.pbSearchContact_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Vorlage";
            // 
            // cmbTemplates
            // 
            this.cmbTemplates.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTemplates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTemplates.FormattingEnabled = true;
            this.cmbTemplates.Location = new System.Drawing.Point(3, 29);
            this.cmbTemplates.Name = "cmbTemplates";
            this.cmbTemplates.Size = new System.Drawing.Size(243, 21);
            this.cmbTemplates.TabIndex = 2;
            this.cmbTemplates.SelectedIndexChanged += new System.EventHandler(this.cmbTemplates_SelectedIndexChanged);
            // 
            // cbETUnderlined
            // 
            this.cbETUnderlined.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbETUnderlined.AutoSize = true;
            this.cbETUnderlined.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbETUnderlined.Location = new System.Drawing.Point(185, 193);
            this.cbETUnderlined.Name = "cbETUnderlined";
            this.cbETUnderlined.Size = new System.Drawing.Size(89, 17);
            this.cbETUnderlined.TabIndex = 10;
            this.cbETUnderlined.Text = "Unterstrichen";
            this.cbETUnderlined.UseVisualStyleBackColor = true;
            this.cbETUnderlined.CheckedChanged += new System.EventHandler(this.Control_CheckedChanged);
            // 
            // cbETItalic
            // 
            this.cbETItalic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbETItalic.AutoSize = true;
            this.cbETItalic.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbETItalic.Location = new System.Drawing.Point(124, 193);
            this.cbETItalic.Name = "cbETItalic";
            this.cbETItalic.Size = new System.Drawing.Size(55, 17);
            this.cbETItalic.TabIndex = 9;
            this.cbETItalic.Text = "Kursiv";
            this.cbETItalic.UseVisualStyleBackColor = true;
            this.cbETItalic.CheckedChanged += new System.EventHandler(this.Control_CheckedChanged);
            // 
            // lblEntryType
            // 
            this.lblEntryType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblEntryType.AutoSize = true;
            this.lblEntryType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblEntryType.Location = new System.Drawing.Point(3, 194);
            this.lblEntryType.Name = "lblEntryType";
            this.lblEntryType.Size = new System.Drawing.Size(65, 13);
            this.lblEntryType.TabIndex = 35;
            this.lblEntryType.Text = "Eintragstyp: ";
            // 
            // cbETBold
            // 
            this.cbETBold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbETBold.AutoSize = true;
            this.cbETBold.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbETBold.Location = new System.Drawing.Point(74, 193);
            this.cbETBold.Name = "cbETBold";
            this.cbETBold.Size = new System.Drawing.Size(44, 17);
            this.cbETBold.TabIndex = 8;
            this.cbETBold.Text = "Fett";
            this.cbETBold.UseVisualStyleBackColor = true;
            this.cbETBold.CheckedChanged += new System.EventHandler(this.Control_CheckedChanged);
            // 
            // pbEraseContacts
            // 
            this.pbEraseContacts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbEraseContacts.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbEraseContacts.Location = new System.Drawing.Point(271, 486);
            this.pbEraseContacts.Name = "pbEraseContacts";
            this.pbEraseContacts.Size = new System.Drawing.Size(20, 20);
            this.pbEraseContacts.TabIndex = 16;
            this.pbEraseContacts.UseVisualStyleBackColor = true;
            this.pbEraseContacts.Click += new System.EventHandler(this.pbEraseDoctors_Click);
            // 
            // cbDateInParenthesis
            // 
            this.cbDateInParenthesis.AutoSize = true;
            this.cbDateInParenthesis.Checked = true;
            this.cbDateInParenthesis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDateInParenthesis.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbDateInParenthesis.Location = new System.Drawing.Point(3, 148);
            this.cbDateInParenthesis.Name = "cbDateInParenthesis";
            this.cbDateInParenthesis.Size = new System.Drawing.Size(117, 17);
            this.cbDateInParenthesis.TabIndex = 6;
            this.cbDateInParenthesis.Text = "Datum in Klammern";
            this.cbDateInParenthesis.UseVisualStyleBackColor = true;
            this.cbDateInParenthesis.CheckedChanged += new System.EventHandler(this.Control_CheckedChanged);
            // 
            // cbCopyToPatient
            // 
            this.cbCopyToPatient.AutoSize = true;
            this.cbCopyToPatient.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbCopyToPatient.Location = new System.Drawing.Point(3, 79);
            this.cbCopyToPatient.Name = "cbCopyToPatient";
            this.cbCopyToPatient.Size = new System.Drawing.Size(139, 17);
            this.cbCopyToPatient.TabIndex = 3;
            this.cbCopyToPatient.Text = "Nachrichtlich an Patient";
            this.cbCopyToPatient.UseVisualStyleBackColor = true;
            this.cbCopyToPatient.CheckedChanged += new System.EventHandler(this.Control_CheckedChanged);
            // 
            // cbLaborWithNormValues
            // 
            this.cbLaborWithNormValues.AutoSize = true;
            this.cbLaborWithNormValues.Checked = true;
            this.cbLaborWithNormValues.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLaborWithNormValues.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbLaborWithNormValues.Location = new System.Drawing.Point(3, 102);
            this.cbLaborWithNormValues.Name = "cbLaborWithNormValues";
            this.cbLaborWithNormValues.Size = new System.Drawing.Size(155, 17);
            this.cbLaborWithNormValues.TabIndex = 4;
            this.cbLaborWithNormValues.Text = "Laborwerte mit Normwerten";
            this.cbLaborWithNormValues.UseVisualStyleBackColor = true;
            this.cbLaborWithNormValues.CheckedChanged += new System.EventHandler(this.Control_CheckedChanged);
            // 
            // cbDuplicate
            // 
            this.cbDuplicate.AutoSize = true;
            this.cbDuplicate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbDuplicate.Location = new System.Drawing.Point(3, 56);
            this.cbDuplicate.Name = "cbDuplicate";
            this.cbDuplicate.Size = new System.Drawing.Size(107, 17);
            this.cbDuplicate.TabIndex = 36;
            this.cbDuplicate.Text = "Duplikat erstellen";
            this.cbDuplicate.UseVisualStyleBackColor = true;
            this.cbDuplicate.CheckedChanged += new System.EventHandler(this.Control_CheckedChanged);
            // 
            // TextOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 568);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "TextOptions";
            this.Text = "Texteinstellungen";
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button pbPhrEntryDown;
        private System.Windows.Forms.Button pbPhrEntryUp;
        private System.Windows.Forms.ListView lvPatientRecordOrder;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.CheckBox cbEntryDirectlyAfterHeadline;
        private System.Windows.Forms.CheckBox cbDateBeforeEntry;
        private System.Windows.Forms.TextBox tbContacts;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button pbContactSearch;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbTemplates;
        private System.Windows.Forms.CheckBox cbETUnderlined;
        private System.Windows.Forms.CheckBox cbETItalic;
        private System.Windows.Forms.Label lblEntryType;
        private System.Windows.Forms.CheckBox cbETBold;
        private System.Windows.Forms.Button pbEraseContacts;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox cbDateInParenthesis;
        private System.Windows.Forms.CheckBox cbCopyToPatient;
        private System.Windows.Forms.CheckBox cbLaborWithNormValues;
        private System.Windows.Forms.CheckBox cbDuplicate;
    }
}
