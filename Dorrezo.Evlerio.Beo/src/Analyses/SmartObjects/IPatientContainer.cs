using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Analyses.SmartObjects
{
  /// <summary>
  /// Pairs one Patient with that patient's Scheine; both are settable, so neither the list nor the
  /// patient is guaranteed to be non-null.
  /// </summary>
  public interface IPatientContainer
  {
    #region Properties

    /// <summary>
    /// Zugehöriger Pat
    /// </summary>
    Patient Patient { get; set; }

    /// <summary>
    /// Liste von Scheinen des Pats
    /// </summary>
    List<Schein> Scheine { get; set; }

    #endregion
  }
}
