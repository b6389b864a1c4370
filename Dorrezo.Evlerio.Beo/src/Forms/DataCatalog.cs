using System;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.Forms
{
  /// <summary>
  /// Die verfügbaren Datenkataloge
  /// </summary>
  [Serializable]
  [XmlType("DataCatalog")]
  public enum DataCatalog
  {
    /// <summary>
    /// ADT
    /// </summary>
    ADT = 0,
    /// <summary>
    /// BDT
    /// </summary>
    BDT = 1,
    /// <summary>
    /// ICD10GM
    /// </summary>
    ICD10GM = 2,
    /// <summary>
    /// EBM
    /// </summary>
    EBM2000P = 3
  }
}
