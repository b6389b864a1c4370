/*
 * Service contract with two import operations, each taking one request object and returning a
 * response; ImportServiceProxy implements it by sending SOAP calls named after each method.
 */
namespace Dorrezo.Evlerio.Services.Import.Contract
{
    using System;
    using System.Xml.Serialization;
    using System.Web.Services;

    /// <summary>
    /// The binding declares WS-I Basic Profile 1.1 conformance and publishes that claim.
    /// </summary>
    [System.Web.Services.WebServiceBinding(Name="ImportServiceBinding", Namespace="http://dorrezo.de/p4m", ConformsTo=System.Web.Services.WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true)]
    public interface IImportService : IDisposable
    {
        [System.Web.Services.WebMethodAttribute()]
        ImportResponse ImportPatientData(ImportRequest request);
        
        [System.Web.Services.WebMethodAttribute()]
        ParticipantImportResponse ImportParticipantData(ParticipantImportRequest request);
    }
}
