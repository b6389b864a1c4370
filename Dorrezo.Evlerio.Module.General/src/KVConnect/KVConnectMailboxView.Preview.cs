namespace Dorrezo.Evlerio.Module.General.KVConnect
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Client.UI;
    using Infragistics.Win.UltraWinListView;
    using Infragistics.Win.UltraWinTree;
    using MimeKit;
    using SOLVORO.Evlerio.Services.Communication.Contract;

    /// <summary>
    /// The members of the mailbox view that its other files call and none holds, written from
    /// those calls: the mail list of a folder, the mail preview, the read marks, the folder
    /// counts, the attachment types and the KV-Connect fetch.
    /// </summary>
    public partial class KVConnectMailboxView
    {
        /// <summary>
        /// The mail tree of the tab shown: the folder's mails or the archive.
        /// </summary>
        private UltraTree GetControlForPreviewTree()
        {
            return tabCtrlFolderPreviews.SelectedTab != null && tabCtrlFolderPreviews.SelectedTab.Key == "ArchivedMails" ? utArchivPreview : utFolderpreview;
        }

        /// <summary>
        /// Empties the preview: headers, text, attachments and the mail's actions.
        /// </summary>
        private void ResetMailPreview()
        {
            lblSubjectContent.Text = lblFromContent.Text = lblToContent.Text = lblDatumContent.Text = string.Empty;
            lblSignature.Text = lblNotes.Text = tbHeaderDetails.Text = lblMailContent.Text = string.Empty;
            lblMailContent.Tag = null;
            lblTryToDecrypt.Visible = lblArchive.Visible = false;
            lvAttachments.Items.Clear();
            tcMailPreview.Tabs["tabAttmnt"].Visible = false;
        }

        /// <summary>
        /// Lists the mails of the selected folder node (its Tag holds the folder's list) in the
        /// mail tree of the tab shown; an account node or none empties it.
        /// </summary>
        private void tvMailbox_AfterSelect(object sender, TreeViewEventArgs e)
        {
            FillPreviewTree(tvMailbox.SelectedNode);
        }

        private void rbMailFilter_CheckedChanged(object sender, EventArgs e)
        {
            if (!initializing && (sender as RadioButton).Checked)
                FillPreviewTree(tvMailbox.SelectedNode);
        }

        /// <summary>
        /// A mail passes the filter of the radio buttons: all, unread only or read only.
        /// </summary>
        private bool PassesReadFilter(bool mailIsRead)
        {
            if (rbNotYetReceivedOnly.Checked)
                return !mailIsRead;
            if (rbAlreadyReadOnly.Checked)
                return mailIsRead;
            return true;
        }

        private void FillPreviewTree(TreeNode folderNode)
        {
            UltraTree tree = GetControlForPreviewTree();
            tree.Nodes.Clear();
            tree.Tag = null;
            ResetMailPreview();
            UiService["KVConnect.Mailbox.BindToPatient"].Enabled = false;
            if (folderNode == null)
                return;
            if (folderNode.Tag is List<CommonMailDTO>)
            {
                // A reply (In-Reply-To or the receipt's Original-Message-ID naming a listed mail)
                // stands under the mail it answers; the tree's Tag keeps that relation.
                List<CommonMailDTO> mails = ((List<CommonMailDTO>)folderNode.Tag).Where(m => PassesReadFilter(m.MailIsRead)).ToList();
                var relations = new Dictionary<CommonMailDTO, List<CommonMailDTO>>();
                foreach (CommonMailDTO mail in mails)
                {
                    CommonMailDTO parent = FindParentMail(mail, mails);
                    if (parent == null)
                    {
                        if (!relations.ContainsKey(mail))
                            relations[mail] = new List<CommonMailDTO>();
                    }
                    else
                    {
                        if (!relations.ContainsKey(parent))
                            relations[parent] = new List<CommonMailDTO>();
                        relations[parent].Add(mail);
                    }
                }
                foreach (KeyValuePair<CommonMailDTO, List<CommonMailDTO>> entry in relations.OrderByDescending(r => r.Key.Timestamp))
                {
                    UltraTreeNode node = AddMailNode(tree.Nodes, entry.Key.MailId.ToString(), GetMailNodeText(entry.Key), entry.Key, entry.Key.MailIsRead);
                    foreach (CommonMailDTO child in entry.Value)
                        AddMailNode(node.Nodes, child.MailId.ToString(), GetMailNodeText(child), child, child.MailIsRead);
                }
                tree.Tag = relations;
            }
            else if (folderNode.Tag is List<KVConnectMail>)
            {
                foreach (KVConnectMail mail in ((List<KVConnectMail>)folderNode.Tag).Where(m => PassesReadFilter(m.MailIsRead)).OrderByDescending(m => m.MailDatum))
                {
                    string text = (mail.MailDatum.HasValue ? mail.MailDatum.Value.ToString("g") + "  " : string.Empty) + (mail.From != null ? mail.From.Address : string.Empty) + "  " + mail.Subject;
                    AddMailNode(tree.Nodes, mail.MailID.ToString(), text, mail, mail.MailIsRead);
                }
            }
        }

        private static CommonMailDTO FindParentMail(CommonMailDTO mail, List<CommonMailDTO> mails)
        {
            string parentId = mail.GetSingleOrFirstMetaDataValue(CommonMailMetadataType.OriginalMessageId) ?? mail.GetSingleOrFirstMetaDataValue(CommonMailMetadataType.InReplyTo);
            if (string.IsNullOrEmpty(parentId))
                return null;
            return mails.Find(m => m != mail && string.Compare(m.MimeMsgId, parentId, StringComparison.InvariantCultureIgnoreCase) == 0);
        }

        private static string GetMailNodeText(CommonMailDTO mail)
        {
            string from = mail.HasMetaData(CommonMailMetadataType.From) ? mail.GetSingleOrFirstMetaDataValue(CommonMailMetadataType.From) : string.Empty;
            string subject = mail.HasMetaData(CommonMailMetadataType.Subject) ? mail.GetSingleOrFirstMetaDataValue(CommonMailMetadataType.Subject) : string.Empty;
            string date = mail.Timestamp.HasValue ? mail.Timestamp.Value.ToString("g") + "  " : string.Empty;
            return date + (mail.MedicalMailDirection == MailDirection.OutBound ? "(gesendet) " : string.Empty) + from + "  " + subject;
        }

        private UltraTreeNode AddMailNode(TreeNodesCollection nodes, string key, string text, object mail, bool mailIsRead)
        {
            UltraTreeNode node = nodes.Add(key, text);
            node.Tag = mail;
            if (!mailIsRead)
                node.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            return node;
        }

        private void utFolderpreview_AfterSelect(object sender, SelectEventArgs e)
        {
            ApplicationCommand cmdBind = UiService["KVConnect.Mailbox.BindToPatient"];
            object selected = utFolderpreview.ActiveNode != null ? utFolderpreview.ActiveNode.Tag : null;
            CommonMailDTO commail = selected as CommonMailDTO;
            KVConnectMail kvMail = selected as KVConnectMail;
            // Received mails can be bound to a patient; selecting a mail marks it as read.
            if (commail != null)
            {
                cmdBind.Enabled = commail.MedicalMailDirection == MailDirection.InBound;
                PreviewMail(commail);
                SetKIMMailToRead(commail);
            }
            else if (kvMail != null)
            {
                cmdBind.Enabled = kvMail.Direction == MailDirection.InBound;
                PreviewMail(kvMail);
                SetMailToRead(kvMail);
            }
            else
            {
                ResetMailPreview();
                cmdBind.Enabled = false;
            }
        }

        /// <summary>
        /// Shows a KIM mail: the full mail is loaded where the list holds only its data.
        /// </summary>
        private void PreviewMail(CommonMailDTO mail)
        {
            ResetMailPreview();
            if (mail.MailMimeContent == null || mail.MailMimeContent.Length == 0)
            {
                CommonMailDTO full = _medMsgService.GetFullMailById(mail.MailId, MedicalMessageTransportMethod.KIM);
                if (full != null)
                    mail.MailMimeContent = full.MailMimeContent;
            }
            lblSubjectContent.Text = mail.GetSingleOrFirstMetaDataValue(CommonMailMetadataType.Subject);
            lblFromContent.Text = mail.GetSingleOrFirstMetaDataValue(CommonMailMetadataType.From);
            lblToContent.Text = mail.HasMetaData(CommonMailMetadataType.To) ? string.Join(", ", mail.GetMetaData(CommonMailMetadataType.To)) : string.Empty;
            lblDatumContent.Text = mail.Timestamp.HasValue ? mail.Timestamp.Value.ToString("g") : string.Empty;
            lblMailContent.Tag = mail;
            lblArchive.Text = mail.IsInArchive ? "Reaktivieren" : "Archivieren";
            lblArchive.Visible = true;
            if (mail.MailMimeContent == null || mail.MailMimeContent.Length == 0)
                return;
            MimeMessage msg;
            using (MemoryStream ms = new MemoryStream(mail.MailMimeContent))
                msg = MimeMessage.Load(ms);
            if (string.IsNullOrEmpty(lblSubjectContent.Text))
                lblSubjectContent.Text = msg.Subject;
            if (string.IsNullOrEmpty(lblFromContent.Text))
                lblFromContent.Text = msg.From.ToString();
            if (string.IsNullOrEmpty(lblToContent.Text))
                lblToContent.Text = msg.To.ToString();
            lblMailContent.Text = msg.TextBody ?? msg.HtmlBody ?? string.Empty;
            tbHeaderDetails.Text = string.Join(Environment.NewLine, msg.Headers.Select(h => h.Field + ": " + h.Value));
            foreach (MimePart part in msg.Attachments.OfType<MimePart>())
                lvAttachments.Items.Add(new UltraListViewItem(part.FileName) { Tag = part });
            tcMailPreview.Tabs["tabAttmnt"].Visible = lvAttachments.Items.Count > 0;
        }

        /// <summary>
        /// Shows a KV-Connect mail; an encrypted one offers its decryption.
        /// </summary>
        private void PreviewMail(KVConnectMail mail)
        {
            ResetMailPreview();
            lblSubjectContent.Text = mail.Subject;
            lblFromContent.Text = mail.From != null ? mail.From.ToString() : string.Empty;
            lblToContent.Text = mail.To.ToString();
            lblDatumContent.Text = mail.MailDatum.HasValue ? mail.MailDatum.Value.ToString("g") : string.Empty;
            lblMailContent.Tag = mail;
            lblMailContent.Text = mail.IsBodyEncrypted ? "(verschlüsselt)" : (mail.NotificationBody ?? mail.Body);
            lblTryToDecrypt.Visible = mail.IsBodyEncrypted;
            lblSignature.Text = "Signatur: " + mail.SignatureIsValid;
            tbHeaderDetails.Text = mail.GetAllHeaders().ToString();
            foreach (System.Net.Mail.Attachment attachment in mail.Attachments)
                lvAttachments.Items.Add(new UltraListViewItem(attachment.Name) { Tag = attachment });
            tcMailPreview.Tabs["tabAttmnt"].Visible = lvAttachments.Items.Count > 0;
        }

        private void SetMailToRead(KVConnectMail mail)
        {
            if (mail.MailIsRead)
                return;
            _kvConnectService.SetMailReadStatus(new long[] { mail.MailID }, true);
            mail.MailIsRead = true;
            MarkActiveNodeRead();
        }

        private void SetKIMMailToRead(CommonMailDTO mail)
        {
            if (mail.MailIsRead)
                return;
            _medMsgService.SetMailReadStatus(new long[] { mail.MailId }, true, true);
            mail.MailIsRead = true;
            MarkActiveNodeRead();
        }

        /// <summary>
        /// The mail node loses its bold print and the folder's count follows.
        /// </summary>
        private void MarkActiveNodeRead()
        {
            UltraTreeNode active = GetControlForPreviewTree().ActiveNode;
            if (active != null)
                active.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
            if (tvMailbox.SelectedNode != null && tvMailbox.SelectedNode.Parent != null)
                SetNodeTitle(tvMailbox.SelectedNode);
        }

        /// <summary>
        /// The count a folder shows: "unread/all" while some are unread, else all. foundError
        /// tells whether an unread error message is among them.
        /// </summary>
        private string GetMailCountString(List<CommonMailDTO> mails, out bool hasNewMessages, out bool foundError)
        {
            int unread = mails.Count(m => !m.MailIsRead);
            hasNewMessages = unread > 0;
            foundError = mails.Any(m => !m.MailIsRead && IsErrorMessage(m.MailType));
            return hasNewMessages ? unread + "/" + mails.Count : mails.Count.ToString();
        }

        private string GetMailCountString(List<KVConnectMail> mails, out bool showUnread)
        {
            int unread = mails.Count(m => !m.MailIsRead);
            showUnread = unread > 0;
            return showUnread ? unread + "/" + mails.Count : mails.Count.ToString();
        }

        private static bool IsErrorMessage(MedicalMessageServiceType type)
        {
            switch (type)
            {
                case MedicalMessageServiceType.KIM_eAUFehler:
                case MedicalMessageServiceType.KIM_eAUFehlermeldung_nicht_dekodierbar:
                case MedicalMessageServiceType.KIM_eAUFehlernachricht:
                case MedicalMessageServiceType.KIM_eArztbriefFehlernachricht:
                case MedicalMessageServiceType.KIM_NachrichtOneClickFehler:
                case MedicalMessageServiceType.KIM_FehlermeldungOneClick:
                case MedicalMessageServiceType.eAUFehlerbericht:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// A folder node's title: its name and the count of the mails its Tag holds, bold while
        /// some are unread.
        /// </summary>
        private void SetNodeTitle(TreeNode node)
        {
            string baseTitle = node.Text;
            int bracket = baseTitle.LastIndexOf(" (", StringComparison.Ordinal);
            if (bracket > 0 && baseTitle.EndsWith(")"))
                baseTitle = baseTitle.Substring(0, bracket);
            bool hasNew = false;
            bool foundError;
            string count;
            if (node.Tag is List<KVConnectMail>)
                count = GetMailCountString((List<KVConnectMail>)node.Tag, out hasNew);
            else if (node.Tag is List<CommonMailDTO>)
                count = GetMailCountString((List<CommonMailDTO>)node.Tag, out hasNew, out foundError);
            else
                return;
            node.NodeFont = new Font(tvMailbox.Font, hasNew ? FontStyle.Bold : FontStyle.Regular);
            node.Text = baseTitle + " (" + count + ")";
        }

        /// <summary>
        /// The kind of an attachment, by its MIME type and else its file name's ending.
        /// </summary>
        private static CommonAttachmentFileTypes GetFileTypeByMimetype(System.Net.Mime.ContentType contentType, System.Net.Mime.ContentDisposition disposition, string fileName = null)
        {
            return GetFileType(contentType != null ? contentType.MediaType : null, fileName ?? (disposition != null ? disposition.FileName : null) ?? (contentType != null ? contentType.Name : null));
        }

        private static CommonAttachmentFileTypes GetFileTypeByMimetype(MimeKit.ContentType contentType, MimeKit.ContentDisposition disposition, string fileName)
        {
            return GetFileType(contentType != null ? contentType.MimeType : null, fileName ?? (disposition != null ? disposition.FileName : null) ?? (contentType != null ? contentType.Name : null));
        }

        private static CommonAttachmentFileTypes GetFileType(string mediaType, string fileName)
        {
            string type = (mediaType ?? string.Empty).ToLowerInvariant();
            string ext = (Path.GetExtension(fileName ?? string.Empty) ?? string.Empty).ToLowerInvariant();
            if (type == "application/pdf" || ext == ".pdf")
                return CommonAttachmentFileTypes.PDFDokument;
            if (type.EndsWith("/xml") || ext == ".xml" || ext == ".xsl")
                return CommonAttachmentFileTypes.XML;
            if (type.StartsWith("image/"))
                return CommonAttachmentFileTypes.ImageFile;
            if (type == "text/html" || ext == ".htm" || ext == ".html")
                return CommonAttachmentFileTypes.HTMLFile;
            if (type.Contains("pkcs7-signature") || ext == ".p7s")
                return CommonAttachmentFileTypes.EnvelopingPKCS7Signature;
            if (type.Contains("zip") || ext == ".zip")
                return CommonAttachmentFileTypes.ZipFile;
            if (type == "application/msword" || ext == ".doc" || ext == ".docx")
                return CommonAttachmentFileTypes.WordFile;
            if (type.StartsWith("audio/"))
                return CommonAttachmentFileTypes.Audiofile;
            if (type.StartsWith("video/"))
                return CommonAttachmentFileTypes.Videofile;
            return CommonAttachmentFileTypes.Unknown;
        }

        private static byte[] GetBytesFromContentStream(MimePart part)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                part.Content.DecodeTo(ms);
                return ms.ToArray();
            }
        }

        private static byte[] GetBytesFromContentStream(System.Net.Mail.Attachment attachment)
        {
            if (attachment.ContentStream.CanSeek)
                attachment.ContentStream.Position = 0;
            using (MemoryStream ms = new MemoryStream())
            {
                attachment.ContentStream.CopyTo(ms);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Fetches the account's mails from the KV-Connect server with the PIN given for it
        /// (GetOrSetPinForAccount comes first) and the MDN setting of its care provider; then the
        /// account's folders are built anew on the view's thread where rebuildInbox is set.
        /// </summary>
        private List<KVConnectMail> GetMessagesFromServer2(CancellationToken token, KVConnectAccountInfo acti, bool rebuildInbox, bool useTestSystem)
        {
            var mails = new List<KVConnectMail>();
            System.Security.SecureString securePin;
            if (!pinContainer.TryGetValue(acti.CareProviderId, out securePin) || securePin == null || token.IsCancellationRequested)
                return mails;
            IntPtr bstr = Marshal.SecureStringToBSTR(securePin);
            string pin;
            try
            {
                pin = Marshal.PtrToStringBSTR(bstr);
            }
            finally
            {
                Marshal.ZeroFreeBSTR(bstr);
            }
            bool sendMDN = Dorrezo.Evlerio.Client.AppRuntime.PropertyService.GetPropertyContainer(acti.CareProviderId, Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath("KVConnect/eABMDNHandling"), false).GetBoolean("SendMDN", true);
            MedicalMessageTransferOperationStatus status;
            List<string> fetched = _kvConnectService.GetAllMailsFromKVConnectServer(acti.CareProviderId, pin, useTestSystem, sendMDN, out status);
            if (fetched != null)
            {
                foreach (string mail in fetched)
                {
                    if (!string.IsNullOrEmpty(mail))
                        mails.Add(new KVConnectMail(mail));
                }
            }
            this.BeginInvoke((Action)(() =>
            {
                lblMailGetStatus.Text = "Status: " + (status != null ? status.GetStatus.ToString() : string.Empty) + ", " + mails.Count + " Nachricht(en)";
                if (rebuildInbox)
                    ReBuildInbox(acti, tvMailbox.SelectedNode != null ? tvMailbox.SelectedNode.Name : null);
                timerCloseAbrufPanel.Start();
            }));
            return mails;
        }
    }
}
