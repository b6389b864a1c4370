namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class BSchaedelU8UC
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox _chU8BodyAbnormalerKopfumfang;
        internal System.Windows.Forms.BindingSource bindingSource1;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._chU8BodyAbnormalerKopfumfang = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU8BodyAbnormalerKopfumfang
            // 
            this._chU8BodyAbnormalerKopfumfang.AutoSize = true;
            this._chU8BodyAbnormalerKopfumfang.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyAbnormalerKopfumfang", true));
            this._chU8BodyAbnormalerKopfumfang.Location = new System.Drawing.Point(0, 0);
            this._chU8BodyAbnormalerKopfumfang.Name = "_chU8BodyAbnormalerKopfumfang";
            this._chU8BodyAbnormalerKopfumfang.Size = new System.Drawing.Size(130, 17);
            this._chU8BodyAbnormalerKopfumfang.TabIndex = 0;
            this._chU8BodyAbnormalerKopfumfang.Text = "abnormer Kopfumfang";
            this._chU8BodyAbnormalerKopfumfang.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U8BO);
            // 
            // BSchaedelU8UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU8BodyAbnormalerKopfumfang);
            this.Name = "BSchaedelU8UC";
            this.Size = new System.Drawing.Size(210, 17);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
