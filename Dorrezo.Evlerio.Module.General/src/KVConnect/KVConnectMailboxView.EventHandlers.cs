/*
 * Event handlers for the mailbox view. They save attachments or whole messages into a folder the
 * user picks, run the auto-close countdown of the status panel, open PDF attachments, forward or
 * decrypt the selected mail, archive mail relation trees, refresh the inbox list, draw splitter
 * grips and store splitter positions. The handlers share the view's state: lblMailContent.Tag
 * holds the mail being previewed, the preview tree's Tag holds a parent-to-children mail
 * dictionary, timerCounter drives the countdown, and the initializing flag stops list rebuilds.
 * Every target file path goes through CombineInFolder, so nothing is written outside the chosen
 * folder.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using System.Net.Mail;
using System.Security;
using System.Reflection;
using System.Linq;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common.Util;
using Dorrezo.Evlerio.Module.General.PdfHandling;
using SOLVORO.Evlerio.Services.Communication.Contract;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTree;
using MimeKit;

namespace Dorrezo.Evlerio.Module.General.KVConnect
{
    public partial class KVConnectMailboxView : SubView
    {
        #region ContextMenu Handling

        /// <summary>
        /// EventHandler for the ContextMenu with the saveAs Options
        /// The options are Saving all attachments in a folder and Saveing the complete mail as an emailfile (.eml)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmSaveAs_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            using FolderBrowserDialog fbrwsLannetor = new FolderBrowserDialog();
            fbrwsLannetor.Description = "Speicherort wählen...";
            fbrwsLannetor.ShowNewFolderButton = true;
            // Nothing happens if the folder dialog is cancelled; both save modes need the chosen
            // folder path.
            if (fbrwsLannetor.ShowDialog() == DialogResult.OK)
            {
                string pathName = fbrwsLannetor.SelectedPath;
                // The clicked menu item's Name picks the mode: save every attachment, or save the
                // whole mail as an .eml file.
                if (e.ClickedItem.Name == "mnuSaveAttachmentsAs")
                {
                    // The attachment tab is only visible when the previewed mail has attachments,
                    // so its visibility serves as the "attachments exist" check.
                    if (tcMailPreview.Tabs["tabAttmnt"].Visible)
                    {
                        //Start the Saving-Routine
                        foreach (UltraListViewItem item in lvAttachments.Items)
                        {
                            //check for a valid object type that is stored int he item.Tag
                            if (item.Tag != null)
                            {
                                #region get the attachment Image

                                // Items in lvAttachments carry either a MimeKit MimePart or a
                                // System.Net.Mail.Attachment in their Tag; each type gives its
                                // bytes and its name in a different way.
                                byte[] binaryFile = null;
                                string attachmentName = null;
                                if (item.Tag is MimePart)
                                {
                                    MimePart mimepart = item.Tag as MimePart;
                                    if (mimepart != null)
                                    {
                                        binaryFile = GetBytesFromContentStream(mimepart);
                                        attachmentName = mimepart.FileName;
                                    }
                                }
                                else if (item.Tag is System.Net.Mail.Attachment)
                                {
                                    System.Net.Mail.Attachment attachment = item.Tag as System.Net.Mail.Attachment;
                                    if (attachment != null)
                                    {
                                        binaryFile = GetBytesFromContentStream(attachment);
                                        attachmentName = attachment.Name;
                                    }
                                }
                                #endregion

                                //Save the file to the disk
                                try
                                {
                                    // FileMode.Create overwrites an existing file, so two
                                    // attachments with the same name leave only the last one on
                                    // disk. A null name makes Path.Combine in CombineInFolder
                                    // throw, and the catch below reports it like any other write
                                    // error.
                                    using (FileStream fs = new FileStream(CombineInFolder(pathName, attachmentName), FileMode.Create))
                                    {
                                        fs.Write(binaryFile, 0, binaryFile.Length);
                                        fs.Flush();
                                        fs.Close();
                                    }
                                }
                                catch (System.Exception ex)
                                {
                                    // A failed attachment only shows a message, and the loop
                                    // carries on with the remaining items.
                                    MessageBox.Show("Der Anhang " + attachmentName + " konnte nicht gespeichert werden. Grund: " + ex.Message, "Fehler beim Speichern", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                    else
                    {//no attachments to Save, so Exit the Action
                        // Returns without writing anything once the folder has been chosen and no
                        // attachments are shown.
                        MessageBox.Show("Keine Anhängen verfügbar", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else if (e.ClickedItem.Name == "mnuSaveComplete_eMailAs")
                {
                    // The previewed mail is one of two types. A CommonMailDTO carries raw MIME
                    // bytes, while a KVConnectMail builds its MIME text itself.
                    if (lblMailContent.Tag != null && lblMailContent.Tag is CommonMailDTO)
                    {
                        CommonMailDTO mail_ = lblMailContent.Tag as CommonMailDTO;
                        //prepare the filecontent and the filename
                        if (mail_ != null)
                        {
                            using (MemoryStream attachmentStream = new MemoryStream(mail_.MailMimeContent))
                            {
                                try
                                {
                                    MimeKit.MimeMessage mimeMsg = MimeKit.MimeMessage.Load(attachmentStream);
                                    string fileName = mail_.MimeMsgId.Replace("<", string.Empty).Replace(">", string.Empty);
                                    // Loading the bytes through MimeKit first means content that
                                    // cannot be parsed fails inside the try and is reported,
                                    // instead of being copied to disk as it is.
                                    mimeMsg.WriteTo(CombineInFolder(pathName, fileName + ".eml"));

                                }
                                catch (System.Exception ex)
                                {
                                    MessageBox.Show("Die eMail konnte nicht gespeichert werden. Grund: " + ex.Message, "Fehler beim Speichern", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                    else if (lblMailContent.Tag != null && lblMailContent.Tag is KVConnectMail)
                    {
                        //prepare the filecontentstring and the filename
                        KVConnectMail mail = lblMailContent.Tag as KVConnectMail;
                        if (mail != null)
                        {
                            // Uses the same file-name rule as the CommonMailDTO branch, but takes
                            // the bracket-stripped MessageId of the KVConnectMail.
                            string fileName = mail.MessageId.Replace("<", string.Empty).Replace(">", string.Empty);
                            using (FileStream fs = new FileStream(CombineInFolder(pathName, fileName + ".eml"), FileMode.Create))
                            {
                                try
                                {
                                    // The MIME text from ToMimeMessage is written as UTF-8 bytes.
                                    byte[] encodedString = Encoding.UTF8.GetBytes(mail.ToMimeMessage(false));
                                    fs.Write(encodedString, 0, encodedString.Length);
                                    fs.Flush();
                                    fs.Close();
                                }
                                catch (System.Exception ex)
                                {
                                    MessageBox.Show("Die eMail konnte nicht gespeichert werden. Grund: " + ex.Message, "Fehler beim Speichern", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Combines the chosen folder with a file name and makes sure the result lies within that folder
        /// </summary>
        private static string CombineInFolder(string folder, string name)
        {
            // Both paths are fully resolved, so ".." segments in the name are applied before the
            // check. For example, folder "C:\Out" and name "..\x.txt" give "C:\x.txt", which fails
            // the check.
            string baseDir = Path.GetFullPath(folder);
            string fullPath = Path.GetFullPath(Path.Combine(baseDir, name));
            // The trailing separator stops a sibling folder from passing the check. Without it,
            // "C:\Outside\x" would start with "C:\Out". A root such as "C:\" already ends with a
            // separator and is not doubled.
            string prefix = baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()) ? baseDir : baseDir + Path.DirectorySeparatorChar;
            // The comparison ignores case, in line with case-insensitive Windows paths. Callers
            // catch the IOException and show its message.
            if (!fullPath.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                throw new IOException("Der Dateiname " + name + " verweist auf einen Ort außerhalb des gewählten Ordners.");
            return fullPath;
        }

        /// <summary>
        /// EventHandler for closing the ProgressBar-Panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCloseStatusPanel_Click(object sender, EventArgs e)
        {
            // Only hides the panel. A running countdown timer is not stopped here.
            pnlProgress.Visible = false;
        }
        #endregion column handling

        #region timer handling
        /// <summary>
        /// EventHandler for handling Stuff which is done on every tick of the manageerTimer. Basic function of this Handler is managing
        /// the Autoclosing of the ProgressBar-Panel.
        /// </summary>
        private void timerCloseAbrufPanel_Tick(object sender, EventArgs e)
        {
            // Clamps timerCounter into 0..5. A value outside that range restarts the countdown at
            // 5.
            if (timerCounter > 5 || timerCounter < 0)
                timerCounter = 5;
            // The "&" marks S as the keyboard mnemonic (Alt+S). The label shows the seconds left:
            // 5, 4, 3, 2, 1.
            btnCloseStatusPanel.Text = "&Schließen (" + timerCounter.ToString() + ")";
            // The first tick of a countdown swaps the progress bar for the close and leave-open
            // buttons.
            if (timerCounter == 5)
            {
                progressBar1.Visible = false;
                btnCloseStatusPanel.Visible = true;
                btnLeaveOpen.Visible = true;
            }
            else if (timerCounter == 0)
            {
                // At zero the count is dropped from the label, the panel is hidden and the timer
                // is stopped. Counting the first tick at 5, this is the sixth tick.
                btnCloseStatusPanel.Text = "&Schließen";
                pnlProgress.Visible = false;
                timerCloseAbrufPanel.Stop();
                timerCloseAbrufPanel.Enabled = false;
                timerCounter = 5;    //Reset the Counter for next time
                return;
            }
            // Counts down once per tick. The zero case returns before this line, so the counter
            // never goes below zero here.
            timerCounter--;
        }

        /// <summary>
        /// Leave the Panel open after the mailrefresh and let it close by hand
        /// </summary>
        private void btnLeaveOpen_Click(object sender, EventArgs e)
        {
            // Acts only while the countdown runs. It stops the timer and leaves timerCounter as it
            // is, so the panel stays open until it is closed by hand.
            if (this.timerCloseAbrufPanel.Enabled)
            {
                timerCloseAbrufPanel.Stop();
                btnCloseStatusPanel.Text = "&Schließen";
                btnLeaveOpen.Visible = false;
            }
        }

        /// <summary>
        /// EventHandler for the Doubleclick-Action on an Attachment. The double click debits an active opening action for the item in the lisview single click does nothing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvAttachments_ItemDoubleClick(object sender, ItemDoubleClickEventArgs e)
        {
            // Items without a Tag carry no attachment data to open.
            if (e.Item == null || e.Item.Tag == null)
                return;

            string mimeType = null;
            byte[] binaryFile = null;
            // Only PDF attachments are opened. For any other type, binaryFile stays null and the
            // final check skips the viewer.
            CommonAttachmentFileTypes type = CommonAttachmentFileTypes.Unknown;
            if (e.Item.Tag is MimePart)
            {
                MimePart mimepart = e.Item.Tag as MimePart;
                if (mimepart != null)
                {
                    // A MimePart also passes its file name for type detection, which the
                    // Attachment branch does not.
                    type = GetFileTypeByMimetype(mimepart.ContentType, mimepart.ContentDisposition, mimepart.FileName);
                    if (type == CommonAttachmentFileTypes.PDFDokument)
                    {
                        // mimeType receives the attachment's file name here and is passed to the
                        // viewer as the name.
                        mimeType = mimepart.FileName;
                        System.IO.Stream content = mimepart.Content.Open();
                        using (System.IO.MemoryStream mStream = new System.IO.MemoryStream())
                        {
                            content.CopyTo(mStream);
                            binaryFile = mStream.ToArray();
                        }
                    }
                }
            }
            else if (e.Item.Tag is System.Net.Mail.Attachment)
            {
                System.Net.Mail.Attachment attachment = e.Item.Tag as System.Net.Mail.Attachment;
                if (attachment != null)
                {
                    type = GetFileTypeByMimetype(attachment.ContentType, attachment.ContentDisposition);
                    if (type == CommonAttachmentFileTypes.PDFDokument)
                    {
                        mimeType = attachment.Name;
                        // The attachment stream may already have been read, for example by a save.
                        // It is rewound when possible so the copy starts from the first byte.
                        if (attachment.ContentStream.CanSeek)
                        {
                            attachment.ContentStream.Position = 0;
                        }
                        System.IO.Stream content = attachment.ContentStream;
                        using (System.IO.MemoryStream mStream = new System.IO.MemoryStream())
                        {
                            content.CopyTo(mStream);
                            binaryFile = mStream.ToArray();
                        }
                    }
                }
            }

            // The viewer is only called when a PDF was detected and its bytes are not empty.
            if (type == CommonAttachmentFileTypes.PDFDokument && !binaryFile.IsNullOrEmpty())
            {
                PdfHandlingService sv = new PdfHandlingService();
                sv.ShowPDFInAnyViewer(binaryFile, mimeType, useInternal: false);
            }
        }

        private void lblTryToDecrypt_Click(object sender, EventArgs e)
        {
            // The wait cursor is set first. Every exit path below resets it to Default before it
            // shows a message box, so dialogs never appear with the wait cursor.
            this.Cursor = Cursors.WaitCursor;

            // The action depends on the Tag of the active node in the preview tree. A
            // CommonMailDTO is forwarded to its receiver, and a KVConnectMail is decrypted with
            // the account PIN.
            var utPreview = this.GetControlForPreviewTree();
            //check the type of the current selected node
            if (utPreview.ActiveNode.Tag is CommonMailDTO)
            {
                // The CommonMailDTO path hands the mail to _medMsgService for forwarding and shows
                // the returned status.
                CommonMailDTO commail = utPreview.ActiveNode.Tag as CommonMailDTO;
                if (commail != null)
                {
                    try
                    {
                        //Do the Transfer
                        MedicalMessageTransferOperationStatus status = _medMsgService.Forward_eMessage_ToReceiver(commail);

                        //Test if something went wrong and evaluate the error
                        if (status != null)
                        {
                            // On success the user is told to fetch the mailbox soon, because the
                            // forwarded message arrives there.
                            if (status.MailStatus == MailSentStatus.MailSent)
                            {
                                this.Cursor = Cursors.Default;
                                MessageBox.Show("Versand erfolgreich. Bitte rufen Sie zeitnah Ihr Postfach ab und stellen Sie sicher, dass alle benötigten Karten gesteckt und freigeschaltet sind.", "Erfolg", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            else
                            {
                                // Maps each failure status to a German description. For
                                // ErrorOnSend and unknown statuses, the service's
                                // AdditionalInformation is used when it has text, otherwise a
                                // fixed fallback.
                                string descriptionForStatus = null;
                                switch (status.MailStatus)
                                {
                                    case MailSentStatus.UnknownReceiver:
                                        descriptionForStatus = "Der Empfänger kann nicht ermittelt werden.";
                                        break;
                                    case MailSentStatus.BadRequest:
                                        descriptionForStatus = "Unvollständige Angaben.";
                                        break;
                                    case MailSentStatus.ErrorOnSend:
                                        if (!string.IsNullOrEmpty(status.AdditionalInformation))
                                        {
                                            descriptionForStatus = status.AdditionalInformation;
                                        }
                                        else
                                        {
                                            descriptionForStatus = "(unspezifischer Versandfehler, keine weiteren Details verfügbar)";
                                        }
                                        break;
                                    case MailSentStatus.MissingCertsForReceivers:
                                        descriptionForStatus = "Es sind nicht für alle Empfänger Verschlüsselungszertifikate verfügbar.";
                                        break;
                                    default:
                                        if (!string.IsNullOrEmpty(status.AdditionalInformation))
                                        {
                                            descriptionForStatus = status.AdditionalInformation;
                                        }
                                        else
                                        {
                                            descriptionForStatus = "Allgemeiner Fehler (keine weiteren Details verfügbar).";
                                        }
                                        break;
                                }
                                // A null status shows no message; control falls through to the
                                // final cursor reset.
                                this.Cursor = Cursors.Default;
                                MessageBox.Show("Fehler beim Versand: " + descriptionForStatus, "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show("Fehler beim Versand: " + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                }
                else
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("Die zu entschlüsselnde Nachricht kann nicht ermittelt werden. Abbruch.", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else if (utPreview.ActiveNode.Tag is KVConnectMail)
            {
                // The KVConnectMail path first finds the KVConnect account of the mail's care
                // provider, since the PIN belongs to that account.
                KVConnectMail kvMail = utPreview.ActiveNode.Tag as KVConnectMail;
                if (kvMail != null)
                {
                    CommonAccountInfo accountInfo = _medMsgService.GetAccountInfosForCarePovider(kvMail.CareProviderId, MedicalMessageTransportMethod.KVConnect);
                    if (accountInfo == null)
                    {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show("Das Konto zur Entschlüsselung kann nicht ermittelt werden. Abbruch.", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        // GetOrSetPinForAccount decides whether a usable PIN exists for the
                        // account. After that the PIN is read from pinContainer by the mail's
                        // CareProviderId.
                        bool hasValidPin = GetOrSetPinForAccount((KVConnectAccountInfo)accountInfo);
                        if (hasValidPin)
                        {
                            //do the action
                            string informedPasswort = null;
                            if (_kvConnectService != null)
                            {
                                // The cursor goes back to Default here and returns to the wait
                                // cursor just before the decrypt call.
                                this.Cursor = Cursors.Default;
                                SecureString enteredPin = pinContainer[kvMail.CareProviderId];
                                if (enteredPin != null)
                                {
                                    // DecryptMailByID takes the PIN as a plain string, so the
                                    // SecureString is turned into one through a BSTR, which is
                                    // cleared and freed at once.
                                    IntPtr pBSTR = System.Runtime.InteropServices.Marshal.SecureStringToBSTR(enteredPin);
                                    informedPasswort = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(pBSTR);
                                    System.Runtime.InteropServices.Marshal.ZeroFreeBSTR(pBSTR);
                                }
                            }
                            // An empty result is treated like a missing PIN, whether the service
                            // was null, no PIN was stored, or the PIN was empty.
                            if (string.IsNullOrEmpty(informedPasswort))
                            {
                                this.Cursor = Cursors.Default;
                                MessageBox.Show("Entschlüsselung ohne gültige PIN nicht möglich. Abbruch.", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            try
                            {
                                // The service receives the mail ID, the care provider and the PIN
                                // as a plain string.
                                this.Cursor = Cursors.WaitCursor;
                                //check the decrypted status
                                DecryptEncryptStatus status = _kvConnectService.DecryptMailByID(kvMail.MailID, kvMail.CareProviderId, informedPasswort);
                                // Any result other than Decrypted is shown with a status-specific
                                // hint. A successful decrypt shows no message and goes on to the
                                // final cursor reset.
                                if (status != DecryptEncryptStatus.Decrypted)
                                {
                                    string statusHint = null;
                                    switch (status)
                                    {
                                        case DecryptEncryptStatus.CertificateIssue:
                                            statusHint = "Fehler mit dem Zertifikat (z.B. ungültig, abgelaufen)";
                                            break;
                                        case DecryptEncryptStatus.MailsIsNotEncrypted:
                                            statusHint = "Die Nachricht war nicht verschlüsselt.";
                                            break;
                                        case DecryptEncryptStatus.InvalidPin:
                                            statusHint = "Ungültige PIN";
                                            break;
                                        default:
                                            statusHint = "Unbekannter Fehler (keine weiteren Details verfügbar)";
                                            break;
                                    }
                                    this.Cursor = Cursors.Default;
                                    MessageBox.Show("Fehler beim Entschlüsseln: " + statusHint, "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                            catch (System.Exception ex)
                            {
                                this.Cursor = Cursors.Default;
                                MessageBox.Show("Fehler beim Entschlüsselungsversuch: " + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        else
                        {
                            this.Cursor = Cursors.Default;
                            MessageBox.Show("Entschlüsselung ohne gültige PIN nicht möglich. Abbruch.", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                }
                else
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("Die zu entschlüsselnde Nachricht kann nicht ermittelt werden. Abbruch.", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

            }
            // Reached after a successful decrypt, a null forward status or an active node of
            // another type; it clears the wait cursor.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Set/Reset the Archive-Flag on the current mail for the current careprovieer connection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblArchive_Click(object sender, EventArgs e)
        {
            //check the type of the current selected node
            if (lblMailContent.Tag is CommonMailDTO)
            {
                // Archiving acts on the mail shown in the preview label, not on the tree
                // selection.
                CommonMailDTO commail = lblMailContent.Tag as CommonMailDTO;
                // The whole one-level relation tree of the mail is archived together, so a parent
                // and its replies keep the same archive state.
                List<long> mailsToSet = GetMailIDListForWholeRelationTree(commail);
                if (mailsToSet.IsNullOrEmpty())
                {
                    MessageBox.Show("Es konnte keine Nachrichten zum Archivieren identifiziert werden.", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                string reason = null;
                // Only archiving asks for a reason. Un-archiving passes a null reason.
                if (!commail.IsInArchive)
                {
                    // The default reason is a timestamp. It is kept when the prompt is cancelled.
                    reason = "Archiviert am " + DateTime.Now.ToShortDateString() + " um " + DateTime.Now.ToShortTimeString();

                    var promptBox = new SOLVORO.Evlerio.GUI.WPF.Dialogs.PromptBox
                    {
                        Prompt = "Bitte geben Sie einen Hinweis oder Archivierungsgrund ein, falls gewünscht.",
                        Title = "Archivierungsgrund"
                    };
                    var dialogResult = promptBox.ShowDialog();
                    // ShowDialog returns a nullable bool, and only true replaces the default with
                    // the typed text. Confirming an empty field stores an empty reason.
                    if (dialogResult != null && dialogResult.Value)
                    {
                        reason = promptBox.InputText;
                    }
                }

                // The third argument is the inverse of the current flag, so the button toggles: an
                // archived mail is restored and an active one is archived. The list is then
                // rebuilt to show the change.
                _medMsgService.SetArchiveFlag(mailsToSet.ToArray(), true, !commail.IsInArchive, reason);
                BuildInboxOverviewList();
            }
            else if (lblMailContent.Tag is KVConnectMail)
            {
                MessageBox.Show("Das Archivieren/Reaktivieren von KVConnect-Mails wird derzeit (noch) nicht unterstützt", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private List<long> GetMailIDListForWholeRelationTree(CommonMailDTO currentMail)
        {
            // The preview tree's Tag maps each parent mail to its child mails. Without it, or
            // without a mail, the method returns null, which callers treat as empty.
            Dictionary<CommonMailDTO, List<CommonMailDTO>> viewseedList = this.GetControlForPreviewTree().Tag as Dictionary<CommonMailDTO, List<CommonMailDTO>>;
            if (viewseedList == null || currentMail == null)
                return null;
            List<long> retVal = new List<long>(); //save the mailIDs of the mail and all depending mails here
            //try to get the whole one-degree-relation tree by enum depending on the fact if current mail is parent or child
            List<CommonMailDTO> foundMails = viewseedList.Keys.Where(item => item.MailId == currentMail.MailId).ToList();
            // The selected mail was not found as a parent, so each parent whose child list
            // contains its MailId is collected, and each parent is added only once.
            if (foundMails.IsNullOrEmpty())
            {
                //then try to get the parents because of the fact that the user has marked a child
                foundMails = new List<CommonMailDTO>();
                // Example: with {A:[B,C]} and B selected, A is found as the parent and the result
                // is [A,B,C]. Selecting A gives the same list.
                foreach (KeyValuePair<CommonMailDTO, List<CommonMailDTO>> item in viewseedList)
                {
                    if (item.Value.Find(mail => mail.MailId == currentMail.MailId) != null)
                    {
                        if (!foundMails.Contains(item.Key))
                        {
                            foundMails.Add(item.Key);
                        }
                    }
                }
            }
            if (foundMails.IsNullOrEmpty())
                return null;
            // For each parent found, its own ID is added and then the IDs of all its children.
            // Only one level is covered, because children are never looked up as keys.
            foreach (CommonMailDTO parentMail in foundMails)
            {
                retVal.Add(parentMail.MailId);
                foreach (CommonMailDTO childMail in viewseedList[parentMail])
                {
                    retVal.Add(childMail.MailId);
                }
            }
            // The list can hold repeated IDs if several dictionary keys share the same MailId.
            return retVal;
        }

        /// <summary>
        /// run a autoarchive-Job based on mails which are already read in the inbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAutoArchive_Click(object sender, EventArgs e)
        {
            // By default only suitable mails are archived. Holding Shift and Ctrl while clicking,
            // then confirming, widens the run to mails that are unanswered or have errors.
            bool archiveWithoutAnswer = false;
            // ModifierKeys reads the keys held at click time. The MouseMove handler uses the same
            // test to change the button text beforehand.
            if ((ModifierKeys & Keys.Shift) == Keys.Shift && (ModifierKeys & Keys.Control) == Keys.Control)
            {
                //ask for security to archive all messages without answer
                if (MessageBox.Show("Möchten Sie wirklich ALLE Nachrichten archivieren, die älter als 5 Tage sind? Hierbei werden auch fehlerhafte Nachrichten und Nachrichten, die noch unbeantwortet sind, archiviert.", "Bestätigung erforderlich", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    archiveWithoutAnswer = true;
                }
            }
            // Answering No to the confirmation still runs the normal archive run. The list is
            // rebuilt afterwards either way.
            _medMsgService.RunAutoArchivierungslauf(true, archiveWithoutAnswer);
            BuildInboxOverviewList();
        }

        private void tabCtrlFolderPreviews_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // Skips rebuilding while the view is initializing, so setting up the tabs does not
            // trigger list loads.
            if (initializing)
                return;
            BuildInboxOverviewList();
        }

        private void utArchivPreview_AfterSelect(object sender, SelectEventArgs e)
        {
            // The bind-to-patient command is only enabled for inbound KIM Messenger mails. Every
            // other selection disables it.
            ApplicationCommand cmdBind = UiService["KVConnect.Mailbox.BindToPatient"];
            if (utArchivPreview.ActiveNode != null)
            {
                if (utArchivPreview.ActiveNode.Tag is CommonMailDTO)
                {
                    CommonMailDTO commail = utArchivPreview.ActiveNode.Tag as CommonMailDTO;
                    if (commail != null)
                    {
                        // A CommonMailDTO is previewed and then marked read through
                        // SetKIMMailToRead, while a KVConnectMail uses SetMailToRead.
                        cmdBind.Enabled = commail.MailType == MedicalMessageServiceType.KIM_Messenger && commail.MedicalMailDirection == MailDirection.InBound;
                        PreviewMail(commail);
                        SetKIMMailToRead(commail);
                    }
                    else
                    {
                        cmdBind.Enabled = false;
                    }
                }
                else if (utArchivPreview.ActiveNode.Tag is KVConnectMail)
                {
                    KVConnectMail kVConMail = utArchivPreview.ActiveNode.Tag as KVConnectMail;
                    if (kVConMail != null)
                    {
                        cmdBind.Enabled = kVConMail.KVCApplicationType == MedicalMessageServiceType.KIM_Messenger && kVConMail.Direction == MailDirection.InBound;
                        PreviewMail(kVConMail);
                        SetMailToRead(kVConMail);
                    }
                    else
                    {
                        cmdBind.Enabled = false;
                    }
                }
            }
            else
            {
                // With no active node, the preview is cleared so it does not keep showing the mail
                // that was selected before.
                this.ResetMailPreview();
                cmdBind.Enabled = false;
            }

        }

        private void btnAutoArchive_MouseMove(object sender, MouseEventArgs e)
        {
            // The text only changes when the mouse moves over the button. Pressing the keys while
            // the mouse stays still leaves the old label.
            if ((ModifierKeys & Keys.Shift) == Keys.Shift && (ModifierKeys & Keys.Control) == Keys.Control)
            {
                btnAutoArchive.Text = "Alle (!) Nachrichten archivieren";
            }
            else
            {
                btnAutoArchive.Text = "Alle geeigneten Nachrichten archivieren";
            }
        }

        #endregion timer handling

        #region Panelstuff splitter ecc

        private void spCCentral_Paint(object sender, PaintEventArgs e)
        {
            SplitContainer container = sender as SplitContainer;
            if (container != null)
            {
                // Draws a 30-pixel vertical grip in the middle of the vertical splitter. For
                // example, with SplitterDistance 300, SplitterWidth 4 and height 600, the line
                // runs at x=302 from y=285 to y=315.
                e.Graphics.DrawLine(_dashedPen, container.SplitterDistance + (container.SplitterWidth / 2), (container.SplitterRectangle.Height / 2) - 15, container.SplitterDistance + (container.SplitterWidth / 2), (container.SplitterRectangle.Height / 2) + 15);
            }
        }

        private void spCRight_Paint(object sender, PaintEventArgs e)
        {
            SplitContainer container = sender as SplitContainer;
            if (container != null)
            {
                // Draws the same 30-pixel grip, turned horizontal, centred on the horizontal
                // splitter of spCRight.
                e.Graphics.DrawLine(_dashedPen, (container.SplitterRectangle.Width / 2) - 15, container.SplitterDistance + (container.SplitterWidth / 2), (container.SplitterRectangle.Width / 2) + 15, container.SplitterDistance + (container.SplitterWidth / 2));
            }
        }


        private void LoadSplitterDistances()
        {
        }

        private void SetSplitterDistances()
        {
            // Splitter positions are stored per workstation under the KIMMailbox path in the
            // property service.
            IPropertyContainer container = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsWorkstationUncPath("/KIMMailbox/SplitterDistance/"));

            int vert = spCCentral.SplitterDistance;
            // Out-of-range distances fall back to a third of the client size. For example, a width
            // of 900 with a distance of 0 stores 300.
            if (vert <= 0 || vert > this.ClientRectangle.Width)
                vert = this.ClientRectangle.Width / 3;

            int hor = spCRight.SplitterDistance;
            if (hor <= 0 || hor > this.ClientRectangle.Height)
                hor = this.ClientRectangle.Height / 3;

            // "Vertical" holds the spCCentral distance and "Horizontal" the spCRight distance.
            // Nothing is kept until SaveProperties runs.
            container.SetInt32("Vertical", vert);
            container.SetInt32("Horizontal", hor);


            AppRuntime.PropertyService.SaveProperties(container);
        }

        /// <summary>
        /// EventHandler for the to-date-item-change of the timefilter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboDateFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // As with the tab change, the filter change is ignored during initialization so setup
            // does not rebuild the list.
            if (initializing)
                return;
            BuildInboxOverviewList();
        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components. They are released only when disposing
            // is true, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
