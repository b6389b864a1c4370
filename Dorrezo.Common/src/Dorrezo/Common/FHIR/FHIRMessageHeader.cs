namespace Dorrezo.Common.FHIR
{
    /// <summary>
    /// Descriptor for a FHIR message transport
    /// Every REST transport is contained in an envelope of the bus message
    /// FHIR message envelope name is MessageHeader
    /// </summary>
    public class FHIRMessageHeader : FHIREntry
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public FHIRMessageHeader()
        {
        }
    }
}
