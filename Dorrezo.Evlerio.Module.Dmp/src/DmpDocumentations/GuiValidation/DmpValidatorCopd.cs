/*
 * Checks one named field at a time on a COPD DMP documentation and returns a user-facing message,
 * empty when the field passes. ValidateField sends a field-name string to a private check that
 * reads the stored documentation. The checks share no state besides _Doc, so they can run in any
 * order. Several rules are switched by DmpUtilities.IsPreQ12018, applied to SignatureDate or to
 * CreatedDate when SignatureDate is null. Other medications depend on IsDocumentationPreQ22024,
 * smoking fields apply only to smokers, and follow-up fields depend on IsFirstDocumentation.
 */
using System;
using Dorrezo.Evlerio.Services.Dmp.Contract;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation
{
    class DmpValidatorCopd : IDmpValidator
    {
        DmpDocumentationCopd _Doc;

        public DmpValidatorCopd(DmpDocumentationCopd dmpDocumentation)
        {
            _Doc = dmpDocumentation;
        }

        /// <summary>
        /// Matching is exact and case-sensitive. Unknown or null field names fall to default and
        /// are reported as valid.
        /// </summary>
        public string ValidateField(string fieldName)
        {
            switch (fieldName)
            {
                case "CurrentFev1Value":
                    return ValidateCurrentFev1Value();
                case "ExacerbationsSinceLastDocumentation":
                    return ValidateExacerbationsSinceLastDocumentation();
                case "CopdClinicalTreatments":
                    return ValidateCopdClinicalTreatments();
                case "ShortTimeSympathomimetics":
                    return ValidateShortTimeSympathomimetics();
                case "LongTimeSympathomimetics":
                    return ValidateLongTimeSympathomimetics();
                case "LongTimeAnticholinergics":
                    return ValidateLongTimeAnticholinergics();
                case "CopdInhalationTechniqueReviewed":
                    return ValidateInhalationTechniqueReviewed();
                case "CopdOtherMedication":
                    return ValidateOtherMedication();
                case "CopdTrainingAdvised":
                    return ValidateCopdTrainingAdvised();
                case "CopdTrainingPerceived":
                    return ValidateCopdTrainingPerceived();
                case "CopdReferal":
                    return ValidateCopdReferal();
                case "Casenumber":
                    return ValidateCasenumber();
                case "OsteoporosisRisk":
                    return ValidateOsteoporosisRisk();
                case "TrainingPriorToDMP":
                    return ValidateTrainingPriorToDMP();
                case "QuitSmokingAdvised":
                    return ValidateQuitSmokingAdvised();
                case "QuitSmokingProgrammeAdvised":
                    return ValidateQuitSmokingProgrammeAdvised();
                case "QuitSmokingProgrammeVisited":
                    return ValidateQuitSmokingProgrammeVisited();
                case "PhysicalTrainingAdvised":
                    return ValidatePhysicalTrainingAdvised();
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

        private String ValidateCurrentFev1Value()
        {
            // Unless Fev1ValueNotSpecified is true, a value is required. A null value returns the
            // not-set message followed on a new line by the range message.
            if (_Doc.Fev1ValueNotSpecified.GetValueOrDefault(false) == false &&
                _Doc.CurrentFev1Value == null)
            {
                return SR.ValMsg_NotSet + Environment.NewLine + SR.ValMsg_CurrentFev1ValueNotValid_NewQ12018;
            }

            // When Fev1ValueNotSpecified is true, neither presence nor range is checked. Otherwise
            // the value is non-null here, so the -1.00 default is never used.
            if (_Doc.Fev1ValueNotSpecified.GetValueOrDefault(false) == false)
            {
                decimal fev1Value = _Doc.CurrentFev1Value.GetValueOrDefault(-1.00m);
                // The valid range is above 0.00 up to 299.9 inclusive: 0.00 and 300.0 fail, while
                // 0.01 and 299.9 pass.
                if (fev1Value <= 0.00m ||
                    fev1Value > 299.9m)
                {
                    return SR.ValMsg_CurrentFev1ValueNotValid_NewQ12018;
                }
            }

            return String.Empty;
        }

        private String ValidateOsteoporosisRisk()
        {
            // Required only when IsPreQ12018 returns false for SignatureDate, or for CreatedDate
            // when SignatureDate is null.
            if (!DmpUtilities.IsPreQ12018(_Doc.SignatureDate ?? _Doc.CreatedDate))
            {
                if (_Doc.EstimatedOsteoporosisRisk == null)
                {
                    return SR.ValMsg_NotSet;
                }
            }
            return String.Empty;
        }

        private String ValidateExacerbationsSinceLastDocumentation()
        {
            // Skipped on first documentations. Otherwise the count is required and must lie in 0
            // to 99 inclusive, and failures report with the clinical-treatments messages.
            if (_Doc.IsFirstDocumentation != null &&
                _Doc.IsFirstDocumentation.Value == true)
            {
                return String.Empty;
            }

            if (_Doc.ExacerbationsSinceLastDocumentation == null)
            {
                return SR.ValMsg_NotSet + Environment.NewLine + SR.ValMsg_ClinicalTreatmentsNotValid;
            }

            if (_Doc.ExacerbationsSinceLastDocumentation < 0 ||
                _Doc.ExacerbationsSinceLastDocumentation > 99)
            {
                return SR.ValMsg_ClinicalTreatmentsNotValid;
            }
            return String.Empty;
        }

        private String ValidateCopdClinicalTreatments()
        {
            // Same shape as the exacerbations check: skipped when IsFirstDocumentation is true,
            // and otherwise required in 0 to 99 inclusive, so 100 fails.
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

        private String ValidateShortTimeSympathomimetics()
        {
            return ValidateMedicationStatus(_Doc.ShortTimeSympathomimetics);
        }

        private String ValidateLongTimeSympathomimetics()
        {
            return ValidateMedicationStatus(_Doc.LongTimeSympathomimetics);
        }

        private String ValidateLongTimeAnticholinergics()
        {
            return ValidateMedicationStatus(_Doc.LongTimeAnticholinergics);
        }

        /// <summary>
        /// Null flags count as unchecked. At least one of the four options must be checked.
        /// OnDemand or LongTimeMedication may not be combined with None or ContraIndication. For
        /// example, LongTimeMedication plus ContraIndication fails, while OnDemand plus
        /// LongTimeMedication passes.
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

        private String ValidateInhalationTechniqueReviewed()
        {
            if (!_Doc.InhalationTechniqueReviewed.HasValue)
            {
                return SR.ValMsg_NotSet;
            }
            return String.Empty;
        }

        private String ValidateOtherMedication()
        {
            bool noneValue = _Doc.OtherMedicationsNone.GetValueOrDefault(false);
            // newQ12024 holds the result of IsDocumentationPreQ22024. When it is true,
            // Theophylline counts as an accepted option and is also checked against None. When it
            // is false, Theophylline is ignored, so with only Theophylline checked the not-set
            // message is returned.
            bool newQ12024 = Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ22024(_Doc);
            bool theophyllineValue = _Doc.OtherMedicationsTheophylline.GetValueOrDefault(false);
            bool inhalativeGlucocorticoidValue = _Doc.OtherMedicationsInhalativeGlucocorticoids.GetValueOrDefault(false);
            bool systemicGlucocorticoidValue = _Doc.OtherMedicationsSystemicGlucocorticoids.GetValueOrDefault(false);
            bool otherValue = _Doc.OtherMedicationsOther.GetValueOrDefault(false);

            if (newQ12024 && !(noneValue || theophyllineValue || inhalativeGlucocorticoidValue || systemicGlucocorticoidValue || otherValue))
            {
                return SR.ValMsg_NotSet;
            }
            else if (!newQ12024 && !(noneValue || inhalativeGlucocorticoidValue || systemicGlucocorticoidValue || otherValue))
            {
                return SR.ValMsg_NotSet;
            }

            // None is exclusive: combining it with any other counted option returns the conflict
            // message, while any mix of the other options passes.
            if (newQ12024)
            {
                if ((noneValue && theophyllineValue) ||
                    (noneValue && inhalativeGlucocorticoidValue) ||
                    (noneValue && systemicGlucocorticoidValue) ||
                    (noneValue && otherValue))
                {
                    return SR.ValMsg_OtherMedicationNotValid;
                }
            }
            else
            {
                if ((noneValue && inhalativeGlucocorticoidValue) ||
                    (noneValue && systemicGlucocorticoidValue) ||
                    (noneValue && otherValue))
                {
                    return SR.ValMsg_OtherMedicationNotValid;
                }
            }
            

            return String.Empty;
        }

        private String ValidateCopdTrainingAdvised()
        {
            // TrainingAdvised is always required; any value, true or false, passes.
            if (!_Doc.TrainingAdvised.HasValue)
            {
                return SR.ValMsg_NotSet;
            }
            return String.Empty;
        }

        private String ValidateCopdTrainingPerceived()
        {
            // Required only when IsFirstDocumentation is explicitly false. First documentations
            // pass, and so does a null IsFirstDocumentation.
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

        private String ValidateTrainingPriorToDMP()
        {
            // Required only for first documentations (IsFirstDocumentation explicitly true), and
            // only when IsPreQ12018 returns false for the signature date or, failing that, the
            // created date.
            if (!DmpUtilities.IsPreQ12018(_Doc.SignatureDate ?? _Doc.CreatedDate))
            {
                if (_Doc.IsFirstDocumentation.HasValue == true)
                {
                    if (_Doc.IsFirstDocumentation.Value == true)
                    {
                        if (_Doc.TrainingPriorToDMP == null)
                        {
                            return SR.ValMsg_NotSet;
                        }
                    }
                }
            }
            return String.Empty;
        }

        private String ValidateCopdReferal()
        {
            // Required on every documentation, with no date or first-documentation condition.
            if (_Doc.CopdReferal == null)
            {
                return SR.ValMsg_NotSet;
            }
            return String.Empty;
        }

        private String ValidatePhysicalTrainingAdvised()
        {
            // Required whenever IsPreQ12018 returns false; there is no smoker or
            // first-documentation condition.
            if (!DmpUtilities.IsPreQ12018(_Doc.SignatureDate ?? _Doc.CreatedDate))
            {
                if (_Doc.PhysicalTrainingAdvised == null)
                {
                    return SR.ValMsg_NotSet;
                }
            }
            return String.Empty;
        }

        private String ValidateQuitSmokingProgrammeVisited()
        {
            // Three conditions must all hold: IsPreQ12018 returns false, IsSmoker equals true, and
            // IsFirstDocumentation is explicitly false. If any of them fails, the field passes
            // unchecked.
            if (!DmpUtilities.IsPreQ12018(_Doc.SignatureDate ?? _Doc.CreatedDate))
            {
                if (_Doc.DocumentationGeneral.IsSmoker == true)
                {
                    if (_Doc.IsFirstDocumentation.HasValue == true)
                    {
                        if (_Doc.IsFirstDocumentation.Value == false)
                        {
                            if (_Doc.QuitSmokingProgrammeVisited == null)
                            {
                                return SR.ValMsg_NotSet;
                            }
                        }
                    }
                }
            }
            return String.Empty;
        }

        private String ValidateQuitSmokingProgrammeAdvised()
        {
            // Required for smokers once IsPreQ12018 returns false, on first and follow-up
            // documentations alike; an IsSmoker that is not true skips the check.
            if (!DmpUtilities.IsPreQ12018(_Doc.SignatureDate ?? _Doc.CreatedDate))
            {
                if (_Doc.DocumentationGeneral.IsSmoker == true)
                {
                    if (_Doc.QuitSmokingProgrammeAdvised == null)
                    {
                        return SR.ValMsg_NotSet;
                    }
                }
            }
            return String.Empty;
        }

        private String ValidateQuitSmokingAdvised()
        {
            // Uses the same conditions as ValidateQuitSmokingProgrammeAdvised: date gate and
            // IsSmoker equal to true, with no first-documentation condition.
            if (!DmpUtilities.IsPreQ12018(_Doc.SignatureDate ?? _Doc.CreatedDate))
            {
                if (_Doc.DocumentationGeneral.IsSmoker == true)
                {
                    if (_Doc.QuitSmokingAdvised == null)
                    {
                        return SR.ValMsg_NotSet;
                    }
                }
            }
            return String.Empty;
        }
    }
}
