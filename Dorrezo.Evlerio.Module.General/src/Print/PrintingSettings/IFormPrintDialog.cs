using Dorrezo.Evlerio.Gui;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings
{
	/// <summary>
	/// Print dialog view with margin and copy inputs plus their labels, a printer-profile list,
	/// orientation buttons, and print and cancel buttons. GetProfileSettingsResult returns the
	/// outcome of the dialog.
	/// </summary>
	public interface IFormPrintDialog : IView
	{
		INumericElement MarginLeft { get; }
		INumericElement MarginTop { get; }
		INumericElement Copies { get; }
		IViewElement LabelMarginTop { get; }
		IViewElement LabelMarginLeft { get; }
		IViewElement LabelCopies { get; }
		IListElement<PrinterProfile> PrinterProfiles { get; }
		ICheckedButtonViewElement Landscape { get; }
		ICheckedButtonViewElement Portrait { get; }
		IButtonElement Print { get; }
		IButtonElement Cancel { get; }

		/// <summary>
		/// Displays a message on the dialog rather than returning it.
		/// </summary>
		void ShowError(string errorMessage);
		ProfileSettingsResult GetProfileSettingsResult();
	}
}
