namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
    /// <summary>
    /// Unlike the request, the result holds one Base64 PDF string rather than an array.
    /// </summary>
    public class BelegExemplarPasswortGeschuetztResult : AbstractResult
    {
        public BelegExemplarPasswortGeschuetztResult()
        {
        }

        /// <summary>
        /// Liste aller PDF-Dokumente, die Base64 codiert im Rahmen des Transfers übertragen werden sollen.
        /// </summary>
        public string inhaltPdf { get; set; }
    }

}
