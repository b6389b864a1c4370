/*
 * Shows or hides the text detail panel as the selected search result changes. The panel becomes
 * visible only when the search window is a TextSearchWindow and the selected node's tag is
 * TextData rather than TextCategory. InitializeComponent places the panel inside the base details
 * panel, docked to fill and hidden at start.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Text.Search
{
    [ToolboxItem(false)]
    public class TextSearchResultDetailsControlCatalog : Win.SearchResultDetailsControl
    {
        private IContainer components;
        private Panel panelTextDetails;

        #region Constructors
        public TextSearchResultDetailsControlCatalog()
        {
            InitializeComponent();
        }
        #endregion

        #region Overrides

        protected internal override void OnSelectedSearchResultChanged(object sender, Win.SelectedSearchResultChangedEventArgs e)
        {
            // Base-Aufruf
            base.OnSelectedSearchResultChanged(sender, e);

            // einmal Parent prüfen, hier gibt es öfters Nullreferenz-Exceptions!!!
            if (!(base.SearchChildWindow.SearchWindow is TextSearchWindow))
            {
                // standardmässig etwas verstecken.
                panelTextDetails.Visible = false;
                return;
            }

            // TextCategory:
            // nicht bestätigt
            // TextData:
            // Textbausteine 
            TextData td = null;
            // A TextCategory tag is rejected first. A tag of any other type besides TextData also
            // leaves td null, so the panel is hidden.
            if (!(e.SelectedSearchResultNode.Tag is TextCategory) &&
                 e.SelectedSearchResultNode.Tag is TextData)
            {
                td = e.SelectedSearchResultNode.Tag as TextData;
            }

            if (td == null)
            {
                panelTextDetails.Visible = false;
                return;
            }

            // panelTextDetails
            panelTextDetails.Visible = true;
        }


        /// <summary>
        /// Only hides the panel. The base details control is not reset here.
        /// </summary>
        internal void ClearResults()
        {
            panelTextDetails.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The panel is added to the inherited panelSearchResultDetails, so it fills that area when
        /// shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTextDetails = new Panel();
            this.panelSearchResultDetails.SuspendLayout();
            ((ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // panelSearchResultDetails
            // 
            this.panelSearchResultDetails.Controls.Add(this.panelTextDetails);
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // panelTextDetails
            // 
            this.panelTextDetails.Dock = DockStyle.Fill;
            this.panelTextDetails.Location = new System.Drawing.Point(0, 0);
            this.panelTextDetails.Name = "panelTextDetails";
            this.panelTextDetails.Size = new System.Drawing.Size(469, 389);
            this.panelTextDetails.TabIndex = 0;
            this.panelTextDetails.Visible = false;
            // 
            // TextSearchResultDetailsControlCatalog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "TextSearchResultDetailsControlCatalog";
            this.panelSearchResultDetails.ResumeLayout(false);
            ((ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
