using System.Collections.Generic;

namespace SOLVORO.Evlerio.Services.Communication.Contract.ePA
{
    /// <summary>
    /// Ergebnis einer Abfrage des Transfermissionsprotokolls
    /// </summary>
    public class ePATransMissionProtocolContainer
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ePATransMissionProtocolContainer()
        {
            Data = new List<ePATransMissionProtocolEntry>();
        }

        /// <summary>
        /// Die gefundenen Protokolleinträge
        /// </summary>
        public List<ePATransMissionProtocolEntry> Data { get; set; }
    }
}
