namespace SOLVORO.DBAdmin
{
    partial class frmKVSelector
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbKVBezirke = new System.Windows.Forms.CheckedListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbKVBezirke
            // 
            this.lbKVBezirke.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbKVBezirke.CheckOnClick = true;
            this.lbKVBezirke.FormattingEnabled = true;
            this.lbKVBezirke.Items.AddRange(new object[] {
            "01 KV Schleswig Holstein",
            "02 KV Hamburg",
            "03 KV Bremen",
            "17 KV Niedersachsen",
            "20 KV Westfalen-Lippe",
            "38 KV Nordrhein",
            "46 KV Hessen",
            "51 KV Rheinland Pfalz",
            "52 KV Baden-Württemberg",
            "71 KV Bayern",
            "72 KV Berlin",
            "73 KV Saarland",
            "78 KV Mecklenburg Vorpommern",
            "83 KV Brandenburg",
            "88 KV Sachsen-Anhalt",
            "93 KV Thüringen",
            "98 KV Sachsen"});
            this.lbKVBezirke.Location = new System.Drawing.Point(12, 12);
            this.lbKVBezirke.Name = "lbKVBezirke";
            this.lbKVBezirke.Size = new System.Drawing.Size(344, 259);
            this.lbKVBezirke.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(263, 277);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(93, 28);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Weiter";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmKVSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(368, 315);
            this.ControlBox = false;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lbKVBezirke);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKVSelector";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "KV Bezirksauswahl";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmKVSelector_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckedListBox lbKVBezirke;
        private System.Windows.Forms.Button btnOK;
    }
}
