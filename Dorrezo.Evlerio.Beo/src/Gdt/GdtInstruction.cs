namespace Dorrezo.Evlerio.Beo.Gdt
{
  /// <summary>
  /// Diese Klassemodelliert eine Liste mit verschiedenen Anweisungen, die gegebenenfalls per GDT  mitgegeben
  /// werden.
  /// </summary>
  public enum GdtInstruction
  {
    /// <summary>
    /// Keine Akton
    /// </summary>
    None = 0,
    /// <summary>
    /// Akton ausführen
    /// </summary>
    ExecuteProcedure = 1,
    /// <summary>
    /// Akton anzeigen
    /// </summary>
    ShowProcedure = 2,
    ChangeIdentifier = 3,
    ShowPatient = 4,
    InsertNewEntry = 5,
    WriteTakeover = 6,
    Undefined = None
  }
}
