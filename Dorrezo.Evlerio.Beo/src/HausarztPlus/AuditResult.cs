using System;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Security.Wrapper;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    /// <summary>One finding of an audit run, for a Schein or one of its Leistungen.</summary>
    [Serializable]
    public class AuditResult
    {
        public AuditResultType Type { get; set; }

        public AuditErrorType ErrorType { get; set; }

        public string ErrorCode { get; set; }

        public string ErrorText { get; set; }

        /// <summary>The checked field, e.g. "schein:schein".</summary>
        public string FieldName { get; set; }

        public long ScheinID { get; set; }

        public long LeistungID { get; set; }

        public string LeistungsZiffer { get; set; }

        public string LeistungText { get; set; }
        public string SubstituteByCypher { get; set; }

        public DateTime LeistungDate { get; set; }

        public long PatientID { get; set; }

        public string PatientName { get; set; }

        public string PatientFirstName { get; set; }

        public string BirthDate { get; set; }

        public string ContractName { get; set; }

        public string IdentifyingContractName { get; set; }

        public DispatchType DispatchType { get; set; }

        public QuarterIndex Quarter { get; set; }

        public int Year { get; set; }

        /// <summary>Whether the entry is selected for shipping in the accounting view.</summary>
        public bool Selected { get; set; }
    }
}
