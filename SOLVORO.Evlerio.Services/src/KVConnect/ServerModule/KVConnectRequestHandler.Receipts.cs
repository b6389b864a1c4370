using System;
using MimeKit;
using SOLVORO.Evlerio.Services.Communication.Contract;

namespace SOLVORO.Evlerio.Services.KVConnect.ServerModule
{
    internal partial class MedicalMessageBuilder
    {
        /// <summary>Receipt (MDN) for a received eArztbrief, sent over KIM.</summary>
        private object BuildeArztbriefMDN(KIM_KVC_CommonMsgRequest msgRequest)
        {
            return BuildReceiptMessage(msgRequest, "Arztbrief;Eingangsbestaetigung;V1.2");
        }

        /// <summary>Receipt (MDN) for a received eNachricht, sent over KIM.</summary>
        private object BuildeNachrichtMDN(KIM_KVC_CommonMsgRequest msgRequest)
        {
            return BuildReceiptMessage(msgRequest, "eNachricht;Eingangsbestaetigung;V2.1");
        }

        /// <summary>
        /// Builds a disposition notification (RFC 8098) from the sender's KIM mailbox to the
        /// receivers of the request: a text part (the request's body, or a default text) and the
        /// machine-readable notification.
        /// </summary>
        private MimeMessage BuildReceiptMessage(KIM_KVC_CommonMsgRequest msgRequest, string dienstkennung)
        {
            MimeMessage mail = new MimeMessage();
            mail.Headers.Add("X-KIM-Dienstkennung", dienstkennung);
            mail.Headers.Add("X-KIM-Sendersystem", KIM_KVC_CommonUtils.GetXKVCOrXKIMSenderSystemValue());
            foreach (string receiver in msgRequest.ListOfReceivers)
            {
                string[] splittedStr = receiver.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                mail.To.Add(MailboxAddress.Parse(splittedStr.Length > 1 ? splittedStr[1] : splittedStr[0]));
            }

            KIMService service = new KIMService();
            MailboxAddress sender = msgRequest.UseKIMPraxisAccount && msgRequest.CostCenterIdFrom > 0
                ? service.GetMailboxAddressFromCCId(msgRequest.CostCenterIdFrom)
                : service.GetMailboxAddressFromCPId(msgRequest.CareproviderIdFrom);
            mail.From.Add(sender);
            mail.Subject = string.IsNullOrWhiteSpace(msgRequest.Subject) ? "Eingangsbestätigung" : msgRequest.Subject;

            MultipartReport report = new MultipartReport("disposition-notification");
            report.Add(new TextPart("plain") { Text = string.IsNullOrEmpty(msgRequest.MessageBody) ? "Die Nachricht wurde empfangen." : msgRequest.MessageBody });
            MessageDispositionNotification notification = new MessageDispositionNotification();
            notification.Fields.Add("Final-Recipient", "rfc822; " + sender.Address);
            notification.Fields.Add("Disposition", "manual-action/MDN-sent-manually; displayed");
            report.Add(notification);
            mail.Body = report;
            return mail;
        }
    }
}
