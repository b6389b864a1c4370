/*
 * Flag enums for card-presence checks and e-prescription actions.
 */
namespace Dorrezo.Evlerio.Module.Communication.Telematics
{
    using System;

    [Flags]
    public enum CardPresentCheckToBeDeleted
    {
        None,
        EHC,
        HPC,
        /// <summary>
        /// Under Flags this is 3, the same value as EHC | HPC.
        /// </summary>
        Both,
        NoDialog
    }

    [Flags]
    public enum EPrescriptionAction
    {
        Check = 1,
        Show = 2,
        Delete = 4,
        Dispense = 8,
        DeleteOrphans = 16
    }
}
