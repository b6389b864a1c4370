using System;

namespace Dorrezo.Common.FHIR
{
    /// <summary>
    /// Embodiment/implementation of FHIR Link. 
    /// Ref: http://www.hl7.org/fhir/2015Sep/bundle.html#3.2.0.4
    /// </summary>
    public class FHIRLink
    {
        /// <summary>
        /// Describes the relation of the link
        /// </summary>
        public string Relation
        {
            get;
            set;
        }

        /// <summary>
        /// Actual URL
        /// </summary>
        public Uri Url
        {
            get;
            set;
        }
    }
}
