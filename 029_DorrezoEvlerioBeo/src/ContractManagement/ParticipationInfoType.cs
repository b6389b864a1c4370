using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.ContractManagement
{
  /// <summary>
  /// In der einwilligung vorhandene Informationsarten
  /// </summary>
  public enum ParticipationInfoType
  {
    /// <summary>
    /// Keine Information
    /// </summary>
    [DisplayText("")]
    None,

    /// <summary>
    /// Patienteninformation
    /// </summary>
    [DisplayText("Patient")]
    Patient,

    /// <summary>
    /// Behandlerinformation
    /// </summary>
    [DisplayText("Behandler")]
    CareProvider,

    /// <summary>
    /// Vertretungsinformation
    /// </summary>
    [DisplayText("Behandlung im Vertretung")]
    PseudoParticipation,

    /// <summary>
    /// Behandlerinformation
    /// </summary>
    [DisplayText("Arztwechsel beantragt")]
    PhysicianAlternation,

    /// <summary>
    /// Beendet durch Kündigung des Behandlers
    /// </summary>
    [DisplayText("Kündigung durch Behandler")]
    CareProviderCancellation,

    /// <summary>
    /// Beendet durch Kündigung des Patienten
    /// </summary>
    [DisplayText("Kündigung durch Patient")]
    PatientCancellation,
    Plausibility,
    ClosedAutomatically
  }
}
