using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;

using Dorrezo.Evlerio.Services.FormRuntime.UI.Core;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Core.RibbonExtensions;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core.ChildWindow
{
    /// <summary>
    /// Base form for display in a child window
    /// </summary>
    [ToolboxItem(false)]
    public class ChildWindowForm : Dorrezo.Evlerio.Services.FormRuntime.UI.Core.SubView.SubViewForm
    {
        /// <summary>
        /// Only disposed when non-null, since it is never assigned here.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Creates the Child Window Form
        /// </summary>
        public ChildWindowForm(FixedViewFormPresenter presenter) : base(presenter)
        {
        }

        #region Overrides

        /// <summary>
        /// Disables default dynamic forms close. Child Windows cannot be manually closed.
        /// </summary>
        /// <param name="e"></param>
        protected sealed override void OnClosing(FormClosingEventArgs e)
        {
            // Hooks into close event and prevents child windows from closing when prompted.
            // All close commands go through the ChildWindowLayoutManager which handles closing programmatically as necessary.
        }

        /// <summary>
        /// Disables default dynamic form close events.  Child windows cannot be closed.
        /// </summary>
        /// <param name="e"></param>
        protected sealed override void OnClosed(FormClosedEventArgs e)
        {
            // Hooks into close event and prevents child windows from closing when prompted.
            // All close commands go through the ChildWindowLayoutManager which handles closing programmatically as necessary.
        }

        /// <summary>
        /// Releases the components container before the base class disposes the form, and only on
        /// explicit disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // On finalizer-driven disposal (disposing false) managed components must not be
            // touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
