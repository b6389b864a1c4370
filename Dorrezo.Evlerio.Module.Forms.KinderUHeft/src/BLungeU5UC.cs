/*
 * Shows two lung findings of a U5 record as check boxes. Each box's CheckState is bound through
 * bindingSource1 to a U5BO property. The control has no logic beyond construction and disposal,
 * and its boxes are independent of each other.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// user control for B -Body values of the U5 entity - Lunge.
    /// </summary>
    public class BLungeU5UC : Mutterpass.UI.ErrorProviderControl
    {
        /// <summary>
        /// constructor.
        /// </summary>
        public BLungeU5UC()
            : base()
        {
            InitializeComponent();
        }

        #region implementation
        #endregion

        #region eventhandler
        #endregion

        /// <summary>
        /// clean up used resources
        /// </summary>
        /// <param name="disposing">true: dispose managed resources</param>
        protected override void Dispose(bool disposing)
        {
            // bindingSource1 belongs to the components container, so this call disposes it along
            // with the container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._chU5BodyDyspnoezeichen = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._chU5BodyPathAuskultationsbefund = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU5BodyDyspnoezeichen
            // 
            this._chU5BodyDyspnoezeichen.AutoSize = true;
            this._chU5BodyDyspnoezeichen.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyDyspnoezeichen", true));
            this._chU5BodyDyspnoezeichen.Location = new System.Drawing.Point(0, 17);
            this._chU5BodyDyspnoezeichen.Name = "_chU5BodyDyspnoezeichen";
            this._chU5BodyDyspnoezeichen.Size = new System.Drawing.Size(105, 17);
            this._chU5BodyDyspnoezeichen.TabIndex = 1;
            this._chU5BodyDyspnoezeichen.Text = "Dyspnoezeichen";
            this._chU5BodyDyspnoezeichen.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(U5BO);
            // 
            // _chU5BodyPathAuskultationsbefund
            // 
            this._chU5BodyPathAuskultationsbefund.AutoSize = true;
            this._chU5BodyPathAuskultationsbefund.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U5BodyPathAuskultationsbefund", true));
            this._chU5BodyPathAuskultationsbefund.Location = new System.Drawing.Point(0, 0);
            this._chU5BodyPathAuskultationsbefund.Name = "_chU5BodyPathAuskultationsbefund";
            this._chU5BodyPathAuskultationsbefund.Size = new System.Drawing.Size(149, 17);
            this._chU5BodyPathAuskultationsbefund.TabIndex = 0;
            this._chU5BodyPathAuskultationsbefund.Text = "path. Auskultationsbefund";
            this._chU5BodyPathAuskultationsbefund.UseVisualStyleBackColor = true;
            // 
            // BLungeU5UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU5BodyDyspnoezeichen);
            this.Controls.Add(this._chU5BodyPathAuskultationsbefund);
            this.Name = "BLungeU5UC";
            this.Size = new System.Drawing.Size(210, 34);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox _chU5BodyDyspnoezeichen;
        private System.Windows.Forms.CheckBox _chU5BodyPathAuskultationsbefund;
        /// <summary>
        /// Declared internal, so code in this assembly can assign the U5BO instance whose
        /// properties the two boxes read and write.
        /// </summary>
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}
