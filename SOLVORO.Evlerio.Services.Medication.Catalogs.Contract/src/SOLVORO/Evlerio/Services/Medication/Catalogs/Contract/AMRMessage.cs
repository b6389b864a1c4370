using System;
using System.Diagnostics;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// A message of the prescribing regulations (AMR) for a package. RegulationTypeCode tells the
    /// kind ("1" statutory reasons, "3" exceptions, "4" therapy hints ...); AgeFrom and AgeTo, when
    /// given, bound the patient ages (years) the message is meant for.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("AMRMessage-> Type: {RegulationTypeCode}, Title: {Title}, SortOrder: {SortOrder}")]
    public class AMRMessage
    {
        public int? AgeFrom { get; set; }

        public int? AgeTo { get; set; }

        public DateTime Limitation { get; set; }

        public string Name { get; set; }

        public string Filename { get; set; }

        public int SortOrder { get; set; }

        public string RegulationTypeCode { get; set; }

        public string Text { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// True when the age lies within the bounds that are given.
        /// </summary>
        public bool IsMessageForAge(int age)
        {
            return (!AgeFrom.HasValue || age >= AgeFrom.Value) && (!AgeTo.HasValue || age <= AgeTo.Value);
        }

        public AMRMessage Clone()
        {
            return (AMRMessage)MemberwiseClone();
        }
    }
}
