using System;

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA
{
    /// <summary>
    /// Anfrage an den ePA-Dienst: wer fragt (Filiale/Annex, Eintragungslogin, Benutzer), für welchen
    /// Patienten und, beim Abruf eines Dokuments, welches Dokument.
    /// </summary>
    public class ePARequest
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ePARequest()
        {
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="partyId">Annex der Filiale, sonst die Filiale selbst</param>
        /// <param name="costCenterId">Filiale des Mandanten</param>
        /// <param name="patientId">Patient</param>
        public ePARequest(long partyId, long costCenterId, long patientId)
        {
            PartyId = partyId;
            CostCenterId = costCenterId;
            PatientId = patientId;
        }

        /// <summary>
        /// Konstruktor; übernimmt Patienten-ID und, wenn eine Karte gelesen ist, die Versichertennummer.
        /// </summary>
        /// <param name="partyId">Annex der Filiale, sonst die Filiale selbst</param>
        /// <param name="costCenterId">Filiale des Mandanten</param>
        /// <param name="patient">Patient</param>
        public ePARequest(long partyId, long costCenterId, Dorrezo.Evlerio.Beo.PatientManagement.Patient patient)
            : this(partyId, costCenterId, patient.PatientID)
        {
            if (patient.KVK != null)
                MemberShipId = patient.KVK.MembershipID;
        }

        /// <summary>
        /// Annex der Filiale (sonst die Filiale), für den die ePA-Anbindung eingerichtet ist
        /// </summary>
        public long PartyId { get; set; }
        /// <summary>
        /// Filiale des Mandanten
        /// </summary>
        public long CostCenterId { get; set; }
        /// <summary>
        /// Eintragungslogin
        /// </summary>
        public long CareProviderId { get; set; }
        /// <summary>
        /// Benutzer
        /// </summary>
        public long UserId { get; set; }
        /// <summary>
        /// Patient
        /// </summary>
        public long PatientId { get; set; }
        /// <summary>
        /// Versichertennummer
        /// </summary>
        public string MemberShipId { get; set; }
        /// <summary>
        /// Kennung der Akte des Patienten beim Aktensystem
        /// </summary>
        public string PatientUUID { get; set; }
        /// <summary>
        /// Kennung des abzurufenden Dokuments
        /// </summary>
        public string Identifier { get; set; }
        /// <summary>
        /// Repository, in dem das Dokument liegt
        /// </summary>
        public string RepositoryUniqueId { get; set; }
        /// <summary>
        /// Dateiendung des Dokuments
        /// </summary>
        public string FileExtension { get; set; }
        /// <summary>
        /// Zuerst den Zustand der SMC-B prüfen
        /// </summary>
        public bool CheckSMCBState { get; set; }

        /// <summary>
        /// Eintrag der Karteikarte, zu dem die Anfrage gehört
        /// </summary>
        public long PatientRecordEntryId { get; set; }
    }
}
