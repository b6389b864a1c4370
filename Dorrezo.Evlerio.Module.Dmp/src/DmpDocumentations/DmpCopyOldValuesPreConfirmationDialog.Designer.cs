namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations
{
	partial class DmpCopyOldValuesPreConfirmationDialog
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DmpCopyOldValuesPreConfirmationDialog));
            this._Label1 = new System.Windows.Forms.Label();
            this._IconPictureBox = new System.Windows.Forms.PictureBox();
            this._HeightCheckbox = new System.Windows.Forms.CheckBox();
            this._WeightCheckbox = new System.Windows.Forms.CheckBox();
            this._SmokerCheckbox = new System.Windows.Forms.CheckBox();
            this._SecondaryDisordersCheckbox = new System.Windows.Forms.CheckBox();
            this._YesButton = new System.Windows.Forms.Button();
            this._NoButton = new System.Windows.Forms.Button();
            this._Label2 = new System.Windows.Forms.Label();
            this._LabelIndication = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._IconPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // _Label1
            // 
            resources.ApplyResources(this._Label1, "_Label1");
            this._Label1.Name = "_Label1";
            // 
            // _IconPictureBox
            // 
            resources.ApplyResources(this._IconPictureBox, "_IconPictureBox");
            this._IconPictureBox.Name = "_IconPictureBox";
            this._IconPictureBox.TabStop = false;
            // 
            // _HeightCheckbox
            // 
            resources.ApplyResources(this._HeightCheckbox, "_HeightCheckbox");
            this._HeightCheckbox.Checked = true;
            this._HeightCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this._HeightCheckbox.Name = "_HeightCheckbox";
            this._HeightCheckbox.UseVisualStyleBackColor = true;
            // 
            // _WeightCheckbox
            // 
            resources.ApplyResources(this._WeightCheckbox, "_WeightCheckbox");
            this._WeightCheckbox.Checked = true;
            this._WeightCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this._WeightCheckbox.Name = "_WeightCheckbox";
            this._WeightCheckbox.UseVisualStyleBackColor = true;
            // 
            // _SmokerCheckbox
            // 
            resources.ApplyResources(this._SmokerCheckbox, "_SmokerCheckbox");
            this._SmokerCheckbox.Checked = true;
            this._SmokerCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this._SmokerCheckbox.Name = "_SmokerCheckbox";
            this._SmokerCheckbox.UseVisualStyleBackColor = true;
            // 
            // _SecondaryDisordersCheckbox
            // 
            resources.ApplyResources(this._SecondaryDisordersCheckbox, "_SecondaryDisordersCheckbox");
            this._SecondaryDisordersCheckbox.Checked = true;
            this._SecondaryDisordersCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this._SecondaryDisordersCheckbox.Name = "_SecondaryDisordersCheckbox";
            this._SecondaryDisordersCheckbox.UseVisualStyleBackColor = true;
            // 
            // _YesButton
            // 
            resources.ApplyResources(this._YesButton, "_YesButton");
            this._YesButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this._YesButton.Name = "_YesButton";
            this._YesButton.UseVisualStyleBackColor = true;
            // 
            // _NoButton
            // 
            resources.ApplyResources(this._NoButton, "_NoButton");
            this._NoButton.DialogResult = System.Windows.Forms.DialogResult.No;
            this._NoButton.Name = "_NoButton";
            this._NoButton.UseVisualStyleBackColor = true;
            // 
            // _Label2
            // 
            resources.ApplyResources(this._Label2, "_Label2");
            this._Label2.Name = "_Label2";
            // 
            // _LabelIndication
            // 
            resources.ApplyResources(this._LabelIndication, "_LabelIndication");
            this._LabelIndication.Name = "_LabelIndication";
            // 
            // DmpCopyOldValuesPreConfirmationDialog
            // 
            this.AcceptButton = this._YesButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._NoButton;
            this.Controls.Add(this._LabelIndication);
            this.Controls.Add(this._Label2);
            this.Controls.Add(this._NoButton);
            this.Controls.Add(this._YesButton);
            this.Controls.Add(this._SecondaryDisordersCheckbox);
            this.Controls.Add(this._SmokerCheckbox);
            this.Controls.Add(this._WeightCheckbox);
            this.Controls.Add(this._HeightCheckbox);
            this.Controls.Add(this._IconPictureBox);
            this.Controls.Add(this._Label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DmpCopyOldValuesPreConfirmationDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this._IconPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label _Label1;
        private System.Windows.Forms.PictureBox _IconPictureBox;
		private System.Windows.Forms.CheckBox _HeightCheckbox;
		private System.Windows.Forms.CheckBox _WeightCheckbox;
		private System.Windows.Forms.CheckBox _SmokerCheckbox;
		private System.Windows.Forms.CheckBox _SecondaryDisordersCheckbox;
		private System.Windows.Forms.Button _YesButton;
		private System.Windows.Forms.Button _NoButton;
		private System.Windows.Forms.Label _Label2;
        private System.Windows.Forms.Label _LabelIndication;
	}
}
