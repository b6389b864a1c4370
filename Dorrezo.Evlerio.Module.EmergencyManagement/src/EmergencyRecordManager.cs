/*
 * Wraps one emergency record and supplies its data, typed as cave notes,
 * diagnoses/operations/procedures, medications and incompatibilities, each stored as XML in the
 * entries of the record's latest version. LatestVersion is the hub: on first read it asks the
 * emergency service for the latest stored version, matches it against the record's own version
 * list, and caches it, so GetEntries, GetCave, SetCave, GetDOPs, GetMeds, GetAUs and the export
 * all work on that one cached object. CreateGematicEmergencyRecord combines those entries with
 * patient master data, the insurance card and the record's physician and contact into one XML
 * string. Client services, the patient and the card are fetched on first use and cached;
 * PatientID, and with it most data access, needs the record passed to the public constructor.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.EmergencyManagement;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.PatientManagement;

using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Module.EmergencyManagement
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    internal class EmergencyRecordManager
    {
        #region members
        /// <summary>
        /// Assigned only by the public constructor, which rejects null, so every member reading it
        /// sees the same record for the manager's lifetime.
        /// </summary>
        private EmergencyRecord _Record;
        /// <summary>
        /// Filled by the constructor keyed by EmergencyRecordVersionID, while LatestVersion adds a
        /// freshly built version keyed by its Version number; SortedList.Add throws
        /// ArgumentException if that key is already present.
        /// </summary>
        SortedList<long, EmergencyRecordVersion> versions;
        IEmergencyManagementService _EmService;

        /// <summary>
        /// These three fields hold only the list returned by the last read of the matching
        /// property; they are overwritten on each read and never read back.
        /// </summary>
        List<Incompatibility> _Incompatibilities;
        List<EmergencyDiagnosisOps> _EmergencyDiagnosesOps;
        List<EmergencyMedication> _EmergencyMedications;

        System.Windows.Forms.IWin32Window _Owner;

        /// <summary>
        /// Cache behind LatestVersion; while null, the next read resolves the version again through
        /// the service.
        /// </summary>
        EmergencyRecordVersion _LatestVersion;
        private IUserManagementService _UmService;
        private IScheinManagementService _SmService;

        Patient _Patient;
        IPatientManagementService _PmService;

        KVK _Kvk;
        IDiagnosisService _DiaService;

        ICommunicationService _CommService;

        IMedicationService _MedService;

        /// <summary>
        /// Built once from Record on first access to PrintDocument and reused afterwards.
        /// </summary>
        EmergencyDataPrintDocument _PrintDocument;
        #endregion

        #region properties
        /// <summary>
        /// Resolved from ServiceManager on first use and cached; a missing registration throws a
        /// plain Exception on every access until one exists. UmService, SmService, PmService,
        /// DiaService, CommService and MedService follow the same pattern.
        /// </summary>
        internal IEmergencyManagementService EmService
        {
            get
            {
                if (_EmService == null)
                {
                    _EmService = ServiceManager.GetService<IEmergencyManagementService>();
                    if (_EmService == null)
                    {
                        throw new Exception("em service not found.");
                    }
                }
                return _EmService;
            }
        }

        
        /// <summary>
        /// Calls the service on every read, so two reads mean two service calls; this list comes
        /// from the service for the patient, not from the latest version's entries as GetAUs does.
        /// </summary>
        internal List<Incompatibility> Incompatibilities
        {
            get
            {
                _Incompatibilities = EmService.GetEmergencyIncompatibilitiesOfPatient(this.PatientID, this._Owner);
                
                return _Incompatibilities;
            }
        }

        /// <summary>
        /// Like Incompatibilities, re-fetched from the service on each read and independent of
        /// GetDOPs.
        /// </summary>
        internal List<EmergencyDiagnosisOps> EmergencyDiagnosesOps
        {
            get
            {
                _EmergencyDiagnosesOps = EmService.GetEmergencyDiagnosisOpsOfPatient(this.PatientID, this._Owner);

                return _EmergencyDiagnosesOps;
            }
        }

        /// <summary>
        /// Re-fetched from the service on each read and independent of GetMeds.
        /// </summary>
        internal List<EmergencyMedication> EmergencyMedications
        {
            get
            {
                _EmergencyMedications = EmService.GetEmergencyMedicationsByPatientID(this.PatientID, this._Owner);

                return _EmergencyMedications;
            }
        }


        internal EmergencyRecordVersion LatestVersion
        {
            get
            {
                if (_LatestVersion == null)
                {
                    // Resolution only happens while the cache is null; once set, later reads
                    // return the same object without asking the service.
                    _LatestVersion = EmService.GetLatestEmergencyRecordVersion(this.PatientID, this._Owner);

                    // beware! the CDA-VersionNo is int32
                    if (_LatestVersion == null)
                    {
                        // Service returned nothing: fall back to the first entry of the record's
                        // own version list, or build a new version if that list is empty.
                        if (_Record.Versions.Count > 0)
                        {
                            // there is something wrong with the local version number or we created a new record that was not yet stored.
                            _LatestVersion = _Record.Versions[0];
                        }
                        else
                        {
                            // construct a new empty version
                            // CAUTION: make sure this version is not used as the quasi-original version
                            _LatestVersion = new EmergencyRecordVersion();
                            // Ties the new version to this record and registers it in both lists,
                            // so entries added to it through SetCave are reachable from
                            // Record.Versions.
                            _LatestVersion.EmergencyRecordID = _Record.EmergencyRecordID;
                            // add
                            versions.Add(_LatestVersion.Version, _LatestVersion);
                            _Record.Versions.Add(_LatestVersion);
                        }
                    }
                    else
                    {
                        // include the original in the versions list where the visibility is not triggered by request from the UI.
                        int idx = -1;
                        // Linear search by Version number so that, when the record already holds
                        // that version, its local instance is used instead of the fetched copy.
                        // Example: the service returns version 3 and Record.Versions contains an
                        // object with Version 3; the cache then points to the local object and
                        // edits go into the record.
                        for (int i = 0; i < _Record.Versions.Count; i++)
                        {
                            if (_Record.Versions[i].Version == _LatestVersion.Version)
                            {
                                idx = i;
                                break;
                            }
                        }
                        if (idx > -1)
                        {
                            _LatestVersion = _Record.Versions[idx];
                        }
                        else
                        {
                            // Version not yet known locally: the fetched object is appended to the
                            // record's list, but not to the sorted versions list.
                            _Record.Versions.Add(_LatestVersion);
                        }
                    }
                }
                return _LatestVersion;
            }
            set
            {
                // Replaces the cache without touching either version list; assigning null makes
                // the next read resolve again.
                _LatestVersion = value;
            }
        }

        /// <summary>
        /// Throws InvalidOperationException when no record is set; Incompatibilities, Patient, Kvk
        /// and LatestVersion all depend on this value.
        /// </summary>
        internal long PatientID
        {
            get 
            {
                if (this._Record == null)
                {
                    throw new InvalidOperationException("no record available for extracting patient id");
                }
                return this._Record.PatientID;
            }
        }

        internal EmergencyRecord Record
        {
            get { return _Record; }            
        }
        
        internal IUserManagementService UmService
        {
          get
            {
                if (_UmService == null)
                {
                    _UmService = ServiceManager.GetService<IUserManagementService>();
                    if (_UmService == null)
                    {
                        throw new Exception("um service not found.");
                    }
                }
                return _UmService;
            }
        }


        internal IScheinManagementService SmService
        {
            get
            {
                if (_SmService == null)
                {
                    _SmService = ServiceManager.GetService<IScheinManagementService>();
                    if (_SmService == null)
                    {
                        throw new Exception("sm service not found.");
                    }
                }
                return _SmService;
            }
        }

        internal IPatientManagementService PmService
        {
            get
            {
                if (_PmService == null)
                {
                    _PmService = ServiceManager.GetService<IPatientManagementService>();
                    if (_PmService == null)
                    {
                        throw new Exception("pm service not found.");
                    }
                }
                return _PmService;
            }
        }
        internal IDiagnosisService DiaService
        {
            get
            {
                if (_DiaService == null)
                {
                    _DiaService = ServiceManager.GetService<IDiagnosisService>();
                    if (_DiaService == null)
                    {
                        throw new Exception("dia service not found.");
                    }
                }
                return _DiaService;
            }
        }

        /// <summary>
        /// Fetched once through PmService and cached; a patient that cannot be found raises
        /// ArgumentOutOfRangeException, which also aborts CreateGematicEmergencyRecord.
        /// </summary>
        internal Patient Patient
        {
            get
            {
                if (_Patient == null)
                {
                    _Patient = PmService.GetPatientByID(this.PatientID, this._Owner);
                    if (_Patient == null)
                    {
                        throw new ArgumentOutOfRangeException("patient id");
                    }
                }
                return _Patient;
            }
        }

        internal KVK Kvk
        {
            get
            {
                if (_Kvk == null)
                {
                    // Uses the current time at first access to pick the quarter; a null result is
                    // not cached, so each later read queries the service again.
                    _Kvk = PmService.GetKvkForQuarter(this.PatientID, DateTime.Now,true, this._Owner);
                }
                return _Kvk;
            }
        }
        
        internal ICommunicationService CommService
        {
            get
            {
                if (_CommService == null)
                {
                    _CommService = ServiceManager.GetService<ICommunicationService>();
                    if (_CommService == null)
                    {
                        throw new Exception("communication service not found.");
                    }
                }
                return _CommService;
            }
        }

        internal IMedicationService MedService
        {
            get
            {
                if (_MedService == null)
                {
                    _MedService = ServiceManager.GetService<IMedicationService>();
                    if (_MedService == null)
                    {
                        throw new Exception("medication service not found.");
                    }
                }
                return _MedService;
            }
        }

        internal EmergencyDataPrintDocument PrintDocument
        {
            get
            {
                if (_PrintDocument == null)
                {
                    _PrintDocument = new EmergencyDataPrintDocument(Record);
                }
                return _PrintDocument;
            }
        }
        #endregion

        internal IWin32Window Owner
        {
            get { return _Owner; }
        }

        /// <summary>
        /// Validates the owner and creates the sorted list; the public constructor chains here so
        /// the list exists before it is filled.
        /// </summary>
        private EmergencyRecordManager(IWin32Window owner)
        {
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }
            this.versions = new SortedList<long, EmergencyRecordVersion>();
            this._Owner = owner;
        }

        internal EmergencyRecordManager(EmergencyRecord emergencyRecord, IWin32Window owner) : this(owner)
        {
            if (emergencyRecord == null)
            {
                throw new ArgumentNullException("emergencyRecord");
            }      
            this._Record = emergencyRecord;
            // handle emergency data versions
            if (this._Record.Versions != null)
            {
                foreach (var v in this._Record.Versions)
                {
                    // Uses the indexer rather than Add, so versions sharing an
                    // EmergencyRecordVersionID do not throw; the one that comes later in the list
                    // replaces the earlier one.
                    versions[v.EmergencyRecordVersionID] = v;
                }
            }
        }

        /// <summary>
        /// Returns a new list holding the same entry objects as the latest version, so changes to
        /// an entry affect the version; yields an empty list when no entry matches.
        /// </summary>
        internal List<EmergencyRecordEntry> GetEntries(EmergencyRecordEntryType entryType)
        {
            List<EmergencyRecordEntry> res = new List<EmergencyRecordEntry>();
            foreach (EmergencyRecordEntry entry in this.LatestVersion.Entries)
            {
                if (entry.ContentType == entryType)
                {
                    res.Add(entry);
                }
            }

            return res;
        }

        /// <summary>
        /// The first Cave entry that deserializes to a non-null object wins; a failure is traced
        /// and the next Cave entry is tried. Never returns null: with no usable entry a new empty
        /// EmergencyCave is returned.
        /// </summary>
        internal EmergencyCave GetCave()
        {
            foreach (var entry in this.LatestVersion.Entries)
            {
                if (entry.ContentType == EmergencyRecordEntryType.Cave)
                {
                    try
                    {
                        EmergencyCave res = ContainerTools.DeserializeObjectFromXml<EmergencyCave>(entry.RawContent);
                        if (res != null)
                        {
                            return res;
                        }
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine(e.Message);
                    }
                }
            }
            return new EmergencyCave();
        }
        /// <summary>
        /// Overwrites the XML of the first Cave entry in the latest version, or appends a new Cave
        /// entry if there is none; other entry types are left untouched.
        /// </summary>
        internal void SetCave(EmergencyCave cave)
        {
            if (cave == null)
            {
                throw new ArgumentNullException("cave");
            }
            EmergencyRecordEntry entry = null;
            foreach (var e in this.LatestVersion.Entries)
            {
                if (e.ContentType == EmergencyRecordEntryType.Cave)
                {                    
                    entry = e;
                    break;
                }
            }
            // create new entry if not found
            if (entry == null)
            {
                entry = new EmergencyRecordEntry();
                entry.ContentType = EmergencyRecordEntryType.Cave;

                this.LatestVersion.Entries.Add(entry);
            }
            // Only RawContent changes, so a Cave entry found above keeps all its other properties.
            entry.RawContent = ContainerTools.SerializeObjectToXml(cave);
        }

        #region solralin data transfere
        /// <summary>
        /// Reads the patient, card and record on demand, so it can throw from Patient, PatientID or
        /// the services. All dates in the result are written as year, month and day digits with no
        /// separators, and the return value is the serialized root element only.
        /// </summary>
        internal string CreateGematicEmergencyRecord()
        {
            UC_NotfalldatenXML res = new UC_NotfalldatenXML();
            List<UC_NotfalldatenXMLNotfalldatenSonstiger_Hinweis> lsh;
            List<UC_NotfalldatenXMLNotfalldatenNotfallrelevante_Diagnose_Operation_Prozedur> lnd;
            List<UC_NotfalldatenXMLNotfalldatenMedikation> lm;
            List<UC_NotfalldatenXMLNotfalldatenAllergie_Unvertraeglichkeit> lau;

            UC_NotfalldatenXMLNotfalldatenBehandelnder_Arzt ba;
            UC_NotfalldatenXMLNotfalldatenZu_benachrichtigende_Person bp;

            // Uses the typed birth date when present; otherwise the stored BirthDate string is
            // copied without reformatting.
            if (this.Patient.BirthDayAsDateTime != null)
            {
                res.Geburtsdatum = this.Patient.BirthDayAsDateTime.Value.ToString("yyyyMMdd");
            }
            else
            {
                res.Geburtsdatum = this.Patient.BirthDate;
            }
            res.Nachname = this.Patient.Name;
            res.Vorname = this.Patient.FirstName;
            // Without a card for the current quarter Versicherten_ID stays unset.
            if (this.Kvk != null)
            {
                res.Versicherten_ID = this.Kvk.MembershipID;
            }
            // aufbau der notfalldaten
            res.Notfalldaten = new UC_NotfalldatenXMLNotfalldaten();

            // sonstige hinweise
            EmergencyCave cave = this.GetCave();
            lsh = new List<UC_NotfalldatenXMLNotfalldatenSonstiger_Hinweis>();
            foreach (var e in cave.Entries)
            {
                UC_NotfalldatenXMLNotfalldatenSonstiger_Hinweis o = new UC_NotfalldatenXMLNotfalldatenSonstiger_Hinweis();
                o.Erfassungsdatum = e.Date.ToString("yyyyMMdd");
                o.Hinweis = e.Content;

                lsh.Add(o);
            }
            res.Notfalldaten.Sonstiger_Hinweis = lsh.ToArray();


            // notfallrelevante diagnosen, operationen, prozeduren
            List<EmergencyDiagnosisOps> lods = this.GetDOPs();
            lnd = new List<UC_NotfalldatenXMLNotfalldatenNotfallrelevante_Diagnose_Operation_Prozedur>();
            foreach (var e in lods)
            {
                UC_NotfalldatenXMLNotfalldatenNotfallrelevante_Diagnose_Operation_Prozedur o = new UC_NotfalldatenXMLNotfalldatenNotfallrelevante_Diagnose_Operation_Prozedur();
                o.Fremdbefund = e.ExternalFinding ?? false;
                o.Gruppe_DOP = e.EmergencyDiagnosisOpsGroup.GetDisplayText();
                o.Beschreibung = e.EmergencyDiagnosisOpsName;
                DateTime tstamp = DateTime.Now;
                // TryParse uses the current culture; a date string that is null or cannot be
                // parsed yields an empty Zeitpunkt rather than the DateTime.Now initial value.
                if (DateTime.TryParse(e.EmergencyDiagnosisOpsDate, out tstamp))
                {
                    o.Zeitpunkt = tstamp.ToString("yyyyMMdd");
                }
                else
                {
                    o.Zeitpunkt = String.Empty;
                }

                lnd.Add(o);
            }
            res.Notfalldaten.Notfallrelevante_Diagnose_Operation_Prozedur = lnd.ToArray();

            // medikation
            List<EmergencyMedication> lmeds = this.GetMeds();
            lm = new List<UC_NotfalldatenXMLNotfalldatenMedikation>();
            foreach (var e in lmeds)
            {
                // Medications without a PharmaceuticalOccurence are left out of the export
                // entirely.
                if (e.PharmaceuticalOccurence != null)
                {
                    UC_NotfalldatenXMLNotfalldatenMedikation o = new UC_NotfalldatenXMLNotfalldatenMedikation();
                    o.Gruppe_Medikament = e.Group.GetDisplayText();
                    o.Medikament = e.PharmaceuticalOccurence.ShortName;
                    DateTime tstamp = DateTime.Now;
                    if (DateTime.TryParse(e.Date, out tstamp))
                    {
                        o.Zeitpunkt = tstamp.ToString("yyyyMMdd");
                    }
                    else
                    {
                        o.Zeitpunkt = String.Empty;
                    }


                    lm.Add(o);
                }
            }
            res.Notfalldaten.Medikation = lm.ToArray();

            // allergie & unvertraeglichkeiten
            List<Incompatibility> lias = this.GetAUs();
            lau = new List<UC_NotfalldatenXMLNotfalldatenAllergie_Unvertraeglichkeit>();
            foreach (var e in lias)
            {
                UC_NotfalldatenXMLNotfalldatenAllergie_Unvertraeglichkeit o = new UC_NotfalldatenXMLNotfalldatenAllergie_Unvertraeglichkeit();
                o.Angabe_zur_Allergie_Unvertraeglichkeit = e.IncompatibilityName;
                o.Arzneimittel = e.MedicationName;
                o.Reaktion = e.Reaction;
                o.Fremdbefund = e.ExternalFinding ?? false;

                lau.Add(o);
            }
            res.Notfalldaten.Allergie_Unvertraeglichkeit = lau.ToArray();

            // behandelnder arzt
            ba = new UC_NotfalldatenXMLNotfalldatenBehandelnder_Arzt();
            // AttendingPhysican and ContactToNotify must be set on the record, or these reads
            // throw NullReferenceException.
            ba.Nachname_Vorname_Vorsatzwort_Titel = this.Record.AttendingPhysican.Name;
            // Two phone slots are always emitted, filled from Telephone and Telephone2 even when
            // those are empty.
            ba.Telefonnummer = new UC_NotfalldatenXMLNotfalldatenBehandelnder_ArztTelefonnummer[] {
                new UC_NotfalldatenXMLNotfalldatenBehandelnder_ArztTelefonnummer(),
                new UC_NotfalldatenXMLNotfalldatenBehandelnder_ArztTelefonnummer()
            };
            ba.Telefonnummer[0].Nummer = this.Record.AttendingPhysican.Telephone;
            ba.Telefonnummer[1].Nummer = this.Record.AttendingPhysican.Telephone2;
            
            res.Notfalldaten.Behandelnder_Arzt = ba;

            // zu benachrichtigende person
            bp = new UC_NotfalldatenXMLNotfalldatenZu_benachrichtigende_Person();
            bp.Nachname_Vorname_Vorsatzwort_Titel = this.Record.ContactToNotify.Name;
            bp.Telefonnummer = new UC_NotfalldatenXMLNotfalldatenZu_benachrichtigende_PersonTelefonnummer[] {
                new UC_NotfalldatenXMLNotfalldatenZu_benachrichtigende_PersonTelefonnummer(),
                new UC_NotfalldatenXMLNotfalldatenZu_benachrichtigende_PersonTelefonnummer()
            };
            bp.Telefonnummer[0].Nummer = this.Record.ContactToNotify.Telephone;
            bp.Telefonnummer[1].Nummer = this.Record.ContactToNotify.Telephone2;
            
            res.Notfalldaten.Zu_benachrichtigende_Person = bp;

            // stand der notfallrelevanten daten
            res.Notfalldaten.LetzteAktualisierung = DateTime.Now.ToString("yyyyMMdd");


            // create xml
            XmlDocument doc = new XmlDocument();
            // The round trip through XmlDocument returns only the root element's markup, so
            // anything the serializer writes before the root, such as an XML declaration, is not
            // part of the result.
            doc.LoadXml(ContainerTools.SerializeObjectToXml(res));

            return doc.DocumentElement.OuterXml;
        }
        #endregion

        #region DOPs
        /// <summary>
        /// Deserializes each Diagnosis entry of the latest version and skips null results. An item
        /// whose ID lies between -1 and 0 receives a non-positive ID from GetHashCode: a hash of
        /// 12345 becomes -12345, -7 stays -7. The new ID is set on the returned object only; the
        /// entry's stored XML is not rewritten.
        /// </summary>
        internal List<EmergencyDiagnosisOps> GetDOPs()
        {
            List<EmergencyDiagnosisOps> res = new List<EmergencyDiagnosisOps>();
            foreach (var entry in this.LatestVersion.Entries)
            {
                if (entry.ContentType == EmergencyRecordEntryType.Diagnosis)
                {
                    EmergencyDiagnosisOps item = ContainerTools.DeserializeObjectFromXml<EmergencyDiagnosisOps>(entry.RawContent);
                    if (item != null)
                    {
                        if (item.EmergencyDiagnosisOpsId < 1 && item.EmergencyDiagnosisOpsId >= -1)
                        {
                            int val = item.GetHashCode();
                            // Negating int.MinValue wraps back to int.MinValue in unchecked
                            // arithmetic, so the result still never turns positive; a hash of 0
                            // yields 0.
                            item.EmergencyDiagnosisOpsId = (val < 0 ? val : val * -1);
                        }                     
                        res.Add(item);
                    }
                }
            }
            return res;
        }
        #endregion

        #region medications
        /// <summary>
        /// Same steps as GetDOPs for Medication entries, including the non-positive replacement ID
        /// for an EmergencyMedicationID between -1 and 0.
        /// </summary>
        internal List<EmergencyMedication> GetMeds()
        {
            List<EmergencyMedication> res = new List<EmergencyMedication>();
            foreach (var entry in this.LatestVersion.Entries)
            {
                if (entry.ContentType == EmergencyRecordEntryType.Medication)
                {
                    EmergencyMedication item = ContainerTools.DeserializeObjectFromXml<EmergencyMedication>(entry.RawContent);
                    if (item != null)
                    {
                        if (item.EmergencyMedicationID < 1 && item.EmergencyMedicationID >= -1)
                        {
                            int val = item.GetHashCode();
                            item.EmergencyMedicationID = (val < 0 ? val : val * -1);
                        }
                        res.Add(item);
                    }
                }            
            }

            return res;
        }
        #endregion

        #region AU
        /// <summary>
        /// Same steps as GetDOPs for Incompatibility entries, assigning a non-positive
        /// IncompatibilityId when the stored one is between -1 and 0.
        /// </summary>
        internal List<Incompatibility> GetAUs()
        {
            List<Incompatibility> res = new List<Incompatibility>();
            foreach (var entry in this.LatestVersion.Entries)
            {
                if (entry.ContentType == EmergencyRecordEntryType.Incompatibility)
                {
                    Incompatibility item = ContainerTools.DeserializeObjectFromXml<Incompatibility>(entry.RawContent);
                    if (item != null)
                    {
                        if (item.IncompatibilityId < 1 && item.IncompatibilityId >= -1)
                        {
                            int val = item.GetHashCode();
                            item.IncompatibilityId = (val < 0 ? val : val * -1);
                        }
                        res.Add(item);
                    }
                }
            }
            return res;
        }
        #endregion

        /// <summary>
        /// A null entry throws; a deserialization failure is traced and returns default(T), which
        /// is null for reference types, so callers cannot tell a failure from empty content.
        /// </summary>
        internal static T GetContentFromEmergencyRecordEntry<T>(EmergencyRecordEntry entry)
        {
            if (entry == null)
            {
                throw new ArgumentNullException("entry");
            }
            try
            {
                return ContainerTools.DeserializeObjectFromXml<T>(entry.RawContent);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
            return default(T);
        }
    }
}
