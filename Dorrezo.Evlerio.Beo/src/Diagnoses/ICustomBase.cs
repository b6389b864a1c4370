using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.Diagnoses
{
  using Dorrezo.Evlerio.Beo.Ops;

  /// <summary>
  /// Basis für Custom Diagnoses und Ops
  /// </summary>
  public interface ICustomBase
  {
    #region Properties

    /// <summary>
    /// Die Id der dynamischen Diagnose in der Datenbank
    /// </summary>
    long CustomId { get; set; }

    /// <summary>
    /// Anzuzeigender Text
    /// </summary>
    string CustomText { get; set; }

    /// <summary>
    /// Diagnosensicherheit
    /// </summary>
    DiagnosticSureness FK6003 { get; set; }

    /// <summary>
    /// Seitenlokalisation
    /// </summary>
    SideLocalization FK6004 { get; set; }

    /// <summary>
    /// Geschlechtsbezogenheit
    /// </summary>
    List<string> FK6006 { get; set; }

    /// <summary>
    /// Altersbezogenheit
    /// </summary>
    List<string> FK6008 { get; set; }

    /// <summary>
    /// PatId
    /// </summary>
    long? PatientId { get; set; }

    /// <summary>
    /// Id des Scheins
    /// Benötigt, um etwaige Änderungen speichern zu können
    /// </summary>
    long? ScheinId { get; set; }

    /// <summary>
    /// Benötigt, um etwaige Änderungen speichern zu können
    /// </summary>
    long UserId { get; set; }

    /// <summary>
    /// Create Date
    /// </summary>
    System.DateTime? CreateDate { get; set; }

    /// <summary>
    /// Diagnose verantwortlich für diese OPS
    /// </summary>
    Diagnosis Diagnosis { get; set; }

    /// <summary>
    /// Operation for this Diagnose
    /// </summary>
    Ops Ops { get; set; }

    #endregion
  }
}
