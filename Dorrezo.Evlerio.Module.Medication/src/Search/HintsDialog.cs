/*
 * Names the hint dialogs the search module can show; their implicit values start at zero.
 */
namespace Dorrezo.Evlerio.Module.Medication.Search
{
    public enum HintsDialog
    {
        TherapyHints,
        AMRMessages,
        AutIdemHints,
        Nutzenbewertungen,
        Praxisbesonderheiten
    }
}
