using System;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.Forms
{
  /// <summary>
  /// Die verfügbaren Druckformatgrößen
  /// </summary>
  [Serializable]
  [XmlType("FormularSize")]
  public enum FormularSize
  {
    /// <summary>
    /// DIN A6
    /// </summary>
    [FormularSize(105, 148)]
    A6 = 0,
    /// <summary>
    /// DIN A5
    /// </summary>
    [FormularSize(148, 210)]
    A5 = 1,
    /// <summary>
    /// DIN A4
    /// </summary>
    [FormularSize(210, 297)]
    A4 = 2
  }
}
