/*
 * Persist response with root ResponseForPersist; it returns the updated record reference alongside
 * the inherited ServiceResponse members.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormEntityClient
{
    using System;
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.Xml.Serialization.XmlRoot("ResponseForPersist")]
    public class PersistRecordResponse : ServiceResponse
    {
        public ReferenceRecordDto Record;

    }
}
