using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Leistungsvergabe.FormatVerifier
{
    [Serializable]
    public partial class VerifierResult
    {
    }
}
