using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.ScheinManagement
{
    [Serializable]
    public enum PrivatTextKennzeichen
    {
        Ambulant,
    }
}
