/*
 * Holds one check box bound by CheckState through bindingSource1 to a U3BO mouth finding, with no
 * logic beyond designer setup and disposal.
 */
namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// A single box bound to U3BodyGrosseZunge. The height of 17 holds its one row.
    /// </summary>
    public class BMundU3UC : Mutterpass.UI.ErrorProviderControl
    {
        private System.Windows.Forms.CheckBox _chU3BodyGrosseZunge;
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.BindingSource bindingSource1;

        /// <summary>
        /// Ctor
        /// </summary>
        public BMundU3UC()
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
                    // This also disposes bindingSource1, which was created with this container.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoSize sizes the box from its text and font, and AutoScaleMode Font rescales the
        /// control when its font differs from the 6×13 base in AutoScaleDimensions.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._chU3BodyGrosseZunge = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU3BodyGrosseZunge
            // 
            this._chU3BodyGrosseZunge.AutoSize = true;
            this._chU3BodyGrosseZunge.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyGrosseZunge", true));
            this._chU3BodyGrosseZunge.Location = new System.Drawing.Point(0, 0);
            this._chU3BodyGrosseZunge.Name = "_chU3BodyGrosseZunge";
            this._chU3BodyGrosseZunge.Size = new System.Drawing.Size(87, 17);
            this._chU3BodyGrosseZunge.TabIndex = 0;
            this._chU3BodyGrosseZunge.Text = "große Zunge";
            this._chU3BodyGrosseZunge.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U3BO);
            // 
            // BMundU3UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU3BodyGrosseZunge);
            this.Name = "BMundU3UC";
            this.Size = new System.Drawing.Size(210, 17);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
