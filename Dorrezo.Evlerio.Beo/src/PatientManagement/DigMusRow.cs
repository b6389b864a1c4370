using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Class DigMusRow
    /// </summary>
    public class DigMusRow
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DigMusRow"/> class.
        /// </summary>
        public DigMusRow()
        {
            // Created up front so that callers can fill patient fields without a null check.
            Patient = new Dorrezo.Evlerio.Beo.Analyses.SmartObjects.Patient();
        }

        /// <summary>
        /// Gets or sets the patient.
        /// </summary>
        /// <value>The patient.</value>
        public Dorrezo.Evlerio.Beo.Analyses.SmartObjects.Patient Patient { set; get; }

        /// <summary>
        /// Gets or sets the created.
        /// </summary>
        /// <value>The created.</value>
        public DateTime Created { set; get; }

        /// <summary>
        /// Gets or sets the deleted.
        /// </summary>
        /// <value>The deleted.</value>
        public DateTime Deleted { set; get; }

        /// <summary>
        /// Gets or sets the printed.
        /// </summary>
        /// <value>The printed.</value>
        public DateTime Printed { set; get; }

        /// <summary>
        /// Gets or sets the signed.
        /// </summary>
        /// <value>The signed.</value>
        public DateTime Signed { set; get; }

        /// <summary>
        /// Gets or sets the sent.
        /// </summary>
        /// <value>The sent.</value>
        public DateTime Sent { set; get; }

        /// <summary>
        /// Gets or sets the time inserted.
        /// </summary>
        /// <value>The time inserted.</value>
        public DateTime TimeInserted { set; get; }

        /// <summary>
        /// Gets or sets the type of the document.
        /// </summary>
        /// <value>The type of the document.</value>
        public SignedDocumentType DocumentType { set; get; }

        /// <summary>
        /// Gets or sets the care provider id.
        /// </summary>
        /// <value>The care provider id.</value>
        public long CareProviderId { set; get; }

        /// <summary>
        /// Gets or sets the cost center id.
        /// </summary>
        /// <value>The cost center id.</value>
        public long CostCenterId { set; get; }

        /// <summary>
        /// Gets or sets the document id.
        /// </summary>
        /// <value>The document id.</value>
        public long DocumentId { set; get; }

        /// <summary>
        /// Gets or sets the entry detail id.
        /// </summary>
        /// <value>The entry detail id.</value>
        public long EntryDetailId { set; get; }

        /// <summary>
        /// Gets or sets the entry id.
        /// </summary>
        /// <value>The entry id.</value>
        public long EntryId { set; get; }

        /// <summary>
        /// Gets or sets the row id.
        /// </summary>
        /// <value>The row id.</value>
        public long RowId { set; get; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is EGK.
        /// </summary>
        /// <value><c>true</c> if this instance is EGK; otherwise, <c>false</c>.</value>
        public bool eGK { set; get; }

        /// <summary>
        /// Gets or sets the text short.
        /// </summary>
        /// <value>The text short.</value>
        public string TextShort { set; get; }

        /// <summary>
        /// Gets a value indicating whether this instance is printed.
        /// </summary>
        /// <value><c>true</c> if this instance is printed; otherwise, <c>false</c>.</value>
        public bool IsPrinted
        {
            // A default date means not printed; any set date, however early, counts as printed.
            get { return Printed > DateTime.MinValue; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is signed.
        /// </summary>
        /// <value><c>true</c> if this instance is signed; otherwise, <c>false</c>.</value>
        public bool IsSigned
        {
            get { return Signed > DateTime.MinValue; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is sent.
        /// </summary>
        /// <value><c>true</c> if this instance is sent; otherwise, <c>false</c>.</value>
        public bool IsSent
        {
            get { return Sent > DateTime.MinValue; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is deleted.
        /// </summary>
        /// <value><c>true</c> if this instance is deleted; otherwise, <c>false</c>.</value>
        public bool IsDeleted
        {
            // Rows whose Deleted date is set are excluded from the eAU and eRP lists of
            // DigMusResult.
            get { return Deleted > DateTime.MinValue; }
        }
    }
}
