using System;
using System.Collections.Generic;
using System.Diagnostics;

using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;

using System.Xml.Serialization;
using System.Globalization;
using Dorrezo.Evlerio.Security;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Beo.EmergencyManagement
{
    /// <summary>
    /// Implements the <see cref="Dorrezo.Evlerio.Beo.Phr.AbstractPatientRecordEntryDetail" />
    /// 
    /// </summary>
    [Serializable]
    public class EmergencyRecord : AbstractPatientRecordEntryDetail, IEquatable<EmergencyRecord>
    {
        /// <summary>
        /// Implements the _EmergencyRecordID
        /// </summary>
        private Int64 _EmergencyRecordID;
        /// <summary>
        /// Implements the _ParientID
        /// </summary>
        private Int64 _ParientID;
        /// <summary>
        /// Implements the _EgkAdmissionDate
        /// </summary>
        private Nullable<DateTime> _EgkAdmissionDate;
        /// <summary>
        /// Implements the _EgkAdmissionPhysican
        /// </summary>
        private string _EgkAdmissionPhysican;
        /// <summary>
        /// Implements the _AttendingPhysicanID
        /// </summary>
        private Int64 _AttendingPhysicanID;
        /// <summary>
        /// Implements the _AttendingPhysican
        /// </summary>
        private Relative _AttendingPhysican;
        /// <summary>
        /// Implements the _ContactToNotifyID
        /// </summary>
        private Int64 _ContactToNotifyID;
        /// <summary>
        /// Implements the _ContactToNotify
        /// </summary>
        private Relative _ContactToNotify;
        /// <summary>
        /// Implements the _Comments
        /// </summary>
        private String _Comments;
        /// <summary>
        /// Implements the _Versions
        /// </summary>
        private List<EmergencyRecordVersion> _Versions;
        /// <summary>
        /// Implements the _EgkRevocationDate
        /// </summary>
        private Nullable<DateTime> _EgkRevocationDate;

        /// <summary>
        /// 
        /// </summary>
        /// <value>The emergency record identifier.</value>
        public Int64 EmergencyRecordID
        {
            get
            {
                return _EmergencyRecordID;
            }
            set
            {
                _EmergencyRecordID = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <value>The patient identifier.</value>
        public Int64 PatientID
        {
            get
            {
                return _ParientID;
            }
            set
            {
                _ParientID = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <value>The egk admission date.</value>
        public Nullable<DateTime> EgkAdmissionDate
        {
            get
            {
                return _EgkAdmissionDate;
            }
            set
            {
                _EgkAdmissionDate = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <value>The egk admission physican.</value>
        public String EgkAdmissionPhysican
        {
            get
            {
                if (_EgkAdmissionPhysican == null)
                {
                    _EgkAdmissionPhysican = String.Empty;
                }
                return _EgkAdmissionPhysican;
            }
            set
            {
                _EgkAdmissionPhysican = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <value>The attending physican identifier.</value>
        public Int64 AttendingPhysicanID
        {
            get
            {
                return _AttendingPhysicanID;
            }
            set
            {
                _AttendingPhysicanID = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <value>The attending physican.</value>
        [XmlIgnoreAttribute()]
        public Relative AttendingPhysican
        {
            get
            {
                if (_AttendingPhysican == null)
                {
                    _AttendingPhysican = new Relative();
                }
                return _AttendingPhysican;
            }
            set
            {
                _AttendingPhysican = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <value>The serialized attending physican.</value>
        public String SerializedAttendingPhysican
        {
            get
            {
                return ContainerTools.SerializeObjectToXml(_AttendingPhysican);
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    _AttendingPhysican = null;
                }
                else
                {
                    _AttendingPhysican = ContainerTools.DeserializeObjectFromXml<Relative>(value);
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <value>The contact to notify identifier.</value>
        public Int64 ContactToNotifyID
        {
            get
            {
                return _ContactToNotifyID;
            }
            set
            {
                _ContactToNotifyID = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <value>The contact to notify.</value>
        [XmlIgnoreAttribute()]
        public Relative ContactToNotify
        {
            get
            {
                if (_ContactToNotify == null)
                {
                    _ContactToNotify = new Relative();
                }
                return _ContactToNotify;
            }
            set
            {
                _ContactToNotify = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <value>The serialized contact to notify.</value>
        public String SerializedContactToNotify
        {
            get
            {
                return ContainerTools.SerializeObjectToXml(_ContactToNotify);
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    _ContactToNotify = null;
                }
                else
                {
                    _ContactToNotify = ContainerTools.DeserializeObjectFromXml<Relative>(value);
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <value>The comments.</value>
        public String Comments
        {
            get
            {
                return _Comments;
            }
            set
            {
                _Comments = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <value>The versions.</value>
        public List<EmergencyRecordVersion> Versions
        {
            get
            {
                if (_Versions == null)
                {
                    _Versions = new List<EmergencyRecordVersion>();
                }
                return _Versions;
            }
            set
            {
                _Versions = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <value>The egk revocation date.</value>
        public Nullable<DateTime> EgkRevocationDate
        {
            get
            {
                return _EgkRevocationDate;
            }
            set
            {
                _EgkRevocationDate = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EmergencyRecord"/> class.
        /// </summary>
        public EmergencyRecord()
        {
            _EmergencyRecordID = -1;
            this.EgkAdmissionDate = DateTime.Now;
        }

        /// <summary>
        /// Converts a Gematic EmergencyRecord XML to the DORREZO Evlerio EmergencyRecord Format.
        /// </summary>
        /// <param name="serializedGematicEmergencyRecord">Gematic EmergencyRecord</param>
        /// <param name="patientID">The patient ID.</param>
        /// <returns></returns>
        public static EmergencyRecord FromGematicEmergencyRecord(String serializedGematicEmergencyRecord, long patientID)
        {
            if (serializedGematicEmergencyRecord == null)
            {
                throw new ArgumentNullException("serializedGematicEmergencyRecord");
            }
            if (String.IsNullOrEmpty(serializedGematicEmergencyRecord))
            {
                throw new ArgumentOutOfRangeException("serializedGematicEmergencyRecord");
            }
            try
            {
                UC_NotfalldatenXML gematicEmergencyRecord = ContainerTools.DeserializeObjectFromXml<UC_NotfalldatenXML>(serializedGematicEmergencyRecord);

                if (gematicEmergencyRecord == null ||
                    gematicEmergencyRecord.Notfalldaten == null)
                {
                    throw new Exception();
                }

                EmergencyRecord targetRecord = new EmergencyRecord();
                targetRecord.PatientID = patientID;

                EmergencyRecordVersion targetRecordVersion = new EmergencyRecordVersion();
                targetRecord.Versions.Add(targetRecordVersion);
                targetRecordVersion.EgkXmlFile = serializedGematicEmergencyRecord;
                targetRecordVersion.SignatureDateTime = DateTime.Now;
                targetRecordVersion.SignaturePhysican = String.Empty;


                // Store Cave Entries into one EmergencyRecordEntry
                if (gematicEmergencyRecord.Notfalldaten != null &&
                    gematicEmergencyRecord.Notfalldaten.Sonstiger_Hinweis != null)
                {
                    EmergencyCave targetCave = new EmergencyCave();
                    for (int entryIndex = 0; entryIndex < targetCave.Entries.Count; entryIndex++)
                    {
                        try
                        {
                            // Stores Cave data temporarily until sorted by DateTime
                            UC_NotfalldatenXMLNotfalldatenSonstiger_Hinweis sourceCave = gematicEmergencyRecord.Notfalldaten.Sonstiger_Hinweis[entryIndex];

                            EmergencyCave.EmergencyCaveEntry targetCaveEntry = new EmergencyCave.EmergencyCaveEntry();
                            targetCaveEntry.Content = sourceCave.Hinweis;

                            DateTime admissionDate = DateTime.Now;
                            if (!DateTime.TryParse(sourceCave.Erfassungsdatum, out admissionDate))
                            {
                                if (!DateTime.TryParseExact(sourceCave.Erfassungsdatum, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out admissionDate))
                                {
                                    admissionDate = DateTime.Now;
                                }
                            }
                            targetCaveEntry.Date = admissionDate;
                            targetCaveEntry.Sort = entryIndex;
                            targetCave.Entries[entryIndex] = targetCaveEntry;
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine(ex.Message);
                        }
                    }
                    EmergencyRecordEntry targetCaveRecord = new EmergencyRecordEntry();
                    targetCaveRecord.ContentType = EmergencyRecordEntryType.Cave;

                    targetCaveRecord.RawContent = ContainerTools.SerializeObjectToXml(targetCave);
                    targetRecordVersion.Entries.Add(targetCaveRecord);
                }

                // Store relevant diagnosis of emergency_care
                if (gematicEmergencyRecord.Notfalldaten != null &&
                    gematicEmergencyRecord.Notfalldaten.Notfallrelevante_Diagnose_Operation_Prozedur != null)
                {
                    foreach (UC_NotfalldatenXMLNotfalldatenNotfallrelevante_Diagnose_Operation_Prozedur sourceOps in gematicEmergencyRecord.Notfalldaten.Notfallrelevante_Diagnose_Operation_Prozedur)
                    {
                        try
                        {
                            Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyDiagnosisOps targetEmergencyDiagnosisOps = new Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyDiagnosisOps();
                            if (String.IsNullOrEmpty(sourceOps.Gruppe_DOP))
                            {
                                targetEmergencyDiagnosisOps.EmergencyDiagnosisOpsGroup = EmergencyDiagnosisOpsGroups.None;
                            }
                            else
                            {
                                Object listEntryEnumEntry = ContainerTools.GetEnumFromDisplayText<EmergencyDiagnosisOpsGroups>(sourceOps.Gruppe_DOP, null, null);

                                if (listEntryEnumEntry == null || !(listEntryEnumEntry is EmergencyDiagnosisOpsGroups))
                                {
                                    listEntryEnumEntry = EmergencyDiagnosisOpsGroups.None;
                                }
                                targetEmergencyDiagnosisOps.EmergencyDiagnosisOpsGroup = (EmergencyDiagnosisOpsGroups)listEntryEnumEntry;
                            }

                            if (String.IsNullOrEmpty(sourceOps.Zeitpunkt))
                            {
                                targetEmergencyDiagnosisOps.EmergencyDiagnosisOpsDate = String.Empty;
                            }
                            else
                            {
                                // try parsing the record date
                                DateTime entryDate = DateTime.Now;
                                if (DateTime.TryParseExact(sourceOps.Zeitpunkt, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out entryDate))
                                {
                                    targetEmergencyDiagnosisOps.EmergencyDiagnosisOpsDate = entryDate.ToShortDateString();
                                }
                                else
                                {
                                    targetEmergencyDiagnosisOps.EmergencyDiagnosisOpsDate = String.Empty;
                                }
                            }

                            targetEmergencyDiagnosisOps.EmergencyDiagnosisOpsName = sourceOps.Beschreibung;
                            targetEmergencyDiagnosisOps.ExternalFinding = sourceOps.Fremdbefund;
                            targetEmergencyDiagnosisOps.PatientId = patientID;
                            EmergencyRecordEntry targetRecordDiagnosis = new EmergencyRecordEntry();
                            targetRecordDiagnosis.ContentType = EmergencyRecordEntryType.Diagnosis;
                            targetRecordDiagnosis.RawContent = ContainerTools.SerializeObjectToXml(targetEmergencyDiagnosisOps);
                            targetRecordVersion.Entries.Add(targetRecordDiagnosis);
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine(ex.Message);
                        }
                    }
                }


                // Store medication
                if (gematicEmergencyRecord.Notfalldaten != null &&
                    gematicEmergencyRecord.Notfalldaten.Medikation != null)
                {
                    foreach (UC_NotfalldatenXMLNotfalldatenMedikation sourceMedication in gematicEmergencyRecord.Notfalldaten.Medikation)
                    {
                        try
                        {
                            EmergencyMedication targetEmergencyMedication = new EmergencyMedication();
                            if (String.IsNullOrEmpty(sourceMedication.Zeitpunkt))
                            {
                                targetEmergencyMedication.Date = String.Empty;
                            }
                            else
                            {
                                // try parsing the record date
                                DateTime entryDate = DateTime.Now;
                                if (DateTime.TryParseExact(sourceMedication.Zeitpunkt, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out entryDate))
                                {
                                    targetEmergencyMedication.Date = entryDate.ToShortDateString();
                                }
                                else
                                {
                                    targetEmergencyMedication.Date = String.Empty;
                                }
                            }
                            if (String.IsNullOrEmpty(sourceMedication.Gruppe_Medikament))
                            {
                                targetEmergencyMedication.Group = EmergencyMedicationGroup.None;
                            }
                            else
                            {
                                Object listEntryEnumEntry = ContainerTools.GetEnumFromDisplayText<EmergencyMedicationGroup>(sourceMedication.Gruppe_Medikament, null, null);

                                if (listEntryEnumEntry == null)
                                {
                                    targetEmergencyMedication.Group = EmergencyMedicationGroup.None;
                                }
                                else
                                {
                                    if (listEntryEnumEntry is EmergencyMedicationGroup)
                                    {
                                        targetEmergencyMedication.Group = (EmergencyMedicationGroup)listEntryEnumEntry;
                                    }
                                }
                            }

                            if (targetEmergencyMedication.PharmaceuticalOccurence == null)
                            {
                                targetEmergencyMedication.PharmaceuticalOccurence = new Beo.Medication.PharmaceuticalOccurence();
                            }
                            targetEmergencyMedication.PharmaceuticalOccurence.ShortName = sourceMedication.Medikament;
                            targetEmergencyMedication.PatientID = patientID;
                            EmergencyRecordEntry targetRecordMedication = new EmergencyRecordEntry();
                            targetRecordMedication.ContentType = EmergencyRecordEntryType.Medication;
                            targetRecordMedication.RawContent = ContainerTools.SerializeObjectToXml(targetEmergencyMedication);
                            targetRecordVersion.Entries.Add(targetRecordMedication);
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine(ex.Message);
                        }
                    }
                }

                // Store incompatibilies
                if (gematicEmergencyRecord.Notfalldaten != null &&
                    gematicEmergencyRecord.Notfalldaten.Allergie_Unvertraeglichkeit != null)
                {
                    foreach (UC_NotfalldatenXMLNotfalldatenAllergie_Unvertraeglichkeit sourceIncompatibilitie in gematicEmergencyRecord.Notfalldaten.Allergie_Unvertraeglichkeit)
                    {
                        try
                        {
                            Incompatibility targetIncompatibility = new Incompatibility();
                            targetIncompatibility.PatientId = patientID;
                            targetIncompatibility.IncompatibilityName = sourceIncompatibilitie.Angabe_zur_Allergie_Unvertraeglichkeit;
                            targetIncompatibility.MedicationName = sourceIncompatibilitie.Arzneimittel;
                            targetIncompatibility.Reaction = sourceIncompatibilitie.Reaktion;
                            targetIncompatibility.ExternalFinding = sourceIncompatibilitie.Fremdbefund;
                            EmergencyRecordEntry targetRecordIncompatibilitie = new EmergencyRecordEntry();
                            targetRecordIncompatibilitie.ContentType = EmergencyRecordEntryType.Incompatibility;
                            targetRecordIncompatibilitie.RawContent = ContainerTools.SerializeObjectToXml(targetIncompatibility);
                            targetRecordVersion.Entries.Add(targetRecordIncompatibilitie);
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine(ex.Message);
                        }
                    }
                }
                // Parse attending physician
                if (gematicEmergencyRecord.Notfalldaten != null &&
                    gematicEmergencyRecord.Notfalldaten.Behandelnder_Arzt != null)
                {
                    try
                    {
                        UC_NotfalldatenXMLNotfalldatenBehandelnder_Arzt sourceRelative = gematicEmergencyRecord.Notfalldaten.Behandelnder_Arzt;
                        targetRecord.AttendingPhysican.Name = sourceRelative.Nachname_Vorname_Vorsatzwort_Titel;
                        targetRecord.AttendingPhysican.Telephone = sourceRelative.Telefonnummer == null ? String.Empty : sourceRelative.Telefonnummer.Length >= 1 ? sourceRelative.Telefonnummer[0].Nummer : String.Empty;
                        targetRecord.AttendingPhysican.Telephone2 = sourceRelative.Telefonnummer == null ? String.Empty : sourceRelative.Telefonnummer.Length >= 2 ? sourceRelative.Telefonnummer[1].Nummer : String.Empty;
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex.Message);
                    }
                }


                // Parse contact to notify adn store in separate Relative class
                if (gematicEmergencyRecord.Notfalldaten != null &&
                    gematicEmergencyRecord.Notfalldaten.Zu_benachrichtigende_Person != null)
                {
                    try
                    {
                        UC_NotfalldatenXMLNotfalldatenZu_benachrichtigende_Person sourceRelative = gematicEmergencyRecord.Notfalldaten.Zu_benachrichtigende_Person;
                        targetRecord.ContactToNotify.Name = sourceRelative.Nachname_Vorname_Vorsatzwort_Titel;
                        targetRecord.ContactToNotify.Telephone = sourceRelative.Telefonnummer == null ? String.Empty : sourceRelative.Telefonnummer.Length >= 1 ? sourceRelative.Telefonnummer[0].Nummer : String.Empty;
                        targetRecord.ContactToNotify.Telephone2 = sourceRelative.Telefonnummer == null ? String.Empty : sourceRelative.Telefonnummer.Length >= 2 ? sourceRelative.Telefonnummer[1].Nummer : String.Empty;
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex.Message);
                    }
                }

                // Store last update date
                if (gematicEmergencyRecord.Notfalldaten != null)
                {
                    try
                    {
                        DateTime signatureDateTime = DateTime.Now;
                        if (DateTime.TryParse(gematicEmergencyRecord.Notfalldaten.LetzteAktualisierung, out signatureDateTime))
                        {
                            targetRecordVersion.SignatureDateTime = signatureDateTime;
                        }
                        else
                        {
                            targetRecordVersion.SignatureDateTime = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex.Message);
                    }
                }

                return targetRecord;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                return null;
            }
        }

        #region AbstractPatientRecordEntryDetail

        /// <summary>
        /// Gets or sets the id detail.
        /// </summary>
        /// <value>The id detail.</value>
        public override Int64 IdDetail
        {
            get
            {
                return EmergencyRecordID;
            }
            set
            {
                // Not used         
            }
        }

        /// <summary>
        /// Gets or sets the type of the system entry.
        /// </summary>
        /// <value>The type of the system entry.</value>
        public override SystemEntryType SystemEntryType
        {
            get
            {
                return SystemEntryType.EmergencyData;
            }
            set
            {
                // Not used         
            }
        }

        /// <summary>
        /// Toes the patient record string.
        /// </summary>
        /// <returns></returns>
        public override String ToPatientRecordString()
        {
            if (Versions.Count < 1)
            {
                return String.Empty;
            }
            EmergencyRecordVersion result = Versions[0];
            for (int index = 1; index < Versions.Count; index++)
            {
                if (result.Version > Versions[index].Version)
                {
                    result = Versions[index];
                }
            }

            return String.Format(SR.NFDPatientRecordString_NoEgk, result.SignatureDateTime.HasValue ? result.SignatureDateTime.Value.ToShortDateString() : String.Empty);
        }

        /// <summary>
        /// Toes the patient record string short.
        /// </summary>
        /// <returns></returns>
        public override String ToPatientRecordStringShort()
        {
            return ToPatientRecordString();
        }

        /// <summary>
        /// Shows and edit.
        /// </summary>
        public override void ShowAndEdit()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Parses the text.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns></returns>
        public override AbstractPatientRecordEntryDetail ParseText(string text)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Gets a value indicating whether this instance is modified.
        /// </summary>
        /// <value><c>true</c> if this instance is modified; otherwise, <c>false</c>.</value>
        public override bool IsModified
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is editable.
        /// </summary>
        /// <value><c>true</c> if editable; otherwise, <c>false</c>.</value>
        public override bool Editable
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        #endregion AbstractPatientRecordEntryDetail

        /// <summary>
        /// Equalses the specified other.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns></returns>
        public bool Equals(EmergencyRecord other)
        {
            //
            // Equal in general
            // 
            if (other == null)
                return false;

            bool equal = true;
            //
            // Check attending Physician
            //
            if (this.AttendingPhysicianDataIsNotEqual(other)) equal = false;

            //
            // Check Contact to Notify
            //
            if (this.ContactToNotifyIsNotEqual(other)) equal = false;

            //
            // Check Caves
            //
            if (this.CavesAreNotEqual(other)) equal = false;

            //
            // Check AUs
            //
            if (this.AuAreNotEqual(other)) equal = false;

            //
            // Check medications
            //
            if (this.MedicationsAreNotEqual(other)) equal = false;

            //
            // Check wops
            //
            if (this.OpsAreNotEqual(other)) equal = false;

            return equal;
        }

        internal bool OpsAreNotEqual(EmergencyRecord other)
        {
            //
            // Equal in general
            // 
            if (other == null)
                return true;

            bool notEqual = true;
            //
            // Check diagnoses
            //
            IList<Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyDiagnosisOps> localDiagnosisOps = this.GetRawContent<Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyDiagnosisOps>(EmergencyRecordEntryType.Diagnosis);
            IList<Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyDiagnosisOps> remoteDiagnosisOps = other.GetRawContent<Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyDiagnosisOps>(EmergencyRecordEntryType.Diagnosis);
            if (localDiagnosisOps != null && remoteDiagnosisOps != null &&
                localDiagnosisOps.Count < 1 && remoteDiagnosisOps.Count < 1)
                return false;
            if (localDiagnosisOps == null || remoteDiagnosisOps == null ||
                localDiagnosisOps.Count < 1 || remoteDiagnosisOps.Count < 1)
                return true;
            else
            {
                if (this.OpsEntriesAreEqual(localDiagnosisOps, remoteDiagnosisOps)) notEqual = false;
            }


            return notEqual;
        }

        internal bool OpsEntriesAreEqual(IList<Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyDiagnosisOps> local, IList<Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyDiagnosisOps> other)
        {
#if DEBUG
            Trace.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
#endif

            if (local == null || other == null) return false;
            if (local.Count != other.Count) return false;

            bool isEqual = true;

            for (int index = 0; index < local.Count; index++)
            {
                if (local[index].EmergencyDiagnosisOpsGroup != other[index].EmergencyDiagnosisOpsGroup) isEqual = false;
                if (String.Compare(local[index].EmergencyDiagnosisOpsName, other[index].EmergencyDiagnosisOpsName, StringComparison.Ordinal) != 0) isEqual = false;
                if (String.Compare(local[index].EmergencyDiagnosisOpsDate, other[index].EmergencyDiagnosisOpsDate, StringComparison.Ordinal) != 0) isEqual = false;
                if (local[index].ExternalFinding != other[index].ExternalFinding) isEqual = false;
            }

            return isEqual;
        }

        internal bool MedicationsAreNotEqual(EmergencyRecord other)
        {
            //
            // Equal in general
            // 
            if (other == null)
                return true;

            bool notEqual = true;
            //
            // Check medications
            //
            IList<Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyMedication> localMedications = this.GetRawContent<Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyMedication>(EmergencyRecordEntryType.Medication);
            IList<Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyMedication> remoteMedications = other.GetRawContent<Dorrezo.Evlerio.Beo.EmergencyManagement.EmergencyMedication>(EmergencyRecordEntryType.Medication);
            if (localMedications != null && remoteMedications != null &&
                localMedications.Count < 1 && remoteMedications.Count < 1)
                return false;
            if (localMedications == null || remoteMedications == null ||
                localMedications.Count < 1 || remoteMedications.Count < 1)
                return true;
            else
            {
                if (this.MedicationEntriesAreEqual(localMedications, remoteMedications)) notEqual = false;
            }


            return notEqual;
        }

        internal bool MedicationEntriesAreEqual(IList<EmergencyMedication> local, IList<EmergencyMedication> other)
        {
#if DEBUG
            Trace.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
#endif

            if (local == null || other == null) return false;
            if (local.Count != other.Count) return false;

            bool isEqual = true;

            for (int index = 0; index < local.Count; index++)
            {
                if (local[index].Group != other[index].Group) isEqual = false;
                if (String.Compare(local[index].Date, other[index].Date, StringComparison.Ordinal) != 0) isEqual = false;
                if (String.Compare(local[index].PharmaceuticalOccurence == null ? null : local[index].PharmaceuticalOccurence.ShortName, other[index].PharmaceuticalOccurence == null ? null : other[index].PharmaceuticalOccurence.ShortName, StringComparison.Ordinal) != 0) isEqual = false;
            }

            return isEqual;
        }

        internal bool AuAreNotEqual(EmergencyRecord other)
        {
            //
            // Equal in general
            // 
            if (other == null)
                return true;

            bool notEqual = true;
            //
            // Check incompatibilities
            //
            IList<Incompatibility> localInkompat = this.GetRawContent<Incompatibility>(EmergencyRecordEntryType.Incompatibility);
            IList<Incompatibility> remoteInkompat = other.GetRawContent<Incompatibility>(EmergencyRecordEntryType.Incompatibility);
            if (localInkompat != null && remoteInkompat != null &&
                localInkompat.Count < 1 && remoteInkompat.Count < 1)
                return false;
            if (localInkompat == null || remoteInkompat == null ||
                localInkompat.Count < 1 || remoteInkompat.Count < 1)
                return true;
            else
            {
                if (this.AuEntriesAreEqual(localInkompat, remoteInkompat)) notEqual = false;
            }


            return notEqual;
        }

        internal bool AuEntriesAreEqual(IList<Incompatibility> local, IList<Incompatibility> other)
        {
#if DEBUG
            Trace.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
#endif

            if (local == null || other == null) return false;
            if (local.Count != other.Count) return false;

            bool isEqual = true;

            for (int index = 0; index < local.Count; index++)
            {

                if (String.Compare(local[index].IncompatibilityName, other[index].IncompatibilityName, StringComparison.Ordinal) != 0) isEqual = false;
                if (String.Compare(local[index].MedicationPZN, other[index].MedicationPZN, StringComparison.Ordinal) != 0) isEqual = false;
                if (String.Compare(local[index].MedicationName, other[index].MedicationName, StringComparison.Ordinal) != 0) isEqual = false;
                if (String.Compare(local[index].Reaction, other[index].Reaction, StringComparison.Ordinal) != 0) isEqual = false;
                if (local[index].ExternalFinding != other[index].ExternalFinding) isEqual = false;
            }

            return isEqual;
        }


        internal bool AttendingPhysicianDataIsNotEqual(EmergencyRecord other)
        {
            //
            // Equal in general
            // 
            if (other == null)
                return true;

            bool notEqual = false;

            //
            // Name
            // 
            if (this.AttendingPhysican.Name != null && other.AttendingPhysican.Name != null)
            {
                if (!this.AttendingPhysican.Name.Equals(other.AttendingPhysican.Name, StringComparison.Ordinal)) notEqual = true;
            }
            else if (this.AttendingPhysican.Name != other.AttendingPhysican.Name)
            {
                notEqual = true;
            }

            //
            // Telephone
            // 
            if (this.AttendingPhysican.Telephone != null && other.AttendingPhysican.Telephone != null)
            {
                if (!this.AttendingPhysican.Telephone.Equals(other.AttendingPhysican.Telephone, StringComparison.Ordinal)) notEqual = true;
            }
            else if (this.AttendingPhysican.Telephone != other.AttendingPhysican.Telephone)
            {
                notEqual = true;
            }

            //
            // Telephone2
            //
            if (this.AttendingPhysican.Telephone2 != null && other.AttendingPhysican.Telephone2 != null)
            {
                if (!this.AttendingPhysican.Telephone2.Equals(other.AttendingPhysican.Telephone2, StringComparison.Ordinal)) notEqual = true;
            }
            else if (this.AttendingPhysican.Telephone2 != other.AttendingPhysican.Telephone2)
            {
                notEqual = true;
            }

            return notEqual;
        }

        internal bool ContactToNotifyIsNotEqual(EmergencyRecord other)
        {
            //
            // Equal in general
            // 
            if (other == null)
                return true;

            bool notEqual = false;

            //
            // Name
            // 
            if (this.ContactToNotify.Name != null && other.ContactToNotify.Name != null)
            {
                if (!this.ContactToNotify.Name.Equals(other.ContactToNotify.Name, StringComparison.Ordinal)) notEqual = true;
            }
            else if (this.ContactToNotify.Name != other.ContactToNotify.Name)
            {
                notEqual = true;
            }
            //
            // Telephone
            // 
            if (this.ContactToNotify.Telephone != null && other.ContactToNotify.Telephone != null)
            {
                if (!this.ContactToNotify.Telephone.Equals(other.ContactToNotify.Telephone, StringComparison.Ordinal)) notEqual = true;
            }
            else if (this.ContactToNotify.Telephone != other.ContactToNotify.Telephone)
            {
                notEqual = true;
            }
            //
            // Telephone2
            //
            if (this.ContactToNotify.Telephone2 != null && other.ContactToNotify.Telephone2 != null)
            {
                if (!this.ContactToNotify.Telephone2.Equals(other.ContactToNotify.Telephone2, StringComparison.Ordinal)) notEqual = true;
            }
            else if (this.ContactToNotify.Telephone2 != other.ContactToNotify.Telephone2)
            {
                notEqual = true;
            }

            return notEqual;
        }

        internal bool CavesAreNotEqual(EmergencyRecord other)
        {
            //
            // Unequal in general
            // 
            if (other == null)
                return true;

            bool notEqual = true;
            //
            // Check Caves
            //
            IList<EmergencyCave> localCaves = this.GetRawContent<EmergencyCave>(EmergencyRecordEntryType.Cave);
            IList<EmergencyCave> remoteCaves = other.GetRawContent<EmergencyCave>(EmergencyRecordEntryType.Cave);
            if (localCaves != null && remoteCaves != null &&
                localCaves.Count < 1 && remoteCaves.Count < 1)
                return false;
            if (localCaves == null || remoteCaves == null ||
                localCaves.Count < 1 || remoteCaves.Count < 1)
                return true;
            else
            {
                EmergencyCave localCave = localCaves[0];
                EmergencyCave remoteCave = remoteCaves[0];
                if (this.CaveEntriesAreEqual(localCave, remoteCave)) notEqual = false;
            }


            return notEqual;
        }

        internal bool CaveEntriesAreEqual(EmergencyCave local, EmergencyCave other)
        {
#if DEBUG
            Trace.WriteLine(this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
#endif
            if (local == null || other == null) return false;

            if (local.Entries.Count != other.Entries.Count) return false;

            bool entriesEqual = true;

            for (int index = 0; index < local.Entries.Count; index++)
            {
                if (String.Compare(local.Entries[index].Date.Date.ToString(), other.Entries[index].Date.Date.ToString(), StringComparison.Ordinal) != 0) entriesEqual = false;
                if (String.Compare(local.Entries[index].Content, other.Entries[index].Content, StringComparison.Ordinal) != 0) entriesEqual = false;
            }

            return entriesEqual;
        }

        internal IList<T> GetRawContent<T>(EmergencyRecordEntryType type)
        {
            IList<T> list = new List<T>();
            EmergencyRecordVersion version = this.GetLatestEmergencyRecordVersion();
            if (version != null)
            {
                foreach (EmergencyRecordEntry entry in version.Entries)
                {
                    if (entry.ContentType != type)
                    {
                        continue;
                    }

                    T content = default(T);
                    try
                    {
                        content = ContainerTools.DeserializeObjectFromXml<T>(entry.RawContent);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex.Message);
                    }
                    if (content == null)
                    {
                        continue;
                    }
                    list.Add(content);
                }
            }
            return list;
        }

        /// <summary>
        /// Gets the maximum version number of the latest emergency record version.
        /// </summary>
        /// <param name="list">The list.</param>
        /// <returns></returns>
        internal int GetMaxEmergencyRecordVersionNumber(List<EmergencyRecordVersion> list)
        {
            int maxEmergencyRecordVersionNumber = 0;
            if (list != null)
            {
                foreach (EmergencyRecordVersion item in list)
                {
                    if (item.Version > maxEmergencyRecordVersionNumber)
                        maxEmergencyRecordVersionNumber = item.Version;
                }
            }

            return maxEmergencyRecordVersionNumber;
        }

        /// <summary>
        /// Gets the latest emergency record version.
        /// </summary>
        /// <returns></returns>
        internal EmergencyRecordVersion GetLatestEmergencyRecordVersion()
        {
            //
            // Search version with highest Version number
            //
            int maxEmergencyRecordVersionNumber = 0;
            maxEmergencyRecordVersionNumber = this.GetMaxEmergencyRecordVersionNumber(this.Versions);

            EmergencyRecordVersion latestVersion = null;
            //
            // Get record version for the highest version number
            //
            foreach (EmergencyRecordVersion item in this.Versions)
            {
                if (item.Version == maxEmergencyRecordVersionNumber)
                    latestVersion = item;
            }
            return latestVersion;
        }

    }
}
