/*
 * Carries namespace documentation only; the private constructor stops code outside the class from
 * creating instances.
 */
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.Diagnoses
{
    /// <summary>
    /// Namespace doc
    /// </summary>
    [XmlRoot(ElementName = "NamespaceDoc", Namespace = "Dorrezo.Evlerio.Beo.Diagnoses")]
    public class NamespaceDoc
    {
        private NamespaceDoc()
        {
        }
    }
}
