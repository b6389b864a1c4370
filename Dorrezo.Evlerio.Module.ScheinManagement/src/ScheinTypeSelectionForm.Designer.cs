namespace Dorrezo.Evlerio.Module.ScheinManagement
{
	partial class ScheinTypeSelectionForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheinTypeSelectionForm));
			this.label1 = new System.Windows.Forms.Label();
			this.comboBoxScheinType = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.ContentPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// ContentPanel
			// 
			this.ContentPanel.Controls.Add(this.label2);
			this.ContentPanel.Controls.Add(this.comboBoxScheinType);
			this.ContentPanel.Controls.Add(this.label1);
			resources.ApplyResources(this.ContentPanel, "ContentPanel");
			// 
			// BtnPanel
			// 
			resources.ApplyResources(this.BtnPanel, "BtnPanel");
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// comboBoxScheinType
			// 
			this.comboBoxScheinType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxScheinType.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxScheinType, "comboBoxScheinType");
			this.comboBoxScheinType.Name = "comboBoxScheinType";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// ScheinTypeSelectionForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "ScheinTypeSelectionForm";
			this.ContentPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBoxScheinType;
		private System.Windows.Forms.Label label2;
	}
}
