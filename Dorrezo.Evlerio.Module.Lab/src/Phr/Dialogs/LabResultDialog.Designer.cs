namespace Dorrezo.Evlerio.Module.Lab.Phr.Dialogs
{
	partial class LabResultDialog
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ComboBox cmbLaboratory;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DateTimePicker dtpDate;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox gbTestIdents;
		private System.Windows.Forms.TableLayoutPanel tlpTestIdents;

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
			this.label1 = new System.Windows.Forms.Label();
			this.cmbLaboratory = new System.Windows.Forms.ComboBox();
			this.dtpDate = new System.Windows.Forms.DateTimePicker();
			this.label3 = new System.Windows.Forms.Label();
			this.gbTestIdents = new System.Windows.Forms.GroupBox();
			this.tlpTestIdents = new System.Windows.Forms.TableLayoutPanel();
			this.ContentPanel.SuspendLayout();
			this.gbTestIdents.SuspendLayout();
			this.SuspendLayout();
			// 
			// ContentPanel
			// 
			this.ContentPanel.Controls.Add(this.gbTestIdents);
			this.ContentPanel.Controls.Add(this.label3);
			this.ContentPanel.Controls.Add(this.dtpDate);
			this.ContentPanel.Controls.Add(this.cmbLaboratory);
			this.ContentPanel.Controls.Add(this.label1);
			this.ContentPanel.Size = new System.Drawing.Size(776, 512);
			// 
			// BtnPanel
			// 
			this.BtnPanel.Location = new System.Drawing.Point(0, 0);
			this.BtnPanel.Size = new System.Drawing.Size(632, 36);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(34, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Labor";
			// 
			// cmbLaboratory
			// 
			this.cmbLaboratory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLaboratory.FormattingEnabled = true;
			this.cmbLaboratory.Location = new System.Drawing.Point(90, 3);
			this.cmbLaboratory.Name = "cmbLaboratory";
			this.cmbLaboratory.Size = new System.Drawing.Size(136, 21);
			this.cmbLaboratory.TabIndex = 1;
			this.cmbLaboratory.SelectedIndexChanged += new System.EventHandler(this.cmbLaboratory_SelectedIndexChanged);
			// 
			// dtpDate
			// 
			this.dtpDate.CustomFormat = "dd.MM.yyyy";
			this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDate.Location = new System.Drawing.Point(90, 30);
			this.dtpDate.MinDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
			this.dtpDate.Name = "dtpDate";
			this.dtpDate.Size = new System.Drawing.Size(136, 20);
			this.dtpDate.TabIndex = 4;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(3, 36);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(38, 13);
			this.label3.TabIndex = 5;
			this.label3.Text = "Datum";
			// 
			// gbTestIdents
			// 
			this.gbTestIdents.Controls.Add(this.tlpTestIdents);
			this.gbTestIdents.Location = new System.Drawing.Point(6, 56);
			this.gbTestIdents.Name = "gbTestIdents";
			this.gbTestIdents.Size = new System.Drawing.Size(767, 453);
			this.gbTestIdents.TabIndex = 5;
			this.gbTestIdents.TabStop = false;
			this.gbTestIdents.Text = "TestIdents";
			// 
			// tlpTestIdents
			// 
			this.tlpTestIdents.AutoScroll = true;
			this.tlpTestIdents.ColumnCount = 1;
			this.tlpTestIdents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpTestIdents.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpTestIdents.Location = new System.Drawing.Point(3, 16);
			this.tlpTestIdents.Name = "tlpTestIdents";
			this.tlpTestIdents.RowCount = 1;
			this.tlpTestIdents.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpTestIdents.Size = new System.Drawing.Size(761, 434);
			this.tlpTestIdents.TabIndex = 6;
			// 
			// LabResultDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 560);
			this.Name = "LabResultDialog";
			this.Text = "Laborbefunde";
			this.ContentPanel.ResumeLayout(false);
			this.ContentPanel.PerformLayout();
			this.gbTestIdents.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
