using System;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Beo.Forms
{
  /// <summary>
  /// Der verfügbaren Formulartypen
  /// </summary>
  [Serializable]
  public enum FormularType
  {
    /// <summary>
    /// Kassenformular
    /// 
    /// Hinweis: Die Kassenformulare heissen im aktuellen Wortgebrauch eher BMV-Formulare.
    /// </summary>
    KV = 0,
    /// <summary>
    /// BG-Formular
    /// </summary>
    BG = 1,
    /// <summary>
    /// Privat- oder Sonstige Formulare
    /// </summary>
    Private = 2,
    /// <summary>
    /// Formular ohne Kassen-, BG- oder Privat-Zuordnung (Vorgabe der Datenschicht, wenn keine gespeichert ist)
    /// </summary>
    Formular
  }
}
