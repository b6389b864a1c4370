using System;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations
{
	partial class DmpLastFindingValueSelectionDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DmpLastFindingValueSelectionDialog));
            this._infoLabel = new System.Windows.Forms.Label();
            this._IconPictureBox = new System.Windows.Forms.PictureBox();
            this._FindingLabel = new System.Windows.Forms.Label();
            this._infoLabel2 = new System.Windows.Forms.Label();
            this._YesButton = new System.Windows.Forms.Button();
            this._CancelButton = new System.Windows.Forms.Button();
            this._dgvValues = new System.Windows.Forms.DataGridView();
            this._infoLabel3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._IconPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dgvValues)).BeginInit();
            this.SuspendLayout();
            // 
            // _infoLabel
            // 
            resources.ApplyResources(this._infoLabel, "_infoLabel");
            this._infoLabel.Name = "_infoLabel";
            // 
            // _IconPictureBox
            // 
            resources.ApplyResources(this._IconPictureBox, "_IconPictureBox");
            this._IconPictureBox.Name = "_IconPictureBox";
            this._IconPictureBox.TabStop = false;
            // 
            // _FindingLabel
            // 
            resources.ApplyResources(this._FindingLabel, "_FindingLabel");
            this._FindingLabel.Name = "_FindingLabel";
            // 
            // _infoLabel2
            // 
            resources.ApplyResources(this._infoLabel2, "_infoLabel2");
            this._infoLabel2.Name = "_infoLabel2";
            // 
            // _YesButton
            // 
            resources.ApplyResources(this._YesButton, "_YesButton");
            this._YesButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this._YesButton.Name = "_YesButton";
            this._YesButton.UseVisualStyleBackColor = true;
            // 
            // _CancelButton
            // 
            resources.ApplyResources(this._CancelButton, "_CancelButton");
            this._CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._CancelButton.Name = "_CancelButton";
            this._CancelButton.UseVisualStyleBackColor = true;
            // 
            // _dgvValues
            // 
            this._dgvValues.AllowUserToAddRows = false;
            this._dgvValues.AllowUserToDeleteRows = false;
            this._dgvValues.AllowUserToResizeRows = false;
            this._dgvValues.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this._dgvValues.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this._dgvValues, "_dgvValues");
            this._dgvValues.MultiSelect = false;
            this._dgvValues.Name = "_dgvValues";
            this._dgvValues.ReadOnly = true;
            this._dgvValues.RowHeadersVisible = false;
            this._dgvValues.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._dgvValues.SelectionChanged += new System.EventHandler(this._dgvValues_SelectionChanged);
            // 
            // _infoLabel3
            // 
            resources.ApplyResources(this._infoLabel3, "_infoLabel3");
            this._infoLabel3.Name = "_infoLabel3";
            // 
            // DmpLastFindingValueSelectionDialog
            // 
            this.AcceptButton = this._YesButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._CancelButton;
            this.Controls.Add(this._infoLabel3);
            this.Controls.Add(this._dgvValues);
            this.Controls.Add(this._CancelButton);
            this.Controls.Add(this._YesButton);
            this.Controls.Add(this._infoLabel2);
            this.Controls.Add(this._FindingLabel);
            this.Controls.Add(this._IconPictureBox);
            this.Controls.Add(this._infoLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DmpLastFindingValueSelectionDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DmpCopyOldValuesConfirmationDialog_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this._IconPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dgvValues)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion

        private System.Windows.Forms.Label _infoLabel;
        private System.Windows.Forms.PictureBox _IconPictureBox;
        private System.Windows.Forms.Label _FindingLabel;
        private System.Windows.Forms.Label _infoLabel2;
        private System.Windows.Forms.Button _YesButton;
        private System.Windows.Forms.Button _CancelButton;
        private System.Windows.Forms.DataGridView _dgvValues;
        private System.Windows.Forms.Label _infoLabel3;
    }
}
