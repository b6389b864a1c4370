/*
 * Backs a bank-account and direct-debit form for one patient by checking input, loading and saving
 * the record through the practice-fee service, and printing an authorization form. Initialize
 * fills the view from the stored record and sets the field length limits. The Check methods return
 * messages or flags and do not change the view. PrintZahlungsAufforderung and Initialize both
 * record whether and when the form was printed. SaveBankAccountData writes that print date back,
 * so a print made earlier in the same dialog session is kept.
 */
using System;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Client;
using Dorrezo.Fxr.Elements;
namespace Dorrezo.Evlerio.Module.Accounting.PracticeFee
{
    internal class BankAccountPresenter : IBankAccountPresenter
    {
        #region private fields
        
        /// <summary>
        /// The view that Initialize, CheckDates, the Set methods and printing read from and write
        /// to.
        /// </summary>
        private IBankAccountView _View;
        private IPracticeFeeService _PracticeFeeService;
        private IClientForm _BankVerbindungsForm = null;
        /// <summary>
        /// Stays -1 when no patient is known; Initialize then loads nothing.
        /// </summary>
        private long _PatientID = -1;
        /// <summary>
        /// The four limits are pushed to the view at the end of Initialize, whether or not a record
        /// was found.
        /// </summary>
        private const int _KontoInhaberMaxLength = 40;
        private const int _BankLeitZahlMaxLength = 8;
        private const int _KreditInstitutMaxLength = 40;
        private const int _KontoNummerMaxLength = 10;
        /// <summary>
        /// Set by Initialize when the stored record has a print date, or by a successful print.
        /// Read only by SaveBankAccountData.
        /// </summary>
        private bool _IsDirectDebitPrinted = false;
        private DateTime? _DirectDebitPrintDate = null;

        #endregion

        #region constructor
        public BankAccountPresenter(IBankAccountView view, IPracticeFeeService practiceFeeService, long patientID)
        {
            _View = view;
            _PatientID = patientID;
            _PracticeFeeService = practiceFeeService;
        }
        #endregion
        #region IBankAccountPresenter Members
        /// <summary>
        /// Runs the basic field checks in a fixed order: holder, bank number present, bank name,
        /// then account number. Each failure adds one Info-level message. An empty result means all
        /// four passed.
        /// </summary>
        public ValidationResultSet CheckBankAccount(string bankName, string bankNumber, string accountHolder, string accountNumber)
        {
            ValidationResultSet messageList = new ValidationResultSet();
            if (!CheckAccountHolder(accountHolder))
            {
                messageList.Add(SR.BankverbindungDialog_FehlerKontoinhaber, SeverityCode.Info);
            }
            if (!CheckBankNumberNull(bankNumber))
            {
                messageList.Add(SR.BankverbindungDialog_FehlerBankleitzahl, SeverityCode.Info);
            }
            if (!CheckBankName(bankName))
            {
                messageList.Add(SR.BankverbindungDialog_FehlerKreditinstitut, SeverityCode.Info);
            }
            if (!CheckAccountNumber(accountNumber))
            {
                messageList.Add(SR.BankverbindungDialog_FehlerKontonummer, SeverityCode.Info);
            }
            return messageList;
        }

        public bool CheckAccountNumber(string accountNumber)
        {
            if (string.IsNullOrEmpty(accountNumber))
            {
                return false;
            }
            long result;
            // Any string that parses as a long passes, including one with a sign. Ten digits, the
            // view's maximum, can exceed int but fit in long.
            if (!long.TryParse(accountNumber, out result))
            {
                return false;
            }
            return true;
        }

        public bool CheckBankName(string bankName)
        {
            if (string.IsNullOrEmpty(bankName))
            {
                return false;
            }
            return true;


        }

        public bool CheckAccountHolder(string accountHolder)
        {
            if (string.IsNullOrEmpty(accountHolder))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A bank number passes only if it is non-empty and also passes the eight-digit check.
        /// </summary>
        public bool CheckBankNumber(string bankNumber)
        {
            if (!CheckBankNumberNull(bankNumber))
            {
                return false;
            }
            return CheckBankNumberHasEightNumbers(bankNumber);

        }

        private bool CheckBankNumberNull(string bankNumber)
        {
            if (string.IsNullOrEmpty(bankNumber))
            {
                return false;
            }
            return true;
        }
        private bool CheckBankNumberHasEightNumbers(string bankNumber)
        {
            int result;
            // An empty or null string fails the parse, so Trim is never reached on null. "1234567"
            // parses but has 7 characters and fails. Surrounding whitespace is allowed by the
            // parse and removed before the length test, so " 12345678" passes. Eight digits always
            // fit in an int.
            if (!int.TryParse(bankNumber, out result)
                || bankNumber.Trim().Length != 8)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Extends the basic check with the bank-number length and date rules. A termination or
        /// cancellation date is required only when its flag is set. A signed date is always
        /// required. A date fails if it is null or the caller marks it invalid. An empty bank
        /// number yields both the "missing" and the "length" message.
        /// </summary>
        public ValidationResultSet CheckBankAccount(string bankName, string bankNumber, string accountHolder, string accountNumber
            , bool isTerminated, object terminationDate, bool isCanceled, object cancelationDate
            , object signedDate, bool terminationDateIsValid, bool cancelationDateIsValid, bool signedDateIsValid)
        {
            ValidationResultSet messageList = this.CheckBankAccount(bankName, bankNumber, accountHolder, accountNumber);
            // Records how many basic messages came first, so the later ones can be split off from
            // them.
            int index = messageList.Count;
            if (!CheckBankNumberHasEightNumbers(bankNumber))
            {
                messageList.Add(SR.BankverbindungDialog_FehlerLaengeBankleitzahl, SeverityCode.Info);
            }
            if (isTerminated)
            {
                if (terminationDate == null || !terminationDateIsValid)
                {
                    messageList.Add(SR.BankverbindungDialog_FehlerDatumLastschriftNull, SeverityCode.Info);
                }
            }
            if (isCanceled)
            {
                if (cancelationDate == null || !cancelationDateIsValid)
                {
                    messageList.Add(SR.BankverbindungDialog_FehlerDatumWiderrufenNull, SeverityCode.Info);
                }
            }
            if (signedDate == null || !signedDateIsValid)
            {
                messageList.Add(SR.BankverbindungDialog_FehlerDatumUnterschriftNull, SeverityCode.Info);
            }
            // When basic messages exist, a blank entry goes at that boundary. Example: two basic
            // failures plus a length failure gives index 2, and the blank goes between the second
            // and third messages. With no basic failures, nothing is inserted.
            if (index > 0)
            {
                messageList.Insert(index, new ValidationResult(string.Empty, SeverityCode.Info, null, string.Empty));
            }
            return messageList;
        }
        /// <summary>
        /// Checks the three date fields independently, so every missing date shows its own message.
        /// Focus ends on the last missing field checked, in the order signed, canceled, terminated.
        /// </summary>
        public void CheckDates()
        {
            if (!_View.DirectDebitSignedDate.HasValue)
            {
                _View.ShowErrorMessage(SR.BankverbindungDialog_FehlerDatumUnterschriftNull);
                _View.DirectDebitSignedDateFocus();
            }
            if (!_View.DirectDebitCancelationDate.HasValue)
            {
                _View.ShowErrorMessage(SR.BankverbindungDialog_FehlerDatumWiderrufenNull);
                _View.DirectDebitCancelationDateFocus();
            }
            if (!_View.DirectDebitTerminationDate.HasValue)
            {
                _View.ShowErrorMessage(SR.BankverbindungDialog_FehlerDatumLastschriftNull);
                _View.DirectDebitTerminationDateFocus();
            }
        }
        /// <summary>
        /// Only clears the date when disabling. Enabling leaves the current value in place.
        /// </summary>
        public void SetDirectDebitTerminationDate(bool enable)
        {
            if (!enable)
            {
                _View.DirectDebitTerminationDate = null;
            }
        }

        public void SetDirectDebitCancelationDate(bool enable)
        {
            if (!enable)
            {
                _View.DirectDebitCancelationDate = null;
            }
        }
        /// <summary>
        /// Returns its argument unchanged. This and EnableWiderrufenAm give the view no rule beyond
        /// the checkbox state.
        /// </summary>
        public bool EnableBefristeteLastSchrift(bool enable)
        {
            return enable;
        }
        public bool EnableWiderrufenAm(bool enable)
        {
            return enable;
        }
        public void Initialize()
        {
            DirectDebit dd = null;
            if (_PatientID != -1)
            {
                dd = _PracticeFeeService.GetDirectDebit(_PatientID, AppRuntime.MainWindow);
            }
            // A record with HasDirectDebit false is treated like no record. The fields keep their
            // current contents, and only the length limits below are applied.
            if (dd != null && dd.HasDirectDebit)
            {
                _View.BankName = dd.BankName;
                _View.BankNumber = dd.BankNumber;
                _View.AccountHolder = dd.AccountHolder;
                _View.AccountNumber = dd.AccountNumber;
                if (dd.DirectDebitIsTerminated)
                {
                    _View.DirectDebitIsTerminated = true;
                    // A terminated flag without a stored date sets the checkbox but leaves the
                    // date field untouched. The same holds for cancellation below.
                    if (dd.DirectDebitTerminationDate.HasValue)
                    {
                        _View.DirectDebitTerminationDate = dd.DirectDebitTerminationDate.Value;
                    }
                }
                if (dd.DirectDebitIsCanceled)
                {
                    _View.DirectDebitIsCanceled = true;
                    if (dd.DirectDebitCancelationDate.HasValue)
                    {
                        _View.DirectDebitCancelationDate = dd.DirectDebitCancelationDate.Value;
                    }
                }
                if (dd.DirectDebitSignedDate.HasValue)
                {
                    _View.DirectDebitSignedDate = dd.DirectDebitSignedDate.Value;
                }
                if (dd.DirectDebitPrintDate.HasValue)
                {
                    _View.PrintInfo = SR.BankverbindungDialog_TextPrinted + dd.DirectDebitPrintDate.Value;
                    _IsDirectDebitPrinted = true;
                    _DirectDebitPrintDate = dd.DirectDebitPrintDate.Value;
                }
            }
            _View.KontoInhaberMaxLength = _KontoInhaberMaxLength;
            _View.BankLeitZahlMaxLength = _BankLeitZahlMaxLength;
            _View.KreditInstitutMaxLength = _KreditInstitutMaxLength;
            _View.KontoNummerMaxLength = _KontoNummerMaxLength;
        }
        public void PrintZahlungsAufforderung(string bankName, string bankNumber, string accountHolder, string accountNumber)
        {
            // The form is created on the first call and reused afterwards. The four labels are
            // overwritten on every call, so each print shows the values passed in.
            IFormFactoryService factory = ServiceManager.GetService<IFormFactoryService>();
            if (_BankVerbindungsForm == null)
            {
                _BankVerbindungsForm = factory.CreateForm(From.TemplateIdentifiedBy("DORREZO_DE_Einzugsermaechtigung", new DateTime(2008, 7, 1)).WhenSavedCreatesPhrEntry());
            }
            _BankVerbindungsForm.FindByIdAndCast<Label>
                ("BankName").Text = bankName;
            _BankVerbindungsForm.FindByIdAndCast<Label>
                ("BankNumber").Text = bankNumber;
            _BankVerbindungsForm.FindByIdAndCast<Label>
                ("AccountNumber").Text = accountNumber;
            _BankVerbindungsForm.FindByIdAndCast<Label>
                ("AccountHolder").Text = accountHolder;
            // View state changes only when TryPrint reports success. A failed or cancelled print
            // leaves the print info and the recorded print date as they were.
            if (_BankVerbindungsForm.TryPrint())
            {
                _View.PrintInfo = SR.BankverbindungDialog_TextPrinted + DateTime.Now.Date;
                _View.DirectDebitIsSigned = true;
                // Uses today's date with no time part. SaveBankAccountData stores this value.
                _DirectDebitPrintDate = DateTime.Now.Date;
                _IsDirectDebitPrinted = true;
            }
        }
        public void SaveBankAccountData(long patientID, string bankName, string bankNumber, string accountHolder
            , string accountNumber, bool directDebitIsTerminated, bool directDebitIsCanceled, object directDebitTerminationDate
            , object directDebitCancelationDate, object directDebitSignedDate)
        {
            DirectDebit dd = new DirectDebit();
            // A negative patient ID also raises ArgumentNullException, just like an empty text
            // field. Nothing reaches the service in these cases.
            if (patientID < 0 ||
                string.IsNullOrEmpty(bankName)
                || string.IsNullOrEmpty(bankNumber)
                || string.IsNullOrEmpty(accountHolder) 
                || string.IsNullOrEmpty(accountNumber))
            {
                throw new ArgumentNullException();
            }
            dd.PatientId = patientID;
            dd.BankName = bankName;
            dd.BankNumber = bankNumber;
            dd.AccountHolder = accountHolder;
            dd.AccountNumber = accountNumber;
            dd.HasDirectDebit = true;
            dd.DirectDebitIsCanceled = directDebitIsCanceled;
            dd.DirectDebitIsTerminated = directDebitIsTerminated;
            // Each date object must be null, which gives no date, or a boxed DateTime. Any other
            // type makes the cast throw InvalidCastException.
            dd.DirectDebitTerminationDate = (DateTime?)directDebitTerminationDate;
            dd.DirectDebitCancelationDate = (DateTime?)directDebitCancelationDate;
            dd.DirectDebitSignedDate = (DateTime?)directDebitSignedDate;
            // Without a print in this session or a stored print date, the print date is left at
            // its default on the new record.
            if (_IsDirectDebitPrinted)
            {
                dd.DirectDebitPrintDate = _DirectDebitPrintDate;
            }
            _PracticeFeeService.SetDirectDebit(dd, AppRuntime.MainWindow);
        }
        public bool ValidateDigit(char keyChar)
        {
            // Accepts decimal digits and the character with code 8. Every other key is rejected.
            if (!Char.IsDigit(keyChar) && keyChar != 8)
            {
                return false;
            }
            return true;
        }
        #endregion
    }
}
