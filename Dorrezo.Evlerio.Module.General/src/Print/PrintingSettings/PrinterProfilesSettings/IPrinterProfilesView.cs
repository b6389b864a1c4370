/*
 * Declares what a printer profiles screen exposes: its profile table, a details area, the backing
 * Document, yes/no and yes/no/cancel prompts returning a WinForms DialogResult, and an error
 * message display.
 */
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.PrinterProfilesSettings
{
    public interface IPrinterProfilesView
    {
        IPrinterProfilesTable PrinterProfilesTable { get; }
        IPrinterProfileDetailsArea PrinterProfileDetailsArea { get; }
        Document Document { get; }
        DialogResult ShowYesNoMessage(string infoMessage);
        DialogResult ShowYesNoCancelMessage(string infoMessage);
        void ShowErrorMessage(string errorMessage);
    }
}
