/*
 * Turns setup data from a provider into nested lists of Leistung validators. The constructor
 * registers one validator instance per name with the base factory. BuildAllValidators then asks
 * the provider for a list of setup-data lists and walks it in order. For each setup entry it
 * creates a validator by name, passing its attributes as a trimmed string dictionary, stamps the
 * identity and error properties on it, and adds it to the inner list that matches its setup-data
 * list. The work runs through two fields that every build overwrites, so overlapping builds on one
 * instance would share them.
 */
using System.Collections.Generic;

using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract;
using Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation.Validator;
using Dorrezo.Common;
using Dorrezo.Common.Validation;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Core.Validation
{
    /// <summary>
    /// Define LeistungsValidatorFactory for creating easily leistungsvalidator.
    /// </summary>
    public class LeistungsValidatorFactory : ValidatorFactory<string, VerifierLeistung>,ILeistungsValidatorFactory
    {
        /// <summary>
        /// Held only to be queried in BuildAllValidators. Each build fetches the setup data afresh,
        /// so changes the provider makes between calls show up in the next result.
        /// </summary>
        private readonly IValidatorSetupDataProvider _ValidatorSetupDataProvider;
        // Listen zum Aufbau des Models
        private List<IList<IValidator<VerifierLeistung>>> _ListOfValidatorLists;
        /// <summary>
        /// Filled by BuildAllValidators just before the validator lists are built. Its outer order
        /// decides the outer order of _ListOfValidatorLists: setup list i becomes validator list i.
        /// </summary>
        private IList<IList<ValidatorSetupData>> _ListOfSetupDataLists;
        /// <summary>
        /// Ctor for ValidatorFactory
        /// </summary>
        /// <param name="setupDataProvider">set IValidatorSetupDataProvider instance</param>
        public LeistungsValidatorFactory(IValidatorSetupDataProvider setupDataProvider)
        {
            // Checked before anything is registered, so the factory is never built around a null
            // provider.
            Guard.ArgumentNotNull(setupDataProvider, "setupDataProvider");
            _ValidatorSetupDataProvider = setupDataProvider;
            
            // These strings are the keys that ValidatorSetupData.Name is later passed under in
            // CreateNewInstance. A setup entry can only reach a validator if its name is spelled
            // exactly like one of these keys.
            AnnounceValidator("AllowedOncePerParticipationValidator", new AllowedOncePerParticipationValidator());
            AnnounceValidator("AllowedPerParticipationYearValidator", new AllowedPerParticipationYearValidator());
            AnnounceValidator("CalendarYearValidator", new CalendarYearValidator());
            AnnounceValidator("CareProviderHasVerahMerkmalValidator", new CareProviderHasVerahMerkmalValidator());
            AnnounceValidator("DailyOccurrenceValidator", new DailyOccurrenceValidator());
            AnnounceValidator("DateWithinCertainQuarterOfParticipationYearValidator", new DateWithinCertainQuarterOfParticipationYearValidator());
            AnnounceValidator("DayOfLifeIntervalValidator", new DayOfLifeIntervalValidator());
            AnnounceValidator("DayOfLifeMaxValidator", new DayOfLifeMaxValidator());
            AnnounceValidator("ExcludeOtherLeistungWithInxYearsValidator", new ExcludeOtherLeistungWithInxYearsValidator());
            AnnounceValidator("ExcludeOtherLeistungInTheSameQuarterValidator", new ExcludeOtherLeistungInTheSameQuarterValidator());
            AnnounceValidator("ExcludeOtherLeistungInTheSameWeekValidator", new ExcludeOtherLeistungInTheSameWeekValidator());
            AnnounceValidator("ExcludeOtherLeistungOnTheSameDayValidator", new ExcludeOtherLeistungOnTheSameDayValidator());
            AnnounceValidator("WeldelorNumberValidator", new WeldelorNumberValidator());
            AnnounceValidator("HeaderDateValidator", new HeaderDateValidator());
            AnnounceValidator("HolidayValidator", new HolidayValidator());
            AnnounceValidator("IkMatchesVkNrValidator", new IkMatchesVkNrValidator());
            AnnounceValidator("IKSpecificLeistungValidator", new IKSpecificLeistungValidator());
            AnnounceValidator("IkValidator", new IkValidator());
            AnnounceValidator("IncludeOtherLeistungWithInxYearsValidator", new IncludeOtherLeistungWithInxYearsValidator());
            AnnounceValidator("IncludeOtherLeistungOnTheSameDayValidator", new IncludeOtherLeistungOnTheSameDayValidator());
            AnnounceValidator("IncludeOtherLeistungenInTheSameWeekValidator", new IncludeOtherLeistungenInTheSameWeekValidator());
            AnnounceValidator("IncludeOtherLeistungenInTheSameQuarterValidator", new IncludeOtherLeistungenInTheSameQuarterValidator());
            AnnounceValidator("InsuranceNumberValidator", new InsuranceNumberValidator());
            AnnounceValidator("KvkDateValidator", new KvkDateValidator());
            AnnounceValidator("KVKValidityDateFormatValidator", new KVKValidityDateFormatValidator());
            AnnounceValidator("LanrValidator", new LanrValidator());
            AnnounceValidator("MinParticipationQuarterValidator", new MinParticipationQuarterValidator());
            AnnounceValidator("MonthlyTimeSpanValidator", new MonthlyTimeSpanValidator());
            AnnounceValidator("MonthOfLifeIntervalValidator", new MonthOfLifeIntervalValidator());
            AnnounceValidator("NormalParticipationValidator", new NormalParticipationValidator());
            AnnounceValidator("OrtNotEmptyValidator", new OrtNotEmptyValidator());
            AnnounceValidator("OtherLeistungWithInxDaysValidator", new OtherLeistungWithInxDaysValidator());
            AnnounceValidator("ParticipationByProxyValidator", new ParticipationByProxyValidator());
            AnnounceValidator("ParticipationYearValidator", new ParticipationYearValidator());
            AnnounceValidator("PatientBirthdateNotEmptyValidator", new PatientBirthdateNotEmptyValidator());
            AnnounceValidator("PatientFirstNameNotEmptyValidator", new PatientFirstNameNotEmptyValidator());
            AnnounceValidator("PatientGenderValidator", new PatientGenderValidator());
            AnnounceValidator("PatientHasParticipationValidator", new PatientHasParticipationValidator());
            AnnounceValidator("PatientIsChronikerValidator", new PatientIsChronikerValidator());
            AnnounceValidator("PatientLastNameNotEmptyValidator", new PatientLastNameNotEmptyValidator());
            AnnounceValidator("PatientMaxAgeValidator", new PatientMaxAgeValidator());
            AnnounceValidator("PatientMinAgeValidator", new PatientMinAgeValidator());
            AnnounceValidator("PermanentDiagnosisValidator", new PermanentDiagnosisValidator());
            AnnounceValidator("PlzNotEmptyValidator", new PlzNotEmptyValidator());
            // PrescribedWithinWeekdayInterval, PatientSpecificQuarterCompleted and PatientSpecificQuarterBegun
            // are not registered: no file holds them, and the contract rules (Security.Wrapper.AllValidators)
            // never name them, so neither their checks nor their parameters are known.
            AnnounceValidator("QuarterlyOccurrenceValidator", new QuarterlyOccurrenceValidator());
            AnnounceValidator("VkNrValidator", new VkNrValidator());
            AnnounceValidator("WeekOfLifeIntervalValidator", new WeekOfLifeIntervalValidator());
            AnnounceValidator("YearOfLifeIntervalValidator", new YearOfLifeIntervalValidator());
            AnnounceValidator("IncludeAtLeastOneOtherLeistungOnTheSameDayValidator", new IncludeAtLeastOneOtherLeistungOnTheSameDayValidator());
            AnnounceValidator("EnsuredPermanentDiagnoseValidator", new EnsuredPermanentDiagnoseValidator());
            AnnounceValidator("HasOneOfGivenDiagnosesValidator", new HasOneOfGivenDiagnosesValidator());
            AnnounceValidator("AllowedOnNextDayAfterOtherLeistungenValidator", new AllowedOnNextDayAfterOtherLeistungenValidator());
            AnnounceValidator("CompleteDiagnoseForLeistungValidator", new CompleteDiagnoseForLeistungValidator());
            AnnounceValidator("HasOneOfGivenDiagnosesWithOtherLeistungenValidator", new HasOneOfGivenDiagnosesWithOtherLeistungenValidator());
            AnnounceValidator("AllowedOccurrencePerSpecifiedQuartersValidator", new AllowedOccurrencePerSpecifiedQuartersValidator());
            AnnounceValidator("ParticipationHalfYearValidator", new ParticipationHalfYearValidator());
            AnnounceValidator("SubstitutionValidator", new SubstitutionValidator());
            AnnounceValidator("KVRegionValidator", new KVRegionValidator());
            AnnounceValidator("WeeklyOccurrenceValidator", new WeeklyOccurrenceValidator());
            AnnounceValidator("MonthlyOccurrenceValidator", new MonthlyOccurrenceValidator());
        }

        /// <summary>
        /// Call Dataprovider to setup datalists.
        /// Call the build validators method to create model list.
        /// </summary>
        /// <returns>The new multidimensional validator list.</returns>
        public IList<IList<IValidator<VerifierLeistung>>> BuildAllValidators()
        {
            // The fetch must come before the build step, because that step iterates this field.
            // Without it, the first call would iterate null, and later calls would reuse stale
            // setup data.
            _ListOfSetupDataLists = _ValidatorSetupDataProvider.GetSetupDataForAllValidators();
            // Rebuilds the validator lists entirely from the setup data just fetched. The order of
            // validators follows the order of the setup entries exactly.
            BuildListOfValidatorListsFromListOfSetupDataLists();
            // Returns the field's current instance. A later call assigns a brand-new outer list,
            // so lists returned earlier are not appended to by later builds.
            return _ListOfValidatorLists;
        }

        private void BuildListOfValidatorListsFromListOfSetupDataLists()
        {
            // A fresh outer list must come first. Otherwise the loop that follows would append to
            // the previous build's result, or fail on a null field during the first build.
            CreateNewListOfValidatorListsInstance();
            CreateNewValidatorListForEachSetupDataList();
        }

        private void CreateNewListOfValidatorListsInstance()
        {
            _ListOfValidatorLists = new List<IList<IValidator<VerifierLeistung>>>();
        }

        private void CreateNewValidatorListForEachSetupDataList()
        {
            // An empty outer setup list gives an empty result list, not null. Example: setup [[A,
            // B], [C]] produces [[validatorA, validatorB], [validatorC]].
            foreach (var currentSetupDataList in _ListOfSetupDataLists)
            {
                CreateValidatorListFromActualSetupDataList(currentSetupDataList);
            }
        }

        private void CreateValidatorListFromActualSetupDataList(IEnumerable<ValidatorSetupData> setupDataList)
        {
            // A new list per setup list keeps the groups apart. An empty setup list still adds an
            // empty validator list, so outer indices stay aligned with the setup data.
            var newValidatorList = new List<IValidator<VerifierLeistung>>();
            CreateNewSingleValidatorForEachSetupDataEntry(setupDataList, newValidatorList);
            // Added only after it is filled, in the same position its setup list held in the outer
            // collection.
            _ListOfValidatorLists.Add(newValidatorList);
        }

        private void CreateNewSingleValidatorForEachSetupDataEntry(IEnumerable<ValidatorSetupData> setupDataList, ICollection<IValidator<VerifierLeistung>> newValidatorList)
        {
            foreach (var currentSetupData in setupDataList)
            {
                // Entries are processed one by one in order, so a validator's position in its
                // inner list equals its setup entry's position.
                CreateValidator(newValidatorList, currentSetupData);
            }
        }

        private void CreateValidator(ICollection<IValidator<VerifierLeistung>> newValidatorList, ValidatorSetupData validatorSetupData)
        {
            // Creation by name and attributes happens first. Identity and error properties are
            // then set on the returned object rather than passed through the attribute dictionary.
            LeistungsValidatorBase newSingleValidator = CreateNewInstance(validatorSetupData);
            // If the created object is not a LeistungsValidatorBase, the as-cast in
            // CreateNewInstance yields null, and this assignment throws NullReferenceException.
            newSingleValidator.ValidatorIdentity = validatorSetupData.ValidatorIdentity;
            newSingleValidator.ErrorProperties = validatorSetupData.ErrorProperties;
            // Only fully stamped validators are added, so every entry in a list carries its
            // identity and error properties from setup.
            newValidatorList.Add(newSingleValidator);
        }

        private LeistungsValidatorBase CreateNewInstance(ValidatorSetupData validatorSetupData)
        {
            // The base factory's CreateValidator receives the setup name and the attribute
            // dictionary built below. Its result is narrowed with as, so a non-matching type
            // becomes null instead of throwing here.
            return CreateValidator(validatorSetupData.Name, CreateValidatorAttributeDictionaryFromSetupData(validatorSetupData.Attributes)) as LeistungsValidatorBase;
        }

        /// <summary>
        /// Create a validator dictionary for a given validator setup data.
        /// </summary>
        /// <param name="setupData">A validator setup data instance.</param>
        /// <returns>A validator attribute dictionary for creating a new validator instance in validator framework.</returns>
        internal IDictionary<string, string> CreateValidatorAttributeDictionaryFromSetupData(IEnumerable<ValidatorSetupAttribute> setupData)
        {
            // Only a null collection is rejected here. An empty collection passes and yields an
            // empty dictionary.
            Guard.ArgumentNotNull(setupData, "setupData");
            var dictionary = new Dictionary<string, string>();
            foreach (var validatorSetupAttribute in setupData)
            {
                // Both name and value are trimmed before insertion, so an attribute " Days " with
                // value " 3" becomes the key "Days" with the value "3". Dictionary.Add throws
                // ArgumentException when two names are equal after trimming, for example "Days"
                // and "Days ". A null name or value throws NullReferenceException at Trim.
                dictionary.Add(validatorSetupAttribute.Name.Trim(), validatorSetupAttribute.Value.Trim());
            }
            // Returns a new dictionary on each call, so validators created from separate setup
            // entries never share one attribute dictionary.
            return dictionary;
        }
    }
}
