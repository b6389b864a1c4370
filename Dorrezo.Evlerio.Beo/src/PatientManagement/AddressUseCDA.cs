namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// The CDA use codes of a telecom address (the "use" attribute), as the KIM/KV-Connect
    /// mailbox (099) reads them from an identity response. NULL stands for no or an unknown use.
    /// </summary>
    public enum AddressUseCDA
    {
        NULL = 0,
        /// <summary>Direkt (direct line)</summary>
        DIR,
        /// <summary>Hauptadresse (primary home)</summary>
        HP,
        /// <summary>Arbeitsplatz (work place)</summary>
        WP,
        /// <summary>Mobil (mobile contact)</summary>
        MC,
        /// <summary>Mobil, Arbeit</summary>
        TMPW,
    }
}
