/*
 * Fills in the hooks of the shared template builder to turn one osteoporosis DMP documentation
 * into a template context. BuildContext first loads the care provider, cost center and patient
 * through inherited lookups, then sets the documentation type and builds header and body. The
 * paragraph overrides read nullable fields of the stored documentation and write a parameter only
 * when its value is set. Medication, training and treatment plan return null when they end up
 * empty, and the relevant-occurrences paragraph is always null. The name, check number and
 * software overrides return fixed values.
 */
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Services.Dmp.Contract.Export;
using Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes;
using Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Data;

namespace Dorrezo.Evlerio.Services.Dmp.Core.Xml
{
    /// <summary>
    /// Osteoporosis-specific builder; everything it writes comes from the one documentation handed
    /// to the constructor.
    /// </summary>
    public class OstTemplateContextBuilder : DmpTemplateContextBuilder
    {
        /// <summary>
        /// Read by every build method; the constructor does not check it for null.
        /// </summary>
        private readonly DmpDocumentationOsteoporose _Documentation;

        public OstTemplateContextBuilder(DmpDocumentationOsteoporose doc)
        {
            _Documentation = doc;
        }

        public override DmpTemplateContext BuildContext()
        {
            // The three lookups run before the context is created. CreatedDate.Value throws
            // InvalidOperationException when no creation date is set, and DmpPatientParticipation
            // must not be null.
            GetCareProvider(_Documentation.CareProviderId);
            GetCostCenter(_Documentation.CareProviderContractId);
            GetPatient(_Documentation.DmpPatientParticipation.PatientId, _Documentation.CreatedDate.Value);

            var context = new DmpTemplateContext();

            // The type is stored on the inherited property as well as on the context, before
            // header and body are built.
            DocumentationType = GetDocumentationType();
            context.DocumentationType = DocumentationType;
            context.Header = BuildHeader(_Documentation);
            context.Body = BuildBody();

            return context;
        }

        protected override DmpDocumentationTypes GetDocumentationType()
        {
            // A null IsFirstDocumentation counts as false, so the documentation is then written as
            // a follow-up.
            return _Documentation.IsFirstDocumentation.GetValueOrDefault()
                    ? DmpDocumentationTypes.OstFirstDocumentation
                    : DmpDocumentationTypes.OstFollowupDocumentation;
        }

        protected override string GetIdentifyingName()
        {
            return "DMP_OST";
        }

        /// <summary>
        /// The identifying name, check number, software names and versions are fixed values
        /// returned as they stand.
        /// </summary>
        protected override string GetKbvPruefnummer()
        {
            return "Y/109/2201/24/346";
        }

        protected override string GetXpmSoftwareName()
        {
            return KBVSoftwareNames.XPM_EOST;
        }

        protected override string GetXpmSoftwareVersion()
        {
            return "1.02";
        }

        protected override string GetXsdSoftwareName()
        {
            return KBVSoftwareNames.XSD_EOST;
        }

        protected override string GetXsdSoftwareVersion()
        {
            return "1.02";
        }

        protected override SciphoxParagraphElement BuildParagraphAdministrativeData()
        {
            var paragraph = new SciphoxParagraphElement(Paragraphs.AdministrativeData);

            var registrationCause = new SciphoxParameterElement(Parameters.RegistrationCause);
            // One result is added per documentation type that the service returns for this patient
            // in the year of CompareDate, each carrying that type's IdentifyingName. If none are
            // returned, the registration-cause parameter is still added, with no results.
            foreach (var documentationType in DMPService.GetDocumentationTypesOfPatientOfSameYear(
                                                      _Documentation.DmpPatientParticipation.PatientId,
                                                      _Documentation.CompareDate))
            {
                registrationCause.AddResultElement(new SciphoxResultElement(documentationType.IdentifyingName));
            }
            paragraph.AddParameterElement(registrationCause);

            // The inherited helper appends the module participation data to this same paragraph,
            // after the registration cause.
            AddModuleParticipationResult(_Documentation, paragraph);

            return paragraph;
        }

        protected override SciphoxParagraphElement BuildParagraphAnamnesis()
        {
            var paragraph = new SciphoxParagraphElement(Paragraphs.Anamnese);

            // The common anamnesis parameters come first, then the osteoporosis ones in the fixed
            // order below, and that order is the order they appear in the paragraph.
            foreach (var parameter in
                BuildCommonDataAnamnesis(_Documentation.DocumentationGeneral))
            {
                paragraph.AddParameterElement(parameter);
            }

            // Each of these helpers writes nothing when its value is null.
            AddBooleanParameter(paragraph, Parameters.OstFractureLast12Months, _Documentation.FractureLast12Months);
            AddBooleanParameter(paragraph, Parameters.OstNewFractureSinceLastDocumentation, _Documentation.NewFractureSinceLastDocumentation);
            AddFractureLocations(paragraph, _Documentation.FractureLocations);
            AddIntegerParameter(paragraph, Parameters.OstFallsLast6Months, _Documentation.FallsLast6Months);
            AddIntegerParameter(paragraph, Parameters.OstFallsSinceLastDocumentation, _Documentation.FallsSinceLastDocumentation);
            AddBooleanParameter(paragraph, Parameters.OstIncreasedFallRiskAge70, _Documentation.IncreasedFallRiskAge70);
            AddBooleanParameter(paragraph, Parameters.OstFallProphylaxisRecommended, _Documentation.FallProphylaxisRecommended);
            AddRegularPhysicalTraining(paragraph);

            return paragraph;
        }

        protected override SciphoxParagraphElement BuildParagraphRelevantOccurrences()
        {
            // Returns null, the same value the other paragraph methods give when they have nothing
            // to write.
            return null;
        }

        protected override SciphoxParagraphElement BuildParagraphMedication()
        {
            var paragraph = new SciphoxParagraphElement(Paragraphs.Medication);

            // Each medication field is written only when set. If both are null the paragraph has
            // no elements and null is returned.
            if (_Documentation.CurrentOstMedication.HasValue)
            {
                AddTextParameter(paragraph, Parameters.OstCurrentMedication,
                    ConvertMedication(_Documentation.CurrentOstMedication.Value));
            }

            if (_Documentation.OstMedicationDuration.HasValue)
            {
                AddTextParameter(paragraph, Parameters.OstMedicationDuration,
                    ConvertMedicationDuration(_Documentation.OstMedicationDuration.Value));
            }

            return paragraph.Elements.Count > 0 ? paragraph : null;
        }

        protected override SciphoxParagraphElement BuildParagraphTraining()
        {
            var paragraph = new SciphoxParagraphElement(Paragraphs.Training);

            AddBooleanParameter(paragraph, Parameters.OstTrainingPerceivedBeforeDmp, _Documentation.TrainingPerceivedBeforeDMP);
            AddBooleanParameter(paragraph, Parameters.OstTrainingAdvised, _Documentation.TrainingAdvised);

            // The nullable value is passed on unchanged. The HasValue check keeps an unset status
            // from being written.
            if (_Documentation.TrainingPerceived.HasValue)
            {
                AddTextParameter(paragraph, Parameters.OstTrainingPerceived,
                    ConvertDmpTrainingStatus(_Documentation.TrainingPerceived));
            }

            return paragraph.Elements.Count > 0 ? paragraph : null;
        }

        protected override SciphoxParagraphElement BuildParagraphTreatmentPlan()
        {
            var paragraph = new SciphoxParagraphElement(Paragraphs.TreatmentPlan);

            foreach (var parameter in
                BuildCommonDataTreatment(_Documentation.DocumentationGeneral))
            {
                paragraph.AddParameterElement(parameter);
            }

            // Null when the shared treatment data produced no parameters.
            return paragraph.Elements.Count > 0 ? paragraph : null;
        }

        private void AddFractureLocations(SciphoxParagraphElement paragraph, DmpOstFractureLocations locations)
        {
            // With no locations object, or nothing selected, no parameter is written, so an empty
            // fracture-location parameter never appears.
            if (locations == null || !locations.HasAnySelection)
            {
                return;
            }

            var parameter = new SciphoxParameterElement(Parameters.OstFractureLocations);
            // Each location flagged true adds its own result. For example, ProximalFemur and
            // Radius true with the rest null or false give one parameter with two results.
            AddSelectedResult(parameter, locations.ProximalFemur, Results.OstFractureLocationProximalFemur);
            AddSelectedResult(parameter, locations.SingularVertebral, Results.OstFractureLocationSingularVertebral);
            AddSelectedResult(parameter, locations.MultipleVertebral, Results.OstFractureLocationMultipleVertebral);
            AddSelectedResult(parameter, locations.Pelvis, Results.OstFractureLocationPelvis);
            AddSelectedResult(parameter, locations.Humerus, Results.OstFractureLocationHumerus);
            AddSelectedResult(parameter, locations.Radius, Results.OstFractureLocationRadius);
            AddSelectedResult(parameter, locations.Other, Results.OstFractureLocationOther);

            paragraph.AddParameterElement(parameter);
        }

        private void AddRegularPhysicalTraining(SciphoxParagraphElement paragraph)
        {
            // KeineAngabe writes no parameter at all.
            if (_Documentation.RegularPhysicalTraining == RegularSportsTraining.KeineAngabe)
            {
                return;
            }

            var parameter = new SciphoxParameterElement(Parameters.OstRegularPhysicalTraining);
            // NeinNichtMoeglich writes two results, No and TrainingNotPossible. A value outside
            // the four cases still writes the parameter, with no results.
            switch (_Documentation.RegularPhysicalTraining)
            {
                case RegularSportsTraining.Ja:
                    parameter.AddResultElement(new SciphoxResultElement(Results.Yes));
                    break;
                case RegularSportsTraining.Nein:
                    parameter.AddResultElement(new SciphoxResultElement(Results.No));
                    break;
                case RegularSportsTraining.NichtMoeglich:
                    parameter.AddResultElement(new SciphoxResultElement(Results.TrainingNotPossible));
                    break;
                case RegularSportsTraining.NeinNichtMoeglich:
                    parameter.AddResultElement(new SciphoxResultElement(Results.No));
                    parameter.AddResultElement(new SciphoxResultElement(Results.TrainingNotPossible));
                    break;
            }

            paragraph.AddParameterElement(parameter);
        }

        private void AddBooleanParameter(SciphoxParagraphElement paragraph, string name, bool? value)
        {
            if (value.HasValue)
            {
                // The text comes from the inherited ConvertBoolToString, applied only to a value
                // known to be set.
                AddTextParameter(paragraph, name, ConvertBoolToString(value));
            }
        }

        private void AddIntegerParameter(SciphoxParagraphElement paragraph, string name, int? value)
        {
            if (value.HasValue)
            {
                // The set integer is turned into text by the inherited ConvertInt32ToString, with
                // 0 as its second argument.
                AddTextParameter(paragraph, name, ConvertInt32ToString(value, 0));
            }
        }

        /// <summary>
        /// Writes one parameter holding exactly one result with the given text.
        /// </summary>
        private static void AddTextParameter(SciphoxParagraphElement paragraph, string name, string value)
        {
            var parameter = new SciphoxParameterElement(name);
            parameter.AddResultElement(new SciphoxResultElement(value));
            paragraph.AddParameterElement(parameter);
        }

        private static void AddSelectedResult(SciphoxParameterElement parameter, bool? selected, string value)
        {
            // A null flag is handled like false, so the location is left out.
            if (selected.GetValueOrDefault())
            {
                parameter.AddResultElement(new SciphoxResultElement(value));
            }
        }

        /// <summary>
        /// Maps the medication enum to its result text. A value without a case gives an empty
        /// string, which the caller still writes as a result.
        /// </summary>
        private static string ConvertMedication(DmpOstMedication medication)
        {
            switch (medication)
            {
                case DmpOstMedication.Bisphosphonate:
                    return Results.OstMedicationBisphosphonate;
                case DmpOstMedication.Denosumab:
                    return Results.OstMedicationDenosumab;
                case DmpOstMedication.Raloxifen:
                    return Results.OstMedicationRaloxifen;
                case DmpOstMedication.Teriparatid:
                    return Results.OstMedicationTeriparatid;
                case DmpOstMedication.None:
                    return Results.OstMedicationNone;
                case DmpOstMedication.HormoneReplacementTherapy:
                    return Results.OstMedicationHormoneReplacementTherapy;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Same mapping for the treatment duration. An unmatched value gives an empty string, which
        /// the caller writes unchanged.
        /// </summary>
        private static string ConvertMedicationDuration(DmpOstMedicationDuration duration)
        {
            switch (duration)
            {
                case DmpOstMedicationDuration.AbortedBeforeThreeYears:
                    return Results.OstMedicationDurationAbortedBeforeThreeYears;
                case DmpOstMedicationDuration.CompletedAfterThreeYears:
                    return Results.OstMedicationDurationCompletedAfterThreeYears;
                case DmpOstMedicationDuration.OngoingLessThanThreeYears:
                    return Results.OstMedicationDurationOngoingLessThanThreeYears;
                case DmpOstMedicationDuration.OngoingBeyondThreeYears:
                    return Results.OstMedicationDurationOngoingBeyondThreeYears;
                case DmpOstMedicationDuration.NeverPerformed:
                    return Results.OstMedicationDurationNeverPerformed;
                default:
                    return string.Empty;
            }
        }
    }
}
