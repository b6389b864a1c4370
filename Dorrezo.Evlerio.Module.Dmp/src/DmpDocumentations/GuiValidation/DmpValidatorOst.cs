/*
 * Checks an osteoporosis documentation field by name. It uses the documentation and the optional
 * patient birth date passed to the constructor. An unset IsFirstDocumentation counts as a
 * follow-up. Fractures and falls are each split into a first-documentation field and a follow-up
 * field: the one matching the documentation type is required and the other must stay empty. The
 * fall prophylaxis rule uses the fall count and the fall-risk answer, and that answer in turn
 * depends on an age worked out from the birth date and CompareDate. Results are an SR message, a
 * literal German message, or an empty string when the value is valid or the name is unknown.
 */
using System;
using Dorrezo.Evlerio.Services.Dmp.Contract;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation
{
    internal class DmpValidatorOst : IDmpValidator
    {
        private readonly DmpDocumentationOsteoporose _Doc;
        /// <summary>
        /// Null when no birth date is known. The fall-risk check then returns its own "age could
        /// not be determined" message instead of checking the field.
        /// </summary>
        private readonly DateTime? _PatientBirthDate;

        public DmpValidatorOst(DmpDocumentationOsteoporose documentation, DateTime? patientBirthDate)
        {
            _Doc = documentation;
            _PatientBirthDate = patientBirthDate;
        }

        /// <summary>
        /// Prüft das im Parameter angegebene Feld auf Validität und liefert (falls vorhanden) die Fehlermeldung zurück.
        /// </summary>
        /// <param name="fieldName">Feldname der zu prüfenden Eigenschaft, z.B. "Fracture" für Frakturangabe.</param>
        /// <returns>Vorhandene Fehlermeldung oder eine leere Zeichenfolge.</returns>
        public string ValidateField(string fieldName)
        {
            switch (fieldName)
            {
                case "Fracture":
                    return ValidateFracture();

                case "FractureLast12Months":
                    return ValidateDocumentationSpecificBoolean(
                        _Doc.FractureLast12Months,
                        forFirstDocumentation: true);

                case "NewFractureSinceLastDocumentation":
                    return ValidateDocumentationSpecificBoolean(
                        _Doc.NewFractureSinceLastDocumentation,
                        forFirstDocumentation: false);

                case "FractureLocations":
                    return ValidateFractureLocations();

                case "Falls":
                    return ValidateFalls();

                case "FallsLast6Months":
                    return ValidateDocumentationSpecificFalls(
                        _Doc.FallsLast6Months,
                        forFirstDocumentation: true);

                case "FallsSinceLastDocumentation":
                    return ValidateDocumentationSpecificFalls(
                        _Doc.FallsSinceLastDocumentation,
                        forFirstDocumentation: false);

                case "IncreasedFallRiskAge70":
                    return ValidateIncreasedFallRisk();

                case "FallProphylaxisRecommended":
                    return ValidateFallProphylaxis();

                case "RegularPhysicalTraining":
                    return _Doc.RegularPhysicalTraining != RegularSportsTraining.KeineAngabe
                        ? string.Empty
                        : SR.ValMsg_NotSet;

                case "CurrentOstMedication":
                    return _Doc.CurrentOstMedication.HasValue
                        ? string.Empty
                        : SR.ValMsg_NotSet;

                case "OstMedicationDuration":
                    return _Doc.OstMedicationDuration.HasValue
                        ? string.Empty
                        : SR.ValMsg_NotSet;

                // Uses the shared first/follow-up helper, so a follow-up documentation with a
                // value gets the generic "not allowed" message.
                case "TrainingPerceivedBeforeDMP":
                    // Only allowed for first documentations.
                    return ValidateDocumentationSpecificBoolean(
                        _Doc.TrainingPerceivedBeforeDMP,
                        forFirstDocumentation: true);

                case "TrainingAdvised":
                    return _Doc.TrainingAdvised.HasValue
                        ? string.Empty
                        : SR.ValMsg_NotSet;

                case "TrainingPerceived":
                    // The rule is the reverse of TrainingPerceivedBeforeDMP: a first documentation
                    // must not have the value, and a follow-up must have it.
                    if (IsFirstDocumentation)
                    {
                        return _Doc.TrainingPerceived.HasValue
                            ? "Bei einer Erstdokumentation ist keine Angabe zulässig."
                            : string.Empty;
                    }

                    return _Doc.TrainingPerceived.HasValue
                        ? string.Empty
                        : SR.ValMsg_NotSet;

                // An unknown or misspelled field name is reported as valid.
                default:
                    return string.Empty;
            }
        }

        private bool IsFirstDocumentation
        {
            // Unset counts as false, so undocumented entries follow the follow-up rules.
            get { return _Doc.IsFirstDocumentation.GetValueOrDefault(); }
        }

        /// <summary>
        /// When the field belongs to the current documentation type it must be set. Otherwise any
        /// value is rejected. For example, on a first documentation,
        /// NewFractureSinceLastDocumentation (forFirstDocumentation false) set to false still gets
        /// the "not allowed" message.
        /// </summary>
        private string ValidateDocumentationSpecificBoolean(bool? value, bool forFirstDocumentation)
        {
            if (forFirstDocumentation == IsFirstDocumentation)
            {
                return value.HasValue
                    ? string.Empty
                    : SR.ValMsg_NotSet;
            }
            else
            {
                return value.HasValue
                    ? "Für diese Dokumentationsart ist keine Angabe zulässig."
                    : string.Empty;
            }
        }

        private string ValidateDocumentationSpecificFalls(int? value, bool forFirstDocumentation)
        {
            // Same rule as the boolean helper: a value in a field meant for the other
            // documentation type is rejected before any range check.
            if (forFirstDocumentation != IsFirstDocumentation)
            {
                return value.HasValue
                    ? "Für diese Dokumentationsart ist keine Angabe zulässig."
                    : string.Empty;
            }

            if (!value.HasValue)
            {
                return SR.ValMsg_NotSet;
            }

            // The accepted range is 0 to 99 inclusive; for example, -1 and 100 both get the range
            // message.
            return value.Value >= 0 && value.Value <= 99
                ? string.Empty
                : "Die Anzahl der Stürze muss zwischen 0 und 99 liegen.";
        }

        private string ValidateFracture()
        {
            // First the field for the current documentation type is checked, and only its first
            // error is reported.
            string documentationSpecificError = IsFirstDocumentation
                ? ValidateDocumentationSpecificBoolean(_Doc.FractureLast12Months, true)
                : ValidateDocumentationSpecificBoolean(_Doc.NewFractureSinceLastDocumentation, false);

            if (!string.IsNullOrEmpty(documentationSpecificError))
            {
                return documentationSpecificError;
            }

            // Then the field for the other documentation type must be empty. This repeats what a
            // direct check of that field by name would report, but with a fracture-specific text.
            bool isToManyValuesSet = IsFirstDocumentation
                ? _Doc.NewFractureSinceLastDocumentation.HasValue
                : _Doc.FractureLast12Months.HasValue;

            return isToManyValuesSet
                ? "Für diese Dokumentationsart ist keine weitere Frakturangabe zulässig."
                : string.Empty;
        }

        private string ValidateFalls()
        {
            string documentationSpecificError = IsFirstDocumentation
                ? ValidateDocumentationSpecificFalls(_Doc.FallsLast6Months, true)
                : ValidateDocumentationSpecificFalls(_Doc.FallsSinceLastDocumentation, false);

            if (!string.IsNullOrEmpty(documentationSpecificError))
            {
                return documentationSpecificError;
            }

            // This mirrors ValidateFracture for the pair of fall fields, with a fall-specific
            // text.
            bool isToManyValuesSet = IsFirstDocumentation
                ? _Doc.FallsSinceLastDocumentation.HasValue
                : _Doc.FallsLast6Months.HasValue;

            return isToManyValuesSet
                ? "Für diese Dokumentationsart ist keine weitere Sturzangabe zulässig."
                : string.Empty;
        }

        private string ValidateFractureLocations()
        {
            // Unset counts as no fracture, and a null FractureLocations counts as no selection.
            bool fractureValue = IsFirstDocumentation
                ? _Doc.FractureLast12Months.GetValueOrDefault(false) : _Doc.NewFractureSinceLastDocumentation.GetValueOrDefault(false);
            bool fractureLocationValue = _Doc.FractureLocations != null && _Doc.FractureLocations.HasAnySelection;

            if (fractureValue && !fractureLocationValue)
            {
                return SR.ValMsg_NotSet;
            }

            // Locations without a reported fracture are rejected, even when the fracture answer is
            // simply unset.
            if (!fractureValue && fractureLocationValue)
            {
                return "Eine Frakturlokalisation ist nur bei Angabe einer Fraktur zulässig.";
            }

            return string.Empty;
        }

        private string ValidateIncreasedFallRisk()
        {
            int? age = GetPatientAge();
            if (!age.HasValue)
            {
                return "Das Patientenalter konnte nicht bestimmt werden.";
            }

            // The limit includes 70 itself: a patient aged exactly 70 must answer, and a patient
            // aged 69 must leave the field empty.
            if (age.Value >= 70)
            {
                return _Doc.IncreasedFallRiskAge70.HasValue
                    ? string.Empty
                    : SR.ValMsg_NotSet;
            }
            else
            {
                return _Doc.IncreasedFallRiskAge70.HasValue
                    ? "Die Angabe zum erhöhten Sturzrisiko ist erst ab 70 Jahren zulässig."
                    : string.Empty;
            }
        }

        private string ValidateFallProphylaxis()
        {
            // The fall count comes from the field for the current documentation type, and an unset
            // count is treated as 0. Prophylaxis is needed when there was at least one fall or the
            // fall risk was answered true. For example, 0 falls with fall risk false and a
            // recommendation set gives the "not allowed" message.
            int fallsInLastHalfYear = IsFirstDocumentation
                ? _Doc.FallsLast6Months.GetValueOrDefault(0) : _Doc.FallsSinceLastDocumentation.GetValueOrDefault(0);
            bool isFallProphylaxisNecessary = fallsInLastHalfYear > 0 || _Doc.IncreasedFallRiskAge70.GetValueOrDefault(false);

            if (isFallProphylaxisNecessary)
            {
                return _Doc.FallProphylaxisRecommended.HasValue
                    ? string.Empty
                    : SR.ValMsg_NotSet;
            }
            else
            {
                return _Doc.FallProphylaxisRecommended.HasValue
                    ? "Eine Empfehlung zur Sturzprophylaxe ist ohne Sturz oder erhöhtes Sturzrisiko nicht zulässig."
                    : string.Empty;
            }
        }

        /// <summary>
        /// Full years are counted at CompareDate. Both dates are cut to their day first, so times
        /// of day have no effect.
        /// </summary>
        private int? GetPatientAge()
        {
            if (!_PatientBirthDate.HasValue)
            {
                return null;
            }

            DateTime compareDate = _Doc.CompareDate.Date;
            DateTime birthDate = _PatientBirthDate.Value.Date;

            int age = compareDate.Year - birthDate.Year;
            // One year is taken off when the birthday has not yet come by the compare date. For
            // example, born on 15 June with a compare date of 14 June seventy years later: age
            // starts at 70, AddYears(-70) lands on 14 June of the birth year, the birth date is
            // later, so the result is 69. Someone born on 29 February turns a year older on 1
            // March in non-leap years.
            if (birthDate > compareDate.AddYears(-age))
            {
                age--;
            }

            return age;
        }
    }
}
