using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Accounting.PracticeFee
{
    /// <summary>
    /// Presenter side of the practice fee edit control (<see cref="IPracticeFeeEditView"/>): it
    /// reacts to the control's fields, saves the fee and prints the receipt or the payment request.
    /// </summary>
    public interface IPracticeFeeEditPresenter
    {
        void Initialize();

        void OpenBankAccountDialog();

        bool SavePracticeFeeData(int zahlungsForm, object paidDate);

        void HandleCareProviderChanged(CareProviderSelectionChangedEventArgs e);

        void HandlePseudoZifferChanged(object selectedItem);

        void HandlePracticeFeeOpenChecked(bool practiceFeeIsOpen);

        void HandleVorsorgeSchutzImpfungChecked(bool hasVorsorgeSchutzImpfung);

        void HandleZahlungsFormChanged(int index);

        bool PrintPraxisGebuehrQuittung();

        void PrintZahlungsAufforderung();
    }
}
