using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    [Serializable]
    public enum CommunicationEntryType
    {
        Email,
        EmergencyPhone,
        Fax,
        None,
        Phone,
        Telegram,
        Telex,
        Web,
        // An entry of no known kind, and an organisation's entry (as the medication module's package details list them).
        Unknown,
        Org,
    }
}
