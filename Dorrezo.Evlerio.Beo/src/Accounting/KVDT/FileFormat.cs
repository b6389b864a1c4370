using System;

namespace Dorrezo.Evlerio.Beo.Accounting.KVDT
{
    /// <summary>
    /// Format of a file the accounting check (XPM) returns. The server names the formats
    /// Pdf, Xdt and Text, the client PDF, PDT and TXT: both names stand for one value.
    /// </summary>
    [Serializable]
    public enum FileFormat
    {
        Unknown = 0,
        PDF = 1,
        PDT = 2,
        TXT = 3,
        Con = 4,
        Pdf = PDF,
        Xdt = PDT,
        Text = TXT
    }
}
