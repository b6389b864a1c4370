using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Accounting.PrivateLiquidation
{
    public partial class PLErrorLogView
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
            // Only managed components are released, and only on an explicit dispose; the finalizer
            // path skips them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class drops its cached service references here and disposes its own
            // components.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PLErrorLogView));
            this.SuspendLayout();
            // 
            // PLErrorLogView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "PLErrorLogView";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
