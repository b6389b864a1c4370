using System;
using Framework = Dorrezo.Evlerio.Beo.HausarztPlus;

namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes
{
  #region PcnAtcForHighPrescriptionRequest

  /// <summary>
  /// PcnAtcForHighPrescriptionRequest
  /// </summary>  
  public class PcnAtcForHighPrescriptionRequest
  {
    /// <summary>
    /// CostCenterId
    /// </summary>
    public long CostCenterId { get; set; }

    /// <summary>
    /// CareProviderId
    /// </summary>
    public long CareProviderId { get; set; }

    /// <summary>
    /// IdentifyingName
    /// </summary>
    public string IdentifyingName { get; set; }

    /// <summary>
    /// PatientId
    /// </summary>
    public long PatientId { get; set; }
    
    /// <summary>
    /// ATC
    /// </summary>
    public string ATC { get; set; }

    /// <summary>
    /// PCN
    /// </summary>
    public string PCN { get; set; }

    /// <summary>
    /// Date
    /// </summary>
    public DateTime Date { get; set; }

    /// <summary>
    /// PcnAtcForHighPrescriptionRequest
    /// </summary>
    public PcnAtcForHighPrescriptionRequest()
    {
    }
  }
  #endregion
}
