using Dorrezo.Common.FHIR.eTerminservice;

namespace SOLVORO.Evlerio.Services.Communication.Contract
{
    /// <summary>
    /// ZALVINIA parameters, serialized through the XmlInclude list on the base class. BSNR and
    /// CostCenterId come from that base.
    /// </summary>
    public class ZALVINIASpecificRequestParameters : MessageSpecificRequestParameters
    {
        public Muster6AdditionalProperties Muster6Props { get; set; }
        public PTV11AdditionalProperties Ptv11Props { get; set; }

        public long CareProviderId { get; set; }
        public string LANR { get; set; }
        public string CareproviderName { get; set; }
        public string CareProviderFirstName { get; set; }
        public bool PatientOlderThan18 { get; set; }
        public string FHIRPatient { get; set; }
    }
}
