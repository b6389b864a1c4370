namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class BHalsU7UC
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
            this._chU7BodyHerzspitzenstoss = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU7BodyFemoralispulsFehlt = new System.Windows.Forms.CheckBox();
            this._chU7BodyHerzaktion = new System.Windows.Forms.CheckBox();
            this._chU7BodyLageunabhaengigeHerzgeraeusch = new System.Windows.Forms.CheckBox();
            this._chU7BodyStruma = new System.Windows.Forms.CheckBox();
            this._chU7BodyHerzaktionUnregelmaessig = new System.Windows.Forms.CheckBox();
            this._chU7BodyHerzaktionVerlangsamt = new System.Windows.Forms.CheckBox();
            this._chU7BodyHerzaktionBeschleunigt = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU7BodyHerzspitzenstoss
            // 
            this._chU7BodyHerzspitzenstoss.AutoSize = true;
            this._chU7BodyHerzspitzenstoss.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyHerzspitzenstoss", true));
            this._chU7BodyHerzspitzenstoss.Location = new System.Drawing.Point(0, 88);
            this._chU7BodyHerzspitzenstoss.Name = "_chU7BodyHerzspitzenstoss";
            this._chU7BodyHerzspitzenstoss.Size = new System.Drawing.Size(151, 30);
            this._chU7BodyHerzspitzenstoss.TabIndex = 6;
            this._chU7BodyHerzspitzenstoss.Text = "verlagerter oder hebender \r\nHerzspitzenstoß";
            this._chU7BodyHerzspitzenstoss.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U7BO);
            // 
            // _chU7BodyFemoralispulsFehlt
            // 
            this._chU7BodyFemoralispulsFehlt.AutoSize = true;
            this._chU7BodyFemoralispulsFehlt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyFemoralispulsFehlt", true));
            this._chU7BodyFemoralispulsFehlt.Location = new System.Drawing.Point(0, 120);
            this._chU7BodyFemoralispulsFehlt.Name = "_chU7BodyFemoralispulsFehlt";
            this._chU7BodyFemoralispulsFehlt.Size = new System.Drawing.Size(112, 17);
            this._chU7BodyFemoralispulsFehlt.TabIndex = 7;
            this._chU7BodyFemoralispulsFehlt.Text = "Femoralisplus fehlt";
            this._chU7BodyFemoralispulsFehlt.UseVisualStyleBackColor = true;
            // 
            // _chU7BodyHerzaktion
            // 
            this._chU7BodyHerzaktion.AutoSize = true;
            this._chU7BodyHerzaktion.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyHerzaktion", true));
            this._chU7BodyHerzaktion.Location = new System.Drawing.Point(0, 34);
            this._chU7BodyHerzaktion.Name = "_chU7BodyHerzaktion";
            this._chU7BodyHerzaktion.Size = new System.Drawing.Size(77, 17);
            this._chU7BodyHerzaktion.TabIndex = 2;
            this._chU7BodyHerzaktion.Text = "Herzaktion";
            this._chU7BodyHerzaktion.UseVisualStyleBackColor = true;
            this._chU7BodyHerzaktion.CheckedChanged += new System.EventHandler(this._chU7BodyHerzaktion_CheckedChanged);
            // 
            // _chU7BodyLageunabhaengigeHerzgeraeusch
            // 
            this._chU7BodyLageunabhaengigeHerzgeraeusch.AutoSize = true;
            this._chU7BodyLageunabhaengigeHerzgeraeusch.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyLageunabhaengigeHerzgeraeusch", true));
            this._chU7BodyLageunabhaengigeHerzgeraeusch.Location = new System.Drawing.Point(0, 17);
            this._chU7BodyLageunabhaengigeHerzgeraeusch.Name = "_chU7BodyLageunabhaengigeHerzgeraeusch";
            this._chU7BodyLageunabhaengigeHerzgeraeusch.Size = new System.Drawing.Size(148, 17);
            this._chU7BodyLageunabhaengigeHerzgeraeusch.TabIndex = 1;
            this._chU7BodyLageunabhaengigeHerzgeraeusch.Text = "lageunabh. Herzgeräusch";
            this._chU7BodyLageunabhaengigeHerzgeraeusch.UseVisualStyleBackColor = true;
            // 
            // _chU7BodyStruma
            // 
            this._chU7BodyStruma.AutoSize = true;
            this._chU7BodyStruma.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyStruma", true));
            this._chU7BodyStruma.Location = new System.Drawing.Point(0, 0);
            this._chU7BodyStruma.Name = "_chU7BodyStruma";
            this._chU7BodyStruma.Size = new System.Drawing.Size(59, 17);
            this._chU7BodyStruma.TabIndex = 0;
            this._chU7BodyStruma.Text = "Struma";
            this._chU7BodyStruma.UseVisualStyleBackColor = true;
            // 
            // _chU7BodyHerzaktionUnregelmaessig
            // 
            this._chU7BodyHerzaktionUnregelmaessig.AutoSize = true;
            this._chU7BodyHerzaktionUnregelmaessig.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyHerzaktionUnregelmaessig", true));
            this._chU7BodyHerzaktionUnregelmaessig.Location = new System.Drawing.Point(120, 68);
            this._chU7BodyHerzaktionUnregelmaessig.Name = "_chU7BodyHerzaktionUnregelmaessig";
            this._chU7BodyHerzaktionUnregelmaessig.Size = new System.Drawing.Size(89, 17);
            this._chU7BodyHerzaktionUnregelmaessig.TabIndex = 5;
            this._chU7BodyHerzaktionUnregelmaessig.Text = "unregelmäßig";
            this._chU7BodyHerzaktionUnregelmaessig.UseVisualStyleBackColor = true;
            // 
            // _chU7BodyHerzaktionVerlangsamt
            // 
            this._chU7BodyHerzaktionVerlangsamt.AutoSize = true;
            this._chU7BodyHerzaktionVerlangsamt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyHerzaktionVerlangsamt", true));
            this._chU7BodyHerzaktionVerlangsamt.Location = new System.Drawing.Point(120, 51);
            this._chU7BodyHerzaktionVerlangsamt.Name = "_chU7BodyHerzaktionVerlangsamt";
            this._chU7BodyHerzaktionVerlangsamt.Size = new System.Drawing.Size(83, 17);
            this._chU7BodyHerzaktionVerlangsamt.TabIndex = 4;
            this._chU7BodyHerzaktionVerlangsamt.Text = "verlangsamt";
            this._chU7BodyHerzaktionVerlangsamt.UseVisualStyleBackColor = true;
            // 
            // _chU7BodyHerzaktionBeschleunigt
            // 
            this._chU7BodyHerzaktionBeschleunigt.AutoSize = true;
            this._chU7BodyHerzaktionBeschleunigt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyHerzaktionBeschleunigt", true));
            this._chU7BodyHerzaktionBeschleunigt.Location = new System.Drawing.Point(120, 34);
            this._chU7BodyHerzaktionBeschleunigt.Name = "_chU7BodyHerzaktionBeschleunigt";
            this._chU7BodyHerzaktionBeschleunigt.Size = new System.Drawing.Size(86, 17);
            this._chU7BodyHerzaktionBeschleunigt.TabIndex = 3;
            this._chU7BodyHerzaktionBeschleunigt.Text = "beschleunigt";
            this._chU7BodyHerzaktionBeschleunigt.UseVisualStyleBackColor = true;
            // 
            // BHalsU7UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU7BodyHerzaktionUnregelmaessig);
            this.Controls.Add(this._chU7BodyHerzaktionVerlangsamt);
            this.Controls.Add(this._chU7BodyHerzaktionBeschleunigt);
            this.Controls.Add(this._chU7BodyHerzspitzenstoss);
            this.Controls.Add(this._chU7BodyFemoralispulsFehlt);
            this.Controls.Add(this._chU7BodyHerzaktion);
            this.Controls.Add(this._chU7BodyLageunabhaengigeHerzgeraeusch);
            this.Controls.Add(this._chU7BodyStruma);
            this.Name = "BHalsU7UC";
            this.Size = new System.Drawing.Size(210, 143);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.CheckBox _chU7BodyHerzspitzenstoss;
        private System.Windows.Forms.CheckBox _chU7BodyFemoralispulsFehlt;
        private System.Windows.Forms.CheckBox _chU7BodyHerzaktion;
        private System.Windows.Forms.CheckBox _chU7BodyLageunabhaengigeHerzgeraeusch;
        private System.Windows.Forms.CheckBox _chU7BodyStruma;
        internal System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.CheckBox _chU7BodyHerzaktionUnregelmaessig;
        private System.Windows.Forms.CheckBox _chU7BodyHerzaktionVerlangsamt;
        private System.Windows.Forms.CheckBox _chU7BodyHerzaktionBeschleunigt;
    }
}
