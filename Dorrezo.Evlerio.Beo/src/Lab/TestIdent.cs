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
        /// <summary>The sort position of a test with none stored: after every stored one.</summary>
        public const long HighestNumber = 9999;
        /// <summary>HighestNumber as the fixed-width prefix the stored test lists and the lab slip keys begin with.</summary>
        public static string HighestNumberFormatted { get { return HighestNumber.ToString(); } }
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
        /// <summary>SortOrder as a prefix of HighestNumberFormatted's width (zero-padded).</summary>
        public string SortOrderFormatted { get { return SortOrder.ToString().PadLeft(HighestNumberFormatted.Length, '0'); } }
        public string UnitOfMeasure { get; set; }

        /// <summary>Orders test idents by sort position, then by short name.</summary>
        public class TestIdentComparer : IComparer<TestIdent>
        {
            public int Compare(TestIdent x, TestIdent y)
            {
                int result = x.SortOrder.CompareTo(y.SortOrder);
                return result != 0 ? result : string.Compare(x.Short, y.Short, StringComparison.Ordinal);
            }
        }
    }
}
