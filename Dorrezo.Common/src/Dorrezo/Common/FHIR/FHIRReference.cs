/*
 * Carries the parts of a FHIR reference as optional data contract members; it holds data only and
 * has no behaviour of its own.
 */
using System.Runtime.Serialization;

namespace Dorrezo.Common.FHIR
{
    [DataContract]
    public class FHIRReference
    {
        [DataMember(IsRequired = false)]
        public string reference { get; set; }
        [DataMember(IsRequired = false)]
        public string ReferenceType { get; set; }
        [DataMember(IsRequired = false)]
        public string Id { get; set; }
        [DataMember(IsRequired = false)]
        public string Display { get; set; }
    }
}
