/*
 * Event arguments carrying one CareProviderParticipation, stored at construction and exposed
 * read-only; the constructor does not check for null, so handlers may receive null.
 */
using System;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security.Wrapper;

namespace Dorrezo.Evlerio.Client.Services
{
    public class CareProviderParticipationChangedEventArgs : EventArgs
    {
        private CareProviderParticipation careProviderParticiaption;

        public CareProviderParticipationChangedEventArgs(CareProviderParticipation careProviderParticiaption)
        {
            this.careProviderParticiaption = careProviderParticiaption;
        }
        public CareProviderParticipation CareProviderParticipation => careProviderParticiaption;
    }
}
