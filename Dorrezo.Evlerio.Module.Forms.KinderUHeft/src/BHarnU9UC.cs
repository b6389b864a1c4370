/*
 * Shows one check box whose CheckState is bound through bindingSource1 to the
 * U9BodyAufaelligerHarnbefund property of U9BO, in a control exactly as high as the 17-pixel box.
 */
namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public class BHarnU9UC : Mutterpass.UI.ErrorProviderControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public BHarnU9UC()
        {
            // InitializeComponent creates the box and its binding, so both fields are null until
            // it has run.
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases components, which holds bindingSource1; base.Dispose
            // then disposes the check box and the control itself.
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
            this._chU9BodyAufaelligerHarnbefund = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // _chU9BodyAufaelligerHarnbefund
            // 
            this._chU9BodyAufaelligerHarnbefund.AutoSize = true;
            this._chU9BodyAufaelligerHarnbefund.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.bindingSource1, "U9BodyAufaelligerHarnbefund", true));
            this._chU9BodyAufaelligerHarnbefund.Location = new System.Drawing.Point(0, 0);
            this._chU9BodyAufaelligerHarnbefund.Name = "_chU9BodyAufaelligerHarnbefund";
            this._chU9BodyAufaelligerHarnbefund.Size = new System.Drawing.Size(130, 17);
            this._chU9BodyAufaelligerHarnbefund.TabIndex = 0;
            this._chU9BodyAufaelligerHarnbefund.Text = "auffälliger Harnbefund";
            this._chU9BodyAufaelligerHarnbefund.UseVisualStyleBackColor = true;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.U9BO);
            // 
            // BHarnU9UC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._chU9BodyAufaelligerHarnbefund);
            this.Name = "BHarnU9UC";
            this.Size = new System.Drawing.Size(210, 17);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox _chU9BodyAufaelligerHarnbefund;
        internal System.Windows.Forms.BindingSource bindingSource1;
    }
}
