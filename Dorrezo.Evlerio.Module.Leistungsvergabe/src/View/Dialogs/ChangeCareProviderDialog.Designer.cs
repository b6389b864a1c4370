namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs
{
	partial class ChangeCareProviderDialog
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeCareProviderDialog));
			this.dgvChangeCareProvider = new System.Windows.Forms.DataGridView();
			this.ColCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColCostCenter = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.ColCareProvider = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.ContentPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvChangeCareProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// ContentPanel
			// 
			this.ContentPanel.Controls.Add(this.dgvChangeCareProvider);
			resources.ApplyResources(this.ContentPanel, "ContentPanel");
			// 
			// BtnPanel
			// 
			resources.ApplyResources(this.BtnPanel, "BtnPanel");
			// 
			// dgvChangeCareProvider
			// 
			this.dgvChangeCareProvider.AllowUserToAddRows = false;
			this.dgvChangeCareProvider.AllowUserToDeleteRows = false;
			this.dgvChangeCareProvider.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvChangeCareProvider.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvChangeCareProvider.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.ColCode,
			this.ColDescription,
			this.ColCostCenter,
			this.ColCareProvider});
			resources.ApplyResources(this.dgvChangeCareProvider, "dgvChangeCareProvider");
			this.dgvChangeCareProvider.Name = "dgvChangeCareProvider";
			this.dgvChangeCareProvider.RowHeadersVisible = false;
			this.dgvChangeCareProvider.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dgvChangeCareProvider.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvChangeCareProvider_CellEndEdit);
			this.dgvChangeCareProvider.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvChangeCareProvider_DataError);
			// 
			// ColCode
			// 
			this.ColCode.FillWeight = 10F;
			resources.ApplyResources(this.ColCode, "ColCode");
			this.ColCode.Name = "ColCode";
			this.ColCode.ReadOnly = true;
			// 
			// ColDescription
			// 
			this.ColDescription.FillWeight = 60F;
			resources.ApplyResources(this.ColDescription, "ColDescription");
			this.ColDescription.Name = "ColDescription";
			this.ColDescription.ReadOnly = true;
			// 
			// ColCostCenter
			// 
			resources.ApplyResources(this.ColCostCenter, "ColCostCenter");
			this.ColCostCenter.Name = "ColCostCenter";
			// 
			// ColCareProvider
			// 
			this.ColCareProvider.FillWeight = 30F;
			resources.ApplyResources(this.ColCareProvider, "ColCareProvider");
			this.ColCareProvider.Name = "ColCareProvider";
			// 
			// ChangeCareProviderDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "ChangeCareProviderDialog";
			this.ContentPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvChangeCareProvider)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.DataGridView dgvChangeCareProvider;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColCode;
		private System.Windows.Forms.DataGridViewTextBoxColumn ColDescription;
		private System.Windows.Forms.DataGridViewComboBoxColumn ColCostCenter;
		private System.Windows.Forms.DataGridViewComboBoxColumn ColCareProvider;
	}
}
