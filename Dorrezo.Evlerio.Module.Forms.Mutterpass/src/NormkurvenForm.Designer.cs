using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class NormkurvenForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes resources used by the control.
        /// </summary>
        /// <param name="disposing">true if managed resources should be
        /// disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NormkurvenForm));
            this._pBNormkurve = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this._pBNormkurve)).BeginInit();
            this.SuspendLayout();
            // 
            // _pBNormkurve
            // 
            this._pBNormkurve.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this._pBNormkurve, "_pBNormkurve");
            this._pBNormkurve.Name = "_pBNormkurve";
            this._pBNormkurve.TabStop = false;
            // 
            // NormkurvenForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pBNormkurve);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NormkurvenForm";
            ((System.ComponentModel.ISupportInitialize)(this._pBNormkurve)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        internal PictureBox _pBNormkurve;
    }
}
