namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormTemplateClient
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// The templates for the requested client version; null when the service sends no Forms element.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRoot("ResponseForListAllFormsForVersion")]
    public class ListAllFormsForVersionResponse : ServiceResponse
    {
        public FormInfoDto[] Forms;

    }
}
