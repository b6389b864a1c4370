/*
 * Holds one NullFlavorType and renders it as the text of a CDA nullFlavor attribute, either as a
 * string or as an XmlAttribute created by a given document.
 */
using System.Xml;

namespace Dorrezo.Common.Cda
{
	/// <summary>
	/// Summary description for CdaNullFlavor.
	/// </summary>
	public class CdaNullFlavor
	{
		/// <summary>
		/// Without an argument, the flavor is UNK.
		/// </summary>
		public CdaNullFlavor()
			: this(NullFlavorType.UNK)
		{
		}
		public CdaNullFlavor(NullFlavorType typeOfNF)
		{
			this.NFType = typeOfNF;
		}
		public NullFlavorType NFType
		{
			get;
			set;
		}
		public XmlAttribute GetXmlAttributeValue(XmlDocument doc)
		{
			XmlAttribute xa= doc.CreateAttribute("nullFlavor");
			xa.Value = this.GetXmlAttributeValueString();
            return xa;
		}
		public string GetXmlAttributeValueString()
		{
			switch(this.NFType)
			{
				case NullFlavorType.NASK: return "NASK";
				case NullFlavorType.NAV: return "NAV";
				case NullFlavorType.ASKU: return "ASKU";
				case NullFlavorType.OTH: return "OTH";
                case NullFlavorType.NA: return "NA";
                // Any value not listed above, UNK included, is rendered as "UNK".
                default: // UNK:
                    return "UNK";
			}
		}
	}
}
