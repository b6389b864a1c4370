/*
 * Checks the fields of a diabetes DMP documentation one at a time for the GUI. Each check returns
 * a message from SR when a field is missing, out of range or contradictory, and an empty string
 * when it passes. A caller builds one validator per documentation and patient age, then calls
 * ValidateField with a field name. The switch there routes the name to a private rule, which reads
 * the documentation held by the instance. The rules branch on a shared diabetes-type flag, on age
 * 18, on whether this is a first documentation, and on date checks in DmpUtilities, which switch
 * whole groups of medication fields on or off. The HbA1c rules also rescale the stored percentage
 * in place, so they change the documentation they check.
 */
using Dorrezo.Evlerio.Services.Dmp.Contract;
using System;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation
{
    /// <summary>
    /// Each instance is bound to one documentation and one patient age, so a new validator is
    /// needed when either of them changes.
    /// </summary>
    public class DmpValidatorDiabetes : IDmpValidator
    {
        /// <summary>
        /// The documentation that every rule reads. It is set once in the constructor and never
        /// replaced, but the HbA1c rules write a normalized percentage back into it.
        /// </summary>
        private DmpDocumentationDiabetes _DmpDocumentation = null;
        /// <summary>
        /// Age as passed in. Values of 18 and above turn on the foot and ulcer rules; for lower
        /// values all of those rules pass.
        /// </summary>
        private int _PatientAge = 0;
        /// <summary>
        /// True only when the type is Type1. Rules that test it treat every other value as type 2.
        /// </summary>
        private bool isDM1 = false;

        /// <summary>
        /// dmpDocumentation is dereferenced here, so null throws at construction. The type flag is
        /// captured now, so changing DiabetesType on the documentation later does not change which
        /// rules apply.
        /// </summary>
        public DmpValidatorDiabetes(DmpDocumentationDiabetes dmpDocumentation, int patientAge)
        {
            this._DmpDocumentation = dmpDocumentation;
            this.isDM1 = dmpDocumentation.DiabetesType == DmpDiabetesType.Type1;
            this._PatientAge = patientAge;
        }

        /// <summary>
        /// The SGLT2 field is required only for a non-type-1 patient whose documentation
        /// IsDocumentationPreQ42023 does not classify as older. In that case the shared medication
        /// rule decides; every other case passes.
        /// </summary>
        private string ValidateSGLT2_Inhibitor()
        {
            if (!this.isDM1 && !Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42023(this._DmpDocumentation))
            {
                return this.ValidateMedicationStatus(this._DmpDocumentation.SGLT2_Inhibitor);
            }

            return string.Empty;
        }

        /// <summary>
        /// Same gating as SGLT2: the patient must not be type 1 and the documentation must not be
        /// an older one. The shared medication rule then decides.
        /// </summary>
        private string ValidateGLP_1_Rezeptoragonist()
        {
            if (!this.isDM1 && !Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42023(this._DmpDocumentation))
            {
                return this.ValidateMedicationStatus(this._DmpDocumentation.GLP_1_Rezeptoragonist);
            }

            return string.Empty;
        }

        /// <summary>
        /// ACE inhibitors are checked only on older documentations, the reverse of the SGLT2 and
        /// GLP-1 gating. Newer documentations always pass this field.
        /// </summary>
        private string ValidateAceInhibitor()
        {
            if (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42023(this._DmpDocumentation))
            {
                string returnString = this.ValidateMedicationStatus(this._DmpDocumentation.AceInhibitor);

                // since 1.9.2015 always show medication panel
                if (!DmpUtilities.IsPreQ32015())
                {
                    // When IsPreQ32015 reports false, a NotSet result is cleared only if
                    // AdditionalValue is true. For example, Prescribed null, ContraIndication null
                    // and AdditionalValue true gives an empty string. Every other result,
                    // including NotSet with AdditionalValue false or null, is returned unchanged.
                    if (returnString == SR.ValMsg_NotSet && this._DmpDocumentation.AceInhibitor.AdditionalValue != true)
                        return returnString;

                    if (returnString == SR.ValMsg_NotSet && this._DmpDocumentation.AceInhibitor.AdditionalValue == true)
                        return string.Empty;
                }

                return returnString;
            }

            return string.Empty;
        }

        /// <summary>
        /// Checked only on older documentations, using the shared medication rule.
        /// </summary>
        private string ValidateBetaBlocker()
        {
            if (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42023(this._DmpDocumentation))
            {
                return this.ValidateMedicationStatus(this._DmpDocumentation.BetaBlocker);
            }

            return string.Empty;
        }

        /// <summary>
        /// The count must lie between 0 and 99. The check runs only when IsFirstDocumentation is
        /// explicitly false; a null value skips it just as a first documentation does. For example,
        /// 120 gives the not-valid message, and an unset count gives NotSet and the not-valid
        /// message on two lines.
        /// </summary>
        private string ValidateClinicalTreatmentsSinceLastDocumentation()
        {
            string returnString = "";

            // first documentation no value - so dont show  
            if (this._DmpDocumentation.IsFirstDocumentation == false)
            {
                if (!this._DmpDocumentation.ClinicalTreatmentsSinceLastDocumentation.HasValue)
                    returnString = string.Concat(SR.ValMsg_NotSet, Environment.NewLine, SR.ValMsg_ClinicalTreatmentsNotValid);
                else if ((this._DmpDocumentation.ClinicalTreatmentsSinceLastDocumentation.Value < 0 || this._DmpDocumentation.ClinicalTreatmentsSinceLastDocumentation.Value > 99))
                {
                    returnString = SR.ValMsg_ClinicalTreatmentsNotValid;
                }
            }

            return returnString;
        }

        private string ValidateDiabeticReferal()
        {
            string returnString = "";
            // An unset referral flag counts as unticked. None of them being ticked means the
            // field is not set.
            if (_DmpDocumentation.DiabeticReferal.FootSyndrome != true && _DmpDocumentation.DiabeticReferal.None != true && _DmpDocumentation.DiabeticReferal.Other != true && _DmpDocumentation.DiabeticReferal.Specialist != true)
            {
                returnString = SR.ValMsg_NotSet;
            }
            // This contradiction check runs last and overwrites the earlier result. For example,
            // None and Specialist both ticked gives the not-valid message.
            if (_DmpDocumentation.DiabeticReferal.None == true && (_DmpDocumentation.DiabeticReferal.FootSyndrome == true || _DmpDocumentation.DiabeticReferal.Other == true || _DmpDocumentation.DiabeticReferal.Specialist == true))
            {
                returnString = SR.ValMsg_DiabeticReferalNotValid;
            }

            return returnString;
        }

        /// <summary>
        /// The pulse status is required only for patients aged 18 or older; younger patients always
        /// pass.
        /// </summary>
        private string ValidatePulseStatus()
        {
            //cr 2012-088 separate solution for over 18 or under 18 
            if (this._PatientAge >= 18)
            {
                if (this._DmpDocumentation.PulseStatus == null)
                {
                    return SR.ValMsg_NotSet;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The same adult-only presence rule as the pulse status, applied to esthesiometry.
        /// </summary>
        private string ValidateEsthesiometryStatus()
        {
            //cr 2012-088 separate solution for over 18 or under 18 
            if (this._PatientAge >= 18)
            {
                if (this._DmpDocumentation.Esthesiometry == null)
                {
                    return SR.ValMsg_NotSet;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The same adult-only presence rule, applied to the foot status. That status also gates
        /// the Wagner and Armstrong rules.
        /// </summary>
        private string ValidateFootStatus()
        {
            //cr 2012-088 separate solution for over 18 or under 18 
            if (this._PatientAge >= 18)
            {
                if (this._DmpDocumentation.FootStatus == null)
                {
                    return SR.ValMsg_NotSet;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// An adult must answer the additional ulcer risk question. The details that follow from a
        /// Yes answer are checked separately by ValidateAdditionalUlcusRiskDetails.
        /// </summary>
        private string ValidateAdditionalUlcusRisk()
        {
            string returnString = "";
            //cr 2012-088 separate solution for over 18 or under 18 
            if (this._PatientAge >= 18)
            {
                if (this._DmpDocumentation.AdditionalRiskForUlcus == null)
                {
                    returnString = SR.ValMsg_NotSet;
                }
            }
            return returnString;
        }

        /// <summary>
        /// For an adult with AdditionalRiskForUlcus answered Yes, at least one of the four risk
        /// details must be set: foot deformity, hyperkeratosis with bleeding, prior amputation or
        /// prior ulcer. Any other answer, or no answer, passes here.
        /// </summary>
        private string ValidateAdditionalUlcusRiskDetails()
        {
            string returnString = "";
            //cr 2012-088 separate solution for over 18 or under 18 
            if (this._PatientAge >= 18)
            {
                //if "Additional Ulcus Risk" is POSITIV - then at least one Risk Factor must be set
                if (this._DmpDocumentation.AdditionalRiskForUlcus != null)
                {
                    if (this._DmpDocumentation.AdditionalRiskForUlcus == DmpExaminationStatus.Yes)
                    {
                        if (this._DmpDocumentation.UlcusRiscFootDeformity == null && this._DmpDocumentation.UlcusRiscHyperKeratosisWithBleeding == null &&
                            this._DmpDocumentation.UlcusRiscPriorAmputation == null && this._DmpDocumentation.UlcusRiscPriorUlcus == null)
                        {
                            returnString = SR.ValMsg_NotSet;
                        }
                    }
                }
            }
            return returnString;
        }

        /// <summary>
        /// The same adult-only presence rule, applied to wound infection.
        /// </summary>
        private string ValidateWoundInfection()
        {
            string returnString = "";
            //cr 2012-088 separate solution for over 18 or under 18 
            if (this._PatientAge >= 18)
            {
                if (this._DmpDocumentation.WoundInfection == null)
                {
                    returnString = SR.ValMsg_NotSet;
                }
            }
            return returnString;
        }

        /// <summary>
        /// The same adult-only presence rule, applied to the ulcer field, which ValidateField
        /// reaches through the name "Ulcus".
        /// </summary>
        private string ValidateUlkus()
        {
            string returnString = "";
            //cr 2012-088 separate solution for over 18 or under 18 
            if (this._PatientAge >= 18)
            {
                if (this._DmpDocumentation.Ulkus == null)
                {
                    returnString = SR.ValMsg_NotSet;
                }
            }
            return returnString;
        }

        /// <summary>
        /// The same adult-only presence rule, applied to the foot inspection interval.
        /// </summary>
        private string ValidateFootInspectionInterval()
        {
            string returnString = "";
            if (this._PatientAge >= 18)
            {
                if (this._DmpDocumentation.FootInspectionInterval == null)
                {
                    returnString = SR.ValMsg_NotSet;
                }
            }
            return returnString;
        }

        /// <summary>
        /// Training prior to the DMP is required only on a documentation marked as first (true, not
        /// null). It is also required only when IsPreQ32017 rejects the date used, which is the
        /// signature date, or the created date while the documentation is unsigned.
        /// </summary>
        private string ValidateDiabeticTrainingPriorToDmp()
        {
            string returnString = "";
            // check while signing - input options were added 3.9.2017 (hotfixnegation)
            if (!DmpUtilities.IsPreQ32017(_DmpDocumentation.SignatureDate ?? _DmpDocumentation.CreatedDate))
            {
                if (this._DmpDocumentation.IsFirstDocumentation.HasValue && this._DmpDocumentation.IsFirstDocumentation.Value)
                {               
                    if (!this._DmpDocumentation.TrainingPriorToDMP.HasValue)
                    {
                        returnString = SR.ValMsg_NotSet;
                    }
                }
            }
            return returnString;
        }

        /// <summary>
        /// For an adult whose foot status is Conspicuous, a Wagner stage must be given. An unset or
        /// any other foot status makes this field pass.
        /// </summary>
        private string ValidateWagnerStage()
        {
            string returnString = "";
            // only validated if age 18 or higher and risk factor wagner stage mandatory, if handled else accordingly (otpional, optional) - then no info field is shown at all
            if (_PatientAge >= 18)
            {
                if (this._DmpDocumentation.FootStatus != null)
                {
                    if (this._DmpDocumentation.FootStatus == DmpFootStatus.Conspicuous)
                    {
                        if (!this._DmpDocumentation.WagnerStage.HasValue)
                        {
                            returnString = SR.ValMsg_NotSet;
                        }
                    }
                }
            }

            return returnString;
        }

        /// <summary>
        /// The same condition as the Wagner stage, applied to the Armstrong classification.
        /// </summary>
        private string ValidateArmstrongClassification()
        {
            // only validated if age 18 or higher and risk factor wagner stage mandatory, if handled else accordingly (otpional, optional) - then no info field is shown at all
            if (this._PatientAge >= 18)
            {
                if (this._DmpDocumentation.FootStatus != null)
                {
                    if (this._DmpDocumentation.FootStatus == DmpFootStatus.Conspicuous)
                    {
                        if (this._DmpDocumentation.ArmstrongClassification == null)
                        {
                            return SR.ValMsg_NotSet;
                        }
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Glibenclamid is checked only on older documentations and only for non-type-1 patients.
        /// Newer documentations return an empty string at once.
        /// </summary>
        private string ValidateGlibenclamid()
        {
            if (!Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42023(this._DmpDocumentation))
            {
                return string.Empty;
            }
            string returnString = "";

            // pst Typ2
            if (!this.isDM1)
            {
                if (this._DmpDocumentation.Glibenclamid == null)
                {
                    returnString = SR.ValMsg_NotSet;
                }
                else
                {
                    // Unlike ValidateMedicationStatus, this checks ContraIndication inline. An
                    // unset ContraIndication counts as no contraindication.
                    if ((_DmpDocumentation.Glibenclamid.Prescribed == null && _DmpDocumentation.Glibenclamid.ContraIndication != true))
                        returnString = SR.ValMsg_NotSet;

                    // This runs after the missing-value check and overwrites it: Prescribed true
                    // together with a contraindication gives the conflict message.
                    if (_DmpDocumentation.Glibenclamid.Prescribed == true && _DmpDocumentation.Glibenclamid.ContraIndication == true)
                        returnString = SR.ValMsg_MedicationPrescribedAndContraIndication;
                }
            }

            return returnString;
        }

        ///<summary>
        ///  Prueft den HbA1c-Wert ob er im erlaubten Bereich liegt
        ///</summary>
        private string ValidateHbA1cProzent()
        {
            string returnString = "";

            if (this._DmpDocumentation.HbA1cValueMol.HasValue)
            {
                return returnString;
            }

            if (!this._DmpDocumentation.HbA1cValuePercentage.HasValue)
            {
                returnString = SR.ValMsg_NotSet;
            }
            else
            {
                // Values above 99.9 are taken as a misplaced decimal point. Each pass divides a
                // value of 100 or more by ten, and a value between 99.9 and 100 is clamped to
                // 99.9. For example, 725 becomes 72.5 and then fails the range check, while 1050
                // becomes 105, then 10.5, and passes. Each new value is stored on the
                // documentation.
                while (this._DmpDocumentation.HbA1cValuePercentage.Value > 99.9m)
                {
                    if (this._DmpDocumentation.HbA1cValuePercentage.Value >= 100m)
                    {
                        this._DmpDocumentation.HbA1cValuePercentage = this._DmpDocumentation.HbA1cValuePercentage.Value * 0.1m;
                        continue;
                    }
                    this._DmpDocumentation.HbA1cValuePercentage = 99.9m;
                }
                // After normalizing, only 0 to 21 percent inclusive is accepted.
                if (this._DmpDocumentation.HbA1cValuePercentage.Value < 0.0m || this._DmpDocumentation.HbA1cValuePercentage.Value > 21.0m)
                {
                    returnString = SR.ValMsg_HbA1cValueNotValid;
                }
            }

            return returnString;
        }

        ///<summary>
        ///  Prueft den HbA1c-Wert ob er im erlaubten Bereich liegt
        ///</summary>
        private string ValidateHbA1cValue()
        {
            string returnString = "";

            // pre 1.9.2015 keeping old user logic
            if (DmpUtilities.IsPreQ32015())
            {
                // Under the old rule only the percentage counts. A missing value gives NotSet and
                // the not-valid message on separate lines.
                if (!this._DmpDocumentation.HbA1cValuePercentage.HasValue)
                {
                    return string.Concat(SR.ValMsg_NotSet, Environment.NewLine, SR.ValMsg_HbA1cValueNotValid);
                }
                else
                {
                    while (this._DmpDocumentation.HbA1cValuePercentage.Value > 99.9m)
                    {
                        if (this._DmpDocumentation.HbA1cValuePercentage.Value >= 100m)
                        {
                            this._DmpDocumentation.HbA1cValuePercentage = this._DmpDocumentation.HbA1cValuePercentage.Value * 0.1m;
                            continue;
                        }
                        this._DmpDocumentation.HbA1cValuePercentage = 99.9m;
                    }
                    if (this._DmpDocumentation.HbA1cValuePercentage.Value < 0.0m || this._DmpDocumentation.HbA1cValuePercentage.Value > 21.0m)
                    {
                        returnString = SR.ValMsg_HbA1cValueNotValid;
                    }
                }
            }
            else // >= 1.9.2015 wert immer auf procente setzen, wobei entsprechend der uebergebene Annahme (V4002) bereits an der Stelle der Kommer auf die erste Stelle geschobenen wird.
            {
                // Under the newer rule either unit is enough. If both are missing, the message
                // lists NotSet, then the not-valid text for percent, then the not-valid text for
                // mol, each on its own line.
                if (!this._DmpDocumentation.HbA1cValuePercentage.HasValue && !this._DmpDocumentation.HbA1cValueMol.HasValue)
                {
                    return string.Concat(SR.ValMsg_NotSet, Environment.NewLine, "% - ", SR.ValMsg_HbA1cValueNotValid, Environment.NewLine, "mol - ", SR.ValMsg_HbA1cMolValueNotValid);
                }
                else
                {
                    // validate mol value
                    if (_DmpDocumentation.HbA1cValueMol != null)
                    {
                        // valid == 0 - 210
                        if (this._DmpDocumentation.HbA1cValueMol < 0 || this._DmpDocumentation.HbA1cValueMol > 210)
                        {
                            returnString = SR.ValMsg_HbA1cMolValueNotValid;
                        }
                    }
                    else
                    {
                        // can not be for next call cause everything is drag to percentage value but for validate calls then later
                        while (this._DmpDocumentation.HbA1cValuePercentage.Value > 99.9m)
                        {
                            if (this._DmpDocumentation.HbA1cValuePercentage.Value >= 100m)
                            {
                                this._DmpDocumentation.HbA1cValuePercentage = this._DmpDocumentation.HbA1cValuePercentage.Value * 0.1m;
                                continue;
                            }
                            this._DmpDocumentation.HbA1cValuePercentage = 99.9m;
                        }
                        if (this._DmpDocumentation.HbA1cValuePercentage.Value < 0.0m || this._DmpDocumentation.HbA1cValuePercentage.Value > 21.0m)
                        {
                            returnString = SR.ValMsg_HbA1cValueNotValid;
                        }
                    }

                }
            }

            return returnString;
        }

        /// <summary>
        /// The HMG-CoA reductase inhibitor is checked only on older documentations, using the
        /// shared medication rule.
        /// </summary>
        private string ValidateHmgCoaReductaseInhibitor()
        {
            if (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42023(_DmpDocumentation))
            {
                return this.ValidateMedicationStatus(this._DmpDocumentation.HmgCoaReductaseInhibitor);
            }

            return string.Empty;
        }

        /// <summary>
        /// The hypoglycemia count follows the same rule as the clinical treatment count: 0 to 99,
        /// checked only when IsFirstDocumentation is explicitly false.
        /// </summary>
        private string ValidateHypoglycemiaSinceLastDocumentation()
        {
            string returnString = "";

            // first documentation no value - so dont show  
            if (this._DmpDocumentation.IsFirstDocumentation == false)
            {
                if (!this._DmpDocumentation.HypoglycemiaSinceLastDocumentation.HasValue)
                {
                    returnString = string.Concat(SR.ValMsg_NotSet, Environment.NewLine, SR.ValMsg_HypoglycemiaNotValid);
                }
                else if ((this._DmpDocumentation.HypoglycemiaSinceLastDocumentation.Value < 0 || this._DmpDocumentation.HypoglycemiaSinceLastDocumentation.Value > 99))
                {
                    returnString = SR.ValMsg_HypoglycemiaNotValid;
                }
            }

            return returnString;
        }

        /// <summary>
        /// Only for type 1 patients on non-first documentations, the count of HbA1c-related
        /// clinical treatments must lie between 0 and 99. An unset count also appends the not-valid
        /// message.
        /// </summary>
        private string ValidateClinicalTreatmentsHbA1cSinceLastDocumentation()
        {
            string returnString = "";
            //validate only for dm1
            if (this.isDM1)
            {
                // first documentation no value - so dont show  
                if (this._DmpDocumentation.IsFirstDocumentation == false)
                {
                    if (!this._DmpDocumentation.ClinicalTreatmentsHbA1cSinceLastDocumentation.HasValue)
                        returnString = string.Concat(SR.ValMsg_NotSet, Environment.NewLine, SR.ValMsg_ClinicalTreatmentsHbA1cNotValid);
                    else if ((this._DmpDocumentation.ClinicalTreatmentsHbA1cSinceLastDocumentation.Value < 0 || this._DmpDocumentation.ClinicalTreatmentsHbA1cSinceLastDocumentation.Value > 99))
                    {
                        returnString = SR.ValMsg_ClinicalTreatmentsHbA1cNotValid;
                    }
                }
            }
            return returnString;
        }

        ///<summary>
        ///  Prueft ob der Behandlungstyp ausgefuellt wurde
        ///</summary>
        private string ValidateInsulinTreatment()
        {
            // Non-type-1 patients must answer insulin treatment; type 1 patients always pass.
            string returnString = "";

            // pst is typ2
            if (!this.isDM1)
            {
                if (this._DmpDocumentation.InsulinTreatment == null)
                {
                    returnString = SR.ValMsg_NotSet;
                }
            }

            return returnString;
        }

        /// <summary>
        /// Unlike Glibenclamid, Metformin has no documentation-date gating. It applies to every
        /// non-type-1 patient.
        /// </summary>
        private string ValidateMetformin()
        {
            string returnString = "";

            //pst typ2 
            if (!this.isDM1)
            {
                if (_DmpDocumentation.Metformin == null)
                {
                    returnString = SR.ValMsg_NotSet;
                }
                else
                {
                    // Metformin uses the same inline ContraIndication rule as Glibenclamid
                    // rather than ValidateMedicationStatus. A null ContraIndication counts as no
                    // contraindication.
                    if ((_DmpDocumentation.Metformin.Prescribed == null && _DmpDocumentation.Metformin.ContraIndication != true))
                        returnString = SR.ValMsg_NotSet;

                    // This runs last and overwrites the result: Prescribed true together with a
                    // contraindication gives the conflict message.
                    if (_DmpDocumentation.Metformin.Prescribed == true && _DmpDocumentation.Metformin.ContraIndication == true)
                        returnString = SR.ValMsg_MedicationPrescribedAndContraIndication;
                }
            }

            return returnString;
        }

        ///<summary>
        ///  Prueft ob die andere 'antihypertensive Medikation' ausgefuellt wurde
        ///</summary>
        private string ValidateOtherAntihypertensiveMedication()
        {
            string returnString = "";

            if (!this._DmpDocumentation.OtherAntihypertensiveMedication.HasValue)
            {
                returnString = SR.ValMsg_NotSet;
            }
            return returnString;
        }

        ///<summary>
        ///  pst typ2 only ... Prueft ob die andere 'orale antidiabetes Medikation' ausgefuellt wurde
        ///    DM 1: "Das Feld soll nur dann angezeigt werden, wenn die FrageDiabetesTyp BEANTWORTET ist und den Wert TYP-2 hat. SONST NICHT!"  -->  von allen Validierungen ausnehmen
        ///</summary>
        private string ValidateOtherOralAntiDiabeticMedication()
        {
            string returnString = "";

            if (!this.isDM1)
            {
                if (!this._DmpDocumentation.OtherOralAntiDiabeticMedication.HasValue)
                {
                    returnString = SR.ValMsg_NotSet;
                }
            }

            return returnString;
        }

        /// <summary>
        /// The answer on pathological urine albumin excretion is required only on older
        /// documentations.
        /// </summary>
        private string ValidatePathUrinAlbuminExpulsion()
        {
            if (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42023(this._DmpDocumentation))
            {
                string returnString = "";
                if (!this._DmpDocumentation.PathUrinAlbuminExpulsion.HasValue)
                {
                    returnString = SR.ValMsg_NotSet;
                }

                return returnString;
            }

            return string.Empty;
        }

        /// <summary>
        /// The platelet aggregation inhibitor is checked on every documentation. The steps below
        /// apply the same AdditionalValue handling as ValidateAceInhibitor.
        /// </summary>
        private string ValidatePlateletAggregationInhibitor()
        {
            string returnString = this.ValidateMedicationStatus(this._DmpDocumentation.PlateletAggregationInhibitor);

            // since 1.9.2015 always show medication panel
            if (!DmpUtilities.IsPreQ32015())
            {
                // Only NotSet combined with AdditionalValue true becomes an empty string; every
                // other result is returned as is.
                if (returnString == SR.ValMsg_NotSet && this._DmpDocumentation.PlateletAggregationInhibitor.AdditionalValue != true)
                        return returnString;

                if (returnString == SR.ValMsg_NotSet && this._DmpDocumentation.PlateletAggregationInhibitor.AdditionalValue == true)
                        return string.Empty;
            }

            return returnString;
        }

        /// <summary>
        /// Shared rule for one medication entry. A null entry gives NotSet. An unset Prescribed
        /// passes only when ContraIndication is true. Prescribed true with a contraindication gives
        /// the conflict message. For example, Prescribed null and ContraIndication false gives
        /// NotSet, while Prescribed false and ContraIndication true gives an empty string.
        /// </summary>
        private string ValidateMedicationStatus(DmpMedicationStatus val)
        {
            if (val == null)
            {
                return SR.ValMsg_NotSet;
            }
            if (!val.Prescribed.HasValue)
            {
                if (!val.ContraIndication.GetValueOrDefault(false))
                {
                    return SR.ValMsg_NotSet;
                }
            }
            if (val.Prescribed.GetValueOrDefault(false))
            {
                if (val.ContraIndication.GetValueOrDefault(false))
                {
                    return SR.ValMsg_MedicationPrescribedAndContraIndication;
                }
            }
            return string.Empty;
        }

        private string ValidateRelevantOccurences()
        {
            // Check for documentation = only once by user
            DmpRelevantOccurences _dmpOccurrences = this._DmpDocumentation.RelevantOccurences;

            if (_dmpOccurrences.NoMentionedOccurrences.GetValueOrDefault(false))
            {
                // When "no mentioned occurrences" is ticked, ticking any occurrence as well is a
                // contradiction. Stroke counts toward this only when IsPreQ32015 reports false.
                if (_dmpOccurrences.Amputation.GetValueOrDefault(false) || _dmpOccurrences.Blindness.GetValueOrDefault(false) || _dmpOccurrences.HeartAttack.GetValueOrDefault(false) || _dmpOccurrences.NephriticSubstituteTherapy.GetValueOrDefault(false) || ((!DmpUtilities.IsPreQ32015()) && _dmpOccurrences.Stroke.GetValueOrDefault(false)))
                {
                    return SR.ValMsg_RelevantOccurencesNotValid;
                }
            }
            else
            {
                // Because IsPreQ32015 sits inside this conjunction, an empty selection is reported
                // only when it reports false. Under the older rule this branch never returns a
                // message. For example, all flags null and IsPreQ32015 false gives NotSet.
                if (!_dmpOccurrences.Amputation.GetValueOrDefault(false) && !_dmpOccurrences.Blindness.GetValueOrDefault(false) && !_dmpOccurrences.HeartAttack.GetValueOrDefault(false) && !_dmpOccurrences.NephriticSubstituteTherapy.GetValueOrDefault(false) && !DmpUtilities.IsPreQ32015() && !_dmpOccurrences.Stroke.GetValueOrDefault(false))
                {
                    return SR.ValMsg_NotSet;
                }
            }
            return string.Empty;
        }

        ///<summary>
        ///  Prueft den Retinaanalysestatus auf Vollstaendigkeitspruefung
        ///</summary>
        private string ValidateRetinalAnalysis()
        {
            // The check runs on follow-up documentations, where IsFirstDocumentation is false or
            // null, and on every documentation when IsPreQ32015 is true. It passes if Initiated is
            // true or if Performed is set.
            if (this._DmpDocumentation.IsFirstDocumentation != true || DmpUtilities.IsPreQ32015()) // old (pre 2015) validation logic
            {

                if (this._DmpDocumentation.RetinalAnalysis.Initiated != true)
                {
                    if (this._DmpDocumentation.RetinalAnalysis.Performed == null)
                    {
                        return SR.ValMsg_NotSet;
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The HbA1c target agreement is required on every documentation.
        /// </summary>
        private string ValidateTargetAgreementHbA1c()
        {
            string returnString = "";
            if (!this._DmpDocumentation.TargetAgreementHbA1c.HasValue)
            {
                returnString = SR.ValMsg_NotSet;
            }

            return returnString;
        }

        private string ValidateTrainingAdvised()
        {
            // Anamnese!TrainingAdvised
            DmpTrainingAdvised trainingAdv = this._DmpDocumentation.TrainingAdvised;
            // At least one of diabetic training, hypertension training or none must be ticked.
            // Unlike the referral rule, None ticked together with another option is not flagged.
            if (trainingAdv.DiabeticTraining != true && trainingAdv.HypertensionTraining != true && trainingAdv.None != true)
            {
                return SR.ValMsg_NotSet;
            }

            return string.Empty;
        }

        private string ValidateHypertensionTraining()
        {
            // mandatory field only for 'not first documentation' - check medic-11433 - conflict doc 1.0.2609
            if(this._DmpDocumentation.IsFirstDocumentation != null && this._DmpDocumentation.IsFirstDocumentation == false)
            {
                if (this._DmpDocumentation.HypertensionTraining == null)
                {
                    return SR.ValMsg_NotSet;
                }
                return string.Empty;
            }
            return string.Empty;
        }

        private string ValidateDiabeticTraining()
        {
            // validation for 'DiabeticTrainingList' cause mandatory field only for 'not first documentation' - check medic-11433 - conflict doc 1.0.2609
            if(this._DmpDocumentation.IsFirstDocumentation != null && this._DmpDocumentation.IsFirstDocumentation == false)
            {
                if (this._DmpDocumentation.DiabeticTraining == null)
                {
                    return SR.ValMsg_NotSet;
                }
                return string.Empty;
            }
            return string.Empty;
        }

        ///<summary>
        ///  Prueft ob das DMP Fallnummer ausgefuellt wurde
        ///</summary>
        private string ValidateCasenumber()
        {
            string returnString = string.Empty;

            // Reads the case number from the patient participation of the base DmpDocumentation,
            // which is dereferenced directly. A null or empty number gives NotSet.
            if (string.IsNullOrEmpty(((DmpDocumentation)this._DmpDocumentation).DmpPatientParticipation.DmpFallNummer))
            {
                returnString = SR.ValMsg_NotSet;
            }

            return returnString;
        }

        private string ValidateInjektionsstellen()
        {
            string returnString = "";
            // Injection sites are required only when InsulinTreatment is true. An unset or false
            // treatment lets a missing value pass.
            if (!this._DmpDocumentation.Injektionsstellen.HasValue)
            {
                if (_DmpDocumentation.InsulinTreatment.HasValue && _DmpDocumentation.InsulinTreatment.Value == true)
                {
                    returnString = SR.ValMsg_NotSet;
                }
            }

            return returnString;
        }

        private string ValidateeGFR()
        {
            string returnString = "";

            // A missing entry, or one with neither NichtBestimmt nor KOF set, gives NotSet plus
            // the KOF range message. A KOF outside 0 to 200 gives the range message alone, for
            // example 250. A null KOF compares false in both directions, so an entry with only
            // NichtBestimmt set passes.
            string metricNotValid_errorMessage = string.Concat(SR.ValMsg_NotSet, Environment.NewLine, "KOF - ", SR.ValMsg_eGFRNotValid);
            if (_DmpDocumentation.eGFR == null)
            {
                returnString = metricNotValid_errorMessage;
            }
            else
            {
                if (_DmpDocumentation.eGFR.NichtBestimmt == null && _DmpDocumentation.eGFR.KOF == null)
                {
                    returnString = metricNotValid_errorMessage;
                }
                else if (_DmpDocumentation.eGFR.KOF < 0.0m || _DmpDocumentation.eGFR.KOF > 200.0m)
                {
                    returnString = SR.ValMsg_eGFRNotValid;
                }
            }

            return returnString;
        }

        private string ValidateHbA1cZielwert()
        {
            string returnString = "";
            // The HbA1c target value is required on every documentation.
            if (!this._DmpDocumentation.HbA1cZielwert.HasValue)
            {
                returnString = SR.ValMsg_NotSet;
            }

            return returnString;
        }

        private string ValidateFootTreatment()
        {
            // This field is skipped entirely while IsPreQ32015 reports true. Otherwise the entry
            // must exist and have either YesNo or Initiated answered.
            if (DmpUtilities.IsPreQ32015())
            {
                return string.Empty;
            }

            string returnString = "";
            if (this._DmpDocumentation.FootTreatment == null)
            {
                returnString = SR.ValMsg_NotSet;
            }
            else if (!this._DmpDocumentation.FootTreatment.YesNo.HasValue && !this._DmpDocumentation.FootTreatment.Initiated.HasValue)
            {
                returnString = SR.ValMsg_NotSet;
            }
            return returnString;
        }

        private string ValidateDiabeticConfinement()
        {
            // The same rule as FootTreatment, applied to diabetic confinement.
            if (DmpUtilities.IsPreQ32015())
            {
                return string.Empty;
            }

            string returnString = "";
            if (this._DmpDocumentation.DiabeticConfinement == null)
            {
                returnString = SR.ValMsg_NotSet;
            }
            else if (!this._DmpDocumentation.DiabeticConfinement.YesNo.HasValue && !this._DmpDocumentation.DiabeticConfinement.Initiated.HasValue)
            {
                returnString = SR.ValMsg_NotSet;
            }
            return returnString;
        }

        private string ValidateDiabeticThiaziddiuretika()
        {
            // Thiazide diuretics are checked only on older documentations, using the shared
            // medication rule.
            if (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42023(_DmpDocumentation))
            {
                return this.ValidateMedicationStatus(this._DmpDocumentation.Thiaziddiuretika);
            }

            return string.Empty;
        }

        /// <summary>
        /// Routes a GUI field name to its rule and returns that rule's message; an empty string
        /// means the field is valid. Unlisted names, and null, match no case and return an empty
        /// string. Some names differ from the rule names: "Ulcus" goes to ValidateUlkus and
        /// "IntervalFootstatus" to ValidateFootInspectionInterval. The names "HbA1cValue" and
        /// "HbA1cValuePercent" can rewrite the stored percentage as a side effect.
        /// </summary>
        public string ValidateField(string fieldName)
        {
            string returnString = "";
            switch (fieldName)
            {
                case "Thiaziddiuretika":
                    returnString = this.ValidateDiabeticThiaziddiuretika();
                    break;
                case "DiabeticConfinement":
                    returnString = this.ValidateDiabeticConfinement();
                    break;
                case "FootTreatment":
                    returnString = this.ValidateFootTreatment();
                    break;
                case "eGFR":
                    returnString = this.ValidateeGFR();
                    break;
                case "Injektionsstellen":
                    returnString = this.ValidateInjektionsstellen();
                    break;
                case "RelevantOccurencesDM2":
                    returnString = this.ValidateRelevantOccurences();
                    break;
                case "DiabeticReferal":
                   returnString = this.ValidateDiabeticReferal();
                   break;
                case "TrainingAdvisedDm2":
                    returnString = this.ValidateTrainingAdvised();
                    break;
                case "AceInhibitor":
                    returnString = this.ValidateAceInhibitor();
                    break;
                case "PulseStatus":
                    returnString = this.ValidatePulseStatus();
                    break;
                case "Esthesiometry":
                    returnString = this.ValidateEsthesiometryStatus();
                    break;
                 case "FootStatus":
                   returnString = this.ValidateFootStatus();
                   break;
                case "ArmstrongClassification":          
                    returnString = this.ValidateArmstrongClassification();
                    break;
                case "WagnerStage":
                    returnString = this.ValidateWagnerStage();
                    break;
                case "BetaBlocker":
                    returnString = this.ValidateBetaBlocker();
                    break;
                case "ClinicalTreatmentsSinceLastDocumentation":
                    returnString = this.ValidateClinicalTreatmentsSinceLastDocumentation();
                    break;
                case "ClinicalTreatmentsHbA1cSinceLastDocumentation":
                    returnString = this.ValidateClinicalTreatmentsHbA1cSinceLastDocumentation();
                    break;
                 case "DiabeticTrainingDm2":
                   returnString = this.ValidateDiabeticTraining();
                   break;
                case "Glibenclamid":
                    returnString = this.ValidateGlibenclamid();
                    break;
                case "HbA1cValue":
                    returnString = this.ValidateHbA1cValue();
                    break;
                case "HbA1cValuePercent":
                    returnString = this.ValidateHbA1cProzent();
                    break;
                case "HmgCoaReductaseInhibitor":
                    returnString = this.ValidateHmgCoaReductaseInhibitor();
                    break;
                case "HypertensionTrainingDm2":
                     returnString = this.ValidateHypertensionTraining();
                    break;
                 case "HypoglycemiaSinceLastDocumentation":
                    returnString = this.ValidateHypoglycemiaSinceLastDocumentation();
                    break;
                case "InsulinTreatment":
                    returnString = this.ValidateInsulinTreatment();
                    break;
                 case "Metformin":
                   returnString = this.ValidateMetformin();
                   break;
                case "OtherAntihypertensiveMedication":
                    returnString = this.ValidateOtherAntihypertensiveMedication();
                    break;
                case "OtherOralAntiDiabeticMedication":
                    returnString = this.ValidateOtherOralAntiDiabeticMedication();
                    break;
                case "PathUrinAlbuminExpulsion":
                    returnString = this.ValidatePathUrinAlbuminExpulsion();
                    break;
                case "PlateletAggregationInhibitor": 
                    returnString = this.ValidatePlateletAggregationInhibitor();
                    break;
                case "RetinalAnalysis":
                    returnString = this.ValidateRetinalAnalysis();
                    break;
                case "TargetAgreementHbA1c":
                    returnString = this.ValidateTargetAgreementHbA1c();
                    break;
                case "HbA1cZielwert":
                    returnString = this.ValidateHbA1cZielwert();
                    break;
                case "Casenumber":
                    returnString = this.ValidateCasenumber();
                    break;
                case "AdditionalRiskForUlcus":
                    returnString = this.ValidateAdditionalUlcusRisk();
                    break;
                case "Ulcus":
                    returnString = this.ValidateUlkus();
                    break;
                case "WoundInfection":
                    returnString = this.ValidateWoundInfection();
                    break;
                case "IntervalFootstatus":
                    returnString = this.ValidateFootInspectionInterval();
                    break;
                case "AdditionalRiskForUlcusDetails":
                    returnString = this.ValidateAdditionalUlcusRiskDetails();
                    break;
                case "DiabeticTrainingPriorToDmp":
                    returnString = this.ValidateDiabeticTrainingPriorToDmp();
                    break;
                case "SGLT2_Inhibitor":
                    returnString = this.ValidateSGLT2_Inhibitor();
                    break;
                case "GLP_1_Rezeptoragonist":
                    returnString = this.ValidateGLP_1_Rezeptoragonist();
                    break;
            }
            return returnString;
        }
    }
}
