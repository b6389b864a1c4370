/*
 * Declares the SOAP contract for patient history under the PatientHistoryServiceBinding binding.
 * Callers can append an entry, read all of a patient's entries as an array, delete by patient id,
 * and fetch a LastPatientHistoryEntryDates object for a patient. Implementations must also be
 * IDisposable.
 */
namespace Dorrezo.Evlerio.Services.Legacy.Contract.Patients
{
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
    
    
    [System.Web.Services.WebServiceBindingAttribute(Name="PatientHistoryServiceBinding", Namespace="http://dorrezo.de/p4m", ConformsTo=System.Web.Services.WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true)]
    public interface IPatientHistoryService : System.IDisposable
    {
        [System.Web.Services.WebMethodAttribute()]
        void CreatePatientHistoryEntry(PatientHistoryEntry entry);
        
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.PatientManagement.PatientHistoryEntry[] GetPatientHistory(long patientID);
        
        /// <summary>
        /// It takes only a patient id, so it addresses that patient's history as a whole rather
        /// than a single entry.
        /// </summary>
        [System.Web.Services.WebMethodAttribute()]
        void DeletePatientHistory(long patientID);
        
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.PatientManagement.LastPatientHistoryEntryDates GetLastPatientHistoryEntryDates(long patientID);
    }
}
