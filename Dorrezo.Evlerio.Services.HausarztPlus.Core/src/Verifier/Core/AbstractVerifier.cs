/*
 * Base class for verifiers that check one patient from a VerifierData against an integrated care
 * contract. Check must run first. It copies the patient at the given index, that patient's
 * insurance card, current and historic services and a new cost center into protected fields. It
 * also confirms the patient takes part in the contract and trims historic services to the
 * participation window. The other helpers read that shared state: age and date arithmetic, quarter
 * calculations, searches by service number over current and historic services, and format checks
 * for IK, insurance number, LANR and dates. Errors go through ReportError into the patient's own
 * error list, and the CheckPatient/CheckCareProvider helpers return FAILED once they report one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Common;
using Dorrezo.Common.Util;
using Dorrezo.Common.Validation;
using System.Text.RegularExpressions;
using Dorrezo.FormDesigner.FormElements;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core
{
    /// <summary>
    /// Subclasses build their contract rules on the helpers below. Most of those helpers
    /// dereference _Patient, _Leistungen or _HistoricLeistungen, so they only work after Check has
    /// filled those fields for the current patient.
    /// </summary>
    public abstract class AbstractVerifier : IVerifier
    {
        /// <summary>
        /// Per-patient working state that Check assigns. Calling Check again for another patient
        /// index overwrites all of it, so results of earlier helper calls refer only to the patient
        /// that was current at the time.
        /// </summary>
        protected VerifierData _Data;
        protected VerifierPatient _Patient;
        /// <summary>
        /// Insurance proof taken from the patient's KVK in Check. CheckPatientInsuranceData reads
        /// its IK and insurance number.
        /// </summary>
        protected VerifierKVK _VersicherungsNachweis;
        protected List<VerifierLeistung> _Leistungen;
        /// <summary>
        /// Historic services of the patient. Check removes entries outside the participation
        /// window, and every occurrence and combination search also scans this list.
        /// </summary>
        protected List<VerifierLeistung> _HistoricLeistungen;
        protected VerifierContract _Contract;
        protected VerifierCostCenter _CostCenter;

        #region IVerifier Members

        /// <summary>
        /// The properties below expose the same fields that Check fills. Setting them directly lets
        /// the helpers run on prepared data without calling Check.
        /// </summary>
        public List<VerifierLeistung> ActualLeistungen
        {
            get { return _Leistungen; }
            set { _Leistungen = value; }
        }

        public List<VerifierLeistung> HistoricLeistungen
        {
            get { return _HistoricLeistungen; }
            set { _HistoricLeistungen = value; }
        }

        public VerifierPatient Patient
        {
            get { return _Patient; }
            set { _Patient = value; }
        }

        public VerifierData Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        public VerifierCostCenter CostCenter
        {
            get { return _CostCenter; }
            set { _CostCenter = value; }
        }

        /// <summary>
        /// Guards run in order: data, its health insurance provider, the patient at patientIndex
        /// and the patient's KVK. The patient must be looked up before its KVK and services can be
        /// read. The method returns OK or throws; it never returns FAILED.
        /// </summary>
        public virtual VerifyStatus Check(VerifierData data, int patientIndex)
        {
            Guard.ArgumentNotNull(data, "data");

            // _Data is stored before the provider guard, so a failure there still leaves _Data
            // replaced while the other fields keep the previous patient's values.
            this._Data = data;

            Guard.ArgumentNotNull(data.HealthInsuranceDataProvider, "healthInsuranceDataProvider");
         
            this._Patient = this._Data.Patients[patientIndex];
            Guard.ArgumentNotNull(_Patient, "patient");

            this._VersicherungsNachweis = this._Patient.KVK;
            Guard.ArgumentNotNull(_VersicherungsNachweis, "versicherungsNachweis");

            this._Leistungen = this._Patient.Leistungen;
            // A fresh cost center is built on every call from the BSNR, cost center id and KV
            // region in the data.
            this._CostCenter = new VerifierCostCenter();
            this._CostCenter.BSNR = this._Data.BSNR;
            this._CostCenter.CostCenterId = this._Data.CostCenterId;
            this._CostCenter.KVRegion = this._Data.KVRegion;

            //Prüfen, ob es diesen IV-Vertrag wirklich für den Versicherten gibt
            if(!this.CheckPatientParticipation(data.Contract.IdentifyingName, this._Patient.PatientParticipations))
                throw new ArgumentNullException("participation", "The participation instance within the verifier must not be null!" + Environment.NewLine +  "Contract " + data.Contract.IdentifyingName +  " not found in patient participations");

            // Historic services are trimmed only after participation is confirmed. Both dates are
            // parsed with format 2, and an EndOfParticipation that converts to DateTime.MinValue
            // counts as an open-ended participation.
            this._HistoricLeistungen = this._Patient.HistoricData.Leistungen;
            this.RemoveNonContractRelevantHistoricLeistungen(ConvertUtil.ConvertString2Date(this._Patient.SignatureDate, 2), ConvertUtil.ConvertString2Date(this._Patient.EndOfParticipation, 2));

            return VerifyStatus.OK;
        }

        /// <summary>
        /// Removes, in place, every historic service dated on or before the first participation
        /// date, and, when an end is set, also on or after the end. Only entries strictly between
        /// the two dates stay. Example: signed 2021-01-15 and ended 2021-06-30; services on
        /// 2021-01-15 and 2021-06-30 are removed, while 2021-03-01 stays.
        /// </summary>
        internal void RemoveNonContractRelevantHistoricLeistungen(DateTime firstParticipationDate, DateTime endOfParticipation)
        {
            Predicate<VerifierLeistung> match = null;
            // DateTime.MinValue marks an open end, so the upper bound is dropped and only the
            // lower cutoff applies.
            if (endOfParticipation == DateTime.MinValue)
            {
                match = x => x.Date <= firstParticipationDate;
            }
            else
            {
                match = x => x.Date <= firstParticipationDate || x.Date >= endOfParticipation;
            }

            this._HistoricLeistungen.RemoveAll(match);
        }

        /// <summary>
        /// Adds an error to the current patient unless one with the same Fieldname and Message is
        /// already there. Repeated rules over many services therefore produce a single entry. A
        /// null error is ignored, which absorbs the null returned by the error factory methods
        /// below for unknown service numbers.
        /// </summary>
        public void ReportError(VerifierError error)
        {
            if (error == null)
                return;

            VerifierError foundResult = this._Patient.Errors.Find(x => x.Fieldname == error.Fieldname && x.Message == error.Message);

            if (foundResult == null)
                this._Patient.Errors.Add(error);
        }

        /// <summary>
        /// Maps each notification in the collection through ValidatorNotificationMapper and
        /// forwards it to ReportError, so the same duplicate filter applies.
        /// </summary>
        protected void ReportError(NotificationCollection collection)
        {
            foreach (var error in collection.Errors)
            {
                ValidatorNotificationMapper mapper = new ValidatorNotificationMapper();
                ReportError(mapper.Map(error as ValidatorNotification));
            }
        }

        /// <summary>
        /// Returns false for null or empty input. Otherwise it accepts a local part of word
        /// characters, dots and hyphens. The domain after the @ is either dotted labels or a
        /// bracketed three-octet numeric prefix, and it ends in 2–4 letters or 1–3 digits, with an
        /// optional closing bracket.
        /// </summary>
        internal bool IsValidEmail(string strIn)
        {
            if (string.IsNullOrEmpty(strIn))
                return false;

            // Return true if strIn is in valid e-mail format.
            return Regex.IsMatch(strIn, @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");
        }

        /// <summary>
        /// The contract name is compared case-insensitively under the current culture against each
        /// participation's ContractIdentifier. An empty participation list yields false, which
        /// makes Check throw.
        /// </summary>
        internal bool CheckPatientParticipation(string conractIdentifyingName, List<VerifierPatientParticipation> patientParticipations)
        {
            return patientParticipations.Exists(s => s.ContractIdentifier.Equals(conractIdentifyingName, StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>
        /// Two-step lookup. First the IK is matched against the main health insurances of the
        /// contract valid today. Only if that fails, and the requested quarter differs from the
        /// current one, the contract valid at that quarter's end date is loaded and its insurances
        /// are fetched through healthInsuranceDataProvider for a second try.
        /// </summary>
        internal bool IsValidIK(string ik, string kassenFlag, string identifyingName, int quarterIndex, int quarterYear, IHealthInsuranceDataProvider healthInsuranceDataProvider)
        {
            List<VerifierKVK> helpList = new List<VerifierKVK>();

            // Uses _Data.CostCenterId, so Check must have run. If no contract is found, helpList
            // stays empty and the first match fails.
            IntegratedCareContract serviceContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(_Data.CostCenterId, identifyingName, DateTime.Today);
            
            if (serviceContract != null)
            {
                helpList = VerifierDataConverter.ConvertToVerifierKVK(serviceContract.MainHealthInsurances);
            }

            bool result = IsValidIKInternal(ik, helpList);

            if (!result)
            {
                // A quarterIndex outside 1–4 leaves the quarter at today's date. The comparison
                // below then finds it equal to the current quarter and skips the second lookup.
                WeldelorQuarter quarter = new WeldelorQuarter(DateTime.Now);
                switch (quarterIndex)
                {
                    case 1: quarter = new WeldelorQuarter(QuarterIndex.First, quarterYear); break;
                    case 2: quarter = new WeldelorQuarter(QuarterIndex.Second, quarterYear); break;
                    case 3: quarter = new WeldelorQuarter(QuarterIndex.Third, quarterYear); break;
                    case 4: quarter = new WeldelorQuarter(QuarterIndex.Fourth, quarterYear); break;
                }
                 
                // A second lookup for the current quarter would only repeat the first one, so it
                // is skipped. Example: quarterIndex 1 and quarterYear 2020 checked during a later
                // quarter looks up the contract valid at the end of Q1 2020.
                if (quarter.CompareTo(new WeldelorQuarter(DateTime.Now)) != 0)
                {
                    serviceContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(_Data.CostCenterId, identifyingName, quarter.GetEndDate());
                
                    if (serviceContract != null)
                    {
                        helpList = healthInsuranceDataProvider.LoadHealthInsurances(serviceContract.MainHealthInsurances);

                        result = IsValidIKInternal(ik, helpList);
                    }
                }             
            }
            return result;  
        }



    /// <summary>
    /// Returns true when ik is non-empty and exactly equal, ordinally and case-sensitively, to the
    /// KrankenkassennummerIK of any entry; the search stops at the first hit. An empty list or an
    /// empty ik gives false.
    /// </summary>
    internal static bool IsValidIKInternal(string ik, List<VerifierKVK> healthInsurances)
    {
        bool isValid = false;

        if (!string.IsNullOrEmpty(ik))
        {
            foreach (VerifierKVK helpList in healthInsurances)
            {
                string ikInList = helpList.KrankenkassennummerIK;

                int parseIK1, parseIK2;
                if (!string.IsNullOrEmpty(ik) &&
                    ik.Length == 9 && 
                    int.TryParse(ik, out parseIK1) &&
                    helpList.KrankenkassennummerIK.Length == 9 &&
                    int.TryParse(helpList.KrankenkassennummerIK, out parseIK2))
                {
                    ikInList = helpList.KrankenkassennummerIK;
                }

                if (!string.IsNullOrEmpty(ik) && ik.Equals(ikInList))
                {
                    isValid = true;
                    break;
                }
            }
        }

        return isValid;
    }

        /// <summary>
        /// Computes whole years of age at the service date and requires at least minAge. An
        /// unparsable birth date returns false, while the service date is parsed without a guard.
        /// Example: born 2000-03-15, service on 2018-03-14 gives 18 years, then month difference 0
        /// and day difference -1 reduce it to 17, so minAge 18 fails.
        /// </summary>
        internal bool PatientMinAgeIsValid(VerifierLeistung leistung, long minAge)
        {
            DateTime birthDate = new DateTime();
            try
            {
                birthDate = ConvertUtil.ConvertString2Date(this._Patient.Birthdate, 2);
            }
            catch (Exception)
            {
                return false;
            }



            DateTime leistungDate = ConvertUtil.ConvertString2Date(leistung.DateAsString, 2);
            // The year difference is absolute and the month/day differences are taken in the
            // direction of the later date, so a service dated before birth yields a positive
            // pseudo-age instead of a negative one.
            long maleAgeYears = Math.Abs(leistungDate.Year - birthDate.Year);

            long maleDateDifMonth = 0;
            long maleDateDifDay = 0;
            if (leistungDate > birthDate)
            {
                maleDateDifMonth = leistungDate.Month - birthDate.Month;
                maleDateDifDay = leistungDate.Day - birthDate.Day;
            }
            else
            {
                maleDateDifMonth = birthDate.Month - leistungDate.Month;
                maleDateDifDay = birthDate.Day - leistungDate.Day;
            }

            // One year is subtracted when the anniversary has not been reached in the final year:
            // either the later month is earlier, or it is the same month with an earlier day.
            if ((maleDateDifMonth < 0) || (maleDateDifMonth == 0 && maleDateDifDay < 0))
            {
                maleAgeYears -= 1;
            }

            if (maleAgeYears >= minAge)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same age calculation as PatientMinAgeIsValid but requires at most maxAge. An unparsable
        /// birth date also returns false here, so both min and max checks fail for such a patient.
        /// </summary>
        internal bool PatientMaxAgeIsValid(VerifierLeistung leistung, long maxAge)
        {
            DateTime birthDate = new DateTime();
            try
            {
                birthDate = ConvertUtil.ConvertString2Date(this._Patient.Birthdate, 2);
            }
            catch (Exception)
            {
                return false;
            }


            DateTime leistungDate = ConvertUtil.ConvertString2Date(leistung.DateAsString, 2);
            long maleAgeYears = Math.Abs(leistungDate.Year - birthDate.Year);

            long maleDateDifMonth = 0;
            long maleDateDifDay = 0;
            if (leistungDate > birthDate)
            {
                maleDateDifMonth = leistungDate.Month - birthDate.Month;
                maleDateDifDay = leistungDate.Day - birthDate.Day;
            }
            else
            {
                maleDateDifMonth = birthDate.Month - leistungDate.Month;
                maleDateDifDay = birthDate.Day - leistungDate.Day;
            }

            if ((maleDateDifMonth < 0) || (maleDateDifMonth == 0 && maleDateDifDay < 0))
            {
                maleAgeYears -= 1;
            }

            if (maleAgeYears <= maxAge)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Wraps IsValidAge. It is true when at least `years` whole pseudo-years lie between the
        /// two date strings, using the same anniversary rule as the age checks.
        /// </summary>
        internal bool IsValidTimeSpan(string startDate, string endDate, int years)
        {
            return this.IsValidAge(startDate, endDate, years);
        }

        /// <summary>
        /// Both strings must be either dd.mm.yy or yyyy-mm-dd. Any other shape, null or empty
        /// returns false. With alter 0 the dates must be exactly equal. Example: 2020-05-10 to
        /// 2021-05-09 gives a year difference of 1 and a day difference of -1, so 0 years, which
        /// fails for alter 1.
        /// </summary>
        protected bool IsValidAge(string oldDate, string actualDate, int alter)
        {
            if (string.IsNullOrEmpty(oldDate) || string.IsNullOrEmpty(actualDate))
                return false;

            if (Regex.IsMatch(actualDate, @"^\d{2}\.\d{2}\.\d{2}$|^\d{4}\-\d{2}\-\d{2}$") == true &&
                Regex.IsMatch(oldDate, @"^\d{2}\.\d{2}\.\d{2}$|^\d{4}\-\d{2}\-\d{2}$") == true)
            {
                // The format code is chosen per string, so the two dates may use different
                // notations: 3 for the dd.mm.yy shape and 2 for yyyy-mm-dd.
                int format = 2;
                if (Regex.IsMatch(oldDate, @"^\d{2}\.\d{2}\.\d{2}$") == true)
                {
                    format = 3; //dd.mm.yy
                }
                DateTime oldDateObj = ConvertUtil.ConvertString2Date(oldDate, format);

                format = 2;
                if (Regex.IsMatch(actualDate, @"^\d{2}\.\d{2}\.\d{2}$") == true)
                {
                    format = 3; 
                }
                DateTime actualDateObj = ConvertUtil.ConvertString2Date(actualDate, format);


                if ((alter == 0) && !actualDateObj.Equals(oldDateObj))
                {
                    return false;
                }

                //Berechnung eines Pseudoalters
                int ageYears = Math.Abs(actualDateObj.Year - oldDateObj.Year);

                int dateDifMonth = 0;
                int dateDifDay = 0;
                if (actualDateObj > oldDateObj)
                {
                    dateDifMonth = actualDateObj.Month - oldDateObj.Month;
                    dateDifDay = actualDateObj.Day - oldDateObj.Day;
                }
                else
                {
                    dateDifMonth = oldDateObj.Month - actualDateObj.Month;
                    dateDifDay = oldDateObj.Day - actualDateObj.Day;
                }

                if ((dateDifMonth < 0) || (dateDifMonth == 0 && dateDifDay < 0))
                {
                    ageYears -= 1;
                }

                if (ageYears >= alter)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Accepts 6 to 12 digits, or one uppercase letter followed by exactly 9 digits. Example:
        /// "A123456789" passes, "a123456789" does not.
        /// </summary>
        internal bool IsValidVersichertenNr(string Versichertennummer)
        {
            if (string.IsNullOrEmpty(Versichertennummer))
                return false;
            return Regex.IsMatch(Versichertennummer, @"(^\d{6,12}$)|(^[A-Z]\d{9}$)");
        }

        /// <summary>
        /// Without a card read date nothing is checked and the result is true. With one, only the
        /// shape of the validity date is tested: dd.mm.yyyy, nn-nn or yyyy-mm; the value itself is
        /// not compared to any date.
        /// </summary>
        internal bool IsValidVKBisDatumDerGueltigkeit(string versichertenKartenValidityDate, string KVKEinlesedatum)
        {
            if (string.IsNullOrEmpty(KVKEinlesedatum))
                return true;
            
            if (string.IsNullOrEmpty(versichertenKartenValidityDate))
                return false;

            return Regex.IsMatch(versichertenKartenValidityDate, @"^\d{2}\.\d{2}\.\d{4}$|^\d{2}\-\d{2}$|^\d{4}\-\d{2}$");
        }

        /// <summary>
        /// The signature date must be 6 digits (format 1) or yyyy-mm-dd (format 2). After
        /// conversion it must lie between startDate inclusive and the current time; null is treated
        /// as empty and fails the pattern.
        /// </summary>
        internal bool IsValidDate(string unterschriftsdatum, DateTime startDate)
        {
            if (Regex.IsMatch(unterschriftsdatum ?? string.Empty, @"^\d{6}$|^\d{4}\-\d{2}\-\d{2}$"))
            {
                int format = 1;
                if (Regex.IsMatch(unterschriftsdatum, @"^\d{4}\-\d{2}\-\d{2}$"))
                {
                    format = 2;
                }

                DateTime unterschriftsdatumAktuellDatum = ConvertUtil.ConvertString2Date(unterschriftsdatum, format);

                // A converted DateTime.MinValue is taken as a failed conversion and rejected. A
                // startDate of MinValue is rejected in the same way.
                if (unterschriftsdatumAktuellDatum == System.DateTime.MinValue)
                {
                    return false;
                }

                if (startDate == System.DateTime.MinValue)
                {
                    return false;
                }

                if (unterschriftsdatumAktuellDatum >= startDate && unterschriftsdatumAktuellDatum <= System.DateTime.Now)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Delegates entirely to LANRValidator.Validate. CheckCareProviderData calls ValidateLANR
        /// separately for the error text.
        /// </summary>
        internal bool IsValidLANR(string lanr)
        {
            return(LANRValidator.Validate(lanr));
            
        }

        /// <summary>
        /// True when oldDate lies before a reference date three quarters back. The reference is
        /// actDate minus 9 months, minus the time already elapsed in actDate's quarter. Example:
        /// actDate 2021-05-20 is 49 days into Q2, so the reference is 2020-08-20 minus 49 days,
        /// 2020-07-02; an oldDate before that passes. An oldDate after actDate, or a missing
        /// string, gives false.
        /// </summary>
        internal bool IsValidQuarter(string actDateString, string oldDateString)
        {
            if (string.IsNullOrEmpty(actDateString) || string.IsNullOrEmpty(oldDateString))
                return false;

            bool result = false;
            DateTime actDate = ConvertUtil.ConvertString2Date(actDateString, 2);
            DateTime oldDate = ConvertUtil.ConvertString2Date(oldDateString, 2);

            if (actDate < oldDate)
                return false;

            //QuartalsRefernenzDatum bestimmen
            if (GetReferenceDate(actDate, GetQuarterDifference(actDate)) > oldDate)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Subtracting the months first and then the offset into the quarter lands on the same
        /// position in the quarter three quarters earlier, e.g. 49 days after 2020-07-01 rewinds
        /// back to 2020-07-02.
        /// </summary>
        private DateTime GetReferenceDate(DateTime actDate, TimeSpan quarterDiff)
        {
            DateTime refDate = actDate;
            refDate = refDate.AddMonths(-9);
            refDate = refDate.Add(-quarterDiff);

            return refDate;
        }

        /// <summary>
        /// Quarter number from the month, e.g. May: ((5-1)/3)+1 = 2, which starts in month 2*3-2 =
        /// 4. The returned span also includes actDate's time of day.
        /// </summary>
        private TimeSpan GetQuarterDifference(DateTime actDate)
        {
            int actQuarter = ((actDate.Month - 1) / 3) + 1;

            DateTime dateStartAcctQuarter = new DateTime(actDate.Year, actQuarter * 3 - 2, 1);
            return (actDate - dateStartAcctQuarter);
        }


        /// <summary>
        /// True only when the care provider has a non-empty WeldelorMemberID; the guard runs before
        /// the property is read.
        /// </summary>
        internal bool IsWeldelorMitgliedsnummerSet(VerifierCareProvider VerifierCareProvider)
        {
            Guard.ArgumentNotNull(VerifierCareProvider, "harvgCareProvider");
            return (!string.IsNullOrEmpty(VerifierCareProvider.WeldelorMemberID));
        }

        /// <summary>
        /// Moves by calendar days, but extends the count for every Saturday or Sunday stepped
        /// onto, so the result is a workday. Example: Friday plus 1 steps onto Saturday and
        /// Sunday, so it moves 3 days to Monday.
        /// </summary>
        internal DateTime AddWorkdays(DateTime startDate, int daysToAdd)
        {
            // tempDate walks one day at a time only to detect weekend days. Each weekend hit
            // raises daysToAdd, so the loop runs further, and the result is then applied to
            // startDate in a single step. Example: Monday minus 1 steps onto Sunday and Saturday,
            // so it moves back 3 days to Friday.
            DateTime tempDate = new DateTime(startDate.Ticks);
            bool isNegativ = daysToAdd < 0 ? true : false;
            daysToAdd = Math.Abs(daysToAdd);
            //Now u can work with the daysToAdd without sign
            //A sundays and Saturdays could be between the daysToAdd
            for (int i = 0; i < daysToAdd; i++)
            {
                //Add or remove a day, dependent on the sign
                if (isNegativ)
                {
                    tempDate = tempDate.AddDays(-1);
                }
                else
                {
                    tempDate = tempDate.AddDays(1);
                }

                if (tempDate.DayOfWeek == DayOfWeek.Sunday || tempDate.DayOfWeek == DayOfWeek.Saturday)
                {
                    //Set the repeat
                    daysToAdd++;
                }
            }

            //Finally add the result
            if (isNegativ)
            {
                startDate = startDate.AddDays(-daysToAdd);
            }
            else
            {
                startDate = startDate.AddDays(daysToAdd);
            }
            return startDate;
        }

        /// <summary>
        /// Inclusive on both ends and compared on the date part only, so the time of day of any
        /// argument never matters.
        /// </summary>
        internal bool DateIsInInterval(DateTime startDate, DateTime endDate, DateTime dateToCheck)
        {
            if (dateToCheck.Date >= startDate.Date && dateToCheck.Date <= endDate.Date)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the 1-based quarter number of actualReferenceDate counted from the quarter of
        /// dateOfFirstParticipation. The dates are swapped first when given in reverse, so the loop
        /// always moves toward the later date and ends. Example: first 2021-02-10, reference
        /// 2021-08-05; Q1 ends 2021-03-31, so the count starts at 2. 2021-05-10 falls in Q2, which
        /// does not hold the reference, so it becomes 3; 2021-08-10 falls in Q3, which does, so the
        /// result is 3.
        /// </summary>
        internal int GetParticipationQuarter(DateTime dateOfFirstParticipation, DateTime actualReferenceDate)
        {
            if (actualReferenceDate < dateOfFirstParticipation)
            { //switch
                DateTime tmp = dateOfFirstParticipation;
                dateOfFirstParticipation = actualReferenceDate;
                actualReferenceDate = tmp;
            }

            WeldelorQuarter firstDayAsQuarter = new WeldelorQuarter(dateOfFirstParticipation);
            DateTime quarterEnd = firstDayAsQuarter.GetEndDate();
            int quarterIndex = 0;


            //Ableiten von P86 aus dem aktuellen Leistungsdatum
            if (DateIsInInterval(dateOfFirstParticipation, quarterEnd, actualReferenceDate))
            {
                return 1;
            }
            else
            {
                quarterIndex = 2;
            }

            bool result = false;
            do
            {
                // Stepping three months from the participation date always lands in the next
                // quarter, so each iteration checks exactly one further quarter.
                dateOfFirstParticipation = dateOfFirstParticipation.AddMonths(3);
                WeldelorQuarter tmpQuarter = new WeldelorQuarter(dateOfFirstParticipation);
                DateTime quarterStart = tmpQuarter.GetStartDate();
                DateTime quarterEnd2 = tmpQuarter.GetEndDate();
                if (!DateIsInInterval(quarterStart, quarterEnd2, actualReferenceDate))
                {
                    quarterIndex++;
                }
                else
                {
                    result = true;
                }

            } while (result == false);

            return quarterIndex;
        }

        /// <summary>
        /// Counts only historic services with the same service number and a different id whose date
        /// falls in the quarter of aktLeistung.Date; current services are not counted.
        /// </summary>
        internal int GetQuarterlyOccurrenceOfLeistung(VerifierLeistung aktLeistung)
        {
            WeldelorQuarter aktQuarter = new WeldelorQuarter(aktLeistung.Date);
            DateTime quarterStart = aktQuarter.GetStartDate();
            DateTime quarterEnd = aktQuarter.GetEndDate();

            int duplicateCounter = 0;
            foreach (VerifierLeistung leistung in this.GetAllHistoricLeistungenForLeistungsZiffer(aktLeistung))
            {
                if (DateIsInInterval(quarterStart, quarterEnd, leistung.Date))
                {
                    duplicateCounter++;
                }
            }
            return duplicateCounter;
        }

        /// <summary>
        /// Historic counterpart of GetAllLeistungenForLeistungsZiffer: same service number and a
        /// different P4mLeistungID, so the service itself is excluded.
        /// </summary>
        internal List<VerifierLeistung> GetAllHistoricLeistungenForLeistungsZiffer(VerifierLeistung aktLeistung)
        {
            List<VerifierLeistung> result = new List<VerifierLeistung>();
            result.AddRange(_HistoricLeistungen.FindAll(x => x.Leistungsziffer == aktLeistung.Leistungsziffer && x.P4mLeistungID != aktLeistung.P4mLeistungID));
            return result;
        }

        /// <summary>
        /// Tests only whether dateToCheck lies inside the quarter that contains the signing date,
        /// inclusive at both ends. A date earlier in that quarter than the signature also counts.
        /// </summary>
        internal bool DateIsInFirstQuarterOfParticipation(DateTime dateContractSigned, DateTime dateToCheck)
        {
            WeldelorQuarter signDateQuarter = new WeldelorQuarter(dateContractSigned);
            DateTime quarterStart = signDateQuarter.GetStartDate();
            DateTime quarterEnd = signDateQuarter.GetEndDate();

            return DateIsInInterval(quarterStart, quarterEnd, dateToCheck);
        }

        /// <summary>
        /// For each other service with the same number, in the current or historic list,
        /// GetParticipationQuarter returning 1 means both dates share a quarter. One quarterly
        /// error is then reported and the search stops. Service numbers without an error text
        /// produce null, which ReportError ignores.
        /// </summary>
        internal void CheckQuarterlyOccurrenceOfLeistung(VerifierLeistung aktLeistung, VerifyStatus verifyStatus)
        {
            if (aktLeistung != null)
            {
                foreach (VerifierLeistung leistung in this.GetAllLeistungenForLeistungsZiffer(aktLeistung))
                {
                    if (this.GetParticipationQuarter(ConvertUtil.ConvertString2Date(aktLeistung.DateAsString, 2), ConvertUtil.ConvertString2Date(leistung.DateAsString, 2)) == 1)
                    {
                        verifyStatus = VerifyStatus.FAILED;
                        ReportError(GetVerifierErrorForQuarterlyOccurrence(aktLeistung.Leistungsziffer, aktLeistung.P4mLeistungID));
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Single-number form of CheckOccurrenceOfOtherLeistungenAtTheSameDay. It reports the
        /// daily-occurrence error for aktLeistung's own service number when a match is found.
        /// </summary>
        internal void CheckOccurrenceOfOtherLeistungAtTheSameDay(VerifierLeistung aktLeistung, string otherZiffer, VerifyStatus verifyStatus)
        {
            if (this.CheckOccurrenceOfOtherLeistungenAtTheSameDay(aktLeistung, new string[] { otherZiffer }))
            {
                verifyStatus = VerifyStatus.FAILED;
                ReportError(GetVerifierErrorForDailyOccurrence(aktLeistung.Leistungsziffer, aktLeistung.P4mLeistungID));
            }
        }

        /// <summary>
        /// The search list holds current and historic services except those with both the same
        /// number and the same id as aktLeistung. A listed number counts when its date string,
        /// parsed with format 2, equals aktLeistung's date. A null aktLeistung or an empty number
        /// array gives false.
        /// </summary>
        internal bool CheckOccurrenceOfOtherLeistungenAtTheSameDay(VerifierLeistung aktLeistung, string[] ziffern)
        {
            if (aktLeistung != null)
            {
                List<VerifierLeistung> searchList = new List<VerifierLeistung>();

                //Die GetAllLeistungenFor... müssen hier zusammengeführt werden
                searchList.AddRange(_Leistungen.FindAll(x => x.Leistungsziffer != aktLeistung.Leistungsziffer || x.P4mLeistungID != aktLeistung.P4mLeistungID));
                searchList.AddRange(_HistoricLeistungen.FindAll(x => x.Leistungsziffer != aktLeistung.Leistungsziffer || x.P4mLeistungID != aktLeistung.P4mLeistungID));

                foreach (string ziffer in ziffern)
                {
                    if (searchList.Exists(x => string.Equals(ziffer, x.Leistungsziffer) && object.Equals(ConvertUtil.ConvertString2Date(aktLeistung.DateAsString, 2), ConvertUtil.ConvertString2Date(x.DateAsString, 2))))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Builds the error for a forbidden same-day combination, keyed by the service being
        /// checked. The field name is "Benefit:&lt;label&gt;". Any number not listed returns null,
        /// so no error is recorded for it.
        /// </summary>
        private VerifierError GetVerifierErrorForDailyOccurrence(string ziffer, string leistungsID)
        {
            switch (ziffer)
            {
                case "0004":
                    return new VerifierError(String.Format("{0}:{1}", VerifierResources.Benefit, VerifierResources.SubstituteFlatCharge), VerifierResources.Verifier_FlatCharge_On_Same_Day_Error, VerifierErrorType.Fatal, leistungsID);
                case "0005":
                    return new VerifierError(String.Format("{0}:{1}", VerifierResources.Benefit, VerifierResources.FlatCharge), VerifierResources.Verifier_SubstituteFlatCharge_On_Same_Day_Error, VerifierErrorType.Fatal, leistungsID);
                case "01100":
                    return new VerifierError(String.Format("{0}:{1}", VerifierResources.Benefit, VerifierResources.Unforeseen_Usage_1), VerifierResources.Verifier_Unforeseen_Usage_2_On_Same_Day_Error, VerifierErrorType.Fatal, leistungsID);
                case "01101":
                    return new VerifierError(String.Format("{0}:{1}", VerifierResources.Benefit, VerifierResources.Unforeseen_Usage_2), VerifierResources.Verifier_Unforeseen_Usage_1_On_Same_Day_Error, VerifierErrorType.Fatal, leistungsID);
                case "VP":
                    return new VerifierError(String.Format("{0}:{1}", VerifierResources.Benefit, VerifierResources.SubstituteFlatCharge), VerifierResources.Verifier_FlatCharge_On_Same_Day_Error, VerifierErrorType.Fatal, leistungsID);
                case "ZP":
                    return new VerifierError(String.Format("{0}:{1}", VerifierResources.Benefit, VerifierResources.FlatCharge), VerifierResources.Verifier_SubstituteFlatCharge_On_Same_Day_Error, VerifierErrorType.Fatal, leistungsID);
                case "BE":
                    return new VerifierError(String.Format("{0}:{1}", VerifierResources.Benefit, VerifierResources.Visitation), VerifierResources.Verifier_BE_Visitation_On_Same_Day_With_VP_SubstituteFlatCharge_Error, VerifierErrorType.Fatal, leistungsID);
                case "MB":
                    return new VerifierError(String.Format("{0}:{1}", VerifierResources.Benefit, VerifierResources.CoVisitation), VerifierResources.Verifier_Be_Visitation_On_Same_Day_Error, VerifierErrorType.Fatal, leistungsID);
            }
            return null;
        }

        /// <summary>
        /// Compares calendar year numbers only, not the actual time between dates. Example:
        /// 2019-12-31 and 2020-01-02 are 1 apart, so a requirement of 1 year passes. Any
        /// same-numbered current or historic service closer than the required count returns false,
        /// and no such service returns true.
        /// </summary>
        internal bool CalendarYearsHaveExpiredSinceLastPrescription(VerifierLeistung actualLeistung, int calendarYearsToBeExpired)
        {
            foreach (VerifierLeistung leistung in this.GetAllLeistungenForLeistungsZiffer(actualLeistung))
            {
                if ((Math.Abs(leistung.Date.Year - actualLeistung.Date.Year)) < calendarYearsToBeExpired)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns true (an occurrence exists) as soon as a same-numbered service lies less than
        /// `years` pseudo-years from actualLeistung. Because IsValidAge also fails on unsupported
        /// date formats, an unparsable date string counts as an occurrence too.
        /// </summary>
        protected bool CheckYearlyOccurrenceOfLeistung(VerifierLeistung actualLeistung, int years)
        {
            foreach (VerifierLeistung leistung in this.GetAllLeistungenForLeistungsZiffer(actualLeistung))
            {

                if (!IsValidTimeSpan(leistung.DateAsString, actualLeistung.DateAsString, years))
                {
                    return true;
                }

            }
            return false;
        }

        internal bool CheckYearlyOccurrenceOfLeistung(VerifierLeistung actualLeistung)
        {
            return this.CheckYearlyOccurrenceOfLeistung(actualLeistung, 1);
        }

        /// <summary>
        /// Collects current services first, then historic ones, both with the same service number
        /// and a different P4mLeistungID. Entries are not deduplicated across the two lists.
        /// </summary>
        internal List<VerifierLeistung> GetAllLeistungenForLeistungsZiffer(VerifierLeistung actualLeistung)
        {
            List<VerifierLeistung> result = new List<VerifierLeistung>();
            result.AddRange(_Leistungen.FindAll(x => x.Leistungsziffer == actualLeistung.Leistungsziffer && x.P4mLeistungID != actualLeistung.P4mLeistungID));
            result.AddRange(_HistoricLeistungen.FindAll(x => x.Leistungsziffer == actualLeistung.Leistungsziffer && x.P4mLeistungID != actualLeistung.P4mLeistungID));
            return result;
        }

        /// <summary>
        /// The +1 counts the birth day as day 1: a referenceDate equal to birthDate returns 1.
        /// </summary>
        public int GetDaysOfLife(DateTime referenceDate, DateTime birthDate)
        {
            return (referenceDate - birthDate).Days + 1;
        }

        /// <summary>
        /// Days 0–6 after birth are week 1, days 7–13 week 2, and so on.
        /// </summary>
        public int GetWeeksOfLife(DateTime referenceDate, DateTime birthDate)
        {
            return ((referenceDate - birthDate).Days / 7) + 1;
        }

        /// <summary>
        /// Counts calendar months and adds one unless the day of month has not yet been reached.
        /// Example: born 2020-01-15, reference 2020-03-14 gives 2; reference 2020-03-15 gives 3.
        /// </summary>
        public int GetMonthsOfLife(DateTime referenceDate, DateTime birthDate)
        {
            int monthDifference = (referenceDate.Year * 12 + referenceDate.Month) - (birthDate.Year * 12 + birthDate.Month);
            if (referenceDate.Day < birthDate.Day)
            {
                return monthDifference;
            }
            return monthDifference + 1;
        }

        /// <summary>
        /// Error for a service reported more than once per quarter, keyed by service number.
        /// Unlisted numbers return null, which ReportError ignores.
        /// </summary>
        internal VerifierError GetVerifierErrorForQuarterlyOccurrence(string ziffer, string leistungId)
        {
            switch (ziffer)
            {
                case "0002":
                    return new VerifierError(String.Format("{0}:{1}", VerifierResources.Benefit, VerifierResources.TreatmentFlatCharge), VerifierResources.Verifier_TreatmentFlatCharge_P2_Once_Per_Quarter_Error, VerifierErrorType.Fatal, leistungId);
                case "0003":
                    return new VerifierError(String.Format("{0}:{1}", VerifierResources.Benefit, VerifierResources.SurchargeForChronicallIllness), VerifierResources.Verifier_Treatment_Patients_With_ChronicallIllness_P3a_Surcharge_Once_Per_Quarter_Error, VerifierErrorType.Fatal, leistungId);
                case "0004":
                    return new VerifierError(String.Format("{0}:{1}", VerifierResources.Benefit, VerifierResources.SubstituteFlatCharge), VerifierResources.Verifier_Benefit_SubstituteFlatCharge_Once_Per_Quarter_Error, VerifierErrorType.Fatal, leistungId);
                    case "0006":
                    return new VerifierError(String.Format("{0}:{1}", VerifierResources.Benefit, VerifierResources.SubstituteFlatCharge), VerifierResources.Verifier_Co_Treatment_Patients_With_ChronicallIllness_P3a_Surcharge_Once_Per_Quarter_Error, VerifierErrorType.Fatal, leistungId);
                case "0010":
                    return new VerifierError(String.Format("{0}:{1}", VerifierResources.Benefit, VerifierResources.VERAH_Surcharge), VerifierResources.Verifier_VERAH_Surcharge_Once_Per_Quarter_Error, VerifierErrorType.Fatal, leistungId);
                case "21":
                    return new VerifierError(String.Format("{0}:{1}", VerifierResources.Benefit, VerifierResources.CoordinationFlatCharge), VerifierResources.Verifier_CoordinationFlatCharge_Once_Per_Quarter_At_Beginning_Of_Following_Quarter_Error, VerifierErrorType.Fatal, leistungId);
                case "1":
                    return new VerifierError(String.Format("{0}:{1}", VerifierResources.Benefit, VerifierResources.RegistrationAndCoordinationFlatCharge), VerifierResources.Verifier_Enrollment_And_CoordinationFlatCharge_Once_Per_Quarter_Of_Enrollment_Error, VerifierErrorType.Fatal, leistungId);
                case "31":
                    return new VerifierError(String.Format("{0}:{1}", VerifierResources.Benefit, VerifierResources.BenefitNumber), VerifierResources.Verifier_Enrollment_Once_Per_Quarter_Error, VerifierErrorType.Fatal, leistungId);
                case "32":
                    return new VerifierError(String.Format("{0}:{1}", VerifierResources.Benefit, VerifierResources.BenefitNumber), VerifierResources.Verifier_FollowUpEnrollment_Once_Per_Quarter_Error, VerifierErrorType.Fatal, leistungId);
                case "GP":
                    return new VerifierError(String.Format("{0}:{1}", VerifierResources.Benefit, VerifierResources.GP_BaseFlatCharge), VerifierResources.Verifier_GP_BaseFlatCharge_Once_Per_Quarter_Error, VerifierErrorType.Fatal, leistungId);

                case "BBP":
                    return new VerifierError(String.Format("{0}:{1}", VerifierResources.Benefit, VerifierResources.BBP_MedicalAttendanceFlatCharge), VerifierResources.Verifier_BBP_MedicalAttendanceFlatCharge_Once_Per_Quarter_Error,VerifierErrorType.Fatal, leistungId);

                case "VP":
                    return new VerifierError(String.Format("{0}:{1}", VerifierResources.Benefit, VerifierResources.VP_SubstituteFlatCharge), VerifierResources.Verifier_VP_SubstituteFlatCharge_Once_Per_Quarter_Error,VerifierErrorType.Fatal, leistungId);

            }
            return null;
        }

        /// <summary>
        /// Scans every current and historic service except the one identical in number and id. It
        /// is true when any service with exactly otherZiffer (ordinal) shares aktLeistung's quarter
        /// and year; the loop keeps going after a hit but the result stays true.
        /// </summary>
        internal bool OtherLeistungWasPrescriptedInSameQuarter(string otherZiffer, VerifierLeistung aktLeistung)
        {
            bool found = false;
            List<VerifierLeistung> searchList = new List<VerifierLeistung>();
            searchList.AddRange(_Leistungen.FindAll(x => x.Leistungsziffer != aktLeistung.Leistungsziffer || x.P4mLeistungID != aktLeistung.P4mLeistungID));
            searchList.AddRange(_HistoricLeistungen.FindAll(x => x.Leistungsziffer != aktLeistung.Leistungsziffer || x.P4mLeistungID != aktLeistung.P4mLeistungID));

            foreach (VerifierLeistung leistung in searchList)
            {
                if (string.Equals(leistung.Leistungsziffer, otherZiffer, StringComparison.Ordinal) && this.DatesAreInSameQuarter(ConvertUtil.ConvertString2Date(aktLeistung.DateAsString, 2), ConvertUtil.ConvertString2Date(leistung.DateAsString, 2)))
                {
                    found = true;
                }
            }
            return found;
        }

        /// <summary>
        /// The year must match as well, since the quarter index alone repeats every year.
        /// </summary>
        internal bool DatesAreInSameQuarter(DateTime actalDate, DateTime oldDate)
        {
            if (WeldelorQuarter.GetQuarterIndex(actalDate) == WeldelorQuarter.GetQuarterIndex(oldDate) &&
                actalDate.Year == oldDate.Year)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each missing field (first name, last name, zip) is reported separately, so one call can
        /// add up to three errors. If all are present, the incoming status is returned unchanged,
        /// keeping a FAILED from earlier checks.
        /// </summary>
        internal VerifyStatus CheckPatientPersonalData(VerifyStatus verifyStatus)
        {
            if (string.IsNullOrEmpty(this._Patient.FirstName))
            {
                verifyStatus = VerifyStatus.FAILED;
                ReportError(new VerifierError(String.Format("{0}:{1}", VerifierResources.Patient, VerifierResources.FirstName), VerifierResources.Verifier_Patient_Missing_FirstName_Error, VerifierErrorType.Fatal));
            }
            if (string.IsNullOrEmpty(this._Patient.Name))
            {
                verifyStatus = VerifyStatus.FAILED;
                ReportError(new VerifierError(String.Format("{0}:{1}", VerifierResources.Patient, VerifierResources.LastName), VerifierResources.Verifier_Patient_Missing_LastName_Error, VerifierErrorType.Fatal));
            }
            if (string.IsNullOrEmpty(this._Patient.Zip))
            {
                verifyStatus = VerifyStatus.FAILED;
                ReportError(new VerifierError(String.Format("{0}:{1}", VerifierResources.Patient, VerifierResources.ZipCode), VerifierResources.Verifier_Patient_Missing_ZipCode_Error, VerifierErrorType.Fatal));
            }
            return verifyStatus;
        }

        /// <summary>
        /// Needs Check to have set _VersicherungsNachweis and _Data. The IK lookup uses the quarter
        /// and year from the data for its fallback contract search. The two failures are reported
        /// independently.
        /// </summary>
        protected VerifyStatus CheckPatientInsuranceData(VerifyStatus verifyStatus, string contractIdentifyingName, string contractName)
        {
            if (!this.IsValidIK(this._VersicherungsNachweis.KrankenkassennummerIK, contractIdentifyingName, contractIdentifyingName, this._Data.Quarter, this._Data.QuarterYear, this._Data.HealthInsuranceDataProvider)) 
            {
                verifyStatus = VerifyStatus.FAILED;
                ReportError(new VerifierError(String.Format("{0}:{1}", VerifierResources.ProofOfInsurance, VerifierResources.VKNR),String.Format(VerifierResources.Verifier_Ik_To_Contract_Correlation_Error, contractName), VerifierErrorType.Fatal));
            }
            if (!this.IsValidVersichertenNr(this._VersicherungsNachweis.Versichertennummer))
            {
                verifyStatus = VerifyStatus.FAILED;
                ReportError(new VerifierError(String.Format("{0}:{1}", VerifierResources.ProofOfInsurance, VerifierResources.InsuranceNumber), VerifierResources.Verifier_InsuranceNumber_Format_Or_Empty_Error, VerifierErrorType.Fatal));
            }

            return verifyStatus;
        }

        /// <summary>
        /// Reports an invalid LANR using the validator's own message, or a default resource text
        /// when it gives none. It then requires a membership id only when a contract valid today is
        /// found and it is not a Consultant contract.
        /// </summary>
        protected VerifyStatus CheckCareProviderData(VerifyStatus verifyStatus)
        {
            if (!this.IsValidLANR(this._Data.CareProvider.Lanr))
            { 
                verifyStatus = VerifyStatus.FAILED;
                string validationMessage = string.Empty;
                LANRValidator.ValidateLANR(this._Data.CareProvider.Lanr, out validationMessage);
                if (string.IsNullOrEmpty(validationMessage))
                {
                    validationMessage = VerifierResources.Verifier_Missing_LANR_For_Corntact_Error;
                }
                ReportError(new VerifierError(String.Format("{0}:{1}", VerifierResources.AuthorizedPhysician, VerifierResources.LANR), validationMessage, VerifierErrorType.Fatal));
            }

            if (_Data.Contract.IdentifyingName != null)
            {
                IntegratedCareContract serviceContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(_Data.CostCenterId, _Data.Contract.IdentifyingName, DateTime.Today);
                //Hausarzt-Plus muss erfüllt sein
                //DVO Verträge haben keine Ansprechpersonen

                if (serviceContract != null && !serviceContract.Consultant && !this.IsWeldelorMitgliedsnummerSet(this._Data.CareProvider))
                {
                    verifyStatus = VerifyStatus.FAILED;
                    ReportError(new VerifierError(String.Format("{0}:{1}", VerifierResources.AuthorizedPhysician, VerifierResources.WeldelorMembershipId), VerifierResources.Verifier_WeldelorMitgliedsnummer_Message, VerifierErrorType.Fatal));
                }
            }

            return verifyStatus;
        }

        /// <summary>
        /// True when any listed service number appears among the other current or historic services
        /// in the same quarter as aktLeistung, judged by GetParticipationQuarter returning 1.
        /// Number matching is ordinal.
        /// </summary>
        internal bool ExcludeQuarterlyCombination(VerifierLeistung aktLeistung, string[] ziffern)
        {
            if (aktLeistung != null)
            {
                List<VerifierLeistung> searchList = new List<VerifierLeistung>();
                
                //Die GetAllLeistungenFor... müssen hier zusammengeführt werden
                searchList.AddRange(_Leistungen.FindAll(x => x.Leistungsziffer != aktLeistung.Leistungsziffer || x.P4mLeistungID != aktLeistung.P4mLeistungID));
                searchList.AddRange(_HistoricLeistungen.FindAll(x => x.Leistungsziffer != aktLeistung.Leistungsziffer || x.P4mLeistungID != aktLeistung.P4mLeistungID));

                foreach (string ziffer in ziffern)
                {
                    foreach (VerifierLeistung leistung in searchList)
                    {
                        if (string.Equals(ziffer, leistung.Leistungsziffer, StringComparison.Ordinal) && this.GetParticipationQuarter(ConvertUtil.ConvertString2Date(aktLeistung.DateAsString, 2), ConvertUtil.ConvertString2Date(leistung.DateAsString, 2)) == 1)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Like ExcludeQuarterlyCombination but with no date condition: any other service with a
        /// listed number, at any date, makes it true.
        /// </summary>
        internal bool ExcludeCombination(VerifierLeistung aktLeistung, string[] ziffern)
        {
            if (aktLeistung != null)
            {
                List<VerifierLeistung> searchList = new List<VerifierLeistung>();
                
                //Die GetAllLeistungenFor... müssen hier zusammengeführt werden
                searchList.AddRange(_Leistungen.FindAll(x => x.Leistungsziffer != aktLeistung.Leistungsziffer || x.P4mLeistungID != aktLeistung.P4mLeistungID));
                searchList.AddRange(_HistoricLeistungen.FindAll(x => x.Leistungsziffer != aktLeistung.Leistungsziffer || x.P4mLeistungID != aktLeistung.P4mLeistungID));


                foreach (string ziffer in ziffern)
                {
                        if (searchList.Exists(x => x.Leistungsziffer == ziffer))
                        {
                            return true;
                        }
               }
            }
            return false;
        }

        #endregion

        #region IVerifier Members

        /// <summary>
        /// The entry points below all run Check, so subclasses that override them can rely on the
        /// shared fields being set once base.Check has returned.
        /// </summary>
        public virtual VerifyStatus CheckPatientData(VerifierData data, int patientIndex)
        {
            return this.Check(data, patientIndex);
        }

        public virtual VerifyStatus CheckLeistungen(VerifierData data, int patientIndex)
        {
            return this.Check(data, patientIndex);
        }

        /// <summary>
        /// Does not call Check, so the shared fields keep whatever the previous call left in them.
        /// </summary>
        public virtual VerifyStatus CheckVerordnungsData(VerifierData data, int patientIndex)
        {
            return VerifyStatus.OK;
        }

        public virtual VerifyStatus CheckPrescriptionData(VerifierData data, int patientIndex)
        {
            return this.Check(data, patientIndex);
        }

        #endregion
    }
}
