/*
 * Links a patient id and a cluster id to the security wrapper's cluster object; the full type name
 * is needed because that type has this class's simple name.
 */
namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    public class PatientClusterContainer
    {
        public long PatientId { get; set; }

        public long PatientClusterId { get; set; }

        public Dorrezo.Evlerio.Security.Wrapper.PatientClusterContainer Cluster { get; set; }
    }
}
