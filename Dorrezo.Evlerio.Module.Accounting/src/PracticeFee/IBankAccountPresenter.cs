using System;
using Dorrezo.Common.DataContainer;

namespace Dorrezo.Evlerio.Module.Accounting.PracticeFee
{
    /// <summary>
    /// Presenter side of the bank account view; it checks the account fields and the direct-debit
    /// dates, prints the payment request and saves the account data for one patient.
    /// </summary>
    internal interface IBankAccountPresenter
    {
        /// <summary>
        /// This overload takes only the four account fields and has no direct-debit termination,
        /// revocation or signing data.
        /// </summary>
        ValidationResultSet CheckBankAccount(string bankName, string bankNumber, string accountHolder, string accountNumber);

        /// <summary>
        /// Validates the inserted and or changed account data.
        /// </summary>
        /// <param name="bankName"></param>
        /// <param name="bankNumber"></param>
        /// <param name="accountHolder"></param>
        /// <param name="accountNumber"></param>
        /// <param name="isTerminated">Termination available?</param>
        /// <param name="terminationDate"></param>
        /// <param name="isCanceled">Revocation available?</param>
        /// <param name="cancelationDate"></param>
        /// <param name="signedDate"></param>
        /// <param name="terminationDateIsValid">Is termination date valid? (Not set or valid and time is less than or equal before today.)</param>
        /// <param name="cancelationDateIsValid">Is cancelation date valid? (Not set or valid and time is less than or equal before today.)</param>
        /// <param name="signedDateIsValid">Is signing date valid? (Not set or valid andtime is less than or equal before today.)</param>
        /// <returns></returns>
        ValidationResultSet CheckBankAccount(string bankName, string bankNumber, string accountHolder, string accountNumber, bool isTerminated, object terminationDate,
            bool isCanceled, object cancelationDate, object signedDate, bool terminationDateIsValid, bool cancelationDateIsValid, bool signedDateIsValid);

        /// <summary>
        /// Prueft, ob der eingegebenen Text gueltig ist.
        /// </summary>
        /// <param name="accountNumber"></param>
        /// <returns></returns>
        bool CheckAccountNumber(string accountNumber);

        /// <summary>
        /// Prueft, ob der eingegebenen Text gueltig ist.
        /// </summary>
        /// <param name="bankName"></param>
        /// <returns></returns>
        bool CheckBankName(string bankName);

        /// <summary>
        /// Prueft, ob der eingegebenen Text gueltig ist.
        /// </summary>
        /// <param name="accountHolder"></param>
        /// <returns></returns>
        bool CheckAccountHolder(string accountHolder);

        /// <summary>
        /// Prueft, ob der eingegebenen Text gueltig ist.
        /// </summary>
        /// <param name="bankNumber"></param>
        /// <returns></returns>
        bool CheckBankNumber(string bankNumber);

        /// <summary>
        /// Checks the dates for validity.
        /// </summary>
        void CheckDates();

        /// <summary>
        /// Aktiviert RadioButton "Befristete Last-Schrift"
        /// </summary>
        /// <param name="enable"></param>
        /// <returns></returns>
        bool EnableBefristeteLastSchrift(bool enable);

        /// <summary>
        /// Aktiviert RadioButton "Widerruf"
        /// </summary>
        /// <param name="enable"></param>
        /// <returns></returns>
        bool EnableWiderrufenAm(bool enable);

        /// <summary>
        /// Sets up the view before any check, print or save call is made.
        /// </summary>
        void Initialize();
        
        /// <summary>
        /// Die Kontoinformationen drucken.
        /// Die Zahlungsaufforderung druckt nur, wenn man Last-Schrift druckt, diese aber nicht unterzeichnet ist.
        /// </summary>
        /// <param name="bankName"></param>
        /// <param name="bankNumber"></param>
        /// <param name="accountHolder"></param>
        /// <param name="accountNumber"></param>
        void PrintZahlungsAufforderung(string bankName, string bankNumber, string accountHolder, string accountNumber);

        /// <summary>
        /// Spechert alle Infos zum Bankkonto.
        /// </summary>
        /// <param name="patientID"></param>
        /// <param name="bankName"></param>
        /// <param name="bankNumber"></param>
        /// <param name="accountHolder"></param>
        /// <param name="accountNumber"></param>
        /// <param name="directDebitIsTerminated"></param>
        /// <param name="directDebitIsCanceled"></param>
        /// <param name="directDebitTerminationDate"></param>
        /// <param name="directDebitCancelationDate"></param>
        /// <param name="directDebitSignedDate"></param>
        void SaveBankAccountData(long patientID, string bankName, string bankNumber, string accountHolder, string accountNumber,
            bool directDebitIsTerminated, bool directDebitIsCanceled, object directDebitTerminationDate, object directDebitCancelationDate, object directDebitSignedDate);

        /// <summary>
        /// Prueft, ob der eingegebenen Text gueltig ist.
        /// </summary>
        /// <param name="keyChar"></param>
        /// <returns></returns>
        bool ValidateDigit(char keyChar);
    }

    /// <summary>
    /// This interface represents the view part of the MVP pattern for
    /// the practice fee billing bank account view.
    /// </summary>
    internal interface IBankAccountView
    {
        /// <summary>
        /// Maximale Anzeige zu "KontoInhaber"
        /// </summary>
        int KontoInhaberMaxLength { get; set; }

        /// <summary>
        /// Maximale Anzeige zu "BankLeitZahl"
        /// </summary>
        int BankLeitZahlMaxLength { get; set; }

        /// <summary>
        /// Maximale Anzeige zu "KreditInstitut"
        /// </summary>
        int KreditInstitutMaxLength { get; set; }

        /// <summary>
        /// Maximale Anzeige zu "KontoNummer"
        /// </summary>
        int KontoNummerMaxLength { get; set; }

        /// <summary>
        /// Text der Textbox für den Kreditinstitutsnamen
        /// </summary>
        string BankName { get; set; }

        /// <summary>
        /// Text der Textbox für die Bankleitzahl
        /// </summary>
        string BankNumber { get; set; }

        /// <summary>
        /// Textbox für den Kontoinhaber
        /// </summary>
        string AccountHolder { get; set; }

        /// <summary>
        /// Textbox für die Kontonummer
        /// </summary>
        string AccountNumber { get; set; }

        /// <summary>
        /// Text für eine Textzeile, die bei der Formularausgabe gedruckt werden soll.
        /// Die Zeile ist ausschließlich für den Patienten.
        /// </summary>
        string PrintInfo { get; set; }

        /// <summary>
        /// RadioButton "Kündigung" gewählt?
        /// </summary>
        bool DirectDebitIsTerminated { get; set; }

        /// <summary>
        /// RadioButton "Widerruf" gewählt?
        /// </summary>
        bool DirectDebitIsCanceled { get; set; }

        /// <summary>
        /// CheckBox "Unterzeichnet" gesetzt?
        /// </summary>
        bool DirectDebitIsSigned { set; }

        /// <summary>
        /// CheckBox "Gedruckt" gesetzt?
        /// </summary>
        bool DirectDebitIsPrinted { set; }

        /// <summary>
        /// Wert aus Datum Picker "Kündigen am"
        /// </summary>
        DateTime? DirectDebitTerminationDate { get; set; }

        /// <summary>
        /// Wert aus Datum Picker "Widerrufen am"
        /// </summary>
        DateTime? DirectDebitCancelationDate { get; set; }

        /// <summary>
        /// Wert aus Datum Picker "Unterzeichnet am"
        /// </summary>
        DateTime? DirectDebitSignedDate { get; set; }

        /// <summary>
        /// Displays a critical error message
        /// </summary>
        /// <param name="errorMessage"></param>
        void ShowErrorMessage(string errorMessage);

        /// <summary>
        /// Moves the focus to the "Unterzeichnet am" date picker, so a failed date check can point
        /// the user at that field.
        /// </summary>
        void DirectDebitSignedDateFocus();

        /// <summary>
        /// Setzt den Fokus auf ein Element
        /// </summary>
        void DirectDebitCancelationDateFocus();

        /// <summary>
        /// Setzt den Fokus auf ein Element
        /// </summary>
        void DirectDebitTerminationDateFocus();
    }
}
