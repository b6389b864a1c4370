namespace Dorrezo.Evlerio.Module.Patient.Vaccination
{
    partial class VaccinationView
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelDate = new System.Windows.Forms.Label();
            this.labelReasons = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.labelNumber = new System.Windows.Forms.Label();
            this.labelReaction = new System.Windows.Forms.Label();
            this.labelDescription = new System.Windows.Forms.Label();
            this.dtpDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.textBoxNumber = new System.Windows.Forms.TextBox();
            this.textBoxReaction = new System.Windows.Forms.TextBox();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.textBoxReasonName = new System.Windows.Forms.TextBox();
            this.listViewReasons = new System.Windows.Forms.ListView();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBoxReason = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.labelOtherReason = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDate)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxReason)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.labelOtherReason);
            this.ContentPanel.Controls.Add(this.comboBoxReason);
            this.ContentPanel.Controls.Add(this.groupBox1);
            this.ContentPanel.Controls.Add(this.buttonRemove);
            this.ContentPanel.Controls.Add(this.buttonAdd);
            this.ContentPanel.Controls.Add(this.listViewReasons);
            this.ContentPanel.Controls.Add(this.textBoxReasonName);
            this.ContentPanel.Controls.Add(this.textBoxDescription);
            this.ContentPanel.Controls.Add(this.textBoxReaction);
            this.ContentPanel.Controls.Add(this.dtpDate);
            this.ContentPanel.Controls.Add(this.labelDescription);
            this.ContentPanel.Controls.Add(this.labelReaction);
            this.ContentPanel.Controls.Add(this.labelReasons);
            this.ContentPanel.Controls.Add(this.labelDate);
            this.ContentPanel.Controls.Add(this.listView1);
            this.ContentPanel.Size = new System.Drawing.Size(590, 347);
            // 
            // BtnPanel
            // 
            this.BtnPanel.Size = new System.Drawing.Size(446, 36);
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new System.Drawing.Point(3, 4);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(59, 13);
            this.labelDate.TabIndex = 0;
            this.labelDate.Text = "Impfdatum:";
            // 
            // labelReasons
            // 
            this.labelReasons.AutoSize = true;
            this.labelReasons.Location = new System.Drawing.Point(3, 34);
            this.labelReasons.Name = "labelReasons";
            this.labelReasons.Size = new System.Drawing.Size(81, 13);
            this.labelReasons.TabIndex = 2;
            this.labelReasons.Text = "Impfung gegen:";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(3, 20);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(75, 13);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Handelsname:";
            // 
            // labelNumber
            // 
            this.labelNumber.AutoSize = true;
            this.labelNumber.Location = new System.Drawing.Point(3, 46);
            this.labelNumber.Name = "labelNumber";
            this.labelNumber.Size = new System.Drawing.Size(87, 13);
            this.labelNumber.TabIndex = 2;
            this.labelNumber.Text = "Chargennummer:";
            // 
            // labelReaction
            // 
            this.labelReaction.AutoSize = true;
            this.labelReaction.Location = new System.Drawing.Point(3, 213);
            this.labelReaction.Name = "labelReaction";
            this.labelReaction.Size = new System.Drawing.Size(68, 13);
            this.labelReaction.TabIndex = 9;
            this.labelReaction.Text = "Impfreaktion:";
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(3, 241);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(76, 13);
            this.labelDescription.TabIndex = 11;
            this.labelDescription.Text = "Anmerkungen:";
            // 
            // dtpDate
            // 
            this.dtpDate.Location = new System.Drawing.Point(93, 0);
            this.dtpDate.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(88, 21);
            this.dtpDate.TabIndex = 1;
            this.dtpDate.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(93, 17);
            this.textBoxName.MaxLength = 255;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(488, 20);
            this.textBoxName.TabIndex = 1;
            this.textBoxName.TextChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // textBoxNumber
            // 
            this.textBoxNumber.Location = new System.Drawing.Point(93, 43);
            this.textBoxNumber.MaxLength = 255;
            this.textBoxNumber.Name = "textBoxNumber";
            this.textBoxNumber.Size = new System.Drawing.Size(488, 20);
            this.textBoxNumber.TabIndex = 3;
            this.textBoxNumber.TextChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // textBoxReaction
            // 
            this.textBoxReaction.Location = new System.Drawing.Point(93, 210);
            this.textBoxReaction.MaxLength = 255;
            this.textBoxReaction.Name = "textBoxReaction";
            this.textBoxReaction.Size = new System.Drawing.Size(488, 20);
            this.textBoxReaction.TabIndex = 10;
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.AcceptsReturn = true;
            this.textBoxDescription.Location = new System.Drawing.Point(93, 238);
            this.textBoxDescription.MaxLength = 1024;
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxDescription.Size = new System.Drawing.Size(488, 105);
            this.textBoxDescription.TabIndex = 12;
            // 
            // textBoxReasonName
            // 
            this.textBoxReasonName.Location = new System.Drawing.Point(93, 59);
            this.textBoxReasonName.MaxLength = 255;
            this.textBoxReasonName.Name = "textBoxReasonName";
            this.textBoxReasonName.Size = new System.Drawing.Size(236, 20);
            this.textBoxReasonName.TabIndex = 4;
            this.textBoxReasonName.TextChanged += new System.EventHandler(this.TextBoxReasonName_TextChanged);
            // 
            // listViewReasons
            // 
            this.listViewReasons.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader});
            this.listViewReasons.FullRowSelect = true;
            this.listViewReasons.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewReasons.HideSelection = false;
            this.listViewReasons.Location = new System.Drawing.Point(370, 50);
            this.listViewReasons.Name = "listViewReasons";
            this.listViewReasons.ShowItemToolTips = true;
            this.listViewReasons.Size = new System.Drawing.Size(211, 79);
            this.listViewReasons.TabIndex = 7;
            this.listViewReasons.UseCompatibleStateImageBehavior = false;
            this.listViewReasons.View = System.Windows.Forms.View.Details;
            this.listViewReasons.SelectedIndexChanged += new System.EventHandler(this.ListViewReasons_SelectedIndexChanged);
            // 
            // columnHeader
            // 
            this.columnHeader.Text = "Impfung gegen:";
            this.columnHeader.Width = 190;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Enabled = false;
            this.buttonAdd.Image = IR.Forward_16;
            this.buttonAdd.Location = new System.Drawing.Point(335, 29);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(29, 23);
            this.buttonAdd.Text = ">";
            this.buttonAdd.TabIndex = 5;
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.ButtonAdd_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Enabled = false;
            this.buttonRemove.Image = IR.Back_16;
            this.buttonRemove.Location = new System.Drawing.Point(335, 56);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(29, 23);
            this.buttonRemove.Text = "<";
            this.buttonRemove.TabIndex = 6;
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.ButtonRemove_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelName);
            this.groupBox1.Controls.Add(this.labelNumber);
            this.groupBox1.Controls.Add(this.textBoxName);
            this.groupBox1.Controls.Add(this.textBoxNumber);
            this.groupBox1.Location = new System.Drawing.Point(0, 132);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(590, 70);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Impfstoff";
            // 
            // comboBoxReason
            // 
            this.comboBoxReason.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboBoxReason.Location = new System.Drawing.Point(93, 30);
            this.comboBoxReason.Name = "comboBoxReason";
            this.comboBoxReason.Size = new System.Drawing.Size(236, 21);
            this.comboBoxReason.TabIndex = 3;
            this.comboBoxReason.ValueChanged += new System.EventHandler(this.ComboBoxReason_SelectedValueChanged);
            // 
            // labelOtherReason
            // 
            this.labelOtherReason.AutoSize = true;
            this.labelOtherReason.Location = new System.Drawing.Point(3, 62);
            this.labelOtherReason.Name = "labelOtherReason";
            this.labelOtherReason.Size = new System.Drawing.Size(85, 13);
            this.labelOtherReason.TabIndex = 13;
            this.labelOtherReason.Text = "Andere Impfung:";
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.Location = new System.Drawing.Point(370, 29);
            this.listView1.Name = "listView1";
            this.listView1.Scrollable = false;
            this.listView1.Size = new System.Drawing.Size(211, 22);
            this.listView1.TabIndex = 14;
            this.listView1.TabStop = false;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Impfung gegen:";
            this.columnHeader1.Width = 300;
            // 
            // VaccinationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(614, 394);
            this.Name = "VaccinationView";
            this.Text = "Impfungen";
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDate)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxReason)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.Label labelReasons;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelNumber;
        private System.Windows.Forms.Label labelReaction;
        private System.Windows.Forms.Label labelDescription;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpDate;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.TextBox textBoxNumber;
        private System.Windows.Forms.TextBox textBoxReaction;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.ListView listViewReasons;
        private System.Windows.Forms.TextBox textBoxReasonName;
        private System.Windows.Forms.ColumnHeader columnHeader;
        private System.Windows.Forms.GroupBox groupBox1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboBoxReason;
        private System.Windows.Forms.Label labelOtherReason;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
    }
}
