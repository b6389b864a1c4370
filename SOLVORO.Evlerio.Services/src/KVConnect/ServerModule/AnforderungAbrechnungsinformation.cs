using System.Xml;
using Dorrezo.Common.FHIR.eTerminservice;

namespace SOLVORO.Evlerio.Services.KVConnect.ServerModule
{
    /// <summary>
    /// Companion file of a ZALVINIA request for billing information: a FHIR Parameters resource
    /// naming the sender's KV-Connect address, to which the information is delivered.
    /// </summary>
    internal class AnforderungAbrechnungsinformation
    {
        private readonly string _absenderAdresse;
        private readonly AbrechnungsinfoParameters _parameters;

        public AnforderungAbrechnungsinformation(string absenderAdresse, AbrechnungsinfoParameters parameters)
        {
            _absenderAdresse = absenderAdresse;
            _parameters = parameters;
        }

        public XmlDocument ToXML()
        {
            const string fhir = "http://hl7.org/fhir";
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement("Parameters", fhir);
            document.AppendChild(root);
            XmlElement parameter = document.CreateElement("parameter", fhir);
            root.AppendChild(parameter);
            XmlElement name = document.CreateElement("name", fhir);
            name.SetAttribute("value", "absender");
            parameter.AppendChild(name);
            XmlElement value = document.CreateElement("valueString", fhir);
            value.SetAttribute("value", _absenderAdresse ?? string.Empty);
            parameter.AppendChild(value);
            return document;
        }
    }
}
