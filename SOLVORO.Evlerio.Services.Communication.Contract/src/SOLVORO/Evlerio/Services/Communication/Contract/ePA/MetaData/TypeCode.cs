/*
 * Maps between the program's own SystemEntryType values and a fixed catalogue of ePA document type
 * codes, each held as an ePAMetaEntry with a four-letter id, a code system URN and a German
 * display text. The forward direction prefers an entry's own easyTI type code and otherwise maps
 * its SystemEntryType through a switch whose default is Arztberichte. The reverse direction,
 * FromTypeCode, finds a catalogue entry by reflection over the public static ePAMetaEntry fields,
 * matching the id case-insensitively. It then maps only four entries back to a SystemEntryType and
 * returns Röntgenbefund for everything else.
 */
using Dorrezo.Evlerio.Beo.Phr;
using System;
using System.Linq;
using System.Reflection;

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA.MetaData
{
    /// <summary>
    /// FromTypeCode discovers the catalogue by reflection over public static ePAMetaEntry fields,
    /// so a field of that type added here becomes matchable by id with no separate list to update.
    /// </summary>
    public class TypeCode
    {
        #region TypeCodes

        // Anhang 7.2 und 8.2: Document types (PPT7.2)
        public static ePAMetaEntry Abrechnungsdokumente = new ePAMetaEntry("ABRE", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Abrechnungsdokumente");
        /// <summary>
        /// All entries share the same code system URN, so they differ only by id and display text;
        /// the ids are what FromTypeCode compares, ignoring case.
        /// </summary>
        public static ePAMetaEntry AdministrativeChecklisten = new ePAMetaEntry("ADCH", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Administrative Checklisten");
        public static ePAMetaEntry AnträgeundderenBescheide = new ePAMetaEntry("ANTR", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Anträge und deren Bescheide");
        public static ePAMetaEntry Anästhesiedokumente = new ePAMetaEntry("ANAE", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Anästhesiedokumente");
        public static ePAMetaEntry Arztberichte = new ePAMetaEntry("BERI", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Arztberichte");
        public static ePAMetaEntry ÄrztlicheBescheinigungen = new ePAMetaEntry("BESC", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Ärztliche Bescheinigungen");
        public static ePAMetaEntry ErgebnisseDiagnostik = new ePAMetaEntry("BEFU", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Ergebnisse Diagnostik");
        public static ePAMetaEntry Bestrahlungsdokumentation = new ePAMetaEntry("BSTR", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Bestrahlungsdokumentation");

        public static ePAMetaEntry Einweisungs_undAufnahmedokumente = new ePAMetaEntry("AUFN", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Einweisungs- und Aufnahmedokumente");
        public static ePAMetaEntry Einwilligungen_Aufklärungen = new ePAMetaEntry("EINW", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Einwilligungen/Aufklärungen");
        public static ePAMetaEntry Einlagerungsdokumente = new ePAMetaEntry("EINL", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Einlagerungsdokumente");
        public static ePAMetaEntry ErgebnisseFunktionsdiagnostik = new ePAMetaEntry("FUNK", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Ergebnisse Funktionsdiagnostik");
        public static ePAMetaEntry ErgebnissebildgebenderDiagnostik = new ePAMetaEntry("BILD", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Ergebnisse bildgebender Diagnostik");
        public static ePAMetaEntry Fallbesprechungen = new ePAMetaEntry("FALL", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Fallbesprechungen");
        public static ePAMetaEntry Fotodokumentation = new ePAMetaEntry("FOTO", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Fotodokumentation");
        public static ePAMetaEntry Therapiedokumentation = new ePAMetaEntry("FPRO", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Therapiedokumentation");
        public static ePAMetaEntry ErgebnisseImmunologie = new ePAMetaEntry("IMMU", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Ergebnisse Immunologie");
        public static ePAMetaEntry IntensivmedizinischeDokumente = new ePAMetaEntry("INTS", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Intensivmedizinische Dokumente");
        public static ePAMetaEntry Komplexbehandlungsbögen = new ePAMetaEntry("KOMP", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Komplexbehandlungsbögen");
        public static ePAMetaEntry MedikamentöseTherapien = new ePAMetaEntry("MEDI", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Medikamentöse Therapien");
        public static ePAMetaEntry ErgebnisseMikrobiologie = new ePAMetaEntry("MKRO", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Ergebnisse Mikrobiologie");
        public static ePAMetaEntry OP_Dokumente = new ePAMetaEntry("OPDK", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "OP-Dokumente");
        public static ePAMetaEntry OnkologischeDokumente = new ePAMetaEntry("ONKO", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Onkologische Dokumente");
        public static ePAMetaEntry Pathologiebefundberichte = new ePAMetaEntry("PATH", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Pathologiebefundberichte");
        public static ePAMetaEntry PatienteneigeneDokumente = new ePAMetaEntry("PATD", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Patienteneigene Dokumente");
        public static ePAMetaEntry Patienteninformationen = new ePAMetaEntry("PATI", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Patienteninformationen");
        public static ePAMetaEntry Pflegedokumentation = new ePAMetaEntry("PFLG", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Pflegedokumentation");
        public static ePAMetaEntry Qualitätssicherung = new ePAMetaEntry("QUAL", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Qualitätssicherung");
        public static ePAMetaEntry RettungsdienstlicheDokumente = new ePAMetaEntry("RETT", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Rettungsdienstliche Dokumente");
        public static ePAMetaEntry Schriftwechsel_administrativ = new ePAMetaEntry("SCHR", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Schriftwechsel (administrativ)");
        public static ePAMetaEntry Schwangerschafts_undGeburtsdokumentation = new ePAMetaEntry("GEBU", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Schwangerschafts- und Geburtsdokumentation");
        public static ePAMetaEntry Sozialdienstdokumente = new ePAMetaEntry("SOZI", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Sozialdienstdokumente");
        public static ePAMetaEntry Studiendokumente = new ePAMetaEntry("STUD", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Studiendokumente");
        public static ePAMetaEntry Transfusionsdokumente = new ePAMetaEntry("TRFU", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Transfusionsdokumente");
        public static ePAMetaEntry Transplantationsdokumente = new ePAMetaEntry("TRPL", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Transplantationsdokumente");
        public static ePAMetaEntry Verordnungen = new ePAMetaEntry("VERO", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Verordnungen");
        public static ePAMetaEntry Verträge = new ePAMetaEntry("VERT", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Verträge");
        public static ePAMetaEntry ErgebnisseVirologie = new ePAMetaEntry("VIRO", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Ergebnisse Virologie");
        public static ePAMetaEntry Wunddokumentation = new ePAMetaEntry("WUND", "urn:oid:1.3.6.1.4.1.19376.3.276.1.5.9", "Wunddokumentation");
        
        #endregion

        /// <summary>
        /// When a easyTI typecode exists in metadatataxonomy, combine that, else transform from system entry type
        /// </summary>
        /// <param name="entry"></param>
        /// <returns></returns>
        public static ePAMetaEntry FromSystemEntryType(ePAEntry entry)
        {
            // A null entry yields null rather than a default code, so callers must handle a null
            // result.
            if (entry == null)
            {
                return null;
            }

            // When an easyTI type code is present it wins, and EntryType is not consulted at all.
            if (entry.EntryTypeEasyTI != null)
            {
                return entry.EntryTypeEasyTI;
            }
            else
            {
                // Delegates to the enum overload below, so the same switch and default apply.
                return FromSystemEntryType(entry.EntryType);
            }
        }

        public static ePAMetaEntry FromSystemEntryType(SystemEntryType systemEntryType)
        {
            // Several types share one code, so this mapping is not reversible: EntlassungsBrief,
            // OpBericht, Arztbrief, Notaufnahmebrief, PrimärarztberichtKh and Arbeitsunfähigkeit
            // all give Arztberichte, but FromTypeCode maps Arztberichte back only to Arztbrief.
            switch (systemEntryType)
            {
                case SystemEntryType.EntlassungsBrief: return Arztberichte;
                case SystemEntryType.OpBericht: return Arztberichte;
                case SystemEntryType.Arztbrief: return Arztberichte;
                // ErgebnissebildgebenderDiagnostik is paired with Röntgenbefund and
                // ErgebnisseDiagnostik with Labor; FromTypeCode relies on these same
                // pairs, so changing one side means changing the other.
                case SystemEntryType.Röntgenbefund: return ErgebnissebildgebenderDiagnostik;
                case SystemEntryType.Labor: return ErgebnisseDiagnostik;
                case SystemEntryType.Notaufnahmebrief: return Arztberichte;
                case SystemEntryType.PrimärarztberichtKh: return Arztberichte;
                // Rezept also maps to MedikamentöseTherapien, but the reverse lookup returns
                // ABDAArzneimittelpass for that code.
                case SystemEntryType.ABDAArzneimittelpass: return MedikamentöseTherapien;
                case SystemEntryType.Rezept: return MedikamentöseTherapien;
                case SystemEntryType.Arbeitsunfähigkeit: return Arztberichte;
                // Operationsbericht is listed only to share the default; any value not named above
                // also gets Arztberichte.
                case SystemEntryType.Operationsbericht:
                default:
                    return Arztberichte;
            }
        }

        /// <summary>
        /// Get the first SystemEntryType where the mapped ePA type code matches the given type code.
        /// Usually you MUST have the exact same number of SystemEntryType and administered ePA type codes
        /// </summary>
        /// <param name="typeCode"></param>
        /// <returns></returns>
        public static SystemEntryType FromTypeCode(easyTI.easyTIsystemCode typeCode)
        {
            // Röntgenbefund is returned both when no id matches and when the matched entry is not
            // one of the four handled below; for example "PATH" matches Pathologiebefundberichte
            // yet still yields Röntgenbefund.
            SystemEntryType type = SystemEntryType.Röntgenbefund; // Fallback: Set arbritrary a valid entry type

            // Static fields are read with GetValue(null), and the list is rebuilt on every call;
            // sorting by DisplayText decides which entry Find returns if two fields ever share an
            // id.
            var eligibleTypeCodes = typeof(TypeCode).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.FieldType == typeof(ePAMetaEntry)).Select(f => (ePAMetaEntry)f.GetValue(null))
                .OrderBy(f=>f.DisplayText).ToList();

            // Both sides are upper-cased, so "abre", "Abre" and "ABRE" all match
            // Abrechnungsdokumente.
            if (eligibleTypeCodes.Exists(p => p.Id.ToUpper().Equals(typeCode.code.ToUpper())))
            {
                // Find scans the same sorted list as Exists and returns the first match. The list
                // holds the field values themselves, so the comparisons below see the same
                // instances as the fields.
                var eligibleTypeCode = eligibleTypeCodes.Find(p => p.Id.ToUpper().Equals(typeCode.code.ToUpper()));

                // Set fallback entries
                if (eligibleTypeCode.Equals(Arztberichte))
                {
                    // Reached for id "ABRE"? No: for id "BERI" in any case; Arztbrief stands in
                    // for all the types that FromSystemEntryType sends to Arztberichte.
                    type = SystemEntryType.Arztbrief;
                }
                else if (eligibleTypeCode.Equals(ErgebnisseDiagnostik))
                {
                    // Id "BEFU" lands here and is paired with Labor, the reverse of the Labor case
                    // in the switch.
                    type = SystemEntryType.Labor;
                }
                else if (eligibleTypeCode.Equals(ErgebnissebildgebenderDiagnostik))
                {
                    // Id "BILD" gives the same value as the fallback but is set explicitly to keep
                    // the pairing with the switch visible.
                    type = SystemEntryType.Röntgenbefund;
                }
                else if (eligibleTypeCode.Equals(MedikamentöseTherapien))
                {
                    // Id "MEDI" yields ABDAArzneimittelpass rather than Rezept, although both map
                    // forward to MedikamentöseTherapien.
                    type = SystemEntryType.ABDAArzneimittelpass;
                }
            }
            // Ids matching other catalogue entries fall through all four checks and keep the
            // Röntgenbefund fallback set at the start.
            return type;
        }
    }
}
