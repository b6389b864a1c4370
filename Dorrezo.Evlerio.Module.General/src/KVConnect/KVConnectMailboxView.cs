/*
 * Shows a mailbox view for KV-Connect and KIM messages and fetches mail into it from ribbon
 * commands. The constructor resolves the services and the user's selected cost center, then binds
 * the ribbon buttons to the click handlers below. Each fetch command first resets the status
 * panel, then starts a KV-Connect fetch, a KIM fetch, or both. A KV-Connect fetch takes its
 * accounts from the selected tree node, or else from every stored account whose care provider
 * belongs to the selected cost center. For each account that has a PIN, it starts one background
 * task, and a UI-thread continuation counts the outstanding tasks down before it unlocks the view.
 */
using SOLVORO.Evlerio.Services.Communication.Contract;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract;
using Dorrezo.Evlerio.Security;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Messaging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using Dorrezo.Common.Util;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Services.Printing.Common;
using Dorrezo.Evlerio.Services.Common;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Common;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Services.Printing.Contract;
using Dorrezo.Evlerio.Client.Security;

namespace Dorrezo.Evlerio.Module.General.KVConnect
{
    [ToolboxItem(false)]
    public partial class KVConnectMailboxView : SubView
    {
        /// <summary>
        /// Document passed to the constructor, kept for the life of the view.
        /// </summary>
        private KVConnectDocument _kvConnectDocument;
        /// <summary>
        /// Resolved in the field initializer, which runs before the constructor body, so InitRibbon
        /// can already use it.
        /// </summary>
        private readonly IUIService UiService = ServiceManager.GetService<IUIService>();
        private IKVConnectManagementService _kvConnectMgntService;
        private IKVConnectService _kvConnectService;
        private IMedicalMessageService _medMsgService;
        /// <summary>
        /// PINs held as SecureString values under a long key, so they are not kept as plain
        /// strings.
        /// </summary>
        private Dictionary<long, System.Security.SecureString> pinContainer = new Dictionary<long, System.Security.SecureString>();
        /// <summary>
        /// Reset to 5 by ResetStatusDisplay before each fetch command.
        /// </summary>
        private int timerCounter = 5;
        /// <summary>
        /// Captured once in the constructor; a cost center selected later is not seen by
        /// GetMessagesFromKVConnect unless this field is assigned again.
        /// </summary>
        private CostCenterBase currentCC;
        /// <summary>
        /// Codes are compared as strings; each code here also appears in the list below.
        /// </summary>
        private List<string> errorCodesWithMimeMsgIdAsIdentifier = new List<string>{"301", "307", "313", "314"};
        private List<string> all_eAUValidErrorCodes = new List<string>{ "100", "101", "102", "103", "104", "105", "201", "202", "203", "204", "301", "303", "304", "305", "307", "309", "310", "311", "313", "314" };
        /// <summary>
        /// Set to true at the very start of the constructor, before InitializeComponent and the
        /// first date-filter selection, so anything that reads it during setup sees true.
        /// </summary>
        private bool initializing;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer spCCentral;
        private System.Windows.Forms.Panel pnlBottom;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchk_RefSystem;
        private System.Windows.Forms.TreeView tvMailbox;
        private System.Windows.Forms.SplitContainer spCRight;
        private System.Windows.Forms.ToolTip toolTip1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcMailPreview;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private System.Windows.Forms.Panel pnlHeaders;
        private System.Windows.Forms.Label lblToContent;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblDatumContent;
        private System.Windows.Forms.Label lblDatum;
        private System.Windows.Forms.Label lblFromContent;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblSubjectContent;
        private System.Windows.Forms.Label lblSubject;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinListView.UltraListView lvAttachments;
        private System.Windows.Forms.ImageList ilMimetypes;
        private System.Windows.Forms.ImageList ilMailStatus;
        private System.Windows.Forms.Label lblTryToDecrypt;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel pnlLegende;
        private System.Windows.Forms.Label lblMailOut;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.Misc.UltraExpandableGroupBox ugbHeaderDetails;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private System.Windows.Forms.TextBox tbHeaderDetails;
        private TallComponents.PDF.ReaderControls.PagesViewer pdfViewer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblSignature;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rbAllMails;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rbNotYetReceivedOnly;
        private System.Windows.Forms.WebBrowser webPreview;
        private System.Windows.Forms.PictureBox pbImagePreview;
        private System.Windows.Forms.TextBox lblMailContent;
        private System.Windows.Forms.Panel pnlProgress;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblMailGetStatus;
        private System.Windows.Forms.Label lblStatusTitle;
        private System.Windows.Forms.ContextMenuStrip cmSaveAs;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveAttachmentsAs;
        private System.Windows.Forms.Button btnCloseStatusPanel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveComplete_eMailAs;
        private System.Windows.Forms.Timer timerCloseAbrufPanel;
        private System.Windows.Forms.Button btnLeaveOpen;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabCtrlFolderPreviews;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTree.UltraTree utFolderpreview;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinTree.UltraTree utArchivPreview;
        private System.Windows.Forms.Label lblArchive;
        private System.Windows.Forms.Button btnAutoArchive;
        private System.Windows.Forms.RadioButton rbAlreadyReadOnly;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.Label lblDateFilter;
        private System.Windows.Forms.ComboBox cboDateFilter;

        public KVConnectMailboxView(KVConnectDocument document)
        {
            this.initializing = true;
            this._kvConnectDocument = document;
            this.InitializeComponent();
            // Selects the first date-filter entry, so the combo box never starts without a
            // selection.
            this.cboDateFilter.SelectedIndex = 0;
            _dashedPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            // In the designer the view stops here, so no ribbon entries are created and no
            // services are looked up.
            if (DesignMode)
                return;

            InitRibbon();
            // These three services come from the common ServiceManager namespace, while the UI and
            // user management services use the unqualified ServiceManager.
            _kvConnectMgntService = Dorrezo.Common.Services.ServiceManager.GetService<IKVConnectManagementService>();
            _kvConnectService = Dorrezo.Common.Services.ServiceManager.GetService<IKVConnectService>();
            _medMsgService = Dorrezo.Common.Services.ServiceManager.GetService<IMedicalMessageService>();
            var userManagementService = ServiceManager.GetService<IUserManagementService>();
            // Used later to narrow the KV-Connect accounts when no account node is selected.
            currentCC = userManagementService.GetSelectedCostCenter();
        }

        private void InitRibbon()
        {
            // The menu's own command fetches from both systems; the two sub-items added below
            // fetch from only one system each.
            var getMsgMenu = UiService.GetMenu("ribbon.button.kvconnect_mb_getallmails", "ribbon.group.kvconnect.mailhandling");
            getMsgMenu.LinkedCommand = UiService["KVConnect.Mailbox.GetAll"];
            getMsgMenu.LinkedCommand.CommandHandler = new CommandEventHandler(OnGetMailsClick);

            // Kaskadierender Menüpunkt KIM
            var getKIMOnlyBtn = getMsgMenu.AddItem("ribbon.button.kvconnect_mb_getmails_kim", "Nur KIM-Nachrichten abrufen");
            getKIMOnlyBtn.SmallImage = SR.GetMails16;
            getKIMOnlyBtn.LinkedCommand = UiService["KVConnect.Mailbox.GetKIM"];
            getKIMOnlyBtn.LinkedCommand.CommandHandler = OnGetKIMMailsClick;

            // Kaskadierender Menüpunkt KVC
            var getKVCOnlyBtn = getMsgMenu.AddItem("ribbon.button.kvconnect_mb_getmails_kvc", "Nur KVConnect-Nachrichten abrufen");
            getKVCOnlyBtn.SmallImage = SR.GetMails16;
            getKVCOnlyBtn.LinkedCommand = UiService["KVConnect.Mailbox.GetKVC"];
            getKVCOnlyBtn.LinkedCommand.CommandHandler = OnGetKVCMailsClick;

            var sendMsgBtn = UiService.GetButton("ribbon.button.kim_mb_sendmsg", "ribbon.group.kvconnect.mailhandling", true );
            sendMsgBtn.LinkedCommand = UiService["KVConnect.Mailbox.SendMsg"];
            sendMsgBtn.LinkedCommand.CommandHandler = OnSendMsgClick;

            var bindToPatientBtn = UiService.GetButton("ribbon.button.kvconnect_mb_bindtopatient", "ribbon.group.kvconnect.mailhandling", true);
            bindToPatientBtn.LinkedCommand = UiService["KVConnect.Mailbox.BindToPatient"];
            bindToPatientBtn.LinkedCommand.CommandHandler = onBindToPatient;
            // Starts disabled; the shown code never enables it.
            bindToPatientBtn.LinkedCommand.Enabled = false;
        }

        /// <summary>
        /// Opens the message dialog modally; the handler waits until the dialog closes and ignores
        /// its result.
        /// </summary>
        private void OnSendMsgClick(object sender, CommandEventArgs e)
        {
            var msgDialog = new Dorrezo.Evlerio.Module.Patient.MedicalMessaging.MedicalMessageDialog();
            msgDialog.ShowDialog();
        }

        /// <param name="sender">Request sender</param>
        /// <param name="e">Request arguments</param>
        private void OnGetMailsClick(object sender, CommandEventArgs e)
        {
            // GetMessagesFromKVConnect returns once its background tasks are started, so the KIM
            // fetch begins without waiting for KV-Connect mail. If a KIM node is selected, the
            // KV-Connect call returns at once and only the KIM fetch runs.
            this.ResetStatusDisplay();
            this.GetMessagesFromKVConnect();
            this.GetMessageFromKIM(false);
        }

        /// <summary>
        /// Puts the status panel back into its starting state: close-button text, status label,
        /// visible progress bar and timer counter. The panel itself is shown later, by the fetch.
        /// </summary>
        private void ResetStatusDisplay()
        {
            this.timerCounter = 5;
            this.btnCloseStatusPanel.Text = "&Schließen";
            this.lblMailGetStatus.Text = "Status:";
            this.progressBar1.Visible = true;
        }

        /// <summary>
        /// Same reset as the combined command, but fetches only from KV-Connect.
        /// </summary>
        private void OnGetKVCMailsClick(object sender, CommandEventArgs e)
        {
            this.ResetStatusDisplay();
            this.GetMessagesFromKVConnect();
        }

        /// <summary>
        /// Same reset as the combined command, but fetches only from KIM.
        /// </summary>
        private void OnGetKIMMailsClick(object sender, CommandEventArgs e)
        {
            this.ResetStatusDisplay();
            GetMessageFromKIM(false);
        }

        /// <param name="DontFetchIfNoNodeIsSelected">If true, no mails are downloaded when no account node is selected.</param>
        private void GetMessagesFromKVConnect(bool DontFetchIfNoNodeIsSelected = false)
        {
            //CHANGE: GetMessagesFromServer2 occasionally throws error because it tries to select a tree node which got removed meanwhile. So it is neccessary to store the current node.
            string selectednodeKey = null;
            if (tvMailbox.SelectedNode != null)
            {
                selectednodeKey = tvMailbox.SelectedNode.Name;
            }
            
            // Collects the accounts to fetch for; the list stays empty when no account qualifies.
            var activeKVAccounts = new List<KVConnectAccountInfo>();
            // A KIM account node ends the method at once, so past this check the selected node is
            // either nothing or a KV-Connect account.
            var activeAccount = this.GetAccountInfoFromSelectedNode();
            if (activeAccount is KIMAccountInfo || activeAccount is KIMPraxisAccountInfo)
                return;
            
            // abgerufen werden mails für ein oder mehrere accounts abhängig vom geöffneten dokument (siehe unten) ..
            if (activeAccount == null)
            {
                //Nur Mails für ausgeählte Zugriffsberechtigungen (aber alle Acc.) downloaden, wenn kein Zugriffsberechtigung-Node ausgewählt ist. Beim Start der Anwendung nicht hier reingehen.
                if (DontFetchIfNoNodeIsSelected)
                    return;
                
                // With no node selected, every stored account is a candidate, filtered by care
                // provider below.
                var allKVAccounts = this._kvConnectMgntService.GetAccountInfosFromDB();
                // The cost center's care providers are copied into a list so that Contains can
                // check each account's provider.
                var careProvidersFromSelectedCC = new List<CareProvider>(currentCC.CareProviders);

                if (!allKVAccounts.IsNullOrEmpty())
                {
                    foreach (var kvAccountInfo in allKVAccounts)
                    {
                        // An account is kept only if FindByID returns a provider that compares
                        // equal to one in the cost center. For example, with accounts for
                        // providers A, B and C and a cost center holding A and C, two accounts are
                        // fetched.
                        var careProvider = CareProvider.FindByID(kvAccountInfo.CareProviderId);
                        if(careProvidersFromSelectedCC.Contains(careProvider))
                            activeKVAccounts.Add(kvAccountInfo);
                    }
                }
            }
            else
            {
                // ... in diesem Fall nur für den Account des geöffneten dokuments
                //Bei Admin dann nur Mails für einen Teilnehmer (KIM-Adresse) abrufen
                activeKVAccounts.Add(activeAccount as KVConnectAccountInfo);
            }
            // Read once on the UI thread, before any task starts, so the background lambda gets a
            // plain bool and never touches the checkbox.
            bool useTestSystem = this.uchk_RefSystem.CheckState == CheckState.Checked;
            // Captured by every task's continuation. It goes up in the loop and down in the
            // continuations, both on the UI thread. With three accounts it reaches 3, and the
            // panel is hidden only after the third continuation brings it back to 0.
            int pendingFetches = 0;

            foreach (var acti in activeKVAccounts)
            {
                // Accounts for which no PIN is available or entered are skipped and add nothing to
                // pendingFetches.
                if (this.GetOrSetPinForAccount(acti))
                {
                    // While any fetch is running, the UI shows the wait cursor and the progress
                    // panel, and the central split container is disabled.
                    this.Cursor = Cursors.WaitCursor;
                    this.pnlProgress.Visible = true;
                    this.spCCentral.Enabled = false;

                    try
                    {
                        // Each account gets its own token source; its token is passed both as the
                        // task's state object and as its cancellation token.
                        var ct = new CancellationTokenSource();
                        CancellationToken token = ct.Token;
                        Task<List<KVConnectMail>> task = null;


                        this.lblStatusTitle.Text = "Mailabruf für " + acti.AccountFriendlyName;
                        
                        try
                        {
                            // LongRunning hints the scheduler to give the fetch its own thread
                            // instead of a pool thread. The state object is cast back to a
                            // CancellationToken before GetMessagesFromServer2 is called with this
                            // account and the test-system flag.
                            task = Task.Factory.StartNew(state =>
                            {
                                return this.GetMessagesFromServer2((CancellationToken)state, acti, true, useTestSystem);
                            }, token, TaskCreationOptions.LongRunning);
                            // Counted only after StartNew succeeded, so an account whose task
                            // never started is not waited for.
                            pendingFetches++;
                        }
                        catch (AggregateException ae)
                        {
                            // Exceptions thrown inside the fetch itself do not reach this handler;
                            // they fault the task and are reported by the continuation.
                            this.lblMailGetStatus.Text = "Status: Fehler beim Abrufen der eMailliste. Fehler: " + ae.Message;
                            this.spCCentral.Enabled = true;
                            this.Cursor = Cursors.Default;
                            MessageBox.Show("Fehler beim Abrufen der eMailliste:\n" + ae.Message, "Fehler beim Abrufen der Mailliste auf dem Server", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.timerCloseAbrufPanel.Start();
                            // Returning here also skips every account still left in the loop.
                            return;

                        }

                        try
                        {
                            // The continuation is marshalled back to the UI thread through the
                            // current synchronization context, since it touches controls. It runs
                            // whether the task succeeded or faulted, reports a failure, and once the
                            // last pending account is done hides the progress panel and re-enables
                            // the view; the returned list is not used here.
                            task.ContinueWith(t =>
                            {
                                // Runs once per task, whether the task succeeded or faulted.
                                pendingFetches--;
                                if (t.IsFaulted)
                                {
                                    // GetBaseException unwraps the AggregateException of the
                                    // faulted task down to the innermost error, so the user sees
                                    // the real cause.
                                    string exmess = t.Exception.GetBaseException().Message;
                                    this.lblMailGetStatus.Text = "Status: Fehler beim Abrufen der Mails. Fehler: " + exmess;
                                    MessageBox.Show("Fehler beim Abrufen der Mails:\n" + exmess, "Abruf nicht erfolgreich", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    this.timerCloseAbrufPanel.Start();
                                }
                                // The UI stays locked while other accounts are still being
                                // fetched; only the last continuation to finish unlocks it.
                                if (pendingFetches > 0)
                                    return;
                                this.pnlProgress.Visible = false;
                                this.spCCentral.Enabled = true;
                                this.Cursor = Cursors.Default;
                            }, token, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());
                        }
                        catch (AggregateException ae)
                        {
                            this.lblMailGetStatus.Text = "Status: Fehler beim Abrufen der Mails. Fehler: " + ae.Message;
                            this.spCCentral.Enabled = true;
                            this.Cursor = Cursors.Default;
                            MessageBox.Show("Fehler beim Abrufen der Mails:\n" + ae.Message, "Fehler beim Mail-Einzelabruf", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.timerCloseAbrufPanel.Start();
                        }
                    }
                    catch (Exception ex)
                    {
                        this.lblMailGetStatus.Text = "Status: Fehler beim Mailabbruf. Fehler: " + ex.Message;
                        this.spCCentral.Enabled = true;
                        this.Cursor = Cursors.Default;
                        // The dialog prefers the inner exception's message, while the status label
                        // above shows the outer one.
                        string exmess = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                        MessageBox.Show("Fehler beim Mailabbruf: " + exmess, "Abruf nicht erfolgreich", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.timerCloseAbrufPanel.Start();
                    }
                }
            }
        }
    }
}
