using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Common.Services;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.Client.Services
{
    /// <summary>
    /// Die Interface Beschreibung für die ServiceKlasse des Statistikmoduls.
    /// </summary>
    public interface IDailyStatisticService : IService
    {
        /// <summary>
        /// Aktualisiert alle Tagesstatistikfenster.
        /// <para>
        ///  Wird dies bei geschlossenem Arbeitsplatzbaum aufgerufen,
        ///  so wird das Aktualisierungstag gesetzt.
        /// </para>
        /// </summary>
        /// <param name="patientId">id of patient</param>
        /// <param name="winContext">The win context.</param>
        void Update(long patientId, IWin32Window winContext);

        /// <summary>
        /// Determines whether [is daily statistic window] [the specified window].
        /// </summary>
        /// <param name="window">The window.</param>
        /// <returns>
        ///   <c>true</c> if [is daily statistic window] [the specified window]; otherwise, <c>false</c>.
        /// </returns>
        bool IsDailyStatisticWindow(IChildWindow window);
    }
}
