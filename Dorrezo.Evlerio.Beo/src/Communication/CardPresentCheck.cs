using System;

namespace Dorrezo.Evlerio.Beo.Communication
{
  /// <summary>
  /// Enum CardPresentCheck
  /// </summary>
  [Flags]
  public enum CardPresentCheck
  {
    /// <summary>
    /// Gesundheitskarte ist nicht da?
    /// </summary>
    None = 0,
    /// <summary>
    /// Gesundheitskarte da?
    /// </summary>
    EHC = 1,
    /// <summary>
    /// Heilberufsausweis da?
    /// </summary>
    HPC = 2,
    /// <summary>
    /// Beide, GesundheitsKarte und Heilberufausweis sind da
    /// </summary>
    Both = (EHC | HPC),
    /// <summary>
    /// These are separate bits beside EHC and HPC, so Both stays 3 and a value such as EHC | KVK is
    /// 5.
    /// </summary>
    KVK = 4,
    NoDialog = 8,
    Manual = 16,
    ChallengeResponse = 32,
    Pin = 64,
    PinForegroundReader = 128,
    Continuously = 256,
    Once = 512,
    PromptIfNotPresent = 1024,
    CardPresent = 2048,
    EhcAndKvk = (EHC | KVK)
  }
}
