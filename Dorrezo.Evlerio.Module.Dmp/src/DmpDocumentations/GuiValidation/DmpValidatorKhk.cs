/*
 * Checks a KHK documentation one field at a time. ValidateField maps a field name to a private
 * check, and that check reads the documentation given to the constructor. Each check returns an SR
 * message, or a literal German message for the LDL ranges, when the value is not acceptable, and
 * an empty string when it is. Many rules change with the result of a DmpUtilities period check
 * (IsPreQ32015, IsDocumentationPreQ22021, IsDocumentationPreQ42026), with IsFirstDocumentation, or
 * with participation in the chronic heart failure module. The three medication checks share
 * ValidateMedicationStatus. The validator keeps no state beside the documentation reference, so
 * checks can run in any order and always see the documentation's current values.
 */
using System;
using System.Collections.Generic;

using Dorrezo.Evlerio.Services.Dmp.Contract;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation
{
    /// <summary>
    /// Klasse für die Gültigkeitsprüfung von Daten einer KHK DMP-Dokumentation.
    /// Zur Prüfung der Datenfelder stehen die eigentlichen Methoden (ValidateXXX) und die Methode ValidateField zur Verfügung.
    /// Beide geben die Fehlermeldungen ensprechend zurück. Über ValidateField kann jedes Feld über seinen Namen
    /// auf Validität geprüft werden.
    /// </summary>
    public class DmpValidatorKhk : IDmpValidator
    {
        //Zu prüfende Dokumentation
        private DmpDocumentationKhk _DmpDocumentation;

        /// <summary>
        /// Konstruktor mit Übergabe der zu prüfenden Dokumentation.
        /// </summary>
        /// <param name="dmpDocumentation">Zu prüfende Dokumentation.</param>
        public DmpValidatorKhk(DmpDocumentationKhk dmpDocumentation)
        {
            // The reference is kept, not copied, so later edits to the documentation are seen by
            // every following check. Nothing checks for null: every named check dereferences
            // _DmpDocumentation at once.
            _DmpDocumentation = dmpDocumentation;
        }

        /// <summary>
        /// Prüfung des Datenfeldes "Angina pectoris".
        /// </summary>
        /// <returns>Ergebnis der Prüfung.</returns>
        private string ValidateAnginaPectoris()
        {
            // Only an unset value is rejected; true and false are both accepted.
            if (!_DmpDocumentation.AnginaPectoris.HasValue)
            {
                return SR.ValMsg_NotSet;
            }
            return string.Empty;
        }

        /// <summary>
        /// Prüfung des Datenfeldes "Akutes Koronarsyndrom".
        /// </summary>
        /// <returns></returns>
        private string ValidateAcuteCoronarySyndrome()
        {
            // The field only has to be set; its value is not checked.
            string returnValue = "";

            if (!_DmpDocumentation.AcuteCoronarySyndrome.HasValue)
            {
                returnValue = SR.ValMsg_NotSet;
            }
            return returnValue;
        }

        /// <summary>
        /// Prüfung des Datenfeldes "Koronarintervention".
        /// Regelung vor Q3 2015
        /// </summary>
        /// <returns></returns>
        private string ValidateCoronaryInterventionPreQ32015()
        {
            // CoronaryIntervention is dereferenced without a null check. Its three flags are
            // nullable, and GetValueOrDefault(false) treats unset as not ticked.
            var callback = _DmpDocumentation.CoronaryIntervention;
            // "None" rules out the other two boxes. For example, None and CoronaryAngiography both
            // ticked gives the PreQ32015 "not valid" message. None alone passes.
            if (callback.None.GetValueOrDefault(false))
            {
                if (callback.CoronaryAngiography.GetValueOrDefault(false) || callback.CoronaryTherapeuticIntervention.GetValueOrDefault(false))
                {
                    return SR.ValMsg_CoronaryInterventionNotValidPreQ32015;
                }
            }
            else if (!callback.CoronaryAngiography.GetValueOrDefault(false) && !callback.CoronaryTherapeuticIntervention.GetValueOrDefault(false) && !callback.None.GetValueOrDefault(false))
            {
                // Reached only when None is not ticked. If neither of the other boxes is ticked
                // either, nothing is selected and NotSet is returned.
                return SR.ValMsg_NotSet;
            }
            return string.Empty;
        }

        /// <summary>
        /// Prüfung des Medikamentenstatus "ACE-Hemmer/ARB"
        /// </summary>
        /// <returns></returns>
        private string ValidateAceInhibitor()
        {
            // ValidateMedicationStatus may give NotSet, the prescribed-plus-contraindication
            // message, or empty. Only NotSet is changed below; the other results are returned as
            // they are.
            string returnMessage = ValidateMedicationStatus(_DmpDocumentation.AceInhibitor);
            // Outside the period tested by IsPreQ32015, a ticked AdditionalValue stands in for a
            // missing status. For example, Prescribed null, ContraIndication false and
            // AdditionalValue true gives NotSet from the shared check and then empty here. Inside
            // that period, NotSet stays regardless of AdditionalValue.
            if (!DmpUtilities.IsPreQ32015())
            {
                // Wenn kein Wert ausgewählt wurde, dann muss ein entsprechender Wert in der Zusatzangabe vorhanden sein
                if (returnMessage == SR.ValMsg_NotSet && !_DmpDocumentation.AceInhibitor.AdditionalValue.GetValueOrDefault(false))
                {
                    return returnMessage;
                }

                // Wenn kein Wert ausgewählt, aber die Zusatzangabe gesetzt wurde, ist die Angabe gültig
                if (returnMessage == SR.ValMsg_NotSet && _DmpDocumentation.AceInhibitor.AdditionalValue.GetValueOrDefault(false))
                {
                    return string.Empty;
                }
            }
            return returnMessage;
        }

        /// <summary>
        /// Prüfung des Medikamentenstatus "Beta-Blocker"
        /// </summary>
        /// <returns></returns>
        private string ValidateBetaBlocker()
        {
            // Unlike the ACE inhibitor and platelet checks, no additional value is taken into
            // account here.
            return ValidateMedicationStatus(_DmpDocumentation.BetaBlocker);
        }

        /// <summary>
        /// Prüfung des Datenfeldes "Wiederholte klinische Notfallbehandlung"
        /// </summary>
        /// <returns></returns>
        private string ValidateClinicalEmergencyTreatmentCount()
        {
            string returnValue = "";
            // IsFirstDocumentation is a nullable bool, and null == false is false. The count is
            // therefore checked only for documentations marked explicitly as follow-ups; for first
            // or unmarked documentations the method always returns empty.
            if (_DmpDocumentation.IsFirstDocumentation == false)
            {
                if (!_DmpDocumentation.ClinicalEmergencyTreatmentCount.HasValue)
                {
                    returnValue = SR.ValMsg_NotSet;
                }
                else if (_DmpDocumentation.ClinicalEmergencyTreatmentCount.Value < 0 || _DmpDocumentation.ClinicalEmergencyTreatmentCount.Value > 99)
                {
                    returnValue = SR.ValMsg_ClinicalEmergencyTreatmentNotValid;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Prüfung des Medikamenentstatus "HMG-CoA-Reduktase-Hemmer"
        /// </summary>
        /// <returns></returns>
        private string ValidateHmgCoaReductaseInhibitor()
        {
            return ValidateMedicationStatus(_DmpDocumentation.HmgCoaReductaseInhibitor);
        }

        /// <summary>
        /// Prüfung des Medikamentenstatus "Thrombozytenaggregationshemmer"
        /// </summary>
        /// <returns></returns>
        private string ValidatePlateletAggregationInhibitor()
        {
            // Follows the same rule as ValidateAceInhibitor. Outside the IsPreQ32015 period, a
            // ticked AdditionalValue turns NotSet into a valid entry; the contraindication
            // conflict message is never cleared.
            string returnMessage = ValidateMedicationStatus(_DmpDocumentation.PlateletAggregationInhibitor);
            if (!DmpUtilities.IsPreQ32015())
            {
                // Wenn kein Wert ausgewählt wurde, dann muss ein entsprechender Wert in der Zusatzangabe vorhanden sein
                if (returnMessage == SR.ValMsg_NotSet && !_DmpDocumentation.PlateletAggregationInhibitor.AdditionalValue.GetValueOrDefault(false))
                {
                    return returnMessage;
                }

                // Wenn kein Wert ausgewählt, aber die Zusatzangabe gesetzt wurde, ist die Angabe gültig
                if (returnMessage == SR.ValMsg_NotSet && _DmpDocumentation.PlateletAggregationInhibitor.AdditionalValue.GetValueOrDefault(false))
                {
                    return string.Empty;
                }
            }
            return returnMessage;
        }

        /// <summary>
        /// Prüfung des Datenfeldes "Schulung empfohlen"
        /// </summary>
        /// <returns></returns>
        private string ValidateTrainingAdvised()
        {
            // The field's form depends on the documentation's period. Under
            // IsDocumentationPreQ22021 it is the three-checkbox TrainingAdvisedOld object;
            // otherwise it is the single nullable TrainingAdvised.
            if (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ22021(_DmpDocumentation))
            {
                // Im Gültigkeitszeitraum bis Q2 2021 muss mindestens eine der CheckBoxen aktiviert sein.
                DmpTrainingAdvised docTrainingAdvised = _DmpDocumentation.TrainingAdvisedOld;
                // At least one of DiabeticTraining, HypertensionTraining or None has to be ticked;
                // unset counts as not ticked. Ticking None together with a training is not
                // rejected here.
                if (!docTrainingAdvised.DiabeticTraining.GetValueOrDefault(false) && !docTrainingAdvised.HypertensionTraining.GetValueOrDefault(false) && !docTrainingAdvised.None.GetValueOrDefault(false))
                {
                    return SR.ValMsg_NotSet;
                }
            }
            else
            {
                if (!_DmpDocumentation.TrainingAdvised.HasValue)
                {
                    return SR.ValMsg_NotSet;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Prüfung des Datenfeldes "Hypertonie-Schulung wahrgenommen"
        /// </summary>
        /// <returns></returns>
        private string ValidateHypertensionTraining()
        {
            // Wird nur im Gültigkeitszeitraum bis Q2 2021 und bei Folgedokumentationen geprüft.
            if (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ22021(_DmpDocumentation))
            {
                // Only a follow-up documentation in the earlier period needs the value. A first
                // documentation, an unset IsFirstDocumentation, or any documentation outside the
                // IsDocumentationPreQ22021 period always passes.
                if (_DmpDocumentation.IsFirstDocumentation.HasValue == true)
                {
                    if (_DmpDocumentation.IsFirstDocumentation.Value == false)
                    {
                        if (!_DmpDocumentation.HypertensionTraining.HasValue)
                        {
                            return SR.ValMsg_NotSet;
                        }
                        return string.Empty;
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Prüfung des Datenfeldes "Diabetes-Schulung wahrgenommen"
        /// </summary>
        /// <returns></returns>
        private string ValidateDiabeticTraining()
        {
            // Unlike the hypertension check, no period check applies here. The value is required
            // for every documentation marked explicitly as a follow-up.
            if (_DmpDocumentation.IsFirstDocumentation.HasValue == true)
            {
                if (_DmpDocumentation.IsFirstDocumentation.Value == false)
                {
                    if (!_DmpDocumentation.DiabeticTraining.HasValue)
                    {
                        return SR.ValMsg_NotSet;
                    }
                    return string.Empty;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Prüfung des Datenfeldes "Sonstige Medikation".
        /// </summary>
        /// <returns></returns>
        private string ValidateOtherMedication()
        {
            string returnValue = "";

            if (!_DmpDocumentation.OtherMedication.HasValue)
            {
                returnValue = SR.ValMsg_NotSet;
            }
            return returnValue;
        }

        /// <summary>
        /// Prüft, ob die Angabe zur Überweisung gesetzt ist.
        /// </summary>
        /// <returns></returns>
        private string ValidateKhkReferalInitiated()
        {
            string returnValue = "";

            if (!_DmpDocumentation.KhkReferalInitiated.HasValue)
            {
                returnValue = SR.ValMsg_NotSet;
            }
            return returnValue;
        }

        /// <summary>
        /// Prüfung eines Medikamentenstatus.
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private string ValidateMedicationStatus(DmpMedicationStatus val)
        {
            // A missing status object counts as unset.
            if (val == null)
            {
                return SR.ValMsg_NotSet;
            }
            // Prescribed false counts as an answer. Prescribed unset is accepted only when
            // ContraIndication is ticked, so Prescribed null with ContraIndication true passes.
            if (val.Prescribed.HasValue == false && val.ContraIndication.GetValueOrDefault(false) == false)
            {
                return SR.ValMsg_NotSet;
            }
            // Prescribed true together with ContraIndication true is a contradiction and gets its
            // own message.
            if (val.Prescribed.GetValueOrDefault(false) && val.ContraIndication.GetValueOrDefault(false))
            {
                return SR.ValMsg_MedicationPrescribedAndContraIndication;
            }
            return string.Empty;
        }

        /// <summary>
        /// Prüfung des CaseNumber-Feldes
        /// </summary>
        /// <returns></returns>
        private string ValidateCasenumber()
        {
            string returnMessage = string.Empty;

            // DmpPatientParticipation is dereferenced without a null check. A null or empty
            // DmpFallNummer gives NotSet; whitespace alone passes.
            if (string.IsNullOrEmpty(_DmpDocumentation.DmpPatientParticipation.DmpFallNummer))
            {
                returnMessage = SR.ValMsg_NotSet;
            }

            return returnMessage;
        }

        /// <summary>
        /// Prüfung des Datenfeldes "Serum-Elektrolyte"
        /// </summary>
        /// <returns></returns>
        private string ValidateSerumElectrolyte()
        {
            string returnMessage = string.Empty;

            // The value is required only when ModuleParticipation.ChronicHeartFailure is
            // explicitly true. False or unset skips the check. The same gate is used in
            // ValidateWeightMonitoring.
            if (_DmpDocumentation.DocumentationGeneral.ModuleParticipation.ChronicHeartFailure.HasValue)
            {
                if (_DmpDocumentation.DocumentationGeneral.ModuleParticipation.ChronicHeartFailure.Value)
                {
                    if (!_DmpDocumentation.SerumElectrolyte.HasValue)
                    {
                        returnMessage = SR.ValMsg_NotSet;
                    }
                }
            }

            return returnMessage;
        }

        /// <summary>
        /// Prüfung des Datenfeldes "Gewichtskontrolle"
        /// </summary>
        /// <returns></returns>
        private string ValidateWeightMonitoring()
        {
            string returnMessage = string.Empty;

            if (_DmpDocumentation.DocumentationGeneral.ModuleParticipation.ChronicHeartFailure.HasValue)
            {
                if (_DmpDocumentation.DocumentationGeneral.ModuleParticipation.ChronicHeartFailure.Value)
                {
                    // This gives NotSet only when Advised is unset and NotNecessary is not true.
                    // For example, Advised null with NotNecessary false gives NotSet, Advised null
                    // with NotNecessary true passes, and any set Advised passes.
                    if ((_DmpDocumentation.WeightMonitoring.Advised.HasValue == false) &&
                        ((_DmpDocumentation.WeightMonitoring.NotNecessary.HasValue == false) || (_DmpDocumentation.WeightMonitoring.NotNecessary.HasValue == true && _DmpDocumentation.WeightMonitoring.NotNecessary.Value == false)))
                    {
                        returnMessage = SR.ValMsg_NotSet;
                    }
                }
            }
            return returnMessage;
        }

        /// <summary>
        /// Prüfung des Datenfeldes "Angina pectoris"
        /// </summary>
        /// <returns></returns>
        private string ValidateAnginaPectorisQ315()
        {
            // This is the newer form of the angina pectoris field. Which of the two angina checks
            // runs depends only on the name the caller passes to ValidateField.
            if (!_DmpDocumentation.AnginaPectorisQ315.HasValue)
            {
                return SR.ValMsg_NotSet;
            }
            return string.Empty;
        }

        /// <summary>
        /// Prüfung des Datenfeldes "LDL-Cholesterin".
        /// </summary>
        /// <returns></returns>
        private string ValidateLDLCholesterin()
        {
            string returnValue = "";
            // These range texts are literal strings rather than SR entries, and they are also
            // appended to the NotSet message below.
            string valMsg1 = "Der Wert muss innerhalb des Wertebereiches von 0 bis 999 liegen.";
            string valMsg2 = "Der Wert muss innerhalb des Wertebereiches von 0,0 bis 25,9 liegen.";

            // The value counts as missing only when all three inputs are null. LdlNotSpecified is
            // used only in this test, so setting it alone passes.
            if (_DmpDocumentation.LdlNotSpecified == null && _DmpDocumentation.LdlMg == null && _DmpDocumentation.LdlMol == null)
            {
                returnValue = SR.ValMsg_NotSet + Environment.NewLine + "mg - " + valMsg1 + Environment.NewLine + "mol - " + valMsg2;
            }
            else if (_DmpDocumentation.LdlMg != null)
            {
                if (_DmpDocumentation.LdlMg < 0 || _DmpDocumentation.LdlMg > 999)
                {
                    returnValue = valMsg1;
                }
            }
            else if (_DmpDocumentation.LdlMol != null)
            {
                // At most one decimal place is allowed. For example, 3.45 rounds to a different
                // value with decimal.Round(…, 1) and is rejected, while 3.4 passes this step and
                // then goes on to the range check.
                if (_DmpDocumentation.LdlMol != decimal.Round(_DmpDocumentation.LdlMol.Value, 1))
                {
                    returnValue = valMsg2;
                }
                else if (_DmpDocumentation.LdlMol < new decimal(0.0) || _DmpDocumentation.LdlMol > new decimal(25.9))
                {
                    returnValue = valMsg2;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Prüfung des Datenfeldes "Relevante Ereignisse bzw. durchgeführte Maßnahmen".
        /// </summary>
        /// <returns></returns>
        private string ValidateRelevantOccurences()
        {
            string returnValue = "";

            // A null RelevantOccurences object and an object with none of the four boxes ticked
            // both give NotSet. None combined with another event is not rejected here.
            if (_DmpDocumentation.RelevantOccurences == null)
            {
                returnValue = SR.ValMsg_NotSet;
            }
            else if (!_DmpDocumentation.RelevantOccurences.None.GetValueOrDefault(false) &&
                !_DmpDocumentation.RelevantOccurences.HeartAttack.GetValueOrDefault(false) &&
                !_DmpDocumentation.RelevantOccurences.Angina.GetValueOrDefault(false) &&
                !_DmpDocumentation.RelevantOccurences.Stroke.GetValueOrDefault(false))
            {
                returnValue = SR.ValMsg_NotSet;
            }
            return returnValue;
        }

        /// <summary>
        /// Prüfung des Datenfeldes "Koronarintervention".
        /// </summary>
        /// <returns></returns>
        private string ValidateCotherapeuticIntervention()
        {
            // This is the newer coronary intervention rule. It uses PCI and Bypass instead of the
            // single therapeutic-intervention flag, and None must not be combined with any of the
            // three. CoronaryIntervention is dereferenced without a null check.
            var callback = _DmpDocumentation.CoronaryIntervention;
            if (callback.None.GetValueOrDefault(false))
            {
                if (callback.CoronaryAngiography.GetValueOrDefault(false) || callback.PCI.GetValueOrDefault(false) || callback.Bypass.GetValueOrDefault(false))
                {
                    return SR.ValMsg_CoronaryInterventionNotValid;
                }
            }
            else if (!callback.CoronaryAngiography.GetValueOrDefault(false) &&
                !callback.PCI.GetValueOrDefault(false) && !callback.Bypass.GetValueOrDefault(false) && !callback.None.GetValueOrDefault(false))
            {
                return SR.ValMsg_NotSet;
            }
            return string.Empty;
        }

        /// <summary>
        /// Prüfung des Datenfeldes "Einweisung auf Grund von ...".
        /// </summary>
        /// <returns></returns>
        private string ValidateConfinement()
        {
            string returnValue = "";

            if (!_DmpDocumentation.Confinement.HasValue)
            {
                returnValue = SR.ValMsg_NotSet;
            }
            return returnValue;
        }

        /// <summary>
        /// Prüfung des Datenfeldes "Herzinfarkt".
        /// </summary>
        /// <returns></returns>
        private string ValidateHeartAttackWithinLast12Months()
        {
            string returnValue = "";

            // The null test comes first, and || stops there, so HeartAttackWithinLast12Months is
            // read only on an existing RelevantOccurences.
            if (_DmpDocumentation.RelevantOccurences == null || !_DmpDocumentation.RelevantOccurences.HeartAttackWithinLast12Months.HasValue)
            {
                returnValue = SR.ValMsg_NotSet;
            }
            return returnValue;
        }

        /// <summary>
        /// Prüfung des Datenfeldes "Regelmäßiges sportliches Training".
        /// </summary>
        /// <returns></returns>
        private string ValidateRegularSportsTrainingStatus()
        {
            string returnValue = "";

            // RegularSportsTraining.KeineAngabe is treated as the unset value of this enum field.
            if (_DmpDocumentation.RegularSportsTrainingStatus == RegularSportsTraining.KeineAngabe)
            {
                returnValue = SR.ValMsg_NotSet;
            }
            return returnValue;
        }

        /// <summary>
        /// Prüfung des Datenfeldes "Training hat bereits statt gefunden".
        /// </summary>
        /// <returns></returns>
        private string ValidateTrainingPerceivedBeforeDMP()
        {
            string returnMsg = "";
            // A first documentation must have the value, and a follow-up must not have it. When
            // IsFirstDocumentation itself is unset, the method returns empty whatever the field
            // holds.
            if (_DmpDocumentation.IsFirstDocumentation.HasValue)
            {
                if (_DmpDocumentation.IsFirstDocumentation.Value == true)
                {
                    if (!_DmpDocumentation.TrainingPerceivedBeforeDMP.HasValue)
                    {
                        returnMsg = SR.ValMsg_NotSet;
                    }
                }
                else if (_DmpDocumentation.TrainingPerceivedBeforeDMP.HasValue)
                {
                    returnMsg = SR.ValMsg_NotAllowedInFollowUp;
                }
            }
            return returnMsg;

        }

        /// <summary>
        /// Prüfung des Datenfeldes "statinBegrunedungLowDose"
        /// </summary>
        /// <returns></returns>
        private string ValidateStatinBegruendung()
        {
            // A reason is required for Moderat, and for Niedrig only under
            // IsDocumentationPreQ42026. Because this branch is tested first, Moderat with
            // StatinKontraindikation true still requires a reason.
            StatinDosis dosis = _DmpDocumentation.StatinDosierung;
            // Wenn low dose gewählt wurde, spezifische Prüffunktion
            if (((dosis == StatinDosis.Niedrig) && Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42026(_DmpDocumentation)) ||
                dosis == StatinDosis.Moderat)
            {
                if (_DmpDocumentation.StatinBegrunedungLowDose == StatinBegruendung.KeineAngabe)
                {
                    // Only Moderat can reach the second message, because Niedrig enters this
                    // branch only inside the earlier period.
                    if (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42026(_DmpDocumentation))
                    {
                        return SR.ValMsg_KhkStatinBegruendungMissingVal;
                    }
                    else
                    {
                        return SR.ValMsg_KhkStatinBegruendungMissingValQ42026;
                    }
                }
            }
            // Wenn andere Dosis gewählt  wurde, muss Statin Begruendung leer sein
            else if (dosis == StatinDosis.Hoch || (dosis == StatinDosis.Niedrig && (Dorrezo.Evlerio.Services.Dmp.Contract.DmpUtilities.IsDocumentationPreQ42026(_DmpDocumentation) == false)) ||
                dosis == StatinDosis.KeinStatin ||
                _DmpDocumentation.StatinKontraindikation == true)
            {
                if (_DmpDocumentation.StatinBegrunedungLowDose != StatinBegruendung.KeineAngabe)
                {
                    return SR.ValMsg_KhkStatinBegruendungValNotAllowed;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Prüfung des Datenfeldes "StatinDosierungsStrategie"
        /// </summary>
        /// <returns></returns>
        private string ValidateStatinStrategie()
        {
            StatinDosis dosis = _DmpDocumentation.StatinDosierung;
            // Wenn low oder high dose gewählt wurde, spezifische Prüffunktion
            if (dosis == StatinDosis.Hoch || dosis == StatinDosis.Niedrig || dosis == StatinDosis.Moderat)
            {
                if (_DmpDocumentation.StatinDosierungsStrategie == StatinStrategie.KeineAngabe)
                {
                    return SR.ValMsg_KhkStatinStrategieMissingVal;
                }
            }
            // Wenn andere Dosis gewählt  wurde, muss Statin Strategie leer sein
            else if (dosis == StatinDosis.KeinStatin || _DmpDocumentation.StatinKontraindikation == true)
            {
                if (_DmpDocumentation.StatinDosierungsStrategie != StatinStrategie.KeineAngabe)
                {
                    return SR.ValMsg_KhkStatinStrategieValNotAllowed;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Prüfung des Datenfeldes "Statin Dosis berechnet"
        /// </summary>
        /// <returns></returns>
        private string ValidateStatinDosis()
        {
            StatinDosis dosis = _DmpDocumentation.StatinDosierung;
            // Sollte am Anfang der Prüfung stehen, da sonst evtl. die Prüffunktionen einen "leeren" Wert nicht berücksichtigen.
            if (dosis == StatinDosis.KeineAngabe)
            {
                return SR.ValMsg_NotSet;
            }

            // Wenn Kontraindikation gewählt wurde, muss andere Dosis gewählt sein.
            if (_DmpDocumentation.StatinKontraindikation.HasValue && _DmpDocumentation.StatinKontraindikation.Value == true)
            {
                // With StatinKontraindikation true, KeinStatin is the only accepted dose; for
                // example, Hoch gives the wrong-combination message.
                if (dosis != StatinDosis.KeinStatin)
                {
                    return SR.ValMsg_KhkStatinDosisKontraindikationWrongCombination;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Methode zur Prüfung eines jeden Datenfeldes. Der Name der zu prüfenden Eigenschaft wird als Parameter übergeben.
        /// </summary>
        /// <param name="fieldName">Name der zu prüfenden Eigenschaft, z.B. "Confinement" für die Einweisung.</param>
        /// <returns></returns>
        public string ValidateField(string fieldName)
        {
            string error = "";

            // Matching is exact and case-sensitive. Several names differ from the method names,
            // such as "RelevantOccurencesKHK", "TrainingAdvisedKhk" and
            // "DiabeticTrainingPerceivedKhk". An unknown name matches no case and returns an empty
            // string, so it looks like a valid field.
            switch (fieldName)
            {
                case "Confinement":
                    error = ValidateConfinement();
                    break;
                case "CotherapeuticIntervention":
                    error = ValidateCotherapeuticIntervention();
                    break;
                case "RelevantOccurencesKHK":
                    error = ValidateRelevantOccurences();
                    break;
                case "LDLCholesterin":
                    error = ValidateLDLCholesterin();
                    break;
                case "AnginaPectorisQ315":
                    error = ValidateAnginaPectorisQ315();
                    break;
                case "TrainingAdvisedKhk":
                    error = ValidateTrainingAdvised();
                    break;
                case "AceInhibitor":
                    error = ValidateAceInhibitor();
                    break;
                case "BetaBlocker":
                    error = ValidateBetaBlocker();
                    break;
                case "DiabeticTrainingPerceivedKhk":
                    error = ValidateDiabeticTraining();
                    break;
                case "HmgCoaReductaseInhibitor":
                    error = ValidateHmgCoaReductaseInhibitor();
                    break;
                case "HypertensionTrainingPerceivedKhk":
                    error = ValidateHypertensionTraining();
                    break;
                case "PlateletAggregationInhibitor":
                    error = ValidatePlateletAggregationInhibitor();
                    break;
                case "AnginaPectoris":
                    error = ValidateAnginaPectoris();
                    break;
                case "SerumElectrolyte":
                    error = ValidateSerumElectrolyte();
                    break;
                case "OtherMedication":
                    error = ValidateOtherMedication();
                    break;
                case "AcuteCoronarySyndrome":
                    error = ValidateAcuteCoronarySyndrome();
                    break;
                // Both coronary intervention rules stay reachable. The caller picks the
                // period-appropriate one by name; no date is checked here.
                case "CoronaryInterventionPreQ32015":
                    error = ValidateCoronaryInterventionPreQ32015();
                    break;
                case "ClinicalEmergencyTreatmentCount":
                    error = ValidateClinicalEmergencyTreatmentCount();
                    break;
                case "KhkReferalInitiated":
                    error = ValidateKhkReferalInitiated();
                    break;
                case "Casenumber":
                    error = ValidateCasenumber();
                    break;
                case "WeightMonitoring":
                    error = ValidateWeightMonitoring();
                    break;
                case "StatinDosis":
                    error = ValidateStatinDosis();
                    break;
                case "StatinStrategie":
                    error = ValidateStatinStrategie();
                    break;
                case "StatinBegruendung":
                    error = ValidateStatinBegruendung();
                    break;
                case "TrainingPerceivedBeforeDMP":
                    error = ValidateTrainingPerceivedBeforeDMP();
                    break;
                case "RegularSportsTrainingStatus":
                    error = ValidateRegularSportsTrainingStatus();
                    break;
                case "HeartAttackWithinLast12Months":
                    error = ValidateHeartAttackWithinLast12Months();
                    break;
            }

            return error;
        }

    }
}
