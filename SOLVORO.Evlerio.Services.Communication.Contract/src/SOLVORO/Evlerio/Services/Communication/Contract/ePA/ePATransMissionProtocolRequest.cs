using System;

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA
{
    /// <summary>
    /// Anfrage des Transfermissionsprotokolls gegenüber der API
    /// </summary>
    public class ePATransMissionProtocolRequest
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ePATransMissionProtocolRequest()
        {
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="costCenterId"></param>
        /// <param name="careProviderId"></param>
        /// <param name="patientId"></param>
        public ePATransMissionProtocolRequest(long costCenterId, long careProviderId, long patientId)
        {
            // Only the three scope IDs are set here; UserId, TMId, MemberShipId, From and Until
            // keep their defaults (0, null), so callers must set any further filters themselves.
            CostCenterId = costCenterId;
            CareProviderId = careProviderId;
            PatientId = patientId;
        }

        /// <summary>
        /// Filiale des Mandanten
        /// </summary>
        public long CostCenterId { get; set; }
        /// <summary>
        /// Eintragungslogin
        /// </summary>
        public long CareProviderId { get; set; }
        /// <summary>
        /// Patient
        /// </summary>
        public long PatientId { get; set; }
        /// <summary>
        /// Absender aus dem TM-Protokoll
        /// </summary>
        public long UserId { get; set; }
        /// <summary>
        /// ID des Eintrages
        /// </summary>
        public long TMId { get; set; }
        /// <summary>
        /// Krankenkassen-Versichertennummer
        /// </summary>
        public string MemberShipId { get; set; }

        /// <summary>
        /// Datum Von
        /// </summary>
        public DateTime? From { get; set; }
        /// <summary>
        /// Datum Bis
        /// </summary>
        public DateTime? Until { get; set; }
    }
}
