/*
 * Gathers what one S3C rule check receives: the coded items, the date and group, the indicator
 * with its diagnosis, PCN, ATC or age, and patient, care provider, contract and context data. It
 * holds no logic of its own.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.S3C {

    [DebuggerDisplay(@"S3CRequest -> Date: {Date}, Group: {Group}, Indicator: {Indicator}")]
    [Serializable()]
    public class S3CRequest {

        public List<S3CCypher> Cyphers { get; set; }
        public List<S3CDiagnosis> Diagnoses { get; set; }
        public List<S3CRemedy> Remedies { get; set; }
        public List<S3CPCN> PCNs { get; set; }
        public List<S3CATC> ATCs { get; set; }
        public DateTime Date { get; set; }
        public String Group { get; set; }
        public String Indicator { get; set; }
        public S3CDiagnosis IndicatorDiagnosis { get; set; }
        public S3CPCN IndicatorPCN { get; set; }
        public S3CATC IndicatorATC { get; set; }
        public Int32 IndicatorAge { get; set; }
        public S3CPatient Patient { get; set; }
        public S3CCareProvider CareProvider { get; set; }
        public S3CDataContainer Contract { get; set; }
        public S3CContext Context { get; set; }
        public S3CAMContext AMContext { get; set; }

        /// <summary>
        /// Only the five lists are created here, so callers can add items straight away. Every
        /// object-valued property stays null until it is set.
        /// </summary>
        public S3CRequest() {
            Cyphers = new List<S3CCypher>();
            Diagnoses = new List<S3CDiagnosis>();
            Remedies = new List<S3CRemedy>();
            PCNs = new List<S3CPCN>();
            ATCs = new List<S3CATC>();
        }


    }   // class S3CRequest

}   // namespace Dorrezo.Evlerio.Security.S3C
