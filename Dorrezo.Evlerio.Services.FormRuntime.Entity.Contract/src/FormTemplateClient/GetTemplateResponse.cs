/*
 * Response with root ResponseForGetTemplate that returns one form template as a string, plus the
 * inherited ServiceResponse members.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormTemplateClient
{
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlRoot("ResponseForGetTemplate")]
    public class GetTemplateResponse : ServiceResponse
    {
        public string Template;

    }
}
