/*
 * Persist request with root RequestForPersist; it bundles the target record reference, the form
 * data context to store and the operation parameters for the call.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormEntityClient
{
    using System;
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.Xml.Serialization.XmlRoot("RequestForPersist")]
    public class PersistRecordRequest
    {
        public ReferenceRecordDto Record;

        public Dorrezo.Fxr.Foundation.DataContext Data;

        public Dorrezo.Fxr.Foundation.OperationParameters Parameters;

    }
}
