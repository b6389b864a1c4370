/*
 * XML-serializable template request with root RequestForGetTemplate; it selects a form template by
 * unique name and a ValidFrom date.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormTemplateClient
{
    using System;
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.Xml.Serialization.XmlRoot("RequestForGetTemplate")]
    public class GetTemplateRequest
    {
        public DateTime ValidFrom;
        public string UniqueName;

    }
}
