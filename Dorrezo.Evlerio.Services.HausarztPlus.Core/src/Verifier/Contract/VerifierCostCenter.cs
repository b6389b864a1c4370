/*
 * Carries a cost center's id, BSNR and KV region as plain auto-properties. The same three values
 * also appear directly on VerifierData.
 */
namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract
{
    public class VerifierCostCenter
    {
        public VerifierCostCenter()
        {}

        public long CostCenterId
        {
            get;
            set;
        }

        /// <summary>
        /// Betriebsstätten-Nummer.
        /// </summary>
        public string BSNR
        {
            get;
            set;
        }

        /// <summary>
        /// Kassenärztliche-Vereinigungs-Region.
        /// </summary>
        public long KVRegion
        {
            get;
            set;
        }
    }
}
