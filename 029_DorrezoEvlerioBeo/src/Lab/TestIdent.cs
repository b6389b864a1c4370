using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Lab
{
    [Serializable]
    public partial class TestIdent
    {
        public TestIdent() { }

        /// <summary>A lab test known by its short code (LDT test ident) and description.</summary>
        public TestIdent(string shortName, string description)
        {
            Short = shortName;
            Description = description;
        }

        public string Description { get; set; }
        public object GUID { get; set; }
        public bool HasChanges { get; set; }
        public static object HighestNumber { get; set; }
        public static string HighestNumberFormatted { get; set; }
        public long Id { get; set; }
        public bool IsAMTSKreatinin { get; set; }
        public bool IsDMPGFR { get; set; }
        public bool IsDMPHBA1 { get; set; }
        public bool IsDMPKreatinin { get; set; }
        public bool IsDMPLDL { get; set; }
        public bool IsEmpty { get; set; }
        public bool IsValid { get; set; }
        public string ReferenceRangeLowerBound { get; set; }
        public string ReferenceRangeUpperBound { get; set; }
        public void ResetHasChanges() { HasChanges = false; }
        public string ResultValue { get; set; }
        public string Short { get; set; }
        public long SortOrder { get; set; }
        public string SortOrderFormatted { get; set; }
        public string UnitOfMeasure { get; set; }
    }
}
