using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Client.Services;
namespace Dorrezo.Evlerio.Module.Accounting.PrivateLiquidation
{
    public partial class PLAccountingView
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
            // Detaches the handler added in the constructor; without this the user management
            // service keeps the view alive and still calls it after disposal. Runs on both dispose
            // paths.
            UmService.CostCenterSelectionChanged -= UmService_CostCenterSelectionChanged;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base dispose runs last so the handler and components are released before the view
            // itself.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PLAccountingView));
            this.SuspendLayout();
            // 
            // PLAccountingView
            // 

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "PLAccountingView";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
