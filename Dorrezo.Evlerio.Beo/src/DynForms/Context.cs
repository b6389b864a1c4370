namespace Dorrezo.Evlerio.Beo.DynForms
{
  /// <summary>
  /// Context definitions for dynamic forms
  /// </summary>
  public enum Context
  {
    /// <summary>
    /// Applicationcontext related to active patient
    /// </summary>
    ActivePatient,
    /// <summary>
    /// No specific context
    /// </summary>
    Default,
    /// <summary>
    /// Record of the patient health record (PHR)
    /// </summary>
    Phr
  }
}
