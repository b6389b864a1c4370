using System;

namespace Dorrezo.Common.FHIR.DiMus_Common
{
    /// <summary>
    /// Base of the Composition resources (the form head of a document bundle): type, title, date
    /// and the GUIDs of the resources the composition points to. Each derived composition writes
    /// its own fragment.
    /// </summary>
    public abstract class FHIRComposition : FHIRResource
    {
        protected FHIRComposition()
        {
            Id = Guid.NewGuid().ToString();
            Resourcename = "Composition";
        }

        /// <summary>
        /// Type of the document (composition.type)
        /// </summary>
        public FHIRCodeableConcept Typ { get; set; }

        /// <summary>
        /// Title of the document
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Date of the document; only the date part is written
        /// </summary>
        public DateTime? Datum { get; set; }

        /// <summary>
        /// GUID aus dem Patientenressourcen
        /// </summary>
        public string Subject_ref_GUID { get; set; }

        /// <summary>
        /// GUID aus dem Practitionerressourcen (author)
        /// </summary>
        public string Practitioner_ref_GUID { get; set; }

        /// <summary>
        /// GUID of the practitioner attesting the document
        /// </summary>
        public string AttestingPractitioner_ref_GUID { get; set; }

        /// <summary>
        /// GUID of the organization keeping the document (custodian)
        /// </summary>
        public string Custodian_ref_GUID { get; set; }
    }
}
