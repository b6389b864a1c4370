/*
 * Turns one diabetes DMP documentation into a DmpTemplateContext by overriding the hooks of
 * DmpTemplateContextBuilder. BuildContext first makes the base-class lookups for care provider,
 * cost center and patient, then picks the documentation type, and then builds the header and the
 * body. Most of the file is overrides that each return one Sciphox paragraph element, filled with
 * parameter and result elements read from the single documentation object held in _Documentation.
 * Which parameters appear, and under which names, depends on the diabetes type and on DmpUtilities
 * date cutoffs. Those cutoffs are applied to the created date, to the signature date falling back
 * to the created date, or to the whole documentation. Private helpers turn nullable flags into
 * lists of result elements and nullable enums into result strings, and give an empty list or an
 * empty string when nothing applies.
 */
#pragma warning disable 0114
namespace Dorrezo.Evlerio.Services.Dmp.Core.Xml
{
    using System;
    using System.Collections.Generic;
    using Dorrezo.Evlerio.Services.Dmp.Contract;
    using Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Attributes;
    using Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Data;
    using Dorrezo.Common;


    /// <summary>
    /// Each instance is bound to one DmpDocumentationDiabetes for its whole life. The overrides
    /// below only read that object and never assign to it, so calling BuildContext twice on the
    /// same instance works from the same data.
    /// </summary>
    public class DiabetesTemplateContextBuilder : DmpTemplateContextBuilder
    {



        #region -- Locals --
        /// <summary>
        /// Set only by the constructor. Every builder method dereferences it, and many of its
        /// nested members such as eGFR, Metformin or RetinalAnalysis, without a null check of their
        /// own.
        /// </summary>
        private DmpDocumentationDiabetes _Documentation = null;

        #endregion


        #region -- Constructor --
        /// <summary>
        /// Passes doc through Guard.ArgumentNotNull before storing it, so a null argument is
        /// stopped here rather than surfacing later inside BuildContext.
        /// </summary>
        public DiabetesTemplateContextBuilder(DmpDocumentationDiabetes doc)
        {
            Guard.ArgumentNotNull(doc, "doc");

            this._Documentation = doc;
        }
        #endregion



        /// <summary>
        /// Assembles the context in a fixed order: base-class lookups, documentation type, header,
        /// body. The header and body builders run after DocumentationType has been set on the
        /// builder, so they can read it from this.DocumentationType.
        /// </summary>
        public override Contract.Xml.Data.DmpTemplateContext BuildContext()
        {         
            // These three lookups use ids from the documentation and run before anything is built.
            // Reading CreatedDate.Value throws InvalidOperationException when CreatedDate has no
            // value, so an undated documentation fails here. A missing DmpPatientParticipation
            // fails here as well.
            GetCareProvider(this._Documentation.CareProviderId);
            GetCostCenter(this._Documentation.CareProviderContractId);
            GetPatient(this._Documentation.DmpPatientParticipation.PatientId, this._Documentation.CreatedDate.Value);


            DmpTemplateContext result = new DmpTemplateContext();

            // The type is stored on the builder as well as on the result, because the header and
            // body are built after this line and can see it only through the builder.
            this.DocumentationType = GetDocumentationType();

            result.DocumentationType = this.DocumentationType;

            result.Header = BuildHeader(this._Documentation);

            result.Body = BuildBody();

            return result;
        }


        /// <summary>
        /// Derives the type from two inputs. First: IsFirstDocumentation equal to true means a
        /// first documentation, while null or false means a follow-up. Second: the diabetes type.
        /// For example, a Type2 documentation with IsFirstDocumentation null gives
        /// Dm2FollowupDocumentation. Any diabetes type other than Type1 or Type2 gives None in both
        /// branches.
        /// </summary>
        protected override Contract.Xml.Data.DmpDocumentationTypes GetDocumentationType()
        {
            // A documentation whose first-documentation flag was never set lands in the follow-up
            // branch, not in the first-documentation one.
            if (this._Documentation.IsFirstDocumentation.HasValue && this._Documentation.IsFirstDocumentation.Value == true)
            {
                if (this._Documentation.DiabetesType == DmpDiabetesType.Type1)
                {
                    return Contract.Xml.Data.DmpDocumentationTypes.Dm1FirstDocumentation;
                }
                if (this._Documentation.DiabetesType == DmpDiabetesType.Type2)
                {
                    return Contract.Xml.Data.DmpDocumentationTypes.Dm2FirstDocumentation;
                }
                else
                {
                    return Contract.Xml.Data.DmpDocumentationTypes.None;
                }
            }
            else
            {
                if (this._Documentation.DiabetesType == DmpDiabetesType.Type1)
                {
                    return Contract.Xml.Data.DmpDocumentationTypes.Dm1FollowupDocumentation;
                }
                if (this._Documentation.DiabetesType == DmpDiabetesType.Type2)
                {
                    return Contract.Xml.Data.DmpDocumentationTypes.Dm2FollowupDocumentation;
                }
                else 
                {
                    return Contract.Xml.Data.DmpDocumentationTypes.None;
                }
            }
        }

        /// <summary>
        /// Type1 and Type2 get their own fixed name. Any other diabetes type gets an empty string
        /// rather than an exception.
        /// </summary>
        protected override string GetIdentifyingName()
        {
            if (this._Documentation.DiabetesType == DmpDiabetesType.Type1)
            {
                return "DMP_DIA1";
            }
            else if (this._Documentation.DiabetesType == DmpDiabetesType.Type2)
            {
                return "DMP_DIA2";
            }
            else 
            {
                return string.Empty;
            }
        }
        
        /// <summary>
        /// Returns one fixed string per diabetes type. The default branch repeats the Type2 string,
        /// so every non-Type1 documentation gets the Type2 value.
        /// </summary>
        protected override string GetKbvPruefnummer()
        {
            switch (this._Documentation.DiabetesType)
            {
                case DmpDiabetesType.Type1:
                    return "Y/104/1907/36/346";
                case DmpDiabetesType.Type2:
                    return "Y/100/2201/24/346";
                default:
                    return "Y/100/2201/24/346";
            }            
        }

        /// <summary>
        /// Only Type1 is singled out. Every other diabetes type, including one that
        /// GetDocumentationType maps to None, gets the EDM2 name.
        /// </summary>
        protected override string GetXpmSoftwareName()
        {
            if (this._Documentation.DiabetesType == DmpDiabetesType.Type1)
            {
                return "XPM_EDM1";
            }
            else 
            {
                return "XPM_EDM2";
            }
        }

        /// <summary>
        /// The version is the same constant for both diabetes types, unlike the software name.
        /// </summary>
        protected override string GetXpmSoftwareVersion()
        {
            return "3.00";
        }

        /// <summary>
        /// Mirrors GetXpmSoftwareName: Type1 gets the EDM1 schema name, and all other types get
        /// EDM2.
        /// </summary>
        protected override string GetXsdSoftwareName()
        {
            if (this._Documentation.DiabetesType == DmpDiabetesType.Type1)
            {
                return "XSD_EDM1";
            }
            else
            {
                return "XSD_EDM2";
            }
        }
        
        /// <summary>
        /// Same constant as GetXpmSoftwareVersion. If one changes, check whether the other should
        /// change with it.
        /// </summary>
        protected override string GetXsdSoftwareVersion()
        {
            return "3.00";
        }

        /// <summary>
        /// Builds the administrative-data paragraph. Its RegistrationCause parameter holds one
        /// result per documentation type the patient has in the same year, with COPD and Asthma
        /// made mutually exclusive by age. It may also get a KHK module-participation result for
        /// documentations on the pre-Q22018 side of that cutoff.
        /// </summary>
        protected override SciphoxParagraphElement BuildParagraphAdministrativeData()
        {
            SciphoxParagraphElement paragraphAdminastrativeDat = new SciphoxParagraphElement(Paragraphs.AdministrativeData);


            SciphoxParameterElement paramRegistrationCause = new SciphoxParameterElement(Parameters.RegistrationCause);

            // The list comes from DMPService for this patient, keyed by the documentation's
            // CompareDate rather than CreatedDate. It is both iterated and searched with Find
            // below, so filtering depends on the whole list, not on item order.
            List<DmpDocumentationSameYear> listDocTypesSameYear = DMPService.GetDocumentationTypesOfPatientOfSameYear(this._Documentation.DmpPatientParticipation.PatientId, this._Documentation.CompareDate);

            foreach (DmpDocumentationSameYear item in listDocTypesSameYear)
            {
                // Patients >= 18 (at the time of the documentation) always get a diagnosis of one chronic disease, COPD or Asthma, never both
                bool patientAboveage = false;
                // The age is recomputed for every item from the same patient and the same date, so
                // all items see the same adult or minor decision. The guard checks
                // FormattedBirthDate, while the value parsed is BirthDate.
                if (this.Patient != null && !String.IsNullOrEmpty(this.Patient.FormattedBirthDate))
                {
                    DateTime? patientBirthDateTime = DmpBirthDateHelper.ParsePatientBirthDate(this.Patient.BirthDate);
                    // Age is the difference of calendar years only. For example, a birth year Y
                    // with a created year Y+18 gives 18 whatever the months. An unparseable birth
                    // date gives -1, which counts as under 18. When Patient is null or has no
                    // formatted birth date, patientAboveage stays false, so the minor rule below
                    // applies.
                    int? patientCurrentAge = patientBirthDateTime == null ? -1 : this._Documentation.CreatedDate.Value.Year - patientBirthDateTime.Value.Year;

                    patientAboveage = patientCurrentAge >= 18;
                }

                // Adult rule: an Asthma entry is dropped when a COPD entry exists anywhere in the
                // list. COPD itself and every other cause pass through.
                if (patientAboveage)
                {
                    DmpDocumentationSameYear COPDDocumentation = listDocTypesSameYear.Find(x => x.IdentifyingName == Results.RegistrationCauseCOPD);

                    // Patients with diagnosis both COPD and Asthma -> only diagnosis COPD
                    if (item.IdentifyingName == Results.RegistrationCauseAsthma && COPDDocumentation != null)
                    {
                        continue;
                    }
                }
                else 
                {
                    // Minor or unknown-age rule, the reverse of the adult one: a COPD entry is
                    // dropped when an Asthma entry exists, so only Asthma is reported.
                    DmpDocumentationSameYear asthmaDocumentation = listDocTypesSameYear.Find(x => x.IdentifyingName == Results.RegistrationCauseAsthma);
                    
                    // Patients with diagnosis both COPD and Asthma -> only diagnosis Asthma
                    if (item.IdentifyingName == Results.RegistrationCauseCOPD && asthmaDocumentation != null)
                    {
                        continue;
                    }
                }


                // Each surviving entry becomes a result carrying its IdentifyingName as value. Two
                // entries with the same name produce two identical results, because nothing here
                // removes duplicates.
                SciphoxResultElement regCause = new SciphoxResultElement(item.IdentifyingName);
                paramRegistrationCause.AddResultElement(regCause);
            }

            // The parameter is added even when every entry was skipped or the list was empty. The
            // paragraph then carries a RegistrationCause parameter with no results.
            paragraphAdminastrativeDat.AddParameterElement(paramRegistrationCause);

            // Additional result in parameter 'RegistrationCause' if coronary heart disease (KHK) was also detected in the following
            // conditions:
            //   - Documentation (legally) signed before Q22018
            //   - Documentation legally not signed (so no SignatureDate) and created before Q22018
            if (DmpUtilities.IsPreQ22018(_Documentation.SignatureDate ?? _Documentation.CreatedDate)) 
            {
                // Find returns the first KHK entry whose own documentation, signature date falling
                // back to created date, is also before the cutoff. A KHK entry from after the
                // cutoff is ignored even when the current documentation is older.
                DmpDocumentationSameYear khkDocumentation = listDocTypesSameYear.Find(x =>
                {
                    if (x.IdentifyingName == Results.RegistrationCauseKHK)
                    {
                        return DmpUtilities.IsPreQ22018(x.Documentation.SignatureDate ?? x.Documentation.CreatedDate);
                    }

                    return false;
                });

                if (khkDocumentation != null) 
                {
                    // The KHK entry's own documentation is passed along, not _Documentation, so
                    // the added result reflects the KHK documentation's data.
                    AddModuleParticipationResult(khkDocumentation.Documentation, paragraphAdminastrativeDat);
                }
            }

            return paragraphAdminastrativeDat;
        }

        /// <summary>
        /// Builds the anamnesis paragraph. Parameters are appended in the order of the steps below,
        /// and that order is the order of elements in the output. Era checks decide which
        /// parameters exist and which names they use. The local parameterHbA1c and resultHbA1c are
        /// reused as scratch variables for unrelated parameters after the HbA1c step.
        /// </summary>
        protected override SciphoxParagraphElement BuildParagraphAnamnesis()
        {
            SciphoxParagraphElement paragraphAnamnesis = new SciphoxParagraphElement(Paragraphs.Anamnese);

            // The shared anamnesis parameters from DocumentationGeneral are added first, so they
            // come before every diabetes-specific parameter.
            List<SciphoxParameterElement> listOfParameters = BuildCommonDataAnamnesis(this._Documentation.DocumentationGeneral);

            if (listOfParameters.Count > 0)
            {
                foreach (SciphoxParameterElement param in listOfParameters)
                {
                    paragraphAnamnesis.AddParameterElement(param);
                }
            }


            SciphoxParameterElement parameterHbA1c = new SciphoxParameterElement(Parameters.HbA1c);
            SciphoxResultElement resultHbA1c;
            // Before the Q32015 cutoff of CreatedDate, the HbA1c parameter is always emitted with
            // a percentage result, even when HbA1cValuePercentage is null. No mmol value is
            // considered in that era.
            if (DmpUtilities.IsPreQ32015(this._Documentation.CreatedDate))
            {
                resultHbA1c = new SciphoxResultElement(ConvertDecimalToString(this._Documentation.HbA1cValuePercentage), Units.Percent);
                parameterHbA1c.AddResultElement(resultHbA1c);

                paragraphAnamnesis.AddParameterElement(parameterHbA1c);
            }
            else
            {
                // From the cutoff on, the percentage wins over the mmol value. For example, with
                // both set only the percentage is written, and with neither set the HbA1c
                // parameter is left out of the paragraph entirely.
                resultHbA1c = null;
                if (this._Documentation.HbA1cValuePercentage != null)
                {
                    resultHbA1c = new SciphoxResultElement(ConvertDecimalToString(this._Documentation.HbA1cValuePercentage), Units.Percent);
                }
                else if (this._Documentation.HbA1cValueMol != null)
                {
                    resultHbA1c = new SciphoxResultElement(ConvertDecimalToString(this._Documentation.HbA1cValueMol), Units.Mmol);
                }

                if (resultHbA1c != null)
                {
                    parameterHbA1c.AddResultElement(resultHbA1c);

                    paragraphAnamnesis.AddParameterElement(parameterHbA1c);
                }
            }
            
            // True for every documentation before the Q32021 cutoff and for every Type2
            // documentation. So only a Type1 documentation from the cutoff on is false, and it
            // switches to the albumin-creatinine-ratio parameter name.
            bool isType2OrQ32021 = DmpUtilities.IsDocumentationPreQ32021(_Documentation) || 
                _Documentation.DiabetesType == DmpDiabetesType.Type2;

            // The urine albumin parameter is written for everything before the Q42023 cutoff and
            // for Type1 at any date. A Type2 documentation from that cutoff on gets no such
            // parameter.
            if (DmpUtilities.IsDocumentationPreQ42023(_Documentation) || 
                _Documentation.DiabetesType == DmpDiabetesType.Type1)
            {
                parameterHbA1c = new SciphoxParameterElement(isType2OrQ32021
                    ? Parameters.PathUrinAlbuminExpulsion 
                    : Parameters.PathAlbuminKreatininRatio);

                // The examination-status text is used as returned here, unlike the ulcer-risk and
                // wound-infection results further down, which are lower-cased.
                resultHbA1c = new SciphoxResultElement(ConvertDmpExaminationStatus(this._Documentation.PathUrinAlbuminExpulsion));
                parameterHbA1c.AddResultElement(resultHbA1c);

                paragraphAnamnesis.AddParameterElement(parameterHbA1c);
            }

            // eGFR exists only from the Q32015 cutoff on. NichtBestimmt equal to true takes
            // precedence over a KOF value. With neither set, no eGFR parameter is added. The eGFR
            // object itself is read without a null check.
            if (!DmpUtilities.IsPreQ32015(this._Documentation.CreatedDate))
            {
                SciphoxParameterElement parameterEgfr = new SciphoxParameterElement(Parameters.Egfr);
                SciphoxResultElement resultEgfr = null;

                if (this._Documentation.eGFR.NichtBestimmt == true)
                {
                    resultEgfr = new SciphoxResultElement(Results.NotSpecified);
                }
                else if (this._Documentation.eGFR.KOF != null)
                {
                    // Rounded to a whole number with midpoints away from zero. For example, 59.5
                    // gives "60", 45.4 gives "45" and 44.5 gives "45".
                    decimal egfrRounded = Math.Round(this._Documentation.eGFR.KOF.Value, 0, MidpointRounding.AwayFromZero);
                    resultEgfr = new SciphoxResultElement(egfrRounded.ToString(), Units.Kof);
                }

                if (resultEgfr != null)
                {
                    parameterEgfr.AddResultElement(resultEgfr);

                    paragraphAnamnesis.AddParameterElement(parameterEgfr);
                }
            }

            // Pulse status is written only when set. Its NotEvaluated text depends on the Q32017
            // cutoff of the signature date, or of the created date when the documentation is
            // unsigned.
            if (this._Documentation.PulseStatus != null)
            {
                parameterHbA1c = new SciphoxParameterElement(Parameters.PulseStatus);
                resultHbA1c = new SciphoxResultElement(ConvertDmpPulseStatus(this._Documentation.PulseStatus, this._Documentation.SignatureDate ?? this._Documentation.CreatedDate));
                parameterHbA1c.AddResultElement(resultHbA1c);

                paragraphAnamnesis.AddParameterElement(parameterHbA1c);
            }

            // Same date rule as the pulse status. However, a NotEvaluated esthesiometry maps to
            // NotAccomplished before the cutoff, not to Unlevied.
            if (this._Documentation.Esthesiometry != null)
            {
                parameterHbA1c = new SciphoxParameterElement(Parameters.Esthesiometry);
                resultHbA1c = new SciphoxResultElement(ConvertDmpEsthesiometryStatus(this._Documentation.Esthesiometry, this._Documentation.SignatureDate ?? this._Documentation.CreatedDate));
                parameterHbA1c.AddResultElement(resultHbA1c);

                paragraphAnamnesis.AddParameterElement(parameterHbA1c);
            }

            // Splits the foot data by the Q32017 cutoff of signature-or-created date. Before it, a
            // single FootStatus parameter with Armstrong and Wagner results is used. From it on,
            // separate ulcer-risk, ulcer and wound-infection parameters are used. The two sets are
            // never written together.
            if (DmpUtilities.IsPreQ32017(this._Documentation.SignatureDate ?? this._Documentation.CreatedDate))
            {
                if (this._Documentation.FootStatus != null)
                {
                    parameterHbA1c = new SciphoxParameterElement(Parameters.FootStatus);
                    parameterHbA1c.AddResultElement(new SciphoxResultElement(ConvertDmpFootStatus(this._Documentation.FootStatus, this._Documentation.SignatureDate ?? this._Documentation.CreatedDate)));

                    // The Armstrong and Wagner values become extra results on the same FootStatus
                    // parameter, after the status result, not parameters of their own.
                    List<SciphoxResultElement> footResult = BuildFootStatusResult();
                    if (footResult.Count > 0)
                    {
                        foreach (SciphoxResultElement result in footResult)
                        {
                            parameterHbA1c.AddResultElement(result);
                        }
                    }

                    paragraphAnamnesis.AddParameterElement(parameterHbA1c);
                }
            }
            else
            {
                // The ulcer-risk parameter is written only when AdditionalRiskForUlcus is set. Its
                // name depends on whether the whole documentation falls before the Q42026 cutoff.
                if (this._Documentation.AdditionalRiskForUlcus != null)
                {
                    if (DmpUtilities.IsDocumentationPreQ42026(_Documentation))
                    {
                        parameterHbA1c = new SciphoxParameterElement(Parameters.AdditionalRiskForUlcus);
                    }
                    else 
                    {
                        parameterHbA1c = new SciphoxParameterElement(Parameters.AdditionalRiskForUlcusQ42026);
                    }

                    // The lower-cased status text is the first result. Any risk factors follow as
                    // further results on the same parameter.
                    resultHbA1c = new SciphoxResultElement(ConvertDmpExaminationStatus(this._Documentation.AdditionalRiskForUlcus).ToLower());
                    parameterHbA1c.AddResultElement(resultHbA1c);

                    // Risk factors are listed only when the risk is Yes. For a No or NotExamined
                    // answer, set flags such as UlcusRiscFootDeformity are ignored.
                    if (this._Documentation.AdditionalRiskForUlcus == DmpExaminationStatus.Yes)
                    {
                        if (this._Documentation.UlcusRiscFootDeformity != null)
                        {
                            if (this._Documentation.UlcusRiscFootDeformity == true)
                            {
                                resultHbA1c = new SciphoxResultElement(Results.FootDeformity);
                                parameterHbA1c.AddResultElement(resultHbA1c);
                            }
                        }

                        if (this._Documentation.UlcusRiscHyperKeratosisWithBleeding != null)
                        {
                            if (this._Documentation.UlcusRiscHyperKeratosisWithBleeding == true)
                            {
                                resultHbA1c = new SciphoxResultElement(Results.HyperKeratosisWithBleeding);
                                parameterHbA1c.AddResultElement(resultHbA1c);
                            }
                        }

                        if (this._Documentation.UlcusRiscPriorUlcus != null)
                        {
                            if (this._Documentation.UlcusRiscPriorUlcus == true)
                            {
                                // Only the prior-ulcer factor changes its result name at the
                                // Q42026 cutoff. The other three factors keep one name in both
                                // eras.
                                if (DmpUtilities.IsDocumentationPreQ42026(_Documentation))
                                {
                                    resultHbA1c = new SciphoxResultElement(Results.PriorUlcus);
                                }
                                else 
                                {
                                    resultHbA1c = new SciphoxResultElement(Results.PriorUlcusQ42026);
                                }                                    
                                
                                parameterHbA1c.AddResultElement(resultHbA1c);
                            }
                        }

                        if (this._Documentation.UlcusRiscPriorAmputation != null)
                        {
                            if (this._Documentation.UlcusRiscPriorAmputation == true)
                            {
                                resultHbA1c = new SciphoxResultElement(Results.PriorAmputation);
                                parameterHbA1c.AddResultElement(resultHbA1c);
                            }
                        }
                    }

                    paragraphAnamnesis.AddParameterElement(parameterHbA1c);
                }

                // Ulcer grade and wound infection are separate parameters, each written only when
                // its own value is set.
                if (this._Documentation.Ulkus != null)
                {
                    parameterHbA1c = new SciphoxParameterElement(Parameters.Ulkus);
                    resultHbA1c = new SciphoxResultElement(ConvertDmpUlkus(this._Documentation.Ulkus));
                    parameterHbA1c.AddResultElement(resultHbA1c);

                    paragraphAnamnesis.AddParameterElement(parameterHbA1c);
                }

                if (this._Documentation.WoundInfection != null)
                {
                    parameterHbA1c = new SciphoxParameterElement(Parameters.WoundInfection);
                    // Lower-cased like the ulcer-risk status, so a Yes here is written in lower
                    // case.
                    resultHbA1c = new SciphoxResultElement(ConvertDmpExaminationStatus(this._Documentation.WoundInfection).ToLower());
                    parameterHbA1c.AddResultElement(resultHbA1c);

                    paragraphAnamnesis.AddParameterElement(parameterHbA1c);
                }
            }


            // Injection sites exist from the Q32015 cutoff of CreatedDate on. They apply to every
            // Type1 documentation and to any other documentation whose InsulinTreatment is true;
            // null counts as no insulin.
            if (!DmpUtilities.IsPreQ32015(this._Documentation.CreatedDate))
            {
                if (this._Documentation.DiabetesType == DmpDiabetesType.Type1 || 
                    (this._Documentation.InsulinTreatment != null && this._Documentation.InsulinTreatment == true))
                {
                    if (this._Documentation.Injektionsstellen != null)
                    {
                        // The parameter name switches at the Q32017 cutoff of signature-or-created
                        // date, while the result value is the same in both eras.
                        parameterHbA1c = new SciphoxParameterElement(
                            DmpUtilities.IsPreQ32017(this._Documentation.SignatureDate ?? this._Documentation.CreatedDate) ? 
                            Parameters.Injektionsstellen : Parameters.InjektionsstellenInsulin);

                        parameterHbA1c.AddResultElement(new SciphoxResultElement(ConvertDmpInjektionsstellen(this._Documentation.Injektionsstellen)));

                        paragraphAnamnesis.AddParameterElement(parameterHbA1c);
                    }
                }
            }

            // The foot inspection interval exists only from the Q32017 cutoff on, the same era as
            // the ulcer-risk parameters.
            if (!DmpUtilities.IsPreQ32017(this._Documentation.SignatureDate ?? this._Documentation.CreatedDate))
            {
                if (this._Documentation.FootInspectionInterval != null)
                {
                    // The Q42026 check is computed once and passed to the converter, which uses it
                    // to choose result names for two of the three intervals.
                    bool preQ42026 = DmpUtilities.IsDocumentationPreQ42026(_Documentation);
                    parameterHbA1c = new SciphoxParameterElement(Parameters.IntervalFootInspection);
                    parameterHbA1c.AddResultElement(new SciphoxResultElement(ConvertDmpFootInspectioninterval(this._Documentation.FootInspectionInterval, preQ42026)));

                    paragraphAnamnesis.AddParameterElement(parameterHbA1c);
                }
            }

            // Added last in the paragraph, and only when at least one consequence flag is true.
            // With all flags null or false, no LongTermConsequences parameter appears.
            List<SciphoxResultElement> listOfResults = BuildLongTermConsequencesParameter(this._Documentation.LongTermConsequences);
            if (listOfResults.Count > 0)
            {
                parameterHbA1c = new SciphoxParameterElement(Parameters.LongTermConsequences);

                foreach (SciphoxResultElement result in listOfResults)
                {
                    parameterHbA1c.AddResultElement(result);
                }

                paragraphAnamnesis.AddParameterElement(parameterHbA1c);
            }

            return paragraphAnamnesis;
        }

        /// <summary>
        /// Returns up to two results, Armstrong first and then Wagner, each only when its value is
        /// set. The pre-Q32017 foot-status step calls it to extend the FootStatus parameter.
        /// </summary>
        private List<SciphoxResultElement> BuildFootStatusResult() 
        {
            List<SciphoxResultElement> result = new List<SciphoxResultElement>();

            if (this._Documentation.ArmstrongClassification != null)
            {
                // The result value is the ToString text of the stored classification, tagged with
                // the Armstrong unit. WagnerStage below follows the same pattern with the Wagner
                // unit.
                SciphoxResultElement armClass = new SciphoxResultElement(this._Documentation.ArmstrongClassification.ToString(), Units.Amstrong);
                result.Add(armClass);
            }

            if (this._Documentation.WagnerStage != null)
            {
                SciphoxResultElement wagnerStage = new SciphoxResultElement(this._Documentation.WagnerStage.ToString(), Units.Wagner);
                result.Add(wagnerStage);
            }

            return result;
        }

        /// <summary>
        /// One result per flag that is true, in the order nephropathy, neuropathy, retinopathy.
        /// Null and false are treated alike and add nothing. The consequences object must not be
        /// null.
        /// </summary>
        private List<SciphoxResultElement> BuildLongTermConsequencesParameter(DmpLongTermConsequences consequences)
        {
            List<SciphoxResultElement> results = new List<SciphoxResultElement>();

            if (consequences.DiabeticNephropathy != null)
            {
                if (consequences.DiabeticNephropathy == true)
                {
                    SciphoxResultElement element = new SciphoxResultElement(Results.LongTermConsequencesDiabeticNephropathy);
                    results.Add(element);
                }
            }
            if (consequences.DiabeticNeuropathy != null)
            {
                if (consequences.DiabeticNeuropathy == true)
                {
                    SciphoxResultElement element = new SciphoxResultElement(Results.LongTermConsequencesDiabeticNeuropathy);
                    results.Add(element);
                }
            }
            if (consequences.DiabeticRetinopathy != null)
            {
                if (consequences.DiabeticRetinopathy == true)
                {
                    SciphoxResultElement element = new SciphoxResultElement(Results.LongTermConsequencesDiabeticRetinopathy);
                    results.Add(element);
                }
            }

            return results;
        }

        /// <summary>
        /// Builds the relevant-occurrences paragraph. It holds the list of occurrences, then
        /// counters for hypoglycemia and clinical treatments, each counter only when it has a
        /// value.
        /// </summary>
        protected override SciphoxParagraphElement BuildParagraphRelevantOccurrences()
        {
            SciphoxParagraphElement paragraphRelevantOccurrences = new SciphoxParagraphElement(Paragraphs.RelevantOccurences);


            SciphoxParameterElement parameterOccurences;
            SciphoxResultElement resultOccurences;

            // The occurrences parameter is written only when at least one occurrence flag,
            // including the explicit none-mentioned flag, is true.
            List<SciphoxResultElement> listOfResults = BuildRelevantOccurencesParameter(this._Documentation.RelevantOccurences);
            if (listOfResults.Count > 0)
            {
                parameterOccurences = new SciphoxParameterElement(Parameters.RelevantOccurences);

                foreach (SciphoxResultElement result in listOfResults)
                {
                    parameterOccurences.AddResultElement(result);
                }

                paragraphRelevantOccurrences.AddParameterElement(parameterOccurences);
            }


            if (this._Documentation.HypoglycemiaSinceLastDocumentation != null)
            {
                parameterOccurences = new SciphoxParameterElement(Parameters.HypoglycemiaSinceLastDocumentation);
                // Counts are formatted by ConvertInt32ToString and tagged with the Number unit. A
                // count of zero is still written, because only null skips the parameter.
                resultOccurences = new SciphoxResultElement(ConvertInt32ToString(this._Documentation.HypoglycemiaSinceLastDocumentation, 0), Units.Number);
                parameterOccurences.AddResultElement(resultOccurences);

                paragraphRelevantOccurrences.AddParameterElement(parameterOccurences);
            }

            // The HbA1c-related clinical treatment counter is written only for Type1
            // documentations before the Q32021 cutoff. Type2 and later documentations leave it out
            // even when it has a value.
            if (DmpUtilities.IsDocumentationPreQ32021(_Documentation) && _Documentation.DiabetesType == DmpDiabetesType.Type1)
            {
                if (this._Documentation.ClinicalTreatmentsHbA1cSinceLastDocumentation != null)
                {
                    parameterOccurences = new SciphoxParameterElement(Parameters.ClinicalTreatmentsHbA1cSinceLastDocumentation);
                    resultOccurences = new SciphoxResultElement(ConvertInt32ToString(this._Documentation.ClinicalTreatmentsHbA1cSinceLastDocumentation, 0), Units.Number);
                    parameterOccurences.AddResultElement(resultOccurences);

                    paragraphRelevantOccurrences.AddParameterElement(parameterOccurences);
                }
            }

            // The diabetes clinical treatment counter has no era or type condition and is written
            // whenever it has a value.
            if (this._Documentation.ClinicalTreatmentsSinceLastDocumentation != null)
            {
                parameterOccurences = new SciphoxParameterElement(Parameters.ClinicalTreatmentsDiabetesSinceLastDocumentation);
                resultOccurences = new SciphoxResultElement(ConvertInt32ToString(this._Documentation.ClinicalTreatmentsSinceLastDocumentation, 0), Units.Number);
                parameterOccurences.AddResultElement(resultOccurences);

                paragraphRelevantOccurrences.AddParameterElement(parameterOccurences);
            }

            return paragraphRelevantOccurrences;
        }

        /// <summary>
        /// Builds results in a fixed order: amputation, stroke, blindness, heart attack, renal
        /// replacement therapy, none mentioned. Each is added only when its flag is true. Nothing
        /// stops the none-mentioned result from appearing together with real occurrences.
        /// </summary>
        private List<SciphoxResultElement> BuildRelevantOccurencesParameter(DmpRelevantOccurences occurences)
        {
            List<SciphoxResultElement> results = new List<SciphoxResultElement>();

            if (occurences.Amputation != null)
            {
                if (occurences.Amputation == true)
                {
                    SciphoxResultElement element = new SciphoxResultElement(Results.RelevantOccurrencesAmputation);
                    results.Add(element);
                }
            }
            // Stroke is reported only from the Q32015 cutoff of CreatedDate on. Comparing a null
            // Stroke with true is false, so the missing null check adds nothing.
            if (!DmpUtilities.IsPreQ32015(this._Documentation.CreatedDate))
            {
                if (occurences.Stroke == true)
                {
                    SciphoxResultElement element = new SciphoxResultElement(Results.RelevantOccurrencesStroke);
                    results.Add(element);
                }
            }
            if (occurences.Blindness != null)
            {
                if (occurences.Blindness == true)
                {
                    SciphoxResultElement element = new SciphoxResultElement(Results.RelevantOccurrencesBlindness);
                    results.Add(element);
                }
            }
            if (occurences.HeartAttack != null)
            {
                if (occurences.HeartAttack == true)
                {
                    SciphoxResultElement element = new SciphoxResultElement(Results.RelevantOccurrencesHeartAttack);
                    results.Add(element);
                }
            }
            if (occurences.NephriticSubstituteTherapy != null)
            {
                if (occurences.NephriticSubstituteTherapy == true)
                {
                    SciphoxResultElement element = new SciphoxResultElement(Results.RelevantOccurrencesNephriticSubstituteTherapy);
                    results.Add(element);
                }
            }
            if (occurences.NoMentionedOccurrences != null)
            {
                if (occurences.NoMentionedOccurrences == true)
                {
                    SciphoxResultElement element = new SciphoxResultElement(Results.RelevantOccurrencesNotMentioned);
                    results.Add(element);
                }
            }

            return results;
        }

        /// <summary>
        /// Builds the medication paragraph. A Type2-only block of antidiabetic drugs comes first,
        /// then the platelet aggregation inhibitor for every type, then drugs that exist only
        /// before the Q42023 cutoff. A drug parameter is added even when it gets no result, so the
        /// paragraph can hold empty drug parameters.
        /// </summary>
        protected override SciphoxParagraphElement BuildParagraphMedication()
        {
            SciphoxParagraphElement paragraphMedication = new SciphoxParagraphElement(Paragraphs.Medication);

            SciphoxParameterElement parameterMedication = null;
            SciphoxResultElement resultMedication = null;

            // The insulin and antidiabetic parameters exist only for Type2. For Type1 the
            // paragraph starts with the platelet aggregation inhibitor.
            if (this._Documentation.DiabetesType == DmpDiabetesType.Type2)
            {
                parameterMedication = new SciphoxParameterElement(Parameters.InsulineTreatment);
                // Written unconditionally for Type2, so a null InsulinTreatment still yields the
                // parameter with whatever ConvertBoolToString returns for null.
                resultMedication = new SciphoxResultElement(ConvertBoolToString(this._Documentation.InsulinTreatment));
                parameterMedication.AddResultElement(resultMedication);
                paragraphMedication.AddParameterElement(parameterMedication);

                // Glibenclamid is listed only before the Q42023 cutoff. From it on, its place is
                // taken by SGLT2 inhibitor and GLP-1 receptor agonist, added after the other
                // antidiabetics.
                if (DmpUtilities.IsDocumentationPreQ42023(_Documentation))
                {
                    parameterMedication = new SciphoxParameterElement(Parameters.Glibenclamid);
                    if (this._Documentation.Glibenclamid.Prescribed != null)
                    {
                        resultMedication = new SciphoxResultElement(ConvertBoolToString(this._Documentation.Glibenclamid.Prescribed));
                        parameterMedication.AddResultElement(resultMedication);
                    }
                    if (this._Documentation.Glibenclamid.ContraIndication != null)
                    {
                        if (this._Documentation.Glibenclamid.ContraIndication == true)
                        {
                            resultMedication = new SciphoxResultElement(Results.ContraIndication);
                            parameterMedication.AddResultElement(resultMedication);
                        }
                    }
                    paragraphMedication.AddParameterElement(parameterMedication);
                }

                // Each drug follows the same pattern: a result for the prescribed flag when it is
                // set, plus a ContraIndication result when that flag is true. For example,
                // Prescribed false with ContraIndication true gives two results on the parameter.
                parameterMedication = new SciphoxParameterElement(Parameters.Metformin);
                if (this._Documentation.Metformin.Prescribed != null)
                {
                    resultMedication = new SciphoxResultElement(ConvertBoolToString(this._Documentation.Metformin.Prescribed));
                    parameterMedication.AddResultElement(resultMedication);
                }
                if (this._Documentation.Metformin.ContraIndication != null)
                {
                    if (this._Documentation.Metformin.ContraIndication == true)
                    {
                        resultMedication = new SciphoxResultElement(Results.ContraIndication);
                        parameterMedication.AddResultElement(resultMedication);
                    }
                }
                paragraphMedication.AddParameterElement(parameterMedication);

                // Only the parameter name changes at the Q32017 cutoff of signature-or-created
                // date. The value is read from OtherOralAntiDiabeticMedication in both eras.
                parameterMedication = new SciphoxParameterElement(
                    (DmpUtilities.IsPreQ32017(this._Documentation.SignatureDate ?? _Documentation.CreatedDate)) ? 
                    Parameters.OtherOralAntiDiabeticMedication : Parameters.OtherAntiDiabeticMedication);

                resultMedication = new SciphoxResultElement(ConvertBoolToString(this._Documentation.OtherOralAntiDiabeticMedication));
                parameterMedication.AddResultElement(resultMedication);
                paragraphMedication.AddParameterElement(parameterMedication);

                // The two drug classes added from the Q42023 cutoff on, in the same era in which
                // Glibenclamid is no longer written.
                if (!DmpUtilities.IsDocumentationPreQ42023(_Documentation))
                {
                    parameterMedication = new SciphoxParameterElement(Parameters.SGLT2_Inhibitor);
                    if (this._Documentation.SGLT2_Inhibitor.Prescribed != null)
                    {
                        resultMedication = new SciphoxResultElement(ConvertBoolToString(this._Documentation.SGLT2_Inhibitor.Prescribed));
                        parameterMedication.AddResultElement(resultMedication);
                    }
                    if (this._Documentation.SGLT2_Inhibitor.ContraIndication != null)
                    {
                        if (this._Documentation.SGLT2_Inhibitor.ContraIndication == true)
                        {
                            resultMedication = new SciphoxResultElement(Results.ContraIndication);
                            parameterMedication.AddResultElement(resultMedication);
                        }
                    }
                    paragraphMedication.AddParameterElement(parameterMedication);

                    parameterMedication = new SciphoxParameterElement(Parameters.GLP_1_Rezeptoragonist);
                    if (this._Documentation.GLP_1_Rezeptoragonist.Prescribed != null)
                    {
                        resultMedication = new SciphoxResultElement(ConvertBoolToString(this._Documentation.GLP_1_Rezeptoragonist.Prescribed));
                        parameterMedication.AddResultElement(resultMedication);
                    }
                    if (this._Documentation.GLP_1_Rezeptoragonist.ContraIndication != null)
                    {
                        if (this._Documentation.GLP_1_Rezeptoragonist.ContraIndication == true)
                        {
                            resultMedication = new SciphoxResultElement(Results.ContraIndication);
                            parameterMedication.AddResultElement(resultMedication);
                        }
                    }
                    paragraphMedication.AddParameterElement(parameterMedication);
                }
            }

            // Platelet aggregation inhibitor is written for every diabetes type and era. It can
            // carry up to three results: prescribed, contraindication, and the coagulation result
            // when AdditionalValue is true.
            parameterMedication = new SciphoxParameterElement(Parameters.PlateletAggregationInhibitor);
            if (this._Documentation.PlateletAggregationInhibitor.Prescribed != null)
            {
                resultMedication = new SciphoxResultElement(ConvertBoolToString(this._Documentation.PlateletAggregationInhibitor.Prescribed));
                parameterMedication.AddResultElement(resultMedication);
            }
            if (this._Documentation.PlateletAggregationInhibitor.ContraIndication != null)
            {
                if (this._Documentation.PlateletAggregationInhibitor.ContraIndication == true)
                {
                    resultMedication = new SciphoxResultElement(Results.ContraIndication);
                    parameterMedication.AddResultElement(resultMedication);
                }
            }
            if (this._Documentation.PlateletAggregationInhibitor.AdditionalValue != null)
            {
                if (this._Documentation.PlateletAggregationInhibitor.AdditionalValue == true)
                {
                    resultMedication = new SciphoxResultElement(Results.PlateletAggregationInhibitorCoagulation);
                    parameterMedication.AddResultElement(resultMedication);
                }
            }
            paragraphMedication.AddParameterElement(parameterMedication);

            // Beta blocker, ACE inhibitor, HMG-CoA reductase inhibitor and the antihypertensive or
            // thiazide parameter are all limited to documentations before the Q42023 cutoff.
            if (DmpUtilities.IsDocumentationPreQ42023(_Documentation))
            {
                parameterMedication = new SciphoxParameterElement(Parameters.BetaBlocker);
                if (this._Documentation.BetaBlocker.Prescribed != null)
                {
                    resultMedication = new SciphoxResultElement(ConvertBoolToString(this._Documentation.BetaBlocker.Prescribed));
                    parameterMedication.AddResultElement(resultMedication);
                }
                if (this._Documentation.BetaBlocker.ContraIndication != null)
                {
                    if (this._Documentation.BetaBlocker.ContraIndication == true)
                    {
                        resultMedication = new SciphoxResultElement(Results.ContraIndication);
                        parameterMedication.AddResultElement(resultMedication);
                    }
                }
                paragraphMedication.AddParameterElement(parameterMedication);

                parameterMedication = new SciphoxParameterElement(Parameters.AceInhibitor);
                if (this._Documentation.AceInhibitor.Prescribed != null)
                {
                    resultMedication = new SciphoxResultElement(ConvertBoolToString(this._Documentation.AceInhibitor.Prescribed));
                    parameterMedication.AddResultElement(resultMedication);
                }
                if (this._Documentation.AceInhibitor.ContraIndication != null)
                {
                    if (this._Documentation.AceInhibitor.ContraIndication == true)
                    {
                        resultMedication = new SciphoxResultElement(Results.ContraIndication);
                        parameterMedication.AddResultElement(resultMedication);
                    }
                }
                if (this._Documentation.AceInhibitor.AdditionalValue != null)
                {
                    if (this._Documentation.AceInhibitor.AdditionalValue == true)
                    {
                        // The ACE inhibitor's extra result has one name before the Q32021 cutoff
                        // and another from it on. Both are added only when AdditionalValue is
                        // true.
                        resultMedication = new SciphoxResultElement(
                            DmpUtilities.IsDocumentationPreQ32021(_Documentation) ? Results.AceInhibitorAT1 : Results.AceInhibitorARB);

                        parameterMedication.AddResultElement(resultMedication);
                    }
                }
                paragraphMedication.AddParameterElement(parameterMedication);

                parameterMedication = new SciphoxParameterElement(Parameters.HmgCoaReductaseInhibitor);
                if (this._Documentation.HmgCoaReductaseInhibitor.Prescribed != null)
                {
                    resultMedication = new SciphoxResultElement(ConvertBoolToString(this._Documentation.HmgCoaReductaseInhibitor.Prescribed));
                    parameterMedication.AddResultElement(resultMedication);
                }
                if (this._Documentation.HmgCoaReductaseInhibitor.ContraIndication != null)
                {
                    if (this._Documentation.HmgCoaReductaseInhibitor.ContraIndication == true)
                    {
                        resultMedication = new SciphoxResultElement(Results.ContraIndication);
                        parameterMedication.AddResultElement(resultMedication);
                    }
                }
                paragraphMedication.AddParameterElement(parameterMedication);

                // Before the Q32015 cutoff of CreatedDate, a single yes/no antihypertensive
                // parameter is written. From it on, the thiazide diuretic parameter with
                // prescribed and contraindication results takes its place.
                if (DmpUtilities.IsPreQ32015(this._Documentation.CreatedDate))
                {
                    parameterMedication = new SciphoxParameterElement(Parameters.OtherAntihypertensiveMedication);
                    resultMedication = new SciphoxResultElement(ConvertBoolToString(this._Documentation.OtherAntihypertensiveMedication));
                    parameterMedication.AddResultElement(resultMedication);
                    paragraphMedication.AddParameterElement(parameterMedication);
                }
                else
                {
                    parameterMedication = new SciphoxParameterElement(Parameters.Thiaziddiuretika);
                    if (this._Documentation.Thiaziddiuretika.Prescribed != null)
                    {
                        resultMedication = new SciphoxResultElement(ConvertBoolToString(this._Documentation.Thiaziddiuretika.Prescribed));
                        parameterMedication.AddResultElement(resultMedication);
                    }
                    if (this._Documentation.Thiaziddiuretika.ContraIndication != null)
                    {
                        if (this._Documentation.Thiaziddiuretika.ContraIndication == true)
                        {
                            resultMedication = new SciphoxResultElement(Results.ContraIndication);
                            parameterMedication.AddResultElement(resultMedication);
                        }
                    }
                    paragraphMedication.AddParameterElement(parameterMedication);
                }
            }

            return paragraphMedication;
        }

        /// <summary>
        /// Builds the training paragraph. Everything in it hangs on the training-advised results:
        /// when none of those flags is true, the paragraph is returned with no parameters, even if
        /// prior training or training status values are set.
        /// </summary>
        protected override SciphoxParagraphElement BuildParagraphTraining()
        {
            SciphoxParagraphElement paragraphTraining = new SciphoxParagraphElement(Paragraphs.Training);

            SciphoxParameterElement parameterTraining;
            List<SciphoxResultElement> listOfResults = BuildTrainingAdvisedResults(this._Documentation.TrainingAdvised);
            if (listOfResults.Count > 0)
            {
                parameterTraining = new SciphoxParameterElement(Parameters.TrainingStatus);
                foreach (SciphoxResultElement result in listOfResults)
                {
                    parameterTraining.AddResultElement(result);
                }
                paragraphTraining.AddParameterElement(parameterTraining);

                // Prior training is written only when its value is set. Its parameter is added
                // even if the value matches none of the switch cases below, leaving it without
                // results.
                if (this._Documentation.TrainingPriorToDMP != null)
                {
                    parameterTraining = new SciphoxParameterElement(Parameters.TrainingPriorToDMP);
                    SciphoxResultElement result = null;

                    switch (this._Documentation.TrainingPriorToDMP.Value)
                    {
                        case DMPTrainingPriorToDMP.None:
                            result = new SciphoxResultElement(Results.None);
                            parameterTraining.AddResultElement(result);
                            break;
                        case DMPTrainingPriorToDMP.DiabeticTraining:
                            result = new SciphoxResultElement(Results.DiabeticTraining);
                            parameterTraining.AddResultElement(result);
                            break;
                        case DMPTrainingPriorToDMP.HypertonyTraining:
                            result = new SciphoxResultElement(Results.HypertonicTraining);
                            parameterTraining.AddResultElement(result);
                            break;
                        // Both becomes two results on the same parameter, diabetic first and then
                        // hypertensive, rather than one combined value.
                        case DMPTrainingPriorToDMP.Both:
                            result = new SciphoxResultElement(Results.DiabeticTraining);
                            parameterTraining.AddResultElement(result);
                            result = new SciphoxResultElement(Results.HypertonicTraining);
                            parameterTraining.AddResultElement(result);
                            break;
                    }

                    paragraphTraining.AddParameterElement(parameterTraining);
                }

                // The status of each training type becomes a nested parameter inside a
                // TrainingAdvised parameter. That outer parameter is added when at least one of
                // the two statuses is set, and it holds only those that are.
                if (this._Documentation.DiabeticTraining.HasValue || this._Documentation.HypertensionTraining.HasValue)
                {
                    parameterTraining = new SciphoxParameterElement(Parameters.TrainingAdvised);

                    if (this._Documentation.DiabeticTraining.HasValue)
                    {
                        SciphoxParameterElement param = new SciphoxParameterElement(Parameters.DiabeticTraining);
                        SciphoxResultElement res = new SciphoxResultElement((ConvertDmpTrainingStatus(this._Documentation.DiabeticTraining)));
                        param.AddResultElement(res);

                        parameterTraining.AddParameterElement(param);
                    }
                    if (this._Documentation.HypertensionTraining.HasValue)
                    {
                        SciphoxParameterElement param = new SciphoxParameterElement(Parameters.HypertonicTraining);
                        SciphoxResultElement res = new SciphoxResultElement(ConvertDmpTrainingStatus(this._Documentation.HypertensionTraining));
                        param.AddResultElement(res);

                        parameterTraining.AddParameterElement(param);
                    }

                    paragraphTraining.AddParameterElement(parameterTraining);
                }
            }

            return paragraphTraining;
        }

        /// <summary>
        /// One result per true flag, in the order diabetic, hypertension, none. The no-training
        /// result can appear next to the others, because nothing here makes them exclusive.
        /// </summary>
        private List<SciphoxResultElement> BuildTrainingAdvisedResults(DmpTrainingAdvised data)
        {
            List<SciphoxResultElement> results = new List<SciphoxResultElement>();

            if (data.DiabeticTraining != null)
            {
                if (data.DiabeticTraining == true)
                {
                    SciphoxResultElement element = new SciphoxResultElement(Results.DiabeticTraining);
                    results.Add(element);
                }
            }
            if (data.HypertensionTraining != null)
            {
                if (data.HypertensionTraining == true)
                {
                    SciphoxResultElement element = new SciphoxResultElement(Results.HypertonicTraining);
                    results.Add(element);
                }
            }
            if (data.None != null)
            {
                if (data.None == true)
                {
                    SciphoxResultElement element = new SciphoxResultElement(Results.NoTraining);
                    results.Add(element);
                }
            }

            return results;
        }

        /// <summary>
        /// Builds the treatment-plan paragraph. It holds the shared treatment parameters first,
        /// then the HbA1c target, retinal analysis, referral or foot treatment, and diabetic
        /// confinement, each written only in its era and when it has results.
        /// </summary>
        protected override SciphoxParagraphElement BuildParagraphTreatmentPlan()
        {
            SciphoxParagraphElement paragraph = new SciphoxParagraphElement(Paragraphs.TreatmentPlan);

            List<SciphoxParameterElement> listOfParameters = BuildCommonDataTreatment(this._Documentation.DocumentationGeneral);

            if (listOfParameters.Count > 0)
            {
                foreach (SciphoxParameterElement param in listOfParameters)
                {
                    paragraph.AddParameterElement(param);
                }
            }

            SciphoxParameterElement element;
            // Before the Q32015 cutoff, the HbA1c target is written as an agreement (hold, raise,
            // reduce). From the cutoff on, it is a reached or not-reached result from
            // HbA1cZielwert, and only when that value is set.
            if (DmpUtilities.IsPreQ32015(this._Documentation.CreatedDate))
            {
                if (this._Documentation.TargetAgreementHbA1c != null)
                {
                    element = new SciphoxParameterElement(Parameters.TargetAgreementHbA1c);
                    SciphoxResultElement ray = new SciphoxResultElement(ConvertDmpTargetAgreementHbA1c(this._Documentation.TargetAgreementHbA1c));
                    element.AddResultElement(ray);
                    paragraph.AddParameterElement(element);
                }
            }
            else
            {
                if (this._Documentation.HbA1cZielwert != null)
                {
                    element = new SciphoxParameterElement(Parameters.TargetValueHbA1c);
                    SciphoxResultElement ray;
                    if (this._Documentation.HbA1cZielwert == true)
                    {
                        ray = new SciphoxResultElement(Results.TargetValueHbA1cErreicht);
                    }
                    else
                    {
                        ray = new SciphoxResultElement(Results.TargetValueHbA1cNichtErreicht);
                    }

                    element.AddResultElement(ray);
                    paragraph.AddParameterElement(element);
                }
            }

            // The retinal results are the same in every era. Only the parameter name changes: one
            // name before Q32015, another up to Q42026, and a third from Q42026 on.
            List<SciphoxResultElement> listOfResults = BuildRetinalAnalysisResults(this._Documentation.RetinalAnalysis);
            if (listOfResults.Count > 0)
            {
                if (DmpUtilities.IsPreQ32015(this._Documentation.CreatedDate))
                {
                    element = new SciphoxParameterElement(Parameters.RetinalAnalysis);
                }
                else if (DmpUtilities.IsDocumentationPreQ42026(_Documentation))
                {
                    element = new SciphoxParameterElement(Parameters.RetinalAnalysisSincePrevious);
                }
                else
                {
                    element = new SciphoxParameterElement(Parameters.RetinalAnalysisSincePreviousQ42026);
                }

                foreach (SciphoxResultElement result in listOfResults)
                {
                    element.AddResultElement(result);
                }

                paragraph.AddParameterElement(element);
            }

            // Diabetic referral and foot treatment replace each other at the Q32015 cutoff of
            // CreatedDate, so exactly one of the two is considered for a given documentation.
            if (DmpUtilities.IsPreQ32015(this._Documentation.CreatedDate))
            {
                listOfResults = BuildDiabeticReferalResults(this._Documentation.DiabeticReferal);
                if (listOfResults.Count > 0)
                {
                    element = new SciphoxParameterElement(Parameters.DiabeticReferal);

                    foreach (SciphoxResultElement result in listOfResults)
                    {
                        element.AddResultElement(result);
                    }

                    paragraph.AddParameterElement(element);
                }
            }
            else
            {
                listOfResults = BuildFootTreatment(this._Documentation.FootTreatment);
                if (listOfResults.Count > 0)
                {
                    element = new SciphoxParameterElement(Parameters.FootTreatment);

                    foreach (SciphoxResultElement result in listOfResults)
                    {
                        element.AddResultElement(result);
                    }

                    paragraph.AddParameterElement(element);
                }
            }

            // Diabetic confinement exists only in the window from the Q32015 cutoff of CreatedDate
            // up to the documentation's Q42026 cutoff. Documentations outside that window never
            // carry it.
            if (!DmpUtilities.IsPreQ32015(this._Documentation.CreatedDate) && DmpUtilities.IsDocumentationPreQ42026(_Documentation))
            {
                listOfResults = BuildDiabeticConfinement(this._Documentation.DiabeticConfinement);
                if (listOfResults.Count > 0)
                {
                    element = new SciphoxParameterElement(Parameters.DiabeticConfinement);

                    foreach (SciphoxResultElement result in listOfResults)
                    {
                        element.AddResultElement(result);
                    }

                    paragraph.AddParameterElement(element);
                }
            }

            return paragraph;
        }

        /// <summary>
        /// Performed set to true gives Accomplished, and set to false gives NotAccomplished; null
        /// gives nothing. Initiated adds a second result only when true, so a documentation can
        /// report NotAccomplished together with Initiated.
        /// </summary>
        private List<SciphoxResultElement> BuildRetinalAnalysisResults(DmpRetinalAnalysis analysis)
        {
            List<SciphoxResultElement> results = new List<SciphoxResultElement>();

            if (analysis.Performed != null)
            {
                SciphoxResultElement element;
                if (analysis.Performed.Value == true)
                {
                    element = new SciphoxResultElement(Results.Accomplished);
                }
                else
                {
                    element = new SciphoxResultElement(Results.NotAccomplished);
                }

                results.Add(element);
            }

            if (analysis.Initiated != null)
            {
                if (analysis.Initiated == true)
                {
                    SciphoxResultElement element = new SciphoxResultElement(Results.Initiated);
                    results.Add(element);
                }
            }

            return results;
        }

        /// <summary>
        /// The none flag wins. When it is true, the list holds only a No result and the other
        /// referral flags are not looked at. Otherwise, foot syndrome, other and specialist are
        /// added in that order for each true flag.
        /// </summary>
        private List<SciphoxResultElement> BuildDiabeticReferalResults(DmpDiabeticReferal referal)
        {
            List<SciphoxResultElement> results = new List<SciphoxResultElement>();

            if (referal.None != null)
            {
                if (referal.None == true)
                {
                    SciphoxResultElement element = new SciphoxResultElement(Results.No);
                    results.Add(element);

                    return results;
                }
            }

            if (referal.FootSyndrome != null)
            {
                if (referal.FootSyndrome == true)
                {
                    SciphoxResultElement element = new SciphoxResultElement(Results.DiabeticReferalFootSyndrome);
                    results.Add(element);
                }
            }
            if (referal.Other != null)
            {
                if (referal.Other == true)
                {
                    SciphoxResultElement element = new SciphoxResultElement(Results.DiabeticReferalOther);
                    results.Add(element);
                }
            }
            if (referal.Specialist != null)
            {
                if (referal.Specialist == true)
                {
                    SciphoxResultElement element = new SciphoxResultElement(Results.DiabeticReferalSpecialist);
                    results.Add(element);
                }
            }

            return results;
        }

        /// <summary>
        /// YesNo false returns only No and skips Initiated. YesNo true gives Yes, followed by
        /// Initiated when that is true. YesNo null can still yield Initiated alone, or an empty
        /// list, in which case the caller writes no parameter.
        /// </summary>
        private List<SciphoxResultElement> BuildFootTreatment(DmpFootTreatment referal)
        {
            List<SciphoxResultElement> results = new List<SciphoxResultElement>();

            if (referal.YesNo != null && referal.YesNo == false)
            {
                SciphoxResultElement element = new SciphoxResultElement(Results.No);
                results.Add(element);

                return results;
            }

            if (referal.YesNo != null && referal.YesNo == true)
            {
                SciphoxResultElement element = new SciphoxResultElement(Results.Yes);
                results.Add(element);
            }

            if (referal.Initiated != null && referal.Initiated == true)
            {
                SciphoxResultElement element = new SciphoxResultElement(Results.Initiated);
                results.Add(element);
            }

            return results;
        }

        /// <summary>
        /// Same rules as BuildFootTreatment, applied to the confinement data. For example, YesNo
        /// true with Initiated true gives Yes, then Initiated. YesNo false with Initiated true
        /// gives only No.
        /// </summary>
        private List<SciphoxResultElement> BuildDiabeticConfinement(DmpDiabeticConfinement referal)
        {
            List<SciphoxResultElement> results = new List<SciphoxResultElement>();

            if (referal.YesNo != null && referal.YesNo == false)
            {
                SciphoxResultElement element = new SciphoxResultElement(Results.No);
                results.Add(element);

                return results;
            }

            if (referal.YesNo != null && referal.YesNo == true)
            {
                SciphoxResultElement element = new SciphoxResultElement(Results.Yes);
                results.Add(element);
            }

            if (referal.Initiated != null && referal.Initiated == true)
            {
                SciphoxResultElement element = new SciphoxResultElement(Results.Initiated);
                results.Add(element);
            }

            return results;
        }

        /// <summary>
        /// Maps the three injection-site states to result strings. Null, or an enum value outside
        /// these three, gives an empty string, which the caller still writes as the result.
        /// </summary>
        private string ConvertDmpInjektionsstellen(DmpInjektionsstellen? status)
        {
            if (status != null)
            {
                switch (status)
                {
                    case DmpInjektionsstellen.NotEvaluated:
                        return Results.NotEvaluated;
                    case DmpInjektionsstellen.Conspicuous:
                        return Results.Conspicuous;
                    case DmpInjektionsstellen.Inconspicuous:
                        return Results.Inconspicuous;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// NotExamined is written with the NotEvaluated result text. Callers lower-case the string
        /// for ulcer risk and wound infection, but not for the urine albumin parameter.
        /// </summary>
        private string ConvertDmpExaminationStatus(DmpExaminationStatus? status)
        {
            if (status != null)
            {
                switch (status)
                {
                    case DmpExaminationStatus.NotExamined:
                        return Results.NotEvaluated;
                    case DmpExaminationStatus.Yes:
                        return Results.Yes;
                    case DmpExaminationStatus.No:
                        return Results.No;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// A NotEvaluated status gives Unlevied before the Q32017 cutoff of the passed date, and
        /// NotEvaluated from then on. The other states do not depend on the date.
        /// </summary>
        private string ConvertDmpFootStatus(DmpFootStatus? status, DateTime? documentationDate)
        {
            if (status != null)
            {
                switch (status)
                {
                    case DmpFootStatus.NotEvaluated:

                        if (DmpUtilities.IsPreQ32017(documentationDate))
                        {
                            return Results.Unlevied;
                        }

                        return Results.NotEvaluated;
                    case DmpFootStatus.Conspicuous:
                        return Results.Conspicuous;
                    case DmpFootStatus.Inconspicuous:
                        return Results.Inconspicuous;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Same mapping as ConvertDmpFootStatus, kept as a separate method for the pulse status.
        /// The passed date is signature date falling back to created date.
        /// </summary>
        private string ConvertDmpPulseStatus(DmpFootStatus? status, DateTime? documentationDate)
        {
            if (status != null)
            {
                switch (status)
                {
                    case DmpFootStatus.NotEvaluated:
                        if (DmpUtilities.IsPreQ32017(documentationDate))
                        {
                            return Results.Unlevied;
                        }

                        return Results.NotEvaluated;
                    case DmpFootStatus.Conspicuous:
                        return Results.Conspicuous;
                    case DmpFootStatus.Inconspicuous:
                        return Results.Inconspicuous;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Differs from the pulse and foot mappings only in the pre-Q32017 NotEvaluated case, which
        /// gives NotAccomplished instead of Unlevied.
        /// </summary>
        private string ConvertDmpEsthesiometryStatus(DmpFootStatus? status, DateTime? documentationDate)
        {
            if (status != null)
            {
                switch (status)
                {
                    case DmpFootStatus.NotEvaluated:

                        if (DmpUtilities.IsPreQ32017(documentationDate))
                        {
                            return Results.NotAccomplished;
                        }

                        return Results.NotEvaluated;
                    case DmpFootStatus.Conspicuous:
                        return Results.Conspicuous;
                    case DmpFootStatus.Inconspicuous:
                        return Results.Inconspicuous;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Used only for pre-Q32015 documentations. Maintain, Raise and Reduce map to the hold,
        /// raise and reduce result texts, and null gives an empty string.
        /// </summary>
        private string ConvertDmpTargetAgreementHbA1c(DmpTargetAgreementHbA1c? agreement)
        {
            if (agreement != null)
            {
                switch (agreement)
                {
                    case DmpTargetAgreementHbA1c.Maintain:
                        return Results.TargetAgreementHbA1cHold;
                    case DmpTargetAgreementHbA1c.Raise:
                        return Results.TargetAgreementHbA1cRaise;
                    case DmpTargetAgreementHbA1c.Reduce:
                        return Results.TargetAgreementHbA1cReduce;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// The superficial and deep results are returned as stored, while No and NotEvaluated are
        /// lower-cased here. All four ulcer values therefore appear consistently next to the
        /// lower-cased ulcer-risk results.
        /// </summary>
        private string ConvertDmpUlkus(DmpUlkus? UlkusResult)
        {
            if (UlkusResult != null)
            {
                switch (UlkusResult)
                {
                    case DmpUlkus.Superficial:
                        return Results.superficially;
                    case DmpUlkus.Deep:
                        return Results.deep;
                    case DmpUlkus.No:
                        return Results.No.ToLower();
                    case DmpUlkus.NotEvaluated:
                        return Results.NotEvaluated.ToLower();
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Annually has one result name in both eras. Biannually and QuarterlyOrMore return their
        /// Q42026 names unless preQ42026 is true. For example, QuarterlyOrMore with preQ42026 false
        /// gives QuarterlyOrMoreQ42026.
        /// </summary>
        private string ConvertDmpFootInspectioninterval(DmpFootInspectionInterval? FootInspectionInterval, bool preQ42026)
        {
            if (FootInspectionInterval != null)
            {
                switch (FootInspectionInterval)
                {
                    case DmpFootInspectionInterval.Annually:
                        return Results.Annually;
                    case DmpFootInspectionInterval.Biannually:
                        if (preQ42026)
                        {
                            return Results.Biannually;
                        }
                        return Results.BiannuallyQ42026;
                    case DmpFootInspectionInterval.QuarterlyOrMore:
                        if (preQ42026)
                        {
                            return Results.QuarterlyOrMore;
                        }
                        return Results.QuarterlyOrMoreQ42026;
                }
            }

            return string.Empty;
        }
    }
}
