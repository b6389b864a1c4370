/*
 * Plain data holder for a care provider's identifiers and the HasVerahMerkmal flag, referenced by
 * VerifierData.CareProvider. Every property is an auto-property with no checks, so any string may
 * be null.
 */
namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract
{
    public class VerifierCareProvider
    {
        public string WeldelorMemberID
        {
            get;
            set;
        }

        public string WeldelorMediID
        {
            get;
            set;
        }

        public string VPID_H
        {
            get;
            set;
        }

        public string VPID_F
        {
            get;
            set;
        }

        public bool HasVerahMerkmal
        {
            get;
            set;
        }

        public string Lanr
        {
            get;
            set;
        }
    }
}
