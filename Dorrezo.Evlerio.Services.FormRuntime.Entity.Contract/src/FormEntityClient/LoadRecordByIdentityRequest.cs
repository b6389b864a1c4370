/*
 * XML-serializable load request with root RequestForLoadRecordByIdentity; it names the record to
 * fetch by its reference identity.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormEntityClient
{
    using System;
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.Xml.Serialization.XmlRoot("RequestForLoadRecordByIdentity")]
    public class LoadRecordByIdentityRequest
    {

        public ReferenceRecordDto Identity;

    }
}
