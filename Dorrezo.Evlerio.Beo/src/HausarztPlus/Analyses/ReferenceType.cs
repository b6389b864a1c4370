/*
 * Lists the kinds of item an analysis entry can refer to, each with a German display label. The
 * members take implicit values 0 to 8 in declaration order, so inserting or reordering members
 * changes their numbers.
 */
namespace Dorrezo.Evlerio.Beo.HausarztPlus.Analyses
{
    public enum ReferenceType
    {
        /// <summary>
        /// NoInfo is 0, the default of an unset value, so such a value is shown as Keine Angaben.
        /// </summary>
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Keine Angaben", false)]
        NoInfo,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Leistung", false)]
        Leistung,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Patient", false)]
        Patient,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Diagnose", false)]
        Diagnosis,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Überweisung", false)]
        Referral,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Praxisgebuehr", false)]
        PraxisFee,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Vertragsidentifikator", false)]
        ContractIdentifier,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Arzneimittel", false)]
        Medicament,
        [Dorrezo.Evlerio.Beo.Forms.DisplayText("Rezept", false)]
        Recipe
    }
}
