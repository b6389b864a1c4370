/*
 * Hooks an aid catalog search into the host application. InitializeModule adds a quick-access
 * search menu entry and then registers an AidService with the ServiceManager. The entry's command
 * starts disabled and follows the LayoutManager's child-window events: it is enabled when a window
 * is created and disabled when the last one closes. A click reads the ribbon's patient search text
 * box and passes its text, with the active sub view, to IAidService.ProcessAidSearch.
 */
using System;
using System.Diagnostics;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.Aids;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.Aid
{
    public class ModuleInitialization : IModule
    {
        /// <summary>
        /// Filled from ServiceManager the first time UIService is read, then cached. While the
        /// lookup returns null, each later read tries it again. The setter replaces the cached
        /// instance directly.
        /// </summary>
        private IUIService _UIService;
        public IUIService UIService
        {
            get
            {
                if (_UIService == null)
                {
                    _UIService = ServiceManager.GetService<IUIService>();
                }
                return _UIService;
            }
            set => _UIService = value;
        }

        private void InitializeQatButton()
        {
            UIPopupMenu qatSearchMenu = null;
            ApplicationCommand aidSearchFromQATCommand = null;

            if (UIService != null)
            {
                // The command is bound only when the search menu exists, so a missing menu leaves
                // neither a command nor a menu item.
                if ((qatSearchMenu = UIService.GetMenu("ribbon.search_menu.list", "ribbon.defaultgroup", false)) != null)
                {
                    if ((aidSearchFromQATCommand = UIService.BindCommand("Patient.SearchContextMenu.Aid", OpenAidSearchFromQAT)) != null)
                    {
                        // Stays disabled until LayoutManager_ChildWindowCreated turns it on.
                        aidSearchFromQATCommand.Enabled = false;
                    }
                }
            }

            if (qatSearchMenu != null && aidSearchFromQATCommand != null)
            {
                UIButton button = qatSearchMenu.AddItem(_AidSearchIdentifier, SR.QatSearch_Aid, aidSearchFromQATCommand);
                if (button != null)
                {
                    button.DefaultTooltip = SR.QatSearch_Aid + " (Strg+I)";
                    button.SmallImage = SR.aid_16;
                }
            }

            // These events are subscribed even when the menu or command setup failed. The handlers
            // then look the command up by id and skip it when the lookup yields null.
            AppRuntime.LayoutManager.ChildWindowCreated += LayoutManager_ChildWindowCreated;
            AppRuntime.LayoutManager.ChildWindowClosing += LayoutManager_ChildWindowClosing;
        }

        private void LayoutManager_ChildWindowClosing(object sender, ChildWindowClosingEventArgs e)
        {
            try
            {
                // Any count above one leaves the command enabled. For example, closing one of two
                // windows sees 2 and returns, while closing the only window sees 1 and disables
                // the command.
                if (AppRuntime.LayoutManager.ChildWindows.Count > 1)
                {
                    return;
                }

                if (UIService != null)
                {
                    ApplicationCommand aidSearchFromQATCommand;
                    if ((aidSearchFromQATCommand = UIService["Patient.SearchContextMenu.Aid"]) != null)
                    {
                        aidSearchFromQATCommand.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only written to the trace, so none escapes this handler.
                Trace.WriteLine(ex.Message);
            }
        }

        private void LayoutManager_ChildWindowCreated(object sender, ChildWindowNotifyEventArgs e)
        {
            try
            {
                if (UIService != null)
                {
                    ApplicationCommand aidSearchFromQATCommand;
                    if ((aidSearchFromQATCommand = UIService["Patient.SearchContextMenu.Aid"]) != null)
                    {
                        aidSearchFromQATCommand.Enabled = true;
                    }

                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        private void OpenAidSearchFromQAT(object sender, CommandEventArgs e)
        {
            // A search needs an active sub view as its target, so without one the click does
            // nothing.
            if (AppRuntime.LayoutManager == null ||
                AppRuntime.LayoutManager.ActiveChildWindow == null ||
                AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView == null)
                return;

            IAidService aidService = ServiceManager.GetService<IAidService>();

            if (aidService == null)
                return;

            IUIService uiService = ServiceManager.GetService<IUIService>();

            if (uiService == null)
                return;

            UITextBox textBox = uiService.GetTextBox("patient.search.textbox", "ribbon.defaultgroup");

            if (textBox == null)
                return;

            // Null box text is passed as an empty string, and the search is stamped with the
            // current local time.
            aidService.ProcessAidSearch(textBox.Text ?? string.Empty, AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView, false, DateTime.Now);
        }

        public void InitializeModule()
        {
            // OpenAidSearchFromQAT resolves IAidService when it is clicked, not here, so
            // registering the service after the command is bound is fine.
            InitializeQatButton();

            ServiceManager.AddService<IAidService>(new AidService());
        }

        /// <summary>
        /// Key of the item added to the ribbon search menu.
        /// </summary>
        private static readonly string _AidSearchIdentifier = "search_in_aid_catalog";
    }
}
