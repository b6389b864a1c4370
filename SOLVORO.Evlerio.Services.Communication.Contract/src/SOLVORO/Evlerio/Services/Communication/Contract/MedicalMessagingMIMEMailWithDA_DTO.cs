namespace SOLVORO.Evlerio.Services.Communication.Contract
{
    /// <summary>
    /// DTO für das MIMEMail mit DA-Teil
    /// </summary>
    public class MedicalMessagingMIMEMailWithDA_DTO
    {
        /// <summary>
        /// MTOM-Teil der MIMEMail (Mailheader, Mailbody, ggf. Anhang)
        /// </summary>
        public byte[] MimeMessagePart { get; set; }

        /// <summary>
        /// DA-Teil der MIMEMail (Datenannahmestelle)
        /// </summary>
        public MedicalMessagingDatenannahmestelle DaPart { get; set; }
    }
}
