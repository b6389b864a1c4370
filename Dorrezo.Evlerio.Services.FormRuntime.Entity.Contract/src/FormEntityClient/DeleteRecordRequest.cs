/*
 * XML-serializable delete request with root RequestForDelete; it names the record to delete and
 * carries a Force flag for the service.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormEntityClient
{
    using System;
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.Xml.Serialization.XmlRoot("RequestForDelete")]
    public class DeleteRecordRequest
    {
        public ReferenceRecordDto Record;
        public bool Force;

    }
}
