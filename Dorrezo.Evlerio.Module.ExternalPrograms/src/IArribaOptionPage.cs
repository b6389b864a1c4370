using System;

namespace Dorrezo.Evlerio.Module.ExternalPrograms
{
    /// <summary>
    /// Interface for Zoll-Arriba parameter page.
    /// </summary>
    public interface IArribaOptionPage
    {
        /// <summary>
        /// Path of Zoll-Arriba file.
        /// </summary>
        String FileName {get; set;}

        /// <summary>
        /// Interval of timer, which checks if bdt exists.
        /// </summary>
        Int32 Interval { get; set; }
    }
}
