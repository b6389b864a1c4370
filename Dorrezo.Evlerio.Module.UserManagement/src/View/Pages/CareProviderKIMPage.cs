/*
 * Lets a user view, edit, test and delete the KIM mail account of a care provider on a WinForms
 * settings page. InitializePage resets the controls to defaults, fills the checked list with
 * connector contexts from the patient management service, then overlays any stored account from
 * the medical message service. GetAccountInfoFromInput turns the controls into a KIMAccountInfo,
 * and saving, the connection test and deletion all go through it. The medical message service is
 * resolved on first use and cached. Control changes go to ControlChanged and are also raised as
 * KIMHasChanged, but only once PageWasInitialized has been set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Module.UserManagement.View.Base;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using SOLVORO.Evlerio.Services.Communication.Contract;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Net;
using System.Text;

namespace Dorrezo.Evlerio.Module.UserManagement.View.Pages
{
    [ToolboxItem(false)]
    public class CareProviderKIMPage : ViewPageUMBase
    {
        /// <summary>
        /// Set from the business object when the page is initialized; when the object is not a
        /// CareProvider, _CareProvider stays null and this data comes from
        /// SecurityBusinessObjectData instead.
        /// </summary>
        private CareProviderData _CareProviderData;
        /// <summary>
        /// Null when the page was opened on bare CareProviderData; LoadExistingAccount then returns
        /// without loading anything.
        /// </summary>
        private CareProvider _CareProvider;

        /// <summary>
        /// Cached medical message service, resolved lazily by each method that needs it; if the
        /// service manager returns null, the next use tries again.
        /// </summary>
        private IMedicalMessageService _medMsgService;

        private GroupBox gbKIMLogindata;
        private TextBox tbKIMMailAddress;
        private Label label1;
        private TextBox tbKIMPassword;
        private Label label2;
        private CheckBox cbShowPassword;
        private Label label5;
        private Label label4;
        private TextBox tbCMDomainAddress;
        private Label label3;
        private NumericUpDown nudPortPOP3S;
        private NumericUpDown nudPortSMTPS;

        /// <summary>
        /// Raised by the change handlers only when PageWasInitialized is true, so the controls
        /// being filled during InitializePage do not raise it.
        /// </summary>
        internal event EventHandler KIMHasChanged;
        private GroupBox gbKonnektor;
        Label lblSelectedConnectorContext;
        private TextBox tbCMHostAddress;
        private Label label6;
        private Button btnTestConnection;
        private CheckBox cbRelaxCertificateCheck;
        private Label label7;
        private ToolTip toolTip1;
        private IContainer componentContainer;
        private Button btnDeleteAccount;
        /// <summary>
        /// Bound to ConnectorContext items through DataSource; the context that gets saved is
        /// SelectedItem, and CheckOnlySelectedItem makes the check mark follow that selection.
        /// </summary>
        private CheckedListBox clbExistingContexts;

        public CareProviderKIMPage()
        {
            InitializeComponent();
            this.Description = SR.CareProviderSelection_KIM;
            this.Key = PageKeys.CareProviderKIMPage;
        }

        /// <summary>
        /// Order matters: the reset comes first, then the contexts, then the stored account, so
        /// stored values override the defaults and the account's context can be matched against the
        /// loaded list.
        /// </summary>
        protected override void InitializePage(TripleOfSBOD TripleOfBSOD)
        {
            base.InitializePage(TripleOfBSOD);
            // Keeps KIMHasChanged quiet while the loads below fire change events; OnVisibleChanged
            // sets it to true again.
            PageWasInitialized = false;

            // Without a security business object the page is disabled and returns before any
            // reset, so the controls keep their previous contents.
            if (TripleOfBSOD.SecurityBusinessObject != null)
                this.Enabled = true;
            else
            {
                this.Enabled = false;
                return;
            }

            _CareProvider = TripleOfBSOD.SecurityBusinessObject as CareProvider;
            if (_CareProvider != null)
            {
                _CareProviderData = _CareProvider.Data;
            }
            else
            {
                _CareProviderData = (CareProviderData)TripleOfSBOD.SecurityBusinessObjectData;
            }

            ResetKIMFields();

            LoadExistingConnectorContexts();

            LoadExistingAccount();

            // Cleared after all loading so that a freshly loaded page starts out unedited,
            // whatever the change handlers did while the controls were being filled.
            hasChanged = false;

            Select(true, true);
        }

        /// <summary>
        /// Fetches the care provider's KIM account and copies it into the controls; it must run
        /// after LoadExistingConnectorContexts because it matches the stored context by ContextID
        /// against the list items. When no account comes back, the defaults from ResetKIMFields
        /// remain.
        /// </summary>
        private void LoadExistingAccount()
        {
            if (_CareProvider == null)
                return;
            if (_medMsgService == null)
                _medMsgService = Dorrezo.Common.Services.ServiceManager.GetService<IMedicalMessageService>();

            if (_medMsgService != null)
            {
                var account = _medMsgService.GetAccountInfosForCarePovider(_CareProvider.ID, MedicalMessageTransportMethod.KIM) as KIMAccountInfo;
                if (account != null)
                {
                    if (clbExistingContexts.Items != null)
                    {
                        // Every item whose ContextID matches the stored context is selected and
                        // checked; setting SelectedItem also fires
                        // clbExistingContexts_SelectedIndexChanged, which writes the context into
                        // the label.
                        for (int i = 0, c = clbExistingContexts.Items.Count; i < c; i++)
                        {
                            var context = (ConnectorContext)clbExistingContexts.Items[i];
                            if (context.ContextID == account.KonnektorKontext.ContextID)
                            {
                                clbExistingContexts.SelectedItem = context;
                                CheckOnlySelectedItem();
                            }
                        }
                    }

                    tbCMDomainAddress.Text = account.KIM_CM_DomainAddress;
                    // NumericUpDown.Value throws ArgumentOutOfRangeException for values outside
                    // the designer range of 1 to 65535.
                    nudPortPOP3S.Value = account.KIM_CM_PortPOP3;
                    nudPortSMTPS.Value = account.KIM_CM_PortSMTP;
                    tbCMHostAddress.Text = account.KIM_CM_HostnameOrIP;
                    tbKIMMailAddress.Text = account.Credentials.UserName;
                    tbKIMPassword.Text = account.Credentials.Password;
                    cbRelaxCertificateCheck.Checked = account.RelaxServerCertificateValidation;
                }
            }
            else
            {
                MessageBox.Show("MedicalMessageService ist nicht verfügbar", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ResetKIMFields()
        {
            clbExistingContexts.DataSource = null;
            tbCMDomainAddress.Text = string.Empty;
            nudPortPOP3S.Value = 995;
            nudPortSMTPS.Value = 465;
            tbCMHostAddress.Text = @"127.0.0.1";
            cbShowPassword.Checked = false;
            tbKIMMailAddress.Text = string.Empty;
            tbKIMPassword.Text = string.Empty;
            cbRelaxCertificateCheck.Checked = true;
        }



        /// <summary>
        /// Rebinds the list to every connector context. With exactly one context it is
        /// auto-selected. With none, the label shows a hint to create one. With several, nothing is
        /// selected, so the user must pick one.
        /// </summary>
        private void LoadExistingConnectorContexts()
        {
            clbExistingContexts.DataSource = null;
            clbExistingContexts.Invalidate();

            var conCon = Dorrezo.Common.Services.ServiceManager.GetService<IPatientManagementService>().GetAllConnectorContexts();
            clbExistingContexts.DataSource = conCon;
            clbExistingContexts.Invalidate();

            // Example: with one context, SelectedIndex 0 fires the selection handler, which sets
            // the label. During InitializePage, PageWasInitialized is false, so the item is
            // selected but not checked there.
            if (conCon.Length == 1)
            {
                //einer vorhanden, dann direkt diesen auswählen
                clbExistingContexts.SelectedIndex = 0;
            }
            else if (conCon.Length == 0)
            {
                //keiner
                SetFontStyle(lblSelectedConnectorContext, FontStyle.Italic);
                lblSelectedConnectorContext.Text = @"(Kein Kontext vorhanden, bitte legen Sie in den Einstellungen einen an!)";
            }
            else
            {
                //mehrere
                clbExistingContexts.SelectedIndex = -1; //unausgewählt
                SetFontStyle(lblSelectedConnectorContext, FontStyle.Italic);
                lblSelectedConnectorContext.Text = @"(Kein Kontext ausgewählt)";
            }

        }

        /// <summary>
        /// Builds the account from the input, checks it is complete and saves it. e.Cancel is set
        /// on incomplete input, a failed save or an exception. If the service cannot be resolved,
        /// nothing is saved and the apply is not cancelled.
        /// </summary>
        protected override void ApplyChanges(System.ComponentModel.CancelEventArgs e)
        {
            base.ApplyChanges(e);

            try
            {
                if (_medMsgService == null)
                    _medMsgService = Dorrezo.Common.Services.ServiceManager.GetService<IMedicalMessageService>();

                if (_medMsgService != null)
                {
                    var accInfo = GetAccountInfoFromInput();

                    if (!accInfo.AreNecessaryFieldsFilled)
                    {
                        MessageBox.Show("Die Angaben für KIM sind unvollständig und können daher nicht gespeichert werden!", "Daten unvollständig", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                        return;
                    }

                    if (!_medMsgService.SaveAccountInfo(accInfo))
                    {
                        MessageBox.Show("Die Angaben für KIM konnten nicht gespeichert werden!", "Unbekannter Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                        return;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // On any exception the page at index 6 is selected, the apply is cancelled and the
                // exception message is shown.
                this.SelectPageWithIndex(6);
                e.Cancel = true;
                MessageDialog.ShowError(this, ex.Message);
                return;
            }

            // Reached only after a successful save or when no service could be resolved.
            e.Cancel = false;
        }

        /// <summary>
        /// Maps the controls onto a new KIMAccountInfo tied to _CareProvider.ID. KonnektorKontext
        /// comes from SelectedItem and not from the check marks, and stays unset when nothing is
        /// selected. The port decimals are cast to int within the 1 to 65535 range that the
        /// controls allow.
        /// </summary>
        private KIMAccountInfo GetAccountInfoFromInput()
        {
            var accountInfo = new KIMAccountInfo();
            accountInfo.CareProviderId = _CareProvider.ID;

            if (clbExistingContexts.SelectedItem != null)
            {
                accountInfo.KonnektorKontext = clbExistingContexts.SelectedItem as ConnectorContext;
            }

            accountInfo.KIM_CM_DomainAddress = tbCMDomainAddress.Text;
            accountInfo.KIM_CM_PortPOP3 = (int)nudPortPOP3S.Value;
            accountInfo.KIM_CM_PortSMTP = (int)nudPortSMTPS.Value;
            accountInfo.KIM_CM_HostnameOrIP = tbCMHostAddress.Text;

            var credentials = new NetworkCredential(tbKIMMailAddress.Text, tbKIMPassword.Text);
            accountInfo.Credentials = credentials;

            accountInfo.RelaxServerCertificateValidation = cbRelaxCertificateCheck.Checked;

            return accountInfo;
        }

        /// <summary>
        /// When the page was opened on bare CareProviderData, it asks the parent view to refresh
        /// its current selection before the base discard. The direct cast requires Parent to be a
        /// TreeDocumentBaseView.
        /// </summary>
        protected override void Discard(EventArgs e)
        {

            if (TripleOfSBOD.SecurityBusinessObject == null)
            {
                if (TripleOfSBOD.SecurityBusinessObjectData is CareProviderData)
                {
                    ((TreeDocumentBaseView)this.Parent).RefreshCurrentSelection();
                }
            }

            base.Discard(e);
        }

        /// <summary>
        /// Each time the page is shown, hasChanged is cleared. The page counts as initialized only
        /// when it sits at least three container levels deep, which from then on lets selection
        /// changes sync check marks and raise KIMHasChanged.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (this.Visible)
            {
                if (this.Parent != null && this.Parent.Parent != null && this.Parent.Parent.Parent != null)
                {
                    this.PageWasInitialized = true;
                }

                this.hasChanged = false;
            }
        }

        /// <summary>
        /// Shared handler for the text boxes and port controls; wired up in InitializeComponent.
        /// </summary>
        void LocalControlChanged(object sender, EventArgs e)
        {
            this.ControlChanged(sender, e);

            if (this.KIMHasChanged != null && this.PageWasInitialized)
                this.KIMHasChanged(sender, e);
        }


        /// <summary>
        /// Toggles masking; ResetKIMFields relies on this handler to mask the password again.
        /// </summary>
        private void cbShowPassword_CheckedChanged(object sender, EventArgs e)
        {
            if (cbShowPassword.Checked)
                tbKIMPassword.UseSystemPasswordChar = false;
            else
                tbKIMPassword.UseSystemPasswordChar = true;
        }

        /// <summary>
        /// Runs the connectivity test with exactly the values that would be saved. TLS is always on
        /// and the test system is always off. The POP3 port is used as incoming and the SMTP port
        /// as outgoing, and the domain address goes in as the optional KIM hostname.
        /// </summary>
        private void btnTestConnection_Click(object sender, EventArgs e)
        {
            var accInfo = GetAccountInfoFromInput();
            if (!accInfo.AreNecessaryFieldsFilled)
            {
                MessageBox.Show("Die Angaben für KIM sind unvollständig. Bitte ergänzen Sie die Angaben!", "Daten unvollständig", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (_medMsgService == null)
                _medMsgService = Dorrezo.Common.Services.ServiceManager.GetService<IMedicalMessageService>();

            if (_medMsgService != null)
            {

                CommonConnectivityTestRequest connTestPar = new CommonConnectivityTestRequest();
                connTestPar.HostnameOrIP = accInfo.KIM_CM_HostnameOrIP;
                connTestPar.KVCUseTestSystem = false;
                string pw = String.Empty;
                pw = accInfo.Credentials.Password;

                connTestPar.Passwort = pw;
                connTestPar.PortIncoming = accInfo.KIM_CM_PortPOP3;
                connTestPar.PortOutgoing = accInfo.KIM_CM_PortSMTP;
                connTestPar.TransportServiceType = MedicalMessageTransportMethod.KIM;
                connTestPar.UserName = accInfo.Credentials.UserName;

                connTestPar.UseTLS = true;
                connTestPar.RelaxServerCertificateValidation = accInfo.RelaxServerCertificateValidation;
                connTestPar.OptionalConnectorContext = accInfo.KonnektorKontext;
                connTestPar.OptionalKIMHostname = accInfo.KIM_CM_DomainAddress;

                var connectResult = _medMsgService.TestConnectivity(connTestPar);
                bool isError = false;
                // The returned text becomes the message body, and isError chooses the caption and
                // icon.
                MessageBox.Show(AnalyseConnectionTestResult(connectResult, out isError), isError?"Abbruch": "OK", MessageBoxButtons.OK, isError? MessageBoxIcon.Error: MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("MedicalMessageService ist nicht verfügbar", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the message text and sets isError. Example: receive ServerReachable and send
        /// ServerUnreachable gives isError true and the text "'Abrufen' erfolgreich" followed by
        /// "Fehler ... 'Senden'". When both directions are ServerReachable, only the success line
        /// is written. ResultDetails is appended in every case where it is not blank.
        /// </summary>
        private string AnalyseConnectionTestResult(MedicalMessageConnectivityStatus testResult, out bool isError)
        {
            StringBuilder details = new StringBuilder();

            if (testResult.ConnectivityOnReceive != ConnectivityStatus.ServerReachable ||
                testResult.ConnectivityOnSend != ConnectivityStatus.ServerReachable)
            {
                // These general lines can appear together with the per-direction lines below,
                // because they are separate if blocks.
                if (testResult.ConnectivityOnReceive == ConnectivityStatus.MissingParameters
                    || testResult.ConnectivityOnSend == ConnectivityStatus.MissingParameters)
                {
                    details.AppendLine("Fehler beim Verbindungsaufbau: Unvollständige Angaben.");
                    details.AppendLine();
                }

                if (testResult.ConnectivityOnReceive == ConnectivityStatus.StatusUnknown
                    || testResult.ConnectivityOnSend == ConnectivityStatus.StatusUnknown)
                {
                    details.Append("Fehler beim Verbindungsaufbau: Unbekannter Verbindungsstatus.");
                    details.AppendLine();
                }

                if (testResult.ConnectivityOnReceive == ConnectivityStatus.ServerUnreachable)
                {
                    details.AppendLine("Fehler beim Verbindungstest 'Abrufen'.");
                    details.AppendLine();
                }
                else if (testResult.ConnectivityOnReceive == ConnectivityStatus.ServerReachable)
                {
                    details.AppendLine("Verbindungstest 'Abrufen' erfolgreich.");
                    details.AppendLine();
                }

                if (testResult.ConnectivityOnSend == ConnectivityStatus.ServerUnreachable)
                {
                    details.AppendLine("Fehler beim Verbindungstest 'Senden'.");
                    details.AppendLine();
                }
                else if (testResult.ConnectivityOnSend == ConnectivityStatus.ServerReachable)
                {
                    details.AppendLine("Verbindungstest 'Senden' erfolgreich.");
                    details.AppendLine();
                }

                isError = true;
            }
            else
            {
                details.AppendLine("Verbindung erfolgreich.");
                details.AppendLine();
                isError = false;
            }

            if (!string.IsNullOrWhiteSpace(testResult.ResultDetails))
            {
                details.AppendLine("Details:");
                details.Append(testResult.ResultDetails);
            }

            return details.ToString();
        }

        /// <summary>
        /// Updates the label and forwards the change like clbExistingContexts_SelectedIndexChanged,
        /// but neither resets the label colour nor syncs the check marks.
        /// </summary>
        private void lbExistingContexts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (clbExistingContexts.SelectedItem != null)
            {
                SetFontStyle(lblSelectedConnectorContext, FontStyle.Regular);
                lblSelectedConnectorContext.Text = (clbExistingContexts.SelectedItem as ConnectorContext).ToString();
            }

            this.ControlChanged(sender, e);

            if (this.KIMHasChanged != null && this.PageWasInitialized)
                this.KIMHasChanged(sender, e);
        }

        /// <summary>
        /// Shows the selected context in a regular, normal-coloured label, replacing the red italic
        /// hint. The check marks are synced only after initialization. When the selection is
        /// cleared, the label keeps its last text.
        /// </summary>
        private void clbExistingContexts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (clbExistingContexts.SelectedItem != null)
            {
                SetFontStyle(lblSelectedConnectorContext, FontStyle.Regular);
                lblSelectedConnectorContext.Text = (clbExistingContexts.SelectedItem as ConnectorContext).ToString();
                lblSelectedConnectorContext.ForeColor = SystemColors.ControlText;
                if (PageWasInitialized)
                    CheckOnlySelectedItem();
            }

            this.ControlChanged(sender, e);

            if (this.KIMHasChanged != null && this.PageWasInitialized)
                this.KIMHasChanged(sender, e);
        }

        /// <summary>
        /// Example: with three items and SelectedIndex 1, item 1 is checked and items 0 and 2 are
        /// unchecked. With SelectedIndex -1, nothing changes.
        /// </summary>
        private void CheckOnlySelectedItem()
        {
            if (clbExistingContexts.SelectedIndex >= 0)
            {
                for (int i = 0; i < clbExistingContexts.Items.Count; i++)
                {
                    if (i == clbExistingContexts.SelectedIndex)
                        clbExistingContexts.SetItemChecked(i, true);
                    else
                        clbExistingContexts.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, with No as the default button, and deletes the account built from
        /// the current input. On success the controls are reset, the contexts are reloaded and
        /// hasChanged is cleared. On failure an error is shown and the input is left as it is.
        /// </summary>
        private void btnDeleteAccount_Click(object sender, EventArgs e)
        {
            var lannetorResult = MessageBox.Show("Hiermit wird das KIM-Konto komplett entfernt. Wenn Sie es neu anlegen möchte oder müssen, müssen alle Angaben erneut eingegeben werden.\rAußerdem können Nachrichten an dieses Konto u.U. nicht mehr emnpfangen werden, solange es gelöscht ist. Möchten Sie wirklich fortsetzen?", "Bestätigung erforderlich", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

            if (lannetorResult == DialogResult.Yes)
            {
                if (_medMsgService == null)
                    _medMsgService = Dorrezo.Common.Services.ServiceManager.GetService<IMedicalMessageService>();

                if (_medMsgService != null)
                {
                    var accInfo = GetAccountInfoFromInput();

                    if (!_medMsgService.DeleteAccountInfo(accInfo))
                    {
                        MessageBox.Show("Das KIM-Konto konnte nicht gelöscht werden!", "Unbekannter Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        ResetKIMFields();
                        LoadExistingConnectorContexts();
                        hasChanged = false;
                    }
                }
                else
                {
                    MessageBox.Show("MedicalMessageService ist nicht verfügbar", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// componentContainer owns toolTip1, so disposing it releases the tooltip along with the
        /// page.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && componentContainer != null)
                componentContainer.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The mandatory inputs are registered with the inherited
        /// mandatoryFieldExtender, each with a description label. Text and value changes go to
        /// LocalControlChanged, while the list's selection goes to its own handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.componentContainer = new System.ComponentModel.Container();
            this.gbKIMLogindata = new GroupBox();
            this.label7 = new Label();
            this.cbRelaxCertificateCheck = new CheckBox();
            this.btnTestConnection = new Button();
            this.tbCMHostAddress = new TextBox();
            this.label6 = new Label();
            this.cbShowPassword = new CheckBox();
            this.tbKIMPassword = new TextBox();
            this.label2 = new Label();
            this.tbKIMMailAddress = new TextBox();
            this.label1 = new Label();
            this.nudPortSMTPS = new NumericUpDown();
            this.nudPortPOP3S = new NumericUpDown();
            this.label5 = new Label();
            this.label4 = new Label();
            this.tbCMDomainAddress = new TextBox();
            this.label3 = new Label();
            this.gbKonnektor = new GroupBox();
            this.clbExistingContexts = new CheckedListBox();
            this.lblSelectedConnectorContext = new Label();
            this.toolTip1 = new ToolTip(this.componentContainer);
            this.btnDeleteAccount = new Button();
            this.gbKIMLogindata.SuspendLayout();
            ((ISupportInitialize)(this.nudPortSMTPS)).BeginInit();
            ((ISupportInitialize)(this.nudPortPOP3S)).BeginInit();
            this.gbKonnektor.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbKIMLogindata
            // 
            this.gbKIMLogindata.Controls.Add(this.label7);
            this.gbKIMLogindata.Controls.Add(this.cbRelaxCertificateCheck);
            this.gbKIMLogindata.Controls.Add(this.btnTestConnection);
            this.gbKIMLogindata.Controls.Add(this.tbCMHostAddress);
            this.gbKIMLogindata.Controls.Add(this.label6);
            this.gbKIMLogindata.Controls.Add(this.cbShowPassword);
            this.gbKIMLogindata.Controls.Add(this.tbKIMPassword);
            this.gbKIMLogindata.Controls.Add(this.label2);
            this.gbKIMLogindata.Controls.Add(this.tbKIMMailAddress);
            this.gbKIMLogindata.Controls.Add(this.label1);
            this.gbKIMLogindata.Location = new Point(12, 252);
            this.gbKIMLogindata.Name = "gbKIMLogindata";
            this.gbKIMLogindata.Size = new Size(421, 217);
            this.gbKIMLogindata.TabIndex = 11;
            this.gbKIMLogindata.TabStop = false;
            this.gbKIMLogindata.Text = "KIM-Zugangsdaten";
            // 
            // label7
            // 
            this.label7.Font = new Font("Microsoft Sans Serif", 6.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new Point(17, 158);
            this.label7.Name = "label7";
            this.label7.Size = new Size(212, 53);
            this.label7.TabIndex = 21;
            this.label7.Text = "* in der Regel werden bei der TLS-Verbindung vom Konnektor selbst erstellte Zertifikate verwendet; diese haben meist einen ungültigen oder abweichenden Hostnamen.";
            // 
            // cbRelaxCertificateCheck
            // 
            this.cbRelaxCertificateCheck.AutoSize = true;
            this.cbRelaxCertificateCheck.Checked = true;
            this.cbRelaxCertificateCheck.CheckState = CheckState.Checked;
            this.cbRelaxCertificateCheck.Location = new Point(19, 132);
            this.cbRelaxCertificateCheck.Name = "cbRelaxCertificateCheck";
            this.cbRelaxCertificateCheck.Size = new Size(226, 17);
            this.cbRelaxCertificateCheck.TabIndex = 20;
            this.cbRelaxCertificateCheck.Text = "ungültiges TLS-Server-Zertifikat zulassen *";
            this.cbRelaxCertificateCheck.UseVisualStyleBackColor = true;
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnTestConnection.Location = new Point(234, 166);
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.Size = new Size(169, 45);
            this.btnTestConnection.TabIndex = 19;
            this.btnTestConnection.Text = "Verbindung testen";
            this.btnTestConnection.UseVisualStyleBackColor = true;
            this.btnTestConnection.Click += new EventHandler(this.btnTestConnection_Click);
            // 
            // tbCMHostAddress
            // 
            this.mandatoryFieldExtender.SetDescription(this.tbCMHostAddress, "Hostname/IP-Adresse Clientmodul");
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbCMHostAddress, this.label6);
            this.mandatoryFieldExtender.SetForceInput(this.tbCMHostAddress, true);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbCMHostAddress, true);
            this.tbCMHostAddress.Location = new Point(120, 101);
            this.tbCMHostAddress.MaxLength = 200;
            this.tbCMHostAddress.Name = "tbCMHostAddress";
            this.tbCMHostAddress.Size = new Size(283, 20);
            this.mandatoryFieldExtender.SetSortIndex(this.tbCMHostAddress, 0);
            this.tbCMHostAddress.TabIndex = 18;
            this.tbCMHostAddress.Text = "127.0.0.1";
            this.tbCMHostAddress.TextChanged += new EventHandler(this.LocalControlChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = SystemColors.ControlText;
            this.label6.Location = new Point(16, 81);
            this.label6.Name = "label6";
            this.label6.Size = new Size(275, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "IP-Adresse/Hostname des KIM-Clientmoduls (Mail-Proxy):";
            // 
            // cbShowPassword
            // 
            this.cbShowPassword.AutoSize = true;
            this.cbShowPassword.Location = new Point(335, 50);
            this.cbShowPassword.Name = "cbShowPassword";
            this.cbShowPassword.Size = new Size(69, 17);
            this.cbShowPassword.TabIndex = 16;
            this.cbShowPassword.Text = "anzeigen";
            this.cbShowPassword.UseVisualStyleBackColor = true;
            this.cbShowPassword.CheckedChanged += new EventHandler(this.cbShowPassword_CheckedChanged);
            // 
            // tbKIMPassword
            // 
            this.mandatoryFieldExtender.SetDescription(this.tbKIMPassword, "Passwort");
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbKIMPassword, this.label2);
            this.mandatoryFieldExtender.SetForceInput(this.tbKIMPassword, true);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbKIMPassword, true);
            this.tbKIMPassword.Location = new Point(120, 48);
            this.tbKIMPassword.MaxLength = 200;
            this.tbKIMPassword.Name = "tbKIMPassword";
            this.tbKIMPassword.Size = new Size(211, 20);
            this.mandatoryFieldExtender.SetSortIndex(this.tbKIMPassword, 0);
            this.tbKIMPassword.TabIndex = 15;
            this.tbKIMPassword.UseSystemPasswordChar = true;
            this.tbKIMPassword.TextChanged += new EventHandler(this.LocalControlChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(16, 51);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Passwort:";
            // 
            // tbKIMMailAddress
            // 
            this.mandatoryFieldExtender.SetDescription(this.tbKIMMailAddress, "KIM eMail-Adresse");
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbKIMMailAddress, this.label1);
            this.mandatoryFieldExtender.SetForceInput(this.tbKIMMailAddress, true);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbKIMMailAddress, true);
            this.tbKIMMailAddress.Location = new Point(120, 22);
            this.tbKIMMailAddress.MaxLength = 200;
            this.tbKIMMailAddress.Name = "tbKIMMailAddress";
            this.tbKIMMailAddress.Size = new Size(284, 20);
            this.mandatoryFieldExtender.SetSortIndex(this.tbKIMMailAddress, 0);
            this.tbKIMMailAddress.TabIndex = 13;
            this.tbKIMMailAddress.TextChanged += new EventHandler(this.LocalControlChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(16, 25);
            this.label1.Name = "label1";
            this.label1.Size = new Size(98, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "KIM-eMail-Adresse:";
            // 
            // nudPortSMTPS
            // 
            this.mandatoryFieldExtender.SetDescription(this.nudPortSMTPS, "Port SMPTS");
            this.mandatoryFieldExtender.SetDescriptionControl(this.nudPortSMTPS, this.label5);
            this.mandatoryFieldExtender.SetForceInput(this.nudPortSMTPS, true);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.nudPortSMTPS, true);
            this.nudPortSMTPS.Location = new Point(332, 198);
            this.nudPortSMTPS.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudPortSMTPS.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudPortSMTPS.Name = "nudPortSMTPS";
            this.nudPortSMTPS.Size = new Size(71, 20);
            this.mandatoryFieldExtender.SetSortIndex(this.nudPortSMTPS, 0);
            this.nudPortSMTPS.TabIndex = 10;
            this.nudPortSMTPS.Value = new decimal(new int[] { 465, 0, 0, 0 });
            this.nudPortSMTPS.ValueChanged += new EventHandler(this.LocalControlChanged);
            // 
            // nudPortPOP3S
            // 
            this.mandatoryFieldExtender.SetDescription(this.nudPortPOP3S, "Port POP3S");
            this.mandatoryFieldExtender.SetDescriptionControl(this.nudPortPOP3S, this.label4);
            this.mandatoryFieldExtender.SetForceInput(this.nudPortPOP3S, true);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.nudPortPOP3S, true);
            this.nudPortPOP3S.Location = new Point(331, 161);
            this.nudPortPOP3S.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudPortPOP3S.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudPortPOP3S.Name = "nudPortPOP3S";
            this.nudPortPOP3S.Size = new Size(71, 20);
            this.mandatoryFieldExtender.SetSortIndex(this.nudPortPOP3S, 0);
            this.nudPortPOP3S.TabIndex = 8;
            this.nudPortPOP3S.Value = new decimal(new int[] { 995, 0, 0, 0 });
            this.nudPortPOP3S.ValueChanged += new EventHandler(this.LocalControlChanged);
            // 
            // label5
            // 
            this.label5.ForeColor = SystemColors.ControlText;
            this.label5.Location = new Point(51, 192);
            this.label5.Name = "label5";
            this.label5.Size = new Size(279, 26);
            this.label5.TabIndex = 9;
            this.label5.Text = "Port für Nachrichtenversand an den Konnektor (SMTPS - Standard: 465):";
            // 
            // label4
            // 
            this.label4.ForeColor = SystemColors.ControlText;
            this.label4.Location = new Point(51, 161);
            this.label4.Name = "label4";
            this.label4.Size = new Size(270, 26);
            this.label4.TabIndex = 7;
            this.label4.Text = "Port für Nachrichtenempfang vom Konnektor (POP3S - Standard: 995):";
            // 
            // tbCMDomainAddress
            // 
            this.mandatoryFieldExtender.SetDescription(this.tbCMDomainAddress, "Hostname/Ip-Adresse des KIM-Moduls");
            this.mandatoryFieldExtender.SetDescriptionControl(this.tbCMDomainAddress, this.label3);
            this.mandatoryFieldExtender.SetForceInput(this.tbCMDomainAddress, true);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.tbCMDomainAddress, true);
            this.tbCMDomainAddress.Location = new Point(18, 129);
            this.tbCMDomainAddress.MaxLength = 200;
            this.tbCMDomainAddress.Name = "tbCMDomainAddress";
            this.tbCMDomainAddress.Size = new Size(384, 20);
            this.mandatoryFieldExtender.SetSortIndex(this.tbCMDomainAddress, 0);
            this.tbCMDomainAddress.TabIndex = 6;
            this.tbCMDomainAddress.TextChanged += new EventHandler(this.LocalControlChanged);
            // 
            // label3
            // 
            this.label3.ForeColor = Color.Red;
            this.label3.Location = new Point(15, 96);
            this.label3.Name = "label3";
            this.label3.Size = new Size(387, 30);
            this.label3.TabIndex = 5;
            this.label3.Text = "Hostname oder IP-Adresse des Posteingangsservers (POP3) (auch 'Mail Transfer Agent' - MTA), z.B. 'mail.komle.de':";
            this.toolTip1.SetToolTip(this.label3, "Sie erhalten diese Information in der Regel von Ihrem KIM-Provider");
            // 
            // gbKonnektor
            // 
            this.gbKonnektor.Controls.Add(this.clbExistingContexts);
            this.gbKonnektor.Controls.Add(this.lblSelectedConnectorContext);
            this.gbKonnektor.Controls.Add(this.label3);
            this.gbKonnektor.Controls.Add(this.nudPortSMTPS);
            this.gbKonnektor.Controls.Add(this.tbCMDomainAddress);
            this.gbKonnektor.Controls.Add(this.nudPortPOP3S);
            this.gbKonnektor.Controls.Add(this.label4);
            this.gbKonnektor.Controls.Add(this.label5);
            this.gbKonnektor.Location = new Point(13, 15);
            this.gbKonnektor.Name = "gbKonnektor";
            this.gbKonnektor.Size = new Size(420, 231);
            this.gbKonnektor.TabIndex = 2;
            this.gbKonnektor.TabStop = false;
            this.gbKonnektor.Text = "Konnektorkontext und -verbindungsdaten";
            // 
            // clbExistingContexts
            // 
            this.clbExistingContexts.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.mandatoryFieldExtender.SetDescription(this.clbExistingContexts, "Konnektorkontext");
            this.mandatoryFieldExtender.SetDescriptionControl(this.clbExistingContexts, this.clbExistingContexts);
            this.mandatoryFieldExtender.SetForceInput(this.clbExistingContexts, true);
            this.clbExistingContexts.ForeColor = Color.Red;
            this.clbExistingContexts.FormattingEnabled = true;
            this.mandatoryFieldExtender.SetIsMandatoryField(this.clbExistingContexts, true);
            this.clbExistingContexts.Location = new Point(18, 17);
            this.clbExistingContexts.Name = "clbExistingContexts";
            this.clbExistingContexts.Size = new Size(385, 49);
            this.mandatoryFieldExtender.SetSortIndex(this.clbExistingContexts, 0);
            this.clbExistingContexts.TabIndex = 2;
            this.clbExistingContexts.SelectedIndexChanged += new EventHandler(this.clbExistingContexts_SelectedIndexChanged);
            // 
            // lblSelectedConnectorContext
            // 
            this.lblSelectedConnectorContext.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectedConnectorContext.ForeColor = Color.Red;
            this.lblSelectedConnectorContext.Location = new Point(6, 66);
            this.lblSelectedConnectorContext.Name = "lblSelectedConnectorContext";
            this.lblSelectedConnectorContext.Size = new Size(408, 16);
            this.lblSelectedConnectorContext.TabIndex = 3;
            this.lblSelectedConnectorContext.Text = "(Kein Kontext vorhanden, bitte legen Sie in den Einstellungen einen an!)";
            this.lblSelectedConnectorContext.TextAlign = ContentAlignment.TopCenter;
            // 
            // btnDeleteAccount
            // 
            this.btnDeleteAccount.Location = new Point(12, 484);
            this.btnDeleteAccount.Name = "btnDeleteAccount";
            this.btnDeleteAccount.Size = new Size(277, 29);
            this.btnDeleteAccount.TabIndex = 12;
            this.btnDeleteAccount.Text = "Dieses Konto entfernen (z.B. versehentlich angelegt)";
            this.btnDeleteAccount.UseVisualStyleBackColor = true;
            this.btnDeleteAccount.Click += new EventHandler(this.btnDeleteAccount_Click);
            // 
            // CareProviderKIMPage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.btnDeleteAccount);
            this.Controls.Add(this.gbKonnektor);
            this.Controls.Add(this.gbKIMLogindata);
            this.Name = "CareProviderKIMPage";
            this.Size = new Size(544, 735);
            this.gbKIMLogindata.ResumeLayout(false);
            this.gbKIMLogindata.PerformLayout();
            ((ISupportInitialize)(this.nudPortSMTPS)).EndInit();
            ((ISupportInitialize)(this.nudPortPOP3S)).EndInit();
            this.gbKonnektor.ResumeLayout(false);
            this.gbKonnektor.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
