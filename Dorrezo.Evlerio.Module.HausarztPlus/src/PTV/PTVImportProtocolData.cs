/*
 * Holds one patient row of a participation import protocol and turns its dates and state into
 * display text and sort keys. DateTime.MinValue marks an unset date throughout, and the Changed
 * flags decide which dates get an asterisk.
 */
#region
using System;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes;
using Dorrezo.Evlerio.Client.UI;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
#endregion

namespace Dorrezo.Evlerio.Module.HausarztPlus.PTV
{
    public class PTVImportProtocolData
    {
        /// <summary>
        /// Treated as bit flags: TimeRange tests the From and Until bits with a mask, so both can
        /// be set at once.
        /// </summary>
        public ChangedData Changed { get; set; }
        public string Name { get; set; }
        public DateTime BirthDate { get; set; }
        public string MemberShipId { get; set; }

        public DateTime Cancelled { get; set; }
        public DateTime From { get; set; }
        public DateTime Until { get; set; }
        public DateTime Rejected { get; set; }
        public DateTime Requested { get; set; }
        public ParticipationState State { get; set; }
        public string Reason { get; set; }
        public PatientParticipant Data { get; set; }

        /// <summary>
        /// Uses the first set date in the order From, Requested, Rejected, and returns an empty
        /// string when none is set. For example, From set, Until unset and the From bit set in
        /// Changed gives the From date, an asterisk, then " - offen".
        /// </summary>
        public string TimeRange
        {
            get
            {
                string timeRange = String.Empty;

                if (!From.Equals(DateTime.MinValue))
                {
                    timeRange = From.ToString("dd.MM.yyyy");
                    if ((Changed & ChangedData.From) == ChangedData.From) timeRange += "*";
                    if (!Until.Equals(DateTime.MinValue))
                    {
                        timeRange += " - " + Until.ToString("dd.MM.yyyy");
                        if ((Changed & ChangedData.Until) == ChangedData.Until) timeRange += "*";
                    }
                    else
                    {
                        timeRange += " - offen";
                    }
                }
                else if (!Requested.Equals(DateTime.MinValue))
                {
                    timeRange = "Kein Teilnahmezeitraum!" + Environment.NewLine + "Beantragungsdatum Praxis: " + Requested.ToString("dd.MM.yyyy");
                }
                else if (!Rejected.Equals(DateTime.MinValue))
                {
                    timeRange += Environment.NewLine + "Abgelehnt in PTV zum : " + Rejected.ToString("dd.MM.yyyy");
                }

                return timeRange;
            }
        }

        /// <summary>
        /// Key for ordinal string sorting: 10000 plus the numeric state, then the name, then the
        /// birth date as yyyyMMdd so it sorts chronologically, then the membership id. A state of
        /// value 2 gives "10002|" followed by the rest.
        /// </summary>
        public string SortCriteria
        {
            get { return (10000 + (int) State) + "|" + Name + "|" + (BirthDate.ToString("yyyyMMdd")) + "|" + MemberShipId; }
        }

        /// <summary>
        /// Same key as SortCriteria but with a 20000 base, so these rows sort after all
        /// SortCriteria rows as long as state values stay below 10000.
        /// </summary>
        public string SortCriteriaSpecial
        {
            get { return (20000 + (int) State) + "|" + Name + "|" + (BirthDate.ToString("yyyyMMdd")) + "|" + MemberShipId; }
        }

        public string SortCriteriaPatient
        {
            get { return (30000 + (int) State) + "|" + Name + "|" + (BirthDate.ToString("yyyyMMdd")) + "|" + MemberShipId; }
        }

        public string SortCriteriaNotFound
        {
            get { return (40000 + (int) State) + "|" + Name + "|" + (BirthDate.ToString("yyyyMMdd")) + "|" + MemberShipId; }
        }
    }
}
