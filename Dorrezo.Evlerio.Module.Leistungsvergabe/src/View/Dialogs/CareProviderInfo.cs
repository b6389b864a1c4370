namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs
{
    /// <summary>
    /// A care provider as one choice of the care-provider change: his id, the LANR the services
    /// are booked under and, for an ASV choice, the ASV team number.
    /// </summary>
    internal class CareProviderInfo
    {
        public CareProviderInfo(long careProviderId, string careProviderNumber)
            : this(careProviderId, careProviderNumber, null)
        {
        }

        public CareProviderInfo(long careProviderId, string careProviderNumber, string careProviderASVNumber)
        {
            CareProviderId = careProviderId;
            CareProviderNumber = careProviderNumber;
            CareProviderASVNumber = careProviderASVNumber;
        }

        public long CareProviderId { get; private set; }
        public string CareProviderNumber { get; private set; }
        public string CareProviderASVNumber { get; private set; }
    }
}
