using System;

using Dorrezo.Evlerio.Client.Services.Gdt;
using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// This interface defines the operations, a service calling instance to the patient record service has to implement.
    /// </summary>
    /// <remarks>
    /// <para>Clients of the <see cref="IPatientRecordService"/> have to implement this interface in order to use it's operations.</para>
    /// </remarks>
    public interface IPatientRecordServiceCall
    {

        #region properties
        /// <summary>
        /// Gets the id of the service call.
        /// </summary>
        /// <value>The service call id.</value>
        Guid ServiceCallId { get; }

        /// <summary>
        /// Gets the entry type.
        /// </summary>
        /// <value>The type of the entry.</value>
        GdtProcedureType EntryType { get; }

        /// <summary>
        /// Gets the patient.
        /// </summary>
        /// <value>The patient.</value>        
        Patient ThePatient { get; }
        #endregion
    }
}
