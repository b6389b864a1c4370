using System;
using System.Xml.Serialization;

// Root of the VA master data schema (xsd-generated classes live in the global namespace), which
// the diagnosis service hands out and the diagnosis hints dialog shows as a chapter tree.

[Serializable]
[XmlType(AnonymousType = true, Namespace = "urn:ehd/va/001")]
[XmlRoot(Namespace = "urn:ehd/va/001", IsNullable = false)]
public partial class va_stammdaten
{
}
