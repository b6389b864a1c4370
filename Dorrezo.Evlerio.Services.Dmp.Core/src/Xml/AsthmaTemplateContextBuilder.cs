/*
 * Builds the template context for an asthma disease-management record, from which the XML export
 * is produced. The constructor stores the record and decides once, from its creation date, whether
 * the newer asthma layout applies; that flag is used only when the medication paragraph is built.
 * BuildContext is the entry point: it runs three lookups keyed by the record's IDs, sets the
 * documentation type, then asks the base builder for the header and body. The other overrides give
 * the base class fixed names and versions, plus one paragraph element per section. Most paragraphs
 * also pick parameter codes by whether the record falls before a cut-off date, checked through
 * DmpUtilities.IsDocumentationPreQ22019.
 */
using System.Collections.Generic;
using System.Text;
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;
using Dorrezo.Evlerio.Services.Dmp.Contract.Export;
using Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes;
using Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Data;

namespace Dorrezo.Evlerio.Services.Dmp.Core.Xml
{
    /// <summary>
    /// Creates the TemplateContext for XML files
    /// </summary>
    public class AsthmaTemplateContextBuilder : DmpTemplateContextBuilder
    {
        /// <summary>
        /// current dmp record
        /// </summary>
        private DmpDocumentationAsthma _Documentation;

        /// <summary>
        /// true if eDMP document was created > 2019-07-01
        /// </summary>
        private bool isEDmpAsthma30;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="doc"></param>
        public AsthmaTemplateContextBuilder(DmpDocumentationAsthma doc)
        {
            // The record is kept for the builder's lifetime, and every paragraph method reads from
            // it, so one builder instance serves exactly one record.
            this._Documentation = doc;
            // A missing CreatedDate makes the flag false, so undated records get the older
            // medication layout. The comparison date comes from the record itself
            // (eDmpAsthma30ValidFrom), not from a constant in this class.
            this.isEDmpAsthma30 = ((_Documentation.CreatedDate != null) && (_Documentation.CreatedDate.Value >= _Documentation.eDmpAsthma30ValidFrom));
        }

        #region implementing of abstract methods

        /// <summary>
        /// Builds the context.
        /// </summary>
        /// <returns></returns>
        public override DmpTemplateContext BuildContext()
        {
            // The IDs are read through the DmpDocumentation base type. These lookups run before
            // the header and body are built.
            GetCareProvider(((DmpDocumentation)_Documentation).CareProviderId);
            GetCostCenter(((DmpDocumentation)_Documentation).CareProviderContractId);
            // CreatedDate.Value throws InvalidOperationException when CreatedDate is null, so
            // BuildContext needs a dated record. The constructor, by contrast, tolerates a null
            // date.
            GetPatient(((DmpDocumentation)_Documentation).DmpPatientParticipation.PatientId, ((DmpDocumentation)_Documentation).CreatedDate.Value);

            var retValue = new DmpTemplateContext();
            // The result is stored on the builder itself before BuildHeader and BuildBody run, so
            // any code in those calls that reads DocumentationType sees this record's value rather
            // than a default.
            this.DocumentationType = this.GetDocumentationType();
            retValue.DocumentationType = this.DocumentationType;

            retValue.Header = this.BuildHeader(this._Documentation);
            retValue.Body = this.BuildBody();
            return retValue;
        }

        /// <summary>
        /// get indicates wether the dmp record is the first or a follow-up dmp record
        /// </summary>
        protected override DmpDocumentationTypes GetDocumentationType()
        {
            // A null IsFirstDocumentation counts as a follow-up record (AbFollowupDocumentation).
            // BuildParagraphRelevantOccurrences treats null the same way, so those two decisions
            // always agree.
            if (((DmpDocumentation)this._Documentation).IsFirstDocumentation.HasValue)
            {
                if (((DmpDocumentation)this._Documentation).IsFirstDocumentation.Value)
                {
                    return DmpDocumentationTypes.AbFirstDocumentation;
                }
            }

            return DmpDocumentationTypes.AbFollowupDocumentation;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        protected override string GetIdentifyingName()
        {
            // The same name is returned for every asthma record, whatever its date or version
            // flag.
            return "DMP_ASTHMA";
        }

        /// <summary>
        /// #46244 the XML's field <kv_dmp:kv_dmp_pruefnummer> has to be filled with a specific string
        /// </summary>
        /// <returns></returns>
        protected override string GetKbvPruefnummer()
        {
            // The check number is fixed here and does not vary with the record's date or with
            // isEDmpAsthma30.
            return "Y/103/1907/36/346";
        }

        /// <summary>
        /// get the bank specific name of the xpm of eab
        /// </summary>
        protected override string GetXpmSoftwareName()
        {
            return KBVSoftwareNames.XPM_EAB;
        }

        /// <summary>
        /// get the bank specific version of the xpm of eab
        /// </summary>
        protected override string GetXpmSoftwareVersion()
        {
            // The XPM and XSD versions are constants, so newer and older records report the same
            // software versions even where their paragraphs use different parameter codes.
            return "2.00";
        }

        /// <summary>
        /// get the bank specific name of the xsd of eab
        /// </summary>
        protected override string GetXsdSoftwareName()
        {
            return KBVSoftwareNames.XSD_EAB;
        }

        /// <summary>
        /// get the bank specific version of the xsd of eab
        /// </summary>
        protected override string GetXsdSoftwareVersion()
        {
            return "2.02";
        }

        /// <summary>
        /// Build the paragraph containing only name and value pairs
        /// </summary>
        /// <returns></returns>
        protected override SciphoxParagraphElement BuildParagraphAdministrativeData()
        {
            // The registration-cause parameter collects one result per documentation type found
            // for the same patient, and a KHK module entry may be added after it.
            var retValue = new SciphoxParagraphElement(Paragraphs.AdministrativeData);
            var param = new SciphoxParameterElement(Parameters.RegistrationCause);
            // The lookup is keyed by the patient of this record and its CompareDate. The returned
            // list is used twice: once for the registration causes and once to find a KHK entry.
            var otherDocumentationTypes = DMPService.GetDocumentationTypesOfPatientOfSameYear(this._Documentation.DmpPatientParticipation.PatientId, this._Documentation.CompareDate);
            // Each entry in the list becomes a result, in list order, and duplicates are emitted
            // as often as they occur. For example, [Asthma, COPD, KHK] yields Asthma and KHK,
            // because COPD is dropped whenever an asthma entry is present. [COPD, KHK] yields
            // both.
            foreach (var documentationTypeOfSamYear in otherDocumentationTypes)
            {
                var asthma = otherDocumentationTypes.Find(x => x.IdentifyingName == Results.RegistrationCauseAsthma);
                if (documentationTypeOfSamYear.IdentifyingName == Results.RegistrationCauseCOPD && asthma != null)
                {
                    // select asthma instead of COPD
                    continue;
                }
                var result = new SciphoxResultElement(documentationTypeOfSamYear.IdentifyingName);
                param.AddResultElement(result);
            }

            // The parameter is added even when the list is empty; it then carries no result
            // elements.
            retValue.AddParameterElement(param);

            // #24608 Die medizinischen Merkmale für KHK können nur dann ausgelesen (Feld **"KHK vor 1.1.2018"**) und an den Xpm-Encoder übergeben werden, wenn es vor 1.1.2018 angelegt wurde. Mit diesem Wert haben Übernahmen nach dem 1.1.2018 aus dem Vorjahr (RB/DSP 2018) in der Dokumentation 2019 keinen Einfluss mehr auf die Datenprüfung des Firmenchecker. Da die Programmierung dieser Änderung noch nicht für 2018 freigegeben wurde, soll das Feld letztmalig im DMP-Programm ausgelesen werden. Die Anpassung haben wir mit den Firmencheckern abgestimmt.
            if (DmpUtilities.IsPreQ22018(this._Documentation.SignatureDate ?? this._Documentation.CreatedDate))
            {
                // Both the current record and the KHK entry must pass IsPreQ22018. Each uses its
                // signature date, or its creation date when unsigned. Find returns the first
                // matching entry or null.
                var khkDoc = otherDocumentationTypes.Find(x => x.IdentifyingName == Results.RegistrationCauseKHK && DmpUtilities.IsPreQ22018(x.Documentation.SignatureDate ?? x.Documentation.CreatedDate));
                if (khkDoc != null)
                {
                    // The module participation is written into this administrative paragraph,
                    // using the KHK entry's documentation rather than the asthma record.
                    this.AddModuleParticipationResult(khkDoc.Documentation, retValue);
                }
            }
            return retValue;
        }


        /// <summary>
        /// build the anamnesis paragraph with all parameter and result elements 
        /// </summary>
        /// <returns>a sciphox paragraph with its own parameter and result elements if anamnesis data are available, else null</returns>
        protected override SciphoxParagraphElement BuildParagraphAnamnesis()
        {
            // Evaluated once so that the symptom-frequency code, the set of extra parameters and
            // the lung-function parameter all follow the same date decision.
            bool isPreQ2019 = DmpUtilities.IsDocumentationPreQ22019(_Documentation);
            var paragraph = new SciphoxParagraphElement(Paragraphs.Anamnese);
            // Shared anamnesis parameters from the general documentation come first in the
            // paragraph. The asthma-specific parameters are appended after them.
            var commonDataOnjects = this.BuildCommonDataAnamnesis(this._Documentation.DocumentationGeneral);

            if (commonDataOnjects.Count > 0)
            {
                foreach (var commonDataOnject in commonDataOnjects)
                {
                    paragraph.AddParameterElement(commonDataOnject);
                }
            }

            // This variable is reused for every parameter below. Only the last parameter, together
            // with the last results value, is added after the if/else at the end of the method.
            SciphoxParameterElement parameters = null;
            if (isPreQ2019)
            {
                // before 2019-05-20
                parameters = new SciphoxParameterElement(Parameters.AsthmaSymptomFrequency);
            }
            else
            {
                // ab 2019-05-20
                parameters = new SciphoxParameterElement(Parameters.AsthmaSymptomFrequency20190401);
            }
            // The symptom-frequency result is always added. A null frequency, or one the converter
            // does not map, produces an empty-string result rather than omitting the element.
            var results = new SciphoxResultElement(this.ConvertSymptomFrequency(this._Documentation.SymptomFrequency));
            parameters.AddResultElement(results);
            paragraph.AddParameterElement(parameters);

            // Medication frequency, activity restriction, sleep disorder and FEV1 exist only in
            // the newer layout. Older records get the peak-flow parameter in their place.
            if (!isPreQ2019)
            {
                parameters = new SciphoxParameterElement(Parameters.AsthmaMedicationFrequency);
                // As with the symptom frequency, a null or unmapped medication frequency produces
                // an empty-string result.
                results = new SciphoxResultElement(this.ConvertMedicationFrequency(this._Documentation.MedicationFrequency));
                parameters.AddResultElement(results);
                paragraph.AddParameterElement(parameters);

                parameters = new SciphoxParameterElement(Parameters.AsthmaRestrictionDailyActivity);
                results = new SciphoxResultElement(this.ConvertBoolToString(this._Documentation.RestrictionDailyActivity));
                parameters.AddResultElement(results);
                paragraph.AddParameterElement(parameters);

                parameters = new SciphoxParameterElement(Parameters.AsthmaDisorderSleep);
                results = new SciphoxResultElement(this.ConvertBoolToString(this._Documentation.DisorderSleep));
                parameters.AddResultElement(results);
                paragraph.AddParameterElement(parameters);

                // The FEV1 parameter and its result are only prepared here; they are added after
                // the if/else, as is the peak-flow parameter.
                parameters = new SciphoxParameterElement(Parameters.AsthmaFEV1Value12Months);
                var peakFlow = this._Documentation.PeakFlow;
                if (peakFlow.Accomplished.GetValueOrDefault(false))
                {
                    results = new SciphoxResultElement(Results.NotAccomplished);
                }
                else
                {
                    // DMP-1250 - round down to 1 decimal
                    results = new SciphoxResultElement(this.ConvertDecimalToString(peakFlow.Value, "000.0"), Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes.Units.ProzentDesSollWertes);
                }
            }
            else
            {
                // In the older layout the peak-flow value is sent under the PeakFlow parameter
                // code.
                parameters = new SciphoxParameterElement(Parameters.PeakFlow);
                var peakFlow = this._Documentation.PeakFlow;
                if (peakFlow.Accomplished.GetValueOrDefault(false))
                {
                    results = new SciphoxResultElement(Results.NotAccomplished);
                }
                else if (peakFlow.Value.HasValue)
                {
                    // The explicit int cast drops the fractional part, so a stored 412.7 is
                    // written as 412 before conversion.
                    results = new SciphoxResultElement(this.ConvertInt32ToString((int)peakFlow.Value.Value, 0), Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes.Units.LiterMinute);
                }
                else
                {
                    // A missing value still produces a result element, with an empty value and the
                    // litres-per-minute unit.
                    results = new SciphoxResultElement(string.Empty, Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes.Units.LiterMinute);
                }
            }
            // This adds whichever lung-function result the branch above chose. Moving this call
            // into only one branch would drop that parameter for the other layout.
            parameters.AddResultElement(results);
            paragraph.AddParameterElement(parameters);
            return paragraph;
        }

        /// <summary>
        /// Build the relevant occurrences paragraph
        /// Only follow-up dmp records will get this paragraph
        /// </summary>
        /// <returns></returns>
        protected override SciphoxParagraphElement BuildParagraphRelevantOccurrences()
        {
            // GetValueOrDefault(false) treats a null flag as a follow-up, which matches
            // GetDocumentationType, so the paragraph appears exactly for records typed as
            // follow-ups.
            if (!((DmpDocumentation)_Documentation).IsFirstDocumentation.GetValueOrDefault(false))
            {
                var paragraph = new SciphoxParagraphElement(Paragraphs.RelevantOccurences);
                // The parameter code depends on the same pre-Q2 2019 date check that the other
                // paragraphs use.
                var parameters = new SciphoxParameterElement(DmpUtilities.IsDocumentationPreQ22019(_Documentation) ? Parameters.ClinicalTreatmentsAsthmaSinceLastDocumentation_Old : Parameters.ClinicalTreatmentsAsthmaSinceLastDocumentation);
                // The count is written with the Number unit.
                var results = new SciphoxResultElement(this.ConvertInt32ToString(this._Documentation.ClinicalTreatmentsSinceLastDocumentation, 0), Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes.Units.Number);
                parameters.AddResultElement(results);
                paragraph.AddParameterElement(parameters);
                return paragraph;
            }
            else
            {
                // Returning null here means the paragraph is omitted for first documentations.
                return null;
            }
        }


        /// <summary>
        /// Build the medication paragraph with all parameter and result elements
        /// </summary>
        /// <returns></returns>
        protected override SciphoxParagraphElement BuildParagraphMedication()
        {
            // Each medication group below follows one pattern: every flag that is true adds its
            // own result, in the fixed order on demand, long-term, none, contraindication. Several
            // results can therefore appear together, and the parameter is added even when no flag
            // is set.
            var paragraph = new SciphoxParagraphElement(Paragraphs.Medication);

            SciphoxResultElement result;
            var parameter = new SciphoxParameterElement(Parameters.InhalativeGlucocorticoids);
            if (this._Documentation.InhalativeGlucocorticoids.OnDemand.GetValueOrDefault(false))
            {
                result = new SciphoxResultElement(Results.AsthmaCopdMedicationStatusOnDemand);
                parameter.AddResultElement(result);
            }

            if (this._Documentation.InhalativeGlucocorticoids.LongTimeMedication.GetValueOrDefault(false))
            {
                result = new SciphoxResultElement(Results.AsthmaCopdMedicationStatusLongTimeMedication);
                parameter.AddResultElement(result);
            }

            if (this._Documentation.InhalativeGlucocorticoids.None.GetValueOrDefault(false))
            {
                result = new SciphoxResultElement(Results.AsthmaCopdMedicationStatusNone);
                parameter.AddResultElement(result);
            }

            if (this._Documentation.InhalativeGlucocorticoids.ContraIndication.GetValueOrDefault(false))
            {
                result = new SciphoxResultElement(Results.AsthmaCopdMedicationStatusContraIndication);
                parameter.AddResultElement(result);
            }

            paragraph.AddParameterElement(parameter);

            // Systemic glucocorticoids are written as their own group only under the newer layout.
            // For older records the group is skipped entirely, even if its flags are set.
            if (isEDmpAsthma30)
            {
                parameter = new SciphoxParameterElement(Parameters.SystemicGlucocorticoids);
                if (this._Documentation.SystemicGlucocorticoids.OnDemand.GetValueOrDefault(false))
                {
                    result = new SciphoxResultElement(Results.AsthmaCopdMedicationStatusOnDemand);
                    parameter.AddResultElement(result);
                }

                if (this._Documentation.SystemicGlucocorticoids.LongTimeMedication.GetValueOrDefault(false))
                {
                    result = new SciphoxResultElement(Results.AsthmaCopdMedicationStatusLongTimeMedication);
                    parameter.AddResultElement(result);
                }

                if (this._Documentation.SystemicGlucocorticoids.None.GetValueOrDefault(false))
                {
                    result = new SciphoxResultElement(Results.AsthmaCopdMedicationStatusNone);
                    parameter.AddResultElement(result);
                }

                if (this._Documentation.SystemicGlucocorticoids.ContraIndication.GetValueOrDefault(false))
                {
                    result = new SciphoxResultElement(Results.AsthmaCopdMedicationStatusContraIndication);
                    parameter.AddResultElement(result);
                }

                paragraph.AddParameterElement(parameter);
            }

            parameter = new SciphoxParameterElement(Parameters.InhalativeSympathomimetics);

            if (this._Documentation.InhalativeSympathomimetics.OnDemand.GetValueOrDefault(false))
            {
                result = new SciphoxResultElement(Results.AsthmaCopdMedicationStatusOnDemand);
                parameter.AddResultElement(result);
            }

            if (this._Documentation.InhalativeSympathomimetics.LongTimeMedication.GetValueOrDefault(false))
            {
                result = new SciphoxResultElement(Results.AsthmaCopdMedicationStatusLongTimeMedication);
                parameter.AddResultElement(result);
            }

            if (this._Documentation.InhalativeSympathomimetics.None.GetValueOrDefault(false))
            {
                result = new SciphoxResultElement(Results.AsthmaCopdMedicationStatusNone);
                parameter.AddResultElement(result);
            }

            if (this._Documentation.InhalativeSympathomimetics.ContraIndication.GetValueOrDefault(false))
            {
                result = new SciphoxResultElement(Results.AsthmaCopdMedicationStatusContraIndication);
                parameter.AddResultElement(result);
            }

            paragraph.AddParameterElement(parameter);

            // Only the parameter code depends on the version flag. The four flags read afterwards
            // are the same in both layouts.
            if (isEDmpAsthma30)
            {
                // edmp asthma new since 2019-07-01
                parameter = new SciphoxParameterElement(Parameters.SympathomimeticseDMPAB30);
            }
            else
            {
                parameter = new SciphoxParameterElement(Parameters.Sympathomimetics);
            }

            if (this._Documentation.Sympathomimetics.OnDemand.GetValueOrDefault(false))
            {
                result = new SciphoxResultElement(Results.AsthmaCopdMedicationStatusOnDemand);
                parameter.AddResultElement(result);
            }

            if (this._Documentation.Sympathomimetics.LongTimeMedication.GetValueOrDefault(false))
            {
                result = new SciphoxResultElement(Results.AsthmaCopdMedicationStatusLongTimeMedication);
                parameter.AddResultElement(result);
            }

            if (this._Documentation.Sympathomimetics.None.GetValueOrDefault(false))
            {
                result = new SciphoxResultElement(Results.AsthmaCopdMedicationStatusNone);
                parameter.AddResultElement(result);
            }

            if (this._Documentation.Sympathomimetics.ContraIndication.GetValueOrDefault(false))
            {
                result = new SciphoxResultElement(Results.AsthmaCopdMedicationStatusContraIndication);
                parameter.AddResultElement(result);
            }

            paragraph.AddParameterElement(parameter);

            // 20 Andere Medikamente
            parameter = new SciphoxParameterElement(Parameters.AsthmaOtherMedication);
            // Each flag set among None, the systemic-glucocorticoid option and Other adds its own
            // result. Setting several therefore sends several results under one parameter.
            if (this._Documentation.OtherMedicationsNone.GetValueOrDefault(false))
            {
                result = new SciphoxResultElement(Results.No);
                parameter.AddResultElement(result);
            }

            // Which result code this stored flag produces depends on isEDmpAsthma30.
            if (this._Documentation.OtherMedicationsSystemicGlucocorticoids.GetValueOrDefault(false))
            {
                if (isEDmpAsthma30)
                {
                    result = new SciphoxResultElement(Results.OtherMedicationsLeucotrienReceptorAntagostics);
                }
                else
                {
                    result = new SciphoxResultElement(Results.OtherMedicationsSystemicGlucocorticoids);
                }

                parameter.AddResultElement(result);
            }

            if (this._Documentation.OtherMedicationsOther.GetValueOrDefault(false))
            {
                result = new SciphoxResultElement(Results.OtherMedicationsOther);
                parameter.AddResultElement(result);
            }

            paragraph.AddParameterElement(parameter);

            parameter = new SciphoxParameterElement(Parameters.InhalationTechniqueReviewed);
            // A null value leaves the parameter without a result, but the parameter is still added
            // below.
            if (this._Documentation.InhalationTechniqueReviewed != null)
            {
                result = new SciphoxResultElement(this.ConvertBoolToString(this._Documentation.InhalationTechniqueReviewed.Value));
                parameter.AddResultElement(result);
            }

            paragraph.AddParameterElement(parameter);

            return paragraph;
        }

        /// <summary>
        /// Build the training paragraph with all parameter and result elements
        /// </summary>
        /// <returns></returns>
        protected override SciphoxParagraphElement BuildParagraphTraining()
        {
            // Training status is always present, with or without a result. The perceived-training
            // parameters are added only when a value exists.
            var paragraph = new SciphoxParagraphElement(Paragraphs.Training);
            var parameter = new SciphoxParameterElement(Parameters.AsthmaTrainingStatus);
            // Both ConvertBoolToString calls in this method receive a nullable argument that has
            // already been checked for a value.
            if (this._Documentation.TrainingAdvised.HasValue)
            {
                var result = new SciphoxResultElement(this.ConvertBoolToString(this._Documentation.TrainingAdvised));
                parameter.AddResultElement(result);
            }

            paragraph.AddParameterElement(parameter);

            if (this._Documentation.TrainingPerceived.HasValue)
            {
                // The same TrainingPerceived value is sent under one of two parameter codes,
                // chosen by the pre-Q2 2019 date check.
                if (DmpUtilities.IsDocumentationPreQ22019(_Documentation))
                {
                    parameter = new SciphoxParameterElement(Parameters.AsthmaTrainingPerceived);
                }
                else
                {
                    parameter = new SciphoxParameterElement(Parameters.AsthmaTrainingPerceived20190401);
                }

                // ConvertDmpTrainingStatus turns the stored training status into the result
                // string.
                var result = new SciphoxResultElement(this.ConvertDmpTrainingStatus(this._Documentation.TrainingPerceived));
                parameter.AddResultElement(result);
                paragraph.AddParameterElement(parameter);
            }

            // neuer parameter seit eDMP_ASTHMA_2.3  see DMP-1239
            if (!DmpUtilities.IsDocumentationPreQ22019(_Documentation))
            {
                // This parameter is emitted only for newer records that have a value, so older
                // records never carry it, even when the field is filled.
                if (this._Documentation.TrainingPerceivedBeforeDMP != null)
                {
                    parameter = new SciphoxParameterElement(Parameters.AsthmaTrainingPerceivedBeforeDMP);
                    var yesNoResultElement = new SciphoxResultElement(this.ConvertBoolToString(this._Documentation.TrainingPerceivedBeforeDMP));
                    parameter.AddResultElement(yesNoResultElement);
                    paragraph.AddParameterElement(parameter);
                }
            }

            return paragraph;
        }

        /// <summary>
        /// Build the treatment plan paragraph with all parameter and result elements
        /// </summary>
        /// <returns></returns>
        protected override SciphoxParagraphElement BuildParagraphTreatmentPlan()
        {
            var paragraph = new SciphoxParagraphElement(Paragraphs.TreatmentPlan);
            // Shared treatment parameters come first, followed by the asthma-specific ones.
            var commonDataOnjects = this.BuildCommonDataTreatment(this._Documentation.DocumentationGeneral);
            if (commonDataOnjects.Count > 0)
            {
                foreach (var commonDataOnject in commonDataOnjects)
                {
                    paragraph.AddParameterElement(commonDataOnject);
                }
            }

            var param = new SciphoxParameterElement(Parameters.WrittenSelfmanagementPlan);
            SciphoxResultElement result = null;
            // The plan can produce zero, one or two results. See ConvertDmpTripleValue.
            foreach (var item in this.ConvertDmpTripleValue(this._Documentation.WrittenSelfManagementPlan))
            {
                result = new SciphoxResultElement(item);
                param.AddResultElement(result);
            }
            paragraph.AddParameterElement(param);

            // Older records send the asthma referral, always with a result. Newer records send the
            // therapy-change parameter instead.
            if (DmpUtilities.IsDocumentationPreQ22019(_Documentation))
            {
                param = new SciphoxParameterElement(Parameters.AsthmaReferal);
                // The referral value is passed to the converter unchecked, unlike the training
                // values, which are tested with HasValue before conversion.
                result = new SciphoxResultElement(this.ConvertBoolToString(this._Documentation.AsthmaReferal));
                param.AddResultElement(result);
                paragraph.AddParameterElement(param);
            }
            else
            {
                param = new SciphoxParameterElement(Parameters.TherapyChange);
                // A null TherapyChange adds the parameter with no results.
                if (this._Documentation.TherapyChange != null)
                {
                    var therapyChange = this._Documentation.TherapyChange.Value;
                    // When the None flag matches, only the None result is written and every other
                    // flag is ignored.
                    if (therapyChange.HasFlag(DmpTherapyChange.None))
                    {
                        result = new SciphoxResultElement(Results.AsthmaTherapyChangeNone);
                        param.AddResultElement(result);
                    }
                    else
                    {
                        // Improvement is independent of the direction flags. For example,
                        // Improvement|Reducing gives two results: improvement and reducing.
                        if (therapyChange.HasFlag(DmpTherapyChange.Improvement))
                        {
                            result = new SciphoxResultElement(Results.AsthmaTherapyChangeImprovement);
                            param.AddResultElement(result);
                        }

                        // Increasing and Reducing are exclusive in the output. If both are set,
                        // only Increasing is written.
                        if (therapyChange.HasFlag(DmpTherapyChange.Increasing))
                        {
                            result = new SciphoxResultElement(Results.AsthmaTherapyChangeIncreasing);
                            param.AddResultElement(result);
                        }
                        else if (therapyChange.HasFlag(DmpTherapyChange.Reducing))
                        {
                            result = new SciphoxResultElement(Results.AsthmaTherapyChangeReducing);
                            param.AddResultElement(result);
                        }
                    }
                }

                paragraph.AddParameterElement(param);
            }

            return paragraph;
        }

        #region converter methods

        /// <summary>
        /// Maps each listed symptom frequency to its result code. A null input, or an enum value
        /// outside this switch, falls through to an empty string; the caller writes that as an
        /// empty result.
        /// </summary>
        private string ConvertSymptomFrequency(DmpAsthmaSymptomFrequency? data)
        {
            if (data.HasValue)
            {
                switch (data.Value)
                {
                    case DmpAsthmaSymptomFrequency.Daily:
                        return Results.AsthmaSymptomFrequencyDaily;
                    case DmpAsthmaSymptomFrequency.Weekly:
                        return Results.AsthmaSymptomFrequencyWeekly;
                    case DmpAsthmaSymptomFrequency.LessThanWeekly:
                        return Results.AsthmaSymptomFrequencyLessThanWeekly;
                    case DmpAsthmaSymptomFrequency.Never:
                        return Results.AsthmaSymptomFrequencyNever;
                    case DmpAsthmaSymptomFrequency.MoreThanTwiceWeekly:
                        return Results.AsthmaSymptomFrequencyMoreThanTwiceWeekly;
                    case DmpAsthmaSymptomFrequency.UpToTwiceWeekly:
                        return Results.AsthmaSymptomFrequencyUpToTwiceWeekly;
                    case DmpAsthmaSymptomFrequency.LessThanOnceAWeek:
                        return Results.AsthmaSymptomFrequencyLessThanOnceAWeek;
                    case DmpAsthmaSymptomFrequency.OnceAWeek:
                        return Results.AsthmaSymptomFrequencyOnceAWeek;
                    case DmpAsthmaSymptomFrequency.TwiceAWeek:
                        return Results.AsthmaSymptomFrequencyTwiceAWeek;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Only five consumption frequencies are mapped. Any other value, or null, yields an empty
        /// string.
        /// </summary>
        private string ConvertMedicationFrequency(DmpAsthmaConsumptionMedicationFrequency? data)
        {
            if (data.HasValue)
            {
                switch (data.Value)
                {
                    case DmpAsthmaConsumptionMedicationFrequency.LessThanOnceAWeek:
                        return Results.AsthmaMedicationFrequencyLessThanOnceAWeek;
                    case DmpAsthmaConsumptionMedicationFrequency.MoreThanTwiceWeekly:
                        return Results.AsthmaMedicationFrequencyMoreThanTwiceWeekly;
                    case DmpAsthmaConsumptionMedicationFrequency.Never:
                        return Results.AsthmaMedicationFrequencyNever;
                    case DmpAsthmaConsumptionMedicationFrequency.OnceAWeek:
                        return Results.AsthmaMedicationFrequencyOnceAWeek;
                    case DmpAsthmaConsumptionMedicationFrequency.TwiceAWeek:
                        return Results.AsthmaMedicationFrequencyTwiceAWeek;
                }
            }

            return string.Empty;
        }

        #endregion

        /// <summary>
        /// Produces up to two result strings for one triple-valued field. For example, YesNo=true
        /// with Other=true gives the converted yes followed by NotFeasible, while YesNo=null with
        /// Other=false gives an empty array.
        /// </summary>
        private string[] ConvertDmpTripleValue(DmpTripleValue data)
        {
            var retValue = new List<string>();

            // Only a non-null YesNo is converted, so an unanswered value adds nothing rather than
            // an empty string.
            if (data.YesNo != null)
            {
                retValue.Add(ConvertBoolToString(data.YesNo));
            }

            // A null Other counts as false.
            if (data.Other.GetValueOrDefault(false))
            {
                retValue.Add(Results.NotFeasible);
            }
            return retValue.ToArray();
        }

        #endregion

    }
}
