using System;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
    /// <summary>
    /// Sends a CDA document to be signed with the doctor's card. The card password is held in the
    /// plain kennwort field.
    /// </summary>
    public class SigniereCDADokumentRequest : AbstractRequest
    {
        public SigniereCDADokumentRequest()
        {
        }

        /// <summary>
        /// LANR des Arztes.
        /// </summary>
        public string lanr { get; set; }

        /// <summary>
        /// CDA-Dokument als Base64kodierter String
        /// </summary>
        public string CdaDokument { get; set; }
        

        /// <summary>
        /// technischer Bezeichner der Signaturkarte des Arztes
        /// </summary>
        public string zertifikatArzt { get; set; }

        /// <summary>
        /// Kennwort der Signaturkarte des Arztes
        /// </summary>
        public string kennwort { get; set; }

        /// <summary>
        /// Flag, zeigt an, ob die Übermittlung ein Test von VLG-Seite ist (wichtig für die Produktion
        /// </summary>
        public bool testuebermittlung { get; set; }

        /// <summary>
        /// BSNR der Betriebsstätte; darf im Vertreterfall nicht mit in vertretungFuer enthaltener BSNR übereinstimmen!
        /// </summary>
        public string absenderBsnr { get; set; }
    }

    /// <summary>
    /// Checks a signature on a CDA document; no card data is needed.
    /// </summary>
    public class PruefeSignaturRequest : AbstractRequest
    {
        public PruefeSignaturRequest()
        {
        }

        /// <summary>
        /// LANR des Arztes.
        /// </summary>
        public string lanr { get; set; }

        /// <summary>
        /// CDA-Dokument als Base64kodierter String
        /// </summary>
        public string CdaDokument { get; set; }

        /// <summary>
        /// Flag, zeigt an, ob die Übermittlung ein Test von VLG-Seite ist (wichtig für die Produktion
        /// </summary>
        public bool testuebermittlung { get; set; }

        /// <summary>
        /// BSNR der Betriebsstätte; darf im Vertreterfall nicht mit in vertretungFuer enthaltener BSNR übereinstimmen!
        /// </summary>
        public string absenderBsnr { get; set; }
    }

}
