namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class BLungeU7UC
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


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
            this._chU7BodyDyspnoezeichenBeiBelastung = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU7BodyPathAuskultationsbefund = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU7BodyDyspnoezeichenBeiBelastung
            // 
            this._chU7BodyDyspnoezeichenBeiBelastung.AutoSize = true;
            this._chU7BodyDyspnoezeichenBeiBelastung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyDyspnoezeichenBeiBelastung", true));
            this._chU7BodyDyspnoezeichenBeiBelastung.Location = new System.Drawing.Point(0, 17);
            this._chU7BodyDyspnoezeichenBeiBelastung.Name = "_chU7BodyDyspnoezeichenBeiBelastung";
            this._chU7BodyDyspnoezeichenBeiBelastung.Size = new System.Drawing.Size(108, 30);
            this._chU7BodyDyspnoezeichenBeiBelastung.TabIndex = 1;
            this._chU7BodyDyspnoezeichenBeiBelastung.Text = "Dyspnoezeichen \r\nbei Belastung";
            this._chU7BodyDyspnoezeichenBeiBelastung.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U7BO);
            // 
            // _chU7BodyPathAuskultationsbefund
            // 
            this._chU7BodyPathAuskultationsbefund.AutoSize = true;
            this._chU7BodyPathAuskultationsbefund.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyPathAuskultationsbefund", true));
            this._chU7BodyPathAuskultationsbefund.Location = new System.Drawing.Point(0, 0);
            this._chU7BodyPathAuskultationsbefund.Name = "_chU7BodyPathAuskultationsbefund";
            this._chU7BodyPathAuskultationsbefund.Size = new System.Drawing.Size(146, 17);
            this._chU7BodyPathAuskultationsbefund.TabIndex = 0;
            this._chU7BodyPathAuskultationsbefund.Text = "path. Auskulationsbefund";
            this._chU7BodyPathAuskultationsbefund.UseVisualStyleBackColor = true;
            // 
            // BLungeU7UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU7BodyDyspnoezeichenBeiBelastung);
            this.Controls.Add(this._chU7BodyPathAuskultationsbefund);
            this.Name = "BLungeU7UC";
            this.Size = new System.Drawing.Size(210, 50);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox _chU7BodyDyspnoezeichenBeiBelastung;
        private System.Windows.Forms.CheckBox _chU7BodyPathAuskultationsbefund;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}
