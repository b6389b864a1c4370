using System.Collections.Generic;

namespace SOLVORO.Evlerio.Services.Communication.Contract
{
    /// <summary>
    /// Auftrag zum Versand einer Nachricht über KIM oder KV-Connect: Absender (Filiale,
    /// Eintragungslogin), Dienst, Empfänger und die dienstspezifischen Angaben.
    /// </summary>
    public class KIM_KVC_CommonMsgRequest
    {
        public KIM_KVC_CommonMsgRequest()
        {
            ListOfReceivers = new List<string>();
        }

        public long CostCenterIdFrom { get; set; }
        public long CareproviderIdFrom { get; set; }
        public MedicalMessageServiceType MessageServiceType { get; set; }
        public MessageSpecificRequestParameters MessageSpecificParams { get; set; }
        public List<string> ListOfReceivers { get; set; }
        public bool PreferKIMIfAvailable { get; set; }
        public bool UseKIMPraxisAccount { get; set; }
        public bool KVC_UseTestSystem { get; set; }
        public bool DontInsertPREAfterSent { get; set; }
        public string Subject { get; set; }
        public string MessageBody { get; set; }
        public List<CommonMessageAttachmentDTO> AdditionalAttachments { get; set; }
        public string KvcContainerPin { get; set; }
        public long PatientID { get; set; }
    }
}
