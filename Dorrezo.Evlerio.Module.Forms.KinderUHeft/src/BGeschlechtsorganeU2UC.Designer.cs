namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class BGeschlechtsorganeU2UC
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
            this._chU2BodyHodenhochstand = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU2BodyAndereAnomalien = new System.Windows.Forms.CheckBox();
            this._chU2BodyHodenhochstandLinks = new System.Windows.Forms.CheckBox();
            this._chU2BodyHodenhochstandRechts = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU2BodyHodenhochstand
            // 
            this._chU2BodyHodenhochstand.AutoSize = true;
            this._chU2BodyHodenhochstand.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyHodenhochstand", true));
            this._chU2BodyHodenhochstand.Location = new System.Drawing.Point(0, 0);
            this._chU2BodyHodenhochstand.Name = "_chU2BodyHodenhochstand";
            this._chU2BodyHodenhochstand.Size = new System.Drawing.Size(108, 17);
            this._chU2BodyHodenhochstand.TabIndex = 0;
            this._chU2BodyHodenhochstand.Text = "Hodenhochstand";
            this._chU2BodyHodenhochstand.UseVisualStyleBackColor = true;
            this._chU2BodyHodenhochstand.CheckedChanged += new System.EventHandler(this._chU2BodyHodenhochstand_CheckedChanged);
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U2BO);
            // 
            // _chU2BodyAndereAnomalien
            // 
            this._chU2BodyAndereAnomalien.AutoSize = true;
            this._chU2BodyAndereAnomalien.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyAndereAnomalien", true));
            this._chU2BodyAndereAnomalien.Location = new System.Drawing.Point(0, 17);
            this._chU2BodyAndereAnomalien.Name = "_chU2BodyAndereAnomalien";
            this._chU2BodyAndereAnomalien.Size = new System.Drawing.Size(105, 17);
            this._chU2BodyAndereAnomalien.TabIndex = 3;
            this._chU2BodyAndereAnomalien.Text = "andere Anomalie";
            this._chU2BodyAndereAnomalien.UseVisualStyleBackColor = true;
            // 
            // _chU2BodyHodenhochstandLinks
            // 
            this._chU2BodyHodenhochstandLinks.AutoSize = true;
            this._chU2BodyHodenhochstandLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyHodenhochstandLinks", true));
            this._chU2BodyHodenhochstandLinks.Location = new System.Drawing.Point(180, 0);
            this._chU2BodyHodenhochstandLinks.Name = "_chU2BodyHodenhochstandLinks";
            this._chU2BodyHodenhochstandLinks.Size = new System.Drawing.Size(33, 17);
            this._chU2BodyHodenhochstandLinks.TabIndex = 2;
            this._chU2BodyHodenhochstandLinks.Text = "li.";
            this._chU2BodyHodenhochstandLinks.UseVisualStyleBackColor = true;
            // 
            // _chU2BodyHodenhochstandRechts
            // 
            this._chU2BodyHodenhochstandRechts.AutoSize = true;
            this._chU2BodyHodenhochstandRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U2BodyHodenhochstandRechts", true));
            this._chU2BodyHodenhochstandRechts.Location = new System.Drawing.Point(140, 0);
            this._chU2BodyHodenhochstandRechts.Name = "_chU2BodyHodenhochstandRechts";
            this._chU2BodyHodenhochstandRechts.Size = new System.Drawing.Size(38, 17);
            this._chU2BodyHodenhochstandRechts.TabIndex = 1;
            this._chU2BodyHodenhochstandRechts.Text = "re.";
            this._chU2BodyHodenhochstandRechts.UseVisualStyleBackColor = true;
            // 
            // BGeschlechtsorganeU2UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU2BodyHodenhochstandRechts);
            this.Controls.Add(this._chU2BodyHodenhochstandLinks);
            this.Controls.Add(this._chU2BodyAndereAnomalien);
            this.Controls.Add(this._chU2BodyHodenhochstand);
            this.Name = "BGeschlechtsorganeU2UC";
            this.Size = new System.Drawing.Size(210, 34);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox _chU2BodyHodenhochstand;
        private System.Windows.Forms.CheckBox _chU2BodyAndereAnomalien;
        private System.Windows.Forms.CheckBox _chU2BodyHodenhochstandLinks;
        private System.Windows.Forms.CheckBox _chU2BodyHodenhochstandRechts;

        #endregion

        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}
