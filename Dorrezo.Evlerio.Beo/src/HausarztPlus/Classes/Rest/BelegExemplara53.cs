using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
    /// <summary>
    /// Request for a receipt copy. Either vertragspartneridentifikator or lanr plus absenderBsnr
    /// carries the practice context.
    /// </summary>
    public class BelegExemplarRequest : AbstractRequest
    {

        public BelegExemplarRequest()
        {
        }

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
        /// BSNR der Betriebsstätte. 
        /// </summary>
        public string absenderBsnr { get; set; }

        /// <summary>
        /// Internal ids that default to 0 when left unset.
        /// </summary>
        public long careProviderId { get; set; }

        public long costCenterId { get; set; }

        /// <summary>
        /// Optionaler Identifikator für die Auswahl der eine oder mehrer auszuliefernden DMP-Dokumente (z.B. Bei anderen HZV-Projekten oder für mobile Patientenbelege.)
        /// </summary>
        public string vorlagenIdentifikator { get; set; }

        /// <summary>
        /// Archive PDFs sent along with the request, each tied to a template through its own
        /// identifier.
        /// </summary>
        public Archivpdf[] archivPdfs { get; set; }

    }

    /// <summary>
    /// One PDF for the archive, keyed by dokumentenvorlagenidentifikator.
    /// </summary>
    public class Archivpdf
    {
        /// <summary>
        /// Eindeutige Referenz auf die Dokumentenvorlage
        /// </summary>
        public string dokumentenvorlagenidentifikator { get; set; }

        /// <summary>
        /// PDF-Dokument, Base64 codiert
        /// </summary>
        public string inhaltPdf { get; set; }

        public Archivpdf()
        {
        }
    }
}
