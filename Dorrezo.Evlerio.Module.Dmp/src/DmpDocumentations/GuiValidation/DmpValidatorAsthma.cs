/*
 * Checks one named field at a time on an asthma DMP documentation and returns a message for the
 * user, where an empty string means the field passes. The constructor stores the documentation and
 * fixes the isEDmpAsthma30 flag once. ValidateField then sends a field-name string to one private
 * check. Every check reads only _Doc and the flag, so the checks can be called in any order. Many
 * of them switch between required and optional depending on DmpUtilities.IsDocumentationPreQ22019,
 * on IsFirstDocumentation, or on the flag.
 */
using System;
using Dorrezo.Evlerio.Services.Dmp.Contract;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation
{
    class DmpValidatorAsthma : IDmpValidator
    {
        DmpDocumentationAsthma _Doc;
        private bool isEDmpAsthma30;
        public DmpValidatorAsthma(DmpDocumentationAsthma dmpDocumentation)
        {
            _Doc = dmpDocumentation;
            // Set once here: true only when CreatedDate has a value on or after
            // _Doc.eDmpAsthma30ValidFrom, and false when CreatedDate is null. It is not
            // recomputed, so changing CreatedDate after construction does not change which rule
            // ValidateSystemicGlucocorticoids applies.
            isEDmpAsthma30 = _Doc.CreatedDate.HasValue && _Doc.CreatedDate.Value >= _Doc.eDmpAsthma30ValidFrom;
        }

        /// <summary>
        /// Returns the message for fieldName, or an empty string when the field is valid. Matching
        /// is exact and case-sensitive. Any name not listed, including null, falls to default and
        /// is reported as valid, so a misspelled field name silently passes.
        /// </summary>
        public string ValidateField(string fieldName)
        {
            switch (fieldName)
            {
                case "SymptomFrequency":
                    return ValidateSymptomFrequency();
                case "MedicationFrequency":
                    return ValidateMedicationFrequency();
                case "PeakFlow":
                    return ValidatePeakFlow();
                case "AsthmaClinicalTreatments":
                    return ValidateClinicalTreatment();
                case "InhalativeGlucocorticosteroids":
                    return ValidateInhalativeGlucocoticosteroids();
                case "SystemicGlucocorticoids":
                    return ValidateSystemicGlucocorticoids();
                case "InhalativeSympathomimetics":
                    return ValidateInhalativeSympathomimetics();
                case "Sympathomimetics":
                    return ValidateSympathomimetics();
                case "AsthmaOtherMedication":
                    return ValidateOtherMedication();
                case "AsthmaInhalationTechniqueReviewed":
                    return ValidateInhalationTechniqueReviewed();
                case "AsthmaTrainingAdvised":
                    return ValidateAsthmaTrainingAdvised();
                case "AsthmaTrainingPerceived":
                    return ValidateAsthmaTrainingPerceived();
                case "AsthmaTrainingPerceivedBeforeDMP":
                    return ValidateAsthmaTrainingPerceivedBeforeDMP();
                case "WrittenSelfManagementPlan":
                    return ValidateWrittenSelfManagementPlan();
                case "AsthmaReferal":
                    return ValidateAsthmaReferal();
                case "TherapyChange":
                    return ValidateTherapyChange();
                case "Casenumber":
                    return ValidateCasenumber();
                case "RestrictionDailyActivity":
                    return ValidateRestrictionDailyActivity();
                case "DisorderSleep":
                    return ValidateDisorderSleep();
                default:
                    return String.Empty;
            }
        }

        private string ValidateCasenumber()
        {
            string message = string.Empty;
            // The case number is always required: a null or empty DmpFallNummer gives the not-set
            // message.
            if (string.IsNullOrEmpty(_Doc.DmpPatientParticipation.DmpFallNummer))
            {
                message = SR.ValMsg_NotSet;
            }
            return message;
        }

        private String ValidateSymptomFrequency()
        {
            if (_Doc.SymptomFrequency != null)
            {
                return String.Empty;
            }

            return SR.ValMsg_NotSet;
        }

        private String ValidateMedicationFrequency()
        {
            // Required only when IsDocumentationPreQ22019 returns false; when it returns true, the
            // field passes whatever its value.
            if (!Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ22019(_Doc))
            {
                if (_Doc.MedicationFrequency != null)
                {
                    return String.Empty;
                }
                return SR.ValMsg_NotSet;
            }
            return string.Empty;
        }

        private string ValidateDisorderSleep()
        {
            // Uses the same version gating as ValidateMedicationFrequency, but tests a nullable
            // value through HasValue.
            if (!Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ22019(_Doc))
            {
                if (_Doc.DisorderSleep.HasValue)
                {
                    return string.Empty;
                }
                return SR.ValMsg_NotSet;
            }
            return string.Empty;
        }

        private string ValidateRestrictionDailyActivity()
        {
            // Uses the same version gating and HasValue test as ValidateDisorderSleep.
            if (!Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ22019(_Doc))
            {
                if (_Doc.RestrictionDailyActivity.HasValue)
                {
                    return string.Empty;
                }
                return SR.ValMsg_NotSet;
            }
            return string.Empty;
        }

        private String ValidatePeakFlow()
        {
            var peakFlow = _Doc.PeakFlow;

            // A missing value is accepted only when Accomplished is true. Otherwise a null value
            // returns the not-set message, followed on a new line by the range message for
            // whichever form IsDocumentationPreQ22019 selects.
            if (peakFlow.Accomplished.GetValueOrDefault(false) == false &&
                peakFlow.Value == null)
            {
                if (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ22019(_Doc))
                {
                    return SR.ValMsg_NotSet + Environment.NewLine + SR.ValMsg_PeakFlowNotValid;
                }
                else
                {
                    return SR.ValMsg_NotSet + Environment.NewLine + SR.ValMsg_FEV1NotValid;
                }
            }

            // When Accomplished is true, the value is not range-checked at all, even if one was
            // entered. Past the first test, a non-true Accomplished implies Value is non-null, so
            // the GetValueOrDefault defaults below are never used. The older form accepts 40 to
            // 999 inclusive (35 fails, 999 passes). The newer form accepts 10.0 to 299.9 inclusive
            // (9.9 and 300.0 fail).
            if (peakFlow.Accomplished.GetValueOrDefault(false) == false)
            {
                if (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ22019(_Doc))
                {
                    if (peakFlow.Value.GetValueOrDefault(0m) < 40m ||
                        peakFlow.Value.GetValueOrDefault(1000m) > 999m)
                    {
                        return SR.ValMsg_PeakFlowNotValid;
                    }
                }
                else
                {
                    if (peakFlow.Value.GetValueOrDefault(0.0m) < 10.0m ||
                        peakFlow.Value.GetValueOrDefault(0.0m) > 299.9m)
                    {
                        return SR.ValMsg_FEV1NotValid;
                    }
                }
            }

            return String.Empty;
        }

        private String ValidateClinicalTreatment()
        {
            // First documentations skip this check. For any other documentation, including one
            // whose IsFirstDocumentation is null, the count is required and must lie in 0 to 99
            // inclusive. For example, 100 or -1 returns the range message.
            if (_Doc.IsFirstDocumentation != null &&
                _Doc.IsFirstDocumentation.Value == true)
            {
                return String.Empty;
            }

            if (_Doc.ClinicalTreatmentsSinceLastDocumentation == null)
            {
                return SR.ValMsg_NotSet + Environment.NewLine + SR.ValMsg_ClinicalTreatmentsNotValid;
            }

            if (_Doc.ClinicalTreatmentsSinceLastDocumentation < 0 ||
                _Doc.ClinicalTreatmentsSinceLastDocumentation > 99)
            {
                return SR.ValMsg_ClinicalTreatmentsNotValid;
            }
            return String.Empty;
        }

        private String ValidateInhalativeGlucocoticosteroids()
        {
            return ValidateMedicationStatus(_Doc.InhalativeGlucocorticoids);
        }

        private String ValidateSystemicGlucocorticoids()
        {
            // Required only when isEDmpAsthma30 was set in the constructor; otherwise the field
            // passes unchecked.
            if (isEDmpAsthma30)
            {
                return ValidateMedicationStatus(_Doc.SystemicGlucocorticoids);
            }
            return string.Empty;
        }

        private String ValidateInhalativeSympathomimetics()
        {
            return ValidateMedicationStatus(_Doc.InhalativeSympathomimetics);
        }

        private String ValidateSympathomimetics()
        {
            return ValidateMedicationStatus(_Doc.Sympathomimetics);
        }

        /// <summary>
        /// Shared rule for the medication groups, with null treated as unchecked. At least one of
        /// the four options must be checked. Neither positive option (OnDemand, LongTimeMedication)
        /// may be combined with a negative one (None, ContraIndication). For example, OnDemand plus
        /// LongTimeMedication passes, OnDemand plus None fails, and None plus ContraIndication
        /// passes.
        /// </summary>
        private String ValidateMedicationStatus(DmpAsthmaCopdMedicationStatus status)
        {
            bool onDemandValue = status.OnDemand.GetValueOrDefault(false);
            bool longTimeValue = status.LongTimeMedication.GetValueOrDefault(false);
            bool noneValue = status.None.GetValueOrDefault(false);
            bool contraIndicationValue = status.ContraIndication.GetValueOrDefault(false);

            if (!(onDemandValue || longTimeValue || noneValue || contraIndicationValue))
            {
                return SR.ValMsg_NotSet;
            }

            if ((onDemandValue || longTimeValue) && (noneValue || contraIndicationValue))
            {
                return SR.ValMsg_AsthmaCopdMedicationStatusNotValid;
            }

            return string.Empty;
        }

        private string ValidateOtherMedication()
        {
            bool noneValue = _Doc.OtherMedicationsNone.GetValueOrDefault(false);
            bool systemicGlucocorticoidsValue = _Doc.OtherMedicationsSystemicGlucocorticoids.GetValueOrDefault(false);
            bool otherValue = _Doc.OtherMedicationsOther.GetValueOrDefault(false);
            // At least one of the three boxes must be checked, with null treated as unchecked.
            if (!(noneValue || systemicGlucocorticoidsValue || otherValue))
            {
                return SR.ValMsg_NotSet;
            }

            // None may not be combined with either of the other two boxes, while
            // SystemicGlucocorticoids together with Other is allowed.
            if ((noneValue && systemicGlucocorticoidsValue) ||
                (noneValue && otherValue))
            {
                return SR.ValMsg_OtherMedicationNotValid;
            }

            return String.Empty;
        }

        private String ValidateInhalationTechniqueReviewed()
        {
            if (!_Doc.InhalationTechniqueReviewed.HasValue)
            {
                return SR.ValMsg_NotSet;
            }
            return String.Empty;
        }

        private String ValidateAsthmaTrainingAdvised()
        {
            if (!_Doc.TrainingAdvised.HasValue)
            {
                return SR.ValMsg_NotSet;
            }
            return String.Empty;
        }

        private String ValidateAsthmaTrainingPerceived()
        {
            // Required only when IsFirstDocumentation is explicitly false. A first documentation
            // skips the check, and so does a null IsFirstDocumentation.
            if ((_Doc.IsFirstDocumentation.HasValue == true) &&
                (_Doc.IsFirstDocumentation.Value == false))
            {
                if (_Doc.TrainingPerceived == null)
                {
                    return SR.ValMsg_NotSet;
                }
                return String.Empty;
            }
            return String.Empty;
        }

        private String ValidateAsthmaTrainingPerceivedBeforeDMP()
        {
            if (!Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ22019(_Doc))
            {
                // The counterpart of the previous check: required only for first documentations
                // (IsFirstDocumentation explicitly true), and only when IsDocumentationPreQ22019
                // returns false.
                if ((_Doc.IsFirstDocumentation.HasValue == true) &&
                    (_Doc.IsFirstDocumentation.Value == true))
                {
                    if (_Doc.TrainingPerceivedBeforeDMP == null)
                    {
                        return SR.ValMsg_NotSet;
                    }
                    return String.Empty;
                }
            }
            return String.Empty;
        }

        private String ValidateWrittenSelfManagementPlan()
        {
            bool yesNoValue = _Doc.WrittenSelfManagementPlan.YesNo.GetValueOrDefault(false);
            bool otherValue = _Doc.WrittenSelfManagementPlan.Other.GetValueOrDefault(false);

            // YesNo counts as answered when it holds either true or false, so YesNo false with
            // Other unchecked passes. The not-set message needs YesNo to be null and Other to be
            // not true.
            if (!_Doc.WrittenSelfManagementPlan.YesNo.HasValue && !otherValue)
            {
                return SR.ValMsg_NotSet;
            }

            // The only conflicting pair is YesNo true with Other true; YesNo false with Other true
            // passes.
            if (yesNoValue && otherValue)
            {
                return SR.ValMsg_WrittenSelfmanagementPlanNotValid;
            }

            return String.Empty;
        }

        private String ValidateAsthmaReferal()
        {
            // Gated the opposite way from the other version checks: required only when
            // IsDocumentationPreQ22019 returns true.
            if (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ22019(_Doc))
            {
                if (!_Doc.AsthmaReferal.HasValue)
                {
                    return SR.ValMsg_NotSet;
                }
                return String.Empty;
            }
            return String.Empty;
        }

        private String ValidateTherapyChange()
        {
            // Required only when IsDocumentationPreQ22019 returns false.
            if (!Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ22019(_Doc))
            {
                if (_Doc.TherapyChange == null)
                {
                    return SR.ValMsg_NotSet;
                }
                return String.Empty;
            }
            return String.Empty;
        }
    }
}
