namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
  /// <summary>
  /// ArribaConsultationStateRequest
  /// </summary>
  public class ArribaConsultationStateRequest : AbstractRequest
  {    
    /// <summary>
    /// ArribaConsultationStateRequest
    /// </summary>
    public ArribaConsultationStateRequest() : base()
    {
    }

    /// <summary>
    /// vertragspartneridentifikator
    /// </summary>
    public string vertragspartneridentifikator { get; set; }
    
    /// <summary>
    /// absenderBsnr
    /// </summary>
    public string absenderBsnr { get; set; }
    
    /// <summary>
    /// vertragsidentifikator
    /// </summary>
    public string vertragsidentifikator { get; set; }

    /// <summary>
    /// konsultationID
    /// </summary>
    public string konsultationID { get; set; }
  }
}
