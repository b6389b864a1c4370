using System.Diagnostics;
using Dorrezo.Evlerio.Beo.Common;
using Framework = Dorrezo.Evlerio.Beo.HausarztPlus;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes
{
  /// <summary>
  /// PatientWithContractParticipation
  /// </summary>  
  [DebuggerDisplay("PatientWithContractParticipation-> PatientId: {PatientId}, CareProviderid: {CareProviderid}, LANr: {LANr}")]
  public class PatientWithContractParticipation
  {
    /// <summary>
    /// PatientId
    /// </summary>
    public long PatientId { get; set; }

    /// <summary>
    /// CareProviderId
    /// </summary>
    public long CareProviderId { get; set; }

    /// <summary>
    /// LANr
    /// </summary>
    public string LANr { get; set; }

    /// <summary>
    /// Default Constructor
    /// </summary>
    public PatientWithContractParticipation()
    {
    }
  }
}
