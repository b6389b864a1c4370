/*
 * These group states have no labels; Unchanged is 0 and so is the default.
 */
namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes
{
    public enum PTVGroupState
    {
        Unchanged,
        NewParticipation,
        NewlyTerminated,
        InVerification,
        NewlyDenied
    }
}
