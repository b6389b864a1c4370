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
    }
}
