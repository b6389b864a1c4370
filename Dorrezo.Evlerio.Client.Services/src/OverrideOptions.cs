/*
 * Immutable set of four optional ids for patient, cost center, care provider and Schein. The
 * shorter constructors chain to the four-argument one and pass null for every id they omit, so an
 * unset id always reads as null.
 */
namespace Dorrezo.Evlerio.Client.Services
{
    public sealed class OverrideOptions
    {
        private long? _PatientId;
        private long? _CostCenterId;
        private long? _CareProviderId;
        private readonly long? _ScheinId;

        public OverrideOptions(long? patientId)
            : this(patientId, null, null, null) { }

        public OverrideOptions(long? patientId, long? costCenterId)
            : this(patientId, costCenterId, null, null) { }

        public OverrideOptions(long? patientId, long? costCenterId, long? careProviderId)
            : this(patientId, costCenterId, careProviderId, null) { }


        public OverrideOptions(long? patientId, long? costCenterId, long? careProviderId, long? scheinId)
        {
            _PatientId = patientId;
            _CostCenterId = costCenterId;
            _CareProviderId = careProviderId;
            _ScheinId = scheinId;
        }

        public long? PatientId { get { return _PatientId; } }

        public long? CostCenterId { get { return _CostCenterId; } }

        public long? CareProviderId { get { return _CareProviderId; } }
        /// <summary>
        /// Returns the id passed as scheinId; it is null unless the four-argument constructor
        /// received one.
        /// </summary>
        public long? ScheindId { get { return _ScheinId; } }
    }
}
