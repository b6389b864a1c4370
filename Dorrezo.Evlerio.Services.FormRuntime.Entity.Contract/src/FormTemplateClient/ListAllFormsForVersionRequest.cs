namespace Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormTemplateClient
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Asks for the templates meant for one client version.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRoot("RequestForListAllFormsForVersion")]
    public class ListAllFormsForVersionRequest
    {
        public string ClientVersion;

    }
}
