using System;
using System.Collections.Generic;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes
{
    /// <summary>
    /// One patient group within a benefit assessment, with its ICD codes and the period in which
    /// the resolution is valid.
    /// </summary>
    public class BenefitAssessmentPatientGroup
    {
        /// <summary>
        /// Gets or sets the BegleitendeDatenerhebung
        /// </summary>
        public string BegleitendeDatenerhebung { get; set; }

        /// <summary>
        /// Gets or sets the Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Diagnosen Code Liste
        /// </summary>
        public List<string> ICDCodes { get; set; }

        /// <summary>
        /// Gets or sets the ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Gets or sets the BeschlussDatum
        /// </summary>
        public DateTime? BeschlussDatum { get; set; }

        /// <summary>
        /// Gets or sets the BeschlussGeltungsende
        /// </summary>
        public DateTime? BeschlussGeltungsende { get; set; }

        /// <summary>
        /// Dokument ID
        /// </summary>
        public string DocumentID { get; set; }

    }
}
