using System;

namespace Dorrezo.Evlerio.Beo.Phr
{
    /// <summary>
    /// Raised when a record entry detail was changed.
    /// </summary>
    public delegate void ChangedEventHandler(object sender, EventArgs e);
}
