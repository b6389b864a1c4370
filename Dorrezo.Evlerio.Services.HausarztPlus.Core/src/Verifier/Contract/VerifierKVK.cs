/*
 * Holds health-insurance card data as strings, including the AbrechnungsVKNR that VkNrValidator
 * checks for numeric form and configured length.
 */
namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract
{
    public class VerifierKVK
    {
        public VerifierKVK()
        { }

        /// <summary>
        /// Fills only IK and VKNR, and the other fields stay null.
        /// </summary>
        public VerifierKVK(string ik, string vknr)
        {
            KrankenkassennummerIK = ik;
            AbrechnungsVKNR = vknr;
        }

        public string AbrechnungsVKNR { get; set; }

        public string BisDatumDerGueltigkeit { get; set; }

        public string KrankenkassennummerIK { get; set; }

        public string KVKEinlesedatum { get; set; }

        public string Versichertennummer { get; set; }
    }
}
