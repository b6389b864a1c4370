namespace Dorrezo.Evlerio.Module.General.KVConnect
{
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinTabControl;

    /// <summary>
    /// The mailbox view's controls, written from the fields and handlers its other files declare
    /// (no designer file came with it): the account tree with its filters and legend on the left,
    /// the folder/archive mail trees above the mail preview (headers, text, attachments) on the
    /// right, the reference-system switch below and the fetch status panel over the view.
    /// </summary>
    public partial class KVConnectMailboxView
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.spCCentral = new SplitContainer();
            this.splitContainer1 = new SplitContainer();
            this.tvMailbox = new TreeView();
            this.panel1 = new Panel();
            this.label4 = new Label();
            this.rbAllMails = new RadioButton();
            this.rbNotYetReceivedOnly = new RadioButton();
            this.rbAlreadyReadOnly = new RadioButton();
            this.lblDateFilter = new Label();
            this.cboDateFilter = new ComboBox();
            this.pnlLegende = new Panel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.lblMailOut = new Label();
            this.spCRight = new SplitContainer();
            this.tabCtrlFolderPreviews = new UltraTabControl();
            this.ultraTabSharedControlsPage2 = new UltraTabSharedControlsPage();
            this.ultraTabPageControl3 = new UltraTabPageControl();
            this.utFolderpreview = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraTabPageControl4 = new UltraTabPageControl();
            this.utArchivPreview = new Infragistics.Win.UltraWinTree.UltraTree();
            this.btnAutoArchive = new Button();
            this.pnlHeaders = new Panel();
            this.lblSubject = new Label();
            this.lblSubjectContent = new Label();
            this.lblFrom = new Label();
            this.lblFromContent = new Label();
            this.lblTo = new Label();
            this.lblToContent = new Label();
            this.lblDatum = new Label();
            this.lblDatumContent = new Label();
            this.lblSignature = new Label();
            this.lblTryToDecrypt = new Label();
            this.lblArchive = new Label();
            this.lblNotes = new Label();
            this.ugbHeaderDetails = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tbHeaderDetails = new TextBox();
            this.tcMailPreview = new UltraTabControl();
            this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            this.ultraTabPageControl1 = new UltraTabPageControl();
            this.lblMailContent = new TextBox();
            this.webPreview = new WebBrowser();
            this.pbImagePreview = new PictureBox();
            this.pdfViewer = new TallComponents.PDF.ReaderControls.PagesViewer();
            this.ultraTabPageControl2 = new UltraTabPageControl();
            this.lvAttachments = new Infragistics.Win.UltraWinListView.UltraListView();
            this.pnlBottom = new Panel();
            this.uchk_RefSystem = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.pnlProgress = new Panel();
            this.lblStatusTitle = new Label();
            this.lblMailGetStatus = new Label();
            this.progressBar1 = new ProgressBar();
            this.btnCloseStatusPanel = new Button();
            this.btnLeaveOpen = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.ilMimetypes = new ImageList(this.components);
            this.ilMailStatus = new ImageList(this.components);
            this.cmSaveAs = new ContextMenuStrip(this.components);
            this.mnuSaveAttachmentsAs = new ToolStripMenuItem();
            this.mnuSaveComplete_eMailAs = new ToolStripMenuItem();
            this.timerCloseAbrufPanel = new Timer(this.components);
            this.SuspendLayout();
            // 
            // spCCentral: accounts left, mails and preview right
            // 
            this.spCCentral.Dock = DockStyle.Fill;
            this.spCCentral.Name = "spCCentral";
            this.spCCentral.Panel1.Controls.Add(this.splitContainer1);
            this.spCCentral.Panel2.Controls.Add(this.spCRight);
            this.spCCentral.Size = new Size(1000, 600);
            this.spCCentral.SplitterDistance = 300;
            this.spCCentral.SplitterWidth = 6;
            this.spCCentral.Paint += new PaintEventHandler(this.spCCentral_Paint);
            // 
            // splitContainer1: account tree and filters above the legend
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.tvMailbox);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel2.Controls.Add(this.pnlLegende);
            this.splitContainer1.Size = new Size(300, 600);
            this.splitContainer1.SplitterDistance = 470;
            // 
            // tvMailbox
            // 
            this.tvMailbox.Dock = DockStyle.Fill;
            this.tvMailbox.HideSelection = false;
            this.tvMailbox.Name = "tvMailbox";
            this.tvMailbox.AfterSelect += new TreeViewEventHandler(this.tvMailbox_AfterSelect);
            // 
            // panel1: which mails the folders list and how far back
            // 
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.rbAllMails);
            this.panel1.Controls.Add(this.rbNotYetReceivedOnly);
            this.panel1.Controls.Add(this.rbAlreadyReadOnly);
            this.panel1.Controls.Add(this.lblDateFilter);
            this.panel1.Controls.Add(this.cboDateFilter);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(300, 100);
            this.label4.Location = new Point(3, 3);
            this.label4.Size = new Size(290, 16);
            this.label4.Text = "Anzeige:";
            this.rbAllMails.Checked = true;
            this.rbAllMails.Location = new Point(6, 20);
            this.rbAllMails.Name = "rbAllMails";
            this.rbAllMails.Size = new Size(280, 18);
            this.rbAllMails.Text = "Alle Nachrichten";
            this.rbAllMails.CheckedChanged += new System.EventHandler(this.rbMailFilter_CheckedChanged);
            this.rbNotYetReceivedOnly.Location = new Point(6, 38);
            this.rbNotYetReceivedOnly.Name = "rbNotYetReceivedOnly";
            this.rbNotYetReceivedOnly.Size = new Size(280, 18);
            this.rbNotYetReceivedOnly.Text = "Nur ungelesene Nachrichten";
            this.rbNotYetReceivedOnly.CheckedChanged += new System.EventHandler(this.rbMailFilter_CheckedChanged);
            this.rbAlreadyReadOnly.Location = new Point(6, 56);
            this.rbAlreadyReadOnly.Name = "rbAlreadyReadOnly";
            this.rbAlreadyReadOnly.Size = new Size(280, 18);
            this.rbAlreadyReadOnly.Text = "Nur gelesene Nachrichten";
            this.rbAlreadyReadOnly.CheckedChanged += new System.EventHandler(this.rbMailFilter_CheckedChanged);
            this.lblDateFilter.Location = new Point(3, 78);
            this.lblDateFilter.Size = new Size(90, 18);
            this.lblDateFilter.Text = "Zeitraum:";
            this.cboDateFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDateFilter.Items.AddRange(new object[] { "Letzte Woche", "Letzte 2 Wochen", "Letzte 4 Wochen", "Letzte 6 Wochen", "Alle" });
            this.cboDateFilter.Location = new Point(96, 75);
            this.cboDateFilter.Name = "cboDateFilter";
            this.cboDateFilter.Size = new Size(190, 21);
            this.cboDateFilter.SelectedIndexChanged += new System.EventHandler(this.cboDateFilter_SelectedIndexChanged);
            // 
            // pnlLegende
            // 
            this.pnlLegende.Controls.Add(this.label1);
            this.pnlLegende.Controls.Add(this.lblMailOut);
            this.pnlLegende.Controls.Add(this.label2);
            this.pnlLegende.Controls.Add(this.label3);
            this.pnlLegende.Controls.Add(this.label5);
            this.pnlLegende.Controls.Add(this.label6);
            this.pnlLegende.Dock = DockStyle.Fill;
            this.pnlLegende.Name = "pnlLegende";
            this.label1.Location = new Point(3, 3);
            this.label1.Size = new Size(290, 16);
            this.label1.Text = "Legende:";
            this.lblMailOut.Location = new Point(6, 20);
            this.lblMailOut.Size = new Size(280, 16);
            this.lblMailOut.Text = "Gesendete Nachricht";
            this.label2.Location = new Point(6, 36);
            this.label2.Size = new Size(280, 16);
            this.label2.Text = "Empfangene Nachricht";
            this.label3.Font = new Font(this.Font, FontStyle.Bold);
            this.label3.Location = new Point(6, 52);
            this.label3.Size = new Size(280, 16);
            this.label3.Text = "Ungelesene Nachricht";
            this.label5.ForeColor = Color.Red;
            this.label5.Location = new Point(6, 68);
            this.label5.Size = new Size(280, 16);
            this.label5.Text = "Fehlernachricht";
            this.label6.ForeColor = Color.Gray;
            this.label6.Location = new Point(6, 84);
            this.label6.Size = new Size(280, 16);
            this.label6.Text = "Archivierte Nachricht";
            // 
            // spCRight: the mail trees above the preview
            // 
            this.spCRight.Dock = DockStyle.Fill;
            this.spCRight.Name = "spCRight";
            this.spCRight.Orientation = Orientation.Horizontal;
            this.spCRight.Panel1.Controls.Add(this.tabCtrlFolderPreviews);
            this.spCRight.Panel1.Controls.Add(this.btnAutoArchive);
            this.spCRight.Panel2.Controls.Add(this.tcMailPreview);
            this.spCRight.Panel2.Controls.Add(this.pnlHeaders);
            this.spCRight.Size = new Size(694, 600);
            this.spCRight.SplitterDistance = 220;
            this.spCRight.SplitterWidth = 6;
            this.spCRight.Paint += new PaintEventHandler(this.spCRight_Paint);
            // 
            // tabCtrlFolderPreviews: the mails of the selected folder, and the archive
            // 
            this.utFolderpreview.Dock = DockStyle.Fill;
            this.utFolderpreview.Name = "utFolderpreview";
            this.utFolderpreview.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.utFolderpreview_AfterSelect);
            this.ultraTabPageControl3.Controls.Add(this.utFolderpreview);
            this.utArchivPreview.Dock = DockStyle.Fill;
            this.utArchivPreview.Name = "utArchivPreview";
            this.utArchivPreview.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.utArchivPreview_AfterSelect);
            this.ultraTabPageControl4.Controls.Add(this.utArchivPreview);
            this.tabCtrlFolderPreviews.Dock = DockStyle.Fill;
            this.tabCtrlFolderPreviews.Name = "tabCtrlFolderPreviews";
            this.tabCtrlFolderPreviews.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.tabCtrlFolderPreviews.Tabs.Add("Mails", "Nachrichten").TabPage = this.ultraTabPageControl3;
            this.tabCtrlFolderPreviews.Tabs.Add("ArchivedMails", "Archiv").TabPage = this.ultraTabPageControl4;
            this.tabCtrlFolderPreviews.SelectedTabChanged += new SelectedTabChangedEventHandler(this.tabCtrlFolderPreviews_SelectedTabChanged);
            this.btnAutoArchive.Dock = DockStyle.Bottom;
            this.btnAutoArchive.Name = "btnAutoArchive";
            this.btnAutoArchive.Size = new Size(694, 24);
            this.btnAutoArchive.Text = "Alle geeigneten Nachrichten archivieren";
            this.btnAutoArchive.Click += new System.EventHandler(this.btnAutoArchive_Click);
            this.btnAutoArchive.MouseMove += new MouseEventHandler(this.btnAutoArchive_MouseMove);
            // 
            // pnlHeaders: the selected mail's headers and actions
            // 
            this.pnlHeaders.Controls.Add(this.ugbHeaderDetails);
            this.pnlHeaders.Controls.Add(this.lblSubject);
            this.pnlHeaders.Controls.Add(this.lblSubjectContent);
            this.pnlHeaders.Controls.Add(this.lblFrom);
            this.pnlHeaders.Controls.Add(this.lblFromContent);
            this.pnlHeaders.Controls.Add(this.lblTo);
            this.pnlHeaders.Controls.Add(this.lblToContent);
            this.pnlHeaders.Controls.Add(this.lblDatum);
            this.pnlHeaders.Controls.Add(this.lblDatumContent);
            this.pnlHeaders.Controls.Add(this.lblSignature);
            this.pnlHeaders.Controls.Add(this.lblTryToDecrypt);
            this.pnlHeaders.Controls.Add(this.lblArchive);
            this.pnlHeaders.Controls.Add(this.lblNotes);
            this.pnlHeaders.Dock = DockStyle.Top;
            this.pnlHeaders.Name = "pnlHeaders";
            this.pnlHeaders.Size = new Size(694, 150);
            AddHeaderLine(this.lblSubject, "Betreff:", this.lblSubjectContent, 3);
            AddHeaderLine(this.lblFrom, "Von:", this.lblFromContent, 21);
            AddHeaderLine(this.lblTo, "An:", this.lblToContent, 39);
            AddHeaderLine(this.lblDatum, "Datum:", this.lblDatumContent, 57);
            this.lblSignature.Location = new Point(3, 75);
            this.lblSignature.Size = new Size(400, 16);
            this.lblTryToDecrypt.Cursor = Cursors.Hand;
            this.lblTryToDecrypt.ForeColor = Color.Blue;
            this.lblTryToDecrypt.Location = new Point(410, 75);
            this.lblTryToDecrypt.Size = new Size(140, 16);
            this.lblTryToDecrypt.Text = "Entschlüsseln";
            this.lblTryToDecrypt.Visible = false;
            this.lblTryToDecrypt.Click += new System.EventHandler(this.lblTryToDecrypt_Click);
            this.lblArchive.Cursor = Cursors.Hand;
            this.lblArchive.ForeColor = Color.Blue;
            this.lblArchive.Location = new Point(555, 75);
            this.lblArchive.Size = new Size(130, 16);
            this.lblArchive.Text = "Archivieren";
            this.lblArchive.Visible = false;
            this.lblArchive.Click += new System.EventHandler(this.lblArchive_Click);
            this.lblNotes.Location = new Point(3, 93);
            this.lblNotes.Size = new Size(680, 16);
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tbHeaderDetails);
            this.ultraExpandableGroupBoxPanel1.Dock = DockStyle.Fill;
            this.tbHeaderDetails.Dock = DockStyle.Fill;
            this.tbHeaderDetails.Multiline = true;
            this.tbHeaderDetails.ReadOnly = true;
            this.tbHeaderDetails.ScrollBars = ScrollBars.Both;
            this.ugbHeaderDetails.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.ugbHeaderDetails.Dock = DockStyle.Bottom;
            this.ugbHeaderDetails.Size = new Size(694, 38);
            this.ugbHeaderDetails.Text = "Kopfzeilen";
            // 
            // tcMailPreview: the mail's content and its attachments
            // 
            this.lblMailContent.ContextMenuStrip = this.cmSaveAs;
            this.lblMailContent.Dock = DockStyle.Fill;
            this.lblMailContent.Multiline = true;
            this.lblMailContent.ReadOnly = true;
            this.lblMailContent.ScrollBars = ScrollBars.Vertical;
            this.webPreview.Dock = DockStyle.Fill;
            this.webPreview.Visible = false;
            this.pbImagePreview.Dock = DockStyle.Fill;
            this.pbImagePreview.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbImagePreview.Visible = false;
            this.pdfViewer.Dock = DockStyle.Fill;
            this.pdfViewer.Visible = false;
            this.ultraTabPageControl1.Controls.Add(this.lblMailContent);
            this.ultraTabPageControl1.Controls.Add(this.webPreview);
            this.ultraTabPageControl1.Controls.Add(this.pbImagePreview);
            this.ultraTabPageControl1.Controls.Add(this.pdfViewer);
            this.lvAttachments.ContextMenuStrip = this.cmSaveAs;
            this.lvAttachments.Dock = DockStyle.Fill;
            this.lvAttachments.Name = "lvAttachments";
            this.lvAttachments.ItemDoubleClick += new Infragistics.Win.UltraWinListView.ItemDoubleClickEventHandler(this.lvAttachments_ItemDoubleClick);
            this.ultraTabPageControl2.Controls.Add(this.lvAttachments);
            this.tcMailPreview.Dock = DockStyle.Fill;
            this.tcMailPreview.Name = "tcMailPreview";
            this.tcMailPreview.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcMailPreview.Tabs.Add("tabMail", "Nachricht").TabPage = this.ultraTabPageControl1;
            this.tcMailPreview.Tabs.Add("tabAttmnt", "Anhänge").TabPage = this.ultraTabPageControl2;
            // 
            // pnlBottom: fetch from the reference (test) system
            // 
            this.uchk_RefSystem.Dock = DockStyle.Left;
            this.uchk_RefSystem.Size = new Size(300, 22);
            this.uchk_RefSystem.Text = "Referenzsystem (Test) verwenden";
            this.pnlBottom.Controls.Add(this.uchk_RefSystem);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new Size(1000, 24);
            // 
            // pnlProgress: the fetch's status over the view
            // 
            this.pnlProgress.BorderStyle = BorderStyle.FixedSingle;
            this.pnlProgress.Controls.Add(this.lblStatusTitle);
            this.pnlProgress.Controls.Add(this.lblMailGetStatus);
            this.pnlProgress.Controls.Add(this.progressBar1);
            this.pnlProgress.Controls.Add(this.btnCloseStatusPanel);
            this.pnlProgress.Controls.Add(this.btnLeaveOpen);
            this.pnlProgress.Location = new Point(300, 200);
            this.pnlProgress.Name = "pnlProgress";
            this.pnlProgress.Size = new Size(400, 150);
            this.pnlProgress.Visible = false;
            this.lblStatusTitle.Font = new Font(this.Font, FontStyle.Bold);
            this.lblStatusTitle.Location = new Point(8, 8);
            this.lblStatusTitle.Size = new Size(380, 18);
            this.lblStatusTitle.Text = "Mailabruf";
            this.lblMailGetStatus.Location = new Point(8, 30);
            this.lblMailGetStatus.Size = new Size(380, 60);
            this.lblMailGetStatus.Text = "Status:";
            this.progressBar1.Location = new Point(8, 110);
            this.progressBar1.Size = new Size(380, 20);
            this.progressBar1.Style = ProgressBarStyle.Marquee;
            this.btnCloseStatusPanel.Location = new Point(8, 108);
            this.btnCloseStatusPanel.Size = new Size(180, 26);
            this.btnCloseStatusPanel.Text = "&Schließen";
            this.btnCloseStatusPanel.Visible = false;
            this.btnCloseStatusPanel.Click += new System.EventHandler(this.btnCloseStatusPanel_Click);
            this.btnLeaveOpen.Location = new Point(208, 108);
            this.btnLeaveOpen.Size = new Size(180, 26);
            this.btnLeaveOpen.Text = "&Offen lassen";
            this.btnLeaveOpen.Visible = false;
            this.btnLeaveOpen.Click += new System.EventHandler(this.btnLeaveOpen_Click);
            // 
            // cmSaveAs
            // 
            this.mnuSaveAttachmentsAs.Name = "mnuSaveAttachmentsAs";
            this.mnuSaveAttachmentsAs.Text = "Anhänge speichern unter...";
            this.mnuSaveComplete_eMailAs.Name = "mnuSaveComplete_eMailAs";
            this.mnuSaveComplete_eMailAs.Text = "Komplette eMail speichern unter...";
            this.cmSaveAs.Items.AddRange(new ToolStripItem[] { this.mnuSaveAttachmentsAs, this.mnuSaveComplete_eMailAs });
            this.cmSaveAs.ItemClicked += new ToolStripItemClickedEventHandler(this.cmSaveAs_ItemClicked);
            // 
            // timerCloseAbrufPanel: counts the status panel down
            // 
            this.timerCloseAbrufPanel.Interval = 1000;
            this.timerCloseAbrufPanel.Tick += new System.EventHandler(this.timerCloseAbrufPanel_Tick);
            this.ilMimetypes.ColorDepth = ColorDepth.Depth32Bit;
            this.ilMailStatus.ColorDepth = ColorDepth.Depth32Bit;
            // 
            // KVConnectMailboxView
            // 
            this.Controls.Add(this.pnlProgress);
            this.Controls.Add(this.spCCentral);
            this.Controls.Add(this.pnlBottom);
            this.Name = "KVConnectMailboxView";
            this.Size = new Size(1000, 624);
            this.ResumeLayout(false);
        }

        private static void AddHeaderLine(Label caption, string text, Label content, int top)
        {
            caption.Location = new Point(3, top);
            caption.Size = new Size(60, 16);
            caption.Text = text;
            content.Location = new Point(66, top);
            content.Size = new Size(620, 16);
            content.AutoEllipsis = true;
        }
    }
}
