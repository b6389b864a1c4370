using SOLVORO.Evlerio.Services.Communication.Contract.ePA.MetaData;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Medication;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Common.FHIRSerializable;
using Dorrezo.Common.FHIRSerializable.eErsatzbescheinigung;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA
{
    /// <summary>
    /// Eintrag in der elektronischen Patientenakte (ePA)
    /// </summary>
    public class ePAEntry
    {
        /// <summary>
        /// Konstruktor ohne weitere Aufgaben
        /// </summary>
        public ePAEntry()
        {
        }

        /// <summary>
        /// Legt einen Eintrag auf Basis eines Patientendokuments an
        /// </summary>
        /// <param name="pre">der Patienteneintrag</param>
        /// <param name="lanrFachGruppen">Fachgruppen der LANR des Bedieners</param>
        /// <param name="file">der Anhang</param>
        public static ePAEntry FromPatientRecordEntry(PatientRecordEntry pre, Dictionary<string, KeytabEntry[]> lanrFachGruppen, KeyValuePair<string, byte[]> file)
        {
            // ShortText defaults to the short detail text; only a medication entry whose detail is
            // a ContinuousMedication replaces it with the pharmaceutical central number.
            string description = pre.DetailTextShort;
            // Starts from the practice type and remaps it to the record category below; types not
            // listed pass through unchanged.
            SystemEntryType sysType = pre.EntryType.SystemEntryType;
            // Each check tests the original pre.EntryType value, not sysType, so the order of
            // these ifs does not matter and no mapping chains into another.
            if (pre.EntryType.SystemEntryType == SystemEntryType.ArztBrief) //INFO Dorrezo.Evlerio.Beo.Phr.SystemEntryType.ArztBrief 1 EntryCategory.Arztbriefe
                sysType = SystemEntryType.Arztbrief;
            if (pre.EntryType.SystemEntryType == SystemEntryType.Medication) //INFO Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Medication 24 EntryCategory.Medication
            {
                sysType = SystemEntryType.Medikationsliste;
                // EntryDetail may be another type or null; the as-cast then yields null and the
                // description stays DetailTextShort.
                ContinuousMedication cm = pre.EntryDetail as ContinuousMedication;
                if (cm != null) description = cm.PharmaceuticalCentralNumber;
            }
            if (pre.EntryType.SystemEntryType == SystemEntryType.Radiology) //INFO Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Radiology 4 EntryCategory.Beratung|Radiologie
                sysType = SystemEntryType.Befund;
            if (pre.EntryType.SystemEntryType == SystemEntryType.AerztlicheBescheinigung) //INFO Dorrezo.Evlerio.Beo.Phr.SystemEntryType.AerztlicheBescheinigung 3 EntryCategory.Arztbriefe
                sysType = SystemEntryType.Arztbrief;
            if (pre.EntryType.SystemEntryType == SystemEntryType.Labor) //INFO Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Labor 5 EntryCategory.Laborbefund
                sysType = SystemEntryType.Laborbefund;
            if (pre.EntryType.SystemEntryType == SystemEntryType.Vorsorgeuntersuchung) //INFO Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Vorsorgeuntersuchung 6 EntryCategory.AerztlicheBescheinigung|EntryCategory.Beratung|EntryCategory.Vorsorgeuntersuchung
                sysType = SystemEntryType.Vorsorge;
            if (pre.EntryType.SystemEntryType == SystemEntryType.Rezept) //INFO Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Rezept 40 EntryCategory.Rezepte
                sysType = SystemEntryType.Verordnung;
            if (pre.EntryType.SystemEntryType == SystemEntryType.GynBefund) //INFO Dorrezo.Evlerio.Beo.Phr.SystemEntryType.GynBefund 17 EntryCategory.Beratung
                sysType = SystemEntryType.Befund;
            if (pre.EntryType.SystemEntryType == SystemEntryType.Vaccinations) //INFO Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Vaccinations 7 EntryCategory.Medication
                sysType = SystemEntryType.Medikationsliste;
            if (pre.EntryType.SystemEntryType == SystemEntryType.Document) //INFO Dorrezo.Evlerio.Beo.Phr.SystemEntryType.Document 8 EntryCategory.AerztlicheBescheinigung
                sysType = SystemEntryType.Arztbrief;
            if (pre.EntryType.SystemEntryType == SystemEntryType.ZahnarztBefund) //INFO Dorrezo.Evlerio.Beo.Phr.SystemEntryType.ZahnarztBefund 75 EntryCategory.Zahnbehandlung
                sysType = SystemEntryType.Zahnbehandlung;
            // Collects every public static ePAMetaEntry field of AuthorSpecialty by reflection,
            // sorted by DisplayText, so the first match below is the alphabetically first one, not
            // the declaration order.
            List<ePAMetaEntry> specialities = typeof(AuthorSpecialty).GetFields(BindingFlags.Public | BindingFlags.Static)
                        .Where(f => f.FieldType == typeof(ePAMetaEntry))
                        .Select(f => (ePAMetaEntry)f.GetValue(null)).OrderBy(f => f.DisplayText).ToList();

            //Default-Werte für Metadaten in der ePA 
            ePAMetaEntry cct = ContentTypeCode.Patientenkontakt; // inhaltlicher Typ des Dokuments - siehe Anlage 9|Tabelle 3: Metadaten für Dokumenteinträge
            // These defaults stay in effect for every entry; only the author specialty is refined
            // below.
            ePAMetaEntry set = PracticeSetting.Allgemeinmedizin; // Fachrichtung des Autors des Dokuments - siehe Anlage 9|Tabelle 6: Kodierung der Werte für PracticeSetting
            ePAMetaEntry hft = HealthcareFacilityType.ResidentPhysician; // Einrichtungsart des Autors des Dokuments - ResidentPhysician ... inheritated from Arztbrief Dokumentation (Anlage 9|Tabelle 4: Kodierung der Werte für HealthCareSerivceSetting) möglich aber nicht zwingend nötig
            ePAMetaEntry ase = AuthorSpecialty.FAAllgemeinmedizin; // Fachrichtung des Autors des Dokuments - siehe Anlage 9|Tabelle 5: Kodierung der Werte für AuthorSpecialty
            // um auf einer Einrichtungsgruppe basierende Fachrichtungen abilden zu ermöglichen werden alle Fachgruppen, welche die aktuelle Lanr in ihren Mitgliedschaften hat hier gesammelt
            List<KeytabEntry> lanrKts = new List<KeytabEntry>();
            // Without specialty groups for the LANR, the author specialty stays
            // FAAllgemeinmedizin.
            if (lanrFachGruppen != null && lanrFachGruppen.Count > 0)
            {
                lanrKts = new List<KeytabEntry>();
                // Only the first dictionary value is used; the groups of any further LANR keys are
                // ignored, and dictionary order decides which one that is.
                lanrKts.AddRange(lanrFachGruppen.Values.FirstOrDefault());
                foreach (ePAMetaEntry mde in specialities) // abgerufene Werte werden mit den kodierten Werten aus Anlage 9 | Tabelle 5: Kodierung der Werte für AuthorSpecialty verglichen
                {
                    // Substring match: a specialty whose DisplayText is contained in a group
                    // definition wins, so a short display text can match longer definitions before
                    // a more specific one is reached.
                    if (lanrKts.Exists(p => p.Definition.Contains(mde.DisplayText)))
                    {
                        ase = mde;
                        break; // wird ein Value gefunden wird hier aus der Schleife ausgebrochen
                    }
                }
            }
            // Access type Created marks this as an outgoing entry, as opposed to Read for entries
            // built from a received bundle.
            ePAEntry ent = new ePAEntry
            {
                AccessType = ePAAccessType.Created,
                CareProviderId = pre.CareProviderId,
                CostCenterId = pre.CostCenterId,
                PatientRecordEntryId = pre.IdEntry,
                Created = DateTime.Now,
                EntryType = sysType,
                ShortText = description,
                Text = pre.DetailText,
                UserId = pre.UserId,
                EntryTypeEasyTI = MetaData.TypeCode.FromSystemEntryType(sysType),
                ClassCodeEasyTI = ClassCode.FromSystemEntryType(sysType),
                ContentTypeEasyTI = cct,
                AuthorSpecialityEasyTI = ase,
                PracticeSettingEasyTI = set,
                SurgeryEasyTI =hft,
                Container = new ePAAttachmentContainer
                {
                    Creation = DateTime.Now,
                    ContentType = "application/pdf",
                    FileContent = file.Value,
                    FileName = file.Key,
                    Hash = file.GetHashCode().ToString(),
                    Language = "de-DE",
                    Size = file.Value.Length,
                    Title = file.Key,
                    Url = file.Key,
                }
            };
            return ent;
        }

        /// <summary>
        /// Füllt anhand eines bekannten Bundles die Einträge. Dabei entspricht ein Entry einem ePAEntrty bzw. SwssEntry
        /// </summary>
        /// <param name="fhirBundle"></param>
        /// <returns></returns>
        public static List<ePAEntry> FromStringBundle(string fhirBundle)
        {
            // serialize XML-String to FHIRBundle
            XmlSerializer ser = new XmlSerializer(typeof(FHIRBundle));
            // The string is encoded as UTF-8 before deserializing; bundle.entry is used without a
            // null check, so a bundle without entries fails below.
            FHIRBundle bundle = ser.Deserialize(new MemoryStream(Encoding.UTF8.GetBytes(fhirBundle))) as FHIRBundle;

            var lstPatientSwssEntry = new List<ePAEntry>();

            foreach (var entry in bundle.entry)
            {
                ePAEntry pat = FromFHIREntry(entry);
                // Entries without a resource yield null and are skipped, so the result can be
                // shorter than the bundle or empty.
                if (pat != null)
                {
                    // Eintrag hinzufügen
                    lstPatientSwssEntry.Add(pat);
                }
            }
            return lstPatientSwssEntry;
        }

        /// <summary>
        /// erzeugt anhand eines FHIR-Entry-Knotens einen ePA-Eintrag
        /// </summary>
        /// <param name="entry">der konkrete XML-Knoten</param>
        /// <returns>der zusammengefasste ePA-Eintrag gegenüber aufrufenden Methode</returns>
        public static ePAEntry FromFHIREntry(FHIREntry entry)
        {
            // A node without a resource returns null; callers such as FromStringBundle drop those.
            if (entry.resource != null)
            {
                // cast to PatientenkurzaktenDokument
                EPAMHDDocumentReference doc = entry.resource.ResourceContent as EPAMHDDocumentReference;
                if (doc == null)
                    return null;

                // doc is the result of an as-cast; a resource of another type returned null
                // above.
                ePAEntry pat = new ePAEntry
                {
                    ShortText = GetValue(doc.description),
                    AccessType = ePAAccessType.Read,
                    EntryType = ClassCode.ToSystemEntryType(doc)
                };
                // Without content or attachment the entry has no Container, and Text and Created
                // keep their defaults.
                if (doc.content != null && doc.content.attachment != null)
                {
                    ePAAttachmentContainer pac = new ePAAttachmentContainer
                    {
                        Identifier = GetValue(doc.identifier.value),
                        FileName = GetValue(doc.content.attachment.title),
                        ContentType = GetValue(doc.content.attachment.contentType),
                        Language = GetValue(doc.content.attachment.language),
                        Url = GetValue(doc.content.attachment.url),
                        Size = GetSize(GetValue(doc.content.attachment.size)),
                        Hash = GetValue(doc.content.attachment.hash),
                        Title = GetValue(doc.content.attachment.title),
                        Creation = GetCreationTime(doc.content.attachment),
                    };

                    // set default file extension
                    // see issue SCCAR-1082
                    pac.FileExtension = "pdf";
                    // Extension is the part after the last dot, e.g. "befund.v2.pdf" gives "pdf";
                    // a name without a dot keeps "pdf".
                    if (pac.FileName.Contains("."))
                    {
                        pac.FileExtension = pac.FileName.Split('.').Last();
                    }

                    // Format fields stay null when the document carries no format coding.
                    if (doc.content.format != null)
                    {
                        pac.Format_Code = GetValue(doc.content.format.code);
                        pac.Format_System = GetValue(doc.content.format.system);
                        pac.Format_Display = GetValue(doc.content.format.display);
                    }
                    pat.Container = pac;

                    // Text is built from the raw title and size values, e.g. "Bericht.pdf (Größe:
                    // 1024)".
                    pat.Text = GetDescriptionText(doc.content.attachment);
                    // Created stays at DateTime.MinValue when the creation time is missing or
                    // unparsable.
                    if (pac.Creation.HasValue)
                    {
                        pat.Created = pac.Creation.Value;
                    }
                }
                return pat;
            }

            return null;
        }
        /// <summary>
        /// Missing or non-numeric sizes give 0; TryParse also leaves 0 on overflow beyond int
        /// range.
        /// </summary>
        private static int GetSize(string sizeStr)
        {
            if (!string.IsNullOrEmpty(sizeStr))
            {
                int size = 0;
                int.TryParse(sizeStr, out size);
                return size;
            }
            return 0;
        }

        /// <summary>
        /// Parses with the current culture settings; an unparsable or empty value gives null rather
        /// than throwing.
        /// </summary>
        private static DateTime? GetCreationTime(FHIRAttachment attachment)
        {
            if (attachment == null)
                return null;

            string creation = GetValue(attachment.creation);
            DateTime dat;
            if (DateTime.TryParse(creation, out dat))
            {
                return dat;
            }

            return null;
        }

        private static string GetDescriptionText(FHIRAttachment attachment)
        {
            if (attachment == null)
                return string.Empty;

            // A missing title or size is shown as an empty string via GetValue.
            return string.Format("{0} (Größe: {1})", GetValue(attachment.title), GetValue(attachment.size));
        }

        /// <summary>
        /// Maps a missing FHIR value to an empty string so the string fields above are never null
        /// from this path.
        /// </summary>
        private static string GetValue(FHIRGenericValue item)
        {
            if (item == null)
            {
                return string.Empty;
            }
            return item.GetValue();
        }

        /// <summary>
        /// Filiale
        /// </summary>
        public long CostCenterId { get; set; }
        /// <summary>
        /// Eintragungslogin
        /// </summary>
        public long CareProviderId { get; set; }
        /// <summary>
        /// löst den Aufruf aus
        /// </summary>
        public long UserId { get; set; }
        /// <summary>
        /// ID des Reference-Objekts der PTmandantenDB
        /// </summary>
        public long PatientRecordEntryId { get; set; }
        /// <summary>
        /// Autor
        /// </summary>
        public string Author { get; set; }
        /// <summary>
        /// die Kurzbezeichnung des Eintrags
        /// ggf mit Empfänger des Dokuments für Send-Prozesse
        /// </summary>
        public string ShortText { get; set; }
        /// <summary>
        /// der erweiterte Text des Eintrags - bildet ggf ein ATC-Konstrukt o. Ä. ab
        /// </summary>
        public string Text { get; set; }
        /// <summary>
        /// der Zugriffstyp auf den Eintrag
        /// </summary>
        public ePAAccessType AccessType { get; set; }
        /// <summary>
        /// Anlagezeit des Eintrags
        /// </summary>
        public DateTime Created { get; set; }
        /// <summary>
        /// Zeitstempel Updated
        /// </summary>
        public DateTime Updated { get; set; }
        /// <summary>
        /// markiert den Eintrag als gelöscht
        /// </summary>
        public bool Deleted { get; set; }
        /// <summary>
        /// SystemEntryType des Eintrags
        /// </summary>
        public SystemEntryType EntryType { get; set; }
        /// <summary>
        /// der unter EasyTI bekannte Wert für die Fachrichtung des Autors des Dokuments
        /// </summary>
        public ePAMetaEntry AuthorSpecialityEasyTI { get; set; }
        /// <summary>
        /// der unter EasyTI bekannte Wert für den Typ des Eintrags
        /// </summary>
        public ePAMetaEntry EntryTypeEasyTI { get; set; }
        /// <summary>
        /// der unter EasyTI bekannte Wert für die Dokumentklasse des Eintrags
        /// </summary>
        public ePAMetaEntry ClassCodeEasyTI { get; set; }
        /// <summary>
        ///der unter EasyTI bekannte Wert für den Typ des inhaltlichen Dokuments - Anlage-9 bzw. HL7-ePA Nutzungsvorgaben CPedPrevCare version 2 3.276.170
        /// </summary>
        public ePAMetaEntry ContentTypeEasyTI { get; set; }
        /// <summary>
        ///der unter EasyTI bekannte Wert für die Einrichtungsart - Anlage-9 bzw. HL7-ePA Nutzungsvorgaben CPedPrevCare version 2 3.276.162
        /// </summary>
        public ePAMetaEntry SurgeryEasyTI { get; set; }
        /// <summary>
        /// der unter EasyTI bekannte Wert für die medizinische Fachrichtung des Autors - Anlage-9 bzw. HL7-ePA Nutzungsvorgaben CPedPrevCare version 2 3.276.25
        /// </summary>
        public ePAMetaEntry PracticeSettingEasyTI { get; set; }
        /// <summary>
        /// Attachment, welches bei Lese-Jobs bestückt wird
        /// </summary>
        public ePAAttachmentContainer Container { get; set; }
        /// <summary>
        /// UUID des Patienten im HIE (PSV)
        /// </summary>
        public string PatientUUID { get; set; }
        /// <summary>
        /// UUID des Eintrags im HIE (GENT)
        /// </summary>
        public string EntryUUID { get; set; }
        /// <summary>
        /// bei Dokumenten: Identifier des Dokuments
        /// </summary>
        public string DocumentIdentifier { get; set; }
        /// <summary>
        /// ErrorMessage - sofern vorhanden - ist im Ergebnis-Eintrag ein Fehler abgelegt
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// füllt die Patientendokumentation des Patienten auf
        /// </summary>
        /// <param name="userId">der aktuelle Bediener</param>
        /// <param name="patientId">der Patient der eTransferData zugeordnet ist</param>
        /// <param name="et">der aktuelle Eintragungstyp</param>
        /// <returns></returns>
        public PatientRecordEntry ToPatientRecordEntry(long userId, long patientId, EntryType et)
        {
            // Imported entries are marked read-only and imported, and keep the original texts
            // separately so later edits can be compared to them.
            PatientRecordEntry ret = new PatientRecordEntry();
            ret.CareProviderId = CareProviderId;
            ret.CostCenterId = CostCenterId;
            ret.UserId = userId;
            ret.DetailText = Text;
            ret.DetailTextShort = ShortText;
            // Attachments are not carried over; only texts and identifiers are copied.
            ret.EntryFiles = null;
            ret.EntryType = et;
            ret.IsImportedFromPrg = true;
            ret.OrgDetailText = Text;
            ret.OrgDetailTextShort = ShortText;
            ret.PatientId = patientId;
            ret.ReadOnly = true;
            // EntryUUID becomes the third-party ID, linking the practice entry back to the record
            // entry.
            ret.ThirdPartyId = EntryUUID;
            // The insertion time is the import time, not the entry's Created value.
            ret.TimeInserted = DateTime.Now;
            return ret;
        }
    }
}
