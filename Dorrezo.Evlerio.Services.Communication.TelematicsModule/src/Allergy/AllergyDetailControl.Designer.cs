namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Allergy
{
    internal partial class AllergyDetailControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this._SourceLabel = new System.Windows.Forms.Label();
            this._DiagnosedBy = new System.Windows.Forms.TextBox();
            this._SourceImage = new Pictogram();
            this._FirstObservedDateLabel = new System.Windows.Forms.Label();
            this._TextLabel = new System.Windows.Forms.Label();
            this._Note = new System.Windows.Forms.TextBox();
            this._AllergiesLabel = new System.Windows.Forms.Label();
            this._FirstObservedDate = new System.Windows.Forms.TextBox();
            this._Allergies = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this._SourceImage)).BeginInit();
            this.SuspendLayout();
            // 
            // _SourceLabel
            // 
            this._SourceLabel.AutoSize = true;
            this._SourceLabel.Location = new System.Drawing.Point(4, 148);
            this._SourceLabel.Name = "_SourceLabel";
            this._SourceLabel.Size = new System.Drawing.Size(67, 13);
            this._SourceLabel.TabIndex = 53;
            this._SourceLabel.Text = "SourceLabel";
            // 
            // _DiagnosedBy
            // 
            this._DiagnosedBy.Location = new System.Drawing.Point(106, 145);
            this._DiagnosedBy.Multiline = true;
            this._DiagnosedBy.Name = "_DiagnosedBy";
            this._DiagnosedBy.ReadOnly = true;
            this._DiagnosedBy.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._DiagnosedBy.Size = new System.Drawing.Size(205, 95);
            this._DiagnosedBy.TabIndex = 3;
            // 
            // _SourceImage
            // 
            this._SourceImage.Location = new System.Drawing.Point(7, 165);
            this._SourceImage.Name = "_SourceImage";
            this._SourceImage.Size = new System.Drawing.Size(16, 22);
            this._SourceImage.TabIndex = 6;
            this._SourceImage.TabStop = false;
            this._SourceImage.ToolTip = "";
            // 
            // _FirstObservedDateLabel
            // 
            this._FirstObservedDateLabel.AutoSize = true;
            this._FirstObservedDateLabel.Location = new System.Drawing.Point(4, 4);
            this._FirstObservedDateLabel.Name = "_FirstObservedDateLabel";
            this._FirstObservedDateLabel.Size = new System.Drawing.Size(121, 13);
            this._FirstObservedDateLabel.TabIndex = 5;
            this._FirstObservedDateLabel.Text = "FirstObservedDateLabel";
            // 
            // _TextLabel
            // 
            this._TextLabel.AutoSize = true;
            this._TextLabel.Location = new System.Drawing.Point(4, 56);
            this._TextLabel.Name = "_TextLabel";
            this._TextLabel.Size = new System.Drawing.Size(54, 13);
            this._TextLabel.TabIndex = 4;
            this._TextLabel.Text = "TextLabel";
            // 
            // _Note
            // 
            this._Note.Location = new System.Drawing.Point(106, 53);
            this._Note.Multiline = true;
            this._Note.Name = "_Note";
            this._Note.ReadOnly = true;
            this._Note.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._Note.Size = new System.Drawing.Size(205, 86);
            this._Note.TabIndex = 2;
            // 
            // _AllergiesLabel
            // 
            this._AllergiesLabel.AutoSize = true;
            this._AllergiesLabel.Location = new System.Drawing.Point(4, 30);
            this._AllergiesLabel.Name = "_AllergiesLabel";
            this._AllergiesLabel.Size = new System.Drawing.Size(72, 13);
            this._AllergiesLabel.TabIndex = 1;
            this._AllergiesLabel.Text = "AllergiesLabel";
            // 
            // _FirstObservedDate
            // 
            this._FirstObservedDate.Location = new System.Drawing.Point(106, 1);
            this._FirstObservedDate.Name = "_FirstObservedDate";
            this._FirstObservedDate.ReadOnly = true;
            this._FirstObservedDate.Size = new System.Drawing.Size(205, 20);
            this._FirstObservedDate.TabIndex = 0;
            // 
            // _Allergies
            // 
            this._Allergies.Location = new System.Drawing.Point(106, 27);
            this._Allergies.Name = "_Allergies";
            this._Allergies.ReadOnly = true;
            this._Allergies.Size = new System.Drawing.Size(205, 20);
            this._Allergies.TabIndex = 1;
            // 
            // AllergyDetailControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._Allergies);
            this.Controls.Add(this._FirstObservedDate);
            this.Controls.Add(this._SourceLabel);
            this.Controls.Add(this._DiagnosedBy);
            this.Controls.Add(this._AllergiesLabel);
            this.Controls.Add(this._Note);
            this.Controls.Add(this._TextLabel);
            this.Controls.Add(this._FirstObservedDateLabel);
            this.Controls.Add(this._SourceImage);
            this.Name = "AllergyDetailControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(313, 242);
            ((System.ComponentModel.ISupportInitialize)(this._SourceImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Pictogram _SourceImage;
        private System.Windows.Forms.Label _FirstObservedDateLabel;
        private System.Windows.Forms.Label _TextLabel;
        private System.Windows.Forms.TextBox _Note;
        private System.Windows.Forms.Label _AllergiesLabel;
        private System.Windows.Forms.TextBox _DiagnosedBy;
        private System.Windows.Forms.Label _SourceLabel;
        private System.Windows.Forms.TextBox _FirstObservedDate;
        private System.Windows.Forms.TextBox _Allergies;
    }
}
