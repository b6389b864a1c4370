namespace Dorrezo.Evlerio.Beo.TelematikInfrastruktur
{
    using System;
    using System.Collections.Generic;

    using Dorrezo.Common;
    using Dorrezo.Common.Util;

    /// <summary>
    /// Die Instanzen dieser Klasse dienen als Metainformations-Container für die Service-Klasse 
    /// SignedDocumentService-Klasse.
    /// </summary>
    public class DocumentToBeSigned
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DocumentToBeSigned"/> class.
        /// </summary>
        public DocumentToBeSigned()
        {
            // Each instance gets a fresh GUID, so the GUID check in AssertMinimalSettings only
            // fails if the value is overwritten later.
            this.DocumentGUID = System.Guid.NewGuid().ToString();
        }
      
        /// <summary>
        /// Gets or sets the dokumenten art meta info.
        /// </summary>
        public DocumentToBeSignedDokumentenart DokumentenArtMetaInfo { get; set; }

        /// <summary>
        /// Gets or sets the type of the document.
        /// </summary>
        /// <value> The type of the document. </value>
        public DocumentToBeSignedDocumentType DocumentType { get; set; }

        /// <summary>
        /// Gets or sets the patient id.
        /// </summary>
        public long? PatientID { get; set; }

        /// <summary>
        /// Gets or sets the dyn form row id.
        /// </summary>
        public long? DynFormRowID { get; set; }

        /// <summary>
        /// Gets or sets the short text.
        /// </summary>
        public string ShortText { get; set; }

        /// <summary>
        /// Gets or sets the task id.
        /// </summary>
        public string TaskID { get; set; }

        /// <summary>
        /// Gets or sets the access code.
        /// </summary>
        public string AccessCode { get; set; }

        /// <summary>
        /// Gets or sets the document content.
        /// </summary>
        public byte[] DocumentContent { get; set; }

        /// <summary>
        /// Gets or sets the name of the file.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Gets or sets the document GUID.
        /// </summary>
        public string DocumentGUID { get; set; }

        /// <summary>
        /// Gets or sets the stylesheets.
        /// </summary>
        /// <value>
        /// The stylesheets.
        /// </value>
        public List<XSLTStylesheetDTO> Stylesheets { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [use ca des for XML].
        /// </summary>
        /// <value> <c>true</c> if [use ca des for XML]; otherwise, <c>false</c> . </value>
        public bool UseCaDesForXML { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [use base64 data for XML].
        /// </summary>
        /// <value> <c>true</c> if [use base64 data for XML]; otherwise,
        ///   <c>false</c> . </value>
        public bool UseBase64DataForXML { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [print patient copy requested].
        /// </summary>
        public bool PrintPatientCopyRequested { get; set; }

        /// <summary>
        /// gets string representing the MIME-Type for thie document instance
        /// </summary>
        /// <returns>MIME-Identifier</returns>
        public string GetMimeTypeFromDocumentType()
        {
            // Unlisted document types fall back to "application/binary" rather than failing.
            switch (this.DocumentType)
            {
                case DocumentToBeSignedDocumentType.XML:
                return "application/xml";
                case DocumentToBeSignedDocumentType.PDF_A:
                return "application/pdf-a";
                case DocumentToBeSignedDocumentType.Text:
                return "text/plain";
                case DocumentToBeSignedDocumentType.TIFF_Image:
                return "image/tiff";
                default:
                return "application/binary";
            }
        }

        /// <summary>
        /// Gets or sets the care provider id if signature by HBA.
        /// </summary>
        public long CareProviderIDIfSignatureByHBA { get; set; }

        /// <summary>
        /// Gets or sets the cost center base ID if signature by SMCB Card.
        /// </summary>
        public long CostCenterBaseIDIfSignatureBySMCB { get; set; }

        /// <summary>
        /// kleine Integritaetspruefung, ob alle Daten, die für einen ESigService-Remote-Call
        /// notwendig sind, bereit stehen
        /// </summary>
        /// <param name="isErezept">true, wenn es sich um ein E-Rezept handelt</param>
        /// <returns> true: minimales Datenkriterium für Sign-Request erfüllt -> einsetztbar,
        ///   false: nicht verwendbar </returns>
        public bool AssertMinimalSettings(bool isErezept)
        {
            // At least one signer ID must be positive, either the care provider for HBA signing or
            // the cost center for SMCB signing. Both may be set.
            if (this.CareProviderIDIfSignatureByHBA <= 0 && this.CostCenterBaseIDIfSignatureBySMCB <= 0)
            {
                return false;
            }

            if (String.IsNullOrWhiteSpace(this.DocumentGUID))
            {
                return false;
            }

            // An e-prescription needs a task ID or an access code. Having either one is enough.
            if (isErezept && String.IsNullOrWhiteSpace(this.TaskID) && String.IsNullOrWhiteSpace(this.AccessCode))
            {
                return false;
            }

            // A null or zero-length content fails, so an empty document is never sent for signing.
            if (this.DocumentContent.IsNullOrEmpty())
            {
                return false;
            }

            return true;
        }
    }
}
