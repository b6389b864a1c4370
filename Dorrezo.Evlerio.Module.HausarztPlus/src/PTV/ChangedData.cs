namespace Dorrezo.Evlerio.Module.HausarztPlus.PTV
{
    using System;

    /// <summary>
    /// Flags-Enum für Datensatzänderungen.
    /// </summary>
    [FlagsAttribute()]
    public enum ChangedData
    {
        /// <summary>
        /// Datensatz wurde nicht geändert.
        /// </summary>
        Unchanged = 0,
        /// <summary>
        /// "From" Datum wurde geändert.
        /// </summary>
        From = 1,
        /// <summary>
        /// "Until" Datum wurde geändert.
        /// </summary>
        Until = 2,
        /// <summary>
        /// "Requested" Datum wurde geändert.
        /// </summary>
        Requested = 4,
        /// <summary>
        /// "Rejected" Datum wurde geändert.
        /// </summary>
        Rejected = 8,
        /// <summary>
        /// "Cancelled" Datum wurde geändert.
        /// </summary>
        Cancelled = 16,
        /// <summary>
        /// "State" wurde geändert;
        /// </summary>
        State = 32
    }
}
