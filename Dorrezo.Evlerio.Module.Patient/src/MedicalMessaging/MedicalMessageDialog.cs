/*
 * Implements a modal Windows Forms dialog that composes a medical message, either a plain
 * eNachricht or an eArztbrief, and sends it through IMedicalMessageService. On Load it fills the
 * sender combo with KIM accounts that fit the currently selected cost center. When the dialog was
 * opened with a patient and a record entry, Load also locks the form into eArztbrief mode and
 * prefills receivers from the letter's doctor contacts. Receivers live as a
 * List<LDAPSSearchResult> in tbReceivers.Tag, coming from that prefill or from the LDAP search
 * dialog; when the receiver box is writable they can instead be typed text split on ';'. Sending
 * runs ValidateInputs, then BuildRequestAndSendMessage, which may first sign the letter PDF
 * through TryToSign_eAB and then calls Send_eMessage, closing with DialogResult.OK on success.
 */
using SOLVORO.Evlerio.Services.Communication.Contract;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Telematik;
using Dorrezo.Common.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Mime;
using System.Text;
using System.Web;
using System.Windows.Forms;
using Dorrezo.Common.Util;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Module.Patient.MedicalMessaging
{
    using ServiceManager = Dorrezo.Common.Services.ServiceManager;
    /// <summary>
    /// KIM-Nachrichten-Dialog
    /// </summary>
    public class MedicalMessageDialog : Form
    {
        private GroupBox gbMsgType;
        private GroupBox gbEmpfaenger;
        private TextBox tbReceivers;
        private ToolStrip toolStrip1;
        private ToolStripButton btnSendMessage;
        private Button btnFindReceivers;
        private GroupBox groupBox4;
        private TextBox tbSubject;
        private GroupBox groupBox5;
        private SplitContainer splitContainer1;
        private GroupBox gbNachricht;
        private TextBox tbNachricht;
        private GroupBox groupBox7;
        private Button btnRemoveAttachment;
        private Button btnAddAttachment;
        private ListBox lbAttachments;
        private ToolStripLabel lblAbsender;
        private ToolStripComboBox cboAbsender;
        private ToolStripSeparator toolStripSeparator1;
        private RadioButton rb_eArztbrief;
        private RadioButton rb_eNachricht;
        private GroupBox gbeABSpezifika;
        /// <summary>
        /// Holds the selected patient, the record entry and the letter settings; its
        /// eABSpecificParams object feeds both the eArztbrief validation and the request's
        /// MessageSpecificParams.
        /// </summary>
        private eABSpecificParamsControl eABSpecificParamsCtrl;

        /// <summary>
        /// InitializeComponent must run first so every control exists before the constructor
        /// chained below touches eABSpecificParamsCtrl; the service fetched here is used by Load
        /// and by sending.
        /// </summary>
        public MedicalMessageDialog()
        {
            this.InitializeComponent();
            _medMsgService = ServiceManager.GetService<IMedicalMessageService>();
        }

        /// <summary>
        /// Setting both SelectedABPre and SelectedPatient here, before the form loads, is what
        /// switches MedicalMessageDialog_Load into the locked eArztbrief mode; if either is null,
        /// Load falls back to the general mode.
        /// </summary>
        public MedicalMessageDialog(Dorrezo.Evlerio.Beo.PatientManagement.Patient patientToUse, PatientRecordEntry ABPre) : this()
        {
            eABSpecificParamsCtrl.SelectedABPre = ABPre;
            eABSpecificParamsCtrl.SelectedPatient = patientToUse;
        }

        /// <summary>
        /// Stays false unless signing was requested and TryToSign_eAB returned no error, in which
        /// case it takes the letter's PDFAIsSigned flag; it is set before the send call and is not
        /// reset if sending then fails.
        /// </summary>
        public bool MsgIsAccountable { get { return msgIsAccountable; } }

        /// <summary>
        /// Resolved anew on each access from the selected sender account's CareProviderId; null
        /// while no KIMAccountInfo is selected.
        /// </summary>
        public Dorrezo.Evlerio.Security.CareProvider SelectedCareProvider
        {
            get
            {
                var kimAi = cboAbsender.SelectedItem as KIMAccountInfo;
                if (kimAi != null)
                {
                    long cpID = kimAi.CareProviderId;
                    return Dorrezo.Evlerio.Security.CareProvider.FindByID(cpID);
                }
                return null;
            }
        }

        /// <summary>
        /// Only praxis accounts carry a cost center, so a per-care-provider account yields null
        /// here, which TryToSign_eAB turns into the id -1.
        /// </summary>
        public Dorrezo.Evlerio.Security.CostCenterBase SelectedCostCenter
        {
            get
            {
                KIMAccountInfo kimAi = cboAbsender.SelectedItem as KIMAccountInfo;
                if (kimAi != null && kimAi is KIMPraxisAccountInfo)
                {
                    long ccID = (kimAi as KIMPraxisAccountInfo).CostCenterId;
                    return Security.CostCenterBase.FindCCBaseById(ccID);
                }
                return null;
            }
        }

        /// <summary>
        /// Rebuilds the sender list, chooses the dialog mode from the parameters control, and sets
        /// whether receivers may be typed; it stores the current cost center in _currentCC for
        /// later use by findReceivers.
        /// </summary>
        private void MedicalMessageDialog_Load(object sender, EventArgs e)
        {
            cboAbsender.Items.Clear();
            var allKIMAccounts = _medMsgService.GetAllAccountInfosForTransportMethod(MedicalMessageTransportMethod.KIM);
            var userMgmtSvc = ServiceManager.GetService<IUserManagementService>();
            _currentCC = userMgmtSvc.GetSelectedCostCenter();

            // id of the selected cost center (annex id for annexes)
            var currentCCid = (_currentCC is Dorrezo.Evlerio.Security.CostCenterAnnex) ?
                    ((Security.CostCenterAnnex)_currentCC).AnnexID : _currentCC.ID;

            // Stays null until the first matching account, so the IsNullOrEmpty check below covers
            // both "no KIM accounts at all" and "none fit this cost center".
            List<CommonAccountInfo> absenderInFrage = null;
            foreach (var acti in allKIMAccounts)
            {
                // Praxis accounts match on their cost center id against currentCCid, the annex id
                // for annexes; every other account matches when its care provider belongs to the
                // current cost center, e.g. with providers 7 and 9 an account for provider 9 is
                // kept and one for provider 12 is dropped.
                if (acti is KIMPraxisAccountInfo)
                {
                    // specific CostCenter must fit
                    if (((KIMPraxisAccountInfo)acti).CostCenterId == currentCCid)
                    {
                        if (absenderInFrage == null)
                            absenderInFrage = new List<CommonAccountInfo>();
                        absenderInFrage.Add(acti);
                    }
                }
                else
                {
                    // any care provider for the current costcenter
                    if (_currentCC.CareProviders.Any(cp => cp.ID == acti.CareProviderId))
                    {
                        if (absenderInFrage == null)
                            absenderInFrage = new List<CommonAccountInfo>();
                        absenderInFrage.Add(acti);
                    }
                }
            }

            // With no candidate the combo is disabled and the label turns red with a tooltip
            // telling the user to configure an account.
            if (absenderInFrage.IsNullOrEmpty())
            {
                lblAbsender.ForeColor = Color.Red;
                lblAbsender.ToolTipText = "Keine KIM-Konten vorhanden, bitte konfigurieren Sie für einen oder alle Mandanten und/oder Behandler ein KIM-Konto!";
                cboAbsender.ToolTipText = "Keine KIM-Konten vorhanden, bitte konfigurieren Sie für einen oder alle Mandanten und/oder Behandler ein KIM-Konto!";
                cboAbsender.Enabled = false;
            }
            else
            {
                lblAbsender.ForeColor = SystemColors.ControlText;
                lblAbsender.ToolTipText = "Absenderkonto auswählen";
                cboAbsender.ToolTipText = "Absenderkonto auswählen";
                cboAbsender.Items.AddRange(absenderInFrage.ToArray());
                // A single candidate is selected automatically, which raises SelectedIndexChanged
                // and enables the send button; with two or more, nothing is preselected and the
                // user must choose.
                if (cboAbsender.Items.Count == 1)
                {
                    cboAbsender.SelectedIndex = 0;
                    lblAbsender.ToolTipText = "Absender: " + absenderInFrage[0].AccountFriendlyName;
                    cboAbsender.ToolTipText = "Absender: " + absenderInFrage[0].AccountFriendlyName;
                }
                // The combo stays usable only when there is an actual choice, so one candidate
                // leaves it disabled but selected.
                cboAbsender.Enabled = cboAbsender.Items.Count > 1;
            }

            // only indicates whether it is called via function-category "Dokumentenhistorie" (zusätzliche Aktion) or medical channel
            if (eABSpecificParamsCtrl.SelectedABPre != null && eABSpecificParamsCtrl.SelectedPatient != null)
            {
                // Checking this radio button raises rb_eArztbrief_CheckedChanged, which shows the
                // letter settings group; the type and subject are then locked so the user cannot
                // switch to a plain message.
                rb_eArztbrief.Checked = true;
                gbMsgType.Enabled = false;
                tbSubject.Text = "Arztbrief";
                tbSubject.Enabled = false;
                gbNachricht.Text = "Nachricht (bei Arztbriefen optional)";
                // Only a PatientWriting entry detail provides contacts; any other detail type
                // leaves the receivers empty for the user to fill.
                var pw = eABSpecificParamsCtrl.SelectedABPre.EntryDetail as Dorrezo.Evlerio.Beo.Text.PatientWriting;
                // automatically add some doctor entries from patient contacts with KIM accounts...
                if (pw != null)
                {
                    // Two parallel results are built: display text like "Title Name <address>;
                    // ..." for the box, and LDAPSSearchResult entries for the Tag, which is what
                    // sending actually reads.
                    var autoReceivers = string.Empty;
                    List<LDAPSSearchResult> ldapSearchResults = new List<LDAPSSearchResult>();
                    // here we need only enlisted doctors
                    foreach (var contact in pw.Contacts.FindAll(p => p.ContactType == Dorrezo.Evlerio.Beo.PatientManagement.Contacts.ContactTypes.Doctor))
                    {
                        var contactOfDoctor = contact as Dorrezo.Evlerio.Beo.PatientManagement.Contacts.ExternalDoctor;
                        // Doctor contacts that are not ExternalDoctor or have no KIM address are
                        // skipped; e.g. of two doctors where only one has an address, the box
                        // shows just that one entry.
                        if (contactOfDoctor != null && !string.IsNullOrEmpty(contactOfDoctor.Kim))
                        {
                            if (!string.IsNullOrEmpty(autoReceivers))
                                autoReceivers += "; ";
                            autoReceivers += contactOfDoctor.TitleFullName + " <" + contactOfDoctor.Kim + ">";
                            var ldapContactDetail = new LDAPSSearchResult();
                            ldapContactDetail.BSNR = contactOfDoctor.BSNR;
                            ldapContactDetail.Lanr = contactOfDoctor.LANR;
                            ldapContactDetail.LoginNameOrCommonName = contactOfDoctor.FullName;
                            List<string> mailaddresses = new List<string>();
                            mailaddresses.Add(contactOfDoctor.Kim);
                            ldapContactDetail.Mailaddresses = mailaddresses.ToArray();
                            ldapContactDetail.Nachname = contactOfDoctor.Name;
                            ldapContactDetail.Vorname = contactOfDoctor.FirstName;
                            ldapSearchResults.Add(ldapContactDetail);
                        }
                    }
                    // Text and Tag are set together and only when at least one contact qualified,
                    // so they never disagree after prefill.
                    if (!string.IsNullOrEmpty(autoReceivers))
                    {
                        tbReceivers.Text = autoReceivers;
                        tbReceivers.Tag = ldapSearchResults;
                    }
                }
            }
            else
            {
                // General mode re-enables type and subject so the user may choose eNachricht or
                // eArztbrief freely.
                gbMsgType.Enabled = true;
                tbSubject.Enabled = true;
                gbNachricht.Text = "Nachricht";
            }

            // receivers may only be typed in freely if the konnector is in the reference environment
            var pc = AppRuntime.PropertyService.GetPropertyContainer(0L,
                UncPathHelper.BuildDbsUncPath(@"/TI_Modules/"),
                false);
            // Reads a boolean from the property container at /TI_Modules/; the default false keeps
            // the receiver box read-only, so receivers can then only come from the prefill or the
            // search dialog.
            var konnektorIsRu = pc.GetBoolean("KonnektorIsInRU", false);
            tbReceivers.ReadOnly = !konnektorIsRu;
        }

        /// <summary>
        /// Selects the whole existing subject on entry so typing replaces it; an empty subject
        /// needs no selection.
        /// </summary>
        private void tbSubject_Enter(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(tbSubject.Text))
            {
                tbSubject.SelectionStart = 0;
                tbSubject.SelectionLength = tbSubject.Text.Length;
            }
        }


        /// <summary>
        /// Removes only the highlighted entry; without a selection the click does nothing.
        /// </summary>
        private void btnRemoveAttachment_Click(object sender, EventArgs e)
        {
            if (lbAttachments.SelectedItem != null)
            {
                lbAttachments.Items.Remove(lbAttachments.SelectedItem);
            }
        }

        /// <summary>
        /// Keeps the remove button enabled only while an attachment is selected.
        /// </summary>
        private void lbAttachments_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnRemoveAttachment.Enabled = (lbAttachments.SelectedItem != null);
        }

        /// <summary>
        /// Stores FileInfo objects rather than file contents; the bytes are read only when sending,
        /// and picking the same file twice adds two entries.
        /// </summary>
        private void btnAddAttachment_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.AutoUpgradeEnabled = true;
            openFileDialog.AddExtension = true;
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            openFileDialog.DereferenceLinks = true;
            // Three filter groups offer PDF, image and Office files, with PDF as the first and
            // default choice.
            openFileDialog.Filter = "PDF-Dokumente (*.pdf)|*.pdf|Bilder (*.jpg;*.png;*.bmp;*.gif)|*.jpg;*.png;*.bmp;*.gif|Office-Dokumente (*.doc;*.docx;*.xls;*.xlsx)|*.doc;*.docx;*.xls;*.xlsx";

            openFileDialog.Multiselect = true;
            openFileDialog.SupportMultiDottedExtensions = true;
            openFileDialog.Title = "Bitte Anhang/Anhänge auswählen";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                var files = openFileDialog.FileNames;
                if (!files.IsNullOrEmpty())
                {
                    foreach (var file in files)
                    {
                        var fi = new FileInfo(file);
                        lbAttachments.Items.Add(fi);
                    }
                }
            }
        }

        /// <summary>
        /// Same search as pressing Return in the receiver box.
        /// </summary>
        private void btnFindReceivers_Click(object sender, EventArgs e)
        {
            findReceivers();
        }

        /// <summary>
        /// look for KIM mail addresses on LDAPS...
        /// </summary>
        private void findReceivers()
        {
            // The LDAP search needs the sender account, so nothing is searched before one is
            // chosen.
            if (cboAbsender.SelectedItem == null)
            {
                MessageBox.Show("Bitte wählen Sie zuerst ein Absenderkonto!", "Kein Absender gewählt",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Typed text is passed as a search prefilter, but text containing '@' such as a
                // previous "Name <a@b>" result is treated as an address list and dropped, so the
                // dialog opens unfiltered.
                string filterTextForSearch = tbReceivers.Text;
                if (filterTextForSearch.Contains("@"))
                    filterTextForSearch = null;
                LDAPSearchDialog lDapSearchLannetor = new LDAPSearchDialog(cboAbsender.SelectedItem as KIMAccountInfo, _currentCC.ID, filterTextForSearch);
                if (lDapSearchLannetor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    List<LDAPSSearchResult> searchresults = lDapSearchLannetor.SelectedReceivers;
                    // Cancelling or selecting nothing keeps the previous receivers; a non-empty
                    // selection replaces them rather than appending.
                    if (!searchresults.IsNullOrEmpty())
                    {
                        tbReceivers.Tag = searchresults;
                        StringBuilder addresses = new StringBuilder();
                        // The box text is built only for display, joined with "; " from
                        // ToMailAddress; sending reads the Tag list.
                        foreach (var ldapEntry in searchresults)
                        {
                            if (addresses.Length > 0)
                            {
                                addresses.Append("; ");
                            }
                            addresses.Append(ldapEntry.ToMailAddress());
                        }
                        tbReceivers.Text = addresses.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// The send button is enabled only while a KIMAccountInfo is selected; anything else turns
        /// the label red.
        /// </summary>
        private void cboAbsender_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboAbsender.SelectedItem != null &&
                cboAbsender.SelectedItem is KIMAccountInfo)
            {
                lblAbsender.ForeColor = SystemColors.ControlText;
                btnSendMessage.Enabled = true;
            }
            else
            {
                lblAbsender.ForeColor = Color.Red;
                btnSendMessage.Enabled = false;
            }
        }

        /// <summary>
        /// Validation runs first; BuildRequestAndSendMessage is reached only when every check
        /// passed.
        /// </summary>
        private void btnSendMessage_Click(object sender, EventArgs e)
        {
            if (ValidateInputs())
            {
                BuildRequestAndSendMessage();
            }
        }

        /// <summary>
        /// Validate Inputs on click on caller/sender selection or e-Arztbrief selection
        /// </summary>
        /// <returns></returns>
        private bool ValidateInputs()
        {
            // Sender and receiver problems are both marked red before returning, so the user sees
            // all of them at once, while the eArztbrief checks show an error box and return at
            // once.
            bool valid = true;

            // Clears red marks left by an earlier failed attempt before re-checking.
            ResetControlColourMarks();

            KIMAccountInfo kimAi = cboAbsender.SelectedItem as KIMAccountInfo;
            if (kimAi == null)
            {
                lblAbsender.ForeColor = Color.Red;
                valid = false;
            }
            List<LDAPSSearchResult> searchresults = tbReceivers.Tag as List<LDAPSSearchResult>;
            // Without a structured receiver list, typed text is accepted only when the box is
            // writable and non-empty.
            if (searchresults.IsNullOrEmpty())
            {
                // there shouldn't be empty receivers - if the ReadOnly-property is set to false
                // (necessary for KBV)
                if (tbReceivers.ReadOnly || string.IsNullOrEmpty(tbReceivers.Text))
                {
                    gbEmpfaenger.ForeColor = Color.Red;
                    valid = false;
                }
            }

            // An eArztbrief needs a patient id above 0 and letter PDF bytes; the subject and body
            // are not checked in this mode.
            if (rb_eArztbrief.Checked)
            {
                var eabParams = eABSpecificParamsCtrl.eABSpecificParams;
                if (eabParams.PatientId <= 0)
                {
                    MessageBox.Show("Fehler: Es wurde kein Patient ausgewählt.", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (eabParams.ArztbriefPDFA.IsNullOrEmpty())
                {
                    MessageBox.Show("Fehler: Es wurde kein Arztbrief  ausgewählt.", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            // if regular medical message: one of the fields should be filled...
            else
            {
                // ... no arztbrief selected (regular) ...
                // ... and subject is empty ...
                // ... and there is no attachment...
                // ... and no message
                if ((lbAttachments.Items == null || lbAttachments.Items.Count == 0) &&
                    String.IsNullOrEmpty(tbNachricht.Text) &&
                    String.IsNullOrEmpty(tbSubject.Text))
                {
                    // Shown only when subject, body and attachments are all empty; any one of
                    // them, such as a subject alone, is enough to pass.
                    MessageBox.Show("Sie sind im Begrifff, eine völlig leere eNachricht zu versenden. Für einen sinnvollen Versand sollte mindestens der Betreff oder die Nachricht etwas enthalten oder ein Anhang mitgeschickt werden.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    valid = false;
                }
            }

            return valid;
        }

        /// <summary>
        /// Reset the color marks used to point out missing info
        /// </summary>
        private void ResetControlColourMarks()
        {
            // Resets only the two marks that ValidateInputs can set red.
            lblAbsender.ForeColor = SystemColors.ControlText;
            gbEmpfaenger.ForeColor = SystemColors.ControlText;
        }

        /// <summary>
        /// Build we request content and initiate the sending
        /// </summary>
        private void BuildRequestAndSendMessage()
        {
            // Fills the request in a fixed order: sender, receivers, type and text, optional
            // letter signing, attachments; then it sends and reports the result.
            var request = new KIM_KVC_CommonMsgRequest();
            // FROM...
            var kimAi = cboAbsender.SelectedItem as KIMAccountInfo;
            if (kimAi != null)
            {
                // A praxis account sends as its cost center, with that center's first care
                // provider and UseKIMPraxisAccount set; any other account sends as its care
                // provider, with -1 as the cost center.
                if (kimAi is KIMPraxisAccountInfo)
                {
                    // Special CostCenter...
                    long ccID = (kimAi as KIMPraxisAccountInfo).CostCenterId;
                    request.CostCenterIdFrom = ccID;
                    Dorrezo.Evlerio.Security.CostCenterBase cc = Dorrezo.Evlerio.Security.CostCenterBase.FindCCBaseById(ccID);
                    // we just take first one
                    request.CareproviderIdFrom = cc.CareProviders[0].ID;
                    request.UseKIMPraxisAccount = true;
                }
                else
                {
                    // Here arbitrary CostCenter...
                    request.CareproviderIdFrom = kimAi.CareProviderId;
                    request.CostCenterIdFrom = -1;
                }
                // TO...
                var receivers = new List<string>();
                // The structured Tag list takes precedence; typed text is used only when that list
                // is empty.
                var ldapSearchResults = tbReceivers.Tag as List<LDAPSSearchResult>;
                // Either via AD everything is checked to build proper entrylist...
                if (ldapSearchResults.IsNullOrEmpty())
                {
                    // ... or we let the dev shot in foot (by removing read-only property of receiver field)
                    // must be done for KBV
                    if (!tbReceivers.ReadOnly && !string.IsNullOrEmpty(tbReceivers.Text))
                    {
                        var addresses = tbReceivers.Text.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (var address in addresses)
                        {
                            receivers.Add(address.Trim());
                        }
                    }

                }
                else
                {
                    // build the search result format string from a selected list of report searchresults
                    foreach (var searchresult in ldapSearchResults)
                    {
                        // Each structured receiver becomes "FullName|address" using its first mail
                        // address, or the bare address when there is no name.
                        var fullname = searchresult.GetFullName();
                        if (!string.IsNullOrEmpty(fullname))
                        {
                            receivers.Add(fullname + "|" + searchresult.Mailaddresses[0]);
                        }
                        else
                        {
                            receivers.Add(searchresult.Mailaddresses[0]);
                        }
                    }

                }
                // With no receivers left after both paths, a warning is shown and nothing is sent.
                if (!receivers.IsNullOrEmpty())
                {
                    request.ListOfReceivers = receivers;
                    // only 2 options - decide what type to pass...
                    request.MessageServiceType = rb_eNachricht.Checked ? MedicalMessageServiceType.eNachricht : MedicalMessageServiceType.eArztbrief;
                    request.PreferKIMIfAvailable = true;
                    request.Subject = tbSubject.Text;
                    request.MessageBody = tbNachricht.Text;
                    if (rb_eArztbrief.Checked)
                    {
                        var eabSpecificParams = eABSpecificParamsCtrl.eABSpecificParams;
                        // RecipientDetails comes from the Tag and is null when the receivers were
                        // typed as free text.
                        eabSpecificParams.RecipientDetails = ldapSearchResults?.ToArray();
                        var currentPse = eABSpecificParamsCtrl.SelectedABPre;

                        if (eABSpecificParamsCtrl.ArztbriefShallBeSigned)
                        {
                            // On success TryToSign_eAB replaces the PDF bytes in eabSpecificParams
                            // with the signed ones and sets PDFAIsSigned.
                            var signingInfo = TryToSign_eAB(ref eabSpecificParams);

                            if (signingInfo != null && signingInfo.Category != ErrorCategory.NoError)
                            {
                                // specific behaviour - depends on cause of error
                                // base message always may be: letter was sent but not signed.
                                var msg = "Möchten Sie den Arztbrief jetzt unsigniert versenden?";
                                // A missing PDF, a missing HBA or an unusable connector aborts the
                                // send outright; cancellation, timeout, preparation or signing
                                // errors and unknown failures ask whether to send the letter
                                // unsigned.
                                switch (signingInfo.Category)
                                {
                                    case ErrorCategory.NoPDFAToSign:
                                    case ErrorCategory.NoHBA:
                                    case ErrorCategory.NoConnectorServiceOrNoRelation:
                                        // User action confusion: we break and show error
                                        MessageBox.Show(signingInfo.Message, "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    case ErrorCategory.AbortedByUser:
                                    case ErrorCategory.TimeOut:
                                    case ErrorCategory.ErrorOnPreparingSignature:
                                    case ErrorCategory.ErrorWhileSigning:
                                    case ErrorCategory.Unknown:
                                        // User action confusion: we break and show error, but ask the question...
                                        if (MessageBox.Show(signingInfo.Message + "\r" + msg, "Abbruch", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                        {
                                            return;
                                        }
                                        // Answering yes continues with the unsigned PDF and leaves
                                        // msgIsAccountable unchanged.
                                        break;
                                }
                            }
                            else
                            {
                                // make sure that message is flagged for persistence based on visit only!
                                msgIsAccountable = eabSpecificParams.PDFAIsSigned;
                            }
                        }
                        // The letter parameters are attached in eArztbrief mode whether or not
                        // signing was requested.
                        request.MessageSpecificParams = eabSpecificParams;
                    }
                    if (lbAttachments.Items != null && lbAttachments.Items.Count > 0)
                    {
                        var message_attachments = new List<CommonMessageAttachmentDTO>();
                        // Files are read from disk only now; the MIME type comes from the file
                        // extension, and each attachment is marked for Base64 transfer.
                        foreach (var item in lbAttachments.Items)
                        {
                            var fileInfo = item as FileInfo;
                            if (fileInfo != null)
                            {
                                var at = new CommonMessageAttachmentDTO
                                {
                                    AttachmentBytes = File.ReadAllBytes(fileInfo.FullName),
                                    Content_Disposition = "attachment",
                                    Content_Type = MimeMapping.GetMimeMapping(fileInfo.FullName),
                                    FileName = fileInfo.Name,
                                    ContentTransferEncoding = TransferEncoding.Base64
                                };
                                message_attachments.Add(at);
                            }
                        }
                        request.AdditionalAttachments = message_attachments;
                    }
                    // On MailSent the dialog closes with OK; on any other status it stays open
                    // with the entered data, so the user can correct it and send again.
                    var sentResult = _medMsgService.Send_eMessage(request, null);
                    if (sentResult.MailStatus == MailSentStatus.MailSent)
                    {
                        MessageBox.Show("Nachricht erfolgreich versandt.", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        MessageBox.Show("Fehler beim Nachrichtenversand:\r" + sentResult.AdditionalInformation, "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Bitte wählen Sie zuerst einen oder mehrere Empfänger!", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("Bitte wählen Sie zuerst einen Absender!", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Returns a SignErrorDTO whose Category stays NoError only on success; every failure
        /// returns early with its own category and message, and on success the caller's parameters
        /// receive the signed PDF.
        /// </summary>
        private SignErrorDTO TryToSign_eAB(ref eArztbriefSpecificRequestParameters eabParams)
        {
            var signError = new SignErrorDTO
            {
                Category = ErrorCategory.NoError,
                Message = null
            };

            // if no document exists, return error message
            if (eabParams.ArztbriefPDFA.IsNullOrEmpty())
            {
                signError.Category = ErrorCategory.NoPDFAToSign;
                signError.Message = "Kein Arztbrief-PDF zum Signieren gefunden.";
                return signError;
            }

            // collect ID(s) depending on sending entity - CostCenter or CareProvider
            var costCenterBaseID = (SelectedCostCenter != null) ?
                                        ((SelectedCostCenter is Security.CostCenterAnnex) ? ((Security.CostCenterAnnex)SelectedCostCenter).AnnexID : SelectedCostCenter.ID)
                                        : -1;
            var careProviderID = (SelectedCareProvider != null) ? (SelectedCareProvider.ID) : -1;

            // prepare signature request...
            var telematikService = new Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Helpers.TIConnectorClientService();
            // Initialization fails when no card assignment exists for the given care provider or
            // cost center, and signing stops here.
            if (!telematikService.TryToInitializeConfigAndContext(costCenterBaseID, careProviderID))
            {
                // there will be no initialization, if HBA-card doesn't refer to Care-Provider or SMB-card
                // doesn't refer to the costcenter.
                string msg = "Der Konnektordienst konnte nicht initialisiert werden. Bitte legen Sie zuerst eine oder mehrere Zuordnungen an.";
                signError.Category = ErrorCategory.NoConnectorServiceOrNoRelation;
                signError.Message = msg;
                return signError;
            }

            #region Signature

            // Build a content object
            var docsToBeSigned = new List<DocumentToBeSigned>();
            // Exactly one PDF/A letter is signed; both ids are set so the connector can sign with
            // either an HBA or an SMC-B.
            var doc = new DocumentToBeSigned();
            doc.DocumentType = Beo.TelematikInfrastruktur.DocumentToBeSignedDocumentType.PDF_A;
            doc.DokumentenArtMetaInfo = DocumentToBeSignedDokumentenart.eArztbrief;
            doc.CareProviderIDIfSignatureByHBA = careProviderID;
            doc.CostCenterBaseIDIfSignatureBySMCB = costCenterBaseID;
            doc.FileName = "arztbrief.pdf";
            doc.ShortText = doc.FileName;
            doc.UseCaDesForXML = true; // important!
            doc.DocumentContent = eabParams.ArztbriefPDFA;
            doc.PatientID = eabParams.PatientId;
            docsToBeSigned.Add(doc);

            // Prepare signing and sign the document
            string userPseudonym = "0"; // fixed pseudonym
            // Declared outside the try so the signing step below can use the prepared request.
            SignRequestDTO signRequest = null;
            try
            {
                // can contain a "null"-result: User has canceled the action...
                signRequest = telematikService.PrepareSigning(docsToBeSigned);
                // A null request means the user cancelled or closed the preparation dialog, which
                // is reported as AbortedByUser rather than as an error.
                if (signRequest == null)
                {
                    // user has cancelled action by button or closed dialog window - means null result
                    signError.Category = ErrorCategory.AbortedByUser;
                    signError.Message = "Signieren manuell abgebrochen.";
                    return signError;
                }
                signRequest.UserPseudonym = userPseudonym;
            }
            catch (Exception ex)
            {
                string msg = "Vorbereiten der Signierung nicht erfolgreich: " + ex.GetStackedExceptionMessage();
                signError.Category = ErrorCategory.ErrorOnPreparingSignature;
                signError.Message = msg;
                return signError;
            }

            List<DocumentToBeSigned> signedDocument = null;
            try
            {
                // The card handle chosen during preparation decides the path: an HBA gives a
                // qualified signature, any other card a non-qualified one.
                if (signRequest.CardHandleIsHBA)
                {
                    // qualified signature with the doctor's professional card (HBA)
                    signedDocument = telematikService.SignDocumentsQES(signRequest);
                }
                else
                {
                    // non-qualified signature with the institution card (SMC-B)
                    signedDocument = telematikService.SignDocuments_NonQES(signRequest);
                }
            }
            catch (Exception ex)
            {
                string msg = "Signieren nicht erfolgreich: " + ex.GetStackedExceptionMessage();
                signError.Category = ErrorCategory.ErrorWhileSigning;
                signError.Message = msg;
                return signError;
            }

            // An empty result without an exception has no known cause and is reported as Unknown.
            if (signedDocument.IsNullOrEmpty())
            {
                signError.Category = ErrorCategory.Unknown;
                signError.Message = "Signatur nicht erfolgreich (unbekannte Ursache)";
                return signError;
            }
            else
            {
                // always only one document is signed out of the request within a communication object!
                eabParams.ArztbriefPDFA = signedDocument[0].DocumentContent;
                // This flag later becomes MsgIsAccountable through BuildRequestAndSendMessage.
                eabParams.PDFAIsSigned = true;
            }
            #endregion

            // Reached only after a successful signature, with the category still NoError.
            return signError;
        }

        /// <summary>
        /// The letter settings group is visible exactly while eArztbrief is chosen.
        /// </summary>
        private void rb_eArztbrief_CheckedChanged(object sender, EventArgs e)
        {
            gbeABSpezifika.Visible = rb_eArztbrief.Checked;
        }

        /// <summary>
        /// Return in the receiver box starts the search; marking the key handled stops the default
        /// key processing.
        /// </summary>
        private void tbReceivers_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) { e.Handled = true; findReceivers(); };
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// _medMsgService is set in the constructor, msgIsAccountable is exposed through
        /// MsgIsAccountable, and _currentCC is set in Load and later passed to the search dialog by
        /// findReceivers.
        /// </summary>
        private IMedicalMessageService _medMsgService = null;
        private bool msgIsAccountable = false;
        private Dorrezo.Evlerio.Security.CostCenterBase _currentCC = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Cleans up any resources being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the designer container; the base Form releases the
            // controls.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify the contents of
        /// this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MedicalMessageDialog));
            this.gbMsgType = new System.Windows.Forms.GroupBox();
            this.rb_eArztbrief = new System.Windows.Forms.RadioButton();
            this.rb_eNachricht = new System.Windows.Forms.RadioButton();
            this.gbEmpfaenger = new System.Windows.Forms.GroupBox();
            this.btnFindReceivers = new System.Windows.Forms.Button();
            this.tbReceivers = new System.Windows.Forms.TextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.lblAbsender = new System.Windows.Forms.ToolStripLabel();
            this.cboAbsender = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSendMessage = new System.Windows.Forms.ToolStripButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tbSubject = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gbNachricht = new System.Windows.Forms.GroupBox();
            this.tbNachricht = new System.Windows.Forms.TextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.btnRemoveAttachment = new System.Windows.Forms.Button();
            this.btnAddAttachment = new System.Windows.Forms.Button();
            this.lbAttachments = new System.Windows.Forms.ListBox();
            this.gbeABSpezifika = new System.Windows.Forms.GroupBox();
            this.eABSpecificParamsCtrl = new Dorrezo.Evlerio.Module.Patient.MedicalMessaging.eABSpecificParamsControl();
            this.gbMsgType.SuspendLayout();
            this.gbEmpfaenger.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gbNachricht.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.gbeABSpezifika.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbMsgType
            // 
            this.gbMsgType.Controls.Add(this.rb_eArztbrief);
            this.gbMsgType.Controls.Add(this.rb_eNachricht);
            this.gbMsgType.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbMsgType.Location = new System.Drawing.Point(0, 31);
            this.gbMsgType.Name = "gbMsgType";
            this.gbMsgType.Size = new System.Drawing.Size(784, 54);
            this.gbMsgType.TabIndex = 0;
            this.gbMsgType.TabStop = false;
            this.gbMsgType.Text = "Nachrichtenart";
            // 
            // rb_eArztbrief
            // 
            this.rb_eArztbrief.AutoSize = true;
            this.rb_eArztbrief.Location = new System.Drawing.Point(228, 23);
            this.rb_eArztbrief.Name = "rb_eArztbrief";
            this.rb_eArztbrief.Size = new System.Drawing.Size(69, 17);
            this.rb_eArztbrief.TabIndex = 1;
            this.rb_eArztbrief.Text = "e&Arztbrief";
            this.rb_eArztbrief.UseVisualStyleBackColor = true;
            this.rb_eArztbrief.CheckedChanged += new System.EventHandler(this.rb_eArztbrief_CheckedChanged);
            // 
            // rb_eNachricht
            // 
            this.rb_eNachricht.AutoSize = true;
            this.rb_eNachricht.Checked = true;
            this.rb_eNachricht.Location = new System.Drawing.Point(22, 23);
            this.rb_eNachricht.Name = "rb_eNachricht";
            this.rb_eNachricht.Size = new System.Drawing.Size(164, 17);
            this.rb_eNachricht.TabIndex = 0;
            this.rb_eNachricht.TabStop = true;
            this.rb_eNachricht.Text = "e&Nachricht (allgemeine eMail)";
            this.rb_eNachricht.UseVisualStyleBackColor = true;
            // 
            // gbEmpfaenger
            // 
            this.gbEmpfaenger.Controls.Add(this.btnFindReceivers);
            this.gbEmpfaenger.Controls.Add(this.tbReceivers);
            this.gbEmpfaenger.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbEmpfaenger.Location = new System.Drawing.Point(0, 85);
            this.gbEmpfaenger.Name = "gbEmpfaenger";
            this.gbEmpfaenger.Size = new System.Drawing.Size(784, 52);
            this.gbEmpfaenger.TabIndex = 2;
            this.gbEmpfaenger.TabStop = false;
            this.gbEmpfaenger.Text = "Empfänger (mehrere Empfänger mit \';\' trennen)";
            // 
            // btnFindReceivers
            // 
            this.btnFindReceivers.Location = new System.Drawing.Point(6, 17);
            this.btnFindReceivers.Name = "btnFindReceivers";
            this.btnFindReceivers.Size = new System.Drawing.Size(93, 23);
            this.btnFindReceivers.TabIndex = 1;
            this.btnFindReceivers.Text = "Suchen/&wählen...";
            this.btnFindReceivers.UseVisualStyleBackColor = true;
            this.btnFindReceivers.Click += new System.EventHandler(this.btnFindReceivers_Click);
            // 
            // tbReceivers
            // 
            this.tbReceivers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbReceivers.Location = new System.Drawing.Point(105, 19);
            this.tbReceivers.Name = "tbReceivers";
            this.tbReceivers.ReadOnly = true;
            this.tbReceivers.Size = new System.Drawing.Size(676, 20);
            this.tbReceivers.TabIndex = 0;
            this.tbReceivers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbReceivers_KeyDown);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblAbsender,
            this.cboAbsender,
            this.toolStripSeparator1,
            this.btnSendMessage});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(784, 31);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // lblAbsender
            // 
            this.lblAbsender.Name = "lblAbsender";
            this.lblAbsender.Size = new System.Drawing.Size(60, 28);
            this.lblAbsender.Text = "Absender:";
            // 
            // cboAbsender
            // 
            this.cboAbsender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAbsender.Name = "cboAbsender";
            this.cboAbsender.Size = new System.Drawing.Size(300, 31);
            this.cboAbsender.SelectedIndexChanged += new System.EventHandler(this.cboAbsender_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // btnSendMessage
            // 
            this.btnSendMessage.Image = global::Dorrezo.Evlerio.Module.Patient.IR.Mail_send_24;
            this.btnSendMessage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSendMessage.Name = "btnSendMessage";
            this.btnSendMessage.Size = new System.Drawing.Size(128, 28);
            this.btnSendMessage.Text = "Nachricht &senden";
            this.btnSendMessage.Click += new System.EventHandler(this.btnSendMessage_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tbSubject);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Location = new System.Drawing.Point(0, 137);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(784, 47);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Betreff";
            // 
            // tbSubject
            // 
            this.tbSubject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSubject.Location = new System.Drawing.Point(3, 16);
            this.tbSubject.Name = "tbSubject";
            this.tbSubject.Size = new System.Drawing.Size(778, 20);
            this.tbSubject.TabIndex = 0;
            this.tbSubject.Enter += new System.EventHandler(this.tbSubject_Enter);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.splitContainer1);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(0, 350);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(784, 218);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 16);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gbNachricht);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox7);
            this.splitContainer1.Size = new System.Drawing.Size(778, 199);
            this.splitContainer1.SplitterDistance = 486;
            this.splitContainer1.TabIndex = 0;
            // 
            // gbNachricht
            // 
            this.gbNachricht.Controls.Add(this.tbNachricht);
            this.gbNachricht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbNachricht.Location = new System.Drawing.Point(0, 0);
            this.gbNachricht.Name = "gbNachricht";
            this.gbNachricht.Size = new System.Drawing.Size(486, 199);
            this.gbNachricht.TabIndex = 0;
            this.gbNachricht.TabStop = false;
            this.gbNachricht.Text = "Nachricht";
            // 
            // tbNachricht
            // 
            this.tbNachricht.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbNachricht.Location = new System.Drawing.Point(3, 16);
            this.tbNachricht.Multiline = true;
            this.tbNachricht.Name = "tbNachricht";
            this.tbNachricht.Size = new System.Drawing.Size(480, 180);
            this.tbNachricht.TabIndex = 0;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.btnRemoveAttachment);
            this.groupBox7.Controls.Add(this.btnAddAttachment);
            this.groupBox7.Controls.Add(this.lbAttachments);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox7.Location = new System.Drawing.Point(0, 0);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(288, 199);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Anhänge (optional)";
            // 
            // btnRemoveAttachment
            // 
            this.btnRemoveAttachment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoveAttachment.Enabled = false;
            this.btnRemoveAttachment.Location = new System.Drawing.Point(202, 46);
            this.btnRemoveAttachment.Name = "btnRemoveAttachment";
            this.btnRemoveAttachment.Size = new System.Drawing.Size(80, 21);
            this.btnRemoveAttachment.TabIndex = 2;
            this.btnRemoveAttachment.Text = "ent&fernen";
            this.btnRemoveAttachment.UseVisualStyleBackColor = true;
            this.btnRemoveAttachment.Click += new System.EventHandler(this.btnRemoveAttachment_Click);
            // 
            // btnAddAttachment
            // 
            this.btnAddAttachment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddAttachment.Location = new System.Drawing.Point(202, 19);
            this.btnAddAttachment.Name = "btnAddAttachment";
            this.btnAddAttachment.Size = new System.Drawing.Size(80, 21);
            this.btnAddAttachment.TabIndex = 1;
            this.btnAddAttachment.Text = "&hinzufügen...";
            this.btnAddAttachment.UseVisualStyleBackColor = true;
            this.btnAddAttachment.Click += new System.EventHandler(this.btnAddAttachment_Click);
            // 
            // lbAttachments
            // 
            this.lbAttachments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAttachments.FormattingEnabled = true;
            this.lbAttachments.Location = new System.Drawing.Point(6, 19);
            this.lbAttachments.Name = "lbAttachments";
            this.lbAttachments.Size = new System.Drawing.Size(190, 173);
            this.lbAttachments.TabIndex = 0;
            this.lbAttachments.SelectedIndexChanged += new System.EventHandler(this.lbAttachments_SelectedIndexChanged);
            // 
            // gbeABSpezifika
            // 
            this.gbeABSpezifika.Controls.Add(this.eABSpecificParamsCtrl);
            this.gbeABSpezifika.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbeABSpezifika.Location = new System.Drawing.Point(0, 184);
            this.gbeABSpezifika.Name = "gbeABSpezifika";
            this.gbeABSpezifika.Size = new System.Drawing.Size(784, 166);
            this.gbeABSpezifika.TabIndex = 6;
            this.gbeABSpezifika.TabStop = false;
            this.gbeABSpezifika.Text = "Einstellungen für den eArztbrief";
            this.gbeABSpezifika.Visible = false;
            // 
            // eABSpecificParamsCtrl
            // 
            this.eABSpecificParamsCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eABSpecificParamsCtrl.Location = new System.Drawing.Point(3, 16);
            this.eABSpecificParamsCtrl.Name = "eABSpecificParamsCtrl";
            this.eABSpecificParamsCtrl.SelectedABPre = null;
            this.eABSpecificParamsCtrl.SelectedPatient = null;
            this.eABSpecificParamsCtrl.Size = new System.Drawing.Size(778, 147);
            this.eABSpecificParamsCtrl.TabIndex = 0;
            // 
            // MedicalMessageDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 568);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.gbeABSpezifika);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.gbEmpfaenger);
            this.Controls.Add(this.gbMsgType);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 480);
            this.Name = "MedicalMessageDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nachricht (KIM)";
            this.Load += new System.EventHandler(this.MedicalMessageDialog_Load);
            this.gbMsgType.ResumeLayout(false);
            this.gbMsgType.PerformLayout();
            this.gbEmpfaenger.ResumeLayout(false);
            this.gbEmpfaenger.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.gbNachricht.ResumeLayout(false);
            this.gbNachricht.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.gbeABSpezifika.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
