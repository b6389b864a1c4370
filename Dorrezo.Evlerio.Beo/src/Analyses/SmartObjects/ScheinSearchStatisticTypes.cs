using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects
{
  /// <summary>
  /// Definiert die möglichen Statistikarten für die Scheinsuche
  /// </summary>
  public enum ScheinSearchStatisticTypes
  {
    /// <summary>
    /// Default-Wert. Zurückgestellte Scheine
    /// </summary>
    [DisplayText("Zurückgestellte Scheine")]
    PostPoneScheine = 0,
    /// <summary>
    /// Scheine ohne Versicherungsnachweis
    /// </summary>
    [DisplayText("Scheine ohne Versicherungsnachweis")]
    ScheineWithoutInsuranceCard = 1,
    /// <summary>
    /// Scheine mit Telefonnummer des Patienten
    /// </summary>
    [DisplayText("Scheine mit Telefonnummer")]
    WithPhoneNumber = 2,
  }
}
