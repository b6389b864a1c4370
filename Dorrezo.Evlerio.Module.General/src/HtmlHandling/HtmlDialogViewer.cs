/*
 * A modal form that shows HTML bytes in a single web view. Show sets the caption, loads the
 * content, and then blocks in ShowDialog until the form closes. The layout comes from the form's
 * resources.
 */
namespace Dorrezo.Evlerio.Module.General.HtmlHandling
{
    using System;
    using System.Windows.Forms;
    using Dorrezo.Common;

    public class HtmlDialogViewer : Form
    {
        private Dorrezo.Evlerio.Win.ModernWebView mwvDetails;
        
        public HtmlDialogViewer()
        {
            InitializeComponent();
        }

        public void Show(byte[] htmlContent, string caption)
        {
            // Null content is rejected before the caption or view are touched.
            Guard.ArgumentNotNull(htmlContent, "htmlContent");

            this.Text = caption;

            this.mwvDetails.NavigateToHTML(htmlContent);
            this.ShowDialog();
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HtmlDialogViewer));
            this.mwvDetails = new Dorrezo.Evlerio.Win.ModernWebView();
            this.SuspendLayout();
            // 
            // mwvDetails
            // 
            resources.ApplyResources(this.mwvDetails, "mwvDetails");
            this.mwvDetails.Name = "mwvDetails";
            // 
            // HtmlDialogViewer
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.mwvDetails);
            this.Name = "HtmlDialogViewer";
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
