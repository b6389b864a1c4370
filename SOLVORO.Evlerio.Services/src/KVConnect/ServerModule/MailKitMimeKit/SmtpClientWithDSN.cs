/*
 * Sends mail through MailKit with one delivery status notification setting for every recipient,
 * and uses the message's Message-ID as the DSN envelope id that returned status reports carry.
 */
using MailKit;
using MailKit.Net.Smtp;
using MimeKit;

namespace SOLVORO.Evlerio.Services.KVConnect.ServerModule.MailKitMimeKit
{
    class SmtpClientWithDSN : SmtpClient
    {
        private DeliveryStatusNotification _dsnType;

        public SmtpClientWithDSN()
        { }
        public SmtpClientWithDSN(DeliveryStatusNotification dsnType)
        {
            this._dsnType = dsnType;
        }

        public DeliveryStatusNotification DsnType { get => _dsnType; set => _dsnType = value; }

        protected override string GetEnvelopeId(MimeMessage message)
        {
            return message.MessageId;
        }
        /// <summary>
        /// Returns a non-null value, so the notification setting is requested for each recipient.
        /// </summary>
        protected override DeliveryStatusNotification? GetDeliveryStatusNotifications(MimeMessage message, MailboxAddress mailbox)
        {
            return this._dsnType;
        }
    }
}
