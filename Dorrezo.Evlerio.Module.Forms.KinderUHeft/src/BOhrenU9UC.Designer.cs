namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class BOhrenU9UC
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
            this._chU9BodyBeeintraechtigesHoervermoegenRechts = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU9BodyBeeintraechtigesHoervermoegenLinks = new System.Windows.Forms.CheckBox();
            this._chU9BodyBeeintraechtigesHoervermoegen = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU9BodyBeeintraechtigesHoervermoegenRechts
            // 
            this._chU9BodyBeeintraechtigesHoervermoegenRechts.AutoSize = true;
            this._chU9BodyBeeintraechtigesHoervermoegenRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyBeeintraechtigesHoervermoegenRechts", true));
            this._chU9BodyBeeintraechtigesHoervermoegenRechts.Location = new System.Drawing.Point(140, 7);
            this._chU9BodyBeeintraechtigesHoervermoegenRechts.Name = "_chU9BodyBeeintraechtigesHoervermoegenRechts";
            this._chU9BodyBeeintraechtigesHoervermoegenRechts.Size = new System.Drawing.Size(38, 17);
            this._chU9BodyBeeintraechtigesHoervermoegenRechts.TabIndex = 1;
            this._chU9BodyBeeintraechtigesHoervermoegenRechts.Text = "re.";
            this._chU9BodyBeeintraechtigesHoervermoegenRechts.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U9BO);
            // 
            // _chU9BodyBeeintraechtigesHoervermoegenLinks
            // 
            this._chU9BodyBeeintraechtigesHoervermoegenLinks.AutoSize = true;
            this._chU9BodyBeeintraechtigesHoervermoegenLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyBeeintraechtigesHoervermoegenLinks", true));
            this._chU9BodyBeeintraechtigesHoervermoegenLinks.Location = new System.Drawing.Point(180, 7);
            this._chU9BodyBeeintraechtigesHoervermoegenLinks.Name = "_chU9BodyBeeintraechtigesHoervermoegenLinks";
            this._chU9BodyBeeintraechtigesHoervermoegenLinks.Size = new System.Drawing.Size(33, 17);
            this._chU9BodyBeeintraechtigesHoervermoegenLinks.TabIndex = 2;
            this._chU9BodyBeeintraechtigesHoervermoegenLinks.Text = "li.";
            this._chU9BodyBeeintraechtigesHoervermoegenLinks.UseVisualStyleBackColor = true;
            // 
            // _chU9BodyBeeintraechtigesHoervermoegen
            // 
            this._chU9BodyBeeintraechtigesHoervermoegen.AutoSize = true;
            this._chU9BodyBeeintraechtigesHoervermoegen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyBeeintraechtigesHoervermoegen", true));
            this._chU9BodyBeeintraechtigesHoervermoegen.Location = new System.Drawing.Point(0, 0);
            this._chU9BodyBeeintraechtigesHoervermoegen.Name = "_chU9BodyBeeintraechtigesHoervermoegen";
            this._chU9BodyBeeintraechtigesHoervermoegen.Size = new System.Drawing.Size(104, 30);
            this._chU9BodyBeeintraechtigesHoervermoegen.TabIndex = 0;
            this._chU9BodyBeeintraechtigesHoervermoegen.Text = "beeinträchtigtes \r\nHörvermögen";
            this._chU9BodyBeeintraechtigesHoervermoegen.UseVisualStyleBackColor = true;
            this._chU9BodyBeeintraechtigesHoervermoegen.CheckedChanged += new System.EventHandler(this._chU9BodyBeeintraechtigesHoervermoegen_CheckedChanged);
            // 
            // BOhrenU9UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU9BodyBeeintraechtigesHoervermoegenRechts);
            this.Controls.Add(this._chU9BodyBeeintraechtigesHoervermoegenLinks);
            this.Controls.Add(this._chU9BodyBeeintraechtigesHoervermoegen);
            this.Name = "BOhrenU9UC";
            this.Size = new System.Drawing.Size(210, 34);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox _chU9BodyBeeintraechtigesHoervermoegenRechts;
        private System.Windows.Forms.CheckBox _chU9BodyBeeintraechtigesHoervermoegenLinks;
        private System.Windows.Forms.CheckBox _chU9BodyBeeintraechtigesHoervermoegen;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}
