/*
 * Gathers the data for a practice fee status screen: fixed lists of accounting types and status
 * filters built at construction, plus search results fetched from the practice fee service. A
 * search call checks its arguments and reads the selected cost center from the user management
 * service. It stores the overview rows and the paid-cash total in fields, then raises
 * SearchParameterCompleted so listeners can read both through properties. Other helpers build the
 * list of selectable quarters, format birth dates, open an edit dialog for a single fee and hand
 * the UI service to the view.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Module.Accounting.PracticeFeeStatus
{
    using PracticeFee = Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement.PracticeFee;

    public class PracticeFeeStatusServiceFacade
    {
        #region private variables

        /// <summary>
        /// Filled once by InitializeAccountingTypes; the property returns this same list object, so
        /// a caller that changes it changes what every other consumer sees.
        /// </summary>
        private List<PracticeFeeAccountingType> _AccountingTypes;
        /// <summary>
        /// Status filter entries built once by InitializePracticeFeeStatus and exposed by reference
        /// through PracticeFeeState.
        /// </summary>
        private List<PracticeFeeStatus> _ListOfPracticeFeeStatus;
        private IPracticeFeeService _PracticeFeeService;
        private IUserManagementService _UserManagementService;
        private IUIService _UIService;
        /// <summary>
        /// Rows from the last search; null until a SetSearchCriteria call has run, and replaceable
        /// from outside through the property setter.
        /// </summary>
        private PracticeFeeStateOverView[] _CurrentPracticeFeeOverview = null;
        /// <summary>
        /// Paid-cash total from the last search; stays 0 until the first search.
        /// </summary>
        private int _PracticeFeePaidCaschAmmount = 0;

        #endregion

        #region ctor

        public PracticeFeeStatusServiceFacade()
        {
            // Initialize only builds the lookup lists and uses no service, so it can run before
            // the services are resolved below.
            Initialize();

            _PracticeFeeService = ServiceManager.GetService<IPracticeFeeService>();
            _UserManagementService = ServiceManager.GetService<IUserManagementService>();
            _UIService = ServiceManager.GetService<IUIService>();
        }

        #endregion

        #region public properties

        /// <summary>
        /// Gets the instance of all defined accounting types.
        /// </summary>
        /// <value>The instance of all defined accounting types.</value>
        public List<PracticeFeeAccountingType> AccountingTypes
        {
            get { return _AccountingTypes; }
        }

        /// <summary>
        /// Gets the current display state of the practicegebühr.
        /// </summary>
        /// <value>The current practicegebühr display state.</value>
        public List<PracticeFeeStatus> PracticeFeeState
        {
            get { return _ListOfPracticeFeeStatus; }
        }

        /// <summary>
        /// Gets the ICURPracticeFeeStateOverView.PracticeFeeStateOverView array data source.
        /// </summary>
        public PracticeFeeStateOverView[] PracticeFeeStateOverview
        {
            get { return _CurrentPracticeFeeOverview; }
            set { _CurrentPracticeFeeOverview = value; }
        }

        /// <summary>
        /// Gets the ammount of paid cash.
        /// </summary>
        public int PracticeFeePaidCaschAmount
        {
            get { return _PracticeFeePaidCaschAmmount; }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Sets the search criteria.
        /// </summary>
        /// <param name="fromDate">The date from.</param>
        /// <param name="untilDate">The date until.</param>
        /// <param name="accountingType">The accounting type.</param>
        /// <param name="state">The state.</param>
        public void SetSearchCriteria(DateTime fromDate, DateTime untilDate, PracticeFeeAccountingType accountingType, PracticeFeeStatus state)
        {
            // Argument checks run before any service call, so a null argument leaves both result
            // fields unchanged.
            if (accountingType == null)
            {
                throw new ArgumentNullException("accountingType");
            }

            if (state == null)
            {
                throw new ArgumentNullException("state");
            }

            // Checked here because both follow-up calls read the selected cost center from this
            // service.
            if (_UserManagementService == null)
            {
                throw new ApplicationException("UserManagementService is null");
            }

            // Order matters: both result fields are filled before OnStartSearching raises the
            // event, so handlers read the results of this search, not the previous one.
            SetSearchCriteriaByDate(fromDate, untilDate, accountingType, state, GetCurrentKvArea());
            SetPracticeFeePaidCash(fromDate, untilDate, accountingType, _UserManagementService.GetSelectedCostCenter().ID);
            OnStartSearching();
        }

        /// <summary>
        /// Sets the search criteria.
        /// </summary>
        /// <param name="quarter">The quarter.</param>
        /// <param name="accountingType">The accounting type.</param>
        /// <param name="state">The state.</param>
        public void SetSearchCriteria(Quarter quarter, PracticeFeeAccountingType accountingType, PracticeFeeStatus state)
        {
            if (accountingType == null)
            {
                throw new ArgumentNullException("accountingType");
            }

            if (state == null)
            {
                throw new ArgumentNullException("state");
            }

            // Same checks as the date overload, plus the quarter itself, which supplies the date
            // range.
            if (quarter == null)
            {
                throw new ArgumentNullException("quarter");
            }

            if (_UserManagementService == null)
            {
                throw new ApplicationException("UserManagementService is null");
            }

            // The quarter's start and end dates become the range; the end date is pushed to
            // 23:59:59 further down, so an end date without a time part includes that whole last
            // day.
            SetSearchCriteriaByDate(quarter.GetStartDate(), quarter.GetEndDate(), accountingType, state, GetCurrentKvArea());
            SetPracticeFeePaidCash(quarter.GetStartDate(), quarter.GetEndDate(), accountingType, _UserManagementService.GetSelectedCostCenter().ID);
            OnStartSearching();
        }

        /// <summary>
        /// Starts the search.
        /// </summary>
        public void StartSearch()
        {
        }

        /// <summary>
        /// Gets the includeds quarters.
        /// </summary>
        /// <returns>The included qartes.</returns>
        public List<PracticeFeeDisplayQuarter> GetIncludedQuarters()
        {
            // Capacity 8 matches the starting quarter plus the seven earlier ones added in the
            // loop.
            List<PracticeFeeDisplayQuarter> quarters = new List<PracticeFeeDisplayQuarter>(8);

            // The starting quarter comes from a fixed date, not from the current date, so the list
            // always holds the same eight quarters.
            Quarter currentQuarter = new Quarter(new DateTime(2012, 12, 31));
            // Display text is the numeric quarter index, a slash, then the year.
            string displayValue = string.Format("{0}/{1}", (int)currentQuarter.QuarterIndex, currentQuarter.Year);
            quarters.Add(new PracticeFeeDisplayQuarter(currentQuarter, displayValue));

            for (int i = 0; i < 7; i++)
            {
                // Each pass subtracts 1 from the quarter and appends it, so the list runs from the
                // starting quarter backwards, newest first.
                currentQuarter = currentQuarter - 1;
                displayValue = string.Format("{0}/{1}", (int)currentQuarter.QuarterIndex, currentQuarter.Year);
                quarters.Add(new PracticeFeeDisplayQuarter(currentQuarter, displayValue));
            }

            return quarters;
        }

        /// <summary>
        /// Gets the display birthdate from string.
        /// </summary>
        /// <param name="birthDate">The birth date.</param>
        /// <returns>The display birthdate.</returns>
        public string GetDisplayBirthdateFromString(string birthDate)
        {
            if (birthDate == null)
            {
                throw new ArgumentNullException("birthDate");
            }

            // Empty input is returned as is before any Substring call, so it never throws.
            if (birthDate == string.Empty)
            {
                return string.Empty;
            }

            // Splits the first eight characters into groups of 2, 2 and 4 joined by dots:
            // "12345678" becomes "12.34.5678"; characters after the eighth are dropped, and input
            // shorter than eight makes Substring throw ArgumentOutOfRangeException.
            return string.Format("{0}.{1}.{2}", birthDate.Substring(0, 2), birthDate.Substring(2, 2), birthDate.Substring(4, 4));
        }

        /// <summary>
        /// Gets the I UI serivce.
        /// </summary>
        /// <returns></returns>
        public IUIService GetIUISerivce()
        {
            return _UIService;
        }

        /// <summary>
        /// Gets the name of the selected cost center.
        /// </summary>
        /// <returns>The name of the selected cost center.</returns>
        public string GetSelectedCostCenterName()
        {
            // Reads the name from the cost center selected at call time, so it follows any change
            // of selection.
            return _UserManagementService.GetSelectedCostCenter().Name;
        }

        /// <summary>
        /// Opens the practice fee dialog.
        /// </summary>
        /// <param name="practiceFeeId">The practice fee id.</param>
        public void OpenPracticeFeeDialog(long practiceFeeId)
        {
            // This second practice fee service is resolved on every call, from a different
            // ServiceManager and contract than _PracticeFeeService, and is used only to load the
            // fee by id.
            Dorrezo.Evlerio.Services.Legacy.Contract.Accounting.IPracticeFeeService practiceFeeService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Accounting.IPracticeFeeService>();

            // When either service is missing, or no fee has this id, nothing happens and the
            // caller gets no signal.
            if (practiceFeeService != null && _PracticeFeeService != null)
            {
                PracticeFee practiceFee = practiceFeeService.GetPracticeFeeById(practiceFeeId);

                if (practiceFee != null)
                {
                    // The loaded fee is handed to the module's own service, which presents the
                    // update dialog for it; the return value is not used.
                    _PracticeFeeService.GetUpdatePracticeFeeDialog(practiceFee);
                }
            }
        }
        #endregion

        #region public events

        /// <summary>
        /// Occurs when search parameter are set.
        /// </summary>
        public event EventHandler SearchParameterCompleted;
        #endregion

        #region private methods

        /// <summary>
        /// Initialize all fields.
        /// </summary>
        private void Initialize()
        {
            InitializeAccountingTypes();
            InitializePracticeFeeStatus();
        }

        /// <summary>
        /// Initialize all accounting Types.
        /// </summary>
        private void InitializeAccountingTypes()
        {
            // Two accounting types; the string is the text that the view later reads as
            // DisplayedValue.
            _AccountingTypes = new List<PracticeFeeAccountingType>();
            _AccountingTypes.Add(new PracticeFeeAccountingType(AccountingTypeEnum.GKV, "GKV"));
            _AccountingTypes.Add(new PracticeFeeAccountingType(AccountingTypeEnum.WELDELOR, "HÄVG"));
        }

        private void InitializePracticeFeeStatus()
        {
            _ListOfPracticeFeeStatus = new List<PracticeFeeStatus>();

            // Filter entries in display order, starting with the All entry; the German strings are
            // the texts shown to the user.
            _ListOfPracticeFeeStatus.Add(new PracticeFeeStatus(PracticeFeeStatusEnum.All, "Alle"));
            _ListOfPracticeFeeStatus.Add(new PracticeFeeStatus(PracticeFeeStatusEnum.Open, "Offen"));
            _ListOfPracticeFeeStatus.Add(new PracticeFeeStatus(PracticeFeeStatusEnum.PaidCash, "Bar bezahlt"));
            _ListOfPracticeFeeStatus.Add(new PracticeFeeStatus(PracticeFeeStatusEnum.DebidAdviceOrOthers, "Per Lastschrift oder sonstige Zahlung bezahlt"));
            _ListOfPracticeFeeStatus.Add(new PracticeFeeStatus(PracticeFeeStatusEnum.NotApplicable, "Entfällt"));
            _ListOfPracticeFeeStatus.Add(new PracticeFeeStatus(PracticeFeeStatusEnum.DemandBillExpired, "Zahlungsaufforderung, Frist abgelaufen"));
            _ListOfPracticeFeeStatus.Add(new PracticeFeeStatus(PracticeFeeStatusEnum.DemandBillNotExperid, "Zahlungsaufforderung, Frist nicht abgelaufen"));
            _ListOfPracticeFeeStatus.Add(new PracticeFeeStatus(PracticeFeeStatusEnum.DemandBillNotDeliverable, "Zahlungsaufforderung, nicht zustellbar"));
        }

        /// <summary>
        /// Raises the <see cref="E:SearchParameterCompleted"/> event.
        /// </summary>
        private void OnStartSearching()
        {
            // The null check skips raising when nobody is subscribed; handlers receive null
            // instead of EventArgs.Empty.
            if (SearchParameterCompleted != null)
            {
                SearchParameterCompleted(this, null);
            }
        }

        /// <summary>
        /// Sets the search criteria by date.
        /// </summary>
        /// <param name="fromDate">The date from.</param>
        /// <param name="untilDate">The date until.</param>
        /// <param name="accountingType">The accounting type.</param>
        /// <param name="state">The state.</param>
        private void SetSearchCriteriaByDate(DateTime fromDate, DateTime untilDate, PracticeFeeAccountingType accountingType, PracticeFeeStatus state, string kvArea)
        {
            // fromDate.Date drops the time part so the range starts at midnight, and untilDate
            // gets 23:59:59 added, so day D at 00:00 becomes D at 23:59:59. Accounting type and
            // status reach the service as their ToString text, together with the KV area and the
            // cost center id.
            _CurrentPracticeFeeOverview =
                _PracticeFeeService.GetPracticeFeeStateOverview(fromDate.Date, untilDate.AddHours(23).AddMinutes(59).AddSeconds(59),
                accountingType.ToString(), state.ToString(), kvArea, _UserManagementService.GetSelectedCostCenter().ID);
        }

        private void SetPracticeFeePaidCash(DateTime fromDate, DateTime untilDate, PracticeFeeAccountingType accountingType, Int64 costCenterId)
        {
            // Uses the same end-of-day extension as the overview query, while fromDate is passed
            // with whatever time part it carries.
            _PracticeFeePaidCaschAmmount = _PracticeFeeService.GetPracticeFeePaidCash(fromDate, untilDate.AddHours(23).AddMinutes(59).AddSeconds(59), accountingType.ToString(), costCenterId);
        }

        private string GetCurrentKvArea()
        {
            // The KV area always comes from the cost center that is selected when the search runs.
            return _UserManagementService.GetSelectedCostCenter().KVBereich;
        }
        #endregion
    }
}
