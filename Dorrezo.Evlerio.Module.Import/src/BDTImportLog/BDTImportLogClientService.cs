/*
 * Gives the client side access to the BDT import log. It resolves IBDTImportLogService once in the
 * constructor and forwards reads and state updates to it. RegisterOpenLogButtonIfNecessary adds a
 * ribbon button only when open log entries exist and the license grants extended communication.
 * That button's command runs ShowBDTImportLog, which brings an already open BDTImportLogDocument
 * window to the front or creates a new one.
 */
using Dorrezo.Evlerio.Beo.BDT;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.BDTImportLog;
using Dorrezo.Evlerio.Services.Import.Contract;
using System;

namespace Dorrezo.Evlerio.Module.Import.BDTImportLog
{
    public class BDTImportLogClientService : IBDTImportLogClientService
    {
        /// <summary>
        /// Set once in the constructor; every public method of this class calls through it.
        /// </summary>
        private IBDTImportLogService importLogService;

        public BDTImportLogClientService ()
        {
            this.importLogService = Dorrezo.Common.Services.ServiceManager.GetService<IBDTImportLogService>();
        }

        public BDTImportLogEntry[] GetImportLog (bool ShowOnlyOpenLogEntries)
        {
            return importLogService.GetImportLog(ShowOnlyOpenLogEntries);
        }

        public void RegisterOpenLogButtonIfNecessary ()
        {
            // GetImportLog(true) asks for open entries only. An empty array, or a license without
            // the EXTENDED_COMMUNICATION function, leaves the ribbon untouched.
            if (this.importLogService.GetImportLog(true).Length != 0 && Dorrezo.Evlerio.Client.AppRuntime.FeatureProvider.hasFunction(Dorrezo.Common.AppClientLicenseFunction.EXTENDED_COMMUNICATION))
            {
                IUIService uiService = ServiceManager.GetService<IUIService>();
                this.RegisterBDTLogInPraxisTab(uiService);
            }
        }

        private void RegisterBDTLogInPraxisTab (IUIService uiService)
        {
            // The group lookup runs before the button lookup that names the same group; its return
            // value is not used.
            uiService.GetGroup("ribbon.information", "ribbon.main");
            Dorrezo.Evlerio.Client.UI.UIButton uiButton = uiService.GetButton("ribbon.button.InformationBDTImportLog", "ribbon.information", true);
            uiButton.Text = SR.RibbonBDTImportLog;
            uiButton.DefaultTooltip = SR.RibbonBDTImportLogTooltip;
            uiButton.SmallImage = SR.BDTImportLog;
            uiButton.LinkedCommand = uiService["cmd.information.BDTImportLog"];
            // Clicking the button invokes ShowBDTImportLog through this handler.
            uiButton.LinkedCommand.CommandHandler = new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(this.ShowBDTImportLog);
        }

        private void ShowBDTImportLog (object sender, EventArgs e)
        {
            BDTImportLogDocument document = null;
            // Scans the open child windows so that a second click focuses the existing log instead
            // of opening a duplicate.
            foreach (Dorrezo.Evlerio.Client.Layouts.IChildWindow childWindow in Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.ChildWindows)
            {
                if (childWindow.Document is BDTImportLogDocument)
                {
                    document = (childWindow.Document as BDTImportLogDocument);
                    break;
                }
            }
            if (document != null)
            {
                document.ChildWindow.BringToFront();
                return;
            }
            document = new BDTImportLogDocument();
            // DocumentKey returns the same string that the document returns as DocumentId.
            Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.CreateChildWindow(document, BDTImportLogDocument.DocumentKey);
        }

        public void UpdateLogEntryState (long LogId, bool Status)
        {
            this.importLogService.UpdateLogEntryState(LogId, Status);
        }
    }
}
