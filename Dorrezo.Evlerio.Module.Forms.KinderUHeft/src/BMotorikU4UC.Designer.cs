namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    partial class BMotorikU4UC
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
            this._chU4BodyKopfkontrolle = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU4BodyKonstAsymmetrie = new System.Windows.Forms.CheckBox();
            this._chU4BodyBewegungsunruhe = new System.Windows.Forms.CheckBox();
            this._chU4BodyBewegungsarmut = new System.Windows.Forms.CheckBox();
            this._chU4BodyHypertonie = new System.Windows.Forms.CheckBox();
            this._chU4BodyHypotonie = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU4BodyKopfkontrolle
            // 
            this._chU4BodyKopfkontrolle.AutoSize = true;
            this._chU4BodyKopfkontrolle.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyKopfkontrolle", true));
            this._chU4BodyKopfkontrolle.Location = new System.Drawing.Point(0, 100);
            this._chU4BodyKopfkontrolle.Name = "_chU4BodyKopfkontrolle";
            this._chU4BodyKopfkontrolle.Size = new System.Drawing.Size(157, 30);
            this._chU4BodyKopfkontrolle.TabIndex = 5;
            this._chU4BodyKopfkontrolle.Text = "Kopfkontrolle im Sitzen und \r\nin Bauchlage fehlt";
            this._chU4BodyKopfkontrolle.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U4BO);
            // 
            // _chU4BodyKonstAsymmetrie
            // 
            this._chU4BodyKonstAsymmetrie.AutoSize = true;
            this._chU4BodyKonstAsymmetrie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyKonstAsymmetrie", true));
            this._chU4BodyKonstAsymmetrie.Location = new System.Drawing.Point(0, 68);
            this._chU4BodyKonstAsymmetrie.Name = "_chU4BodyKonstAsymmetrie";
            this._chU4BodyKonstAsymmetrie.Size = new System.Drawing.Size(186, 30);
            this._chU4BodyKonstAsymmetrie.TabIndex = 4;
            this._chU4BodyKonstAsymmetrie.Text = "konstante Asymmetrie von Tonus,\r\nBewegung, Reflexen";
            this._chU4BodyKonstAsymmetrie.UseVisualStyleBackColor = true;
            // 
            // _chU4BodyBewegungsunruhe
            // 
            this._chU4BodyBewegungsunruhe.AutoSize = true;
            this._chU4BodyBewegungsunruhe.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyBewegungsunruhe", true));
            this._chU4BodyBewegungsunruhe.Location = new System.Drawing.Point(0, 51);
            this._chU4BodyBewegungsunruhe.Name = "_chU4BodyBewegungsunruhe";
            this._chU4BodyBewegungsunruhe.Size = new System.Drawing.Size(115, 17);
            this._chU4BodyBewegungsunruhe.TabIndex = 3;
            this._chU4BodyBewegungsunruhe.Text = "Bewegungsunruhe";
            this._chU4BodyBewegungsunruhe.UseVisualStyleBackColor = true;
            // 
            // _chU4BodyBewegungsarmut
            // 
            this._chU4BodyBewegungsarmut.AutoSize = true;
            this._chU4BodyBewegungsarmut.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyBewegungsarmut", true));
            this._chU4BodyBewegungsarmut.Location = new System.Drawing.Point(0, 34);
            this._chU4BodyBewegungsarmut.Name = "_chU4BodyBewegungsarmut";
            this._chU4BodyBewegungsarmut.Size = new System.Drawing.Size(108, 17);
            this._chU4BodyBewegungsarmut.TabIndex = 2;
            this._chU4BodyBewegungsarmut.Text = "Bewegungsarmut";
            this._chU4BodyBewegungsarmut.UseVisualStyleBackColor = true;
            // 
            // _chU4BodyHypertonie
            // 
            this._chU4BodyHypertonie.AutoSize = true;
            this._chU4BodyHypertonie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyHypertonie", true));
            this._chU4BodyHypertonie.Location = new System.Drawing.Point(0, 17);
            this._chU4BodyHypertonie.Name = "_chU4BodyHypertonie";
            this._chU4BodyHypertonie.Size = new System.Drawing.Size(77, 17);
            this._chU4BodyHypertonie.TabIndex = 1;
            this._chU4BodyHypertonie.Text = "Hypertonie";
            this._chU4BodyHypertonie.UseVisualStyleBackColor = true;
            // 
            // _chU4BodyHypotonie
            // 
            this._chU4BodyHypotonie.AutoSize = true;
            this._chU4BodyHypotonie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U4BodyHypotonie", true));
            this._chU4BodyHypotonie.Location = new System.Drawing.Point(0, 0);
            this._chU4BodyHypotonie.Name = "_chU4BodyHypotonie";
            this._chU4BodyHypotonie.Size = new System.Drawing.Size(74, 17);
            this._chU4BodyHypotonie.TabIndex = 0;
            this._chU4BodyHypotonie.Text = "Hypotonie";
            this._chU4BodyHypotonie.UseVisualStyleBackColor = true;
            // 
            // BMotorikU4UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU4BodyKopfkontrolle);
            this.Controls.Add(this._chU4BodyKonstAsymmetrie);
            this.Controls.Add(this._chU4BodyBewegungsunruhe);
            this.Controls.Add(this._chU4BodyBewegungsarmut);
            this.Controls.Add(this._chU4BodyHypertonie);
            this.Controls.Add(this._chU4BodyHypotonie);
            this.Name = "BMotorikU4UC";
            this.Size = new System.Drawing.Size(210, 134);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox _chU4BodyKopfkontrolle;
        private System.Windows.Forms.CheckBox _chU4BodyKonstAsymmetrie;
        private System.Windows.Forms.CheckBox _chU4BodyBewegungsunruhe;
        private System.Windows.Forms.CheckBox _chU4BodyBewegungsarmut;
        private System.Windows.Forms.CheckBox _chU4BodyHypertonie;
        private System.Windows.Forms.CheckBox _chU4BodyHypotonie;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}
