using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;
using System;

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA
{
    /// <summary>
    /// Ein Transferprotokoll-Eintrag in der API
    /// </summary>
    public class ePATransMissionProtocolEntry
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ePATransMissionProtocolEntry()
        {
            // Patient is created here so a freshly constructed entry never holds a null Patient;
            // code reading Patient fields can rely on it unless a caller sets the property to null
            // later.
            Patient = new Patient();
        }

        /// <summary>
        /// ID des Eintrags
        /// </summary>
        public long TMID { get; set; }
        /// <summary>
        /// ID des Praxisstandortes
        /// </summary>
        public long CostCenterId { get; set; }
        /// <summary>
        /// ID des Eintragungslogins
        /// </summary>
        public long CareProviderId { get; set; }
        /// <summary>
        /// ID des Patienten
        /// </summary>
        public long PatientId { get; set; }
        /// <summary>
        /// ID des Eintragenden
        /// </summary>
        public long UserId { get; set; }
        /// <summary>
        /// ID der Dokumentation
        /// </summary>
        public long PatientRecordEntryId { get; set; }
        /// <summary>
        /// Krankenkassen-Versichertennummer
        /// </summary>
        public string MemberShipId { get; set; }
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
        /// Datum des Zugriffs
        /// </summary>
        public DateTime AccessDate { get; set; }
        /// <summary>
        /// Typ des Zugriffs
        /// </summary>
        public ePAAccessType AccessType { get; set; }
        /// <summary>
        /// Typ des Eintrags
        /// </summary>
        public Dorrezo.Evlerio.Beo.Phr.SystemEntryType EntryType { get; set; }
        /// <summary>
        /// der aufgerufene Dienst im HIE (PSV)
        /// </summary>
        public string ServiceEndPoint { get; set; }
        /// <summary>
        /// die Kurzbezeichnung des Eintrags
        /// ggf mit Empfänger des Dokuments für Send-Prozesse
        /// </summary>
        public string ShortText { get; set; }
        /// <summary>
        /// Zusatzinfos
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Patienteninformation
        /// </summary>
        public Patient Patient { get; set; }
    }
}
