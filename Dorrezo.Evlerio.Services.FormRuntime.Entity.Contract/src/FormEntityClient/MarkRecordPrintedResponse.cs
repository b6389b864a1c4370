/*
 * Response for marking a record printed; it adds no members, so it carries only what it inherits
 * from ServiceResponse.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormEntityClient
{
    using System;
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.Xml.Serialization.XmlRoot("ResponseForMarkRecordPrinted")]
    public class MarkRecordPrintedResponse : ServiceResponse
    {
    }
}
