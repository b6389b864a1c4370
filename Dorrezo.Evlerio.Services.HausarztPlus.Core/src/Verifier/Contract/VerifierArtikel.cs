/*
 * Data holder for one article in a Verordnung's Medikamente list: ATC code, PZN and AutIdem flag.
 */
namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract
{
    public class VerifierArtikel
    {
        public string ATCCode { get; set; }

        public string PZN { get; set; }

        public bool AutIdem { get; set; }
    }
}
