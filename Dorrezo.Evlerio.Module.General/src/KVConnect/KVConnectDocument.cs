/*
 * Hosts the KIM/KVC mailbox as a document in the client shell. The constructor sets up the ribbon
 * tab, its group and its three buttons through IUIService. When the document's child window is set
 * up, InitSubViews registers the mailbox sub-view under SV_MAILBOX, and CreateSubView builds that
 * view on first request. The same "context.kvconnect" context group is given to the ribbon tab and
 * to the child window, which ties the tab to this window. The titles add the selected care
 * provider when one is set.
 */
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.General.KVConnect
{
    /// <summary>
    /// Dokument für das KIM/KVC-Postfach
    /// </summary>
    public class KVConnectDocument : Document
    {
        /// <summary>
        /// Das Sicht für das KIM/KVC-Postfach
        /// </summary>
        private KVConnectMailboxView _mailboxView;

        /// <summary>
        /// Read by LongTitle and Title; the SelectedCareProvider setter only stores the value.
        /// </summary>
        private CareProvider _selectedCareProvider;

        /// <summary>
        /// LayoutManager
        /// </summary>
        private readonly LayoutManagerBase _LayoutManager = AppRuntime.LayoutManager;

        /// <summary>
        /// Konstante für die Unteransicht.
        /// </summary>
        public const string SV_MAILBOX = "KVConnectMailbox";

        /// <summary>
        /// Initialisiert das neue Dokument.
        /// </summary>
        public KVConnectDocument()
        {
            // The ribbon is configured in the constructor, so each new instance resolves
            // IUIService and sets the tab, group and button properties again.
            InitRibbon();
        }

        /// <summary>
        /// Erstellt die Unteransichten.
        /// </summary>
        /// <param name="key">Key der zu erstellenden Unteransicht.</param>
        /// <returns>Eine Unteransicht.</returns>
        protected override SubView CreateSubView(string key)
        {
            // Only SV_MAILBOX yields a view; any other key falls through to null.
            if (key == SV_MAILBOX)
            {
                // The view is created once per document and then cached, so repeated requests for
                // SV_MAILBOX return the same KVConnectMailboxView instance.
                if (_mailboxView == null)
                {
                    _mailboxView = new KVConnectMailboxView(this);
                }
                return _mailboxView;
            }
            return null;
        }

        /// <summary>
        /// Initialisiert die Unteransichten im Kindfenster.
        /// </summary>
        /// <param name="childWindow">Das Kindfenster.</param>
        protected override void InitSubViews(IChildWindow childWindow)
        {
            base.InitSubViews(childWindow);

            // Checking the window's Views first keeps repeated InitSubViews calls from adding the
            // mailbox view twice. The context group is set only on that first addition.
            if (!WindowContainsView(childWindow, SV_MAILBOX))
            {
                childWindow.AddSubView(SV_MAILBOX, "KIM-/KVC-Postfach");
                // This string must match the context group given to the ribbon tab in InitRibbon.
                ChildWindow.ContextGroup = "context.kvconnect";
            }
        }

        /// <summary>
        /// Der Dokumentenschlüssel.
        /// </summary>
        public override string DocumentId
        {
            // The full type name serves as the document ID. It differs from the short string
            // returned by DocumentKey.
            get { return typeof(KVConnectDocument).FullName; }
        }

        /// <summary>
        /// The Title.
        /// </summary>
        public override string LongTitle
        {
            get {
                // With no provider set, the title is "KIM-/KVC-Postfach". With a provider set, its
                // ToString text is appended after a space.
                if (_selectedCareProvider != null)
                {
                    return "KIM-/KVC-Postfach " + _selectedCareProvider.ToString();
                }
                return "KIM-/KVC-Postfach";
                    }
        }

        /// <summary>
        /// The Title.
        /// </summary>
        public override string Title
        {
            // Title returns LongTitle, so both show the provider suffix.
            get { return LongTitle; }
        }

        public CareProvider SelectedCareProvider
        {
            get { return _selectedCareProvider; }
            set { _selectedCareProvider = value; }
        }

        /// <summary>
        /// Dokumentencode.
        /// </summary>
        public static string DocumentKey
        {
            get { return "KVConnectDocument"; }
        }

        /// <summary>
        /// Prüft, ob das Kindfenster bereits die Ansicht enthält.
        /// </summary>
        /// <param name="childWindow">Das Kindfenster.</param>
        /// <param name="key">Schlüssel der Ansicht.</param>
        /// <returns>True, wenn das Kindfenster die Ansicht enthält; andernfalls False.</returns>
        private bool WindowContainsView(IChildWindow childWindow, string key)
        {
            return childWindow.Views.ContainsKey(key);
        }

        #region Ribbon-Funktionen

        /// <summary>
        /// Initialisiert das Menüband.
        /// </summary>
        private void InitRibbon()
        {
            IUIService uiService = ServiceManager.GetService<IUIService>();
            // The tab, group and buttons are found by string keys. The group is placed under
            // "ribbon.kvconnect", and each button under "ribbon.group.kvconnect.mailhandling".
            UITab tab = uiService.GetTab("ribbon.kvconnect");
            tab.Text = SR.KVConnect_TabTitle;
            tab.ContextGroup = "context.kvconnect";
            uiService.SetContextualTabCaption("context.kvconnect", SR.KVConnect_ContextgroupTitle);
            uiService.GetGroup("ribbon.group.kvconnect.mailhandling", "ribbon.kvconnect").Text = SR.KVConnect_GroupMailhandling;

            // The get-all entry is a menu with a segmented state-button drop-down, unlike the send
            // and bind entries, which are plain buttons. With SetLastActionAsDefault false, the
            // main segment does not take over the last chosen menu entry.
            var btnGetAllMessages = uiService.GetMenu("ribbon.button.kvconnect_mb_getallmails", "ribbon.group.kvconnect.mailhandling");
            btnGetAllMessages.IsBigTool = true;
            btnGetAllMessages.SmallImage = SR.GetMails16;
            btnGetAllMessages.LargeImage = SR.GetMails32;
            btnGetAllMessages.Text = SR.ButtonKVConnectGetAll;
            btnGetAllMessages.SegmentedMode = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.SegmentedStateButton;
            btnGetAllMessages.SetLastActionAsDefault = false;
            btnGetAllMessages.DefaultTooltip = SR.ButtonKVConnectGetAllTooltip;

            var btnSend = uiService.GetButton("ribbon.button.kim_mb_sendmsg", "ribbon.group.kvconnect.mailhandling", true);
            btnSend.IsBigTool = true;
            btnSend.SmallImage = SR.SendMail16;
            btnSend.LargeImage = SR.SendMail32;
            btnSend.Text = SR.ButtonKIMSendMsg;
            btnSend.DefaultTooltip = SR.ButtonKIMSendMailTooltip;

            // The bind-to-patient button is placed in the same mail-handling group as the send
            // button.
            var btnBindMailToPatient = uiService.GetButton("ribbon.button.kvconnect_mb_bindtopatient", "ribbon.group.kvconnect.mailhandling", true);
            btnBindMailToPatient.IsBigTool = true;
            btnBindMailToPatient.SmallImage = SR.MailToPatient_16;
            btnBindMailToPatient.LargeImage = SR.MailToPatient_32;
            btnBindMailToPatient.Text = SR.ButtonKVConnectBindToPatient;
            btnBindMailToPatient.DefaultTooltip = SR.ButtonKVConnectBindToPatientTooltip;

        }
        /// <summary>
        /// InitializeComponent.
        /// </summary>
        private void InitializeComponent()
        {
        }

        #endregion Ribbon-Funktionen
    }
}
