/*
 * Holds two check boxes bound by CheckState through bindingSource1 to U3BO lung findings, with no
 * logic beyond designer setup and disposal.
 */
namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// Two boxes in 17-pixel rows, so the height of 34 fits exactly two.
    /// </summary>
    public class BLungeU3UC : Mutterpass.UI.ErrorProviderControl
    {
        private System.Windows.Forms.CheckBox _chU3BodyDyspnoezeichen;
        private System.Windows.Forms.CheckBox _chU3BodyPathAuskultationsbefund;
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.BindingSource bindingSource1;


        /// <summary>
        /// Ctor
        /// </summary>
        public BLungeU3UC()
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
                    // bindingSource1 was created with this container, so this also disposes it.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The auscultation box is created and added second but sits at y 0 with TabIndex 0, so tab
        /// order still runs top to bottom. Margin 0 lets a parent layout that honours margins stack
        /// this control without gaps.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._chU3BodyDyspnoezeichen = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU3BodyPathAuskultationsbefund = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU3BodyDyspnoezeichen
            // 
            this._chU3BodyDyspnoezeichen.AutoSize = true;
            this._chU3BodyDyspnoezeichen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyDyspnoezeichen", true));
            this._chU3BodyDyspnoezeichen.Location = new System.Drawing.Point(0, 17);
            this._chU3BodyDyspnoezeichen.Name = "_chU3BodyDyspnoezeichen";
            this._chU3BodyDyspnoezeichen.Size = new System.Drawing.Size(105, 17);
            this._chU3BodyDyspnoezeichen.TabIndex = 1;
            this._chU3BodyDyspnoezeichen.Text = "Dyspnoezeichen";
            this._chU3BodyDyspnoezeichen.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U3BO);
            // 
            // _chU3BodyPathAuskultationsbefund
            // 
            this._chU3BodyPathAuskultationsbefund.AutoSize = true;
            this._chU3BodyPathAuskultationsbefund.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyPathAuskultationsbefund", true));
            this._chU3BodyPathAuskultationsbefund.Location = new System.Drawing.Point(0, 0);
            this._chU3BodyPathAuskultationsbefund.Name = "_chU3BodyPathAuskultationsbefund";
            this._chU3BodyPathAuskultationsbefund.Size = new System.Drawing.Size(149, 17);
            this._chU3BodyPathAuskultationsbefund.TabIndex = 0;
            this._chU3BodyPathAuskultationsbefund.Text = "path. Auskultationsbefund";
            this._chU3BodyPathAuskultationsbefund.UseVisualStyleBackColor = true;
            // 
            // BLungeU3UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU3BodyDyspnoezeichen);
            this.Controls.Add(this._chU3BodyPathAuskultationsbefund);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "BLungeU3UC";
            this.Size = new System.Drawing.Size(210, 34);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
