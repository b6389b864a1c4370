/*
 * Checks an imported Patient against structural rules before it is accepted. ValidatePatient runs
 * the checks in a fixed order and stops at the first failure. As a result, at most one ImportError
 * is added to the response per call, always Import_StructureFailure with code 1. Every later check
 * runs after CheckMandatoryFields, so it can rely on name, first name and birth date being
 * non-empty. When CheckKVK is true, it can also rely on ZIP code, IK and VKNR being non-empty.
 * CheckKVK also switches on the length limits, while membership ID, status and diagnoses are
 * checked whenever they are present.
 */
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Services.Import.Contract;
using System;
using System.Text.RegularExpressions;

namespace Dorrezo.Evlerio.Module.Import
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    public static class PatientImportValidator
    {
        public static bool ValidatePatient (Patient patient, ImportResponse response, bool CheckKVK)
        {
            if (!PatientImportValidator.CheckMandatoryFields(patient, response, CheckKVK))
            {
                return false;
            }

            // The length limits apply only with CheckKVK. That is why CheckValueLength can read
            // ZipCode, VKNR and IK without null checks.
            if (CheckKVK && !PatientImportValidator.CheckValueLength(patient, response, CheckKVK))
            {
                return false;
            }

            if (!PatientImportValidator.CheckBirthDate(patient, response))
            {
                return false;
            }

            if (!PatientImportValidator.CheckMemberShipId(patient, response))
            {
                return false;
            }

            if (!PatientImportValidator.CheckStatusAndErgaenzung(patient, response))
            {
                return false;
            }

            if (patient.PermanentDiagnoses.Count > 0 && !PatientImportValidator.CheckPermanentDiagnoses(patient, response))
            {
                return false;
            }

            return true;
        }

        private static bool CheckMandatoryFields (Patient patient, ImportResponse response, bool CheckKVK)
        {
            // A patient whose card has been read (LastRead set) must also carry a membership ID, a
            // validity end, an insured status and a status supplement. Without a read date, these
            // four may be empty.
            if (string.IsNullOrEmpty(patient.Name) || string.IsNullOrEmpty(patient.FirstName) || string.IsNullOrEmpty(patient.BirthDate) || (CheckKVK && string.IsNullOrEmpty(patient.ZipCode)) || CheckKVK && patient.KVK.InsurantType.Equals(InsurantTypes.KeineAngabe) || patient.Gender.Equals(GenderDef.Keine) || (CheckKVK && string.IsNullOrEmpty(patient.KVK.IK)) || (CheckKVK && string.IsNullOrEmpty(patient.KVK.VKNR)) || (patient.KVK.LastRead.HasValue && (string.IsNullOrEmpty(patient.KVK.MembershipID) || !patient.KVK.ValidUntil.HasValue || string.IsNullOrEmpty(patient.KVK.Versichertenstatus) || string.IsNullOrEmpty(patient.KVK.Statusergaenzung))))
            {
                response.Errors.Add(new ImportError(SR.Import_StructureFailure, 1));
                return false;
            }
            return true;
        }

        private static bool CheckValueLength (Patient patient, ImportResponse response, bool CheckKVK)
        {
            // Name and first name may have at most 28 characters. After that, name affix and title
            // may have at most 15, street 28, city 23, WLC 3 and ZIP code 7. VKNR must be exactly
            // 5 characters and IK exactly 7, so a VKNR of "1234" fails.
            if (patient.Name.Length > 28 || patient.FirstName.Length > 28)
            {
                response.Errors.Add(new ImportError(SR.Import_StructureFailure, 1));
                return false;
            }
            else
            {
                if (!string.IsNullOrEmpty(patient.NameAffix) && patient.NameAffix.Length > 15 || !string.IsNullOrEmpty(patient.Title) && patient.Title.Length > 15 || !string.IsNullOrEmpty(patient.Street) && patient.Street.Length > 28 || !string.IsNullOrEmpty(patient.City) && patient.City.Length > 23 || !string.IsNullOrEmpty(patient.KVK.WLC) && patient.KVK.WLC.Length > 3 || patient.ZipCode.Length > 7 || (CheckKVK && patient.KVK.VKNR.Length != 5) || (CheckKVK && patient.KVK.IK.Length != 7))
                {
                    response.Errors.Add(new ImportError(SR.Import_StructureFailure, 1));
                    return false;
                }
            }
            return true;
        }

        private static bool CheckBirthDate (Patient patient, ImportResponse response)
        {
            // Accepts an eight-digit DDMMYYYY date with a year from 1900 to 2099. It also accepts
            // the partial forms 00MMYYYY, 0000YYYY and 00000000, which leave the day, month or
            // year unknown. The whole string must equal the match, so extra characters fail.
            Regex oRegex = new Regex("^(0[1-9]|1[0-9]|2[0-9]|3[0-1])(0[1-9]|1[0-2])(19|20)\\d{2}$|^(0{2})(0[1-9]|1[0-2])(19|20)\\d{2}$|^0{2}0{2}(19|20)\\d{2}$|^0{2}0{2}0{4}$");
            if (!oRegex.Match(patient.BirthDate).Value.Equals(patient.BirthDate))
            {
                response.Errors.Add(new ImportError(SR.Import_StructureFailure, 1));
                return false;
            }

            try
            {
                // Only dates with a known day, meaning not starting with "00", are built and
                // compared against today, and a future date fails. A day the regex allows but the
                // month lacks, such as "31022000", makes the DateTime constructor throw. The catch
                // turns that into the same error.
                if (patient.BirthDate.Length != 8 || !patient.BirthDate.Equals("00000000") && !patient.BirthDate.StartsWith("0000") && !patient.BirthDate.StartsWith("00") && new DateTime(Convert.ToInt32(patient.BirthDate.Substring(4)), Convert.ToInt32(patient.BirthDate.Substring(2, 2)), Convert.ToInt32(patient.BirthDate.Substring(0, 2))).Date > DateTime.Today)
                {
                    response.Errors.Add(new ImportError(SR.Import_StructureFailure, 1));
                    return false;
                }
            }
            catch
            {
                response.Errors.Add(new ImportError(SR.Import_StructureFailure, 1));
                return false;
            }
            return true;
        }

        private static bool CheckMemberShipId (Patient patient, ImportResponse response)
        {
            // Comparing the match to the whole ID requires either one character from [A-Z a-z]
            // followed by nine digits, such as "A123456789", or six to twelve digits. For example,
            // "12345" fails.
            string mShip = "^[A-Z a-z]\\d{9}|\\d{6,12}$";
            Regex oRegex = new Regex(mShip);
            if (!string.IsNullOrEmpty(patient.KVK.MembershipID) && !oRegex.Match(patient.KVK.MembershipID).Value.Equals(patient.KVK.MembershipID))
            {
                response.Errors.Add(new ImportError(SR.Import_StructureFailure, 1));
                return false;
            }

            return true;
        }

        private static bool CheckStatusAndErgaenzung (Patient patient, ImportResponse response)
        {
            // The first character of the insured status must be the numeric value of InsurantType.
            // If that value is 1, a status of "1000" passes and "3000" fails.
            if (!string.IsNullOrEmpty(patient.KVK.Versichertenstatus) && !patient.KVK.Versichertenstatus.Substring(0, 1).Equals(Convert.ToInt32(patient.KVK.InsurantType).ToString()))
            {
                response.Errors.Add(new ImportError(SR.Import_StructureFailure, 1));
                return false;
            }

            // For data not read from a card, supplements 6, 7 and 8 require everything after the
            // status's first character to be "000". A one-character status leaves an empty
            // remainder and fails.
            if (!patient.KVK.LastRead.HasValue && !string.IsNullOrEmpty(patient.KVK.Statusergaenzung) && !string.IsNullOrEmpty(patient.KVK.Versichertenstatus) && ((patient.KVK.Statusergaenzung.Equals("6") || patient.KVK.Statusergaenzung.Equals("7") || patient.KVK.Statusergaenzung.Equals("8")) && !patient.KVK.Versichertenstatus.Substring(1).Equals("000")))
            {
                response.Errors.Add(new ImportError(SR.Import_StructureFailure, 1));
                return false;
            }

            // The supplement must be exactly one of the characters listed in the class.
            string statusErgaenzung = "^[146789MXACKLENDFSP]{1}$";
            Regex re = new Regex(statusErgaenzung);
            if (!string.IsNullOrEmpty(patient.KVK.Statusergaenzung) && !re.Match(patient.KVK.Statusergaenzung).Value.Equals(patient.KVK.Statusergaenzung))
            {
                response.Errors.Add(new ImportError(SR.Import_StructureFailure, 1));
                return false;
            }

            return true;
        }

        private static bool CheckPermanentDiagnoses (Patient patient, ImportResponse response)
        {
            // Matches a letter and two digits, optionally followed by a dot and then two digits,
            // one digit and a dash, one digit, or a dash. So "J45", "J45.99", "J45.9-" and "J45.-"
            // pass, while "J4" fails.
            string ICD10 = "([A-Za-z][0-9][0-9])(\\.[0-9][0-9]|\\.[0-9]\\-|\\.[0-9]|\\.\\-)?";
            foreach (PermanentDiagnosis pd in patient.PermanentDiagnoses)
            {
                Regex oRegex = new Regex(ICD10);
                if (!oRegex.Match(pd.FK3673).Value.Equals(pd.FK3673))
                {
                    response.Errors.Add(new ImportError(SR.Import_StructureFailure, 1));
                    return false;
                }

                // Each diagnosis also needs a certainty other than DiagnosticSureness.None. The
                // loop returns at the first diagnosis that fails either check.
                if (pd.FK3674.Equals(DiagnosticSureness.None))
                {
                    response.Errors.Add(new ImportError(SR.Import_StructureFailure, 1));
                    return false;
                }
            }
            return true;
        }
    }
}
