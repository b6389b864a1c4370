/*
 * Presents one catalog search input in the search panel, forwards first-node selection to it and
 * lets the hosting text search window check splitter positions. Designer setup runs in the
 * constructor before the input is added under a fixed key, and SelectFirstNode fetches it again by
 * that key.
 */
using System.ComponentModel;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Text.Search
{
    [ToolboxItem(false)]
    public class TextSearchInputControlCatalog : Win.SearchInputControl
    {
        private IContainer components;

        #region Constructors
        /// <summary>
        /// Registers one input under the key "Catalog". SelectFirstNode looks it up by that same
        /// key, so the two must stay in step.
        /// </summary>
        public TextSearchInputControlCatalog()
        {
            InitializeComponent();

            AddSearchInput(
                "Catalog", 
                SR.TextSearchInputControlCatalog_Title,
                typeof(TextSearchCatalogInputControlCatalog));

        }
        #endregion

        /// <summary>
        /// Does nothing if the "Catalog" entry is not a TextSearchCatalogInputControlCatalog.
        /// </summary>
        internal void SelectFirstNode()
        {
            // An entry of a different type, or a null entry, makes the as cast return null.
            TextSearchCatalogInputControlCatalog dscic =
                     searchInputControlDictionary["Catalog"] as TextSearchCatalogInputControlCatalog;

            if (dscic == null)
            {
                return;
            }

            dscic.SelectFirstNode();
        }

        /// <summary>
        /// Splitter checks are handed to the TextSearchWindow. In any other search window nothing
        /// is adjusted.
        /// </summary>
        protected internal override void ValidateSplitterDistances(SearchCustomControl activatedControl)
        {
            // A null SearchWindow fails the is test as well, so nothing is forwarded.
            if (SearchChildWindow.SearchWindow is TextSearchWindow)
            {
                ((SearchChildWindow.SearchWindow as TextSearchWindow))
                    .ValidateSplitterDistances(activatedControl, SearchChildWindow);
            }
        }

        #region Overrides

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
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout bracket the property settings so layout
        /// is deferred until all are applied; ResumeLayout(false) does not force an immediate
        /// layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TextSearchInputControlCatalog));
            ((ISupportInitialize)(this.ultraTabControlSearchInput)).BeginInit();
            ((ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // TextSearchInputControlCatalog
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "TextSearchInputControlPatient";
            ((ISupportInitialize)(this.ultraTabControlSearchInput)).EndInit();
            ((ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
