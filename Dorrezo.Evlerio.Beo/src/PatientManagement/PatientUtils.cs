/*
 * Builds a new KVK for a patient, prefilled either from the KVK returned by the patient's
 * GetLatestKvk or, when the caller allows it, from the patient's own name, address and postbox
 * data. The out status tells the caller whether nothing, a partial copy or a full copy was made.
 * The method only builds and returns the KVK; it does not add it to the patient.
 */
using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    public class PatientUtils
    {
        /// <summary>
        /// Erstellt eine neue KVK auf Basis der letzten KVK des Patienten.
        /// 
        /// Gibt es keine KVK, werden auf Wunsch die Daten des Patienten übernommen.
        /// </summary>
        /// 
        /// <returns>Die neue KVK oder null, wenn nichts kopiert wurde</returns>
        public static KVK CopyKvkBasedOnOlderData(Patient PatientToUseForCopy, Boolean CopyEvenIfNoOlderKVKIsPresent, out KvkCopyStatus copyStatus)
        {
            KVK kvkResult = null;

            // A null patient returns null with NoCopy, the same result as a patient without a KVK
            // when copying from patient data is not allowed.
            if (PatientToUseForCopy == null)
            {
                copyStatus = KvkCopyStatus.NoCopy;
                return null;
            }

            // Eine neue KVK erstellen
            kvkResult = new KVK();

            // Quelle bestimmen
            KVK latestKvk = PatientToUseForCopy.GetLatestKvk();

            // With no earlier KVK and CopyEvenIfNoOlderKVKIsPresent false, the KVK created above
            // is discarded and null is returned.
            if (latestKvk == null)
            {
                // Daten des Patienten auf die neue KVK kopieren.
                if (CopyEvenIfNoOlderKVKIsPresent == false)
                {
                    copyStatus = KvkCopyStatus.NoCopy;
                    return null;
                }

                kvkResult.Name = PatientToUseForCopy.Name;
                kvkResult.FirstName = PatientToUseForCopy.FirstName;
                kvkResult.DateOfBirth = PatientToUseForCopy.BirthDate;
                kvkResult.StreetOhneHN = PatientToUseForCopy.StreetOhneHN;
                kvkResult.Hausnummer = PatientToUseForCopy.HausNummer;
                kvkResult.ZipCode = PatientToUseForCopy.ZipCode;
                kvkResult.City = PatientToUseForCopy.City;
                kvkResult.AnschriftZusatz = PatientToUseForCopy.AnschriftZusatz;
                // Values the patient does not hold are set to Undefined or to the generic eGK card
                // type. Insurance data such as IK, VKNR, membership and validity stay at their
                // defaults, and the status reports IncompleteCopy_OlderKVKMissing.
                kvkResult.BesPersonengruppe = BesonderePersonengruppe.Undefined;
                kvkResult.CardType = KVKCardType.eGK_OhneGeneration;
                kvkResult.CostCenterId = PatientToUseForCopy.CostCenterId;
                kvkResult.Country = PatientToUseForCopy.Country;
                kvkResult.DmpKennzeichen = DMPKennzeichen.Undefined;
                kvkResult.Gender = PatientToUseForCopy.Gender;
                kvkResult.InsuranceType = InsuranceTypes.Undefined;
                kvkResult.InsurantType = InsurantTypes.Undefined;
                kvkResult.NameAffix = PatientToUseForCopy.NameAffix;
                kvkResult.PatientID = PatientToUseForCopy.PatientID;
                kvkResult.Postfach = PatientToUseForCopy.PostFach;
                kvkResult.PostfachCity = PatientToUseForCopy.PostFachCity;
                kvkResult.PostfachWLC = PatientToUseForCopy.PostFachWLC;
                kvkResult.PostfachZipCode = PatientToUseForCopy.PostFachZipCode;
                kvkResult.Title = PatientToUseForCopy.Title;
                // Visible is set to true in both branches, so the new KVK is not dropped by
                // KVKSorter.SortKVKs, which ignores invisible cards.
                kvkResult.Visible = true;
                kvkResult.Vorsatzwort = PatientToUseForCopy.VorsatzWort;

                // Copystatus feststellen.
                copyStatus = KvkCopyStatus.IncompleteCopy_OlderKVKMissing;

            }
            else
            {
                // Die Daten stammen aus der letzten KVK.
                kvkResult.Name = latestKvk.Name;
                kvkResult.FirstName = latestKvk.FirstName;
                // Dots are stripped from the copied birth date, so a value in the form dd.MM.yyyy
                // becomes ddMMyyyy. DateOfBirth on the latest KVK must not be null, since Replace
                // is called on it.
                kvkResult.DateOfBirth = latestKvk.DateOfBirth.Replace(".", String.Empty);
                kvkResult.StreetOhneHN = latestKvk.StreetOhneHN;
                kvkResult.Hausnummer = latestKvk.Hausnummer;
                kvkResult.ZipCode = latestKvk.ZipCode;
                kvkResult.City = latestKvk.City;
                kvkResult.AnschriftZusatz = latestKvk.AnschriftZusatz;
                kvkResult.BesPersonengruppe = latestKvk.BesPersonengruppe;
                kvkResult.CardType = latestKvk.CardType;
                kvkResult.CDMVersion = latestKvk.CDMVersion;
                kvkResult.CostCenterId = latestKvk.CostCenterId;
                kvkResult.Country = latestKvk.Country;
                kvkResult.DmpKennzeichen = latestKvk.DmpKennzeichen;
                kvkResult.Gender = latestKvk.Gender;
                kvkResult.HistoricalKVKNumber = latestKvk.HistoricalKVKNumber;
                kvkResult.IK = latestKvk.IK;
                kvkResult.InsuranceType = latestKvk.InsuranceType;
                kvkResult.InsurantType = latestKvk.InsurantType;
                kvkResult.KVName = latestKvk.KVName;
                kvkResult.MembershipID = latestKvk.MembershipID;
                kvkResult.NameAffix = latestKvk.NameAffix;
                kvkResult.OriginalKVName = latestKvk.OriginalKVName;
                kvkResult.PatientID = latestKvk.PatientID;
                kvkResult.Postfach = latestKvk.Postfach;
                kvkResult.PostfachCity = latestKvk.PostfachCity;
                kvkResult.PostfachWLC = latestKvk.PostfachWLC;
                kvkResult.PostfachZipCode = latestKvk.PostfachZipCode;
                kvkResult.Statusergaenzung = latestKvk.Statusergaenzung;
                kvkResult.Title = latestKvk.Title;
                kvkResult.ValidFrom = latestKvk.ValidFrom;
                kvkResult.ValidUntil = latestKvk.ValidUntil;
                kvkResult.Versichertenstatus = latestKvk.Versichertenstatus;
                kvkResult.Visible = true;
                kvkResult.VKNR = latestKvk.VKNR;
                kvkResult.Vorsatzwort = latestKvk.Vorsatzwort;
                kvkResult.WLC = latestKvk.WLC;
                kvkResult.WOP = latestKvk.WOP;
                kvkResult.ZipCodeSubstitute = latestKvk.ZipCodeSubstitute;

                // Every field set in this branch comes from the latest KVK, including the
                // insurance data that the patient branch leaves unset.
                copyStatus = KvkCopyStatus.CompleteCopyFromOlderKVK;
            }

            return kvkResult;
        }








    }
}
