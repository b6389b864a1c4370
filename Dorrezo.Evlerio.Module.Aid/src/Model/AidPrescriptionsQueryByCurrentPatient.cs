/*
 * Resolves the current patient's ID and returns that patient's aid prescriptions through
 * ExecuteForPatientWithId.
 */
namespace Dorrezo.Evlerio.Module.Aid.Model
{
    internal partial class AidPrescriptionsQueryByCurrentPatient : Query
    {
        internal AidPrescription[] Execute ()
        {
            long patientId = GetIdOfCurrentPatient();
            return ExecuteForPatientWithId(patientId);
        }
    }
}
