using System;

namespace Dorrezo.Common.FHIR
{
    /// <summary>
    /// FHIRMedication base structure
    /// </summary>
    public class FHIRMedication : FHIRResource
    {
        /// <summary>
        /// default constructor for the medication
        /// </summary>
        public FHIRMedication()
        {
            // A fresh random Id per instance, as with FHIRList.
            this.Id = Guid.NewGuid().ToString();
            // https://www.hl7.org/fhir/medication.html - resourcename must be identical to class name due to references
            this.Resourcename = "Medication";
        }

        /// <summary>
        /// Darreichungsform des Medikamentes, Katalog
        /// </summary>
        public string DarreichungsFormCode { get; set; }

        /// <summary>
        /// Darreichungsform des Medikamentes 
        /// Wenn bei den Rezeptur Angaben kein Katalog gefunden wird
        /// wird dieses Freitextfeld verwendet.
        /// </summary>
        public string DarreichungsFormFreitext { get; set; }

        /// <summary>
        /// Losnummer des Medikamentes
        /// </summary>
        public string LotNumber { get; set; }

        /// <summary>
        /// Verfallsdatum des Medikamentes
        /// </summary>
        public DateTime? ExpirationDate { get; set; }

        /// <summary>
        /// help method to convert object into tiny XML string fragment
        /// </summary>
        /// <returns>XML string</returns>
        public override string GetXmlFragment()
        {
            // Always throws, so a plain FHIRMedication cannot be serialised; subclasses must
            // override this method.
            throw new NotImplementedException("Please use only in derived classes");
        }
    }
}
