namespace Dorrezo.Evlerio.Module.Patient.Allergy
{
    partial class AllergyView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dtpDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.labelDescription = new System.Windows.Forms.Label();
            this.labelAllergies = new System.Windows.Forms.Label();
            this.labelDate = new System.Windows.Forms.Label();
            this.comboBoxAllergies = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxAllergies)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.comboBoxAllergies);
            this.ContentPanel.Controls.Add(this.dtpDate);
            this.ContentPanel.Controls.Add(this.textBoxDescription);
            this.ContentPanel.Controls.Add(this.labelDescription);
            this.ContentPanel.Controls.Add(this.labelAllergies);
            this.ContentPanel.Controls.Add(this.labelDate);
            this.ContentPanel.Size = new System.Drawing.Size(565, 160);
            // 
            // BtnPanel
            // 
            this.BtnPanel.Size = new System.Drawing.Size(421, 36);
            // 
            // dtpDate
            // 
            this.dtpDate.FormatString = "";
            this.dtpDate.Location = new System.Drawing.Point(104, 2);
            this.dtpDate.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(88, 21);
            this.dtpDate.TabIndex = 1;
            this.dtpDate.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.AcceptsReturn = true;
            this.textBoxDescription.Location = new System.Drawing.Point(104, 52);
            this.textBoxDescription.MaxLength = 1024;
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxDescription.Size = new System.Drawing.Size(461, 105);
            this.textBoxDescription.TabIndex = 5;
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(-3, 52);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(76, 13);
            this.labelDescription.TabIndex = 4;
            this.labelDescription.Text = "Anmerkungen:";
            // 
            // labelAllergies
            // 
            this.labelAllergies.AutoSize = true;
            this.labelAllergies.Location = new System.Drawing.Point(-2, 30);
            this.labelAllergies.Name = "labelAllergies";
            this.labelAllergies.Size = new System.Drawing.Size(77, 13);
            this.labelAllergies.TabIndex = 2;
            this.labelAllergies.Text = "Allergie gegen:";
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new System.Drawing.Point(-2, 6);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(102, 13);
            this.labelDate.TabIndex = 0;
            this.labelDate.Text = "Erstes Auftreten am:";
            // 
            // comboBoxAllergies
            // 
            this.comboBoxAllergies.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.comboBoxAllergies.Location = new System.Drawing.Point(104, 26);
            this.comboBoxAllergies.MaxLength = 128;
            this.comboBoxAllergies.Name = "comboBoxAllergies";
            this.comboBoxAllergies.Size = new System.Drawing.Size(461, 21);
            this.comboBoxAllergies.TabIndex = 3;
            this.comboBoxAllergies.TextChanged += new System.EventHandler(this.ControlValueChanged);
            this.comboBoxAllergies.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // AllergyView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(589, 208);
            this.Padding = new System.Windows.Forms.Padding(12, 12, 12, 0);
            this.Name = "AllergyView";
            this.Text = "Allergien";
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxAllergies)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpDate;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.Label labelAllergies;
        private System.Windows.Forms.Label labelDate;
        
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboBoxAllergies;
    }
}
