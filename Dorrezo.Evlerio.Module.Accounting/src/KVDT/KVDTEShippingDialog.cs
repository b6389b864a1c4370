using System;
using System.IO;
using System.Windows.Forms;
using MimeKit;
using SOLVORO.Evlerio.Services.Communication.Contract;

namespace Dorrezo.Evlerio.Module.Accounting.KVDT
{
    /// <summary>
    /// Shown before a 1-Click billing mail goes out: the accompanying file of the prepared mail
    /// with the version and GUID the KV-Connect view worked out (a correction keeps the original's
    /// GUID and counts up the version). The user marks whether the delivery is complete; OK sends
    /// the mail with the edited accompanying file (<see cref="GetUpdatedBegleitdatei"/>).
    /// </summary>
    internal class KVDTEShippingDialog : Form
    {
        private readonly OneClickBegleitdatei _Begleitdatei;
        private readonly CheckBox _cbComplete = new CheckBox { Text = "Vollständige Lieferung", AutoSize = true, Dock = DockStyle.Top };

        /// <summary>The prepared KIM mail (its MIME message).</summary>
        public KVDTEShippingDialog(MedicalMessagingMIMEMailWithDA_DTO kimMail, string initialGuid, int versionNo)
            : this(ReadKimBegleitdatei(kimMail), initialGuid, versionNo)
        {
        }

        /// <summary>The prepared KV-Connect mail.</summary>
        public KVDTEShippingDialog(KVConnectMail mail, string initialGuid, int versionNo)
            : this(mail.GetBegleitDateiFromMail(), initialGuid, versionNo)
        {
        }

        private KVDTEShippingDialog(OneClickBegleitdatei begleitdatei, string initialGuid, int versionNo)
        {
            _Begleitdatei = begleitdatei ?? new OneClickBegleitdatei();
            _Begleitdatei.Version = versionNo;
            // A correction refers to the original delivery; a new original keeps the GUID of the prepared mail.
            if (!string.IsNullOrEmpty(initialGuid))
                _Begleitdatei.Guid = initialGuid;
            _cbComplete.Checked = _Begleitdatei.IsVollstaendig;

            Text = "1Click-Abrechnungsversand";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(420, 190);
            Label info = new Label { Dock = DockStyle.Fill, Padding = new Padding(8) };
            info.Text = string.Format("Abrechnungsdatei: {0}\nBSNR: {1}\nQuartal: {2}\n{3}",
                _Begleitdatei.XKMFilename, _Begleitdatei.BSNR, _Begleitdatei.Quartal,
                versionNo > 1 ? (versionNo - 1).ToString() + ". Korrekturlieferung der Abrechnung" : "Lieferung der Abrechnung");
            Button ok = new Button { Text = "Senden", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(info);
            Controls.Add(_cbComplete);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The accompanying file to send: version, GUID and the completeness the user chose.</summary>
        public OneClickBegleitdatei GetUpdatedBegleitdatei()
        {
            _Begleitdatei.IsVollstaendig = _cbComplete.Checked;
            return _Begleitdatei;
        }

        private static OneClickBegleitdatei ReadKimBegleitdatei(MedicalMessagingMIMEMailWithDA_DTO kimMail)
        {
            if (kimMail == null || kimMail.MimeMessagePart == null)
                return null;
            using (MemoryStream ms = new MemoryStream(kimMail.MimeMessagePart))
            {
                return MimeMessage.Load(ms).GetBegleitDateiFromMail();
            }
        }
    }
}
