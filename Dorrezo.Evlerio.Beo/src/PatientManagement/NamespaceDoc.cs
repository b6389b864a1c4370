using System;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// NamespaceDoc class docs the namespaces for Object Explorer.
    /// </summary>
    [XmlRoot("NamespaceDoc", Namespace = "Dorrezo.Evlerio.Beo.PatientManagement")]
    public class NamespaceDoc
    {
        /// <summary>
        /// NamespaceDoc constructor - privatized to prevent instantiation.
        /// </summary>
        private NamespaceDoc()
        {
        }
    }
}
