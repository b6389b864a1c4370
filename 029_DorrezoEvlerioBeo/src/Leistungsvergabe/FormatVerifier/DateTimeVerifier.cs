using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.FormatVerifier
{
    [Serializable]
    public enum DateTimeVerifier
    {
        CheckKind,
    }
}
