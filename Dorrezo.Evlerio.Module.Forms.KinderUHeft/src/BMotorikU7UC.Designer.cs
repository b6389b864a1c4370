namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class BMotorikU7UC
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
            this._chU7BodyHypertoniezeichen = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU7BodyHypotoniezeichen = new System.Windows.Forms.CheckBox();
            this._chU7BodyKonstanteAsymmetrie = new System.Windows.Forms.CheckBox();
            this._chU7BodyBewegungsunruhe = new System.Windows.Forms.CheckBox();
            this._chU7BodyGezieltesGreifenMitDaumen = new System.Windows.Forms.CheckBox();
            this._chU7BodyFreiesBuecken = new System.Windows.Forms.CheckBox();
            this._chU7BodyFreiesGehen = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU7BodyHypertoniezeichen
            // 
            this._chU7BodyHypertoniezeichen.AutoSize = true;
            this._chU7BodyHypertoniezeichen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyHypertonie", true));
            this._chU7BodyHypertoniezeichen.Location = new System.Drawing.Point(0, 157);
            this._chU7BodyHypertoniezeichen.Name = "_chU7BodyHypertoniezeichen";
            this._chU7BodyHypertoniezeichen.Size = new System.Drawing.Size(114, 17);
            this._chU7BodyHypertoniezeichen.TabIndex = 6;
            this._chU7BodyHypertoniezeichen.Text = "Hypertoniezeichen";
            this._chU7BodyHypertoniezeichen.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U7BO);
            // 
            // _chU7BodyHypotoniezeichen
            // 
            this._chU7BodyHypotoniezeichen.AutoSize = true;
            this._chU7BodyHypotoniezeichen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyHypotonie", true));
            this._chU7BodyHypotoniezeichen.Location = new System.Drawing.Point(0, 140);
            this._chU7BodyHypotoniezeichen.Name = "_chU7BodyHypotoniezeichen";
            this._chU7BodyHypotoniezeichen.Size = new System.Drawing.Size(111, 17);
            this._chU7BodyHypotoniezeichen.TabIndex = 5;
            this._chU7BodyHypotoniezeichen.Text = "Hypotoniezeichen";
            this._chU7BodyHypotoniezeichen.UseVisualStyleBackColor = true;
            // 
            // _chU7BodyKonstanteAsymmetrie
            // 
            this._chU7BodyKonstanteAsymmetrie.AutoSize = true;
            this._chU7BodyKonstanteAsymmetrie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyKonstanteAsymmetrie", true));
            this._chU7BodyKonstanteAsymmetrie.Location = new System.Drawing.Point(0, 106);
            this._chU7BodyKonstanteAsymmetrie.Name = "_chU7BodyKonstanteAsymmetrie";
            this._chU7BodyKonstanteAsymmetrie.Size = new System.Drawing.Size(186, 30);
            this._chU7BodyKonstanteAsymmetrie.TabIndex = 4;
            this._chU7BodyKonstanteAsymmetrie.Text = "konstante Asymmetrie von Tonus,\r\nBewegungen, Reflexen";
            this._chU7BodyKonstanteAsymmetrie.UseVisualStyleBackColor = true;
            // 
            // _chU7BodyBewegungsunruhe
            // 
            this._chU7BodyBewegungsunruhe.AutoSize = true;
            this._chU7BodyBewegungsunruhe.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyBewegungsunruhe", true));
            this._chU7BodyBewegungsunruhe.Location = new System.Drawing.Point(0, 89);
            this._chU7BodyBewegungsunruhe.Name = "_chU7BodyBewegungsunruhe";
            this._chU7BodyBewegungsunruhe.Size = new System.Drawing.Size(115, 17);
            this._chU7BodyBewegungsunruhe.TabIndex = 3;
            this._chU7BodyBewegungsunruhe.Text = "Bewegungsunruhe";
            this._chU7BodyBewegungsunruhe.UseVisualStyleBackColor = true;
            // 
            // _chU7BodyGezieltesGreifenMitDaumen
            // 
            this._chU7BodyGezieltesGreifenMitDaumen.AutoSize = true;
            this._chU7BodyGezieltesGreifenMitDaumen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyGezieltesGreifenMitDaumen", true));
            this._chU7BodyGezieltesGreifenMitDaumen.Location = new System.Drawing.Point(0, 60);
            this._chU7BodyGezieltesGreifenMitDaumen.Name = "_chU7BodyGezieltesGreifenMitDaumen";
            this._chU7BodyGezieltesGreifenMitDaumen.Size = new System.Drawing.Size(166, 30);
            this._chU7BodyGezieltesGreifenMitDaumen.TabIndex = 2;
            this._chU7BodyGezieltesGreifenMitDaumen.Text = "gezieltes Greifen mit Daumen \r\nund Zeigefingerspitzen fehlt";
            this._chU7BodyGezieltesGreifenMitDaumen.UseVisualStyleBackColor = true;
            // 
            // _chU7BodyFreiesBuecken
            // 
            this._chU7BodyFreiesBuecken.AutoSize = true;
            this._chU7BodyFreiesBuecken.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyFreiesBuecken", true));
            this._chU7BodyFreiesBuecken.Location = new System.Drawing.Point(0, 30);
            this._chU7BodyFreiesBuecken.Name = "_chU7BodyFreiesBuecken";
            this._chU7BodyFreiesBuecken.Size = new System.Drawing.Size(156, 30);
            this._chU7BodyFreiesBuecken.TabIndex = 1;
            this._chU7BodyFreiesBuecken.Text = "freies Bücken (Hocke) und\r\nWiederhochkommen fehlen";
            this._chU7BodyFreiesBuecken.UseVisualStyleBackColor = true;
            // 
            // _chU7BodyFreiesGehen
            // 
            this._chU7BodyFreiesGehen.AutoSize = true;
            this._chU7BodyFreiesGehen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U7BodyFreiesGehen", true));
            this._chU7BodyFreiesGehen.Location = new System.Drawing.Point(0, 0);
            this._chU7BodyFreiesGehen.Name = "_chU7BodyFreiesGehen";
            this._chU7BodyFreiesGehen.Size = new System.Drawing.Size(140, 30);
            this._chU7BodyFreiesGehen.TabIndex = 0;
            this._chU7BodyFreiesGehen.Text = "Freies Gehen fehlt bzw. \r\nauffälliges Gangbild";
            this._chU7BodyFreiesGehen.UseVisualStyleBackColor = true;
            // 
            // BMotorikU7UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU7BodyHypertoniezeichen);
            this.Controls.Add(this._chU7BodyHypotoniezeichen);
            this.Controls.Add(this._chU7BodyKonstanteAsymmetrie);
            this.Controls.Add(this._chU7BodyBewegungsunruhe);
            this.Controls.Add(this._chU7BodyGezieltesGreifenMitDaumen);
            this.Controls.Add(this._chU7BodyFreiesBuecken);
            this.Controls.Add(this._chU7BodyFreiesGehen);
            this.Name = "BMotorikU7UC";
            this.Size = new System.Drawing.Size(210, 177);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.CheckBox _chU7BodyHypertoniezeichen;
        private System.Windows.Forms.CheckBox _chU7BodyHypotoniezeichen;
        private System.Windows.Forms.CheckBox _chU7BodyKonstanteAsymmetrie;
        private System.Windows.Forms.CheckBox _chU7BodyBewegungsunruhe;
        private System.Windows.Forms.CheckBox _chU7BodyGezieltesGreifenMitDaumen;
        private System.Windows.Forms.CheckBox _chU7BodyFreiesBuecken;
        private System.Windows.Forms.CheckBox _chU7BodyFreiesGehen;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}
