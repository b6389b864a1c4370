namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class BOhrenU8UC
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox _chU8BodyBeeintraechtigesHoervermoegenRechts;
        private System.Windows.Forms.CheckBox _chU8BodyBeeintraechtigesHoervermoegenLinks;
        private System.Windows.Forms.CheckBox _chU8BodyBeeintraechtigesHoervermoegen;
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
            this._chU8BodyBeeintraechtigesHoervermoegenRechts = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU8BodyBeeintraechtigesHoervermoegenLinks = new System.Windows.Forms.CheckBox();
            this._chU8BodyBeeintraechtigesHoervermoegen = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU8BodyBeeintraechtigesHoervermoegenRechts
            // 
            this._chU8BodyBeeintraechtigesHoervermoegenRechts.AutoSize = true;
            this._chU8BodyBeeintraechtigesHoervermoegenRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyBeeintraechtigesHoervermoegenRechts", true));
            this._chU8BodyBeeintraechtigesHoervermoegenRechts.Location = new System.Drawing.Point(140, 7);
            this._chU8BodyBeeintraechtigesHoervermoegenRechts.Name = "_chU8BodyBeeintraechtigesHoervermoegenRechts";
            this._chU8BodyBeeintraechtigesHoervermoegenRechts.Size = new System.Drawing.Size(38, 17);
            this._chU8BodyBeeintraechtigesHoervermoegenRechts.TabIndex = 1;
            this._chU8BodyBeeintraechtigesHoervermoegenRechts.Text = "re.";
            this._chU8BodyBeeintraechtigesHoervermoegenRechts.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U8BO);
            // 
            // _chU8BodyBeeintraechtigesHoervermoegenLinks
            // 
            this._chU8BodyBeeintraechtigesHoervermoegenLinks.AutoSize = true;
            this._chU8BodyBeeintraechtigesHoervermoegenLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyBeeintraechtigesHoervermoegenLinks", true));
            this._chU8BodyBeeintraechtigesHoervermoegenLinks.Location = new System.Drawing.Point(180, 7);
            this._chU8BodyBeeintraechtigesHoervermoegenLinks.Name = "_chU8BodyBeeintraechtigesHoervermoegenLinks";
            this._chU8BodyBeeintraechtigesHoervermoegenLinks.Size = new System.Drawing.Size(33, 17);
            this._chU8BodyBeeintraechtigesHoervermoegenLinks.TabIndex = 2;
            this._chU8BodyBeeintraechtigesHoervermoegenLinks.Text = "li.";
            this._chU8BodyBeeintraechtigesHoervermoegenLinks.UseVisualStyleBackColor = true;
            // 
            // _chU8BodyBeeintraechtigesHoervermoegen
            // 
            this._chU8BodyBeeintraechtigesHoervermoegen.AutoSize = true;
            this._chU8BodyBeeintraechtigesHoervermoegen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U8BodyBeeintraechtigesHoervermoegen", true));
            this._chU8BodyBeeintraechtigesHoervermoegen.Location = new System.Drawing.Point(0, 0);
            this._chU8BodyBeeintraechtigesHoervermoegen.Name = "_chU8BodyBeeintraechtigesHoervermoegen";
            this._chU8BodyBeeintraechtigesHoervermoegen.Size = new System.Drawing.Size(104, 30);
            this._chU8BodyBeeintraechtigesHoervermoegen.TabIndex = 0;
            this._chU8BodyBeeintraechtigesHoervermoegen.Text = "beeinträchtigtes \r\nHörvermögen";
            this._chU8BodyBeeintraechtigesHoervermoegen.UseVisualStyleBackColor = true;
            this._chU8BodyBeeintraechtigesHoervermoegen.CheckedChanged += new System.EventHandler(this._chU8BodyBeeintraechtigesHoervermoegen_CheckedChanged);
            // 
            // BOhrenU8UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU8BodyBeeintraechtigesHoervermoegenRechts);
            this.Controls.Add(this._chU8BodyBeeintraechtigesHoervermoegenLinks);
            this.Controls.Add(this._chU8BodyBeeintraechtigesHoervermoegen);
            this.Name = "BOhrenU8UC";
            this.Size = new System.Drawing.Size(210, 32);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
