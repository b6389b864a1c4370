/*
 * Country values with explicit, non-consecutive numbers, so they cannot be walked by position; XML
 * serialization places them in the given urn namespace.
 */
using System.Xml.Serialization;

namespace Dorrezo.Communication.Data
{
	[XmlRoot(Namespace = "urn:Dorrezo.Communication.Data")]
	[XmlType(Namespace = "urn:Dorrezo.Communication.Data")]
	public enum Country
	{
		Unknown = 0,
		Germany = 276,
		Austria = 40,
	}
}
