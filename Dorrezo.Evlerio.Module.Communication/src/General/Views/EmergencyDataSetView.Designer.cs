using System.ComponentModel;

namespace Dorrezo.Evlerio.Module.Communication.General.Views
{
    [ToolboxItem(false)]
    public partial class EmergencyDataSetView
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmergencyDataSetView));
            this.SuspendLayout();
            // 
            // EmergencyDataSetView
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "EmergencyDataSetView";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
