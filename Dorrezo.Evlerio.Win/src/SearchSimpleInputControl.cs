/*
 * A text box with a start button that turns typed text into a search request. Pressing Return,
 * clicking the button and calling ProcessSimpleSearch all end in ExecuteSimpleSearch. That method
 * raises SearchTermChanged with the text and SearchTag, then refocuses the box and selects its
 * text. The hosting SearchInputControl attaches handlers to that event and clears the box on tab
 * switches.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Dorrezo.Evlerio.Win
{
    public class SearchSimpleInputControl : SearchCustomControl
    {
        // Private Member
        private object _SearchTag;

        // Internal Member
        protected internal SearchInputControl ParentSearchInputControl;

        // Events
        internal event EventHandler<SearchTermChangedEventArgs> SearchTermChanged;

        // Internal Properties
        internal override SearchCustomControl ParentSearchControl
        {
            get
            {
                try
                {
                    // Walks three levels up. If any step is missing, the exception is traced and
                    // null is returned.
                    return Parent.Parent.Parent as SearchCustomControl;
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
        protected System.Windows.Forms.TextBox textBoxSimpleSearchInput;
        protected System.Windows.Forms.Button buttonStartSimpleSearch;
        #endregion

        public object SearchTag
        {
            get { return this._SearchTag; }
            set { this._SearchTag = value; }
        }

        public SearchInputControl SearchInputControl
        {
            get { return this.ParentSearchInputControl; }
        }

        public SearchSimpleInputControl()
            : base()
        {
            InitializeComponent();
            this.textBoxSimpleSearchInput.GotFocus += new EventHandler(TextBoxSimpleSearchInput_GotFocus);
        }

        // Internal Functions
        protected virtual void ButtonStartSimpleSearch_Click(object sender, EventArgs e)
        {
            this.ExecuteSimpleSearch();
        }

        protected internal void ExecuteSimpleSearch()
        {
            // With no subscriber nothing happens, not even the refocus.
            if (this.SearchTermChanged != null)
            {
                this.SearchTermChanged(this, new SearchTermChangedEventArgs(this.textBoxSimpleSearchInput.Text, this._SearchTag));
                this.textBoxSimpleSearchInput.Focus();
                this.textBoxSimpleSearchInput.SelectAll();
            }
        }

        private void TextBoxSimpleSearchInput_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Return starts a search; a null argument is ignored.
            if (e == null || e.KeyCode != Keys.Return) { return; }
            this.ButtonStartSimpleSearch_Click(
                this.buttonStartSimpleSearch, EventArgs.Empty);
        }

        /// <summary>
        /// Puts the object's invariant-culture string into the box and simulates Return, so the
        /// search takes the same path as typing. A null object gives empty text.
        /// </summary>
        protected internal virtual void ProcessSimpleSearch(object searchObject)
        {
            this.textBoxSimpleSearchInput.Text = Convert.ToString(searchObject, System.Globalization.CultureInfo.InvariantCulture);
            this.TextBoxSimpleSearchInput_KeyDown(this.textBoxSimpleSearchInput,
                new KeyEventArgs(Keys.Return));
        }
        /// <summary>
        /// Re-runs the search with whatever text is currently in the box.
        /// </summary>
        protected internal virtual void ProcessSimpleSearch()
        {
            this.TextBoxSimpleSearchInput_KeyDown(this.textBoxSimpleSearchInput,
                new KeyEventArgs(Keys.Return));
        }

        private void TextBoxSimpleSearchInput_Enter(object sender, EventArgs e)
        {
        }

        private void TextBoxSimpleSearchInput_Click(object sender, EventArgs e)
        {
        }

        private void TextBoxSimpleSearchInput_GotFocus(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Clears the input of the simple search
        /// </summary>
        internal void ClearSearchInput(bool suspendTermChangedEvent)
        {
            // The text is cleared in every case. The event carries a null term and is skipped when
            // suspended.
            this.textBoxSimpleSearchInput.Text = string.Empty;
            if (this.SearchTermChanged != null && !suspendTermChangedEvent) 
            { this.SearchTermChanged(this, new SearchTermChangedEventArgs(null)); }
        }

        public string GetSearchInput()
        {
            return this.textBoxSimpleSearchInput.Text;
        }

        /// <summary>
        /// Marshals to the UI thread when called from another thread. It then focuses the text box
        /// only if the box can take focus, and returns whether focus was set.
        /// </summary>
        public override bool TryFocus()
        {
            // Checks the InvokeRequired Property of the calling control
            if (this.InvokeRequired == true)
                //if yes, recursively invoke this function using delegate stated in SearchCustomControl
                return (bool)this.Invoke(new SearchCustomControl.TryFocusDelegate(TryFocus));
            else
            {
                TextBox instance = this.textBoxSimpleSearchInput;
                if (instance == null || !instance.CanFocus) { return false; }
                return instance.Focus();
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchSimpleInputControl));
            this.buttonStartSimpleSearch = new System.Windows.Forms.Button();
            this.textBoxSimpleSearchInput = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // buttonStartSimpleSearch
            // 
            resources.ApplyResources(this.buttonStartSimpleSearch, "buttonStartSimpleSearch");
            this.buttonStartSimpleSearch.Name = "buttonStartSimpleSearch";
            this.buttonStartSimpleSearch.UseVisualStyleBackColor = true;
            this.buttonStartSimpleSearch.Click += new System.EventHandler(this.ButtonStartSimpleSearch_Click);
            // 
            // textBoxSimpleSearchInput
            // 
            resources.ApplyResources(this.textBoxSimpleSearchInput, "textBoxSimpleSearchInput");
            this.textBoxSimpleSearchInput.Name = "textBoxSimpleSearchInput";
            this.textBoxSimpleSearchInput.Click += new System.EventHandler(this.TextBoxSimpleSearchInput_Click);
            this.textBoxSimpleSearchInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxSimpleSearchInput_KeyDown);
            this.textBoxSimpleSearchInput.Enter += new System.EventHandler(this.TextBoxSimpleSearchInput_Enter);
            // 
            // SearchSimpleInputControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonStartSimpleSearch);
            this.Controls.Add(this.textBoxSimpleSearchInput);
            this.Name = "SearchSimpleInputControl";
            this.Controls.SetChildIndex(this.textBoxSimpleSearchInput, 0);
            this.Controls.SetChildIndex(this.buttonStartSimpleSearch, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
