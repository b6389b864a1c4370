using System;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass
{
    /// <summary>
    /// Enum for representing the current pop out view
    /// </summary>
    internal enum ControlType
    {
        /// <summary>
        /// Without explicit values the members are numbered 0, 1 and 2 in declaration order, so
        /// reordering changes any stored or compared numeric value.
        /// </summary>
        OutsideView,
        PatientHeaderUC,
        TabControl
    }
}
