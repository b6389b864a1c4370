namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class BOhrenU7UC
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
            this._chU7BodyHoerreaktionFehltLinks = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU7BodyHoerreaktionFehltRechts = new System.Windows.Forms.CheckBox();
            this._chU7BodyHoerreaktionFehlt = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU7BodyHoerreaktionFehltLinks
            // 
            this._chU7BodyHoerreaktionFehltLinks.AutoSize = true;
            this._chU7BodyHoerreaktionFehltLinks.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyHoerreaktionFehltLinks", true));
            this._chU7BodyHoerreaktionFehltLinks.Location = new System.Drawing.Point(180, 0);
            this._chU7BodyHoerreaktionFehltLinks.Name = "_chU7BodyHoerreaktionFehltLinks";
            this._chU7BodyHoerreaktionFehltLinks.Size = new System.Drawing.Size(33, 17);
            this._chU7BodyHoerreaktionFehltLinks.TabIndex = 2;
            this._chU7BodyHoerreaktionFehltLinks.Text = "li.";
            this._chU7BodyHoerreaktionFehltLinks.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U7BO);
            // 
            // _chU7BodyHoerreaktionFehltRechts
            // 
            this._chU7BodyHoerreaktionFehltRechts.AutoSize = true;
            this._chU7BodyHoerreaktionFehltRechts.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyHoerreaktionFehltRechts", true));
            this._chU7BodyHoerreaktionFehltRechts.Location = new System.Drawing.Point(140, 0);
            this._chU7BodyHoerreaktionFehltRechts.Name = "_chU7BodyHoerreaktionFehltRechts";
            this._chU7BodyHoerreaktionFehltRechts.Size = new System.Drawing.Size(38, 17);
            this._chU7BodyHoerreaktionFehltRechts.TabIndex = 1;
            this._chU7BodyHoerreaktionFehltRechts.Text = "re.";
            this._chU7BodyHoerreaktionFehltRechts.UseVisualStyleBackColor = true;
            // 
            // _chU7BodyHoerreaktionFehlt
            // 
            this._chU7BodyHoerreaktionFehlt.AutoSize = true;
            this._chU7BodyHoerreaktionFehlt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyHoerreaktionFehlt", true));
            this._chU7BodyHoerreaktionFehlt.Location = new System.Drawing.Point(0, 0);
            this._chU7BodyHoerreaktionFehlt.Name = "_chU7BodyHoerreaktionFehlt";
            this._chU7BodyHoerreaktionFehlt.Size = new System.Drawing.Size(104, 17);
            this._chU7BodyHoerreaktionFehlt.TabIndex = 0;
            this._chU7BodyHoerreaktionFehlt.Text = "Hörreaktion fehlt";
            this._chU7BodyHoerreaktionFehlt.UseVisualStyleBackColor = true;
            this._chU7BodyHoerreaktionFehlt.CheckedChanged += new System.EventHandler(this._chU7BodyHoerreaktionFehlt_CheckedChanged);
            // 
            // BOhrenU7UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU7BodyHoerreaktionFehltLinks);
            this.Controls.Add(this._chU7BodyHoerreaktionFehltRechts);
            this.Controls.Add(this._chU7BodyHoerreaktionFehlt);
            this.Name = "BOhrenU7UC";
            this.Size = new System.Drawing.Size(210, 17);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.CheckBox _chU7BodyHoerreaktionFehltLinks;
        private System.Windows.Forms.CheckBox _chU7BodyHoerreaktionFehltRechts;
        private System.Windows.Forms.CheckBox _chU7BodyHoerreaktionFehlt;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}
