using System;
using System.Reflection;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.DocumentView;


namespace Dorrezo.Evlerio.Module.Accounting.CodingRules
{
    /// <summary>
    /// This document shows the coding rules
    /// </summary>
    public class CodingRulesDocument : Dorrezo.Evlerio.Client.DocumentView.Document
    {
        #region Fields

        private CodingRulesSubview _SubView;

        #endregion

        #region Constructor and Init

        /// <summary>
        /// Default Constructor
        /// </summary>
        public CodingRulesDocument()
        {
            // Add an event handler for the CostCenterChanged event
            IUserManagementService userManagementService = ServiceManager.GetService<IUserManagementService>();
            // This handler is removed again in OnClosed; without that, the service would keep the
            // document alive after it closes.
            userManagementService.CostCenterSelectionChanged += OnCostCenterSelectionChanged;

            AppRuntime.LayoutManager.ChildWindowActivated += OnChildWindowActivated;
        }

        /// <summary>
        /// Returns the title of the document
        /// </summary>
        public override string Title
        {
            get
            {
                return SR.CodingRuleTitle;
            }
        }

        /// <summary>
        /// Returns the long title of the document
        /// </summary>
        public override string LongTitle
        {
            get
            {
                return SR.CodingRuleTitle;
            }
        }

        /// <summary>
        /// Called, if any child window has been activated
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">ChildWindowNotifyEventArgs</param>
        private void OnChildWindowActivated(object sender, ChildWindowNotifyEventArgs e)
        {
            // The cancel command is shared with other windows, so it is rebound only when this
            // document becomes active.
            if (e.Document == this)
            {
                IUIService uiService = ServiceManager.GetService<IUIService>();
                // overrides the command handler of the cancel command
                uiService["Patient.RootData.Cancel"].CommandHandler = OnCommandClose;
                // The ribbon cancel button is linked to the command again on each activation,
                // because another window may have relinked it.
                uiService.GetButton("ribbon.cancel").LinkedCommand = uiService["Patient.RootData.Cancel"];
                uiService["Patient.RootData.Cancel"].Enabled = true;
            }
        }

        /// <summary>
        /// Init subviews
        /// </summary>
        /// <param name="childWindow">Parent child window</param>
        protected override void InitSubViews(IChildWindow childWindow)
        {
            base.InitSubViews(childWindow);

            _SubView = new CodingRulesSubview();
            childWindow.AddSubView(SR.CodingRuleTitle, _SubView, SR.CodingRuleTitle);
        }

        /// <summary>
        /// called, if the document has been closed
        /// </summary>
        /// <param name="e">event</param>
        protected override void OnClosed(FormClosedEventArgs e)
        {
            // disable the close button
            IUIService uiService = ServiceManager.GetService<IUIService>();
            // The shared cancel command is disabled on close, so the ribbon button does not keep
            // calling this document's handler.
            uiService["Patient.RootData.Cancel"].Enabled = false;

            // remove the event handler for the CostCenterChanged event
            IUserManagementService userManagementService = ServiceManager.GetService<IUserManagementService>();
            userManagementService.CostCenterSelectionChanged -= OnCostCenterSelectionChanged;

            // Both subscriptions are removed before the base close logic runs, so no late event
            // reaches a closed document.
            AppRuntime.LayoutManager.ChildWindowActivated -= OnChildWindowActivated;
            base.OnClosed(e);
        }

        /// <summary>
        /// Called, if the CostCenter has been changed
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event</param>
        private void OnCostCenterSelectionChanged(object sender, EventArgs e)
        {
            // A cost-centre change can fire before InitSubViews has created the subview; results
            // from the previous cost centre are discarded.
            if (_SubView != null)
                _SubView.ClearResults();
        }

        /// <summary>
        /// Close button clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCommandClose(object sender, CommandEventArgs e)
        {
            // Closes whichever child window is active, which is this document while it holds the
            // command binding.
            AppRuntime.LayoutManager.ActiveChildWindow.Close();
        }

        #endregion
    }
}
