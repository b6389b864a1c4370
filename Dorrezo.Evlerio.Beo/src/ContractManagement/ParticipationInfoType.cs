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
    ClosedAutomatically,

    // Names the patient module's contract views use for the same kinds (the contract list shows
    // cancelled by patient / by care provider, by proxy and physician change under them).
    [DisplayText("")]
    Undefined = None,
    [DisplayText("Kündigung durch Patient")]
    ParticipationEndByPatient = PatientCancellation,
    [DisplayText("Kündigung durch Behandler")]
    UserCancellation = CareProviderCancellation,
    [DisplayText("Behandlung im Vertretung")]
    ProxyAction = PseudoParticipation,
    [DisplayText("Arztwechsel beantragt")]
    TeamphysicianAlternation = PhysicianAlternation,

    // Ended because the patient's main insurer changed (the patient module's case split).
    [DisplayText("Teilnahmewechsel")]
    ParticipationChange = 9,

    // Kinds the PTV import and 100's contract service set.
    Conflict = ParticipationChange + 1,
    Aufhebung,
    AU,
    PostDPP,
    Terminated,
    // An approved participation (049's contract view skips it when looking for the next start).
    Approved
  }
}
