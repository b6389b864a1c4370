/*
 * Keeps one current Schein per patient id in a dictionary. Assigning through the indexer stores
 * the Schein and, when the Schein id changes, reports the change through the Schein management
 * service's ThrowCurrentScheinChanged. The ScheinUpdated subscription refreshes a stored Schein in
 * place when the service reports an update with the same Schein id, and that refresh raises no
 * change notification.
 */
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.ScheinManagement;

namespace Dorrezo.Evlerio.Client.Services
{
    public class PatientIdIndexedSchein
    {
        private readonly Dictionary<long, Schein> _PatientIdIndexedScheinDict = new Dictionary<long, Schein>();
        public PatientIdIndexedSchein(IScheinManagementService scheinService)
        {
            if (scheinService == null)
                throw new System.ArgumentNullException("smService");

            scheinService.ScheinUpdated += ScheinService_ScheinUpdated;
        }

        void ScheinService_ScheinUpdated(object sender, ScheinUpdatedEventArgs e)
        {
            // Only patients that already hold a non-null Schein with the updated id are refreshed;
            // updates for other patients or other Scheine add no entries.
            if (e.Schein != null && _PatientIdIndexedScheinDict.ContainsKey(e.Schein.PatientId) &&
                _PatientIdIndexedScheinDict[e.Schein.PatientId] != null &&
                _PatientIdIndexedScheinDict[e.Schein.PatientId].ScheinId == e.ScheinID)
            {
                _PatientIdIndexedScheinDict[e.Schein.PatientId] = e.Schein;
            }
        }

        public Schein this[long patientID]
        {
            get
            {
                if (!_PatientIdIndexedScheinDict.ContainsKey(patientID))
                    return null;
                else
                    return _PatientIdIndexedScheinDict[patientID];
            }
            set
            {
                if (!_PatientIdIndexedScheinDict.ContainsKey(patientID))
                    _PatientIdIndexedScheinDict.Add(patientID, null);

                Schein formerSchein = _PatientIdIndexedScheinDict[patientID];
                _PatientIdIndexedScheinDict[patientID] = value;

                // Assigning the Schein that is already stored raises nothing.
                if (formerSchein == value)
                    return;

                IScheinManagementService smService = ServiceManager.GetService<IScheinManagementService>();
                // Example: former id 5 and a new object with id 5 give no event; new id 7 gives
                // (patient, 7, 5); setting null gives (patient, null, 5).
                if (formerSchein == null || value == null || (formerSchein.ScheinId != value.ScheinId))
                {
                    var formerId = formerSchein == null ? null : (long?)formerSchein.ScheinId;
                    if (value == null)
                        smService.ThrowCurrentScheinChanged(patientID, (long?)null, formerId);
                    else
                        smService.ThrowCurrentScheinChanged(patientID, value.ScheinId, formerId);
                }
            }
        }
    }
}
