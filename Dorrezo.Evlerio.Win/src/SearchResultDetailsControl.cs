/*
 * Base for panels that show details of a selected search result. Derived classes override Clear
 * and OnSelectedSearchResultChanged, both empty here. The default OnSearchInputSwitched clears the
 * details whenever the input switches. ProcessInputIndepedentSearch lets a panel request a new
 * search through InputIndependentSearchRequested without going through an input control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinTabControl;

namespace Dorrezo.Evlerio.Win
{
    public class SearchResultDetailsControl : SearchCustomControl
    {
        /// <summary>
        /// Kept for derived classes; this class never sets it.
        /// </summary>
        protected object searchResult;
        protected internal SearchChildWindow ParentSearchChildWindow;

        // Events
        internal event EventHandler<InputIndependentSearchRequestedEventArgs> InputIndependentSearchRequested;

        // Internal Properties
        internal override SearchCustomControl ParentSearchControl
        {
            get
            {
                try
                {
                    // Walks six levels up. A missing Parent throws, and the exception is caught
                    // and traced, giving null.
                    return Parent.Parent.Parent.Parent.Parent.Parent as SearchCustomControl;
                }
                catch (Exception expt)
                {
                    System.Diagnostics.Trace.WriteLine(expt.Message);
                }
                return null;
            }
        }

        #region Component Designer generated code
        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Panel panelSearchResultDetails;
        #endregion



        // Public Methods/Functions/Properties

        public SearchChildWindow SearchChildWindow
        {
            get { return this.ParentSearchChildWindow; }
        }

        public SearchResultDetailsControl()
            : base()
        {
            InitializeComponent();
        }

        // Internal Methods/Functions/Properties
        internal protected virtual void OnSelectedSearchResultChanged(object sender, SelectedSearchResultChangedEventArgs e)
        { }

        /// <summary>
        /// Does nothing when no handler is attached. Otherwise it raises the event synchronously
        /// with the process key, the search base and the clearInput flag.
        /// </summary>
        protected void ProcessInputIndepedentSearch(string searchProcessKey, object searchBase, bool clearInput)
        {
            if (this.InputIndependentSearchRequested == null)
            { return; }
            this.InputIndependentSearchRequested(this, new InputIndependentSearchRequestedEventArgs(searchProcessKey, searchBase, clearInput));
        }

        // Protected Methods/Functions/Properties
        // Should be overrided
        protected internal virtual void Clear()
        { }

        /// <summary>
        /// Ignores the event data: every switch clears the details through the virtual Clear.
        /// </summary>
        protected internal virtual void OnSearchInputSwitched(object sender, SearchInputSwitchedEventArgs e)
        {
            this.Clear();
        }

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchResultDetailsControl));
            this.panelSearchResultDetails = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // panelSearchResultDetails
            // 
            resources.ApplyResources(this.panelSearchResultDetails, "panelSearchResultDetails");
            this.panelSearchResultDetails.Name = "panelSearchResultDetails";
            // 
            // SearchResultDetailsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelSearchResultDetails);
            this.Name = "SearchResultDetailsControl";
            this.Controls.SetChildIndex(this.panelSearchResultDetails, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
