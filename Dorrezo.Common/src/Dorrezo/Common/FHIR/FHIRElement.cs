using System.Collections.Generic;

namespace Dorrezo.Common.FHIR
{
    /// <summary>
    /// helper class for every FHIR object
    /// </summary>
    public class FHIRElement
    {
        /// <summary>
        /// default identifier for all FHIR object
        /// </summary>
        public string Id
        {
            get;
            set;
        }

        /// <summary>
        /// helper container for FHIR extensions
        /// </summary>
        public List<FHIRExtension> Extensions
        {
            // Extensions has no initial value and may be null; callers check it with IsNullOrEmpty
            // before they loop over it.
            get;
            set;
        }
    }
}
