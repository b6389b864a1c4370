namespace Dorrezo.Evlerio.Module.ScheinManagement
{
	partial class ScheinAdditionalDataEditDialog
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		private void InitializeComponent()
		{
			this._lblTxt1 = new System.Windows.Forms.Label();
			this._lblTxt2 = new System.Windows.Forms.Label();
			this._tb1 = new System.Windows.Forms.TextBox();
			this._tb2 = new System.Windows.Forms.TextBox();
			this._InfoLabel = new System.Windows.Forms.Label();
			this._dtpDate = new System.Windows.Forms.DateTimePicker();
			this.ContentPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// ContentPanel
			// 
			this.ContentPanel.Controls.Add(this._dtpDate);
			this.ContentPanel.Controls.Add(this._InfoLabel);
			this.ContentPanel.Controls.Add(this._tb2);
			this.ContentPanel.Controls.Add(this._tb1);
			this.ContentPanel.Controls.Add(this._lblTxt2);
			this.ContentPanel.Controls.Add(this._lblTxt1);
			this.ContentPanel.Size = new System.Drawing.Size(382, 120);
			// 
			// BtnPanel
			// 
			this.BtnPanel.Location = new System.Drawing.Point(0, 0);
			this.BtnPanel.Size = new System.Drawing.Size(226, 36);
			// 
			// _lblTxt1
			// 
			this._lblTxt1.AutoSize = true;
			this._lblTxt1.ForeColor = System.Drawing.Color.Red;
			this._lblTxt1.Location = new System.Drawing.Point(0, 69);
			this._lblTxt1.Name = "_lblTxt1";
			this._lblTxt1.Size = new System.Drawing.Size(40, 13);
			this._lblTxt1.TabIndex = 0;
			this._lblTxt1.Text = "BSNR:";
			// 
			// _lblTxt2
			// 
			this._lblTxt2.AutoSize = true;
			this._lblTxt2.ForeColor = System.Drawing.Color.Red;
			this._lblTxt2.Location = new System.Drawing.Point(0, 96);
			this._lblTxt2.Name = "_lblTxt2";
			this._lblTxt2.Size = new System.Drawing.Size(39, 13);
			this._lblTxt2.TabIndex = 1;
			this._lblTxt2.Text = "LANR:";
			// 
			// _tb1
			// 
			this._tb1.Location = new System.Drawing.Point(59, 66);
			this._tb1.MaxLength = 9;
			this._tb1.Name = "_tb1";
			this._tb1.Size = new System.Drawing.Size(72, 20);
			this._tb1.TabIndex = 2;
			this._tb1.TextChanged += new System.EventHandler(this.Text1TextChanged);
			// 
			// _tb2
			// 
			this._tb2.Location = new System.Drawing.Point(59, 93);
			this._tb2.MaxLength = 9;
			this._tb2.Name = "_tb2";
			this._tb2.Size = new System.Drawing.Size(72, 20);
			this._tb2.TabIndex = 3;
			this._tb2.TextChanged += new System.EventHandler(this.Text2TextChanged);
			// 
			// _InfoLabel
			// 
			this._InfoLabel.Location = new System.Drawing.Point(0, 0);
			this._InfoLabel.Name = "_InfoLabel";
			this._InfoLabel.Size = new System.Drawing.Size(379, 63);
			this._InfoLabel.TabIndex = 4;
			this._InfoLabel.Text = "Bitte geben Sie für die Leistung {0} die BSNR und LANR des überweisenden Arztes an.";
			// 
			// _dtpDate
			// 
			this._dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this._dtpDate.Location = new System.Drawing.Point(59, 66);
			this._dtpDate.Name = "_dtpDate";
			this._dtpDate.ShowUpDown = true;
			this._dtpDate.Size = new System.Drawing.Size(100, 20);
			this._dtpDate.TabIndex = 5;
			// 
			// ScheinAdditionalDataEditDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(394, 174);
			this.Name = "ScheinAdditionalDataEditDialog";
			this.Text = "Angaben zum überweisenden Arzt";
			this.ContentPanel.ResumeLayout(false);
			this.ContentPanel.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Label _lblTxt1;
		private System.Windows.Forms.TextBox _tb2;
		private System.Windows.Forms.TextBox _tb1;
		private System.Windows.Forms.Label _lblTxt2;
		private System.Windows.Forms.Label _InfoLabel;
		private System.Windows.Forms.DateTimePicker _dtpDate;
	}
}
