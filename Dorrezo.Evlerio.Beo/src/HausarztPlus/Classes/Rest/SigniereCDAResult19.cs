/*
 * Two result types: one returns the signed CDA document as a string, the other returns a
 * Signaturinfo from a signature check.
 */
namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
    public class SigniereCDADokumentResult : AbstractResult
    {
        public SigniereCDADokumentResult()
        {
        }

        public string SignaturCdaDokument { get; set; }
    }

    public class PruefeSignaturResult : AbstractResult
    {
        public PruefeSignaturResult()
        {

        }

        public Signaturinfo signaturInfo { get; set; }
    }
}
