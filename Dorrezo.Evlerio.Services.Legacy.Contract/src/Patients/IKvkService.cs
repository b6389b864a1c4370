/*
 * Declares the SOAP contract for KVK records under the KvkServiceBinding binding. It lets callers
 * insert a record and get back a long, create a Patient together with a KVK in one call, update
 * and delete records, look them up by id, by patient and quarter, or by patient with or without
 * deleted entries, and match patients against a KVK. Implementations must also be IDisposable.
 */
namespace Dorrezo.Evlerio.Services.Legacy.Contract.Patients
{
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using Dorrezo.Evlerio.Beo.PatientManagement;
    
 
    [System.Web.Services.WebServiceBindingAttribute(Name="KvkServiceBinding", Namespace="http://dorrezo.de/p4m", ConformsTo=System.Web.Services.WsiProfiles.BasicProfile1_1, EmitConformanceClaims=true)]
    public interface IKvkService : System.IDisposable
    {
        [System.Web.Services.WebMethodAttribute()]
        long InsertKVK(Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk);
        
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.PatientManagement.Patient CreateNewPatientAndKvk(Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk);
        
        [System.Web.Services.WebMethodAttribute()]
        void UpdateKVK(Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk);
        
        [System.Web.Services.WebMethodAttribute()]
        void DeleteKVK(long kvkId, long patientId);
        
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.PatientManagement.KVK GetKvkByID(long kvkID);
        
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.PatientManagement.KVK GetKvkForQuarter(long patientID, long costCenterID, System.DateTime dateInQuarter, bool fuzzy);
        
        [System.Web.Services.WebMethodAttribute()]
        Dorrezo.Evlerio.Beo.PatientManagement.KVK[] GetAllKvkByPatientID(long patientID, bool includeDeleted);
        
        [System.Web.Services.WebMethodAttribute()]
        List<Dorrezo.Evlerio.Beo.PatientManagement.EvaluatedKVKSearchResult> MatchPatientsWithKVK(Dorrezo.Evlerio.Beo.PatientManagement.KVK kvk);
    }
}
