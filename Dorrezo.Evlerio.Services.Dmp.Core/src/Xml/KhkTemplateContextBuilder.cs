/*
 * Turns one coronary heart disease (KHK) DMP documentation record into a DmpTemplateContext made
 * of a header and a body of SciPhox paragraph, parameter and result elements. BuildContext first
 * runs the base lookups for care provider, cost center and patient, then sets the documentation
 * type and calls the base header and body builders, which in turn reach the paragraph overrides
 * here. Each paragraph builder reads the single stored documentation record and picks parameter
 * names, result labels and whole blocks by date period. The periods come from helpers keyed on
 * CreatedDate, on SignatureDate falling back to CreatedDate, or on the whole documentation, so one
 * record can fall on different sides of different cut-overs.
 */
using Dorrezo.Evlerio.Services.Dmp.Contract;
using Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes;
using Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Data;
using System.Collections.Generic;
using System;

namespace Dorrezo.Evlerio.Services.Dmp.Core.Xml
{
    /// <summary>
    /// KHK-specific builder: the base class drives the overall build and calls the overridden hooks
    /// below, while the private helpers turn groups of flags into lists of result elements.
    /// </summary>
    public class KhkTemplateContextBuilder : DmpTemplateContextBuilder
    {
        /// <summary>
        /// Documentation record supplied at construction and read by every builder method. The
        /// constructor does no null check, so a null record fails on the first member access inside
        /// BuildContext.
        /// </summary>
        private DmpDocumentationKhk _Documentation;

        public KhkTemplateContextBuilder(DmpDocumentationKhk doc)
        {
            this._Documentation = doc;
        }

        /// <summary>
        /// Order matters here: the three lookups run before the context is assembled, and
        /// BuildParagraphAdministrativeData later reads this.Patient, so the header and body are
        /// built only after the lookups. The care provider and contract ids come straight from the
        /// documentation, and the patient is looked up by participation id and creation date.
        /// </summary>
        public override DmpTemplateContext BuildContext()
        {
            GetCareProvider(this._Documentation.CareProviderId);
            GetCostCenter(this._Documentation.CareProviderContractId);
            // The explicit cast of the nullable CreatedDate throws InvalidOperationException when
            // it has no value, so a record without a creation date cannot be built.
            // DmpPatientParticipation must also be non-null here.
            GetPatient(this._Documentation.DmpPatientParticipation.PatientId, (DateTime)this._Documentation.CreatedDate);

            DmpTemplateContext context = new DmpTemplateContext();
            // The type is stored on the builder as well as on the context, before the header and
            // body are built, so it is already set for any code that reads the builder property
            // during those steps.
            this.DocumentationType = GetDocumentationType();
            context.DocumentationType = this.DocumentationType;
            context.Header = this.BuildHeader(this._Documentation);
            context.Body = BuildBody();
            return context;
        }

        /// <summary>
        /// A follow-up is the fallback: only an explicit true gives the first-documentation type,
        /// while false and null both give KhkFollowupDocumentation.
        /// </summary>
        protected override DmpDocumentationTypes GetDocumentationType()
        {
            if (this._Documentation.IsFirstDocumentation.HasValue)
            {
                if (this._Documentation.IsFirstDocumentation.Value)
                {
                    return DmpDocumentationTypes.KhkFirstDocumentation;
                }
            }

            return DmpDocumentationTypes.KhkFollowupDocumentation;
        }

        /// <summary>
        /// This and the following overrides hand the base class fixed identifier strings for this
        /// module; they take no input and read no state.
        /// </summary>
        protected override string GetIdentifyingName()
        {
            return ("DMP_KHK");
        }

        protected override string GetKbvPruefnummer()
        {
            return "Y/102/2201/24/346";
        }

        protected override string GetXpmSoftwareName()
        {
            return "XPM_EKHK";
        }

        protected override string GetXpmSoftwareVersion()
        {
            return "2.00";
        }

        protected override string GetXsdSoftwareName()
        {
            return "XSD_EKHK";
        }

        protected override string GetXsdSoftwareVersion()
        {
            return "2.00";
        }

        /// <summary>
        /// Builds the administrative-data paragraph: one registration-cause parameter with a result
        /// for each documentation type the patient has in the same year, followed by the
        /// module-participation result added by the base helper.
        /// </summary>
        protected override SciphoxParagraphElement BuildParagraphAdministrativeData()
        {
            var chronicHeartFailure = this.ConvertBoolToString(this._Documentation.DocumentationGeneral.ModuleParticipation.ChronicHeartFailure);
            if (chronicHeartFailure == string.Empty)
            {
                var no = Results.No;
            }

            string administrativeDataParagraph = Paragraphs.AdministrativeData;
            var administrativeDataParameterElement = new SciphoxParagraphElement(administrativeDataParagraph);

            string registrationCause = Parameters.RegistrationCause;
            var registrationCauseElement = new SciphoxParameterElement(registrationCause);

            // Same-year documentation types are fetched by patient id and the documentation's
            // CompareDate. An empty list yields a registration-cause parameter with no results,
            // which is still added below.
            var sameYearDataTypes = DMPService.GetDocumentationTypesOfPatientOfSameYear(this._Documentation.DmpPatientParticipation.PatientId, this._Documentation.CompareDate);
            foreach (var item in sameYearDataTypes)
            {
                // The adult check is recomputed for each item and stays false when there is no
                // patient or no formatted birth date. It compares calendar years only: created in
                // 2024 with birth year 2006 gives 18, so true even if the birthday is later in the
                // year. An unparseable birth date gives a null difference, and null >= 18 is
                // false.
                bool ifPatientAge18OrOlder = false;
                if (this.Patient != null && string.IsNullOrEmpty(this.Patient.FormattedBirthDate) == false)
                {
                    var birthdate = DmpBirthDateHelper.ParsePatientBirthDate(this.Patient.BirthDate);
                    var difference = this._Documentation.CreatedDate.Value.Year - birthdate?.Year;
                    ifPatientAge18OrOlder = difference >= 18;
                }

                // Asthma and COPD exclude each other by age. Find returns the default value when
                // nothing matches, so the comparison tests presence. For an adult who has both,
                // the asthma item is skipped and only COPD is emitted. For a patient under 18 who
                // has both, the COPD item is skipped and only asthma is emitted. With only one of
                // them, it is always kept.
                if (ifPatientAge18OrOlder && sameYearDataTypes.Find(x => x.IdentifyingName == Results.RegistrationCauseCOPD) != default(DmpDocumentationSameYear) && item.IdentifyingName == Results.RegistrationCauseAsthma ||
                    ifPatientAge18OrOlder == false && item.IdentifyingName == Results.RegistrationCauseCOPD && sameYearDataTypes.Find(x => x.IdentifyingName == Results.RegistrationCauseAsthma) != default(DmpDocumentationSameYear))
                {
                    continue;
                }

                // Each kept item becomes one result carrying its IdentifyingName, in the order
                // returned by the service.
                var resultElementModuleData = new SciphoxResultElement(item.IdentifyingName);
                registrationCauseElement.AddResultElement(resultElementModuleData);
            }

            administrativeDataParameterElement.AddParameterElement(registrationCauseElement);

            // The module-participation result is appended after the registration cause, so the
            // cause parameter always comes first in this paragraph.
            this.AddModuleParticipationResult(this._Documentation, administrativeDataParameterElement);

            return administrativeDataParameterElement;
        }

        /// <summary>
        /// Builds the anamnesis paragraph: the shared anamnesis parameters from the general data,
        /// then angina pectoris, then serum electrolytes or LDL cholesterol depending on the date
        /// period.
        /// </summary>
        protected override SciphoxParagraphElement BuildParagraphAnamnesis()
        {
            string anamnesisParagraph = Paragraphs.Anamnese;
            var anamnesisParagraphElement = new SciphoxParagraphElement(anamnesisParagraph);

            // Common parameters go first and keep the order of the returned list; an empty list
            // adds nothing.
            var obsInCommon = this.BuildCommonDataAnamnesis(this._Documentation.DocumentationGeneral);
            if (obsInCommon.Count > 0)
            {
                foreach (var obs in obsInCommon)
                {
                    anamnesisParagraphElement.AddParameterElement(obs);
                }
            }

            string anginaPectorisParameter = Parameters.AnginaPectoris;
            var anginaPectorisElement = new SciphoxParameterElement(anginaPectorisParameter);
            // The angina parameter is always added. Records created before Q3 2015 use the old
            // typical/atypical/no scale, later ones use the CCS classes. A null value converts to
            // string.Empty, so the parameter then carries a result with an empty value.
            if (DmpUtilities.IsPreQ32015(this._Documentation.CreatedDate))
            {
                var anginaPectorisResult = new SciphoxResultElement(this.ConvertDmpAnginaPectoris(this._Documentation.AnginaPectoris));
                anginaPectorisElement.AddResultElement(anginaPectorisResult);
                anamnesisParagraphElement.AddParameterElement(anginaPectorisElement);
            }
            else
            {
                var anginaPectorisResult = new SciphoxResultElement(this.ConvertDmpAnginaPectorisQ32015(this._Documentation.AnginaPectorisQ315));
                anginaPectorisElement.AddResultElement(anginaPectorisResult);
                anamnesisParagraphElement.AddParameterElement(anginaPectorisElement);
            }

            // Serum electrolytes appear only before Q2 2018. That check uses SignatureDate and
            // falls back to CreatedDate when it is null. A null flag omits the parameter, while
            // true and false map to Specified and NotSpecified.
            if (DmpUtilities.IsPreQ22018(this._Documentation.SignatureDate ?? this._Documentation.CreatedDate))
            {
                if (this._Documentation.SerumElectrolyte.HasValue)
                {
                    string serumElectrolytebeParameter = Parameters.SerumElectrolyte;
                    var serumElectrolytebeElement = new SciphoxParameterElement(serumElectrolytebeParameter);

                    if (this._Documentation.SerumElectrolyte.Value)
                    {
                        var serumElectrolyteString = new SciphoxResultElement(Results.Specified);
                        serumElectrolytebeElement.AddResultElement(serumElectrolyteString);
                    }
                    else
                    {
                        var serumElectrolyteString = new SciphoxResultElement(Results.NotSpecified);
                        serumElectrolytebeElement.AddResultElement(serumElectrolyteString);
                    }

                    anamnesisParagraphElement.AddParameterElement(serumElectrolytebeElement);
                }
            }

            // LDL cholesterol is emitted only from Q3 2015 on, and only when at least one of the
            // three LDL fields has a value.
            if (DmpUtilities.IsPreQ32015(this._Documentation.CreatedDate) == false)
            {
                if (this._Documentation.LdlNotSpecified.HasValue || this._Documentation.LdlMg.HasValue || this._Documentation.LdlMol.HasValue)
                {
                    string ldlCholesterinParameter = Parameters.LDLCholesterin;
                    var ldlCholesterinElement = new SciphoxParameterElement(ldlCholesterinParameter);
                    SciphoxResultElement ldlCholesterinValue = null;

                    // Later assignments win, so precedence is mg/dl, then mmol/l, then
                    // NotSpecified. Example: LdlNotSpecified true and LdlMg 120 give a single
                    // mg/dl result from LdlMg. If only LdlNotSpecified is set and false, no result
                    // is created, but the empty parameter is still added below.
                    if (this._Documentation.LdlNotSpecified.GetValueOrDefault(false))
                    {
                        ldlCholesterinValue = new SciphoxResultElement(Results.NotSpecified);
                    }

                    if (this._Documentation.LdlMg.HasValue)
                    {
                        ldlCholesterinValue = new SciphoxResultElement(this.ConvertInt32ToString(this._Documentation.LdlMg, 0), Units.Mgdl);
                    }
                    else if (this._Documentation.LdlMol.HasValue)
                    {
                        ldlCholesterinValue = new SciphoxResultElement(this.ConvertDecimalToString(this._Documentation.LdlMol, ""), Units.MmolL);
                    }

                    if (ldlCholesterinValue != null)
                    {
                        ldlCholesterinElement.AddResultElement(ldlCholesterinValue);
                    }

                    anamnesisParagraphElement.AddParameterElement(ldlCholesterinElement);
                }
            }

            return anamnesisParagraphElement;
        }

        /// <summary>
        /// Builds the relevant-occurrences paragraph: acute coronary syndrome or the occurrence
        /// list, coronary interventions, a heart attack within the last 12 months, and for
        /// follow-ups the count of clinical emergency treatments.
        /// </summary>
        protected override SciphoxParagraphElement BuildParagraphRelevantOccurrences()
        {
            string relevantoccurrencesParagraph = Paragraphs.RelevantOccurences;
            var relevanoccurrencesParagraphElement = new SciphoxParagraphElement(relevantoccurrencesParagraph);

            // Before Q3 2015 a single acute-coronary-syndrome parameter is always added, with
            // string.Empty as its value when unset. From Q3 2015 on, the occurrence list is used
            // instead and its parameter is added only when the list is non-empty.
            if (DmpUtilities.IsPreQ32015(this._Documentation.CreatedDate))
            {
                string acuteCoronarySyndromeParameter = Parameters.AcuteCoronarySyndrome;
                var acuteCoronarySyndromeParameterElement = new SciphoxParameterElement(acuteCoronarySyndromeParameter);
                var relevantOccurencesResult = new SciphoxResultElement(this.ConvertDmpAcuteCoronarySyndrome(this._Documentation.AcuteCoronarySyndrome));
                acuteCoronarySyndromeParameterElement.AddResultElement(relevantOccurencesResult);
                relevanoccurrencesParagraphElement.AddParameterElement(acuteCoronarySyndromeParameterElement);
            }
            else
            {
                string relevantOccurencesParameter = Parameters.RelevantOccurences;
                var relevantOccurencesParameterElement = new SciphoxParameterElement(relevantOccurencesParameter);
                List<SciphoxResultElement> relevantOccurencesResults = this.BuildRelevantOccurences(this._Documentation.RelevantOccurences);
                if (relevantOccurencesResults.Count > 0)
                {
                    relevantOccurencesParameterElement = new SciphoxParameterElement(relevantOccurencesParameter);
                    foreach (var item in relevantOccurencesResults)
                    {
                        relevantOccurencesParameterElement.AddResultElement(item);
                    }

                    relevanoccurrencesParagraphElement.AddParameterElement(relevantOccurencesParameterElement);
                }
            }

            string interventionParameter = Parameters.CoronaryIntervention;
            var interventionParameterElement = new SciphoxParameterElement(interventionParameter);
            // Intervention results are built by the helper below; an empty list leaves the
            // parameter out of the paragraph entirely.
            var interventionResults = this.BuildCoronaryInterventionResults(this._Documentation.CoronaryIntervention);

            if (interventionResults.Count > 0)
            {
                foreach (var item in interventionResults)
                {
                    interventionParameterElement.AddResultElement(item);
                }

                relevanoccurrencesParagraphElement.AddParameterElement(interventionParameterElement);
            }

            // From Q2 2021 on, the 12-month heart-attack question is emitted as Yes or No when
            // answered and omitted when null. RelevantOccurences is dereferenced here and in
            // BuildRelevantOccurences, so it must be non-null.
            if (DmpUtilities.IsDocumentationPreQ22021(this._Documentation) == false)
            {
                if (this._Documentation.RelevantOccurences.HeartAttackWithinLast12Months.HasValue)
                {
                    string parameter = Parameters.KhkHeartAttackWithinLast12Months;
                    var parameterElement = new SciphoxParameterElement(parameter);
                    var resultObj = new SciphoxResultElement(this._Documentation.RelevantOccurences.HeartAttackWithinLast12Months.Value ? Results.Yes : Results.No);
                    parameterElement.AddResultElement(resultObj);
                    relevanoccurrencesParagraphElement.AddParameterElement(parameterElement);
                }
            }

            // The emergency-treatment count belongs only to follow-ups: it needs
            // IsFirstDocumentation explicitly false, so null skips it, and it also needs a count.
            // The parameter name switches to the old one before Q2 2021, and the count goes out
            // with the Number unit.
            if (this._Documentation.IsFirstDocumentation.HasValue)
            {
                if (this._Documentation.IsFirstDocumentation.Value == false)
                {
                    if (this._Documentation.ClinicalEmergencyTreatmentCount.HasValue)
                    {
                        var parameter = Parameters.ClinicalTreatmentsKhkSinceLastDocumentation;
                        if (DmpUtilities.IsDocumentationPreQ22021(this._Documentation))
                        {
                            parameter = Parameters.ClinicalTreatmentsKhkSinceLastDocumentationOld;
                        }

                        var parameterElement = new SciphoxParameterElement(parameter);
                        var resultObj = new SciphoxResultElement(this.ConvertInt32ToString(this._Documentation.ClinicalEmergencyTreatmentCount, 0), Units.Number);
                        parameterElement.AddResultElement(resultObj);
                        relevanoccurrencesParagraphElement.AddParameterElement(parameterElement);
                    }
                }
            }

            return relevanoccurrencesParagraphElement;
        }

        /// <summary>
        /// Converts the occurrence flags into result elements. A true None returns a single No
        /// result and ignores every other flag. Otherwise the results come in a fixed order: heart
        /// attack, angina, stroke. With no flag set the list is empty and the caller then omits the
        /// parameter.
        /// </summary>
        private List<SciphoxResultElement> BuildRelevantOccurences(DmpKhkRelevantOccurences data)
        {
            var relevantOccurencesresults = new List<SciphoxResultElement>();

            if (data.None.GetValueOrDefault(false))
            {
                var relevantOccurencesresult = new SciphoxResultElement(Results.No);
                relevantOccurencesresults.Add(relevantOccurencesresult);
                return relevantOccurencesresults;
            }

            if (data.HeartAttack.HasValue && data.HeartAttack.Value)
            {
                var relevantOccurencesresult = new SciphoxResultElement(Results.RelevantOccurrencesHeartAttack);
                relevantOccurencesresults.Add(relevantOccurencesresult);
            }

            if (data.Angina.HasValue && data.Angina.Value)
            {
                // The angina label depends on the period: documentations before Q2 2021 use the
                // old label.
                var relevantOccurencesresultString = Results.RelevantOccurrencesAngina;
                if (DmpUtilities.IsDocumentationPreQ22021(this._Documentation))
                {
                    relevantOccurencesresultString = Results.RelevantOccurrencesAnginaOld;
                }

                var relevantOccurencesresult = new SciphoxResultElement(relevantOccurencesresultString);
                relevantOccurencesresults.Add(relevantOccurencesresult);
            }

            if (data.Stroke.HasValue && data.Stroke.Value)
            {
                var relevantOccurencesresult = new SciphoxResultElement(Results.RelevantOccurrencesStroke);
                relevantOccurencesresults.Add(relevantOccurencesresult);
            }

            return relevantOccurencesresults;
        }

        /// <summary>
        /// Converts the coronary intervention flags into results. A true None short-circuits to a
        /// single None result, which is Results.None rather than the Results.No used for
        /// occurrences. Otherwise coronary angiography comes first, followed by the period-specific
        /// entries.
        /// </summary>
        private List<SciphoxResultElement> BuildCoronaryInterventionResults(DmpCoronaryIntervention data)
        {
            var interventionResults = new List<SciphoxResultElement>();
            if (data.None.HasValue)
            {
                if (data.None.Value)
                {
                    var interventionResult = new SciphoxResultElement(Results.None);
                    interventionResults.Add(interventionResult);
                    return interventionResults;
                }
            }

            if (data.CoronaryAngiography.HasValue && data.CoronaryAngiography.Value)
            {
                var interventionResult = new SciphoxResultElement(Results.CoronaryAngiography);
                interventionResults.Add(interventionResult);
            }

            // Before Q3 2015 there is a single therapeutic-intervention entry. Later records split
            // it into PCI and bypass, which may both appear, each read with null treated as false.
            if (DmpUtilities.IsPreQ32015(this._Documentation.CreatedDate))
            {
                if (data.CoronaryTherapeuticIntervention.HasValue && data.CoronaryTherapeuticIntervention.Value)
                {
                    var interventionResult = new SciphoxResultElement(Results.CoronaryTherapeuticIntervention);
                    interventionResults.Add(interventionResult);
                }
            }
            else
            {
                if (data.PCI.GetValueOrDefault(false))
                {
                    var interventionResult1 = new SciphoxResultElement(Results.CoronaryPCI);
                    interventionResults.Add(interventionResult1);
                }

                if (data.Bypass.GetValueOrDefault(false))
                {
                    var interventionResult2 = new SciphoxResultElement(Results.CoronaryBypass);
                    interventionResults.Add(interventionResult2);
                }
            }

            return interventionResults;
        }

        /// <summary>
        /// Builds the medication paragraph. Platelet aggregation inhibitor, beta blocker and ACE
        /// inhibitor are always added, even with no results. After them come either the HMG-CoA
        /// reductase inhibitor and other medication (before Q2 2021) or the statin dose, strategy
        /// and low-dose reason (from Q2 2021).
        /// </summary>
        protected override SciphoxParagraphElement BuildParagraphMedication()
        {
            string medicationParagraph = Paragraphs.Medication;
            var medicationParagraphElement = new SciphoxParagraphElement(medicationParagraph);

            string plaeteletAggregationInhibitorParameter = Parameters.PlateletAggregationInhibitor;
            var plaeteletAggregationInhibitorParameterElement = new SciphoxParameterElement(plaeteletAggregationInhibitorParameter);
            // resultElement is only a scratch variable reused across all drugs; every result is a
            // new instance added right after its creation.
            SciphoxResultElement resultElement = null;
            // For each drug, an answered Prescribed flag gives a yes/no result and a true
            // ContraIndication adds a second result, so one parameter can hold both. Example:
            // Prescribed false with ContraIndication true gives a No-style result followed by
            // ContraIndication.
            if (this._Documentation.PlateletAggregationInhibitor.Prescribed.HasValue)
            {
                resultElement = new SciphoxResultElement(this.ConvertBoolToString(this._Documentation.PlateletAggregationInhibitor.Prescribed));
                plaeteletAggregationInhibitorParameterElement.AddResultElement(resultElement);
            }

            if (this._Documentation.PlateletAggregationInhibitor.ContraIndication.HasValue && this._Documentation.PlateletAggregationInhibitor.ContraIndication.Value)
            {
                resultElement = new SciphoxResultElement(Results.ContraIndication);
                plaeteletAggregationInhibitorParameterElement.AddResultElement(resultElement);
            }

            // The additional value is reported as oral anticoagulation from Q2 2021 and under the
            // older coagulation label before that.
            if (this._Documentation.PlateletAggregationInhibitor.AdditionalValue.HasValue && this._Documentation.PlateletAggregationInhibitor.AdditionalValue.Value)
            {
                var oralCoagulationInhibition = Results.OraleAntikoagulation;
                if (DmpUtilities.IsDocumentationPreQ22021(this._Documentation))
                {
                    oralCoagulationInhibition = Results.PlateletAggregationInhibitorCoagulation;
                }

                resultElement = new SciphoxResultElement(oralCoagulationInhibition);
                plaeteletAggregationInhibitorParameterElement.AddResultElement(resultElement);
            }

            medicationParagraphElement.AddParameterElement(plaeteletAggregationInhibitorParameterElement);

            string betaBlockerParameter = Parameters.BetaBlocker;
            var betaBlockerParameterElement = new SciphoxParameterElement(betaBlockerParameter);
            if (this._Documentation.BetaBlocker.Prescribed.HasValue)
            {
                resultElement = new SciphoxResultElement(this.ConvertBoolToString(this._Documentation.BetaBlocker.Prescribed));
                betaBlockerParameterElement.AddResultElement(resultElement);
            }

            if (this._Documentation.BetaBlocker.ContraIndication.HasValue && this._Documentation.BetaBlocker.ContraIndication.Value)
            {
                resultElement = new SciphoxResultElement(Results.ContraIndication);
                betaBlockerParameterElement.AddResultElement(resultElement);
            }

            medicationParagraphElement.AddParameterElement(betaBlockerParameterElement);

            string aceInhibitorParameter = Parameters.AceInhibitor;
            var aceInhibitorParameterElement = new SciphoxParameterElement(aceInhibitorParameter);
            if (this._Documentation.AceInhibitor.Prescribed.HasValue)
            {
                resultElement = new SciphoxResultElement(this.ConvertBoolToString(this._Documentation.AceInhibitor.Prescribed));
                aceInhibitorParameterElement.AddResultElement(resultElement);
            }

            if (this._Documentation.AceInhibitor.ContraIndication.HasValue && this._Documentation.AceInhibitor.ContraIndication.Value)
            {
                resultElement = new SciphoxResultElement(Results.ContraIndication);
                aceInhibitorParameterElement.AddResultElement(resultElement);
            }

            // The ACE inhibitor's extra result names the ARB alternative from Q2 2021 and the
            // older AT1 label before that.
            if (this._Documentation.AceInhibitor.AdditionalValue.HasValue && this._Documentation.AceInhibitor.AdditionalValue.Value)
            {
                var additionalValue = Results.AceInhibitorARB;
                if (DmpUtilities.IsDocumentationPreQ22021(this._Documentation))
                {
                    additionalValue = Results.AceInhibitorAT1;
                }

                resultElement = new SciphoxResultElement(additionalValue);
                aceInhibitorParameterElement.AddResultElement(resultElement);
            }

            medicationParagraphElement.AddParameterElement(aceInhibitorParameterElement);

            if (DmpUtilities.IsDocumentationPreQ22021(this._Documentation))
            {
                string hmgCoaReductaseInhibitorParameter = Parameters.HmgCoaReductaseInhibitor;
                var hmgCoaReductaseInhibitorParameterElement = new SciphoxParameterElement(hmgCoaReductaseInhibitorParameter);
                if (this._Documentation.HmgCoaReductaseInhibitor.Prescribed.HasValue)
                {
                    resultElement = new SciphoxResultElement(this.ConvertBoolToString(this._Documentation.HmgCoaReductaseInhibitor.Prescribed));
                    hmgCoaReductaseInhibitorParameterElement.AddResultElement(resultElement);
                }

                if (this._Documentation.HmgCoaReductaseInhibitor.ContraIndication.HasValue && this._Documentation.HmgCoaReductaseInhibitor.ContraIndication.Value)
                {
                    resultElement = new SciphoxResultElement(Results.ContraIndication);
                    hmgCoaReductaseInhibitorParameterElement.AddResultElement(resultElement);
                }

                medicationParagraphElement.AddParameterElement(hmgCoaReductaseInhibitorParameterElement);

                string otherMedicationParameter = Parameters.OtherMedication;
                var otherMedicationParameterElement = new SciphoxParameterElement(otherMedicationParameter);
                // Other medication always gets a result, whatever the value of OtherMedication;
                // its text depends on ConvertBoolToString.
                resultElement = new SciphoxResultElement(this.ConvertBoolToString(this._Documentation.OtherMedication));
                otherMedicationParameterElement.AddResultElement(resultElement);
                medicationParagraphElement.AddParameterElement(otherMedicationParameterElement);
            }
            else
            {
                string statinDosisParameter = Parameters.StatinDosis;
                var statinDosisParameterElement = new SciphoxParameterElement(statinDosisParameter);

                // KeineAngabe omits the whole statin-dose parameter, including the
                // contraindication, so a statin contraindication is only reported together with a
                // stated dose. A dose value not listed in the switch keeps the empty-string text.
                if (this._Documentation.StatinDosierung != StatinDosis.KeineAngabe)
                {
                    var statinDosisText = string.Empty;
                    switch (this._Documentation.StatinDosierung)
                    {
                        case StatinDosis.KeinStatin:
                            statinDosisText = "Kein Statin";
                            break;
                        case StatinDosis.Niedrig:
                            statinDosisText = "Niedrig";
                            break;
                        case StatinDosis.Moderat:
                            statinDosisText = "Moderat";
                            break;
                        case StatinDosis.Hoch:
                            statinDosisText = "Hoch";
                            break;
                    }

                    resultElement = new SciphoxResultElement(statinDosisText);
                    statinDosisParameterElement.AddResultElement(resultElement);

                    if (this._Documentation.StatinKontraindikation.HasValue
                        && this._Documentation.StatinKontraindikation.Value)
                    {
                        resultElement = new SciphoxResultElement("Kontraindikation gegen Statin");
                        statinDosisParameterElement.AddResultElement(resultElement);
                    }

                    medicationParagraphElement.AddParameterElement(statinDosisParameterElement);
                }

                string statinStrategieParameter = Parameters.StatinStrategie;
                var statinStrategyParameterElement = new SciphoxParameterElement(statinStrategieParameter);

                // The strategy parameter is skipped for KeineAngabe. The fixed-dose strategy label
                // changes at the Q4 2026 cut-over, from high dose only to high or moderate dose.
                if (this._Documentation.StatinDosierungsStrategie != StatinStrategie.KeineAngabe)
                {
                    string statinStrategyText = string.Empty;
                    switch (this._Documentation.StatinDosierungsStrategie)
                    {
                        case StatinStrategie.KeineStrategie:
                            statinStrategyText = "Keine Strategie vereinbart";
                            break;
                        case StatinStrategie.ZielwertStrategie:
                            statinStrategyText = "Zielwert-Strategie";
                            break;
                        case StatinStrategie.HochdosisStrategie:

                            if (DmpUtilities.IsDocumentationPreQ42026(this._Documentation))
                            {
                                statinStrategyText = "Feste Hochdosis-Strategie";
                            }
                            else
                            {
                                statinStrategyText = "Strategie der festen Dosis (hoch oder moderat)";
                            }
                            break;
                    }

                    resultElement = new SciphoxResultElement(statinStrategyText);
                    statinStrategyParameterElement.AddResultElement(resultElement);

                    medicationParagraphElement.AddParameterElement(statinStrategyParameterElement);
                }

                // The low-dose reason uses a different parameter name from Q4 2026. The element is
                // created in every case but added only when a reason is given.
                SciphoxParameterElement statinBegruendungLowDoseParameterElement;
                if (DmpUtilities.IsDocumentationPreQ42026(this._Documentation))
                {
                    string statinBegruendungLowDoseParameter = Parameters.StatinBegruendungLowDose;
                    statinBegruendungLowDoseParameterElement = new SciphoxParameterElement(statinBegruendungLowDoseParameter);
                }
                else
                {
                    string statinBegruendungLowDoseParameter = Parameters.StatinBegruendungLowDose2026Q4;
                    statinBegruendungLowDoseParameterElement = new SciphoxParameterElement(statinBegruendungLowDoseParameter);
                }


                if (this._Documentation.StatinBegrunedungLowDose != StatinBegruendung.KeineAngabe)
                {
                    var statinBegruendungLowDoseText = string.Empty;
                    switch (this._Documentation.StatinBegrunedungLowDose)
                    {
                        case StatinBegruendung.KeineBegruendung:
                            statinBegruendungLowDoseText = "Keine Begründung";
                            break;
                        case StatinBegruendung.AblehnungDurchPatienten:
                            statinBegruendungLowDoseText = "Ablehnung durch Patienten";
                            break;
                        // The contraindication wording follows the same Q4 2026 change as the
                        // strategy label. Reasons not listed keep the empty-string text.
                        case StatinBegruendung.KontraindikationGegenHochdosis:

                            if (DmpUtilities.IsDocumentationPreQ42026(this._Documentation))
                            {
                                statinBegruendungLowDoseText = "Kontraindikation gegen Hochdosis";
                            }
                            else
                            {
                                statinBegruendungLowDoseText = "Kontraindikation gegen hohe oder moderate Dosis";
                            }

                            break;
                        case StatinBegruendung.LDLZielwertErreicht:
                            statinBegruendungLowDoseText = "LDL-Zielwert erreicht";
                            break;
                        case StatinBegruendung.Aufdosierungsphase:
                            statinBegruendungLowDoseText = "Aufdosierungsphase";
                            break;
                    }

                    resultElement = new SciphoxResultElement(statinBegruendungLowDoseText);
                    statinBegruendungLowDoseParameterElement.AddResultElement(resultElement);

                    medicationParagraphElement.AddParameterElement(statinBegruendungLowDoseParameterElement);
                }
            }

            return medicationParagraphElement;
        }

        /// <summary>
        /// Builds the training paragraph. Before Q2 2021 it reports the old training-status list
        /// and nested diabetic and hypertension training parameters. From Q2 2021 it reports
        /// training before the DMP for first documentations, a yes/no training status and a flat
        /// diabetic-training result.
        /// </summary>
        protected override SciphoxParagraphElement BuildParagraphTraining()
        {
            string trainingParagraph = Paragraphs.Training;
            var trainingParagraphElement = new SciphoxParagraphElement(trainingParagraph);

            SciphoxParameterElement trainingParameterElement = default(SciphoxParameterElement);

            if (DmpUtilities.IsDocumentationPreQ22021(this._Documentation))
            {
                // The old status list may be empty, in which case no TrainingStatus parameter is
                // written for this period.
                List<SciphoxResultElement> trainingResults = this.BuildTrainingAdvisedResults(this._Documentation.TrainingAdvisedOld);
                if (trainingResults.Count > 0)
                {
                    string parameter = Parameters.TrainingStatus;
                    trainingParameterElement = new SciphoxParameterElement(parameter);

                    foreach (var item in trainingResults)
                    {
                        trainingParameterElement.AddResultElement(item);
                    }

                    trainingParagraphElement.AddParameterElement(trainingParameterElement);
                }

                // Before Q2 2021, the TrainingAdvised parameter holds child parameters, one for
                // each answered training kind, rather than direct results.
                if (this._Documentation.DiabeticTraining.HasValue || this._Documentation.HypertensionTraining.HasValue)
                {
                    string parameter = Parameters.TrainingAdvised;
                    var statusParameterElement = new SciphoxParameterElement(parameter);

                    if (this._Documentation.DiabeticTraining.HasValue)
                    {
                        var diabeticTrainingParameterElement = new SciphoxParameterElement(Parameters.DiabeticTraining);
                        var diabeticTrainingResultElement = new SciphoxResultElement(this.ConvertDmpTrainingStatus(this._Documentation.DiabeticTraining));
                        diabeticTrainingParameterElement.AddResultElement(diabeticTrainingResultElement);
                        statusParameterElement.AddParameterElement(diabeticTrainingParameterElement);
                    }

                    if (this._Documentation.HypertensionTraining.HasValue)
                    {
                        var hypertonicTrainingParameterElement = new SciphoxParameterElement(Parameters.HypertonicTraining);
                        var hypertonicTrainingResultElement = new SciphoxResultElement(this.ConvertDmpTrainingStatus(this._Documentation.HypertensionTraining));
                        hypertonicTrainingParameterElement.AddResultElement(hypertonicTrainingResultElement);
                        statusParameterElement.AddParameterElement(hypertonicTrainingParameterElement);
                    }

                    trainingParagraphElement.AddParameterElement(statusParameterElement);
                }
            }
            else
            {
                // Training before the DMP applies only to first documentations (an explicit true)
                // and only when answered.
                if (this._Documentation.IsFirstDocumentation.HasValue && this._Documentation.IsFirstDocumentation.Value)
                {
                    if (this._Documentation.TrainingPerceivedBeforeDMP.HasValue)
                    {
                        string parameter = Parameters.TrainingPriorToDMPKhK;
                        var perceivedTrainingBeforeDmpParameterElement = new SciphoxParameterElement(parameter);
                        var perceivedTrainingBeforeDmpResultElement = new SciphoxResultElement(this.ConvertBoolToString(this._Documentation.TrainingPerceivedBeforeDMP.Value));
                        perceivedTrainingBeforeDmpParameterElement.AddResultElement(perceivedTrainingBeforeDmpResultElement);
                        trainingParagraphElement.AddParameterElement(perceivedTrainingBeforeDmpParameterElement);
                    }
                }

                string trainingStatusParameter = Parameters.TrainingStatus;
                trainingParameterElement = new SciphoxParameterElement(trainingStatusParameter);
                var trainingStatusResultElement = default(SciphoxResultElement);

                // TrainingStatus is written only when TrainingAdvised is answered, as Yes or No.
                if (this._Documentation.TrainingAdvised.HasValue)
                {
                    if (this._Documentation.TrainingAdvised.Value)
                    {
                        trainingStatusResultElement = new SciphoxResultElement(Results.Yes);
                    }
                    else
                    {
                        trainingStatusResultElement = new SciphoxResultElement(Results.No);
                    }

                    trainingParameterElement.AddResultElement(trainingStatusResultElement);
                    trainingParagraphElement.AddParameterElement(trainingParameterElement);
                }

                // Here the TrainingAdvised parameter reuses trainingParameterElement with a fresh
                // instance and is attached to the paragraph only when DiabeticTraining has a
                // value, carrying the converted status as a direct result.
                if (this._Documentation.DiabeticTraining.HasValue || this._Documentation.HypertensionTraining.HasValue)
                {
                    string parameter = Parameters.TrainingAdvised;
                    trainingParameterElement = new SciphoxParameterElement(parameter);

                    if (this._Documentation.DiabeticTraining.HasValue)
                    {
                        var diabeticTrainingResultElement = new SciphoxResultElement(this.ConvertDmpTrainingStatus(this._Documentation.DiabeticTraining));
                        trainingParameterElement.AddResultElement(diabeticTrainingResultElement);
                        trainingParagraphElement.AddParameterElement(trainingParameterElement);
                    }
                }
            }

            return trainingParagraphElement;
        }

        /// <summary>
        /// Collects the old training-advised flags in the order diabetic, hypertension, none.
        /// Unlike the occurrence and intervention helpers, a true None does not short-circuit, so
        /// NoTraining can appear together with the others. With no flag set the list is empty.
        /// </summary>
        private List<SciphoxResultElement> BuildTrainingAdvisedResults(DmpTrainingAdvised data)
        {
            var trainingAdvisedResults = new List<SciphoxResultElement>();

            if (data.DiabeticTraining.HasValue && data.DiabeticTraining.Value)
            {
                var trainingAdvisedResult = new SciphoxResultElement(Results.DiabeticTraining);
                trainingAdvisedResults.Add(trainingAdvisedResult);
            }

            if (data.HypertensionTraining.HasValue && data.HypertensionTraining.Value)
            {
                var trainingAdvisedResult = new SciphoxResultElement(Results.HypertonicTraining);
                trainingAdvisedResults.Add(trainingAdvisedResult);
            }

            if (data.None.HasValue && data.None.Value)
            {
                var trainingAdvisedResult = new SciphoxResultElement(Results.NoTraining);
                trainingAdvisedResults.Add(trainingAdvisedResult);
            }

            return trainingAdvisedResults;
        }

        /// <summary>
        /// Builds the treatment-plan paragraph: the shared treatment parameters, then either
        /// referral, confinement and weight monitoring (before Q2 2021) or regular sports training
        /// (from Q2 2021).
        /// </summary>
        protected override SciphoxParagraphElement BuildParagraphTreatmentPlan()
        {
            string treatmentPlanParagraph = Paragraphs.TreatmentPlan;
            var treatmentParagraphElement = new SciphoxParagraphElement(treatmentPlanParagraph);

            var obsInCommon = this.BuildCommonDataTreatment(this._Documentation.DocumentationGeneral);
            if (obsInCommon.Count > 0)
            {
                foreach (var obs in obsInCommon)
                {
                    treatmentParagraphElement.AddParameterElement(obs);
                }
            }

            SciphoxParameterElement parameterElement;
            if (DmpUtilities.IsDocumentationPreQ22021(this._Documentation))
            {
                // The referral parameter name depends on whether the record was created before Q3
                // 2015. It is written only when the referral flag is answered.
                if (this._Documentation.KhkReferalInitiated.HasValue)
                {
                    if (DmpUtilities.IsPreQ32015(this._Documentation.CreatedDate))
                    {
                        var khkReferalInitiatedParameter = Parameters.KhkReferalInitiated;
                        parameterElement = new SciphoxParameterElement(khkReferalInitiatedParameter);
                    }
                    else
                    {
                        var khkReferalInitiatedParameter = Parameters.KhkReferalInitiatedQ32015;
                        parameterElement = new SciphoxParameterElement(khkReferalInitiatedParameter);
                    }

                    var resultElement = new SciphoxResultElement(this.ConvertBoolToString(this._Documentation.KhkReferalInitiated));
                    parameterElement.AddResultElement(resultElement);
                    treatmentParagraphElement.AddParameterElement(parameterElement);
                }

                if (this._Documentation.Confinement.HasValue)
                {
                    string confinementParameter = Parameters.KhkConfinement;
                    parameterElement = new SciphoxParameterElement(confinementParameter);
                    var resultElement = new SciphoxResultElement(this.ConvertBoolToString(this._Documentation.Confinement));
                    parameterElement.AddResultElement(resultElement);
                    treatmentParagraphElement.AddParameterElement(parameterElement);
                }

                // Weight monitoring follows the same pre-Q2 2018 rule as serum electrolytes, with
                // SignatureDate falling back to CreatedDate, and is skipped when the helper
                // returns null.
                if (DmpUtilities.IsPreQ22018(this._Documentation.SignatureDate ?? this._Documentation.CreatedDate))
                {
                    parameterElement = this.BuildWeightMonitoringParameter(this._Documentation.WeightMonitoring);
                    if (parameterElement != null)
                    {
                        treatmentParagraphElement.AddParameterElement(parameterElement);
                    }
                }
            }
            else
            {
                // KeineAngabe omits sports training. NeinNichtMoeglich emits two results, "Nein"
                // and then "Nicht möglich". An unlisted value adds the parameter with no result.
                if (this._Documentation.RegularSportsTrainingStatus != RegularSportsTraining.KeineAngabe)
                {
                    string regularSportsTrainingParameter = Parameters.RegularSportsTraining;
                    parameterElement = new SciphoxParameterElement(regularSportsTrainingParameter);

                    if (this._Documentation.RegularSportsTrainingStatus == RegularSportsTraining.Ja)
                    {
                        var regularSportsTrainingString = new SciphoxResultElement("Ja");
                        parameterElement.AddResultElement(regularSportsTrainingString);
                    }
                    else if (this._Documentation.RegularSportsTrainingStatus == RegularSportsTraining.Nein)
                    {
                        var regularSportsTrainingString = new SciphoxResultElement("Nein");
                        parameterElement.AddResultElement(regularSportsTrainingString);
                    }
                    else if (this._Documentation.RegularSportsTrainingStatus == RegularSportsTraining.NichtMoeglich)
                    {
                        var regularSportsTrainingString = new SciphoxResultElement("Nicht möglich");
                        parameterElement.AddResultElement(regularSportsTrainingString);
                    }
                    else if (this._Documentation.RegularSportsTrainingStatus == RegularSportsTraining.NeinNichtMoeglich)
                    {
                        var regularSportsTrainingString = new SciphoxResultElement("Nein");
                        parameterElement.AddResultElement(regularSportsTrainingString);
                        regularSportsTrainingString = new SciphoxResultElement("Nicht möglich");
                        parameterElement.AddResultElement(regularSportsTrainingString);
                    }

                    treatmentParagraphElement.AddParameterElement(parameterElement);
                }
            }

            // An empty paragraph is returned as null rather than as an empty element, so callers
            // get null when neither common data nor any period-specific item applied.
            return treatmentParagraphElement.Elements.Count > 0
                ? treatmentParagraphElement
                : default(SciphoxParagraphElement);
        }

        /// <summary>
        /// Returns null when neither flag is answered. Otherwise NotNecessary (when true) comes
        /// first and the Advised answer second, so both can appear. Example: NotNecessary true with
        /// Advised false gives NotNecessary followed by No. NotNecessary false alone yields a
        /// parameter with no results.
        /// </summary>
        private SciphoxParameterElement BuildWeightMonitoringParameter(DmpWeightMonitoring data)
        {
            if (data.Advised.HasValue == false && data.NotNecessary.HasValue == false)
            {
                return null;
            }

            string weightMonitoringParameter = Parameters.WeightMonitoring;
            var parameterElement = new SciphoxParameterElement(weightMonitoringParameter);

            if (data.NotNecessary.HasValue && data.NotNecessary.Value)
            {
                var resultElement = new SciphoxResultElement(Results.NotNecessary);
                parameterElement.AddResultElement(resultElement);
            }

            if (data.Advised.HasValue)
            {
                if (data.Advised.Value)
                {
                    var resultElement = new SciphoxResultElement(Results.Yes);
                    parameterElement.AddResultElement(resultElement);
                }
                else
                {
                    var resultElement = new SciphoxResultElement(Results.No);
                    parameterElement.AddResultElement(resultElement);
                }
            }

            return parameterElement;
        }

        /// <summary>
        /// Maps the CCS angina classes to result strings. A null value, or an enum value not
        /// listed, returns string.Empty, which the caller still wraps in a result.
        /// </summary>
        private string ConvertDmpAnginaPectorisQ32015(DmpAnginaPectorisQ315? data)
        {
            if (data.HasValue)
            {
                switch (data)
                {
                    case DmpAnginaPectorisQ315.CCSI:
                        return Results.AnginaPectorisCCSI;
                    case DmpAnginaPectorisQ315.CCSII:
                        return Results.AnginaPectorisCCSII;
                    case DmpAnginaPectorisQ315.CCSIII:
                        return Results.AnginaPectorisCCSIII;
                    case DmpAnginaPectorisQ315.CCSIV:
                        return Results.AnginaPectorisCCSIV;
                    case DmpAnginaPectorisQ315.No:
                        return Results.No;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Maps the pre-Q3 2015 angina scale to result strings, with string.Empty for a null or
        /// unlisted value.
        /// </summary>
        private string ConvertDmpAnginaPectoris(DmpAnginaPectoris? data)
        {
            if (data.HasValue)
            {
                switch (data)
                {
                    case DmpAnginaPectoris.Typical:
                        return Results.Typical;
                    case DmpAnginaPectoris.Atypical:
                        return Results.Atypical;
                    case DmpAnginaPectoris.No:
                        return Results.No;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Maps the pre-Q3 2015 acute-coronary-syndrome answer to a result string. A heart attack
        /// reuses the occurrence label, and a null or unlisted value returns string.Empty.
        /// </summary>
        private string ConvertDmpAcuteCoronarySyndrome(DmpAcuteCoronarySyndrome? data)
        {
            if (data.HasValue)
            {
                switch (data)
                {
                    case DmpAcuteCoronarySyndrome.HeartAttack:
                        return Results.RelevantOccurrencesHeartAttack;
                    case DmpAcuteCoronarySyndrome.Other:
                        return Results.OtherAcuteCoronarySyndrome;
                    case DmpAcuteCoronarySyndrome.No:
                        return Results.No;
                }
            }

            return string.Empty;
        }
    }
}
