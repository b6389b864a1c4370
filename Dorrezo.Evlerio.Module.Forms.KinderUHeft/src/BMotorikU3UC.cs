/*
 * Lists seven motor findings as check boxes in one column, each bound by CheckState through
 * bindingSource1 to a U3BO property; there is no logic beyond designer setup and disposal.
 */
namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// TabIndex runs 0 to 6 from Hypotonie at y 0 down to Kopfkontrolle fehlt at y 119, so keyboard
    /// order follows the column even though the boxes are added to Controls in a different order.
    /// </summary>
    public class BMotorikU3UC : Mutterpass.UI.ErrorProviderControl
    {
        private System.Windows.Forms.CheckBox _chU3BodyPeriphereLaehmung;
        private System.Windows.Forms.CheckBox _chU3BodyKonstAsymmetrie;
        private System.Windows.Forms.CheckBox _chU3BodyUebererregbarkeit;
        /// <summary>
        /// This box binds to U3BodyApathie, not to a name matching the field. A wrong binding name
        /// only shows up at run time.
        /// </summary>
        private System.Windows.Forms.CheckBox _chU3BodyApathieUBewegungsarmut;
        private System.Windows.Forms.CheckBox _chU3BodyHypertonie;
        private System.Windows.Forms.CheckBox _chU3BodyHypotonie;
        private System.Windows.Forms.CheckBox _chU3BodyKopfkontrolleFehlt;
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.BindingSource bindingSource1;

        /// <summary>
        /// Ctor
        /// </summary>
        public BMotorikU3UC()
        {
            InitializeComponent();
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Disposing components also releases bindingSource1, which was created with that
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Rows are 17 pixels apart except after the two-line asymmetry box (30 high), which moves
        /// the next row from 85 to 102. Height is 136 = 119 + 17.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._chU3BodyPeriphereLaehmung = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU3BodyKonstAsymmetrie = new System.Windows.Forms.CheckBox();
            this._chU3BodyUebererregbarkeit = new System.Windows.Forms.CheckBox();
            this._chU3BodyApathieUBewegungsarmut = new System.Windows.Forms.CheckBox();
            this._chU3BodyHypertonie = new System.Windows.Forms.CheckBox();
            this._chU3BodyHypotonie = new System.Windows.Forms.CheckBox();
            this._chU3BodyKopfkontrolleFehlt = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU3BodyPeriphereLaehmung
            // 
            this._chU3BodyPeriphereLaehmung.AutoSize = true;
            this._chU3BodyPeriphereLaehmung.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyPeriphereLaehmung", true));
            this._chU3BodyPeriphereLaehmung.Location = new System.Drawing.Point(0, 102);
            this._chU3BodyPeriphereLaehmung.Name = "_chU3BodyPeriphereLaehmung";
            this._chU3BodyPeriphereLaehmung.Size = new System.Drawing.Size(117, 17);
            this._chU3BodyPeriphereLaehmung.TabIndex = 5;
            this._chU3BodyPeriphereLaehmung.Text = "periphere Lähmung";
            this._chU3BodyPeriphereLaehmung.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U3BO);
            // 
            // _chU3BodyKonstAsymmetrie
            // 
            this._chU3BodyKonstAsymmetrie.AutoSize = true;
            this._chU3BodyKonstAsymmetrie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyKonstAsymmetrie", true));
            this._chU3BodyKonstAsymmetrie.Location = new System.Drawing.Point(0, 68);
            this._chU3BodyKonstAsymmetrie.Name = "_chU3BodyKonstAsymmetrie";
            this._chU3BodyKonstAsymmetrie.Size = new System.Drawing.Size(186, 30);
            this._chU3BodyKonstAsymmetrie.TabIndex = 4;
            this._chU3BodyKonstAsymmetrie.Text = "konstante Asymmetrie von Tonus,\r\nBewegung, Reflexen";
            this._chU3BodyKonstAsymmetrie.UseVisualStyleBackColor = true;
            // 
            // _chU3BodyUebererregbarkeit
            // 
            this._chU3BodyUebererregbarkeit.AutoSize = true;
            this._chU3BodyUebererregbarkeit.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyUebererregbarkeit", true));
            this._chU3BodyUebererregbarkeit.Location = new System.Drawing.Point(0, 51);
            this._chU3BodyUebererregbarkeit.Name = "_chU3BodyUebererregbarkeit";
            this._chU3BodyUebererregbarkeit.Size = new System.Drawing.Size(105, 17);
            this._chU3BodyUebererregbarkeit.TabIndex = 3;
            this._chU3BodyUebererregbarkeit.Text = "Übererregbarkeit";
            this._chU3BodyUebererregbarkeit.UseVisualStyleBackColor = true;
            // 
            // _chU3BodyApathieUBewegungsarmut
            // 
            this._chU3BodyApathieUBewegungsarmut.AutoSize = true;
            this._chU3BodyApathieUBewegungsarmut.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyApathie", true));
            this._chU3BodyApathieUBewegungsarmut.Location = new System.Drawing.Point(0, 34);
            this._chU3BodyApathieUBewegungsarmut.Name = "_chU3BodyApathieUBewegungsarmut";
            this._chU3BodyApathieUBewegungsarmut.Size = new System.Drawing.Size(62, 17);
            this._chU3BodyApathieUBewegungsarmut.TabIndex = 2;
            this._chU3BodyApathieUBewegungsarmut.Text = "Apathie";
            this._chU3BodyApathieUBewegungsarmut.UseVisualStyleBackColor = true;
            // 
            // _chU3BodyHypertonie
            // 
            this._chU3BodyHypertonie.AutoSize = true;
            this._chU3BodyHypertonie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyHypertonie", true));
            this._chU3BodyHypertonie.Location = new System.Drawing.Point(0, 17);
            this._chU3BodyHypertonie.Name = "_chU3BodyHypertonie";
            this._chU3BodyHypertonie.Size = new System.Drawing.Size(77, 17);
            this._chU3BodyHypertonie.TabIndex = 1;
            this._chU3BodyHypertonie.Text = "Hypertonie";
            this._chU3BodyHypertonie.UseVisualStyleBackColor = true;
            // 
            // _chU3BodyHypotonie
            // 
            this._chU3BodyHypotonie.AutoSize = true;
            this._chU3BodyHypotonie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyHypotonie", true));
            this._chU3BodyHypotonie.Location = new System.Drawing.Point(0, 0);
            this._chU3BodyHypotonie.Name = "_chU3BodyHypotonie";
            this._chU3BodyHypotonie.Size = new System.Drawing.Size(74, 17);
            this._chU3BodyHypotonie.TabIndex = 0;
            this._chU3BodyHypotonie.Text = "Hypotonie";
            this._chU3BodyHypotonie.UseVisualStyleBackColor = true;
            // 
            // _chU3BodyKopfkontrolleFehlt
            // 
            this._chU3BodyKopfkontrolleFehlt.AutoSize = true;
            this._chU3BodyKopfkontrolleFehlt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyKopfkontrolleFehlt", true));
            this._chU3BodyKopfkontrolleFehlt.Location = new System.Drawing.Point(0, 119);
            this._chU3BodyKopfkontrolleFehlt.Name = "_chU3BodyKopfkontrolleFehlt";
            this._chU3BodyKopfkontrolleFehlt.Size = new System.Drawing.Size(111, 17);
            this._chU3BodyKopfkontrolleFehlt.TabIndex = 6;
            this._chU3BodyKopfkontrolleFehlt.Text = "Kopfkontrolle fehlt";
            this._chU3BodyKopfkontrolleFehlt.UseVisualStyleBackColor = true;
            // 
            // BMotorikU3UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU3BodyKopfkontrolleFehlt);
            this.Controls.Add(this._chU3BodyPeriphereLaehmung);
            this.Controls.Add(this._chU3BodyKonstAsymmetrie);
            this.Controls.Add(this._chU3BodyUebererregbarkeit);
            this.Controls.Add(this._chU3BodyApathieUBewegungsarmut);
            this.Controls.Add(this._chU3BodyHypertonie);
            this.Controls.Add(this._chU3BodyHypotonie);
            this.Name = "BMotorikU3UC";
            this.Size = new System.Drawing.Size(210, 136);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
