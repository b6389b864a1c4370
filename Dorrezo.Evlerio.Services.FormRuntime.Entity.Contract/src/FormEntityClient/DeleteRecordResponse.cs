/*
 * Delete response that adds no members, so it carries only what it inherits from ServiceResponse.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormEntityClient
{
    using System;
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.Xml.Serialization.XmlRoot("ResponseForDelete")]
    public class DeleteRecordResponse : ServiceResponse
    {
    }
}
