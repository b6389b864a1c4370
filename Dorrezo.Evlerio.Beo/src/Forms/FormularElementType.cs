using System;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.Forms
{
  /// <summary>
  /// Type of Formular Element
  /// 
  /// InfoText = Simple with VAR-Tag
  /// </summary>
  [Serializable]
  public enum FormularElementType
  {
    /// <summary>
    /// Simple text element
    /// </summary>
    Simple,
    /// <summary>
    /// Diagnoses element
    /// </summary>
    Diagnosis,
    /// <summary>
    /// Medicament element
    /// </summary>
    Medicament,
    /// <summary>
    /// Selection element
    /// </summary>
    Selection,
    /// <summary>
    /// Electronic medication element
    /// </summary>
    ElectronicMedication
  }
}
