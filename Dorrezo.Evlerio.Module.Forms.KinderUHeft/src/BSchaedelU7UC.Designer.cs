namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class BSchaedelU7UC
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._chU7BodyAbnormalerKopfumfang = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU7BodyAbnormalerKopfumfang
            // 
            this._chU7BodyAbnormalerKopfumfang.AutoSize = true;
            this._chU7BodyAbnormalerKopfumfang.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyAbnormalerKopfumfang", true));
            this._chU7BodyAbnormalerKopfumfang.Location = new System.Drawing.Point(0, 0);
            this._chU7BodyAbnormalerKopfumfang.Name = "_chU7BodyAbnormalerKopfumfang";
            this._chU7BodyAbnormalerKopfumfang.Size = new System.Drawing.Size(130, 17);
            this._chU7BodyAbnormalerKopfumfang.TabIndex = 0;
            this._chU7BodyAbnormalerKopfumfang.Text = "abnormer Kopfumfang";
            this._chU7BodyAbnormalerKopfumfang.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U7BO);
            // 
            // BSchaedelU7UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU7BodyAbnormalerKopfumfang);
            this.Name = "BSchaedelU7UC";
            this.Size = new System.Drawing.Size(210, 17);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox _chU7BodyAbnormalerKopfumfang;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}
