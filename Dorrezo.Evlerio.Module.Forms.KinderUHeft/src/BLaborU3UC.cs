/*
 * Holds one check box whose CheckState is two-way bound to a U3BO property through bindingSource1;
 * besides designer setup and disposal there is no logic.
 */
namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// A single box bound to U3BodyHueftsonographieDurchgefuehrt.
    /// </summary>
    public class BLaborU3UC : Mutterpass.UI.ErrorProviderControl
    {
        private System.Windows.Forms.CheckBox _chU3BodyHueftsonographieDurchgefuehrt;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// DataSource is only the type U3BO, so a record has to be assigned before the box shows
        /// data.
        /// </summary>
        internal System.Windows.Forms.BindingSource bindingSource1;

        /// <summary>
        /// Ctor
        /// </summary>
        public BLaborU3UC()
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
        /// The box at (0,0) is 17 high inside a 20-high control, and its 167-pixel width fits the
        /// 210-pixel control width with 43 to spare.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._chU3BodyHueftsonographieDurchgefuehrt = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU3BodyHueftsonographieDurchgefuehrt
            // 
            this._chU3BodyHueftsonographieDurchgefuehrt.AutoSize = true;
            this._chU3BodyHueftsonographieDurchgefuehrt.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyHueftsonographieDurchgefuehrt", true));
            this._chU3BodyHueftsonographieDurchgefuehrt.Location = new System.Drawing.Point(0, 0);
            this._chU3BodyHueftsonographieDurchgefuehrt.Name = "_chU3BodyHueftsonographieDurchgefuehrt";
            this._chU3BodyHueftsonographieDurchgefuehrt.Size = new System.Drawing.Size(167, 17);
            this._chU3BodyHueftsonographieDurchgefuehrt.TabIndex = 1;
            this._chU3BodyHueftsonographieDurchgefuehrt.Text = "Hüftsonographie durchgeführt";
            this._chU3BodyHueftsonographieDurchgefuehrt.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U3BO);
            // 
            // BLaborU3UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU3BodyHueftsonographieDurchgefuehrt);
            this.Name = "BLaborU3UC";
            this.Size = new System.Drawing.Size(210, 20);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
