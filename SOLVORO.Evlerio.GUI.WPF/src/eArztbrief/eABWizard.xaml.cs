using SOLVORO.Evlerio.GUI.WPF.Controls;
using SOLVORO.Evlerio.GUI.WPF.Dialogs;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Security;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.Text;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common;
using Dorrezo.Common.Collections;
using Dorrezo.Common.Cryptography;
using Dorrezo.Common.Services;
using SOLVORO.Evlerio.Services.Communication.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Microsoft.Win32;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;

namespace SOLVORO.Evlerio.GUI.WPF.eArztbrief
{
    /// <summary>
    /// Eine WIzard-Umgebung zum Erstellen und Versenden von elektronischen Arztbriefen mit KVConnect
    /// </summary>
    public partial class eABWizard : Window
    {
        /// <summary>
        /// Patient the letter belongs to; set by the patient constructor or by a list selection,
        /// and ValidateInputs rejects sending while it is null.
        /// </summary>
        private Patient _eABPatient;
        /// <summary>
        /// Chosen letter record entry; SearchArztbriefe clears it whenever the patient changes, and
        /// lbArztbriefResults_SelectionChanged sets it again from the selected item's Tag.
        /// </summary>
        private PatientRecordEntry _pre;
        /// <summary>
        /// Recipient list; it stays null until the first "To" click creates it, and Contains keeps
        /// the same search result object from being added twice.
        /// </summary>
        private List<LDAPSSearchResult> _toAdressees = null;
        /// <summary>
        /// Set to true only by the constructor that receives a patient, so a fixed patient cannot
        /// be swapped through the patient search.
        /// </summary>
        private bool patientExpLocked = false;
        /// <summary>
        /// Cached PIN for the key container; null means the user must be asked. Every PIN or send
        /// error resets it to null so the next attempt prompts again, while after a success it is
        /// reused for later sends from the same window.
        /// </summary>
        private SecureString Pin;
        /// <summary>
        /// Changes only in cbUseTestSystem_Checked after the password prompt; it is passed to
        /// PrepareToSendArztbrief and SendMail, while SearchAdressee reads the checkbox itself.
        /// </summary>
        private bool _useTestSystem = false;
        /// <summary>
        /// Mirrors the combo box selection through cboCareproviders_SelectionChanged; its ID
        /// selects the KVConnect account used for preparing, checking the certificate and sending.
        /// </summary>
        private CareProvider _selectedCareProvider = null;
        /// <summary>
        /// True only when a signed PDF was sent, because the user was asked for PIN and certificate
        /// information beforehand; it is false for the default unsigned path.
        /// </summary>
        private bool msgIsAccountable = false;

        /// <summary>
        /// The setter does not refresh bindings, so code that assigns it calls FlushDataContext
        /// afterwards.
        /// </summary>
        public Patient eABPatient
        {
            get
            {
                return _eABPatient;
            }
            set
            {
                _eABPatient = value;
            }
        }

        public CareProvider SelectedCareProvider
        {
            get { return _selectedCareProvider; }
        }

        /// <summary>
        /// Bound header text; with a patient it lists name, last name, first name, birthday and
        /// insurance number in the default order, otherwise it shows "n/a".
        /// </summary>
        public string PatientString
        {
            get
            {
                if (_eABPatient != null)
                {
                    return "Patient: " + _eABPatient.ToCustomString(PatientStringParts.Name | PatientStringParts.LastName | PatientStringParts.FirstName | PatientStringParts.Birthday | PatientStringParts.InsuranceNumber, CustomStringOrder.Default);
                }
                else
                { return "Patient: n/a"; }
            }

        }

        /// <summary>
        /// Bound header text for the letter section, built from the selected entry's DetailText.
        /// </summary>
        public string eABString
        {
            get
            {
                if (_pre != null)
                {
                    return "Auswahl Arztbrief: " + _pre.DetailText;
                }
                else
                {
                    return "Auswahl Arztbrief:";
                }
            }
        }


        /// <summary>
        /// Bound header text for recipients: with one recipient it shows that mail address, and
        /// with three it shows only the first address followed by "(und andere)".
        /// </summary>
        public string adresseeString
        {
            get
            {
                if (_toAdressees != null)
                {
                    if (_toAdressees.Count > 1)
                    {
                        return "Empfänger: " + _toAdressees[0].ToMailAddress() + " (und andere)";
                    }
                    else
                    {
                        return "Empfänger: " + _toAdressees[0].ToMailAddress();
                    }

                }
                else
                { return "Empfänger:"; }
            }
        }

        /// <summary>
        /// Negation of patientExpLocked, so the patient expander is disabled once a patient was
        /// given to the constructor.
        /// </summary>
        public bool EnablePatientExpander
        {
            get
            {
                return !patientExpLocked;
            }
        }

        /// <summary>
        /// Read-only view of whether the last send counted as accountable.
        /// </summary>
        public bool MsgIsAccountable
        {
            get
            {
                return msgIsAccountable;
            }
        }

        /// <summary>
        /// Filled only by the signing continuation, and only with output detected as PDF/A-signed;
        /// each signing run clears it first. When it holds at least one entry, sending uses entry 0
        /// instead of the letter's own PDF.
        /// </summary>
        List<byte[]> signedPdfAttachments = new List<byte[]>();

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="eABWizard"/>-Klasse
        /// </summary>
        public eABWizard()
        {
            InitializeComponent();
            // The window is its own binding source, so XAML binds to the string and flag
            // properties declared here.
            this.DataContext = this;
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="eABWizard"/>-Klasse
        /// </summary>
        /// <param name="patientToUse"></param>
        public eABWizard(Patient patientToUse) : this()
        {
            // The patient must be set before SearchArztbriefe and RefreshCareProviderForPatient
            // run, because both return early or clear results while it is null.
            _eABPatient = patientToUse;
            patientExpLocked = true;
            SearchArztbriefe();
            // The combo box has to be filled before RefreshCareProviderForPatient tries to select
            // the patient's last care provider in it.
            FillCareProviderComboBox();
            RefreshCareProviderForPatient();
            // Rebinding comes last so PatientString, eABString and EnablePatientExpander reflect
            // the state set above.
            FlushDataContext();
        }

        /// <summary>
        /// Shows the PIN dialog and returns true only on OK. The per-user setting
        /// "ShowKVConnectPinHinweis" (default true) decides whether the dialog shows its hint, and
        /// the user's choice is saved back after OK. The sender address is passed along when one is
        /// known.
        /// </summary>
        private bool AskPinFromUser(string ownMailaddress = null)
        {
            // Cleared first so that a cancelled dialog leaves Pin null and the caller's PIN branch
            // is not taken.
            Pin = null;
            long currentUserID = World.Instance.CurrentUser.ID;
            IPropertyContainer propCon = AppRuntime.PropertyService.GetPropertyContainer(currentUserID, UncPathHelper.BuildDbsUncPath("KVConnect/ShowPinHinweis"), false);
            bool showHinweis = propCon.GetBoolean("ShowKVConnectPinHinweis", true);

            PinBox pinbox = string.IsNullOrEmpty(ownMailaddress) ? new PinBox(showHinweis) : new PinBox(showHinweis, ownMailaddress);
            new WindowInteropHelper(pinbox);
            if (pinbox.ShowDialog() == true)
            {
                Pin = pinbox.Pin;
                showHinweis = pinbox.ShowHinweis;
                propCon.SetBoolean("ShowKVConnectPinHinweis", showHinweis);
                AppRuntime.PropertyService.SaveProperties(propCon);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Lists the care providers of the currently selected cost center that have a stored
        /// KVConnect account, matched by CareProviderId equal to the provider ID.
        /// </summary>
        private void FillCareProviderComboBox()
        {
            cboCareproviders.Items.Clear();
            cboCareproviders.IsEnabled = true;

            List<KVConnectAccountInfo> accountinfosFromDB = ServiceManager.GetService<IKVConnectManagementService>().GetAccountInfosFromDB();
            if (accountinfosFromDB == null || accountinfosFromDB.Count == 0)
            {
                // The placeholder is a plain string, so the selection handler's cast gives null
                // and validation keeps flagging the care provider.
                cboCareproviders.Items.Add("(Kein KVConnect-Konto vorhanden)");
                cboCareproviders.IsEnabled = false;
                return;
            }
            else
            {
                CareProvider[] itemcPList = ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().CareProviders;

                foreach (CareProvider cp in itemcPList)
                {
                    if (accountinfosFromDB.Find(acp => acp.CareProviderId == cp.ID) != null)
                    {
                        cboCareproviders.Items.Add(cp);
                    }
                }

                // For example, if three providers exist and only one has an account, that single
                // entry is preselected and the combo is locked; with two matching providers the
                // user has to choose.
                if (cboCareproviders.Items != null && cboCareproviders.Items.Count == 1)
                {
                    cboCareproviders.SelectedIndex = 0;
                    cboCareproviders.IsEnabled = false;
                }
            }
        }


        /// <summary>
        /// Sends the letter in fixed order: validate, pick the PDF, prepare the message through the
        /// service, add extra attachments, obtain the PIN, check the certificate, send, and store a
        /// record entry for two statuses. Each failure shows a message and returns with the window
        /// left open.
        /// </summary>
        private void btnSendNow_Click(object sender, RoutedEventArgs e)
        {
            if (ValidateInputs())
            {
                byte[] arztbriefPDFfileData = null;
                bool ospToUse = false;
                // A signed PDF takes precedence; only the first one is used even if several
                // documents were signed.
                if (signedPdfAttachments.Count > 0)
                {
                    arztbriefPDFfileData = signedPdfAttachments[0];

                    ospToUse = true;
                    msgIsAccountable = true; //In diesem Fall ist die Nachricht zwingend zuordbar, da Anwender vorher zu PIN/CertInfo befragt wurde
                }
                else //default
                {
                    // Default path: the first PDF reference of the chosen letter is sent unsigned.
                    List<byte[]> pdfFiles = getPdfAttachmentsForCurrentArztbrief();
                    if (pdfFiles.Count == 0)
                    {
                        MessageBox.Show("Der gewählte Arztbrief enthält keine PDF-Datei.", "Abbruch", MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                    arztbriefPDFfileData = pdfFiles[0];
                    msgIsAccountable = false; //ByDefault ist_zuordbar-Flag schon beim Versenden auf "false" zu setzen
                }

                long costCenterID = _eABPatient.CostCenterId;
                long patientID = _eABPatient.PatientID;
                // ValidateInputs already flags a missing care provider, but the nullable ID is
                // checked again because .Value is used below.
                long? careproviderCAS = GetCurrentlySelectedCPId();
                if (careproviderCAS == null)
                {
                    MessageBox.Show("Bitte wählen Sie einen Behandler aus!", "Abbruch: Kein Behandler gewählt", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                // The DIMDI root OID is always taken from the first organisation.
                string dimdiRoot = World.Instance.Organisations[0].DIMDIRootOID;

                // A checkbox in the indeterminate state (null) counts as not checked.
                bool requestMDN = cbRequestMDN.IsChecked.HasValue && cbRequestMDN.IsChecked.Value;
                string pseudoMimeXML;
                IKVConnectService kvs = ServiceManager.GetService<IKVConnectService>();
                try
                {
                    // Returns the message as pseudo-MIME XML built from recipients, PDF and
                    // account; a KVConnectException here ends the send before the user is asked
                    // for a PIN.
                    pseudoMimeXML = kvs.PrepareToSendArztbrief(_toAdressees.ToArray(), arztbriefPDFfileData, careproviderCAS.Value, costCenterID, patientID, dimdiRoot, ospToUse, requestMDN, _useTestSystem);
                }
                catch (KVConnectException kvcEx)
                {
                    MessageBox.Show($"Fehler bei der Versandvorbereitung: {Environment.NewLine}{kvcEx.Message}", "Abbruch", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                // Parsed into a mail object so extra attachments can be appended and the sender
                // address read.
                KVConnectMail eABMail = new KVConnectMail(pseudoMimeXML);

                // Each extra file path becomes an attachment labelled by its index, so the third
                // file (i = 2) gets "eAB-Anhang-02".
                if (lbxAdditionalAttachments.Items.Count > 0)
                {
                    for (int i = 0; i < lbxAdditionalAttachments.Items.Count; i++)
                    {
                        KVConnectAttachment addAtt = new KVConnectAttachment(lbxAdditionalAttachments.Items[i] as string);
                        addAtt.ContentDescription = $"eAB-Anhang-{i.ToString("00")}";
                        eABMail.Attachments.Add(addAtt);
                    }
                }
                // The sender address is shown in the PIN dialog so the user knows which key
                // container the PIN opens.
                string ownMailaddress = eABMail.From.ToString();
                // A cached PIN is reused without asking; otherwise the dialog is shown, and
                // cancelling it falls through to the else branch.
                if ((Pin == null && AskPinFromUser(ownMailaddress)) || Pin != null)
                {
                    // The SecureString is copied into a BSTR, read into a managed string for the
                    // service calls, and the BSTR is then zeroed and freed.
                    IntPtr pinBstr = System.Runtime.InteropServices.Marshal.SecureStringToBSTR(Pin);
                    String unsecureString = System.Runtime.InteropServices.Marshal.PtrToStringBSTR(pinBstr);
                    System.Runtime.InteropServices.Marshal.ZeroFreeBSTR(pinBstr);
                    Mouse.OverrideCursor = Cursors.Wait;
                    MedicalMessageTransferOperationStatus status = null;
                    try
                    {
                        // The certificate is checked with the PIN before sending; a wrong PIN
                        // surfaces as InvalidPinException rather than a send failure.
                        CertificateValidityStatus certValidState = ServiceManager.GetService<IKVConnectManagementService>().GetCertificateStatus(careproviderCAS.Value, unsecureString);
                        bool signCertIsExpired = false;
                        // The helper returns a message and whether the signing certificate has
                        // expired; an expired certificate aborts the send, while any other message
                        // is only informational and sending continues.
                        string certValMsg = CommonCertificateHelper.ProcessCertificateStatusMessage(certValidState, out signCertIsExpired);
                        if (!string.IsNullOrWhiteSpace(certValMsg))
                        {
                            MessageBox.Show(certValMsg, signCertIsExpired ? "Abbruch" : "Hinweis", MessageBoxButton.OK, signCertIsExpired ? MessageBoxImage.Error : MessageBoxImage.Information);
                            if (signCertIsExpired)
                            {
                                Mouse.OverrideCursor = null;
                                return;
                            }
                        }
                    }
                    catch (InvalidPinException pinEx)
                    {
                        // The cached PIN is dropped so the next attempt asks the user again.
                        Pin = null;
                        Mouse.OverrideCursor = null;
                        MessageBox.Show($"Ungültige PIN: {Environment.NewLine}{pinEx.Message}", "Abbruch", MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                    catch (KVConnectException kvcEx)
                    {
                        Pin = null;
                        Mouse.OverrideCursor = null;
                        MessageBox.Show($"Fehler beim Versand: {Environment.NewLine}{kvcEx.Message}", "Abbruch", MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                    try
                    {
                        // The mail is serialized again because attachments were added after
                        // preparation; the finally block resets the wait cursor on both the
                        // success and the failure path.
                        status = kvs.SendMail(eABMail.ToPseudoMimeXml(), careproviderCAS.Value, unsecureString, _useTestSystem);
                    }
                    catch (KVConnectException kvcEx)
                    {
                        Pin = null;
                        MessageBox.Show($"Fehler beim Versand: {Environment.NewLine}{kvcEx.Message}", "Abbruch", MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                    finally
                    {
                        Mouse.OverrideCursor = null;
                    }

                    //2019-07-05; Dies sind die EINZIGEN Stati, bei denen überhaupt mit KV-Connect eine Nachricht versendet wurde und auch bei KV abliegt!
                    if (!(status is null) && (status.MailStatus == MailSentStatus.MailSent || status.MailStatus == MailSentStatus.ErrorOnSend))
                    {
                        // Builds a comma-separated recipient list, for example "a@x, b@y" for two
                        // recipients.
                        StringBuilder toStr = new StringBuilder();
                        foreach (LDAPSSearchResult lsr in _toAdressees)
                        {
                            if (toStr.Length > 0)
                            {
                                toStr.Append(", ");
                            }
                            toStr.Append(lsr.ToMailAddress());
                        }
                        CommonMessageAttachmentDTO amDTO = null;
                        // Finds the letter PDF by its content description "eAB-PDF-signed" or
                        // "eAB-PDF-unsigned", ignoring case; these descriptions come from the
                        // prepared message, not from this window.
                        System.Net.Mail.Attachment pdfAttachment = eABMail.Attachments.First(att => (att is KVConnectAttachment && (0 == string.Compare((att as KVConnectAttachment).ContentDescription, "eAB-PDF-signed", true) || 0 == string.Compare((att as KVConnectAttachment).ContentDescription, "eAB-PDF-unsigned", true))));
                        if (pdfAttachment != null)
                        {
                            amDTO = CommonMessageAttachmentDTO.FromSystemNetMailAttachment(pdfAttachment);
                        }
                        // ErrorOnSend is passed as the error flag, so the stored entry records
                        // whether KVConnect reported a sending error.
                        kvs.Save_eAB_RecordEntry(patientID, careproviderCAS.Value, costCenterID, toStr.ToString(), status.MailStatus == MailSentStatus.ErrorOnSend, new List<CommonMessageAttachmentDTO>() { amDTO });
                    }
                }
                else
                {
                    // Reached when no PIN was cached and the PIN dialog was cancelled.
                    MessageBox.Show("Fehler beim Versand: \rZum Öffnen des Schlüsselcontainers wird die PIN benötigt.", "Abbruch", MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }


                //Versandprozess ist gelaufen.
                DialogResult = true;
                // Setting DialogResult closes a modal window; Close covers the case where the
                // window was shown without ShowDialog.
                Close();
            }
            else
            {
                MessageBox.Show("Bitte korrigieren Sie Ihre Angaben!", "Fehlerhafte Angaben", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }


        /// <summary>
        /// Returns the ID of the care provider picked in the combo box, or null when nothing or the
        /// placeholder is selected.
        /// </summary>
        private long? GetCurrentlySelectedCPId()
        {
            if (_selectedCareProvider != null)
            {
                return _selectedCareProvider.ID;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Checks every section instead of stopping at the first error, so all missing inputs are
        /// marked red and their expanders opened at once; it returns false if any check fails.
        /// </summary>
        private bool ValidateInputs()
        {
            bool result = true;
            // Earlier red marks are cleared first, so only the current errors stay visible.
            ResetControlColourMarks();

            if (_eABPatient == null)
            {
                expPatient.IsExpanded = true;
                lbPatientResults.BorderBrush = new SolidColorBrush(Colors.Red);
                lbPatientResults.BorderThickness = new Thickness(2.0);
                result = false;
            }
            // Only a PatientWriting of the doctor's letter entry type can be sent.
            if (_pre == null || !(_pre.EntryDetail is PatientWriting) || _pre.EntryType.SystemEntryType != SystemEntryType.DORREZO_ARZTBRIEF)
            {
                expArztbrief.IsExpanded = true;
                lbArztbriefResults.BorderBrush = new SolidColorBrush(Colors.Red);
                lbArztbriefResults.BorderThickness = new Thickness(2.0);
                result = false;
            }
            if (_toAdressees == null || _toAdressees.Count == 0)
            {
                this.expAdressee.IsExpanded = true;
                this.lbTo.BorderBrush = new SolidColorBrush(Colors.Red);
                this.lbTo.BorderThickness = new Thickness(2.0);
                result = false;
            }
            if (GetCurrentlySelectedCPId() == null)
            {
                this.lblCareProviders.Foreground = new SolidColorBrush(Colors.Red);
                result = false;
            }
            // When PDF/A signing is requested, at least one signed PDF must exist; an unchecked or
            // indeterminate box skips this check.
            if (cbSignPDFA.IsChecked.HasValue)
            {
                if (cbSignPDFA.IsChecked.Value)
                {
                    if (signedPdfAttachments == null || signedPdfAttachments.Count == 0)
                    {
                        this.cbSignPDFA.Foreground = new SolidColorBrush(Colors.Red);
                        result = false;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Restores the default borders and text colours that ValidateInputs may have turned red.
        /// </summary>
        private void ResetControlColourMarks()
        {
            lbPatientResults.BorderBrush = SystemColors.ActiveBorderBrush;
            lbPatientResults.BorderThickness = new Thickness(1.0);
            lbArztbriefResults.BorderBrush = SystemColors.ActiveBorderBrush;
            lbArztbriefResults.BorderThickness = new Thickness(1.0);
            lbTo.BorderBrush = SystemColors.ActiveBorderBrush;
            lbTo.BorderThickness = new Thickness(1.0);
            lblCareProviders.Foreground = SystemColors.ControlTextBrush;
            cbSignPDFA.Foreground = SystemColors.ControlTextBrush;
        }

        /// <summary>
        /// Closes with a positive result without sending anything.
        /// </summary>
        private void btnOutbox_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        #region Suche Patienten + Arztbriefe
        /// <summary>
        /// Runs the patient search and merges every result table that has rows and more than two
        /// columns into one DataSet. The tables are copied because a DataTable that already belongs
        /// to a DataSet cannot be added to another one.
        /// </summary>
        private void SearchBox_OnSearch(object sender, RoutedEventArgs e)
        {
            string searchString = this.sbSearchPatients.SearchString;
            IDictionary<string, DataSet> dictionary = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientManagementService>().FindPatientsForAppointment(searchString);
            if (dictionary != null)
            {
                DataSet dataSet = null;
                foreach (string key in dictionary.Keys)
                {
                    DataSet dataSet2 = dictionary[key];
                    if (string.IsNullOrEmpty(key) || dataSet2 != null)
                    {
                        foreach (DataTable dataTable in dataSet2.Tables)
                        {
                            if (dataTable != null && dataTable.Rows.Count > 0 && dataTable.Columns.Count > 2)
                            {
                                if (dataSet == null)
                                {
                                    dataSet = new DataSet();
                                }
                                dataSet.Tables.Add(dataTable.Copy());
                            }
                        }
                    }
                }
                // No usable table gives a message; a null dictionary from the service leaves the
                // list unchanged without any message.
                if (dataSet == null || dataSet.Tables.Count == 0)
                {
                    MessageBox.Show("Keine Ergebnisse. Bitte ändern Sie ggf. die Suchkriterien.", "Suche erfolglos", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }
                this.FillListView(dataSet.Tables);
            }
        }

        /// <summary>
        /// Replaces the patient list with full Patient objects loaded by each row's PatientID; rows
        /// whose ID cannot be converted or whose lookup fails are skipped silently.
        /// </summary>
        private void FillListView(DataTableCollection tables)
        {
            this.lbPatientResults.Items.Clear();
            using (Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService iPatientManagementService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>())
            {
                foreach (DataTable dataTable in tables)
                {
                    foreach (DataRow dataRow in dataTable.Rows)
                    {
                        try
                        {
                            long patientID = Convert.ToInt64(dataRow["PatientID"]);
                            Patient patientByID = iPatientManagementService.GetPatientByID(patientID);
                            if (patientByID != null)
                            {
                                this.lbPatientResults.Items.Add(patientByID);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ignores selections while the patient expander is disabled. Otherwise it rebinds,
        /// restores the patient's last care provider and reloads that patient's letters.
        /// </summary>
        private void lbPatientResults_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.lbPatientResults.SelectedItem != null && expPatient.IsEnabled)
            {
                this.eABPatient = (Patient)this.lbPatientResults.SelectedItem;
                FlushDataContext();
                RefreshCareProviderForPatient();
                this.SearchArztbriefe();
            }
        }

        /// <summary>
        /// Asks the user management service for the care provider last selected for this patient
        /// and tries to select it in the combo box; if that throws, the first item is chosen only
        /// when nothing is selected yet.
        /// </summary>
        private void RefreshCareProviderForPatient()
        {
            if (eABPatient != null)
            {
                CareProvider latestCP = null;
                latestCP = ServiceManager.GetService<IUserManagementService>().GetCareProviderSelectionValue(eABPatient.PatientID);
                if (latestCP != null)
                {
                    try
                    {
                        cboCareproviders.SelectedItem = latestCP;
                    }
                    catch
                    {
                        if (cboCareproviders.SelectedItem == null && cboCareproviders.Items.Count > 0)
                        {
                            cboCareproviders.SelectedIndex = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the current patient's doctor's letters for that patient's cost center. IDs come
        /// from the IDEntry column of the first result table and are sorted descending, so the
        /// highest entry ID is listed first. A missing patient or an empty result shows the
        /// placeholder.
        /// </summary>
        private void SearchArztbriefe()
        {
            this._pre = null;
            if (this._eABPatient == null)
            {
                this.FillABResultListe(null);
                return;
            }
            PatientRecordEntryRequest request = new PatientRecordEntryRequest();
            request.ClientType = AppRuntime.FeatureProvider.ClientType;
            request.CostCenterId = this.eABPatient.CostCenterId;
            request.PatientId = this.eABPatient.PatientID;
            request.IncludeTypes.Add(SystemEntryType.DORREZO_ARZTBRIEF);
            DataSet dataSet;
            using (IPhrService iPhrService = ServiceManager.GetService<IPhrService>())
            {
                dataSet = iPhrService.FilterAllEntries(request);
                if (dataSet == null || dataSet.Tables.Count == 0)
                {
                    this.FillABResultListe(null);
                    return;
                }
                List<long> arztbriefeList = new List<long>();

                foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                {
                    arztbriefeList.Add(Convert.ToInt64(dataRow["IDEntry"]));
                }
                // Full entries are loaded in one call from the collected IDs.
                PatientRecordEntry[] patientRecordEntriesByIds = iPhrService.GetPatientRecordEntriesByIds(arztbriefeList.OrderByDescending(i => i).ToArray());
                this.FillABResultListe(patientRecordEntriesByIds);
            }
        }

        /// <summary>
        /// Only letters that are PatientWriting entries of the letter type and have references are
        /// listed. If every entry is filtered out, the list stays empty with no placeholder.
        /// </summary>
        private void FillABResultListe(PatientRecordEntry[] pres)
        {
            lbArztbriefResults.Items.Clear();
            if (pres == null || pres.Length == 0)
            {
                this.lbArztbriefResults.Items.Add("(Keine Ergebnisse)");
                return;
            }

            foreach (PatientRecordEntry pre in pres)
            {
                if (pre.EntryDetail is PatientWriting && pre.EntryType.SystemEntryType == SystemEntryType.DORREZO_ARZTBRIEF && (pre.EntryDetail as PatientWriting).HasReferences)
                {
                    ListBoxItem lbi = new ListBoxItem();
                    lbi.Content = pre.DetailText;
                    // The entry travels in Tag so the selection handler can get it back from the
                    // ListBoxItem.
                    lbi.Tag = pre;
                    this.lbArztbriefResults.Items.Add(lbi);
                }
            }
            // A single listed letter is selected automatically, which runs the selection handler
            // and pre-fills the recipient search.
            if (lbArztbriefResults.Items.Count == 1)
            {
                lbArztbriefResults.SelectedItem = lbArztbriefResults.Items[0];
            }

        }
        #endregion

        private void expander_Expanded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// The placeholder item is a string, not a ListBoxItem, so selecting it leaves _pre
        /// unchanged.
        /// </summary>
        private void lbArztbriefResults_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.lbArztbriefResults.SelectedItem != null)
            {
                ListBoxItem lbi = (this.lbArztbriefResults.SelectedItem as ListBoxItem);
                if (lbi != null)
                {
                    PatientRecordEntry eABEntry = lbi.Tag as PatientRecordEntry;
                    _pre = eABEntry;
                    FlushDataContext();
                    PrefillSearchFieldsforAdressee();
                }
            }
        }

        /// <summary>
        /// Copies the first contact of the chosen letter into the recipient search fields. BSNR and
        /// LANR are filled for an external doctor, and only BSNR for a group practice. City, name,
        /// first name, street and zip code are always overwritten.
        /// </summary>
        private void PrefillSearchFieldsforAdressee()
        {
            if (_pre != null && _pre.EntryDetail is PatientWriting && _pre.EntryType.SystemEntryType == SystemEntryType.DORREZO_ARZTBRIEF)
            {
                PatientWriting tmpwriting = _pre.EntryDetail as PatientWriting;
                if(tmpwriting!=null && tmpwriting.Contacts.Count > 0)
                {
                    Contact c = tmpwriting.Contacts[0];
                    if(c.ContactType == ContactTypes.ExternalDoctor)
                    {
                        this.tbBSNR.Text = (c as ExternalDoctor).BSNR;
                        this.tbLANR.Text = (c as ExternalDoctor).LANR;
                    }
                    if (c.ContactType == ContactTypes.GroupPraxis)
                    {
                        this.tbBSNR.Text = (c as GroupPraxis).BSNR;
                    }
                    this.tbCity.Text = c.City;
                    this.tbName.Text = c.Name;
                    this.tbVorname.Text = c.FirstName;
                    this.tbStreet.Text = c.Street;
                    this.tbZipcode.Text = c.ZipCode;
                }
            }
        }

        /// <summary>
        /// Datenübernahme in Controler erzwingen
        /// </summary>
        private void FlushDataContext()
        {
            // Assigning the same object again would not count as a change, so going through null
            // forces every binding on the window to read its property again.
            this.DataContext = null;
            this.DataContext = this;
        }

        private void btnSearchAdressee_Click(object sender, RoutedEventArgs e)
        {
            SearchAdressee();
        }

        /// <summary>
        /// Builds an LDAP query from the search fields, where BSNR, Fachgruppe and LANR are used
        /// only when "physicians only" is checked. The query runs on a background task, and the
        /// continuation fills the results list.
        /// </summary>
        private void SearchAdressee()
        {
            // The button stays disabled until the continuation re-enables it, which keeps a second
            // search from starting while one is running.
            this.btnSearchAdressee.IsEnabled = false;
            LDAPSEntry tmpLEntry = new LDAPSEntry();
            bool physicianOnly = cbPhysicianOnly.IsChecked.HasValue && cbPhysicianOnly.IsChecked.Value;
            if (physicianOnly)
            {
                tmpLEntry.BSNR = this.tbBSNR.Text;
                tmpLEntry.Fachgruppe = this.tbFachgruppe.Text;
                tmpLEntry.Lanr = this.tbLANR.Text;
            }
            tmpLEntry.Location = this.tbCity.Text;
            tmpLEntry.Nachname = this.tbName.Text;
            tmpLEntry.Streetaddress = this.tbStreet.Text;
            tmpLEntry.Vorname = this.tbVorname.Text;
            tmpLEntry.Zipcode = this.tbZipcode.Text;
            tmpLEntry.Organisation = this.tbOrganisation.Text;

            this.lbAdresseeResults.Items.Clear();
            this.lbAdresseeResults.IsEnabled = true;

            // The checkbox is read here on the UI thread because the task delegate must not touch
            // controls.
            bool useTestSystem = cbUseTestSystem.IsChecked.HasValue && cbUseTestSystem.IsChecked.Value;

            CancellationTokenSource tokenSource = new CancellationTokenSource();
            CancellationToken ct = tokenSource.Token;

            Task<LDAPSSearchResult[]> t = null;

            try
            {
                // LongRunning gives the search its own thread. Exceptions thrown inside the
                // delegate are stored in the task and arrive in the continuation's IsFaulted
                // branch, not in the catch below.
                t = Task.Factory.StartNew(delegate
                    {
                        IKVConnectService kvService = ServiceManager.GetService<IKVConnectService>();
                        LDAPSSearchResult[] lsr = kvService.SearchLDAP(tmpLEntry, physicianOnly, useTestSystem);
                        return lsr;
                    }, ct, TaskCreationOptions.LongRunning);
            }
            catch (AggregateException ex)
            {
                MessageBox.Show("Fehler bei der Abfrage des LDAPS-Servers:\n" + ex.Message + "\nBitte passen Sie die Suchkriterien an!", "Fehler bei der Suche", MessageBoxButton.OK, MessageBoxImage.Warning);
                lbAdresseeResults.Items.Add("(Fehler - Keine Ergebnisse)");
                lbAdresseeResults.IsEnabled = false;
                btnSearchAdressee.IsEnabled = true;
                return;
            }

            // The continuation runs on the scheduler captured from the current synchronization
            // context, so SearchAdressee must be called from the UI thread for the list updates to
            // work.
            t.ContinueWith((antecedent) =>
            {
                if (antecedent.IsFaulted)
                {
                    this.btnSearchAdressee.IsEnabled = true;
                    MessageBox.Show("Fehler bei der Abfrage des LDAPS-Servers:\n" + antecedent.Exception.GetBaseException().Message + "\nBitte passen Sie die Suchkriterien an!", "Fehler bei der Suche", MessageBoxButton.OK, MessageBoxImage.Warning);
                    lbAdresseeResults.Items.Add("(Fehler - Keine Ergebnisse)");
                    lbAdresseeResults.IsEnabled = false; return;
                }
                // Result is read only after the fault check, because reading it on a faulted task
                // would throw.
                LDAPSSearchResult[] result = antecedent.Result;
                this.btnSearchAdressee.IsEnabled = true;
                if (result == null || result.Length == 0)
                {
                    lbAdresseeResults.Items.Add("(Keine Ergebnisse)");
                    lbAdresseeResults.IsEnabled = false; return;
                }

                foreach (LDAPSSearchResult lsr in result)
                {
                    lbAdresseeResults.Items.Add(lsr);
                }
            }, ct,
            TaskContinuationOptions.None,
            TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void lbAdresseeResults_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        /// <summary>
        /// Adds the selected search result to the recipients and rebinds the header. It also puts
        /// its KVConnect address into the "To" list unless that address is already in "To" or "CC".
        /// </summary>
        private void btnTo_Click(object sender, RoutedEventArgs e)
        {
            if (_toAdressees == null)
            {
                _toAdressees = new List<LDAPSSearchResult>();
            }

            LDAPSSearchResult ldapResult = getCurrentlySelectedResult();
            if (ldapResult != null && !_toAdressees.Contains(ldapResult))
            {
                _toAdressees.Add(ldapResult);
                FlushDataContext();
            }

            KVConnectMailAddress kvcma = GetKVCMailAddressFromCurrentLDAPResult();
            if (!this.lbTo.Items.Contains(kvcma) && !this.lbCC.Items.Contains(kvcma))//doppelte Namen oder An und CC sind nicht erlaubt
            {
                lbTo.Items.Add(kvcma);
            }
        }

        private void btnCC_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Returns the selected search result only while the results list is enabled. After an
        /// error or an empty search the list is disabled, so placeholder text can never be picked.
        /// </summary>
        private LDAPSSearchResult getCurrentlySelectedResult()
        {
            LDAPSSearchResult ldapResult = null;
            if (lbAdresseeResults.IsEnabled && lbAdresseeResults.SelectedItem != null)
            {
                LDAPSSearchResult lsr = lbAdresseeResults.SelectedItem as LDAPSSearchResult;
                if (lsr != null)
                {
                    ldapResult = lsr;
                }
            }
            return ldapResult;
        }

        /// <summary>
        /// Builds the recipient address from the first mail address of the selected result. A
        /// display name "first name + space + last name" is added only when both parts are
        /// non-blank; otherwise the bare address is used. It returns null when nothing is selected.
        /// </summary>
        private KVConnectMailAddress GetKVCMailAddressFromCurrentLDAPResult()
        {
            LDAPSSearchResult ldapResult = getCurrentlySelectedResult();
            if (ldapResult != null)
            {
                string personalAddress = null;
                if (!(string.IsNullOrWhiteSpace(ldapResult.Nachname) || string.IsNullOrWhiteSpace(ldapResult.Vorname)))
                {
                    StringBuilder nameSB = new StringBuilder();
                    if (!string.IsNullOrWhiteSpace(ldapResult.Vorname))
                    {
                        nameSB.Append(ldapResult.Vorname);
                    }
                    if (!string.IsNullOrWhiteSpace(ldapResult.Nachname))
                    {
                        if (nameSB.Length > 0)
                        {
                            nameSB.Append(" ");
                        }
                        nameSB.Append(ldapResult.Nachname);
                    }
                    personalAddress = nameSB.ToString();
                }
                if (!string.IsNullOrWhiteSpace(personalAddress))
                {
                    return new KVConnectMailAddress(ldapResult.Mailaddresses[0], personalAddress);
                }
                else
                {
                    return new KVConnectMailAddress(ldapResult.Mailaddresses[0]);
                }

            }
            return null;
        }


        /// <summary>
        /// Starts signing only when the workstation's signing program settings are complete.
        /// </summary>
        private void btnCallSigningApp_Click(object sender, RoutedEventArgs e)
        {
            eABSignatureAppConfiguration startupconfig = GetSignatureAppSettings();
            if (startupconfig.DataIsValid)
            {
                Prepare_eAB_PDFAndCallSigApp(startupconfig);
            }
        }

        /// <summary>
        /// Clears earlier signatures, then starts a separate background signing run for each PDF of
        /// the letter. The signed results are added to signedPdfAttachments later, as each run
        /// finishes.
        /// </summary>
        private void Prepare_eAB_PDFAndCallSigApp(eABSignatureAppConfiguration sigAppConfig)
        {
            List<byte[]> filesData = getPdfAttachmentsForCurrentArztbrief();
            signedPdfAttachments.Clear();
            foreach (byte[] pdfData in filesData)
            {
                CallSignerApplicationInBackGround(sigAppConfig, pdfData);
            }

        }

        /// <summary>
        /// Collects the bytes of the letter's reference files (EntryFileType.Verweis) whose name
        /// ends with ".pdf" in any case. The list is empty when no valid letter is selected.
        /// </summary>
        private List<byte[]> getPdfAttachmentsForCurrentArztbrief()
        {
            List<byte[]> filesData = new List<byte[]>();
            if (_pre != null && _pre.EntryDetail is PatientWriting && _pre.EntryType.SystemEntryType == SystemEntryType.DORREZO_ARZTBRIEF)
            {
                using (IPhrService phrService = ServiceManager.GetService<IPhrService>())
                {
                    DictionaryWrapper<long, EntryFile> efc = phrService.GetEntryFilesByEntryID(_pre.IdEntry, false, true);
                    foreach (var kvp in efc.DictionaryList)
                    {
                        if (kvp.Value.MetaData.FileType == EntryFileType.Verweis && kvp.Value.FileName.ToLower().EndsWith(".pdf", StringComparison.InvariantCulture))
                        {
                            filesData.Add(kvp.Value.File);
                        }
                    }
                }
            }
            return filesData;
        }

        /// <summary>
        /// Base on https://msdn.microsoft.com/en-us/library/ee622303%28v=vs.100%29.aspx#xamlexamples_cancel_async
        /// </summary>
        /// <param name="sigAppConfig"></param>
        /// <param name="fileBytes"></param>
        /// <returns></returns>
        private byte[] CallSignerApplicationInBackGround(eABSignatureAppConfiguration sigAppConfig, byte[] fileBytes)
        {
            // The signing button stays disabled until one of the continuation's paths enables it
            // again.
            btnCallSigningApp.IsEnabled = false;
            CancellationTokenSource tokenSource = new CancellationTokenSource();
            CancellationToken ct = tokenSource.Token;
            string filePathWithoutExtension = null;
            Task<bool> t = null;
            try
            {
                t = Task.Factory.StartNew<bool>(delegate
                    {
                        if (sigAppConfig.DataIsValid)
                        {
                            // The timestamped name goes down to ten-thousandths of a second, so
                            // runs started for several PDFs get different file names.
                            filePathWithoutExtension = Path.Combine(sigAppConfig.ExchangePath.FullName, DateTime.Now.ToString("eAByyyyMMddHHmmssffff"));
                            string pdfFile = filePathWithoutExtension + ".pdf";
                            FileStream todoFile = new FileStream(pdfFile, FileMode.Create);
                            todoFile.Write(fileBytes, 0, fileBytes.Length);
                            todoFile.Flush();
                            todoFile.Close();
                            string parameters = sigAppConfig.StartupParametersSignature;
                            // The placeholder %PDFFileName% in the configured parameters is
                            // replaced with the full PDF path; without it the parameters are
                            // passed unchanged.
                            if (!string.IsNullOrWhiteSpace(parameters) && parameters.Contains("%PDFFileName%"))
                            {
                                parameters = sigAppConfig.StartupParametersSignature.Replace("%PDFFileName%", pdfFile);
                            }
                            ProcessStartInfo psi = new ProcessStartInfo(sigAppConfig.StartupPath.FullName, parameters);
                            using (Process p = new Process() { StartInfo = psi })
                            {
                                bool result = p.Start();
                                // WaitForExit blocks only the background thread, so the window
                                // stays responsive while the signing program is open.
                                p.WaitForExit();
                                return result;
                            }
                        }
                        return false;
                    }, ct, TaskCreationOptions.LongRunning);
            }
            catch (AggregateException ex)
            {
                this.btnCallSigningApp.IsEnabled = true;
                MessageBox.Show("Fehler beim Signieren der Arztbriefdatei:\n" + ex.Message + "\nBitte passen Sie ggf. die Einstellungen an!", "Fehler beim Signieren", MessageBoxButton.OK, MessageBoxImage.Warning);
                return new byte[0];
            }

            t.ContinueWith<byte[]>((antecedent) =>
            {
                if (antecedent.IsFaulted)
                {
                    btnCallSigningApp.IsEnabled = true;
                    MessageBox.Show("Fehler beim Signieren der Arztbriefdatei:\n" + antecedent.Exception.GetBaseException().Message + "\nBitte passen Sie ggf. die Einstellungen an!", "Fehler beim Signieren", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return new byte[0];
                }
                // The task yields false when the configuration is incomplete inside the task or
                // Process.Start reports that no process was started.
                bool success = antecedent.Result;
                if (!success)
                {
                    btnCallSigningApp.IsEnabled = true;
                    return new byte[0];
                }
                //Abwarten, ob SigPad-Programm die -signed.pdf auch geliefert hat...
                string signedFile = filePathWithoutExtension + "-signed.pdf";
                if (File.Exists(signedFile))
                {
                    //Am Anfang hatten wir bereits dateiname.pdf original gespeichert. Signierte.pdf werden wir nun einlesen und anschliessend beide Dateien entfernen.
                    if (File.Exists(filePathWithoutExtension + ".pdf"))
                    {
                        File.Delete(filePathWithoutExtension + ".pdf");
                    }
                    byte[] fileData = File.ReadAllBytes(signedFile);
                    File.Delete(signedFile);
                    btnCallSigningApp.IsEnabled = true;

                    // Output that is not recognised as PDF/A-signed is still read and deleted, but
                    // it is not kept for sending.
                    bool? isASigned = SignatureUtilities.IsPDFASigned(fileData);
                    if (isASigned.HasValue && isASigned.Value)
                    {
                        signedPdfAttachments.Add(fileData);
                    }
                    return fileData;
                }
                btnCallSigningApp.IsEnabled = true;
                return new byte[0];
            }, ct, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());
            return new byte[0];
        }

        /// <summary>
        /// Reads the signing program settings from a property container for user 0 keyed by this
        /// workstation's name. The program path is kept only if the file exists, the exchange path
        /// only if the directory exists, and the parameters only if they are not blank.
        /// </summary>
        private eABSignatureAppConfiguration GetSignatureAppSettings()
        {
            eABSignatureAppConfiguration config = new eABSignatureAppConfiguration();
            IPropertyContainer propCon = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath("/KVConnect/eAB/ComputerName/" + AppRuntime.GetWorkStationName() + "/"), false);
            string startupPathStr = propCon.GetString("SignatureAppStartUpPath", string.Empty);
            if(!string.IsNullOrWhiteSpace(startupPathStr) && File.Exists(startupPathStr))
            {
                config.StartupPath = new FileInfo(startupPathStr);
            }

            string exchangeDir = propCon.GetString("SignatureAppExchangePath", string.Empty);
            if (!string.IsNullOrWhiteSpace(exchangeDir) && Directory.Exists(exchangeDir))
            {
                config.ExchangePath = new DirectoryInfo(exchangeDir);
            }

            string parameters = propCon.GetString("SignatureAppParameters", string.Empty);
            if(!string.IsNullOrWhiteSpace(parameters))
            {
                config.StartupParametersSignature = parameters;
            }
            return config;
        }

        /// <summary>
        /// Empties every TextBox that is a direct visual child of the button's parent; text boxes
        /// nested deeper are not reached.
        /// </summary>
        private void btnClearSearchFields_Click(object sender, RoutedEventArgs e)
        {
            //http://stackoverflow.com/questions/13620801/wpf-set-all-textboxes-in-grid-to-empty-string
            DependencyObject depObj = btnClearSearchFields.Parent;
            int childrenQty = VisualTreeHelper.GetChildrenCount(depObj);
            for (int iChild = 0; iChild < childrenQty; ++iChild)
            {
                DependencyObject child = VisualTreeHelper.GetChild(depObj, iChild);

                if (child is TextBox)
                {
                    (child as TextBox).Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Switching to the test system needs a password in a prompt; a wrong entry or a cancelled
        /// prompt leaves the flag false. When the test system is accepted, "physicians only" is
        /// unchecked.
        /// </summary>
        private void cbUseTestSystem_Checked(object sender, RoutedEventArgs e)
        {
            bool _useTestSystemPwFlag = cbUseTestSystem.IsChecked.HasValue && cbUseTestSystem.IsChecked.Value;
            if (_useTestSystemPwFlag)
            {

                PromptBox pb = new PromptBox();
                pb.Title = "Eingeschränkter Zugriff";
                pb.Prompt = "Berechtigungspasswort:";
                pb.HideInput = true;
                bool? result = pb.ShowDialog();
                if (result.HasValue && result.Value == true)
                {
                    string pw = pb.InputText;
                    if (pw != "larifari")//pw enthält den String, der eingegeben wurde
                    {
                        _useTestSystemPwFlag = false;
                    }
                }
                else
                {
                    _useTestSystemPwFlag = false;
                }

                // The checkbox is set back to the checked result, so the box is unticked again
                // after a failed prompt and the UI matches _useTestSystem.
                cbUseTestSystem.IsChecked = _useTestSystemPwFlag;

                this._useTestSystem = _useTestSystemPwFlag;

                if (_useTestSystem)
                {
                    cbPhysicianOnly.IsChecked = false;
                }

            }
            else
            {
                _useTestSystem = false;
            }
        }

        /// <summary>
        /// Keeps _selectedCareProvider in step with the combo box; the placeholder string gives
        /// null through the cast.
        /// </summary>
        private void cboCareproviders_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cboCareproviders.SelectedItem != null)
            {
                _selectedCareProvider = cboCareproviders.SelectedItem as CareProvider;
            }
            else
            {
                _selectedCareProvider = null;
            }
        }

        /// <summary>
        /// Adds one file path per dialog to the extra attachments list; the file is only read when
        /// the send step creates its KVConnectAttachment.
        /// </summary>
        private void btnAddAttachment_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Bilddateien|*.jpg;*.png|PDF-Dokumente|*.pdf|Word-Dokumente|*.doc;*.docx;*.odt";
            ofd.Multiselect = false;
            ofd.Title = "Bitte Anhang auswählen";
            bool? result = ofd.ShowDialog();
            if (result.HasValue && result.Value == true)
            {
                this.lbxAdditionalAttachments.Items.Add(ofd.FileName);
            }
        }
    }
}
