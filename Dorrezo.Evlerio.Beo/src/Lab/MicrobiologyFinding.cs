/*
 * A specialist finding with its own rule set. Its mandatory-field check drops the
 * AnforderungsIdent and TestIdent checks, and rules 401 and 409 run after the shared rules 384,
 * 387 and 391.
 */
using System;

namespace Dorrezo.Evlerio.Beo.Lab
{
    [Serializable]
    public class MicrobiologyFinding : SpecialistFinding
    {

        public MicrobiologyFinding(int pSatzart)
            : base(pSatzart)
        { }

        public MicrobiologyFinding()
        {
        }

        public override void VerifyRules(bool tolerateLDTErrors)
        {
            VerifyMandatoryFields(false);
            VerifyRule384(tolerateLDTErrors);
            VerifyRule387(tolerateLDTErrors);
            VerifyRule391();
            VerifyRule401();
            VerifyRule409();
        }

        /// <summary>
        /// Unlike Finding's version, this does not report a missing AnforderungsIdent or any
        /// result's empty TestIdent. Rules 409 and 401 check identification and requests instead.
        /// </summary>
        protected override void VerifyMandatoryFields(bool tolerateLDTErrors = false)
        {

            if (!RecordLength.HasValue)
                RegisterError(CreateMandatoryFieldErrorMessage(SR.RecordLength));

            if (string.IsNullOrEmpty(OrderDate))
                RegisterError(CreateMandatoryFieldErrorMessage(SR.Eingangsdatum));

            if (string.IsNullOrEmpty(FindingDate))
                RegisterError(CreateMandatoryFieldErrorMessage(SR.Berichtsdatum));

            if (string.IsNullOrEmpty(FindingTypeAsRead))
                RegisterError(CreateMandatoryFieldErrorMessage(SR.Befundart));
        }

        //rule 409: a finding of record type 8201, 8203 or 8204 must be identifiable, by its
        //report ident or by the patient's family name, first name and birth date together
        private void VerifyRule409()
        {
            if (Satzart != 8201 && Satzart != 8203 && Satzart != 8204)
                return;

            // Example: an empty AnforderungsIdent with family name, first name and birth date all
            // set passes. Leaving any one of those three empty as well adds one message.
            bool identified = !string.IsNullOrEmpty(AnforderungsIdent)
                || (!string.IsNullOrEmpty(PatientFamilyName) && !string.IsNullOrEmpty(PatientFirstName) && !string.IsNullOrEmpty(PatientBirthDate));
            if (!identified)
            {
                RegisterError(CreateContextRuleErrorMessage(SR.AnforderungsIdent, "409", SR.ErrorDescriptionRule409));
            }
        }

        //rule 401
        private void VerifyRule401()
        {

            if (Results.Count == 0)
            {
                RegisterError(CreateContextRuleErrorMessage(SR.Anforderungen, "401", SR.ErrorDescriptionRule401));
            }
            else
            {
                // Each result is cast to SpecialistResult, so a plain Result in the list throws
                // InvalidCastException. A result passes with either a TestIdent or a Requirement,
                // and the break limits the loop to one message however many results fail.
                foreach (SpecialistResult lResult in Results)
                {
                    if (string.IsNullOrEmpty(lResult.TestIdent) && string.IsNullOrEmpty(lResult.Requirement))
                    {
                        RegisterError(CreateContextRuleErrorMessage(SR.Anforderungen, "401", SR.ErrorDescriptionRule401));
                        break;
                    }
                }
            }
        }
    }
}
