namespace Dorrezo.Evlerio.Beo.TelematikInfrastruktur
{
    using System;
    using System.Text;
    using Dorrezo.Evlerio.Beo.PatientManagement;

    /// <summary>
    /// Klasse, die die Metadaten eines signierten Dokumentes und
    /// darüber hinaus auch das signierte Dokument selbst enthält.
    /// </summary>
    public class SignedDocumentDTO
    {
        /// <summary>
        /// Gets or sets the document id.
        /// </summary>
        public long DocumentId { get; set; }

        /// <summary>
        /// Gets or sets the type of the document.
        /// </summary>
        public SignedDocumentType DocumentType { get; set; }

        /// <summary>
        /// Gets or sets the cost center id.
        /// </summary>
        public long CostCenterId { get; set; }

        /// <summary>
        /// Gets or sets the care provider id.
        /// </summary>
        public long CareProviderId { get; set; }

        /// <summary>
        /// Gets or sets the patient id.
        /// </summary>
        public long PatientId { get; set; }

        /// <summary>
        /// Gets or sets the dyn form row id.
        /// </summary>
        public long? DynFormRowId { get; set; }

        /// <summary>
        /// Gets or sets the document contents.
        /// </summary>
        public byte[] DocumentContents { get; set; }

        /// <summary>
        /// Gets or sets the document identifier.
        /// </summary>
        public string DocumentIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the created.
        /// </summary>
        public DateTime? Created { get; set; }

        /// <summary>
        /// Gets or sets the updated.
        /// </summary>
        public DateTime? Updated { get; set; }

        /// <summary>
        /// Gets or sets the printed.
        /// </summary>
        public DateTime? Printed { get; set; }

        /// <summary>
        /// Gets or sets the deleted.
        /// </summary>
        public DateTime? Deleted { get; set; }

        /// <summary>
        /// Gets or sets the signed.
        /// </summary>
        public DateTime? Signed { get; set; }

        /// <summary>
        /// Gets or sets the sent.
        /// </summary>
        public DateTime? Sent { get; set; }

        /// <summary>
        /// Gets or sets the error on send.
        /// </summary>
        public DateTime? ErrorOnSend { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [no need to sendeg SKT].
        /// </summary>
        public bool NoNeedToSendegSKT { get; set; }

        /// <summary>
        /// Gets or sets the ki mmail id.
        /// </summary>
        public long? KIMMailId { get; set; }

        /// <summary>
        /// Gets or sets the task ID.
        /// </summary>
        public string TaskID { get; set; }

        /// <summary>
        /// Gets or sets the access code.
        /// </summary>
        public string AccessCode { get; set; }

        /// <summary>
        /// Gets or sets the task KVID.
        /// </summary>
        public string Task_KVID { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [print of patient copy requested].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [print of patient copy requested]; otherwise, <c>false</c>.
        /// </value>
        public bool PrintOfPatientCopyRequested { get; set; }

        /// <summary>
        /// erzeugt einen String, der später in eine Patientenakteinttrag übernommen werden
        /// kann um die Art des Dokumentes zu dokumentieren
        /// </summary>
        /// <returns>Ergebnis</returns>
        public string DocumentStateForPatientRecordEntry()
        {
            var ret = new StringBuilder();
            // "Sent" takes priority over "Signed". A sent document never shows its signing date in
            // this text.
            if (this.Sent.HasValue)
            {
                switch (this.DocumentType)
                {
                    case SignedDocumentType.eAU:
                        ret.Append(", als eAU");
                        break;
                    case SignedDocumentType.eAB:
                        ret.Append(", als eArztbrief");
                        break;
                    // Other document types get only a comma, giving for example ", gesendet am
                    // 01.02.2023".
                    default:
                        ret.Append(",");
                        break;
                }

                ret.Append(" gesendet am ");
                ret.Append(this.Sent.Value.ToString("dd.MM.yyyy"));
            }
            else if (this.Signed.HasValue)
            {
                ret.Append(", signiert am ");
                ret.Append(this.Signed.Value.ToString("dd.MM.yyyy"));
            }

            // The error part is added independently of the sent and signed parts. A document can
            // show both a send date and a send error.
            if (this.ErrorOnSend.HasValue)
            {
                ret.Append(", Fehler beim Versand");
                // Types other than eAU and eAB get no type suffix, giving for example ", Fehler
                // beim Versand am 01.02.2023".
                switch (this.DocumentType)
                {
                    case SignedDocumentType.eAU:
                        ret.Append(" als eAU");
                        break;
                    case SignedDocumentType.eAB:
                        ret.Append(" als eArztbrief");
                        break;
                }

                ret.Append(" am ");
                ret.Append(this.ErrorOnSend.Value.ToString("dd.MM.yyyy"));
            }

            // Cancellation is always appended last. Every part starts with ", ", so the result
            // begins with a comma, or is empty when no date is set.
            if (this.Deleted.HasValue)
            {
                ret.Append(", storniert am ");
                ret.Append(this.Deleted.Value.ToString("dd.MM.yyyy"));
            }

            return ret.ToString();
        }

        /// <summary>
        /// erzeugt einen DocumentStateForSubjectString
        /// </summary>
        /// <param name="hasErrorAsResponse">flag, das mitteilt, ob ein Fehler als Ergebnis vorliegt.</param>
        /// <returns>Ergebnis</returns>
        public string DocumentStateForSubjectString(bool hasErrorAsResponse)
        {
            var ret = new StringBuilder();
            // Printed and sent dates are merged when they fall on the same calendar day. Times of
            // day are ignored through .Date.
            if (this.Printed.HasValue)
            {
                ret.Append("gedruckt ");
                if (this.Sent.HasValue)
                {
                    // For example, printed and sent on 03.04.2023 gives "gedruckt und versandt am
                    // 03.04.2023". Different days give "gedruckt am 03.04.2023, versandt am
                    // 05.04.2023".
                    if (this.Printed.Value.Date == this.Sent.Value.Date)
                    {
                        ret.Append("und versandt am ");
                        ret.Append(this.Sent.Value.ToString("dd.MM.yyyy"));
                    }
                    else
                    {
                        ret.Append("am ");
                        ret.Append(this.Printed.Value.ToString("dd.MM.yyyy"));
                        ret.Append(", versandt am ");
                        ret.Append(this.Sent.Value.ToString("dd.MM.yyyy"));
                    }
                }
                else
                {
                    ret.Append("am ");
                    ret.Append(this.Printed.Value.ToString("dd.MM.yyyy"));
                }
            }
            else
            {
                // The signed date is not used in this text. With neither a printed nor a sent
                // date, the text starts directly with the cancellation or error part, and
                // therefore with a comma.
                if (this.Sent.HasValue)
                {
                    ret.Append("versandt am ");
                    ret.Append(this.Sent.Value.ToString("dd.MM.yyyy"));
                }
            }

            if (this.Deleted.HasValue)
            {
                ret.Append(", storniert am ");
                ret.Append(this.Deleted.Value.ToString("dd.MM.yyyy"));
            }

            // The error flag comes from the caller and is independent of ErrorOnSend.
            if (hasErrorAsResponse)
            {
                ret.Append(", Fehler");
            }

            return ret.ToString();
        }
    }
}
