/*
 * Serializable holder of the inputs for an S3C prefill: a function, the cost center, care provider
 * and schein ids, a date, a context, and two switches for filling diagnoses and cyphers.
 */
using System;
using System.Diagnostics;


namespace Dorrezo.Evlerio.Security.S3C {

    [DebuggerDisplay(@"S3CPrefillParameters -> Function: {Function}, Date: {Date}")]
    [Serializable()]
    public class S3CPrefillParameters {

        public String Function { get; set; }
        public Int64 CostCenterId { get; set; }
        public Int64 CareProviderId { get; set; }
        public Int64 ScheinId { get; set; }
        public DateTime Date { get; set; }
        public Boolean FillDiagnoses { get; set; }
        public Boolean FillCyphers { get; set; }
        public S3CContext Context { get; set; }

        public S3CPrefillParameters() {
        }

    }   // class S3CPrefillParameters

}   // namespace Dorrezo.Evlerio.Security.S3C
