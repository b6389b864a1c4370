using System;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
  /// <summary>
  /// Formularzustand
  /// </summary>
  [Flags]
  public enum MedicationPrescriptionState
  {
    /// <summary>
    /// Zustand des MPF ist undefiniert
    /// </summary>
    Undefined = 0,

    /// <summary>
    /// Zustand des MPF ist gespeichert (was für das Formular normal ist)
    /// </summary>
    Saved = 1,

    /// <summary>
    /// Das MPF ist gedruckt
    /// </summary>
    Printed = 2,

    /// <summary>
    /// Zustand des MPF ist gelöscht
    /// </summary>
    Deleted = 4,

    /// <summary>
    /// Zustand des MPF to be changed
    /// </summary>
    Changed = 8,
    Reprinted = 16
  }
}
