/*
 * Edits and stores the KIM mail account settings of a cost center or cost center annex on a page
 * of the user management view. InitializePage clears the inputs, binds all connector contexts from
 * the patient management service and then fills the fields from the saved KIM account, in that
 * order, because the saved context can only be matched against items already bound.
 * GetAccountInfoFromInput turns the current inputs into a KIMPraxisAccountInfo, which ApplyChanges
 * saves and the test button sends to a connectivity check. The medical message service is fetched
 * on first use and cached in a field shared by load, save and test. Control edits go to the base
 * change tracking and, once PageWasInitialized is set, are also raised as KIMHasChanged.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Linq;

using Dorrezo.Common.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client.Security;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Client;

using SOLVORO.Evlerio.Services.Communication.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Evlerio.Client.Services;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;
using IPatientManagementService = Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService;

namespace Dorrezo.Evlerio.Module.UserManagement.View.Pages
{
    [ToolboxItem(false)]
    public class CostCenterKIMPage : Base.ViewPageUMBase
    {
        /// <summary>
        /// Cached medical message service, fetched on first use by load, save or connection test;
        /// it stays null only while ServiceManager returns none, so each of those calls retries the
        /// lookup.
        /// </summary>
        private SOLVORO.Evlerio.Services.Communication.Contract.IMedicalMessageService _medMsgService = null;

        /// <summary>
        /// Object being edited, set in InitializePage; it is null when the business object is not a
        /// CostCenterBase, and an annex is keyed by its AnnexID instead of its ID.
        /// </summary>
        private CostCenterBase _CostCenter = null;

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
        private GroupBox gbKonnektor;
        private Label lblSelectedConnectorContext;
        private TextBox tbCMHostAddress;
        private Label label6;
        private Button btnTestConnection;
        private CheckBox cbRelaxCertificateCheck;
        private Label label7;
        private ToolTip toolTip1;
        private IContainer componentContainer;
        private Label lblHinweisPraxisKonto;
        private CheckedListBox clbExistingContexts;

        /// <summary>
        /// Raised for input edits and context selection only after PageWasInitialized is true, so
        /// filling the fields during InitializePage does not report a change.
        /// </summary>
        internal event EventHandler KIMHasChanged;

        /// <summary>
        /// InitializeComponent must run first so the controls exist; Description and Key identify
        /// the page in the navigation.
        /// </summary>
        public CostCenterKIMPage()
        {
            InitializeComponent();

            // Seitenbeschreibung für Navi.
            Description = SR.CostCenterSelection_KIM;
            Key = Base.PageKeys.CostCenterKIMPage;
        }

        /// <summary>
        /// Runs on each new selection: with no business object the page is disabled and left as it
        /// was; otherwise the fields are reset, the context list is bound and the stored account is
        /// loaded before the change flag is cleared.
        /// </summary>
        override protected void InitializePage(Base.TripleOfSBOD TripleOfBSOD)
        {
            base.InitializePage(TripleOfBSOD);

            // Kept false while loading so the change handlers neither raise KIMHasChanged nor tick
            // list items; OnVisibleChanged sets it again.
            PageWasInitialized = false;

            if (TripleOfBSOD.SecurityBusinessObject != null)
                this.Enabled = true;
            else
            {
                this.Enabled = false;
                return;
            }

            _CostCenter = TripleOfBSOD.SecurityBusinessObject as CostCenterBase;

            this.ResetKIMFields();
            this.LoadExistingConnectorContexts();
            this.LoadExistingAccount();
            
            // Clears the change flag set by the programmatic field assignments above, so a freshly
            // loaded page does not count as edited.
            hasChanged = false;
            this.Select(true, true);
        }

        /// <summary>
        /// Fills the inputs from the stored KIM account; when none is stored, the defaults from
        /// ResetKIMFields stay in place.
        /// </summary>
        private void LoadExistingAccount()
        {
            if (_medMsgService == null)
                _medMsgService = ServiceManager.GetService<IMedicalMessageService>();

            if (_medMsgService != null)
            {
                // An annex stores its account under AnnexID, every other cost center under ID;
                // GetAccountInfoFromInput uses the same rule so saved data is found again here.
                long costCenterOrAnnexIdToLoadFor = (_CostCenter is CostCenterAnnex) ? ((CostCenterAnnex)_CostCenter).AnnexID : _CostCenter.ID;
                var accountInfo = _medMsgService.GetPraxisAccountInfosForCostCenter(costCenterOrAnnexIdToLoadFor, MedicalMessageTransportMethod.KIM) as KIMPraxisAccountInfo;

                if (accountInfo != null)
                {
                    // Selects and ticks the list item whose ContextID matches the stored context;
                    // the loop does not stop at a match, so with several matches the last one ends
                    // up selected.
                    if (this.clbExistingContexts.Items != null)
                    {
                        for (int i = 0, j = this.clbExistingContexts.Items.Count; i < j; i++)
                        {
                            ConnectorContext cc = ((ConnectorContext)this.clbExistingContexts.Items[i]);
                            if (cc.ContextID == accountInfo.KonnektorKontext.ContextID)
                            {
                                this.clbExistingContexts.SelectedItem = cc;
                                // Needed here because the selection handler only ticks items once
                                // PageWasInitialized is true, which is still false during loading.
                                this.CheckOnlySelectedItem();
                            }
                        }
                    }

                    this.tbCMDomainAddress.Text = accountInfo.KIM_CM_DomainAddress;
                    // The stored ports must lie within the controls' 1 to 65535 range, since
                    // NumericUpDown.Value rejects values outside Minimum and Maximum.
                    this.nudPortPOP3S.Value = accountInfo.KIM_CM_PortPOP3;
                    this.nudPortSMTPS.Value = accountInfo.KIM_CM_PortSMTP;
                    this.tbCMHostAddress.Text = accountInfo.KIM_CM_HostnameOrIP;

                    this.tbKIMMailAddress.Text = accountInfo.Credentials.UserName;
                    this.tbKIMPassword.Text = accountInfo.Credentials.Password;

                    this.cbRelaxCertificateCheck.Checked = accountInfo.RelaxServerCertificateValidation;
                }
            }
            else
                MessageBox.Show("MedicalMessageService ist nicht verfügbar", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void ResetKIMFields()
        {
            this.clbExistingContexts.DataSource = null;

            this.tbCMDomainAddress.Text = string.Empty;
            this.nudPortPOP3S.Value = 995;
            this.nudPortSMTPS.Value = 465;
            this.tbCMHostAddress.Text = "127.0.0.1";

            this.cbShowPassword.Checked = false;
            this.tbKIMMailAddress.Text = string.Empty;
            this.tbKIMPassword.Text = string.Empty;

            this.cbRelaxCertificateCheck.Checked = true;
        }

        /// <summary>
        /// Rebinds the list to all connector contexts; with exactly one it is preselected (example:
        /// 1 item gives SelectedIndex 0), with none the label asks the user to create one.
        /// </summary>
        private void LoadExistingConnectorContexts()
        {
            this.clbExistingContexts.DataSource = null;
            this.clbExistingContexts.Invalidate();

            // existierende Kontexte abfragen:
            ConnectorContext[] allConnectorContexts = ServiceManager.GetService<IPatientManagementService>().GetAllConnectorContexts();

            this.clbExistingContexts.DataSource = allConnectorContexts;
            this.clbExistingContexts.Invalidate();

            if (allConnectorContexts.Length == 1)
                this.clbExistingContexts.SelectedIndex = 0;
            else if (allConnectorContexts.Length == 0)
            {
                SetFontStyle(this.lblSelectedConnectorContext, FontStyle.Italic);
                this.lblSelectedConnectorContext.Text = "(Kein Kontext vorhanden, bitte legen Sie in den Einstellungen einen an!)";
            }
            else
            {
                this.clbExistingContexts.SelectedIndex = -1; // explizit keine Selektion vordefinieren, erst beim Create oder Load muss der Wert gesetzt werden
                SetFontStyle(this.lblSelectedConnectorContext, FontStyle.Italic);
                this.lblSelectedConnectorContext.Text = "(Kein Kontext ausgewählt)";
            }
        }

        /// <summary>
        /// Cancels the apply when required fields are missing, the save returns false or anything
        /// throws; when no service is available nothing is saved and the apply still succeeds.
        /// </summary>
        override protected void ApplyChanges(CancelEventArgs e)
        {
            base.ApplyChanges(e);

            try
            {
                if (_medMsgService == null)
                    _medMsgService = ServiceManager.GetService<IMedicalMessageService>();

                if (_medMsgService != null)
                {
                    var accountInfo = this.GetAccountInfoFromInput();

                    if (!accountInfo.AreNecessaryFieldsFilled)
                    {
                        MessageBox.Show("Die Angaben für KIM sind unvollständig und können daher nicht gespeichert werden!", "Daten unvollständig", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                        return;
                    }

                    if (!_medMsgService.SaveAccountInfo(accountInfo))
                    {
                        MessageBox.Show("Die Angaben für KIM konnten nicht gespeichert werden!", "Unbekannter Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                        return;
                    }
                }
            }
            catch (Exception exc)
            {
                // On an exception the page index to show is 1 for an annex and 8 otherwise, then
                // the apply is cancelled and the exception message is shown.
                if (_CostCenter is CostCenterAnnex)
                    this.SelectPageWithIndex(1);
                else
                    this.SelectPageWithIndex(8);

                e.Cancel = true;
                MessageDialog.ShowError(this, exc.Message);
                return;
            }

            e.Cancel = false;
        }

        /// <summary>
        /// Builds a new account object from the current inputs without validating them; callers
        /// check AreNecessaryFieldsFilled themselves.
        /// </summary>
        private KIMPraxisAccountInfo GetAccountInfoFromInput()
        {
            var accountInfo = new KIMPraxisAccountInfo();

            accountInfo.CostCenterId = (_CostCenter is CostCenterAnnex) ? ((CostCenterAnnex)_CostCenter).AnnexID : _CostCenter.ID;

            // Only the highlighted list item becomes the context, not the ticked one, so
            // KonnektorKontext stays unset when nothing is selected.
            if (this.clbExistingContexts.SelectedItem != null)
                accountInfo.KonnektorKontext = this.clbExistingContexts.SelectedItem as ConnectorContext;

            accountInfo.KIM_CM_DomainAddress = this.tbCMDomainAddress.Text;
            // The NumericUpDown values are whole numbers within 1 to 65535, so the decimal-to-int
            // casts cannot overflow.
            accountInfo.KIM_CM_PortPOP3 = (int)this.nudPortPOP3S.Value;
            accountInfo.KIM_CM_PortSMTP = (int)this.nudPortSMTPS.Value;
            accountInfo.KIM_CM_HostnameOrIP = this.tbCMHostAddress.Text;

            var credentials = new System.Net.NetworkCredential(this.tbKIMMailAddress.Text, this.tbKIMPassword.Text);
            accountInfo.Credentials = credentials;

            accountInfo.RelaxServerCertificateValidation = this.cbRelaxCertificateCheck.Checked;

            return accountInfo;
        }
        
        /// <summary>
        /// When nothing was loaded and the data is CareProviderData, the parent tree view refreshes
        /// its selection before the base discard runs; Parent must then be a TreeDocumentBaseView
        /// or the cast throws.
        /// </summary>
        override protected void Discard(EventArgs e)
        {
            if (TripleOfSBOD.SecurityBusinessObject == null && TripleOfSBOD.SecurityBusinessObjectData is CareProviderData)
                ((Base.TreeDocumentBaseView)Parent).RefreshCurrentSelection();

            base.Discard(e);
        }
        
        /// <summary>
        /// Each time the page is shown, the change flag is cleared, and initialization is marked
        /// done once the page sits at least three parent levels deep.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (this.Visible)
            {
                if (Parent != null && Parent.Parent != null && Parent.Parent.Parent != null)
                    PageWasInitialized = true;

                hasChanged = false;
            }
        }

        /// <summary>
        /// Shared TextChanged and ValueChanged handler for the inputs wired in InitializeComponent.
        /// </summary>
        private void LocalControlChanged(object sender, EventArgs e)
        {
            ControlChanged(sender, e);

            if (this.KIMHasChanged != null && PageWasInitialized)
            {
                KIMHasChanged(sender, e);
            }
        }

        /// <summary>
        /// Unmasks the password only while the checkbox is ticked.
        /// </summary>
        private void cbShowPassword_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbShowPassword.Checked)
                this.tbKIMPassword.UseSystemPasswordChar = false;
            else
                this.tbKIMPassword.UseSystemPasswordChar = true;
        }

        /// <summary>
        /// Validates the inputs like ApplyChanges does, but only shows a message and saves nothing.
        /// </summary>
        private void btnTestConnection_Click(object sender, EventArgs e)
        {
            // prüfen, ob alle notwendigen Daten vorhanden sind
            var accountInfo = this.GetAccountInfoFromInput();
            
            if (!accountInfo.AreNecessaryFieldsFilled)
            {
                MessageBox.Show("Die Angaben für KIM sind unvollständig. Bitte ergänzen Sie die Angaben!", "Daten unvollständig", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (_medMsgService == null)
                _medMsgService = ServiceManager.GetService<IMedicalMessageService>();

            if (_medMsgService != null)
            {
                // The request always uses TLS and never the test system; incoming and outgoing
                // ports map to the POP3S and SMTPS fields.
                var reqParams = new CommonConnectivityTestRequest();
                reqParams.HostnameOrIP = accountInfo.KIM_CM_HostnameOrIP;

                reqParams.KVCUseTestSystem = false;
                string kvcPw = string.Empty;

                kvcPw = accountInfo.Credentials.Password;

                reqParams.Passwort = kvcPw;

                reqParams.PortIncoming = accountInfo.KIM_CM_PortPOP3;
                reqParams.PortOutgoing = accountInfo.KIM_CM_PortSMTP;
                reqParams.TransportServiceType = MedicalMessageTransportMethod.KIM;
                reqParams.UserName = accountInfo.Credentials.UserName;
                reqParams.UseTLS = true;

                reqParams.RelaxServerCertificateValidation = accountInfo.RelaxServerCertificateValidation;

                reqParams.OptionalConnectorContext = accountInfo.KonnektorKontext;
                reqParams.OptionalKIMHostname = accountInfo.KIM_CM_DomainAddress;

                var checkResult = _medMsgService.TestConnectivity(reqParams);

                bool isError;
                var resultMsg = this.AnalyseConnectionTestResult(checkResult, out isError);

                MessageBox.Show(resultMsg, (isError) ? "Abbruch" : "OK", MessageBoxButtons.OK, (isError) ? MessageBoxIcon.Error : MessageBoxIcon.Information);
            }
            else
                MessageBox.Show("MedicalMessageService ist nicht verfügbar", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Reports success only when both directions are ServerReachable; otherwise it lists every
        /// matching problem and per-direction result and sets isError. Example: receive reachable
        /// and send unreachable yields the receive success line, then the send error line, and
        /// isError true.
        /// </summary>
        private string AnalyseConnectionTestResult(MedicalMessageConnectivityStatus testResult, out bool isError)
        {
            StringBuilder sbResult = new StringBuilder();

            if (testResult.ConnectivityOnReceive != ConnectivityStatus.ServerReachable || testResult.ConnectivityOnSend != ConnectivityStatus.ServerReachable)
            {
                if (testResult.ConnectivityOnReceive == ConnectivityStatus.MissingParameters || testResult.ConnectivityOnSend == ConnectivityStatus.MissingParameters)
                {
                    sbResult.AppendLine("Fehler beim Verbindungsaufbau: Unvollständige Angaben.");
                    sbResult.AppendLine();
                }

                if (testResult.ConnectivityOnReceive == ConnectivityStatus.StatusUnknown || testResult.ConnectivityOnSend == ConnectivityStatus.StatusUnknown)
                {
                    sbResult.Append("Fehler beim Verbindungsaufbau: Unbekannter Verbindungsstatus.");
                    sbResult.AppendLine();
                }

                #region Details Verbindungstest Abrufen

                if (testResult.ConnectivityOnReceive == ConnectivityStatus.ServerUnreachable)
                {
                    sbResult.AppendLine("Fehler beim Verbindungstest 'Abrufen'.");
                    sbResult.AppendLine();
                }
                else if (testResult.ConnectivityOnReceive == ConnectivityStatus.ServerReachable)
                {
                    sbResult.AppendLine("Verbindungstest 'Abrufen' erfolgreich.");
                    sbResult.AppendLine();
                }

                #endregion

                #region Details Verbindungstest Senden

                if (testResult.ConnectivityOnSend == ConnectivityStatus.ServerUnreachable)
                {
                    sbResult.AppendLine("Fehler beim Verbindungstest 'Senden'.");
                    sbResult.AppendLine();
                }
                else if (testResult.ConnectivityOnSend == ConnectivityStatus.ServerReachable)
                {
                    sbResult.AppendLine("Verbindungstest 'Senden' erfolgreich.");
                    sbResult.AppendLine();
                }

                #endregion

                isError = true;
            }
            else
            {
                sbResult.AppendLine("Verbindung erfolgreich.");
                sbResult.AppendLine();
                isError = false;
            }

            // Service details are appended in both outcomes whenever they contain more than
            // whitespace.
            if (!string.IsNullOrWhiteSpace(testResult.ResultDetails))
            {
                sbResult.AppendLine("Details:");
                sbResult.Append(testResult.ResultDetails);
            }

            return sbResult.ToString();
        }

        /// <summary>
        /// A null selection, such as index -1, leaves the label unchanged, but the change is still
        /// passed to the base tracking.
        /// </summary>
        private void clbExistingContexts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.clbExistingContexts.SelectedItem != null)
            {
                SetFontStyle(this.lblSelectedConnectorContext, FontStyle.Regular);
                // Shows the context's ToString text and switches the label from the red italic
                // hint to normal text.
                this.lblSelectedConnectorContext.Text = (this.clbExistingContexts.SelectedItem as ConnectorContext).ToString();
                this.lblSelectedConnectorContext.ForeColor = SystemColors.ControlText;

                if (PageWasInitialized)
                    this.CheckOnlySelectedItem();
            }

            ControlChanged(sender, e);

            if (this.KIMHasChanged != null && PageWasInitialized)
            {
                KIMHasChanged(sender, e);
            }
        }

        /// <summary>
        /// Makes the ticks match the selection, e.g. with 3 items and SelectedIndex 1 the ticks
        /// become off, on, off; with no selection the ticks are left alone.
        /// </summary>
        private void CheckOnlySelectedItem()
        {
            if (this.clbExistingContexts.SelectedIndex >= 0)
            {
                for (int i = 0; i < this.clbExistingContexts.Items.Count; i++)
                {
                    if (i == this.clbExistingContexts.SelectedIndex)
                        this.clbExistingContexts.SetItemChecked(i, true);
                    else
                        this.clbExistingContexts.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// Only warns and never sets e.Cancel, so focus may still leave the field; the
        /// case-insensitive check skips empty text and addresses containing any of the listed
        /// fragments.
        /// </summary>
        private void tbKIMMailAddress_Validating(object sender, CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.tbKIMMailAddress.Text) 
                && !this.tbKIMMailAddress.Text.ToLower().Contains("praxis") 
                && !this.tbKIMMailAddress.Text.ToLower().Contains("prax")
                && !this.tbKIMMailAddress.Text.ToLower().Contains("prx")                
                && !this.tbKIMMailAddress.Text.ToLower().Contains("dres.")
                && !this.tbKIMMailAddress.Text.ToLower().Contains("ärzte"))
            {
                MessageBox.Show("Bitte stellen Sie sicher, dass es sich hier um die PRAXIS-Adresse handelt und nicht um eine persönliche Arzt-Adresse, deren Schlüssel auf einem HBA gespeichert ist!", 
                    "Bitte beachten", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The component container owns the tooltip, so disposing it releases that too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && componentContainer != null)
                componentContainer.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: each input's change handler is attached after its initial value is set,
        /// so those assignments do not call LocalControlChanged; the mandatory field extender marks
        /// the inputs as required with their description labels.
        /// </summary>
        private void InitializeComponent()
        {
            this.componentContainer = new Container();
            this.gbKIMLogindata = new GroupBox();
            this.lblHinweisPraxisKonto = new Label();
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
            this.gbKIMLogindata.SuspendLayout();
            ((ISupportInitialize)this.nudPortSMTPS).BeginInit();
            ((ISupportInitialize)this.nudPortPOP3S).BeginInit();
            this.gbKonnektor.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbKIMLogindata
            // 
            this.gbKIMLogindata.Controls.Add(this.lblHinweisPraxisKonto);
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
            this.gbKIMLogindata.Size = new Size(421, 232);
            this.gbKIMLogindata.TabIndex = 11;
            this.gbKIMLogindata.TabStop = false;
            this.gbKIMLogindata.Text = "KIM-Zugangsdaten";
            // 
            // lblHinweisPraxisKonto
            // 
            this.lblHinweisPraxisKonto.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblHinweisPraxisKonto.ForeColor = Color.Red;
            this.lblHinweisPraxisKonto.Location = new Point(-2, 45);
            this.lblHinweisPraxisKonto.Name = "lblHinweisPraxisKonto";
            this.lblHinweisPraxisKonto.Size = new Size(408, 16);
            this.lblHinweisPraxisKonto.TabIndex = 22;
            this.lblHinweisPraxisKonto.Text = "Hier bitte nur eine PRAXIS-Adresse verwenden (mit der SMC-B verbunden)!!";
            this.lblHinweisPraxisKonto.TextAlign = ContentAlignment.TopCenter;
            // 
            // label7
            // 
            this.label7.Font = new Font("Microsoft Sans Serif", 6.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new Point(17, 167);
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
            this.cbRelaxCertificateCheck.Location = new Point(19, 141);
            this.cbRelaxCertificateCheck.Name = "cbRelaxCertificateCheck";
            this.cbRelaxCertificateCheck.Size = new Size(226, 17);
            this.cbRelaxCertificateCheck.TabIndex = 20;
            this.cbRelaxCertificateCheck.Text = "ungültiges TLS-Server-Zertifikat zulassen *";
            this.cbRelaxCertificateCheck.UseVisualStyleBackColor = true;
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnTestConnection.Location = new Point(234, 175);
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
            this.tbCMHostAddress.Location = new Point(120, 110);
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
            this.label6.Location = new Point(16, 90);
            this.label6.Name = "label6";
            this.label6.Size = new Size(275, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "IP-Adresse/Hostname des KIM-Clientmoduls (Mail-Proxy):";
            // 
            // cbShowPassword
            // 
            this.cbShowPassword.AutoSize = true;
            this.cbShowPassword.Location = new Point(335, 67);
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
            this.tbKIMPassword.Location = new Point(120, 65);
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
            this.label2.Location = new Point(16, 68);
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
            this.tbKIMMailAddress.Validating += new CancelEventHandler(this.tbKIMMailAddress_Validating);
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
            this.clbExistingContexts.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mandatoryFieldExtender.SetDescription(this.clbExistingContexts, "KonnektorKontext");
            this.mandatoryFieldExtender.SetDescriptionControl(this.clbExistingContexts, this.clbExistingContexts);
            this.mandatoryFieldExtender.SetForceInput(this.clbExistingContexts, true);
            this.clbExistingContexts.ForeColor = Color.Red;
            this.clbExistingContexts.FormattingEnabled = true;
            this.mandatoryFieldExtender.SetIsMandatoryField(this.clbExistingContexts, true);
            this.clbExistingContexts.Location = new Point(18, 16);
            this.clbExistingContexts.Name = "clbExistingContexts";
            this.clbExistingContexts.Size = new Size(384, 49);
            this.mandatoryFieldExtender.SetSortIndex(this.clbExistingContexts, 0);
            this.clbExistingContexts.TabIndex = 11;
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
            // CostCenterKIMPage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.gbKonnektor);
            this.Controls.Add(this.gbKIMLogindata);
            this.Name = "CostCenterKIMPage";
            this.Size = new Size(544, 735);
            this.gbKIMLogindata.ResumeLayout(false);
            this.gbKIMLogindata.PerformLayout();
            ((ISupportInitialize)this.nudPortSMTPS).EndInit();
            ((ISupportInitialize)this.nudPortPOP3S).EndInit();
            this.gbKonnektor.ResumeLayout(false);
            this.gbKonnektor.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
