/*
 * Lists four skull findings as check boxes in one column, each bound by CheckState through
 * bindingSource1 to a U3BO property; there is no logic beyond designer setup and disposal.
 */
namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// Four boxes in 17-pixel rows, so the height is 68 = 4 × 17.
    /// </summary>
    public class BSchaedelU3UC : Mutterpass.UI.ErrorProviderControl
    {
        /// <summary>
        /// TabIndex 0 to 3 follows the y positions 0, 17, 34 and 51; Controls.Add runs in reverse,
        /// which does not change keyboard order. The fontanelle box, 191 wide, is the widest and
        /// leaves 19 pixels of the 210-pixel width.
        /// </summary>
        private System.Windows.Forms.CheckBox _chU3BodyMikrocephalie;
        private System.Windows.Forms.CheckBox _chU3BodyMakrocephalie;
        private System.Windows.Forms.CheckBox _chU3BodyAuffaelligeKopfform;
        private System.Windows.Forms.CheckBox _chU3BodyFontanelle;
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.BindingSource bindingSource1;

        /// <summary>
        /// Ctor
        /// </summary>
        public BSchaedelU3UC()
        {
            InitializeComponent();
        }

        #region Vom Komponenten-Designer generierter Code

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
        /// Name is set to BSchkelettsystemU3UC, not the class name. A lookup by Name must use that
        /// string.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._chU3BodyMikrocephalie = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU3BodyMakrocephalie = new System.Windows.Forms.CheckBox();
            this._chU3BodyAuffaelligeKopfform = new System.Windows.Forms.CheckBox();
            this._chU3BodyFontanelle = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU3BodyMikrocephalie
            // 
            this._chU3BodyMikrocephalie.AutoSize = true;
            this._chU3BodyMikrocephalie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyMikrocephalie", true));
            this._chU3BodyMikrocephalie.Location = new System.Drawing.Point(0, 0);
            this._chU3BodyMikrocephalie.Name = "_chU3BodyMikrocephalie";
            this._chU3BodyMikrocephalie.Size = new System.Drawing.Size(92, 17);
            this._chU3BodyMikrocephalie.TabIndex = 0;
            this._chU3BodyMikrocephalie.Text = "Mikrocephalie";
            this._chU3BodyMikrocephalie.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U3BO);
            // 
            // _chU3BodyMakrocephalie
            // 
            this._chU3BodyMakrocephalie.AutoSize = true;
            this._chU3BodyMakrocephalie.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyMakrocephalie", true));
            this._chU3BodyMakrocephalie.Location = new System.Drawing.Point(0, 17);
            this._chU3BodyMakrocephalie.Name = "_chU3BodyMakrocephalie";
            this._chU3BodyMakrocephalie.Size = new System.Drawing.Size(96, 17);
            this._chU3BodyMakrocephalie.TabIndex = 1;
            this._chU3BodyMakrocephalie.Text = "Makrocephalie";
            this._chU3BodyMakrocephalie.UseVisualStyleBackColor = true;
            // 
            // _chU3BodyAuffaelligeKopfform
            // 
            this._chU3BodyAuffaelligeKopfform.AutoSize = true;
            this._chU3BodyAuffaelligeKopfform.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyAuffaelligeKopfform", true));
            this._chU3BodyAuffaelligeKopfform.Location = new System.Drawing.Point(0, 34);
            this._chU3BodyAuffaelligeKopfform.Name = "_chU3BodyAuffaelligeKopfform";
            this._chU3BodyAuffaelligeKopfform.Size = new System.Drawing.Size(114, 17);
            this._chU3BodyAuffaelligeKopfform.TabIndex = 2;
            this._chU3BodyAuffaelligeKopfform.Text = "Auffällige Kopfform";
            this._chU3BodyAuffaelligeKopfform.UseVisualStyleBackColor = true;
            // 
            // _chU3BodyFontanelle
            // 
            this._chU3BodyFontanelle.AutoSize = true;
            this._chU3BodyFontanelle.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyFontanelle", true));
            this._chU3BodyFontanelle.Location = new System.Drawing.Point(0, 51);
            this._chU3BodyFontanelle.Name = "_chU3BodyFontanelle";
            this._chU3BodyFontanelle.Size = new System.Drawing.Size(191, 17);
            this._chU3BodyFontanelle.TabIndex = 3;
            this._chU3BodyFontanelle.Text = "Fontanelle geschl. oder vorgewölbt";
            this._chU3BodyFontanelle.UseVisualStyleBackColor = true;
            // 
            // BSchkelettsystemU3UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU3BodyFontanelle);
            this.Controls.Add(this._chU3BodyAuffaelligeKopfform);
            this.Controls.Add(this._chU3BodyMakrocephalie);
            this.Controls.Add(this._chU3BodyMikrocephalie);
            this.Name = "BSchkelettsystemU3UC";
            this.Size = new System.Drawing.Size(210, 68);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
