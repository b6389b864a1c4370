using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.UltraWinToolbars;

namespace Dorrezo.Evlerio.Module.Patient.PD.Search
{
    /// <summary>
    /// Results detail control for PD catalog search.
    /// </summary>
    [ToolboxItem(false)]
    public class PDSearchResultDetailsControlCatalog : Dorrezo.Evlerio.Win.SearchResultDetailsControl
    {
        /// <summary>
        /// Default catalog details panel.
        /// </summary>
        private System.Windows.Forms.Panel panelFormularDetails;
        
        /// <summary>
        /// The container for design time.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        public PDSearchResultDetailsControlCatalog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Function to provide special events if a new search result node is selected.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">The arguments for the selected search result changed event.</param>
        protected internal override void OnSelectedSearchResultChanged(object sender, Dorrezo.Evlerio.Win.SelectedSearchResultChangedEventArgs e)
        {
            base.OnSelectedSearchResultChanged(sender, e);

            PDSearchWindow pssWindow = this.SearchChildWindow.SearchWindow as PDSearchWindow;
            if (pssWindow == null)
            {
                this.panelFormularDetails.Visible = false;
            }
            else
            {
                if (e.SelectedSearchResultNode.Tag is System.Windows.Forms.TextBox)
                {
                    this.panelFormularDetails.Visible = false;
                }
                else
                    this.panelFormularDetails.Visible = true;

            }
        }
               
        /// <summary>
        /// Clear result grid or results.
        /// </summary>
        internal void ClearResults()
        {
               this.panelFormularDetails.Visible = false;  
        }

        /// <summary>
        /// Clean up all resources.
        /// </summary>
        /// <param name="disposing">True dispose all controls and components.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.panelFormularDetails = new System.Windows.Forms.Panel();
            this.panelSearchResultDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // panelSearchResultDetails
            // 
            this.panelSearchResultDetails.Controls.Add(this.panelFormularDetails);
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // panelFormularDetails
            // 
            this.panelFormularDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFormularDetails.Location = new System.Drawing.Point(0, 0);
            this.panelFormularDetails.Name = "panelFormularDetails";
            this.panelFormularDetails.Size = new System.Drawing.Size(469, 389);
            this.panelFormularDetails.TabIndex = 0;
            this.panelFormularDetails.Visible = false;
            // 
            // PDSearchResultDetailsControlCatalog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PDSearchResultDetailsControlCatalog";
            this.panelSearchResultDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }

}
