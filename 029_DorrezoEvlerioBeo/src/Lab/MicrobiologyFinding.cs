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

        //rule 401
        private void VerifyRule401()
        {

            if (Results.Count == 0)
            {
                RegisterError(CreateContextRuleErrorMessage(SR.Anforderungen, "401", SR.ErrorDescriptionRule401));
            }
            else
            {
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
