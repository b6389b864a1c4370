using MailKit.Net.Smtp;
using MimeKit;

namespace SOLVORO.Evlerio.Services.KVConnect.ServerModule.MailKitMimeKit
{
    /// <summary>
    /// Abgestimmte Variante zum SmtpClienten von MailKit.
    /// Das folgende Verhalten das von der eigentlichen Implementierung abweicht ist:
    /// - kein UUEncode
    /// - Header der Nachricht wird nicht geändert, die Message wird, soweit nicht StartTLS verwendet wird, direkt versendet
    /// </summary>
    class SmtpClientWithoutPrepare : SmtpClient
    {
        public SmtpClientWithoutPrepare() : base()
        { }

        /// <summary>
        /// Left empty on purpose, so MailKit does not re-encode the message or reformat its address
        /// headers before sending. Any encoding the content needs, such as Base64, must already be
        /// applied when the message is built, because nothing here corrects overly long lines or
        /// 8-bit content.
        /// </summary>
        protected override void Prepare(FormatOptions options, MimeMessage message, EncodingConstraint constraint, int maxLineLength)
        {
            //Methode unterlässt vorsätzlich das abschließende "prepare" der Message 
            //(welches standardmäßig von UUencode und dem (notwendigen) FormatAngleAddrs-Headerprepare der Message im SmtpClient verwendet wird)
            //dies geschieht, da UUEncode vom KIM-Newsletter als schlecht eingestuft wird als auch in den Tests funktionslos angemerkt wurde.
            //In diesem Hinweis der Solralin wird empfohlen, auf UUEncode (auch Base64 sollte laut RFC reichen) zu verzichten!! 
            //
            //Hierdurch wird die eMail prinzipiell unverändert gesendet; änderungen u.a. durch den FormatAngleAddrs-Header-prepare
            //sind demzufolge erstmal nicht geplant.
            //Sollte bei Tests durch die solralin aufgefallen sein, dass an einem anderer Stelle "prepare" hinzugefügt werden muss, 
            //dann bitte explizit reaktivieren. Bitte an dieser Stelle keinen prepare-Schritt hinzufügen, da die Verwendung von Base64
            //unabhängig vom verwendeten content type in diesem erfolgt.
        }
    }
}
