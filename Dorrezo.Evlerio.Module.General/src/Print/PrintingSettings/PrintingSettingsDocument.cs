/*
 * Hosts three sub-views (printer profiles, form profiles and general print settings) in one
 * document whose id is always "Druckraender". InitSubViews creates the views and registers them
 * with the child window. OnClosing asks whether to save unsaved general settings and can cancel
 * the close. OnClosed then disposes whichever views exist and clears the service reference.
 * RefreshChildWindows depends on InitSubViews having run first.
 */
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.PrinterProfilesSettings;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.GeneralPrintSettings;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings
{
    public class PrintingSettingsDocument : Document
    {
        /// <summary>
        /// Null until InitSubViews runs. RefreshChildWindows dereferences it without a check.
        /// </summary>
        private PrinterProfilesView _PrinterprofilesSubView;
        private FormProfilesView _FormProfilesView;
        private GeneralPrintSettingsView _GeneralPrintSettingsView;

        /// <summary>
        /// DocumentId returns this constant, so every instance reports the same id.
        /// </summary>
        public const string DefaultDocumentKey = "Druckraender";

        private PrinterProfileService _PrinterProfileService;

        public override string Title
        {
            get { return SR.PrintingSettingsDocumentTitle; }
        }

        public override string LongTitle
        {
            get { return Title; }
        }

        public override string DocumentId
        {
            get { return DefaultDocumentKey; }
        }

        /// <summary>
        /// The service is only stored here. OnClosed sets the field back to null.
        /// </summary>
        public PrintingSettingsDocument(PrinterProfileService printerPrintService)
        {
            _PrinterProfileService = printerPrintService;
        }

        protected override void InitCommands()
        {
            base.InitCommands();
        }

        protected override void OnClosing(FormClosingEventArgs e)
        {
            // Only the general settings view is asked about unsaved changes. The printer and form
            // profile views never trigger a prompt.
            if (_GeneralPrintSettingsView != null && _GeneralPrintSettingsView.Changed)
            {
                // Yes calls the view's Save handler with a null sender and null args, then closing
                // continues. Cancel keeps the document open. No falls through, so closing
                // continues without saving.
                switch (MessageDialog.YesNoCancel(_GeneralPrintSettingsView, SR.GeneralPrintSettingsView_AskForSaving))
                {
                    case DialogResult.Yes:
                        _GeneralPrintSettingsView.Save(null, null);
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }

            // Returning here skips the base-class closing logic whenever Cancel is set, whether by
            // this dialog or earlier by the caller.
            if (e.Cancel)
            {
                return;
            }

            base.OnClosing(e);
        }

        protected override void OnClosed(FormClosedEventArgs e)
        {
            // Each view is null if InitSubViews never ran, hence a separate check per view.
            if (_PrinterprofilesSubView != null)
            {
                _PrinterprofilesSubView.Dispose();
            }

            if (_FormProfilesView != null)
            {
                _FormProfilesView.Dispose();
            }

            if (_GeneralPrintSettingsView != null)
            {
                _GeneralPrintSettingsView.Dispose();
            }

            _PrinterProfileService = null;

            base.OnClosed(e);
        }

        protected override void InitSubViews(IChildWindow childWindow)
        {
            base.InitSubViews(childWindow);
            // The sub-views are added in a fixed order: printer profiles, form profiles, then
            // general settings. Each call passes the same resource string as both its first and
            // third argument.
            _PrinterprofilesSubView = new PrinterProfilesView();
            childWindow.AddSubView(SR.PrinterProfileViewTitle, _PrinterprofilesSubView, SR.PrinterProfileViewTitle);

            _FormProfilesView = new FormProfilesView();
            childWindow.AddSubView(SR.FormProfileViewTitle, _FormProfilesView, SR.FormProfileViewTitle);

            _GeneralPrintSettingsView = new GeneralPrintSettingsView();
            childWindow.AddSubView(SR.GeneralPrintSettingsView, _GeneralPrintSettingsView, SR.GeneralPrintSettingsView);
        }

        public void RefreshChildWindows()
        {
            // The refresh happens only when the active sub-view implements IPrinterProfilesView.
            // Otherwise the method does nothing.
            if (base.ChildWindow.ActiveSubView is IPrinterProfilesView)
                _PrinterprofilesSubView.Refresh();
        }
    }
}
