/*
 * Declares the SOAP contract for PatientLink records under the PatientLinkServiceBinding binding.
 * Its types are written fully qualified because their namespace is not imported. Callers can list
 * a patient's links and create, update or delete a single link, and implementations must also be
 * IDisposable.
 */
namespace Dorrezo.Evlerio.Services.Legacy.Contract.Patients
{
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.Web.Services.WebServiceBindingAttribute(Name="PatientLinkServiceBinding", Namespace="http://dorrezo.de/p4m", ConformsTo=System.Web.Services.WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true)]
    public interface IPatientLinkService : System.IDisposable
    {
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.PatientManagement.Links.PatientLink[] GetPatientLinks(long patientID);
        
        [System.Web.Services.WebMethodAttribute()]
        void DeletePatientLink(long patientLinkID);
        
        /// <summary>
        /// Create returns a long, while delete takes only a long patientLinkID and update takes the
        /// whole PatientLink.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        long CreatePatientLink(Dorrezo.Evlerio.Beo.PatientManagement.Links.PatientLink link);

        [System.Web.Services.WebMethodAttribute()]
        void UpdatePatientLink(Dorrezo.Evlerio.Beo.PatientManagement.Links.PatientLink link);
    }
}
