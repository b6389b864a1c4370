using System.Xml.Linq;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik;

namespace SOLVORO.Evlerio.Services.Communication.Core.TelematikInfrastruktur
{
    /// <summary>Flow types of a prescription task (the code of the gematik FlowType code system).</summary>
    public enum RezeptArtForPrescriptionId
    {
        /// <summary>Muster 16, pharmacy-only medicines</summary>
        Normal160 = 160,
    }

    /// <summary>
    /// The FHIR Parameters body of the $create operation of a prescription task: the flow type.
    /// </summary>
    public class eRPFlowTypeParameters
    {
        private readonly RezeptArtForPrescriptionId _flowType;

        public eRPFlowTypeParameters(RezeptArtForPrescriptionId flowType)
        {
            _flowType = flowType;
        }

        public string GetXml()
        {
            XNamespace fhir = "http://hl7.org/fhir";
            XElement parameters = new XElement(fhir + "Parameters",
                new XElement(fhir + "parameter",
                    new XElement(fhir + "name", new XAttribute("value", "workflowType")),
                    new XElement(fhir + "valueCoding",
                        new XElement(fhir + "system", new XAttribute("value", "https://gematik.de/fhir/erp/CodeSystem/GEM_ERP_CS_FlowType")),
                        new XElement(fhir + "code", new XAttribute("value", ((int)_flowType).ToString())))));
            return parameters.ToString(SaveOptions.DisableFormatting);
        }
    }

    /// <summary>The central identity provider of the telematics infrastructure.</summary>
    public static class IdPCommon
    {
        /// <summary>
        /// The identity provider's address for the environment: the reference environment (RU) or
        /// production; the same provider serves every application.
        /// </summary>
        public static string GetIdpServiceAddress(IdpApplication idpType, bool useRU)
        {
            return useRU ? "https://idp-ref.zentral.idp.splitdns.ti-dienste.de" : "https://idp.zentral.idp.splitdns.ti-dienste.de";
        }
    }
}
