using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Common.Services;

using Dorrezo.Common.DataContainer;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Zusatz-/Serviceklasse für Arriba-Funktionalität.
    /// </summary>
    public interface IArribaService : IService
    {
        /// <summary>
        /// Setzt den sichtbaren Zustand des Arriba-Buttons in der StatusBar.
        /// </summary>
        /// <param name="patient">Für dieser Patienten wird der Button geschaltet.</param>
        void SetArribaButtonActivity(Patient patient);

        /// <summary>
        /// Führt die Arriba-Funktionalität aus.
        /// </summary>
        bool ExecuteArriba();
    }
}
