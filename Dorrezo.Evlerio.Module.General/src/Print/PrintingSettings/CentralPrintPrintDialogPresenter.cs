using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings
{
    /// <summary>
    /// Fills the central print's printer choice with the valid printer profiles and the form
    /// profiles of the batch, and shows it.
    /// </summary>
    public class CentralPrintPrintDialogPresenter
    {
        private readonly ICentralPrintPrintDialog _View;

        public CentralPrintPrintDialogPresenter(ICentralPrintPrintDialog view, IPrintingSettingsService service, FormProfile[] formProfiles)
        {
            Dorrezo.Common.Guard.ArgumentNotNull(view, "view");
            _View = view;
            _View.PrinterProfiles = service.GetValidePrinterProfiles().ToArray();
            _View.SelectedFormProfiles = formProfiles;
        }

        public DialogResult ShowDialog()
        {
            return _View.ShowDialog();
        }
    }
}
