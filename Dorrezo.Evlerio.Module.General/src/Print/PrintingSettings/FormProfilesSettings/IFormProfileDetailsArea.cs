/*
 * View contract for editing one form profile. It exposes margin and copy-count inputs, option
 * check buttons, a printer-profile list and a test-print button. It moves data in with
 * FillFormProfileArea and out with GetFormProfile, and also shows errors and switches edit mode.
 */
using Dorrezo.Evlerio.Gui;
using Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;

namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.FormProfilesSettings {
    public interface IFormProfileDetailsArea {
        IInfoProvider InfoProvider { get; }

		INumericElement MarginTop { get; }
		INumericElement MarginLeft { get; }
		INumericElement Copies { get; }

		ICheckedButtonViewElement IsStandardFormProfile { get; }
		ICheckedButtonViewElement IsLandscape { get; }
		ICheckedButtonViewElement IsPortrait { get; }
		ICheckedButtonViewElement IsPrintStamp { get; }
		ICheckedButtonViewElement IsPrintBackground { get; }
		ICheckedButtonViewElement IsWithoutPracticeDocument { get; }
		ICheckedButtonViewElement IsBlankoFormular { get; }

		IListElement<PrinterProfile> PrinterProfiles { get; }

		IButtonElement PrintTestPage { get; }

        void ShowError(string errorMessage);
        /// <summary>
        /// The flag switches the fields between editable and read-only. InEditMode reports the
        /// current state.
        /// </summary>
        void EditFields(bool editFields);
        void ClearFields();
		bool InEditMode { get; }

        void FillFormProfileArea(FormProfile profile);
		FormProfile GetFormProfile();

		/// <summary>
		/// Returns whether the current field values pass the view's checks, so a caller can check
		/// it before reading GetFormProfile.
		/// </summary>
		bool ValidateView();
    	bool Focus();
    }
}
