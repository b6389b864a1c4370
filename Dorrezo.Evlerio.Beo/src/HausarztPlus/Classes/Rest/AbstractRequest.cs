using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
    /// <summary>
    /// XmlType renames the base type on serialization so that it does not clash with another
    /// AbstractRequest.
    /// </summary>
    [XmlType("HPMRestAbstractRequest")]
	public abstract class AbstractRequest
	{
	    public AbstractRequest()
	    {
	        // Creating it here means no request can go out with a null system block, even if the
	        // caller never sets it.
	        arztInformationsSystem = new ArztInformationsSystem();
	    }
		/// <summary>
		/// Element arztInfoSystem enthält Daten zum AIS. Diese werden beim Anlegen eines Vorgangs mitgeschickt.
		/// </summary>
		public ArztInformationsSystem arztInformationsSystem { get; set; }
	}
}
