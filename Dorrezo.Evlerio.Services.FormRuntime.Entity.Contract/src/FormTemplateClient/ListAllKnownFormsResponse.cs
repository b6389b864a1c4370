/*
 * XML-serializable response with root ResponseForListAllKnownForms; it returns the known forms as
 * an array of FormInfoDto alongside the ServiceResponse members.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormTemplateClient
{
    using System;
    using System.Xml.Serialization;

    [System.Serializable()]
    [System.Xml.Serialization.XmlRoot("ResponseForListAllKnownForms")]
    public class ListAllKnownFormsResponse : ServiceResponse
    {
        public FormInfoDto[] Forms;

    }
}
