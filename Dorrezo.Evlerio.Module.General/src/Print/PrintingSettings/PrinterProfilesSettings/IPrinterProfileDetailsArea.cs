/*
 * View contract for editing one printer profile. It exposes page and form margin inputs, standard
 * and deactivated check buttons, a name field, lists for printers, paper bins, printer type, page
 * size and orientation, and a test-page button. It moves data in with FillPrinterProfileArea and
 * out with GetPrinterProfile.
 */
using Dorrezo.Evlerio.Gui;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.PrinterProfilesSettings {
    public interface IPrinterProfileDetailsArea {
        IInfoProvider InfoProvider { get; }

		INumericElement MarginTop { get; }
		INumericElement MarginLeft { get; }
		INumericElement MarginFormularTop { get; }
		INumericElement MarginFormularLeft { get; }
		ICheckedButtonViewElement IsNoStandardPrinterProfile { get; }
		ICheckedButtonViewElement IsStandardPrinterProfile { get; }
		ICheckedButtonViewElement IsStandardPrinterFormularProfile { get; }
		ICheckedButtonViewElement IsDeactivated { get; }

		IViewElement PrinterProfileName { get; }
		/// <summary>
		/// String lists, so selections arrive as text values rather than typed objects.
		/// </summary>
		IListElement<string> Printers { get; }
		IListElement<string> PaperBins { get; }
		IListElement<string> PrinterType { get; }
		IListElement<string> PageSize { get; }
		IListElement<string> Orientation { get; }

		IButtonElement PrintTestPage { get; }

		void ShowError( string errorMessage );
        void EditFields( bool editFields );
		bool Enabled { get; set; }
    	bool Focus();

		/// <summary>
		/// Returns whether the fields pass the view's checks, so a caller can check it before
		/// GetPrinterProfile.
		/// </summary>
		bool ValidateView();
		void FillPrinterProfileArea(PrinterProfile profile);
		PrinterProfile GetPrinterProfile();
    }
}
