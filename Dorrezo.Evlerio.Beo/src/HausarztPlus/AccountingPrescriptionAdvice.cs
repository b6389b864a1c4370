/*
 * Plain data carriers with no logic: a request naming a cost center, care provider, identifying
 * system name and cutoff date, and a serializable row describing one patient's prescription within
 * a contract and Schein.
 */
using System;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    
    public class AccountingPrescriptionAdviceRequest
    {
        /// <summary>
        /// Kostenstelle
        /// </summary>
        public long CostCenterId { get; set; }

        /// <summary>
        /// Behandler
        /// </summary>
        public long CareProviderId { get; set; }

        /// <summary>
        /// Identifizierung des Systems
        /// </summary>
        public string IdentifyingName { get; set; }

        /// <summary>
        /// Datum bis wann die Ausgabe gefiltert werden soll
        /// </summary>
        public DateTime Until { get; set; }
    }


    /// <summary>
    /// Serializable marks rows for runtime serialization, and the explicit empty public constructor
    /// keeps a parameterless constructor available.
    /// </summary>
    [Serializable()]
    public class AccountingPrescriptionAdvice
    {
        public AccountingPrescriptionAdvice()
        {

        }
        
        public long PatientId { get; set; }
        public string PatientName { get; set; }
        public string PatientFirstName { get; set; }
        /// <summary>
        /// Birth date stays a string, unlike the DateTime fields below, so its format depends on
        /// whoever fills it.
        /// </summary>
        public string PatientBirthDate { get; set; }
        public string IdentifyingName { get; set; }
        public string ContractName { get; set; }
        public long ScheinId { get; set; }
        public DateTime ScheinCreationDate { get; set; }
        public DateTime PrescriptionDate { get; set; }
        public string ExpectedDiagnosisCode { get; set; }
        public string PZN { get; set; }
        public string ATC { get; set; }
        public string AdditionalInformation { get; set; }
    }
}
