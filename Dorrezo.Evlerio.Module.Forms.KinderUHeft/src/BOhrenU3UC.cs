/*
 * Holds one check box bound by CheckState through bindingSource1 to a U3BO hearing finding, with
 * no logic beyond designer setup and disposal.
 */
namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// Bound to U3BodyAkustBlinzelreflex. Ticked means the reflex is missing, as the label says.
    /// </summary>
    public class BOhrenU3UC : Mutterpass.UI.ErrorProviderControl
    {
        /// <summary>
        /// The two-line label makes it 30 high. A 3-pixel margin on each side gives the height of
        /// 36.
        /// </summary>
        private System.Windows.Forms.CheckBox _chU3BodyAkustBlinzelreflex;
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.BindingSource bindingSource1;

        /// <summary>
        /// Ctor
        /// </summary>
        public BOhrenU3UC()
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
        /// The \r\n in the label text forces the line break; without it the auto-sized box would
        /// shrink to one line and leave the fixed 36-pixel height partly empty.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._chU3BodyAkustBlinzelreflex = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU3BodyAkustBlinzelreflex
            // 
            this._chU3BodyAkustBlinzelreflex.AutoSize = true;
            this._chU3BodyAkustBlinzelreflex.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U3BodyAkustBlinzelreflex", true));
            this._chU3BodyAkustBlinzelreflex.Location = new System.Drawing.Point(3, 3);
            this._chU3BodyAkustBlinzelreflex.Name = "_chU3BodyAkustBlinzelreflex";
            this._chU3BodyAkustBlinzelreflex.Size = new System.Drawing.Size(134, 30);
            this._chU3BodyAkustBlinzelreflex.TabIndex = 0;
            this._chU3BodyAkustBlinzelreflex.Text = "akust. Blinzelreflex auf \r\nHändeklatschen fehlt";
            this._chU3BodyAkustBlinzelreflex.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U3BO);
            // 
            // BOhrenU3UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU3BodyAkustBlinzelreflex);
            this.Name = "BOhrenU3UC";
            this.Size = new System.Drawing.Size(210, 36);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
