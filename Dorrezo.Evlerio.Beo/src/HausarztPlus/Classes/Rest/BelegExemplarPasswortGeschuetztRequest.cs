    
namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
    /// <summary>
    /// Request for a protected receipt copy. The patient is identified by egkNummer together with
    /// geburtsdatum, and the documents are sent in inhaltPdf.
    /// </summary>
    public class BelegExemplarPasswortGeschuetztRequest : AbstractRequest
    {
        public BelegExemplarPasswortGeschuetztRequest()
        {
        }

        /// <summary>
        /// EGK-Nummer des Patienten, für den das PDF-Dokument abgeholt werden soll
        /// </summary>
        public string egkNummer { get; set; }

        /// <summary>
        /// Geburtsdatum des Patienten, für den das PDF-Dokument abgeholt werden soll
        /// </summary>
        public string geburtsdatum { get; set; }

        /// <summary>
        /// Liste aller PDF-Dokumente, die Base64 codiert im Rahmen des Transfers übertragen werden sollen.
        /// </summary>
        public string[] inhaltPdf { get; set; }

        /// <summary>
        /// Der BSNR-LANR-Kontext kann entweder über den Vertragspartneridentifikator oder über die Elemente lanr und absenderBsnr an die Rechenzentrumseinstiegs-WSDL übergeben werden.
        /// Die Angabe kann für alle BSNRs, alle LANRs oder für jede Kombination aus BSNR und LANR vorgenommen werden (wildcard-Support).
        /// Wird der Vertragspartneridentifikator verwendet, erfolgt eine Prüfung gegen den Vertrag und ermittelt den übrigen BSNR-LANR-Kontext.
        /// Die im Vertrag hinterlegten BSNR-LANR-Paare müssen dabei berücksichtigt werden.
        /// Alle Operationen die sich auf ein vorhandenes Objekt in der Datenhaltung beziehen, müssen ebenfalls den entsprechenden VP uebergeben erhalten und ein entsprechendes Error-Code durchgereicht werden.  
        /// Die LANR wird per Compartment Security geschützt.
        /// </summary>
        public string vertragspartneridentifikator { get; set; }

        /// <summary>
        /// LANR des Arztes.
        /// </summary>
        public string lanr { get; set; }

        /// <summary>
        /// BSNR der Tätigkeitsstätte.
        /// </summary>
        public string absenderBsnr { get; set; }

        /// <summary>
        /// careProviderId and costCenterId are longs and default to 0; they are internal ids and
        /// are not part of the documented BSNR-LANR context above.
        /// </summary>
        public long careProviderId { get; set; }
        public long costCenterId { get; set; }
    }
}
