using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
    /// <summary>
    /// secret and vorgangsidentifikator must be stored, because status, result, acknowledgement and
    /// cancel calls require them.
    /// </summary>
    public class VorgangStartenResult : TransferResult
    {
	    public VorgangStartenResult() { }

	    /// <summary>
	    /// Angabe, in welchem Status sich der Vorgang aktuell befindet.
	    /// </summary>
	    public string vorgangsstatus { get; set; }

	    /// <summary>
	    /// Secret ist ein Token, das nach dem Anlegen eines Vorgangs zurückgegeben wird und sowohl für den Download als auch für den Upload
	    /// von Dokumenten und die Kommunikation benötigt wird.
	    /// </summary>
	    public string secret { get; set; }

	    /// <summary>
	    /// Eindeutiger Identifikator des Vorgangs.
	    /// </summary>
	    public string vorgangsidentifikator { get; set; }
    }

}
