using Dorrezo.Evlerio.Beo.Forms;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
  /// <summary>
  /// ABrechnungsinhalt
  /// Siehe RZ-Anforderung-291
  /// </summary>
  public enum AccountContent
  {
    /// <summary>
    /// Enum - Unspezifiziert
    /// </summary>
    Unspecified,
    
    /// <summary>
    /// Enum - Leistungen
    /// </summary>
    Leistungen,

    /// <summary>
    /// Enum - Verordnungen
    /// </summary>
    Verordnungen,
    // Account contents of 100's shipping: accounting, advance payment, ambulant and stationary.
    Abrechnung,
    Abschlag,
    Ambulant,
    Stationär
  }
}
