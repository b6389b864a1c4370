/*
 * Fetches new KIM messages for the selected account, or for every KIM account when no account node
 * is selected, and sorts the stored messages into the mailbox tree. GetMessageFromKIM checks each
 * account for a matching practitioner card that is reachable and unlocked. It then starts the
 * server fetch on a background task and handles the result in a continuation on the UI thread,
 * which calls ReBuildInboxKIM and then EndKimFetch. ReBuildInboxKIM loads stored messages by care
 * provider or cost center, groups them into category nodes and routes receipts to the group of the
 * message they answer. The KV-Connect helpers keep one PIN per care provider in pinContainer,
 * which GetOrSetPinForAccount fills and GetHeadersFromServer reads.
 */
using SOLVORO.Evlerio.GUI.WPF.Dialogs;
using SOLVORO.Evlerio.Services.Communication.Contract;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Card;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Security;
using Dorrezo.Evlerio.Module.Patient.PatientManagement;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Telematik;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common;
using Dorrezo.Common.Util;
using Dorrezo.Fxr;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Interop;
using TIConnectorClientService = Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Helpers.TIConnectorClientService;

namespace Dorrezo.Evlerio.Module.General.KVConnect
{
    public partial class KVConnectMailboxView : SubView
    {
        #region private methods
        /// <summary>
        /// holt neue Nachrichten vom Server der im System hinterlegten KIM-Konten und verteilt sie im Lesebaum
        /// </summary>
        /// <param name="DontFetchIfNoNodeIsSelected">Flag für den Start des Abrufs beim Anzeigen der View - soll nichts abfragen, wenn noch kein Konto ausgewählt ist</param>
        private void GetMessageFromKIM(bool DontFetchIfNoNodeIsSelected = false)
        {
            // Starts empty and is filled either with the one selected account or with every KIM
            // account known to the message service.
            List<CommonAccountInfo> accounts = new List<CommonAccountInfo>();
            CommonAccountInfo cai = GetAccountInfoFromSelectedNode();
            // No account node is selected. With the flag set (fetch started by showing the view),
            // nothing is fetched; otherwise all KIM accounts are fetched in turn.
            if (cai == null)
            {
                if (DontFetchIfNoNodeIsSelected)
                    return; //Methode nicht ausführen, wenn Abruf beim Anzeigen der View gestartet wurde, aber noch kein Knoten ausgewählt wurde - sonst wird damit auch ein Arztbrief abgerufen!!!
                else
                    accounts = _medMsgService.GetAllAccountInfosForTransportMethod(MedicalMessageTransportMethod.KIM);
            }
            else if (cai is KVConnectAccountInfo)
                return; //dann sind wir im falschen Modul gelandet
            else
                accounts.Add(cai);
            // The patient management service is only used here to look up card relations per
            // account. It is disposed when the loop ends, and the background fetches and
            // continuations do not use it.
            using (Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService pmSrv = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
            {
                // Only the first connector reader profile is used. With no profiles the config
                // stays null and is passed as null to every connector client.
                Dorrezo.Evlerio.Beo.TelematikInfrastruktur.ConnectorConfiguration connectorConfig = null;
                var configs = PatientManagementOptions.ConnectorReaderProfiles;
                if (!configs.IsNullOrEmpty())
                    connectorConfig = configs[0].ConnectorConfig;
                // Counts the fetches still running; only the last one to finish re-enables the
                // view, restores the cursor and starts the timer that closes the progress panel.
                int pendingFetches = 0;

                // Accounts are handled one after another. A card or PIN problem skips only that
                // account via continue, while a missing card list or a failed task start ends the
                // whole method.
                foreach (var acti in accounts)
                {
                    // Each account is treated as a KIMAccountInfo, so its connector context can
                    // build a client for that context.
                    TIConnectorClientService _tiClient = new TIConnectorClientService((acti as KIMAccountInfo).KonnektorKontext, connectorConfig);
                    List<CardInfoType> allCards = _tiClient.GetAllReachableLECardInfos(false);
                    // With no practitioner card reachable, the method shows a warning and returns,
                    // so accounts later in the list are not fetched either.
                    if (allCards.IsNullOrEmpty())
                    {
                        lblMailGetStatus.Text = "Status: Fehler bei der Vorbereitung zum Mailabruf: es ist keine LE-Karte (SMC-B oder HBA) zum Entschlüsseln von Nachrichten im Zugriff.";
                        pnlProgress.Visible = true;
                        spCCentral.Enabled = true;
                        Cursor = System.Windows.Forms.Cursors.Default;
                        MessageBox.Show("Fehler bei der Vorbereitung zum Mailabruf: es ist keine LE-Karte (SMC-B oder HBA) zum Entschlüsseln von Nachrichten im Zugriff.", "Fehler beim Vorbereiten des Mailabrufs", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        timerCloseAbrufPanel.Start();
                        return;
                    }
                    // Card relations are looked up by account id. The second argument tells the
                    // service whether the account is a KIMPraxisAccountInfo.
                    Dorrezo.Evlerio.Beo.TelematikInfrastruktur.KIMAccountCardRelation[] kimRelations = pmSrv.Get_AllCardRelations_ForKIMAccount(acti.AccountId, (acti is KIMPraxisAccountInfo));
                    // Without stored relations the card check is skipped entirely, and the fetch
                    // proceeds without any PIN handling.
                    if (!kimRelations.IsNullOrEmpty() && !allCards.IsNullOrEmpty())
                    {
                        bool relationExists = false;//prüfen, ob der SM-B für dieses KIM-Konto steckt
                        CardInfoType foundCard = null;
                        PinStatusEnum? status = null;
                        // Finds the first inserted card whose ICCSN matches a stored relation,
                        // compared case-insensitively, and stops there. foundCard is set only when
                        // the PIN status is known and not VERIFIED, so a verified card or an
                        // unknown status leads straight to the fetch.
                        foreach (var gesteckteKarte in allCards)
                        {
                            if (kimRelations.Any(kacr => string.Compare(kacr.Card_ICCSN, gesteckteKarte.Iccsn, true) == 0))
                            {
                                relationExists = true;
                                // SMC-B and HBA cards are queried with Pin_HBA and any other card
                                // type with Pin_QES. The same choice is repeated before PIN
                                // handling.
                                Pintype pintype = gesteckteKarte.CardType == CardTypeType.SMCB || gesteckteKarte.CardType == CardTypeType.HBA ?
                                    Pintype.Pin_HBA : Pintype.Pin_QES;
                                status = _tiClient.GetPinStatus(gesteckteKarte.CardHandle, pintype);
                                if (status.HasValue && status.Value != PinStatusEnum.VERIFIED)
                                    foundCard = gesteckteKarte;
                                break;
                            }
                        }
                        if (!relationExists)
                        {
                            // Both branches set the same message and skip the account. When the
                            // label already holds text, the new line is appended after a carriage
                            // return, so messages from earlier accounts stay visible.
                            if (!string.IsNullOrEmpty(lblMailGetStatus.Text))
                            {
                                lblMailGetStatus.Text += "\rStatus: Fehler bei der Vorbereitung zum Mailabruf: es ist keine der zu diesem KIM-Konto (" + acti.AccountFriendlyName + ") hinterlegten LE-Karten (SMC-B oder HBA) zum Entschlüsseln von Nachrichten im Zugriff.";
                                pnlProgress.Visible = true;
                                timerCloseAbrufPanel.Start();
                                continue;
                            }
                            {
                                lblMailGetStatus.Text = "Status: Fehler bei der Vorbereitung zum Mailabruf: es ist keine der zu diesem KIM-Konto (" + acti.AccountFriendlyName + ") hinterlegten LE-Karten (SMC-B oder HBA) zum Entschlüsseln von Nachrichten im Zugriff.";
                                pnlProgress.Visible = true;
                                timerCloseAbrufPanel.Start();
                                continue;
                            }
                        }
                        else if (foundCard != null) //dann PIN abfragen und entsperren
                        {
                            Pintype pintype = foundCard.CardType == CardTypeType.SMCB || foundCard.CardType == CardTypeType.HBA ?
                                Pintype.Pin_HBA : Pintype.Pin_QES;
                            // PIN entry is delegated to the connector client with the status read
                            // above. Only an explicit false skips the account; null or true
                            // proceeds to the fetch.
                            bool? pinresult = _tiClient.PerformPinHandling(foundCard.CardHandle, pintype, status);
                            if (pinresult.HasValue && pinresult == false)
                            {
                                lblMailGetStatus.Text = "Status: Fehler bei der Vorbereitung zum Mailabruf: die hinterlegte LE-Karte (SMC-B oder HBA) zum Entschlüsseln von Nachrichten ist nicht freigeschaltet.";
                                pnlProgress.Visible = true;
                                timerCloseAbrufPanel.Start();
                                continue;
                            }
                        }
                    }
                    // The central panel stays disabled until the continuation of the last pending
                    // fetch below, or one of the error paths, enables it again.
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    pnlProgress.Visible = true;
                    spCCentral.Enabled = false;
                    try
                    {
                        var tokSrc = new CancellationTokenSource();
                        CancellationToken ct = tokSrc.Token;
                        Task<SOLVORO.Evlerio.Services.Communication.Contract.MedicalMessageFetchMailsStatus> retVal = null;
                        // The title names the account whose fetch is being started. With several
                        // accounts it ends up showing the last one, because the loop overwrites it
                        // before any continuation runs.
                        lblStatusTitle.Text = $"Mailabruf für {acti.AccountFriendlyName}";
                        //hier im Thread
                        try
                        {
                            // LongRunning asks the scheduler for a dedicated thread, so the
                            // blocking server fetch does not occupy a thread pool worker or the UI
                            // thread.
                            retVal = Task.Factory.StartNew((func) =>
                            {
                                // Each account gets its own request, so the care provider and
                                // cost center fields of one fetch cannot leak into another.
                                CommonGetMailsRequest accountRequest = new CommonGetMailsRequest();
                                accountRequest.KIM_UseTLS = true;
                                accountRequest.TransportServiceType = MedicalMessageTransportMethod.KIM;
                                // Practice accounts are addressed by cost center with
                                // CareProviderId -1, and personal accounts by care provider with
                                // CostCenterId -1. For example, a practice account with
                                // CostCenterId 4 sends CareProviderId -1 and CostCenterId 4.
                                if (acti is KIMPraxisAccountInfo)
                                {
                                    accountRequest.CareProviderId = -1;
                                    accountRequest.CostCenterId = (acti as KIMPraxisAccountInfo).CostCenterId;
                                }
                                else
                                {
                                    accountRequest.CareProviderId = acti.CareProviderId;
                                    accountRequest.CostCenterId = -1;
                                }
                                return _medMsgService.GetAllMessagesFromServiceBackend(accountRequest);
                            }, ct, System.Threading.Tasks.TaskCreationOptions.LongRunning);
                            // Counted only after the task has started, so a failure inside
                            // StartNew does not count a fetch that has no continuation to
                            // decrement it.
                            pendingFetches++;
                        }
                        catch (AggregateException ex)
                        {
                            lblMailGetStatus.Text = "Status: Fehler beim Abrufen neuer KIM - Nachrichten. Fehler: " + ex.Message;
                            spCCentral.Enabled = true;
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                            MessageBox.Show("Fehler beim Abrufen neuer KIM-Nachrichten:\n" + ex.Message, "Fehler beim Abrufen der KIM-Nachrichten auf dem Server", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            timerCloseAbrufPanel.Start();
                            return;
                        }
                        //hier im aufrufenden Thread
                        try
                        {
                            // The continuation is scheduled on the synchronization context current
                            // at this point, so it runs on the UI thread and may touch controls.
                            // It reads and writes the captured pendingFetches variable, which all
                            // accounts' continuations share.
                            retVal.ContinueWith((antecedent) =>
                            {
                                // Example with two accounts whose fetches both finish after the
                                // loop has ended: the loop leaves the counter at 2. The first
                                // continuation lowers it to 1 and EndKimFetch does nothing; the
                                // second lowers it to 0 and EndKimFetch restores the view.
                                pendingFetches--;
                                if (antecedent.IsFaulted)
                                {
                                    // Reports the inner exception's message when there is one,
                                    // rather than the wrapping AggregateException's message.
                                    Exception fetchEx = antecedent.Exception.InnerException ?? antecedent.Exception;
                                    lblMailGetStatus.Text = "Status: Fehler beim Abrufen der KIM-Nachrichten. Fehler: " + fetchEx.Message;
                                    MessageBox.Show("Fehler beim Abrufen der Mails:\n" + fetchEx.Message, "Fehler beim Abrufen der KIM-Nachrichten auf dem Server", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                    EndKimFetch(pendingFetches);
                                    return;
                                }
                                // A faulted fetch is reported above; the catch blocks here only
                                // see exceptions thrown while scheduling.
                                SOLVORO.Evlerio.Services.Communication.Contract.MedicalMessageFetchMailsStatus status = antecedent.Result;
                                // A null status is treated the same as a server reporting no
                                // mails.
                                if (status == null || status.GetStatus == MailGetStatus.NoMails)
                                {
                                    lblMailGetStatus.Text = "Keine neuen Mails auf dem Server vorhanden.";
                                    EndKimFetch(pendingFetches);
                                    return;
                                }
                                // A receive error only sets the label. The code still goes on to
                                // rebuild the tree if the status reports new mails.
                                if (status.GetStatus == MailGetStatus.ErrorOnReceive)
                                {
                                    if (!string.IsNullOrEmpty(status.AdditionalInformation))
                                    {
                                        lblMailGetStatus.Text = "Fehler beim Abruf: " + status.AdditionalInformation;
                                    }
                                    else
                                    {
                                        lblMailGetStatus.Text = "Fehler beim Abruf";
                                    }
                                }
                                bool errorsFound = false;
                                // The tree is rebuilt only when the server reports new mails. The
                                // selected node's key is read first, so ReBuildInboxKIM can select
                                // the same category node again after clearing it.
                                if (status.NewMailsCount > 0)
                                {
                                    string selectedNodekey = tvMailbox.SelectedNode?.Name;
                                    if (acti is KIMPraxisAccountInfo)
                                        errorsFound = ReBuildInboxKIM((acti as KIMPraxisAccountInfo), selectedNodekey);
                                    else
                                        errorsFound = ReBuildInboxKIM(acti as KIMAccountInfo, selectedNodekey);
                                }
                                // errorsFound is true when any category built by ReBuildInboxKIM
                                // contains an error message, as judged by GetMailCountString.
                                if (errorsFound)
                                {
                                    MessageBox.Show("Es sind neue Fehlernachrichten vorhanden. Bitte überprüfen Sie die Details im Posteingang.", "Neue Fehlernachrichten", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                }
                                EndKimFetch(pendingFetches);
                            }, ct, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());
                        }
                        catch (AggregateException ex)
                        {
                            lblMailGetStatus.Text = "Status: Fehler beim Abrufen der KIM-Nachrichten. Fehler: " + ex.Message;
                            spCCentral.Enabled = true;
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                            MessageBox.Show("Fehler beim Abrufen der Mails:\n" + ex.Message, "Fehler beim Mail-Einzelabruf", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            timerCloseAbrufPanel.Start();
                        }
                    }
                    catch (Exception ex)
                    {
                        spCCentral.Enabled = true;
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        // Prefers the inner exception's message when one exists.
                        string errText = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                        lblMailGetStatus.Text = "Status: Fehler beim KIM-Mailabruf. Fehler: " + errText;
                        MessageBox.Show("Fehler beim Mailabbruf: " + errText, "Abruf nicht erfolgreich", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        timerCloseAbrufPanel.Start();
                    }
                }
            }
        }
        /// <summary>
        /// Ends a KIM fetch: once no other fetch is pending, the view is enabled again, the cursor
        /// restored and the timer that closes the progress panel started.
        /// </summary>
        private void EndKimFetch(int pendingFetches)
        {
            // pendingFetches is the count after the caller's decrement. Any value above zero means
            // another fetch is still running, so the view stays disabled and the cursor busy.
            if (pendingFetches > 0)
                return;
            spCCentral.Enabled = true;
            this.Cursor = System.Windows.Forms.Cursors.Default;
            // The timer, not this method, hides the progress panel, so the final status text stays
            // visible until the timer fires.
            timerCloseAbrufPanel.Start();
        }

        /// <summary>
        /// baut den von Arztbriefen, eAU und sonstigem auf
        /// </summary>
        private bool ReBuildInboxKIM(KIMAccountInfo acti, string selectedNodeKey)
        {
            // Without a tree node for the account or without a message service, nothing is rebuilt
            // and false is returned, meaning no error messages were found.
            var careProviderRootNode = GetNodeFromKIMAccountInfo(acti);
            if (careProviderRootNode != null && _medMsgService != null)
            {
                CommonGetMailsRequest gmr = new CommonGetMailsRequest();
                gmr.KIM_UseTLS = true;
                gmr.TransportServiceType = MedicalMessageTransportMethod.KIM;
                // The date range runs from the start chosen in cboDateFilter up to now. It limits
                // which stored messages are read from the database.
                gmr.FromDate = getFromdateFromComboBox();
                gmr.ToDate = DateTime.Now;

                List<CommonMailDTO> mails = null;

                // Practice accounts read by cost center and other accounts by care provider. The
                // unused id is set to -1, as in the fetch request.
                if (acti is KIMPraxisAccountInfo)
                {
                    gmr.CareProviderId = -1;
                    gmr.CostCenterId = (acti as KIMPraxisAccountInfo).CostCenterId;
                    var tmpMails = _medMsgService.GetAllMessagesForCostCenterFromDB(gmr);
                    // The cost-center result is copied into a new list only when it has entries.
                    // An empty result leaves mails null, which the tree builder treats as no
                    // mails.
                    if (!tmpMails.IsNullOrEmpty())
                    {
                        mails= new List<CommonMailDTO>(tmpMails);
                    }
                }
                else
                {
                    gmr.CareProviderId = acti.CareProviderId;
                    gmr.CostCenterId = -1;
                    mails = _medMsgService.GetAllMessagesForCareproviderFromDB(gmr);
                }
                // Returns whether any category of the rebuilt node contains error messages.
                return ReBuildInboxKIM(careProviderRootNode, mails, selectedNodeKey);
            }
            return false;
        }
        private DateTime getFromdateFromComboBox()
        {
            // Maps the filter index to a start at midnight: indexes 0, 1, 2 and 3 go back 7, 14,
            // 28 and 42 days, so index 2 gives today minus 28 days. Any other index, including -1
            // when nothing is selected, falls back to a fixed early start date.
            switch (this.cboDateFilter.SelectedIndex )
            {
                case 0:
                    return DateTime.Today.Date.AddDays(-7);
                case 1:
                    return DateTime.Today.Date.AddDays(-14);
                case 2:
                    return DateTime.Today.Date.AddDays(-28);
                case 3:
                    return DateTime.Today.Date.AddDays(-42);
                default:
                    return new DateTime(2020, 1, 1);
            }
        }
        /// <summary>
        /// baut den von Arztbriefen, eAU und sonstigem auf
        /// </summary>
        private bool ReBuildInboxKIM(TreeNode careProviderRootNode, List<CommonMailDTO> mails, string selectedNodeKey)
        {
            // The account's child nodes and the preview tree are cleared and the preview is reset
            // before rebuilding, so nothing shown still refers to the previous build.
            var previewTree = GetControlForPreviewTree();
            careProviderRootNode.Nodes.Clear();
            previewTree.Nodes.Clear();
            ResetMailPreview();
            List<CommonMailDTO> eABMails = new List<CommonMailDTO>();
            List<CommonMailDTO> miscMails = new List<CommonMailDTO>();
            List<CommonMailDTO> eAUMails = new List<CommonMailDTO>();
            List<CommonMailDTO> oneClickMails = new List<CommonMailDTO>();
            // A null list is treated as empty. Each mail goes to exactly one of four groups by its
            // type, and delivery receipts (MDN) are placed in the group of the message they
            // answer.
            foreach (SOLVORO.Evlerio.Services.Communication.Contract.CommonMailDTO mail in mails ?? new List<CommonMailDTO>())
            {
                switch (mail.MailType)
                {
                    case MedicalMessageServiceType.KIM_NachrichtOneClick: //OneClick Nachricht
                    case MedicalMessageServiceType.KIM_NachrichtOneClickFehler: //OneClick Nachricht
                    case MedicalMessageServiceType.KIM_FehlermeldungOneClick: //OneClick Nachricht
                    case MedicalMessageServiceType.KIM_HINNachricht: //KIM_HINNachricht
                        oneClickMails.Add(mail);
                        break;
                    case MedicalMessageServiceType.eAU: //intern KIM-eAU Nachricht
                    case MedicalMessageServiceType.KIM_eAUFehler: //intern KIM-eAU Fehlernachricht
                    case MedicalMessageServiceType.KIM_eAUFehlermeldung_nicht_dekodierbar: //intern KIM-eAU Fehlernachricht
                    case MedicalMessageServiceType.KIM_eAUFehlernachricht: //KIM-eAU Fehlernachricht
                        eAUMails.Add(mail);
                        break;
                    case MedicalMessageServiceType.eArztbrief: //intern eAB
                    case MedicalMessageServiceType.KIM_eArztbriefAntwort: //intern eAB
                    case MedicalMessageServiceType.KIM_eArztbriefFehlernachricht: //intern eAB
                        eABMails.Add(mail);
                        break;
                    case MedicalMessageServiceType.eAUMDN: //eAU-MDN
                    case MedicalMessageServiceType.eArztbriefMDN: //eAB-MDN
                        // The full mails list is passed so the receipt's original message can be
                        // found among all loaded mails, not only those already sorted.
                        SortAnswersIntoParentList(mail, mails, eAUMails, eABMails, miscMails, oneClickMails);
                        break;
                    default:
                        miscMails.Add(mail);
                        break;
                }
            }
            // Each non-empty group becomes a child node keyed by the root node's name plus a fixed
            // suffix (eAB, eAU, OC, Misc); for a root named K1 the eAU node is K1eAU. Keys stay
            // the same across rebuilds, which lets the old selection be found again. Empty groups
            // get no node.
            bool errorsFound = false;
            if (eABMails.Count > 0)
            {
                bool hasNewMessages = false;
                bool foundError = false;
                // GetMailCountString produces the count shown in brackets. It also reports whether
                // the group has new messages and whether it contains an error message.
                string sMailCount = GetMailCountString(eABMails, out hasNewMessages, out foundError);
                if (foundError)
                    errorsFound = true;
                TreeNode eArztBriefNode = careProviderRootNode.Nodes.Add(careProviderRootNode.Name + "eAB", "eArztbrief (" + sMailCount + ")");
                eArztBriefNode.Tag = eABMails;
                if (hasNewMessages)
                {
                    // Groups with new messages are drawn bold, based on the node's own font or,
                    // when it has none, on the tree's font.
                    System.Drawing.Font font = eArztBriefNode.NodeFont;
                    if (font == null)
                        font = tvMailbox.Font;
                    eArztBriefNode.NodeFont = new System.Drawing.Font(font, System.Drawing.FontStyle.Bold);
                    // Assigning the same text again makes the TreeView lay the node out anew for
                    // the bold font. Otherwise the text is measured with the old font and clipped.
                    eArztBriefNode.Text = eArztBriefNode.Text;
                }
            }
            if (eAUMails.Count > 0)
            {
                bool hasNewMessages = false;
                bool foundError = false;
                string sMailCount = GetMailCountString(eAUMails, out hasNewMessages, out foundError);
                if (foundError)
                    errorsFound = true;
                TreeNode eAUNode = careProviderRootNode.Nodes.Add(careProviderRootNode.Name + "eAU", "eAU (" + sMailCount + ")");
                eAUNode.Tag = eAUMails;
                if (hasNewMessages)
                {
                    System.Drawing.Font font = eAUNode.NodeFont;
                    if (font == null)
                        font = tvMailbox.Font;
                    eAUNode.NodeFont = new System.Drawing.Font(font, System.Drawing.FontStyle.Bold);
                    eAUNode.Text = eAUNode.Text;
                }
            }
            if (oneClickMails.Count > 0)
            {
                bool hasNewMessages = false;
                bool foundError = false;
                string sMailCount = GetMailCountString(oneClickMails, out hasNewMessages, out foundError);
                if (foundError)
                    errorsFound = true;
                TreeNode eArztBriefNode = careProviderRootNode.Nodes.Add(careProviderRootNode.Name + "OC", "1Click-Abrechnungen (" + sMailCount + ")");
                eArztBriefNode.Tag = oneClickMails;
                if (hasNewMessages)
                {
                    System.Drawing.Font font = eArztBriefNode.NodeFont;
                    if (font == null)
                        font = tvMailbox.Font;
                    eArztBriefNode.NodeFont = new System.Drawing.Font(font, System.Drawing.FontStyle.Bold);
                    eArztBriefNode.Text = eArztBriefNode.Text;
                }
            }
            if (miscMails.Count > 0)
            {
                bool hasNewMessages = false;
                bool foundError = false;
                string sMailCount = GetMailCountString(miscMails, out hasNewMessages, out foundError);
                if (foundError)
                    errorsFound = true;
                TreeNode miscNode = careProviderRootNode.Nodes.Add(careProviderRootNode.Name + "Misc", "Sonstiges/Unkategorisiert (" + sMailCount + ")");
                miscNode.Tag = miscMails;
                if (hasNewMessages)
                {
                    System.Drawing.Font font = miscNode.NodeFont;
                    if (font == null)
                        font = tvMailbox.Font;
                    miscNode.NodeFont = new System.Drawing.Font(font, System.Drawing.FontStyle.Bold);
                    miscNode.Text = miscNode.Text;
                }
            }
            // Everything is expanded before reselecting, so a found node is visible.
            careProviderRootNode.ExpandAll();
            if (!string.IsNullOrEmpty(selectedNodeKey))
            {
                // Searches all levels below the account node by key. If the old key no longer
                // exists, for example because its group is now empty, no node is selected here.
                TreeNode[] nodes = careProviderRootNode.Nodes.Find(selectedNodeKey, true);
                if (!nodes.IsNullOrEmpty())
                    tvMailbox.SelectedNode = nodes[0];
            }
            return errorsFound;
        }
        private void SortAnswersIntoParentList(CommonMailDTO mail, List<CommonMailDTO> mails, List<CommonMailDTO> eAUMails, List<CommonMailDTO> eABMails, List<CommonMailDTO> miscMails, List<CommonMailDTO> oneClickMails)
        {
            // Only the first OriginalMessageId metadata value is used to find the answered
            // message.
            string origMsgId = null;
            List<string> origMsgIdList = mail.GetMetaData(CommonMailMetadataType.OriginalMessageId);
            if (!origMsgIdList.IsNullOrEmpty())
            {
                origMsgId = origMsgIdList[0];
            }
            if (!string.IsNullOrEmpty(origMsgId))
            {
                // Searches the complete mails list for a mail whose MimeMsgId equals that id,
                // ignoring case. The first match decides the group.
                CommonMailDTO origMail = mails.Find((m) => { return (string.Compare(m.MimeMsgId, origMsgId, StringComparison.InvariantCultureIgnoreCase) == 0); });
                if (origMail != null)
                {
                    // An original of type eArztbrief sends the receipt to the eArztbrief group,
                    // and eAU or KIM_eAUFehler sends it to the eAU group. One-click and HIN types
                    // go to the one-click group, and any other original type goes to the
                    // miscellaneous group.
                    switch (origMail.MailType)
                    {
                        case MedicalMessageServiceType.eArztbrief:
                            eABMails.Add(mail);
                            break;
                        case MedicalMessageServiceType.eAU:
                        case MedicalMessageServiceType.KIM_eAUFehler:
                            eAUMails.Add(mail);
                            break;
                        case MedicalMessageServiceType.KIM_NachrichtOneClick: //OneClick Nachricht
                        case MedicalMessageServiceType.KIM_NachrichtOneClickFehler: //OneClick Nachricht
                        case MedicalMessageServiceType.KIM_FehlermeldungOneClick: //OneClick Nachricht
                        case MedicalMessageServiceType.KIM_HINNachricht: //KIM_HINNachricht
                            oneClickMails.Add(mail);
                            break;
                        default:
                            miscMails.Add(mail);
                            break;
                    }
                }
                else
                {
                    // A receipt whose original message is not among the loaded mails, or that
                    // names no original, ends up in the miscellaneous group.
                    miscMails.Add(mail);
                }
            }
            else
            {
                miscMails.Add(mail);
            }
        }

        private void ReBuildInbox(KVConnectAccountInfo acti, string selectednodeKey)
        {
            // Rebuilds a KV-Connect account's tree node from the inbound mails stored for its care
            // provider. Without a node or without the KV-Connect service, nothing happens.
            var careProviderRootNode = GetNodeFromAccountInfo(acti);
            if (careProviderRootNode != null && _kvConnectService != null)
            {
                var mails = _kvConnectService.GetMailsForCareProvider(acti.CareProviderId, MailDirection.InBound);
                // The second argument joins the account id and the friendly name, so account 5
                // named Praxis gives 5Praxis.
                ReBuildInbox(careProviderRootNode, acti.AccountId.ToString() + acti.AccountFriendlyName, mails, selectednodeKey);
            }
        }
        /// <summary>
        /// holt bzw. fragt den aktuellen Leser-PIN des KSserver zur Admin-Kennworteingabe bei Tokens ab, bis das Tool geschlossen wird. Der PIN kann dann automatisch für einen Mailabruf genutzt werden
        /// </summary>
        private bool GetOrSetPinForAccount(KVConnectAccountInfo acti)
        {
            // A PIN is asked for only when pinContainer has no entry, or a null entry, for this
            // care provider. Once stored it is reused for later fetches, and the method returns
            // true without showing a dialog.
            if (!pinContainer.ContainsKey(acti.CareProviderId) || pinContainer[acti.CareProviderId] == null)
            {
                bool showhinweis= true;
                // The hint setting is stored per current user, and that user's party id selects
                // the property container.
                long partyid = ((Dorrezo.Evlerio.Security.Party)Dorrezo.Evlerio.Security.World.Instance.CurrentUser).ID;
                Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer propertyContainer = null;
                try
                {
                    propertyContainer = Dorrezo.Evlerio.Client.AppRuntime.PropertyService.GetPropertyContainer(partyid, Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath("KVConnect/ShowPinHinweis"), false);
                    // If reading the setting fails, the hint is shown by default and the error is
                    // only traced.
                    showhinweis = propertyContainer.GetBoolean("ShowKVConnectPinHinweis", true);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.Write("Fehler beim Abfragen der Einstellung 'ShowKVConnectPinHinweis': " + ex.Message);
                }
                PinBox box = new PinBox(showhinweis, acti.AccountFriendlyName);
                WindowInteropHelper helper = new WindowInteropHelper(box);
                // ShowDialog returns true only when the dialog was confirmed. Any other result
                // returns false and leaves pinContainer unchanged.
                System.Nullable<bool> result = box.ShowDialog();
                if (result.HasValue && result.Value == true)
                {
                    // The PIN is kept as the SecureString from the dialog and keyed by care
                    // provider, so all accounts of the same care provider share one PIN.
                    pinContainer[acti.CareProviderId] = box.Pin;
                    showhinweis = box.ShowHinweis;
                    // If the container could not be read earlier, one more attempt is made, so the
                    // user's choice about the hint can still be saved.
                    if (propertyContainer == null)
                    {
                        try
                        {
                            propertyContainer = Dorrezo.Evlerio.Client.AppRuntime.PropertyService.GetPropertyContainer(partyid, Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath("KVConnect/ShowPinHinweis"), false);
                        }
                        catch (Exception ex)
                        {
                            Trace.Write("Fehler beim Abrufen des Containers für die Einstellung 'ShowKVConnectPinHinweis': " + ex.Message);
                        }
                    }
                    if (propertyContainer != null)
                    {
                        // Saving errors are traced and do not change the result; the PIN stays
                        // stored either way.
                        try
                        {
                            propertyContainer.SetBoolean("ShowKVConnectPinHinweis", showhinweis);
                            Dorrezo.Evlerio.Client.AppRuntime.PropertyService.SaveProperties(propertyContainer);
                        }
                        catch (Exception ex)
                        {
                            Trace.Write("Fehler beim Speichern der Einstellung 'ShowKVConnectPinHinweis': " + ex.Message);
                        }
                    }
                    return true;
                }
                else
                    return false;
            }
            return true;
        }
        /// <summary>
        /// liest die verfügbaren Header vom Server und erstellt eine Headerliste
        /// </summary>
        private MedicalMessageTransferOperationStatus GetHeadersFromServer(long careProviderId, bool useTestSystem, out List<KVConnectMail> headerListe)
        {
            // Returns a null status and an empty list when the KV-Connect service is missing or no
            // PIN is stored for the care provider. headerListe is never null.
            MedicalMessageTransferOperationStatus status = null;
            headerListe = new List<KVConnectMail>();
            if (_kvConnectService != null)
            {
                // Reads the PIN stored by GetOrSetPinForAccount for this care provider, so that
                // method has to run first for this care provider.
                SecureString sPinCH = pinContainer[careProviderId];
                if (sPinCH != null)
                {
                    // The PIN is copied into an unmanaged BSTR and then into a managed string.
                    // The BSTR is cleared and freed at once; the managed copy is not used again
                    // in this method.
                    IntPtr pBSTR = Marshal.SecureStringToBSTR(sPinCH);
                    string pin = Marshal.PtrToStringBSTR(pBSTR);
                    Marshal.ZeroFreeBSTR(pBSTR);
                    // The MDN setting is read from the care provider's property container and
                    // defaults to true.
                    bool sendMDN = Dorrezo.Evlerio.Client.AppRuntime.PropertyService.GetPropertyContainer(careProviderId, Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath("KVConnect/eABMDNHandling"), false).GetBoolean("SendMDN", true);
                    // The service returns raw header strings and reports its outcome through
                    // status. Each string is wrapped in a KVConnectMail, in the order the service
                    // returned them.
                    var headers = _kvConnectService.GetAllHeadersFromKVConnectServer(careProviderId, useTestSystem, out status);
                    if (headers != null && headers.Count > 0)
                    {
                        foreach (string header in headers)
                        {
                            KVConnectMail mail = new KVConnectMail(header);
                            headerListe.Add(mail);
                        }
                    }
                }
            }
            return status;
        }
        #endregion
    }    
}
