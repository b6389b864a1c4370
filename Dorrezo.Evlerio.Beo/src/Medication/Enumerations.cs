using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Medication
{
    /// <summary>
    /// The byte base type limits values to 0 to 255. Stopped is 0, so an unset state reads as
    /// Stopped.
    /// </summary>
    public enum MedicationState : byte
    {
        // Absetzen, Ende der Einnahme erreicht, Wirkstoff unwirksam geworden
        Stopped = 0,

        // notwendige Therapie, vorrübergehend
        Acute = 1,

        // Dauermedikation 
        Chronic = 2,

        // benannte Ausnahme in der Aussage der "bedarfsweisen Medikation"
        AsNeeded = 3
    }

    /// <summary>
    /// None is 0 and is the default of an unset prescription type.
    /// </summary>
    public enum PrescriptionType : byte
    {
        None = 0,
        KV = 1,
        BTM = 2,
        Private = 3,
    }

    /// <summary>
    /// NoSearchResult is 0, so an unset result means that nothing was found.
    /// </summary>
    public enum PharmaceuticalOccurenceResultType : byte
    {
        // No search engine result found.
        NoSearchResult = 0,

        // A ContinuousMedication-Object was found.
        ContinuousMedicationResult = 1,

        // A MedicationCategory-Object was found.
        MedicationCategoryResult = 2,

        // A UserPrescriptedMedication-Object was found.
        UserPrescriptedMedicationResult = 3,

        // A Medication-Object was found, which is part of a ContinuousMedication- and/or a UserPrescriptedMedication-List.
        EmergencyMedication = 4,

        // A (general)UserPrescripedListItem was found, and its type is not UserPrescriptedMedication.
        UserPrescriptedNonMedicationResult = 5,

        // An ATC found by a wildcard search; only the packages matching it are taken over.
        AtcWithPackageAgents = 6,
    }

    public enum MedicationCategoryEntryType : byte
    {
        /// <summary>
        /// PharmaceuticalOccurence is the only member and is 0, so it is also the default value.
        /// </summary>
        PharmaceuticalOccurence = 0
    }
}
