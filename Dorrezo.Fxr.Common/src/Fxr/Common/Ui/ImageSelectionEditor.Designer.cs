namespace Dorrezo.Fxr.Common.Ui
{
    partial class ImageSelectionEditor
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TreeView _TreeView;
        private System.Windows.Forms.GroupBox _ImageGroupBox;
        private System.Windows.Forms.Label _SelectedImageSize;
        private System.Windows.Forms.Label _SelectedImageFilesize;
        private System.Windows.Forms.Button _BtnClear;
        private System.Windows.Forms.PictureBox _PreviewBox;
        private System.Windows.Forms.Label _LabelNoImageSelected;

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
            this._ImageGroupBox = new System.Windows.Forms.GroupBox();
            this._LabelNoImageSelected = new System.Windows.Forms.Label();
            this._SelectedImageSize = new System.Windows.Forms.Label();
            this._SelectedImageFilesize = new System.Windows.Forms.Label();
            this._BtnClear = new System.Windows.Forms.Button();
            this._PreviewBox = new System.Windows.Forms.PictureBox();
            this._TreeView = new System.Windows.Forms.TreeView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ContentPanel.SuspendLayout();
            this._ImageGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._PreviewBox)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.ContentPanel.Controls.Add(this._ImageGroupBox);
            this.ContentPanel.Controls.Add(this.groupBox1);
            this.ContentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContentPanel.Location = new System.Drawing.Point(0, 0);
            this.ContentPanel.Size = new System.Drawing.Size(709, 528);
            // 
            // BtnPanel
            // 
            this.BtnPanel.Size = new System.Drawing.Size(541, 36);
            // 
            // _ImageGroupBox
            // 
            this._ImageGroupBox.Controls.Add(this._LabelNoImageSelected);
            this._ImageGroupBox.Controls.Add(this._SelectedImageSize);
            this._ImageGroupBox.Controls.Add(this._SelectedImageFilesize);
            this._ImageGroupBox.Controls.Add(this._BtnClear);
            this._ImageGroupBox.Controls.Add(this._PreviewBox);
            this._ImageGroupBox.Location = new System.Drawing.Point(355, 3);
            this._ImageGroupBox.Name = "_ImageGroupBox";
            this._ImageGroupBox.Size = new System.Drawing.Size(350, 485);
            this._ImageGroupBox.TabIndex = 3;
            this._ImageGroupBox.TabStop = false;
            this._ImageGroupBox.Text = "Image";
            // 
            // _LabelNoImageSelected
            // 
            this._LabelNoImageSelected.AutoSize = true;
            this._LabelNoImageSelected.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._LabelNoImageSelected.Location = new System.Drawing.Point(71, 227);
            this._LabelNoImageSelected.Name = "_LabelNoImageSelected";
            this._LabelNoImageSelected.Size = new System.Drawing.Size(210, 25);
            this._LabelNoImageSelected.TabIndex = 99;
            this._LabelNoImageSelected.Text = "No Image Selected";
            this._LabelNoImageSelected.Visible = false;
            // 
            // _SelectedImageSize
            // 
            this._SelectedImageSize.AutoSize = true;
            this._SelectedImageSize.Location = new System.Drawing.Point(77, 462);
            this._SelectedImageSize.MaximumSize = new System.Drawing.Size(114, 13);
            this._SelectedImageSize.Name = "_SelectedImageSize";
            this._SelectedImageSize.Size = new System.Drawing.Size(0, 13);
            this._SelectedImageSize.TabIndex = 8;
            // 
            // _SelectedImageFilesize
            // 
            this._SelectedImageFilesize.AutoSize = true;
            this._SelectedImageFilesize.Location = new System.Drawing.Point(2, 462);
            this._SelectedImageFilesize.MaximumSize = new System.Drawing.Size(85, 13);
            this._SelectedImageFilesize.Name = "_SelectedImageFilesize";
            this._SelectedImageFilesize.Size = new System.Drawing.Size(0, 13);
            this._SelectedImageFilesize.TabIndex = 7;
            // 
            // _BtnClear
            // 
            this._BtnClear.Location = new System.Drawing.Point(186, 457);
            this._BtnClear.Name = "_BtnClear";
            this._BtnClear.Size = new System.Drawing.Size(156, 22);
            this._BtnClear.TabIndex = 1;
            this._BtnClear.Text = "Clear Image";
            this._BtnClear.UseVisualStyleBackColor = true;
            this._BtnClear.Click += new System.EventHandler(this.OnClearSelectedImage);
            // 
            // _PreviewBox
            // 
            this._PreviewBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this._PreviewBox.Cursor = System.Windows.Forms.Cursors.Cross;
            this._PreviewBox.Dock = System.Windows.Forms.DockStyle.Top;
            this._PreviewBox.Location = new System.Drawing.Point(3, 16);
            this._PreviewBox.Name = "_PreviewBox";
            this._PreviewBox.Size = new System.Drawing.Size(344, 435);
            this._PreviewBox.TabIndex = 4;
            this._PreviewBox.TabStop = false;
            // 
            // _TreeView
            // 
            this._TreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._TreeView.HideSelection = false;
            this._TreeView.Location = new System.Drawing.Point(3, 16);
            this._TreeView.Name = "_TreeView";
            this._TreeView.Size = new System.Drawing.Size(344, 466);
            this._TreeView.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._TreeView);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(350, 485);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Filesystem";
            // 
            // ImageSelectionEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(709, 528);
            this.MinimumSize = new System.Drawing.Size(500, 400);
            this.Name = "ImageSelectionEditor";
            this.Text = "Image Selection";
            this.ContentPanel.ResumeLayout(false);
            this._ImageGroupBox.ResumeLayout(false);
            this._ImageGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._PreviewBox)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
