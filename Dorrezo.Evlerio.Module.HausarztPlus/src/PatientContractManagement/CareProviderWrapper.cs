using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;

namespace Dorrezo.Evlerio.Module.HausarztPlus.PatientContractManagement
{
    /// <summary>
    /// Wrapper fuer CareProviders
    /// </summary>
    public class CareProviderWrapper
    {
        #region Properties

        /// <summary>
        /// ID, name and participation are fixed at construction; the class has no setters.
        /// </summary>
        private long _ID;
        /// <summary>
        /// ID von CareProvider
        /// </summary>
        public long ID
        {
            get { return this._ID; }
        }

        private string _Name;
        /// <summary>
        /// Name von CareProvider
        /// </summary>
        public string Name
        {
            get { return this._Name; }
        }

        private CareProviderParticipation _CareProviderParticipation;
        /// <summary>
        /// CareProviderParticipation
        /// </summary>
        public CareProviderParticipation Participation
        {
            get { return this._CareProviderParticipation; }
        }

        #endregion

        #region Construction

        /// <summary>
        /// Erstellt eine neue Instanz der CareProviderWrapper-Klasse
        /// </summary>
        /// <param name="careProvider">CareProvider</param>
        public CareProviderWrapper(CareProvider careProvider)
        {
            // careProvider must not be null. Its ToString result becomes the text shown in the
            // doctor combo box.
            this._Name = careProvider.ToString();
            this._ID = careProvider.ID;
            // This overload has no participation, so Participation stays null.
            this._CareProviderParticipation = null;
        }

        /// <summary>
        /// Erstellt eine neue Instanz der CareProviderWrapper-Klasse
        /// </summary>
        /// <param name="careProvider">CareProvider</param>
        /// <param name="careProviderParticipation">CareProviderParticipation</param>
        public CareProviderWrapper(CareProvider careProvider, CareProviderParticipation careProviderParticipation)
        {
            this._Name = careProvider.ToString();
            this._ID = careProvider.ID;
            this._CareProviderParticipation = careProviderParticipation;
        }

        /// <summary>
        /// Erstellt eine neue Instanz der CareProviderWrapper-Klasse
        /// </summary>
        public CareProviderWrapper()
        {
            // ID is long.MinValue, Name is null and Participation keeps its default of null.
            this._Name = null;
            this._ID = long.MinValue;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Vergleicht ein CareProviderWrapper
        /// </summary>
        /// <param name="other">Anderes CareProviderWrapper</param>
        /// <returns>
        /// -1, falls ID sich nicht gleich sind
        /// 0, falls ID gleich sind
        /// </returns>
        public int CompareTo(CareProviderWrapper other)
        {
            // Only tests equality. It returns -1 for any difference and never 1, so it gives no
            // sort order. other must not be null.
            if (this.ID != other.ID)
            {
                return -1;
            }

            return 0;
        }

        #endregion
    }
}
