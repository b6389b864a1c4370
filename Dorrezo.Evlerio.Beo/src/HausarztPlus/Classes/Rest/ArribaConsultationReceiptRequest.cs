namespace Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest
{
  /// <summary>
  /// ArribaConsultationReceiptRequest
  /// </summary>
  public class ArribaConsultationReceiptRequest : AbstractRequest
  {    
    /// <summary>
    /// ArribaConsultationReceiptRequest
    /// </summary>
    public ArribaConsultationReceiptRequest() : base()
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
