/*
 * Builds a form binding service that comes preloaded with a fixed set of field bindings and
 * otherwise passes every call through to one private SimpleBindingService. The preloaded bindings
 * cover cost center and mandator, dates, Schein, patient and care provider data. The constructor
 * runs Initialize, which adds four bindings created fresh for each instance and then the many
 * bindings held in private static readonly fields, so those objects are shared by every
 * FormBindingService instance. Bind, Add, Remove, Contains, Count, Bindings and Release all
 * forward unchanged to the inner service, which decides matching, ordering and duplicates. The
 * aliases pin each short binding name to one namespace.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Diagnoses;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Medication;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient;
using Dorrezo.Fxr.Foundation;

using CostCenterBankAccountNumberBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.CostCenterBankAccountNumberBinding;
using CostCenterBankAccountOwnerBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.CostCenterBankAccountOwnerBinding;
using CostCenterBankNameBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.CostCenterBankNameBinding;
using ValrodexFaxNumberBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.ValrodexFaxNumberBinding;
using ValrodexTelephoneNumberBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.ValrodexTelephoneNumberBinding;
using BkkFaxNumberBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.BkkFaxNumberBinding;
using BkkTelephoneNumberBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.BkkTelephoneNumberBinding;
using ContractDataFaxNumberBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.ContractDataFaxNumberBinding;
using ContractDataTelephoneNumberBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.ContractDataTelephoneNumberBinding;
using CurrentDateAdvertisedMonthBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Other.CurrentDateAdvertisedMonthBinding;
using CurrentDateLongBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Other.CurrentDateLongBinding;
using CurrentDateShortBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Other.CurrentDateShortBinding;
using CurrentQuarterBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Other.CurrentQuarterBinding;
using CurrentYearLongBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Other.CurrentYearLongBinding;
using CurrentYearShortBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Other.CurrentYearShortBinding;
using LocationAndDateBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Other.LocationAndDateBinding;
using ScheinBVGBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Other.ScheinBVGBinding;
using ScheinBGDayOfAccidentDateBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Other.ScheinBGDayOfAccidentDateBinding;
using ScheinBGDayOfAccidentInfoBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Other.ScheinBGDayOfAccidentInfoBinding;
using ScheinBGEmployerInfoBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Other.ScheinBGEmployerInfoBinding;
using ScheinBGPurchaserInfoBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Other.ScheinBGPurchaserInfoBinding;
using PatientAgeBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientAgeBinding;
using PatientAlternativeDomicileBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientAlternativeDomicileBinding;
using PatientAlternativeDomicileWithZipCodeBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientAlternativeDomicileWithZipCodeBinding;
using PatientAlternativeForenameBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientAlternativeForenameBinding;
using PatientAlternativeStreetBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientAlternativeStreetBinding;
using PatientAlternativeSurenameBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientAlternativeSurenameBinding;
using PatientAlternativeSurenameForenameBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientAlternativeSurenameForenameBinding;
using PatientAlternativeZipCodeBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientAlternativeZipCodeBinding;
using PatientBirthdateBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientBirthdateBinding;
using PatientBirthdateLongBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientBirthdateLongBinding;
using PatientBirthdateShortBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientBirthdateShortBinding;
using PatientContractParticipation =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.ContractParticipationBinding;
using PatientDayOfDeliveryBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientDayOfDeliveryBinding;
using PatientDomicileBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientDomicileBinding;
using PatientDomicileWithZipCodeBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientDomicileWithZipCodeBinding;
using PatientForenameBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientForenameBinding;
using PatientGenderUnknownBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientGenderUnknownBinding;
using PatientHealthInsuranceFundAddressBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientHealthInsuranceFundAddressBinding;
using PatientHealthInsuranceFundBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientHealthInsuranceFundBinding;
using PatientHealthInsurfaceFundNrIkBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientHealthInsurfaceFundNrIkBinding;
using PatientHealthInsurfaceFundNrVknrBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientHealthInsurfaceFundNrVknrBinding;
using PatientIdBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientIdBinding;
using PatientInsurancePolicyNumberBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientInsurancePolicyNumberBinding;
using PatientInsurancePolicyStateWithAdditionalBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientInsurancePolicyStateWithAdditionalBinding;
using PatientIsFemaleBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientIsFemaleBinding;
using PatientIsFemaleOrUndefinedBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientIsFemaleOrUndefinedBinding;
using PatientIsMaleBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientIsMaleBinding;
using PatientIsMaleOrUndefinedBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientIsMaleOrUndefinedBinding;
using PatientGenderBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientGenderBinding;
using PatientGenderWithUnknownBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientGenderWithUnknownBinding;
using PatientPhoneNumberBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientPhoneNumberBinding;
using PatientPolicyStateBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientPolicyStateBinding;
using PatientStreetBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientStreetBinding;
using PatientSurenameBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientSurenameBinding;
using PatientSurenameForenameBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientSurenameForenameBinding;
using PatientSurenameForenameWOTBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientSurenameForenameWOTBinding;
using PatientWOPorHealthInsurfaceFundNrVknrBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientWOPorHealthInsurfaceFundNrVknrBinding;
using PatientZipCodeBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientZipCodeBinding;
using PatientInsuranceVkValidUntilBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientInsuranceVkValidUntilBinding;
using PatientInsuranceNumberBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientInsuranceNumberBinding;
using PatientNumberBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientNumberBinding;
using CostCenterBankCodeBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.CostCenterBankCodeBinding;
using CostCenterBankIBANBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.CostCenterBankIBANBinding;
using CostCenterBankBICBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.CostCenterBankBICBinding;
using CostCenterBsnrBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.CostCenterBsnrBinding;
using CostCenterMedicalPracticeName =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.CostCenterMedicalPracticeName;
using PatientHzvInsuredPersonBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientHzvInsuredPersonBinding;
using PatientHzvInsuredDataPersonBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientHzvInsuredDataPersonBinding;
using PatientJobFunctionBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientJobFunctionBinding;
using PatientIsEmployedBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientIsEmployedBinding;
using PatientIsNotEmployedBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientIsNotEmployedBinding;
using PatientBodyHeightBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientBodyHeightBinding;
using PatientBodyWeightBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientBodyWeightBinding;
using PatientBmiBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientBmiBinding;
using PatientSmokingAnamnesisBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientSmokingAnamnesisBinding;
using PatientTitleForenameSurenameBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientTitleForenameSurenameBinding;
using PatientBloodPressureBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientBloodPressureBinding;
using PatientFreeOfChargeBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientFreeOfChargeBinding;
using PatientNotFreeOfChargeBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientNotFreeOfChargeBinding;
using PatientBKKIxdalinParticipationIdBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientBKKIxdalinParticipationIdBinding;
using PatientBKKVAGParticipationIdBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientBKKVAGParticipationIdBinding;
using PatientParticipationTeIdBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientParticipationTeIdBinding;
using PatientParticipationTeCodeBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientParticipationTeCodeBinding;
using MandatorStampBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.MandatorStampBinding;
using MandatorNumberBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.MandatorNumberBinding;
using MandatorStandardBankAccountBankNameBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.MandatorStandardBankAccountBankNameBinding;
using MandatorStandardBankAccountNumberBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.MandatorStandardBankAccountNumberBinding;
using MandatorStandardBankAccountOwnerBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.MandatorStandardBankAccountOwnerBinding;
using MandatorStandardBankAccountBankIdBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.MandatorStandardBankAccountBankIdBinding;
using CostCenterTelephoneAreaCodeAndNumberBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.CostCenterTelephoneAreaCodeAndNumberBinding;
using CostCenterTelephoneAreaCodeBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.CostCenterTelephoneAreaCodeBinding;
using CostCenterTelephoneNumberBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.CostCenterTelephoneNumberBinding;
using CostCenterFaxAreaCodeAndNumberBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.CostCenterFaxAreaCodeAndNumberBinding;
using CostCenterFaxAreaCodeBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.CostCenterFaxAreaCodeBinding;
using CostCenterFaxNumberBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.CostCenterFaxNumberBinding;
using CostCenterStreetWithHouseNumberBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.CostCenterStreetWithHouseNumberBinding;
using CostCenterZipCodeBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.CostCenterZipCodeBinding;
using CostCenterDomicileBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.CostCenterDomicileBinding;
using MandatorHaNumberBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.MandatorHaNumberBinding;
using MandatorHAEVParticipationBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.MandatorHAEVParticipationBinding;
using MandatorNoHAEVParticipationBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.MandatorNoHAEVParticipationBinding;
using CostCenterEmailAddressBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.CostCenterEmailAddressBinding;
using CareProviderForenameAndSurenameBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CareProvider.CareProviderForenameAndSurenameBinding;
using CareProviderSurnameBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CareProvider.CareProviderSurnameBinding;
using CareProviderTitleAndNameBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CareProvider.CareProviderTitleAndNameBinding;
using CareProviderLanrBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CareProvider.CareProviderLanrBinding;
using KBVPruefnummerBFBBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Other.KBVPruefnummerBFBBinding;
using KBVPruefnummerKVDTBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Other.KBVPruefnummerKVDTBinding;
using PatientFormularKopfZeile1Binding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientFormularKopfZeile1Binding;
using PatientFormularKopfZeile3Binding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientFormularKopfZeile3Binding;
using PatientFormularKopfZeile5Binding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientFormularKopfZeile5Binding;
using PatientFormularKopfZeile6Binding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientFormularKopfZeile6Binding;
using PatientFormularKopfZeile7Binding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientFormularKopfZeile7Binding;
using PatientBKKGwqParticipationIdBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientBKKGwqParticipationIdBinding;
using CareProviderTitleBinding = Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CareProvider.CareProviderTitleBinding;
using CareProviderFirstnameBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CareProvider.CareProviderFirstnameBinding;
using PatientIKKclassicParticipationIdBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientIKKclassicParticipationIdBinding;
using PatientLKKBwParticipationIdBinding =
   Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Patient.PatientLKKBwParticipationIdBinding;


namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding
{
	/// <summary>
	///     Binding Service für die Formulare im FormRuntime
	/// </summary>
	public class FormBindingService : IBindingService
	{
		/// <summary>
		/// Its field initializer runs before the constructor body, so this object already exists
		/// when Initialize calls Add on it. As an instance field it gives each FormBindingService
		/// its own registration list, even though most objects put into that list are static and
		/// shared between instances.
		/// </summary>
		private readonly SimpleBindingService _BindingService = new SimpleBindingService();

		/// <summary>
		///     Initializes a new instance of the <see cref="FormBindingService" /> class.
		/// </summary>
		public FormBindingService()
		{
			// This runs once per construction, before the instance is handed back, so callers
			// never see a half-populated service. If a per-instance binding constructor or an Add
			// call throws, the exception leaves the constructor and no object is produced.
			// Initialize is private and called only here, so the preloaded set can only be changed
			// afterwards, with Add and Remove.
			Initialize();
		}

		/// <summary>
		///     Anlegen der Bindings
		/// </summary>
		private void Initialize()
		{
			// Kosten- und Mandantenträger sowie Stempelzeilen
			_BindingService.Add(new CostCenterStampBinding());
			// The two stamp bindings and the diagnoses and medication bindings below are the only
			// objects built with new inside Initialize, so each service owns its own instances of
			// these four. Every other Add passes a private static readonly field that all
			// FormBindingService instances share.
			_BindingService.Add(new MandatorStampBinding());

			// Patient Diagnosen- und Medikationsblatt
			_BindingService.Add(new PatientDiagnosesBinding());
			// These four types are named directly rather than through an alias. Because they are
			// per instance, removing or replacing one of them on this service leaves no other
			// service holding the same object.
			_BindingService.Add(new PatientMedicationBinding());

			// Kassenabrechnung
			_BindingService.Add(_CostCenterBankAccountNumberBinding);
			// From here on every argument is a static field declared further down. Static field
			// initializers have completed by the time Initialize reads them, so none of these
			// arguments is null when passed to Add.
			_BindingService.Add(_CostCenterBankAccountOwnerBinding);
			// Registration order is simply the order of these calls. Whether that order influences
			// which binding SimpleBindingService picks for an instance is decided there, so check
			// that class before moving lines between groups.
			_BindingService.Add(_CostCenterBankNameBinding);
			_BindingService.Add(_MandatorKvNrValidFromBinding);
			// Mandator bindings are mixed into this group, and their aliases point into the
			// CostCenter namespace, so the group and the namespace agree for them.
			_BindingService.Add(_MandatorNumberBinding);
			// The four mandator standard bank account bindings sit in the same group as the cost
			// center bank bindings, so a single service carries both sets.
			_BindingService.Add(_MandatorStandardBankAccountNumberBinding);
			_BindingService.Add(_MandatorStandardBankAccountBankIdBinding);
			_BindingService.Add(_MandatorStandardBankAccountBankNameBinding);
			_BindingService.Add(_MandatorStandardBankAccountOwnerBinding);
			// There are three telephone bindings here and three fax bindings starting three lines
			// further on, each a distinct type and object. Each is registered separately, so each
			// can be removed on its own with Remove<T> using its own type.
			_BindingService.Add(_CostCenterTelephoneAreaCodeAndNumberBinding);
			_BindingService.Add(_CostCenterTelephoneAreaCodeBinding);
			_BindingService.Add(_CostCenterTelephoneNumberBinding);
			_BindingService.Add(_CostCenterFaxAreaCodeAndNumberBinding);
			_BindingService.Add(_CostCenterFaxAreaCodeBinding);
			_BindingService.Add(_CostCenterFaxNumberBinding);
			_BindingService.Add(_CostCenterStreetWithHouseNumberBinding);
			_BindingService.Add(_CostCenterZipCodeBinding);
			_BindingService.Add(_CostCenterDomicileBinding);
			_BindingService.Add(_MandatorHaNumberBinding);
			// This participation binding and the one on the next line are both registered. They
			// are independent objects, and this class does nothing to keep only one of them
			// active.
			_BindingService.Add(_MandatorHAEVParticipationBinding);
			_BindingService.Add(_MandatorNoHAEVParticipationBinding);
			_BindingService.Add(_CostCenterEmailAddressBinding);
			// Bank code, IBAN and BIC are added after the email binding rather than next to the
			// other cost center bank bindings. They end up in the same list either way; only their
			// position in the registration order differs.
			_BindingService.Add(_CostCenterBankCodeBinding);
			_BindingService.Add(_CostCenterBankIBANBinding);
			_BindingService.Add(_CostCenterBankBICBinding);
			_BindingService.Add(_CostCenterBsnrBinding);
      // The alias for this type has no Binding suffix, yet Add accepts it as an IBinding, so the
      // type implements that interface like the others.
      _BindingService.Add(_CostCenterMedicalPracticeName);
			// Like the cost center telephone and fax bindings, these come in telephone and fax
			// pairs, and each member of a pair is a separate static object registered once.
			_BindingService.Add(_BkkTelephoneNumberBinding);
			_BindingService.Add(_BkkFaxNumberBinding);
			_BindingService.Add(_ValrodexTelephoneNumberBinding);
			_BindingService.Add(_ValrodexFaxNumberBinding);
			_BindingService.Add(_ContractDataTelephoneNumberBinding);
			// This is the last of the 33 Add calls in this group. The blank line after it only
			// separates the group visually from the date bindings.
			_BindingService.Add(_ContractDataFaxNumberBinding);

			// These types come from the Other namespace, which has no using directive above, so
			// their short names resolve through the aliases at the top of the file.
			_BindingService.Add(_CurrentDateAdvertisedMonthBinding);
			_BindingService.Add(_CurrentDateLongBinding);
			_BindingService.Add(_CurrentDateShortBinding);
			// Like every binding here, these date objects are created once. readonly fixes only
			// the field reference, so any state such an object keeps between calls is shared by
			// every service that registered it.
			_BindingService.Add(_CurrentQuarterBinding);
			_BindingService.Add(_CurrentYearLongBinding);
			_BindingService.Add(_CurrentYearShortBinding);
			_BindingService.Add(_LocationAndDateBinding);

			// Schein
			_BindingService.Add(_ScheinBVGBinding);
			// The Schein group holds the BVG binding, four BG bindings and the two Pruefnummer
			// bindings. The group comment only labels the lines; the inner service receives one
			// flat sequence.
			_BindingService.Add(_ScheinBGPurchaserInfoBinding);
			_BindingService.Add(_ScheinBGEmployerInfoBinding);
			_BindingService.Add(_ScheinBGDayOfAccidentInfoBinding);
			_BindingService.Add(_ScheinBGDayOfAccidentDateBinding);
			// Like the date bindings, this type and the one on the next line come from the Other
			// namespace. Listing them under the Schein comment has no effect on how they are
			// stored.
			_BindingService.Add(_kbvPruefnummerBFBBinding);
			// The Schein group ends here. Counting the four per-instance bindings, 51 of the 121
			// Add calls in Initialize have run by now: 4 + 33 + 7 + 7.
			_BindingService.Add(_kbvPruefnummerKVDTBinding);

			// PatientenInfo
			_BindingService.Add(_PatientAgeBinding);
			// The Patient namespace is both imported with a using directive and aliased type by
			// type. Every patient alias points into that same namespace, so each short name used
			// in this group means one type.
			_BindingService.Add(_PatientAlternativeDomicileBinding);
			_BindingService.Add(_PatientAlternativeDomicileWithZipCodeBinding);
			_BindingService.Add(_PatientAlternativeForenameBinding);
			_BindingService.Add(_PatientAlternativeStreetBinding);
			_BindingService.Add(_PatientAlternativeSurenameBinding);
			_BindingService.Add(_PatientAlternativeSurenameForenameBinding);
			_BindingService.Add(_PatientAlternativeZipCodeBinding);
			// The three birthdate bindings are added as three separate entries, one object each.
			_BindingService.Add(_PatientBirthdateBinding);
			_BindingService.Add(_PatientBirthdateLongBinding);
			_BindingService.Add(_PatientBirthdateShortBinding);
			_BindingService.Add(_PatientDayOfDeliveryBinding);
			_BindingService.Add(_PatientDomicileBinding);
			_BindingService.Add(_PatientDomicileWithZipCodeBinding);
			_BindingService.Add(_PatientForenameBinding);
			// The gender bindings are spread over this group: GenderUnknown here, and IsFemale,
			// IsMale, Gender and GenderWithUnknown further down. Initialize keeps no grouping, so
			// where a line sits changes only its place in the registration order.
			_BindingService.Add(_PatientGenderUnknownBinding);
			_BindingService.Add(_PatientHealthInsuranceFundBinding);
			_BindingService.Add(_PatientHealthInsuranceFundAddressBinding);
			_BindingService.Add(_PatientHealthInsurfaceFundNrIkBinding);
			_BindingService.Add(_PatientHealthInsurfaceFundNrVknrBinding);
			_BindingService.Add(_PatientIdBinding);
			_BindingService.Add(_PatientInsurancePolicyNumberBinding);
			_BindingService.Add(_PatientInsurancePolicyStateWithAdditionalBinding);
			_BindingService.Add(_PatientIsFemaleBinding);
			_BindingService.Add(_PatientIsMaleBinding);
			_BindingService.Add(_PatientGenderBinding);
			_BindingService.Add(_PatientGenderWithUnknownBinding);
			_BindingService.Add(_PatientPhoneNumberBinding);
			_BindingService.Add(_PatientPolicyStateBinding);
			_BindingService.Add(_PatientStreetBinding);
			_BindingService.Add(_PatientSurenameBinding);
			_BindingService.Add(_PatientSurenameForenameBinding);
			_BindingService.Add(_PatientSurenameForenameWOTBinding);
			_BindingService.Add(_PatientWOPorHealthInsurfaceFundNrVknrBinding);
			_BindingService.Add(_PatientZipCodeBinding);
			_BindingService.Add(_PatientInsuranceVkValidUntilBinding);
			_BindingService.Add(_PatientInsuranceNumberBinding);
			_BindingService.Add(_PatientNumberBinding);
			// Body height, weight and BMI are registered as three independent objects, and this
			// class passes none of them to another.
			_BindingService.Add(_PatientBodyHeightBinding);
			_BindingService.Add(_PatientBodyWeightBinding);
			_BindingService.Add(_PatientBmiBinding);
			_BindingService.Add(_PatientSmokingAnamnesisBinding);
			// The alias PatientContractParticipation names the type ContractParticipationBinding.
			// It is the only alias in the file whose name differs from its target type, so a
			// search for the alias name alone will not find the class.
			_BindingService.Add(_PatientContractParticipation);
			_BindingService.Add(_PatientTitleForenameSurenameBinding);
			_BindingService.Add(_PatientBloodPressureBinding);
			// Free of charge and not free of charge are two separate registered objects, and
			// nothing in this class ties one to the other.
			_BindingService.Add(_PatientFreeOfChargeBinding);
			_BindingService.Add(_PatientNotFreeOfChargeBinding);
			// The two participation id bindings on this line and the next end the patient block.
			// More participation bindings follow under their own group comments, and all land in
			// the same flat list.
			_BindingService.Add(_PatientBKKIxdalinParticipationIdBinding);
			// This is the 49th Add of the patient block, which brings the total so far to 100 of
			// the 121 registrations.
			_BindingService.Add(_PatientBKKVAGParticipationIdBinding);
   
			// The two Te participation bindings are added before the next two participation id
			// groups. As elsewhere, the blank line and the position mean nothing beyond
			// registration order.
			_BindingService.Add(_PatientParticipationTeIdBinding);
			_BindingService.Add(_PatientParticipationTeCodeBinding);

			// IKK classic Teilnahme
			_BindingService.Add(_PatientIKKclassicParticipationIdBinding);

			// LKK Baden-Württemberg Teilnahme
			_BindingService.Add(_PatientLKKBwParticipationIdBinding);

			// This participation id binding is registered apart from the two similar ones in the
			// patient block, after the two groups just above. SimpleBindingService sees it in that
			// position, not next to its namesakes.
			_BindingService.Add(_PatientBKKGwqParticipationIdBinding);

			// HZV
			_BindingService.Add(_PatientHzvInsuredPersonBinding);
			// Both insured person bindings are shared static objects like the rest. Remove on one
			// service goes to that service's own SimpleBindingService, which is a separate object
			// from every other service's.
			_BindingService.Add(_PatientHzvInsuredDataPersonBinding);

			//Job
			_BindingService.Add(_PatientIsNotEmployedBinding);
			_BindingService.Add(_PatientIsEmployedBinding);
			_BindingService.Add(_PatientJobFunctionBinding);

			// Praxis
			_BindingService.Add(_patientFormularKopfZeile1Binding);
			// These five bindings are listed under the Praxis comment, but their aliases place the
			// types in the Patient namespace; the comment only labels them.
			_BindingService.Add(_patientFormularKopfZeile3Binding);
			_BindingService.Add(_patientFormularKopfZeile5Binding);
			_BindingService.Add(_patientFormularKopfZeile6Binding);
			_BindingService.Add(_patientFormularKopfZeile7Binding);

			// CareProvider
			_BindingService.Add(_CareProviderTitleBinding);
			// The care provider types come from the CareProvider namespace, which, like Other, has
			// no using directive above, so their short names are reached through the aliases.
			_BindingService.Add(_CareProviderFirstnameBinding);
			_BindingService.Add(_CareProviderForenameAndSurenameBinding);
			_BindingService.Add(_CareProviderSurnameBinding);
			_BindingService.Add(_CareProviderTitleAndNameBinding);
			// This is the 121st and last Add. Once it returns the constructor completes, and any
			// binding added later through Add is registered after all of these, as far as this
			// class is concerned.
			_BindingService.Add(_CareProviderLanrBinding);

		}

		#region Binding Service

		/// <summary>
		///     Bindet das Property von einem Binding-Objekt an eine Instanz an
		/// </summary>
		/// <param name="instance">
		///     Instanz an der gebunden werden soll
		/// </param>
		/// <param name="context">
		///     Bindungskontext der optionale Kontextinformationen enthält
		///     und mit der Bindung weiter gereicht wird wenn es
		///     mehrere Bindungen gibt
		/// </param>
		/// <returns>
		///     bool: true, falls gebunden wurde
		///     bool: false, falls nicht gebunden wurde
		/// </returns>
		public bool Bind(IBindable instance, BindingContext context)
		{
			// Passes instance and context through unchanged. This class has no binding logic of
			// its own, so SimpleBindingService decides which registered binding, if any, handles
			// the instance and whether the result is true or false.
			return _BindingService.Bind(instance, context);
		}

		/// <summary>
		///     Fügt ein Binding zu den für diesen Service registierten Bindings hinzu
		/// </summary>
		/// <param name="binding">
		/// </param>
		public void Add(IBinding binding)
		{
			// A binding added here joins this service's list after the ones from Initialize. The
			// shared static objects are private fields, so outside code can get hold of them only
			// by enumerating Bindings.
			_BindingService.Add(binding);
		}

		/// <summary>
		///     Entfernt das Binding von diesem Service
		/// </summary>
		/// <param name="binding">
		/// </param>
		public void Remove(IBinding binding)
		{
			// Removal acts on this instance's SimpleBindingService only. The static field keeps
			// its object, so a later new FormBindingService registers it again in its own
			// Initialize.
			_BindingService.Remove(binding);
		}

		/// <summary>
		///     Entfernt ein Binding vom Typ T
		/// </summary>
		/// <typeparam name="T">
		///     Vom BindingInterface abgeleiteter Zieltyp
		/// </typeparam>
		public void Remove<T>() where T : IBinding
		{
			// Removing by type lets a caller drop a built-in binding without holding its private
			// instance. For example, Remove<PatientBmiBinding>() targets the type whose shared
			// object Initialize registered. The constraint limits T to IBinding types.
			_BindingService.Remove<T>();
		}

		/// <summary>
		///     prüft ob ein Binding vorhanden ist
		/// </summary>
		/// <param name="binding">
		///     Binding das gefunden werden soll
		/// </param>
		/// <returns>
		///     bool: true, falls das Binding existiert
		///     bool: false, falls das Binding nicht existiert
		/// </returns>
		public bool Contains(IBinding binding)
		{
			// The answer comes from the inner service and concerns this service's list only.
			// Whether it compares references or uses Equals is decided by SimpleBindingService.
			return _BindingService.Contains(binding);
		}

		/// <summary>
		///     prüft ob ein Binding vom Typ T vorhanden ist
		/// </summary>
		/// <typeparam name="T">
		///     Vom BindingInterface abgeleiteter Zieltyp
		/// </typeparam>
		/// <returns>
		///     bool: true, falls das Binding vorhanden ist
		///     bool: false, falls das Binding nicht vorhanden ist
		/// </returns>
		public bool Contains<T>() where T : IBinding
		{
			// With T set to a built-in type such as CareProviderLanrBinding, this lets a caller
			// test for a preloaded binding without access to the private field holding it.
			return _BindingService.Contains<T>();
		}

		/// <summary>
		///     Returns number of bindings
		/// </summary>
		public int Count
		{
			// Count has no setter here; its value changes only as the inner service's
			// registrations change.
			get
			{
				// Forwarded unchanged. Initialize makes 121 Add calls with 121 distinct objects,
				// so right after construction this reports whatever SimpleBindingService counts
				// for them: 121 if it keeps one entry per added object. Later Add and Remove calls
				// change it from there.
				return _BindingService.Count;
			}
		}

		/// <summary>
		///     Returns bindings enumeration
		/// </summary>
		public IEnumerable<IBinding> Bindings
		{
			// No other member of this class exposes the private static binding objects; this
			// property is the way to reach them.
			get
			{
				// Returns the inner service's enumeration as it is, without wrapping or copying it
				// in this class, so whether it reflects later Add or Remove calls depends on
				// SimpleBindingService.
				return _BindingService.Bindings;
			}
		}

		/// <summary>
		///     Releases all of the Bindings applicable to a specific Instance.
		/// </summary>
		public void Release(IBindable bindable)
		{
			// Only hands the bindable on. This class keeps no per-instance bookkeeping of its own
			// to clear, so whatever releasing involves happens inside SimpleBindingService.
			_BindingService.Release(bindable);
		}

		#endregion

		/// <summary>
		///     Prüft ob das gegebene Objekt vom gegebenen Typ oder einem davon abgeleiteten Typ ist
		/// </summary>
		/// <param name="instance">
		///     Referenz auf zu prüfende Instanz
		/// </param>
		/// <param name="type">
		///     Typ auf den geprüft wird
		/// </param>
		/// <returns>
		///     bool: true, falls die Instanz vom angegebenen oder einem davon abgeleiteten Typ ist
		///     bool: false, falls die Instanz nicht von dem angegebenen Typ ist
		/// </returns>
		private static bool IsFromType(object instance, Type type)
		{
			Type instanceType = instance.GetType();
			return instanceType == type || type.IsAssignableFrom(instanceType);
		}

		/// <summary>
		/// Each static readonly field below is initialised once, before Initialize first reads it,
		/// and then serves every FormBindingService. readonly only stops the field from being
		/// reassigned; the object itself is shared, so any mutable state in a binding type is
		/// visible to all services and threads that use it.
		/// </summary>
		private static readonly CostCenterBankAccountNumberBinding _CostCenterBankAccountNumberBinding =
			new CostCenterBankAccountNumberBinding();

		private static readonly CostCenterBankAccountOwnerBinding _CostCenterBankAccountOwnerBinding =
			new CostCenterBankAccountOwnerBinding();

		private static readonly CostCenterBankNameBinding _CostCenterBankNameBinding = new CostCenterBankNameBinding();

		/// <summary>
		/// The type is spelled out with its full namespace path because no alias exists for it.
		/// This is the field passed to Add in the cost center group.
		/// </summary>
		private static readonly Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.MandatorKvNrValidFromBinding
			_MandatorKvNrValidFromBinding =
				new Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.CostCenter.MandatorKvNrValidFromBinding();

		private static readonly MandatorNumberBinding _MandatorNumberBinding = new MandatorNumberBinding();

		private static readonly MandatorStandardBankAccountNumberBinding _MandatorStandardBankAccountNumberBinding =
			new MandatorStandardBankAccountNumberBinding();

		/// <summary>
		/// Static field initializers run in textual order, so these objects are created in the
		/// order the fields appear here, which differs in places from the order in which Initialize
		/// adds them.
		/// </summary>
		private static readonly
			MandatorStandardBankAccountBankIdBinding _MandatorStandardBankAccountBankIdBinding =
				new MandatorStandardBankAccountBankIdBinding();

		private static readonly
			MandatorStandardBankAccountBankNameBinding _MandatorStandardBankAccountBankNameBinding =
				new MandatorStandardBankAccountBankNameBinding();

		private static readonly
			MandatorStandardBankAccountOwnerBinding _MandatorStandardBankAccountOwnerBinding =
				new MandatorStandardBankAccountOwnerBinding();

		private static readonly
			CostCenterTelephoneAreaCodeAndNumberBinding _CostCenterTelephoneAreaCodeAndNumberBinding =
				new CostCenterTelephoneAreaCodeAndNumberBinding();

		private static readonly
			CostCenterTelephoneAreaCodeBinding _CostCenterTelephoneAreaCodeBinding =
				new CostCenterTelephoneAreaCodeBinding();

		private static readonly
			CostCenterTelephoneNumberBinding _CostCenterTelephoneNumberBinding =
				new CostCenterTelephoneNumberBinding();

		private static readonly
			CostCenterFaxAreaCodeAndNumberBinding _CostCenterFaxAreaCodeAndNumberBinding =
				new CostCenterFaxAreaCodeAndNumberBinding();

		private static readonly CostCenterFaxAreaCodeBinding _CostCenterFaxAreaCodeBinding =
			new CostCenterFaxAreaCodeBinding();

		private static readonly CostCenterFaxNumberBinding _CostCenterFaxNumberBinding =
			new CostCenterFaxNumberBinding();

		private static readonly CostCenterStreetWithHouseNumberBinding _CostCenterStreetWithHouseNumberBinding =
			new CostCenterStreetWithHouseNumberBinding();

		private static readonly CostCenterZipCodeBinding _CostCenterZipCodeBinding = new CostCenterZipCodeBinding();

		private static readonly CostCenterDomicileBinding _CostCenterDomicileBinding =
			new CostCenterDomicileBinding();

		private static readonly MandatorHaNumberBinding _MandatorHaNumberBinding = new MandatorHaNumberBinding();

		/// <summary>
		/// This participation binding and its counterpart below get separate fields and separate
		/// objects, each created once when the class is initialised.
		/// </summary>
		private static readonly
			MandatorHAEVParticipationBinding _MandatorHAEVParticipationBinding = new MandatorHAEVParticipationBinding();

		private static readonly
			MandatorNoHAEVParticipationBinding _MandatorNoHAEVParticipationBinding =
				new MandatorNoHAEVParticipationBinding();

		private static readonly CostCenterEmailAddressBinding _CostCenterEmailAddressBinding =
			new CostCenterEmailAddressBinding();

		private static readonly CostCenterBankCodeBinding _CostCenterBankCodeBinding = new CostCenterBankCodeBinding();

		private static readonly CostCenterBankIBANBinding _CostCenterBankIBANBinding = new CostCenterBankIBANBinding();

		private static readonly CostCenterBankBICBinding _CostCenterBankBICBinding = new CostCenterBankBICBinding();

		private static readonly CostCenterBsnrBinding _CostCenterBsnrBinding = new CostCenterBsnrBinding();

		
    private static readonly CostCenterMedicalPracticeName _CostCenterMedicalPracticeName = new CostCenterMedicalPracticeName();

		private static readonly BkkTelephoneNumberBinding _BkkTelephoneNumberBinding =
			new BkkTelephoneNumberBinding();

		private static readonly BkkFaxNumberBinding _BkkFaxNumberBinding = new BkkFaxNumberBinding();

		private static readonly ValrodexTelephoneNumberBinding _ValrodexTelephoneNumberBinding =
			new ValrodexTelephoneNumberBinding();

		private static readonly ValrodexFaxNumberBinding _ValrodexFaxNumberBinding = new ValrodexFaxNumberBinding();

		private static readonly ContractDataTelephoneNumberBinding _ContractDataTelephoneNumberBinding =
			new ContractDataTelephoneNumberBinding();

		private static readonly ContractDataFaxNumberBinding _ContractDataFaxNumberBinding =
			new ContractDataFaxNumberBinding();

		/// <summary>
		/// The date-related objects are created during type initialisation like all the others
		/// here, so when they are built has no tie to when a form is bound.
		/// </summary>
		private static readonly
			CurrentDateAdvertisedMonthBinding _CurrentDateAdvertisedMonthBinding =
				new CurrentDateAdvertisedMonthBinding();

		private static readonly CurrentDateLongBinding _CurrentDateLongBinding = new CurrentDateLongBinding();

		private static readonly CurrentDateShortBinding _CurrentDateShortBinding = new CurrentDateShortBinding();

		private static readonly CurrentQuarterBinding _CurrentQuarterBinding = new CurrentQuarterBinding();

		private static readonly CurrentYearLongBinding _CurrentYearLongBinding = new CurrentYearLongBinding();

		private static readonly CurrentYearShortBinding _CurrentYearShortBinding = new CurrentYearShortBinding();

		/// <summary>
		/// Like the other date group objects, this one is built with no arguments, so this class
		/// gives it no data.
		/// </summary>
		private static readonly LocationAndDateBinding _LocationAndDateBinding = new LocationAndDateBinding();

		// Schein
		private static readonly ScheinBVGBinding _ScheinBVGBinding = new ScheinBVGBinding();

		private static readonly ScheinBGPurchaserInfoBinding _ScheinBGPurchaserInfoBinding =
			new ScheinBGPurchaserInfoBinding();

		private static readonly ScheinBGEmployerInfoBinding _ScheinBGEmployerInfoBinding =
			new ScheinBGEmployerInfoBinding();

		private static readonly ScheinBGDayOfAccidentInfoBinding _ScheinBGDayOfAccidentInfoBinding =
			new ScheinBGDayOfAccidentInfoBinding();

		private static readonly ScheinBGDayOfAccidentDateBinding _ScheinBGDayOfAccidentDateBinding =
			new ScheinBGDayOfAccidentDateBinding();

		/// <summary>
		/// This field is declared with the full type path, while its sibling below uses the alias.
		/// Both forms name the same type in the Other namespace.
		/// </summary>
		private static readonly Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Other.KBVPruefnummerBFBBinding
			_kbvPruefnummerBFBBinding
				= new Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Binding.Other.KBVPruefnummerBFBBinding();

		private static readonly
			KBVPruefnummerKVDTBinding
				_kbvPruefnummerKVDTBinding = new KBVPruefnummerKVDTBinding();

		//Patient
		private static readonly PatientAgeBinding _PatientAgeBinding = new PatientAgeBinding();

		private static readonly PatientAlternativeDomicileBinding _PatientAlternativeDomicileBinding =
			new PatientAlternativeDomicileBinding();

		private static readonly
			PatientAlternativeDomicileWithZipCodeBinding _PatientAlternativeDomicileWithZipCodeBinding =
				new PatientAlternativeDomicileWithZipCodeBinding();

		private static readonly PatientAlternativeForenameBinding _PatientAlternativeForenameBinding =
			new PatientAlternativeForenameBinding();

		private static readonly PatientAlternativeStreetBinding _PatientAlternativeStreetBinding =
			new PatientAlternativeStreetBinding();

		private static readonly PatientAlternativeSurenameBinding _PatientAlternativeSurenameBinding =
			new PatientAlternativeSurenameBinding();

		private static readonly
			PatientAlternativeSurenameForenameBinding _PatientAlternativeSurenameForenameBinding =
				new PatientAlternativeSurenameForenameBinding();

		private static readonly PatientAlternativeZipCodeBinding _PatientAlternativeZipCodeBinding =
			new PatientAlternativeZipCodeBinding();

		private static readonly PatientBirthdateBinding _PatientBirthdateBinding = new PatientBirthdateBinding();

		private static readonly PatientBirthdateLongBinding _PatientBirthdateLongBinding =
			new PatientBirthdateLongBinding();

		private static readonly PatientBirthdateShortBinding _PatientBirthdateShortBinding =
			new PatientBirthdateShortBinding();

		private static readonly PatientDayOfDeliveryBinding _PatientDayOfDeliveryBinding =
			new PatientDayOfDeliveryBinding();

		private static readonly PatientDomicileBinding _PatientDomicileBinding = new PatientDomicileBinding();

		private static readonly PatientDomicileWithZipCodeBinding _PatientDomicileWithZipCodeBinding =
			new PatientDomicileWithZipCodeBinding();

		private static readonly PatientForenameBinding _PatientForenameBinding = new PatientForenameBinding();

		private static readonly PatientGenderUnknownBinding _PatientGenderUnknownBinding =
			new PatientGenderUnknownBinding();

		private static readonly PatientHealthInsuranceFundBinding _PatientHealthInsuranceFundBinding =
			new PatientHealthInsuranceFundBinding();

		private static readonly
			PatientHealthInsuranceFundAddressBinding _PatientHealthInsuranceFundAddressBinding =
				new PatientHealthInsuranceFundAddressBinding();

		private static readonly PatientHealthInsurfaceFundNrIkBinding _PatientHealthInsurfaceFundNrIkBinding =
			new PatientHealthInsurfaceFundNrIkBinding();

		private static readonly
			PatientHealthInsurfaceFundNrVknrBinding _PatientHealthInsurfaceFundNrVknrBinding =
				new PatientHealthInsurfaceFundNrVknrBinding();

		private static readonly PatientIdBinding _PatientIdBinding = new PatientIdBinding();

		private static readonly PatientInsurancePolicyNumberBinding _PatientInsurancePolicyNumberBinding =
			new PatientInsurancePolicyNumberBinding();

		private static readonly PatientInsurancePolicyStateWithAdditionalBinding
			_PatientInsurancePolicyStateWithAdditionalBinding =
				new PatientInsurancePolicyStateWithAdditionalBinding();

		private static readonly PatientIsFemaleBinding _PatientIsFemaleBinding = new PatientIsFemaleBinding();

		private static readonly
			PatientIsFemaleOrUndefinedBinding _PatientIsFemaleOrUndefinedBinding =
				new PatientIsFemaleOrUndefinedBinding();

		private static readonly PatientIsMaleBinding _PatientIsMaleBinding = new PatientIsMaleBinding();

		private static readonly PatientIsMaleOrUndefinedBinding _PatientIsMaleOrUndefinedBinding =
			new PatientIsMaleOrUndefinedBinding();

		private static readonly PatientGenderBinding _PatientGenderBinding = new PatientGenderBinding();

		private static readonly PatientGenderWithUnknownBinding _PatientGenderWithUnknownBinding =
			new PatientGenderWithUnknownBinding();

		private static readonly PatientPhoneNumberBinding _PatientPhoneNumberBinding =
			new PatientPhoneNumberBinding();

		private static readonly PatientPolicyStateBinding _PatientPolicyStateBinding =
			new PatientPolicyStateBinding();

		private static readonly PatientStreetBinding _PatientStreetBinding = new PatientStreetBinding();

		private static readonly PatientSurenameBinding _PatientSurenameBinding = new PatientSurenameBinding();

		private static readonly PatientSurenameForenameBinding _PatientSurenameForenameBinding =
			new PatientSurenameForenameBinding();

		private static readonly PatientSurenameForenameWOTBinding _PatientSurenameForenameWOTBinding =
			new PatientSurenameForenameWOTBinding();

		private static readonly
			PatientWOPorHealthInsurfaceFundNrVknrBinding _PatientWOPorHealthInsurfaceFundNrVknrBinding =
				new PatientWOPorHealthInsurfaceFundNrVknrBinding();

		private static readonly PatientZipCodeBinding _PatientZipCodeBinding = new PatientZipCodeBinding();

		private static readonly PatientInsuranceVkValidUntilBinding _PatientInsuranceVkValidUntilBinding =
			new PatientInsuranceVkValidUntilBinding();

		private static readonly PatientInsuranceNumberBinding _PatientInsuranceNumberBinding =
			new PatientInsuranceNumberBinding();

		private static readonly PatientNumberBinding _PatientNumberBinding = new PatientNumberBinding();

		/// <summary>
		/// This field is declared before the body height, weight and BMI fields, although
		/// Initialize adds it after them. Declaration order and registration order are independent
		/// here.
		/// </summary>
		private static readonly PatientBloodPressureBinding _PatientBloodPressureBinding =
			new PatientBloodPressureBinding();

		private static readonly PatientBodyHeightBinding _PatientBodyHeightBinding = new PatientBodyHeightBinding();

		private static readonly PatientBodyWeightBinding _PatientBodyWeightBinding = new PatientBodyWeightBinding();

		private static readonly PatientBmiBinding _PatientBmiBinding = new PatientBmiBinding();

		private static readonly PatientSmokingAnamnesisBinding _PatientSmokingAnamnesisBinding =
			new PatientSmokingAnamnesisBinding();

		private static readonly PatientContractParticipation _PatientContractParticipation =
			new PatientContractParticipation();

		private static readonly
			PatientTitleForenameSurenameBinding _PatientTitleForenameSurenameBinding =
				new PatientTitleForenameSurenameBinding();

		/// <summary>
		/// The two free-of-charge fields hold two unrelated objects, and this class never passes
		/// one to the other.
		/// </summary>
		private static readonly PatientFreeOfChargeBinding _PatientFreeOfChargeBinding =
			new PatientFreeOfChargeBinding();

		private static readonly PatientNotFreeOfChargeBinding _PatientNotFreeOfChargeBinding =
			new PatientNotFreeOfChargeBinding();

		private static readonly
			PatientBKKIxdalinParticipationIdBinding _PatientBKKIxdalinParticipationIdBinding =
				new PatientBKKIxdalinParticipationIdBinding();

		private static readonly PatientBKKVAGParticipationIdBinding _PatientBKKVAGParticipationIdBinding =
			new PatientBKKVAGParticipationIdBinding();

		private static readonly
			PatientIKKclassicParticipationIdBinding _PatientIKKclassicParticipationIdBinding =
				new PatientIKKclassicParticipationIdBinding();

		private static readonly PatientLKKBwParticipationIdBinding _PatientLKKBwParticipationIdBinding =
			new PatientLKKBwParticipationIdBinding();

		private static readonly PatientBKKGwqParticipationIdBinding _PatientBKKGwqParticipationIdBinding =
			new PatientBKKGwqParticipationIdBinding();

		private static readonly PatientParticipationTeIdBinding _PatientParticipationTeIdBinding =
			new PatientParticipationTeIdBinding();

		private static readonly PatientParticipationTeCodeBinding _PatientParticipationTeCodeBinding =
			new PatientParticipationTeCodeBinding();

		/// <summary>
		/// The insured person objects, like the rest, are constructed with no arguments, so this
		/// class gives them no configuration.
		/// </summary>
		private static readonly PatientHzvInsuredPersonBinding _PatientHzvInsuredPersonBinding =
			new PatientHzvInsuredPersonBinding();

		private static readonly PatientHzvInsuredDataPersonBinding _PatientHzvInsuredDataPersonBinding =
			new PatientHzvInsuredDataPersonBinding();

		/// <summary>
		/// Not employed is both declared and added before employed, and each of these fields is
		/// read once, in Initialize.
		/// </summary>
		private static readonly PatientIsNotEmployedBinding _PatientIsNotEmployedBinding =
			new PatientIsNotEmployedBinding();

		private static readonly PatientIsEmployedBinding _PatientIsEmployedBinding = new PatientIsEmployedBinding();

		private static readonly PatientJobFunctionBinding _PatientJobFunctionBinding =
			new PatientJobFunctionBinding();

		// Bindings TI Formular
		private static readonly PatientFormularKopfZeile1Binding _patientFormularKopfZeile1Binding =
			new PatientFormularKopfZeile1Binding();

		private static readonly PatientFormularKopfZeile3Binding _patientFormularKopfZeile3Binding =
			new PatientFormularKopfZeile3Binding();

		private static readonly PatientFormularKopfZeile5Binding _patientFormularKopfZeile5Binding =
			new PatientFormularKopfZeile5Binding();

		private static readonly PatientFormularKopfZeile6Binding _patientFormularKopfZeile6Binding =
			new PatientFormularKopfZeile6Binding();

		private static readonly PatientFormularKopfZeile7Binding _patientFormularKopfZeile7Binding =
			new PatientFormularKopfZeile7Binding();

		//Care Menschen
		private static readonly CareProviderTitleBinding _CareProviderTitleBinding = new CareProviderTitleBinding();

		/// <summary>
		/// The care provider fields are the last static initializers, so they are created last
		/// during type initialisation, and Initialize also adds them last.
		/// </summary>
		private static readonly CareProviderFirstnameBinding _CareProviderFirstnameBinding =
			new CareProviderFirstnameBinding();

		private static readonly
			CareProviderForenameAndSurenameBinding _CareProviderForenameAndSurenameBinding =
				new CareProviderForenameAndSurenameBinding();

		private static readonly CareProviderSurnameBinding _CareProviderSurnameBinding =
			new CareProviderSurnameBinding();

		private static readonly
			CareProviderTitleAndNameBinding _CareProviderTitleAndNameBinding = new CareProviderTitleAndNameBinding();

		/// <summary>
		/// If this or any other field initializer threw, the class's type initializer would fail.
		/// Every later attempt to use FormBindingService in that application domain would then
		/// throw TypeInitializationException.
		/// </summary>
		private static readonly CareProviderLanrBinding _CareProviderLanrBinding = new CareProviderLanrBinding();
	}
}
