/*
 * Edits, tests and stores the settings for reaching a connector over plain HTTP or TLS on a
 * WinForms option page. On load the page fills the certificate-store combos, copies the first
 * stored ConnectorConfiguration into the controls and rebuilds a ConnectorCatalogInfo from its
 * endpoints; only after that does it wire the encryption and radio-button handlers.
 * buildConnectorConfiguration turns the current control state into a ConnectorConfiguration and is
 * shared by saving, leaving the page and the connection test. The test sends that configuration to
 * a connector client service, keeps the returned catalog in connectorCatalogData and reports which
 * expected services are present. Saving copies endpoints and product version from that shared
 * catalog, so whatever was last tested or loaded decides what is written. Certificates pass
 * between steps on control Tag properties: the imported client certificate on one label and a
 * server certificate from the last test on another.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Text;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using SOLVORO.Evlerio.GUI.WPF.Dialogs;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient.Properties;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Common;
using Dorrezo.Common.Services;
using Dorrezo.Common.TLS;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
    /// <summary>
    /// An option page for the connection to the health-network connector. It loads the first stored
    /// configuration, tests the connection and saves the settings through
    /// IPatientManagementService.
    /// </summary>
    [ToolboxItem(false)]
    public class ConnectorConfigurationOptionPage : OptionPage
    {
        private System.Windows.Forms.GroupBox gbGeneral;
        private System.Windows.Forms.CheckBox chkCrypto;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.Label lblHostAddress;
        private System.Windows.Forms.TextBox tbPort;
        private System.Windows.Forms.TextBox tbHostAddress;
        private System.Windows.Forms.GroupBox gbTLS;
        private System.Windows.Forms.TextBox tbTLSPassword;
        private System.Windows.Forms.TextBox tbTLSUsername;
        private System.Windows.Forms.Label lblTLSPassword;
        private System.Windows.Forms.Label lblTLSUsername;
        private System.Windows.Forms.RadioButton rbTLSCertificate;
        private System.Windows.Forms.RadioButton rbTLSBasicAuth;
        private System.Windows.Forms.RadioButton rbTLSNoAuth;
        private System.Windows.Forms.Button btnTestConnection;
        private System.Windows.Forms.CheckBox cbrelaxServerCertValidation;
        /// <summary>
        /// A read-only, borderless, multiline TextBox used as the status display, so long lists of
        /// missing services can scroll and the text can be selected.
        /// </summary>
        private System.Windows.Forms.TextBox lblConnectionStatus;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TextBox tbInvalidServerCertThumbprint;
        private System.Windows.Forms.Label lblInvalidServerCertThumbprint;
        /// <summary>
        /// Its Tag holds the X509Certificate2 that the last connection test reported.
        /// TestConnection clears it first, and lblApplyThumbprint_Click reads it.
        /// </summary>
        private System.Windows.Forms.Label lblShowInvalidServerCertificate;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TabControl tabClientCert;
        private System.Windows.Forms.TabPage tabCertFromDB;
        private System.Windows.Forms.TabPage tabCertFromSystemStore;
        private System.Windows.Forms.ComboBox cboStoreName;
        private System.Windows.Forms.ComboBox cboStoreLocation;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblStoreLocation;
        private System.Windows.Forms.TextBox tbCertThumbprint;
        private System.Windows.Forms.Label lblCertThumbprint;
        /// <summary>
        /// Its Tag holds the imported client certificate as an X509Certificate2, and its ImageIndex
        /// selects the first or second image of imageList1 to show whether one is present.
        /// </summary>
        private System.Windows.Forms.Label lblHasImportedCertificateInDatabase;
        private System.Windows.Forms.Label lblShowImportedClientCertificate;
        private System.Windows.Forms.Button btnImportCertificatePath;
        private System.Windows.Forms.TextBox txtImportCertificatePath;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnApplyAddClienCertificate;
        private System.Windows.Forms.Label lblApplyThumbprint;

        /// <summary>
        /// Looked up once in the constructor and used for both reading the stored configurations
        /// and saving, so every load and save goes through this one instance.
        /// </summary>
        private IPatientManagementService pmService = null;
        /// <summary>
        /// -1 marks that no stored configuration has been loaded or saved yet.
        /// </summary>
        private long currentConfigID = -1;
        /// <summary>
        /// Holds the result of the last connection test, or a catalog rebuilt from the stored
        /// configuration.
        /// </summary>
        private ConnectorCatalogInfo connectorCatalogData = null;

        /// <summary>
        /// Owns imageList1 and toolTip1, which InitializeComponent creates with this container, and
        /// is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ConnectorConfigurationOptionPage()
        {
            // Must run first, because everything else on the page reads or writes the controls it
            // creates.
            InitializeComponent();
            pmService = ServiceManager.GetService<IPatientManagementService>();
        }

        protected override void OnLoad(EventArgs e)
        {
            // The base call comes first, so whatever the OptionPage base does on load happens
            // before the controls are filled.
            base.OnLoad(e);
            // The combos have to be filled before the stored configuration is loaded, because
            // loading selects store location and name by index.
            InitComboBoxes();
            LoadExistingConfigIfAvailable();

            // These handlers are attached only after loading. Setting chkCrypto and the radio
            // buttons from the stored values therefore does not rewrite the port or toggle fields,
            // so the loader enables the TLS controls itself.
            chkCrypto.CheckedChanged += new EventHandler(chkCrypto_CheckedChanged);
            rbTLSNoAuth.CheckedChanged += new EventHandler(TLSRadiobuttons_CheckedChanged);
            rbTLSBasicAuth.CheckedChanged += new EventHandler(TLSRadiobuttons_CheckedChanged);
            rbTLSCertificate.CheckedChanged += new EventHandler(TLSRadiobuttons_CheckedChanged);
        }

        /// <summary>
        /// Adds nothing to the base behaviour. Values are loaded in OnLoad instead.
        /// </summary>
        protected override void InitializePage()
        {
            base.InitializePage();
        }

        /// <summary>
        /// Saving builds the configuration including endpoints. Incomplete settings are reported
        /// and not saved.
        /// </summary>
        protected override void ApplyChanges()
        {
            // Passing true also copies the endpoint URIs from connectorCatalogData, which holds
            // either the last test result or the catalog rebuilt from the stored configuration.
            ConnectorConfiguration newConfig = buildConnectorConfiguration(true);

            // The completeness rule belongs to ConnectorConfiguration. On failure only the message
            // is shown, and currentConfigID and the controls stay as they were.
            if (!newConfig.AssertMinimalSettings())
            {
                MessageDialog.ShowError(AppRuntime.MainWindow, "Die Angaben sind unvollständig. Bitte überprüfen Sie Ihre Angaben und testen Sie ggf. die Verbindung." +
                    " Die Einstellungen können nicht gespeichert werden.");
                return;
            }

            try
            {
                // The ID returned by the service is kept so later saves and tests carry it.
                this.currentConfigID = pmService.SaveConnectorConfiguration(newConfig);
            }
            catch (Exception ex)
            {
                // After a failed save the previous currentConfigID is kept, so correcting the
                // input and applying again targets the same record as before.
                MessageDialog.ShowError(AppRuntime.MainWindow, "Fehler, die Einstellungen konnten nicht gespeichert werden.\r\nGrund: " + ex.Message);
                return;
            }
        }

        /// <summary>
        /// Leaving the page is not blocked. e.Cancel is never set, so incomplete settings only
        /// produce a warning.
        /// </summary>
        protected override void OnDeactivate(CancelEventArgs e)
        {
            // The base handler runs before the check. The check itself only shows a message and
            // never changes e.
            base.OnDeactivate(e);

            // Endpoints play no part in this check, so false skips copying them from the catalog.
            ConnectorConfiguration newConfig = buildConnectorConfiguration(false);

            if (!newConfig.AssertMinimalSettings())
            {
                MessageDialog.ShowError(AppRuntime.MainWindow, "Die Angaben sind unvollständig. Bitte überprüfen Sie Ihre Angaben " +
                    "und testen Sie ggf. die Verbindung");
                return;
            }
        }

        /// <summary>
        /// Only username, password and the system-store fields follow the radio buttons. The import
        /// tab stays usable in every mode.
        /// </summary>
        void TLSRadiobuttons_CheckedChanged(object sender, EventArgs e)
        {
            // A radio button raises CheckedChanged both when it becomes checked and when it
            // becomes unchecked, so one click can call this twice. The assignments depend only on
            // the current state, so the repeated call gives the same result.
            tbTLSUsername.Enabled = rbTLSBasicAuth.Checked;
            tbTLSPassword.Enabled = rbTLSBasicAuth.Checked;

            tbCertThumbprint.Enabled = rbTLSCertificate.Checked;
            cboStoreLocation.Enabled = rbTLSCertificate.Checked;
            cboStoreName.Enabled = rbTLSCertificate.Checked;
        }

        void chkCrypto_CheckedChanged(object sender, EventArgs e)
        {
            // The TLS group is enabled only while encryption is on.
            gbTLS.Enabled = chkCrypto.Checked;

            if (this.chkCrypto.Checked)
            {
                // The port is switched only when it is empty or still holds the other mode's
                // default. A custom port such as 8443 stays as entered.
                if (string.IsNullOrWhiteSpace(this.tbPort.Text) || (string.Compare(this.tbPort.Text, "80", StringComparison.InvariantCultureIgnoreCase) == 0))
                {
                    this.tbPort.Text = "443";
                }
            }
            else
            {
                // Turning TLS off follows the same rule in reverse. For example, "443" becomes
                // "80", while "8080" is kept.
                if (string.IsNullOrWhiteSpace(this.tbPort.Text) || (string.Compare(this.tbPort.Text, "443", StringComparison.InvariantCultureIgnoreCase) == 0))
                {
                    this.tbPort.Text = "80";
                }
            }

        }

        /// <summary>
        /// The button only starts the test. All result handling happens in TestConnection.
        /// </summary>
        private void btnTestConnection_Click(object sender, EventArgs e)
        {
            TestConnection();
        }

        private void TestConnection()
        {

            // Stays false if buildConnectorConfiguration throws, so the catch then reports in
            // plain mode. Otherwise it holds the encryption choice used for the whole test.
            bool securCon = false;


            // Certificate links from an earlier test are cleared, so only a certificate returned
            // by this test can be shown or have its thumbprint taken over.
            this.lblShowInvalidServerCertificate.Tag = null;

            this.lblShowInvalidServerCertificate.Enabled = false;

            this.lblApplyThumbprint.Enabled = false;

            try
            {
                // The wait cursor is reset in finally on every path, including the early return
                // for incomplete settings.
                this.Cursor = Cursors.WaitCursor;

                // No endpoints are copied for the test. buildConnectorConfiguration still reads
                // the product version from the previous catalog, because connectorCatalogData has
                // not been replaced yet at this point.
                ConnectorConfiguration config = buildConnectorConfiguration();

                securCon = config.UseSecureConnection;

                if (!config.AssertMinimalSettings())
                {
                    // No catalog is passed, so ShowConnectionTestResult takes its null-catalog
                    // branch and appends the message after " Fehler: ".
                    ShowConnectionTestResult(false, null, securCon, "Die Einstellungen sind unvollständig");
                    return;
                }

                // Every context field is set to the same literal string. Only the configuration
                // half of the profile reflects what is on the page.
                var context = new ConnectorContext()
                {
                    ContextName = "Dummy",
                    ClientSystemID = "Dummy",
                    MandantID = "Dummy",
                    WorkplaceID = "Dummy"

                };


                // The profile bundles the page's configuration with that context, and it is the
                // only input the client service receives.
                var profile = new ConnectorConfigProfile()
                {
                    ConnectorConfig = config,
                    Context = context
                };


                // The product version of the last successful catalog is moved into the profile,
                // and then the catalog is dropped. If the test below throws, the field stays null
                // and a later save writes no endpoints.
                if (this.connectorCatalogData != null && this.connectorCatalogData.HasErrors == false)
                {
                    var version = this.GetProductTypeVersionFromEndpointsDictionary();
                    profile.ConnectorConfig.ConnectorProductVersion = version;
                    connectorCatalogData = null;
                }

                // A new client is created for each test from this profile. Its result replaces
                // connectorCatalogData, which later saves and version lookups read.
                var connectorDataService = new Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Helpers.TIConnectorClientService(profile);
                this.connectorCatalogData = connectorDataService.TestConnectorConnection();

                if (this.connectorCatalogData.HasErrors)
                {
                    // When the connector reports an unverified server certificate, it is kept on
                    // the label's Tag. The user can then inspect it and copy its thumbprint.
                    byte[] invalidServerCert = this.connectorCatalogData.InvalidServerCertificateIfPresent;
                    // Only a non-empty certificate blob is parsed. Without one, the error details
                    // alone are reported below.
                    if (!invalidServerCert.IsNullOrEmpty())
                    {
                        // If the bytes cannot be parsed, the constructor throws. The catch below
                        // then reports the exception message, and the view and thumbprint links
                        // stay disabled.
                        X509Certificate2 cert2 = new X509Certificate2(invalidServerCert);
                        this.lblShowInvalidServerCertificate.Tag = cert2;
                        this.lblShowInvalidServerCertificate.Enabled = true;
                        this.lblApplyThumbprint.Enabled = true;
                    }
                }
                else
                {
                    var version = this.GetProductTypeVersionFromEndpointsDictionary();
                    profile.ConnectorConfig.ConnectorProductVersion = version;
                }


                // The test counts as successful only if a catalog came back without errors and
                // with at least one endpoint.
                ShowConnectionTestResult(this.connectorCatalogData != null &&
                    this.connectorCatalogData.EndpointsInformation.IsNullOrEmpty() == false &&
                    this.connectorCatalogData.HasErrors == false, this.connectorCatalogData, securCon,
                    this.connectorCatalogData.HasErrors ? this.connectorCatalogData.ErrorDetails : null);

            }
            catch (Exception ex)
            {

                // The cursor is reset before the result text is written. The finally block sets it
                // again.
                this.Cursor = Cursors.Default;

                // Fehler vom Verbindungstest als InnerException zeigen
                if (ex.InnerException != null && ex.InnerException is InvalidServerCertificateException)
                {
                    // Only the inner exception is inspected. The same exception type thrown at the
                    // top level falls through to the last branch and shows ex.Message. A
                    // certificate carried by it is kept on the Tag just like one from the catalog.
                    InvalidServerCertificateException ex2 = ex.InnerException as InvalidServerCertificateException;

                    if (ex2.InvalidCertificate != null)
                    {
                        this.lblShowInvalidServerCertificate.Tag = ex2.InvalidCertificate;

                        this.lblShowInvalidServerCertificate.Enabled = true;

                        this.lblApplyThumbprint.Enabled = true;
                    }

                    ShowConnectionTestResult(false, null, securCon, ex2.Message);
                }
                else if (ex.InnerException != null && ex.InnerException is AuthenticationException)
                {
                    // Authentication failures show only the message of the inner exception, with
                    // no catalog.
                    AuthenticationException ex2 = ex.InnerException as AuthenticationException;
                    ShowConnectionTestResult(false, null, securCon, ex2.Message);
                }
                else if (ex.InnerException != null && ex.InnerException is SoapHeaderException)
                {
                    SoapHeaderException ex2 = ex.InnerException as SoapHeaderException;
                    // The "ICIE_" prefix is removed from the SOAP fault code name before it is
                    // shown next to the message.
                    ShowConnectionTestResult(false, null, securCon, string.Format("{0}: {1}", ex2.Code.Name.Replace("ICIE_", string.Empty), ex2.Message));
                }
                else
                {
                    // Any other exception, including one without an inner exception, shows its own
                    // message. Nothing is rethrown, so a failed test never escapes the page.
                    ShowConnectionTestResult(false, null, securCon, ex.Message);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns null when there is no catalog or no metadata, leaving the configuration's
        /// product version unset.
        /// </summary>
        private string GetProductTypeVersionFromEndpointsDictionary()
        {
            string version = null;
            if (this.connectorCatalogData != null && this.connectorCatalogData.MetadataInformation != null)
            {
                // For a catalog rebuilt by LoadExistingConfigIfAvailable this is the stored
                // version, so a save without a test writes the same version back.
                version = this.connectorCatalogData.MetadataInformation.ConnectorProductVersion;
            }
            return version;
        }

        /// <summary>
        /// Reads the controls into a new ConnectorConfiguration without changing anything on the
        /// page. Endpoints are added only when buildEndpointsAlso is true, which only ApplyChanges
        /// passes. The product version always comes from connectorCatalogData.
        /// </summary>
        private ConnectorConfiguration buildConnectorConfiguration(bool buildEndpointsAlso = false)
        {
            ConnectorConfiguration ret = new ConnectorConfiguration();
            // The host address is taken exactly as typed, without trimming or validation.
            ret.ConnectorHostAddress = this.tbHostAddress.Text;
            int port = 0;

            if (!string.IsNullOrWhiteSpace(this.tbPort.Text))
            {
                // TryParse leaves port at 0 on failure. Because tbPort's MaxLength is 6, the text
                // cannot exceed int's range, and any positive value such as 8443 is kept as
                // entered.
                int.TryParse(this.tbPort.Text, out port);
            }

            // An empty, non-numeric, zero or negative port falls back to the default for the
            // chosen mode. For example, "abc" with TLS gives 443, and "0" without TLS gives 80.
            if (port <= 0)
            {
                port = this.chkCrypto.Checked ? 443 : 80;
            }

            ret.ConnectorPort = port;
            ret.ConfigurationID = this.currentConfigID;
            // The name is a fixed literal, matching the page's handling of a single configuration.
            ret.ConfigurationName = "DefaultConfiguration";
            ret.UseSecureConnection = this.chkCrypto.Checked;

            // In TestConnection this runs while connectorCatalogData still holds the previous
            // result, so the version comes from the last catalog rather than from the test in
            // progress.
            var version = this.GetProductTypeVersionFromEndpointsDictionary();
            ret.ConnectorProductVersion = version;


            // Client authentication and server-certificate settings are filled in only for TLS.
            // Without TLS they keep the defaults of a new ConnectorConfiguration.
            if (ret.UseSecureConnection)
            {
                // The authentication type follows the radio buttons. The order of the checks
                // decides the result whenever more than one could apply.
                if (this.rbTLSNoAuth.Checked)
                {
                    ret.ClientAuthentificationType = System.ServiceModel.HttpClientCredentialType.None;
                }
                else if (this.rbTLSBasicAuth.Checked)
                {
                    ret.ClientAuthentificationType = System.ServiceModel.HttpClientCredentialType.Basic;
                    // Username and password are copied as typed and saved only in the Basic
                    // branch.
                    ret.Username = this.tbTLSUsername.Text;
                    ret.Passwort = this.tbTLSPassword.Text;
                }
                else
                {
                    // The else branch covers rbTLSCertificate and also the state in which no
                    // button is checked, which the loader leaves when no type was stored. Both
                    // produce Certificate.
                    ret.ClientAuthentificationType = System.ServiceModel.HttpClientCredentialType.Certificate;
                    if (this.lblHasImportedCertificateInDatabase.Tag != null)
                    {
                        // The as cast yields null for a Tag of any other type, and then no
                        // certificate bytes are stored.
                        var cert = this.lblHasImportedCertificateInDatabase.Tag as X509Certificate2;

                        if (cert != null)
                        {
                            // The imported certificate is kept in the configuration as PFX bytes.
                            // Export only succeeds because every place that creates this
                            // certificate loads it with X509KeyStorageFlags.Exportable.
                            ret.AuthCertificateFromDirectImport = cert.Export(X509ContentType.Pfx);
                        }
                    }
                    // Thumbprint and store selection are saved alongside any imported certificate,
                    // whichever tab is showing.
                    ret.CertificateThumbPrint = this.tbCertThumbprint.Text;

                    // SelectedIndex is -1 while nothing is chosen. In that case the store location
                    // keeps the default of a new ConnectorConfiguration.
                    if (this.cboStoreLocation.SelectedIndex >= 0)
                    {
                        // StoreLocation numbers its members from 1 (CurrentUser = 1, LocalMachine
                        // = 2), so the combo index is shifted by one. "Aktueller Benutzer" at
                        // index 0 becomes CurrentUser. The order of the items added in
                        // InitComboBoxes must match the enum order.
                        ret.CertificateStoreLocation = (StoreLocation)(this.cboStoreLocation.SelectedIndex + 1);
                    }
                    if (this.cboStoreName.SelectedIndex >= 0)
                    {
                        // StoreName also starts at 1 (AddressBook = 1 through TrustedPublisher =
                        // 8), in the same order as the eight items in InitComboBoxes. For example,
                        // index 4, "Eigene Zertifikate", becomes 5, My.
                        ret.CertificateStoreName = (StoreName)(this.cboStoreName.SelectedIndex + 1);
                    }
                }

                // Both server-certificate settings are saved whatever radio button is chosen. The
                // thumbprint is saved even while the relax box is unchecked and its text box is
                // disabled.
                ret.RelaxServerCertificateValidation = this.cbrelaxServerCertValidation.Checked;
                ret.ServerCertificateThumbPrint = this.tbInvalidServerCertThumbprint.Text;
            }

            // Endpoints are filled in only when saving and only from a non-empty catalog. The TLS
            // or plain service types are chosen by the encryption checkbox, which must match how
            // the catalog was obtained.
            if (buildEndpointsAlso && this.connectorCatalogData != null && this.connectorCatalogData.EndpointsInformation.IsNullOrEmpty() == false)
            {
                // Each of the twelve configuration fields is paired with one service type. The
                // TLS_ list and the plain list fill the same fields in the same order.
                if (ret.UseSecureConnection)
                {
                    ret.AuthSignatureSvcEndpoint = connectorCatalogData.GetEndpointUriByType(ConnectorServiceUriType.TLS_AuthSigService);
                    ret.CardSvcEndpoint = connectorCatalogData.GetEndpointUriByType(ConnectorServiceUriType.TLS_CardService);
                    ret.CertificateSvcEndpoint = connectorCatalogData.GetEndpointUriByType(ConnectorServiceUriType.TLS_CertificateService);
                    ret.EventSvcEndpoint = connectorCatalogData.GetEndpointUriByType(ConnectorServiceUriType.TLS_EventService);
                    ret.KvkSvcEndpoint = connectorCatalogData.GetEndpointUriByType(ConnectorServiceUriType.TLS_KVKService);
                    ret.NewSignatureSvcEndpoint = connectorCatalogData.GetEndpointUriByType(ConnectorServiceUriType.TLS_RemoteSignatureService);
                    ret.PhrManagementSvcEndpoint = connectorCatalogData.GetEndpointUriByType(ConnectorServiceUriType.TLS_PHRManagementService);
                    ret.PhrSvcEndpoint = connectorCatalogData.GetEndpointUriByType(ConnectorServiceUriType.TLS_PHRService);
                    ret.SignatureSvcEndpoint = connectorCatalogData.GetEndpointUriByType(ConnectorServiceUriType.TLS_SignatureService);
                    ret.VsdSvcEndpoint = connectorCatalogData.GetEndpointUriByType(ConnectorServiceUriType.TLS_VSDService);
                    ret.NFDSvcEndpoint = connectorCatalogData.GetEndpointUriByType(ConnectorServiceUriType.TLS_NFDService);
                    ret.DPESvcEndpoint = connectorCatalogData.GetEndpointUriByType(ConnectorServiceUriType.TLS_DPEService);
                }
                else
                {
                    ret.AuthSignatureSvcEndpoint = connectorCatalogData.GetEndpointUriByType(ConnectorServiceUriType.AuthSigService);
                    ret.CardSvcEndpoint = connectorCatalogData.GetEndpointUriByType(ConnectorServiceUriType.CardService);
                    ret.CertificateSvcEndpoint = connectorCatalogData.GetEndpointUriByType(ConnectorServiceUriType.CertificateService);
                    ret.EventSvcEndpoint = connectorCatalogData.GetEndpointUriByType(ConnectorServiceUriType.EventService);
                    ret.KvkSvcEndpoint = connectorCatalogData.GetEndpointUriByType(ConnectorServiceUriType.KVKService);
                    ret.NewSignatureSvcEndpoint = connectorCatalogData.GetEndpointUriByType(ConnectorServiceUriType.RemoteSignatureService);
                    ret.PhrManagementSvcEndpoint = connectorCatalogData.GetEndpointUriByType(ConnectorServiceUriType.PHRManagementService);
                    ret.PhrSvcEndpoint = connectorCatalogData.GetEndpointUriByType(ConnectorServiceUriType.PHRService);
                    ret.SignatureSvcEndpoint = connectorCatalogData.GetEndpointUriByType(ConnectorServiceUriType.SignatureService);
                    ret.VsdSvcEndpoint = connectorCatalogData.GetEndpointUriByType(ConnectorServiceUriType.VSDService);
                    ret.NFDSvcEndpoint = connectorCatalogData.GetEndpointUriByType(ConnectorServiceUriType.NFDService);
                    ret.DPESvcEndpoint = connectorCatalogData.GetEndpointUriByType(ConnectorServiceUriType.DPEService);
                }
            }

            // The caller owns the returned object. The page keeps no reference to it.
            return ret;
        }

        /// <summary>
        /// Called once from OnLoad, after InitComboBoxes. When nothing is stored, the page keeps
        /// its designer defaults: TLS off, port "80" and the TLS group disabled.
        /// </summary>
        private void LoadExistingConfigIfAvailable()
        {
            // A null or empty array is treated as no stored configuration, and nothing on the page
            // changes.
            ConnectorConfiguration[] allExistingConfigs = this.pmService.GetAllConnectorConfigurations();
            if (allExistingConfigs != null && allExistingConfigs.Length > 0)
            {
                // Only the first stored configuration is loaded. Its ID is kept so that saving
                // updates that record.
                ConnectorConfiguration config1 = allExistingConfigs[0];
                this.currentConfigID = config1.ConfigurationID;
                this.chkCrypto.Checked = config1.UseSecureConnection;
                this.tbHostAddress.Text = config1.ConnectorHostAddress;
                // The stored port is shown as it is, even when it is not the default for the
                // stored mode.
                this.tbPort.Text = config1.ConnectorPort.ToString();

                // This rebuilds a catalog from the stored configuration. A save without a fresh
                // connection test then still writes the stored endpoints and product version back,
                // instead of leaving them out.
                if (connectorCatalogData == null)
                    connectorCatalogData = new ConnectorCatalogInfo();
                // On the first load connectorCatalogData is still null, so these guards create
                // fresh objects and the twelve entries below go into an empty list.
                if (connectorCatalogData.MetadataInformation == null)
                    connectorCatalogData.MetadataInformation = new ConnectorMetadata();
                if (connectorCatalogData.EndpointsInformation == null)
                    connectorCatalogData.EndpointsInformation = new List<ConnectorEndpointInfo>();

                // The product name and version are copied into the metadata, where
                // GetProductTypeVersionFromEndpointsDictionary finds the version on the next
                // build.
                connectorCatalogData.MetadataInformation.ConnectorProductName = config1.ConnectorProductName;
                connectorCatalogData.MetadataInformation.ConnectorProductVersion = config1.ConnectorProductVersion;

                // All twelve entries are always added, even when a stored URI is null. The list is
                // never empty after loading, so saving always copies endpoints back.
                if (config1.UseSecureConnection)
                {
                    connectorCatalogData.EndpointsInformation.Add(new ConnectorEndpointInfo(ConnectorServiceUriType.TLS_AuthSigService, config1.AuthSignatureSvcEndpoint, "n/a"));
                    connectorCatalogData.EndpointsInformation.Add(new ConnectorEndpointInfo(ConnectorServiceUriType.TLS_CardService, config1.CardSvcEndpoint, "n/a"));
                    connectorCatalogData.EndpointsInformation.Add(new ConnectorEndpointInfo(ConnectorServiceUriType.TLS_CertificateService, config1.CertificateSvcEndpoint, "n/a"));
                    connectorCatalogData.EndpointsInformation.Add(new ConnectorEndpointInfo(ConnectorServiceUriType.TLS_EventService, config1.EventSvcEndpoint, "n/a"));
                    connectorCatalogData.EndpointsInformation.Add(new ConnectorEndpointInfo(ConnectorServiceUriType.TLS_KVKService, config1.KvkSvcEndpoint, "n/a"));
                    connectorCatalogData.EndpointsInformation.Add(new ConnectorEndpointInfo(ConnectorServiceUriType.TLS_RemoteSignatureService, config1.NewSignatureSvcEndpoint, "n/a"));
                    connectorCatalogData.EndpointsInformation.Add(new ConnectorEndpointInfo(ConnectorServiceUriType.TLS_PHRManagementService, config1.PhrManagementSvcEndpoint, "n/a"));
                    connectorCatalogData.EndpointsInformation.Add(new ConnectorEndpointInfo(ConnectorServiceUriType.TLS_PHRService, config1.PhrSvcEndpoint, "n/a"));
                    connectorCatalogData.EndpointsInformation.Add(new ConnectorEndpointInfo(ConnectorServiceUriType.TLS_SignatureService, config1.SignatureSvcEndpoint, "n/a"));
                    connectorCatalogData.EndpointsInformation.Add(new ConnectorEndpointInfo(ConnectorServiceUriType.TLS_VSDService, config1.VsdSvcEndpoint, "n/a"));
                    connectorCatalogData.EndpointsInformation.Add(new ConnectorEndpointInfo(ConnectorServiceUriType.TLS_NFDService, config1.NFDSvcEndpoint, "n/a"));
                    connectorCatalogData.EndpointsInformation.Add(new ConnectorEndpointInfo(ConnectorServiceUriType.TLS_DPEService, config1.DPESvcEndpoint, "n/a"));
                }
                else
                {
                    connectorCatalogData.EndpointsInformation.Add(new ConnectorEndpointInfo(ConnectorServiceUriType.AuthSigService, config1.AuthSignatureSvcEndpoint, "n/a"));
                    connectorCatalogData.EndpointsInformation.Add(new ConnectorEndpointInfo(ConnectorServiceUriType.CardService, config1.CardSvcEndpoint, "n/a"));
                    connectorCatalogData.EndpointsInformation.Add(new ConnectorEndpointInfo(ConnectorServiceUriType.CertificateService, config1.CertificateSvcEndpoint, "n/a"));
                    connectorCatalogData.EndpointsInformation.Add(new ConnectorEndpointInfo(ConnectorServiceUriType.EventService, config1.EventSvcEndpoint, "n/a"));
                    connectorCatalogData.EndpointsInformation.Add(new ConnectorEndpointInfo(ConnectorServiceUriType.KVKService, config1.KvkSvcEndpoint, "n/a"));
                    connectorCatalogData.EndpointsInformation.Add(new ConnectorEndpointInfo(ConnectorServiceUriType.RemoteSignatureService, config1.NewSignatureSvcEndpoint, "n/a"));
                    connectorCatalogData.EndpointsInformation.Add(new ConnectorEndpointInfo(ConnectorServiceUriType.PHRManagementService, config1.PhrManagementSvcEndpoint, "n/a"));
                    connectorCatalogData.EndpointsInformation.Add(new ConnectorEndpointInfo(ConnectorServiceUriType.PHRService, config1.PhrSvcEndpoint, "n/a"));
                    connectorCatalogData.EndpointsInformation.Add(new ConnectorEndpointInfo(ConnectorServiceUriType.SignatureService, config1.SignatureSvcEndpoint, "n/a"));
                    connectorCatalogData.EndpointsInformation.Add(new ConnectorEndpointInfo(ConnectorServiceUriType.VSDService, config1.VsdSvcEndpoint, "n/a"));
                    connectorCatalogData.EndpointsInformation.Add(new ConnectorEndpointInfo(ConnectorServiceUriType.NFDService, config1.NFDSvcEndpoint, "n/a"));
                    connectorCatalogData.EndpointsInformation.Add(new ConnectorEndpointInfo(ConnectorServiceUriType.DPEService, config1.DPESvcEndpoint, "n/a"));
                }

                // Without TLS, the whole TLS group keeps its designer state: disabled, empty and
                // with no radio button selected.
                if (config1.UseSecureConnection)
                {
                    this.gbTLS.Enabled = true;

                    // Without a stored authentication type, no radio button is selected.
                    if (config1.ClientAuthentificationType.HasValue)
                    {
                        switch (config1.ClientAuthentificationType.Value)
                        {
                            case System.ServiceModel.HttpClientCredentialType.Basic:
                                // The Enabled settings here match what
                                // TLSRadiobuttons_CheckedChanged would set for Basic
                                // authentication.
                                this.rbTLSBasicAuth.Checked = true;
                                this.tbTLSUsername.Enabled = true;
                                this.tbTLSPassword.Enabled = true;
                                this.tbTLSUsername.Text = config1.Username;
                                this.tbTLSPassword.Text = config1.Passwort;

                                break;

                            case System.ServiceModel.HttpClientCredentialType.Certificate:
                                this.rbTLSCertificate.Checked = true;
                                this.tbCertThumbprint.Enabled = true;
                                this.cboStoreLocation.Enabled = true;
                                this.cboStoreName.Enabled = true;

                                // For example, a stored LocalMachine, value 2, selects index 1,
                                // "Lokaler Computer".
                                if (config1.CertificateStoreLocation.HasValue)
                                {
                                    // This reverses the +1 shift used when building the
                                    // configuration. The combo must already hold its items,
                                    // otherwise setting SelectedIndex throws
                                    // ArgumentOutOfRangeException.
                                    this.cboStoreLocation.SelectedIndex = (int)config1.CertificateStoreLocation.Value - 1;
                                }

                                // For example, a stored TrustedPeople, value 7, selects index 6,
                                // "Vertrauenswürdige Personen".
                                if (config1.CertificateStoreName.HasValue)
                                {
                                    this.cboStoreName.SelectedIndex = (int)config1.CertificateStoreName.Value - 1;
                                }

                                this.tbCertThumbprint.Text = config1.CertificateThumbPrint;

                                if (config1.AuthCertificateFromDirectImport != null)
                                {


                                    // The PFX is loaded with an empty password and as Exportable,
                                    // so buildConnectorConfiguration can export it again on the
                                    // next save.
                                    X509Certificate2 cert = new X509Certificate2(config1.AuthCertificateFromDirectImport, string.Empty, X509KeyStorageFlags.Exportable);
                                    this.lblHasImportedCertificateInDatabase.Tag = cert;
                                    // ImageIndex 0 and 1 select the images registered in
                                    // imageList1 under the keys "ok.png" and "error.png".
                                    this.lblHasImportedCertificateInDatabase.ImageIndex = 0;
                                    this.lblShowImportedClientCertificate.Enabled = true;
                                    // The selected tab only reflects the stored source.
                                    // buildConnectorConfiguration never reads which tab is
                                    // selected.
                                    this.tabClientCert.SelectedTab = tabCertFromDB;
                                }
                                else
                                {
                                    this.tabClientCert.SelectedTab = tabCertFromSystemStore;
                                    this.lblHasImportedCertificateInDatabase.ImageIndex = 1;
                                }

                                break;

                            // None, and any credential type other than Basic or Certificate,
                            // selects the no-authentication button. The username, password and
                            // store fields stay disabled.
                            default:
                                this.rbTLSNoAuth.Checked = true;
                                break;
                        }
                    }

                    // A missing setting is treated as strict validation.
                    this.cbrelaxServerCertValidation.Checked = config1.RelaxServerCertificateValidation.HasValue ?
                        config1.RelaxServerCertificateValidation.Value : false;

                    // The thumbprint is shown even if relaxed validation is off. In that case its
                    // text box stays disabled but still holds the value.
                    this.tbInvalidServerCertThumbprint.Text = config1.ServerCertificateThumbPrint;
                }
            }
        }

        /// <summary>
        /// The order of the items is the contract behind the +1 and -1 casts in
        /// buildConnectorConfiguration and the loader. Inserting, removing or reordering items
        /// changes which StoreLocation or StoreName gets saved.
        /// </summary>
        private void InitComboBoxes()
        {
            this.cboStoreLocation.Items.Add("Aktueller Benutzer");
            this.cboStoreLocation.Items.Add("Lokaler Computer");

            // Eight items, for StoreName values 1 to 8 in enum order.
            this.cboStoreName.Items.Add("Andere Personen");
            this.cboStoreName.Items.Add("Drittanbieter-Stammzertifizierungsstellen");
            this.cboStoreName.Items.Add("Zwischenzertifizierungsstellen");
            this.cboStoreName.Items.Add("Nicht vertrauenswürdige Zertifikaten");
            this.cboStoreName.Items.Add("Eigene Zertifikate");
            this.cboStoreName.Items.Add("Vertrauenswürdige Stammzertifizierungsstellen");
            this.cboStoreName.Items.Add("Vertrauenswürdige Personen");
            this.cboStoreName.Items.Add("Vertrauenswürdige Herausgeber");

        }

        /// <summary>
        /// This shows the outcome of a connection test. For a success, it checks that each of the
        /// eleven listed services appears among the endpoints of the matching kind, TLS or plain.
        /// </summary>
        private void ShowConnectionTestResult(bool StatusOK, ConnectorCatalogInfo catalogueInfo, bool TLS, string statusMsg = null)
        {
            // StatusOK is decided by the caller. When it is true, catalogueInfo must be non-null,
            // because its endpoint list is iterated without a check.
            if (StatusOK)
            {
                // Each flag starts false and becomes true once an endpoint of the matching type is
                // seen.
                bool evtOK = false;
                bool kvkOK = false;
                bool vsdOK = false;
                bool cardOK = false;
                bool authsigOK = false;
                bool certOK = false;
                bool sigOK = false;
                bool phrOK = false;
                bool phrmgmOK = false;
                bool nfdok = false;
                bool dpeok = false;

                // Endpoint types outside the checked set are ignored, and repeated types change
                // nothing.
                foreach (ConnectorEndpointInfo info1 in catalogueInfo.EndpointsInformation)
                {
                    // The TLS flag decides which family of types is checked. A catalog holding
                    // only plain types and reported under TLS therefore lists every service as
                    // missing.
                    if (TLS)
                    {
                        if (info1.EndpointUriType == ConnectorServiceUriType.TLS_EventService) evtOK = true;

                        if (info1.EndpointUriType == ConnectorServiceUriType.TLS_KVKService) kvkOK = true;

                        if (info1.EndpointUriType == ConnectorServiceUriType.TLS_VSDService) vsdOK = true;

                        if (info1.EndpointUriType == ConnectorServiceUriType.TLS_CardService) cardOK = true;

                        if (info1.EndpointUriType == ConnectorServiceUriType.TLS_AuthSigService) authsigOK = true;

                        if (info1.EndpointUriType == ConnectorServiceUriType.TLS_CertificateService) certOK = true;

                        // The "SignatureService" status line below reflects
                        // RemoteSignatureService. The plain SignatureService type is not part of
                        // this check.
                        if (info1.EndpointUriType == ConnectorServiceUriType.TLS_RemoteSignatureService) sigOK = true;

                        if (info1.EndpointUriType == ConnectorServiceUriType.TLS_PHRService) phrOK = true;

                        if (info1.EndpointUriType == ConnectorServiceUriType.TLS_PHRManagementService) phrmgmOK = true;

                        if (info1.EndpointUriType == ConnectorServiceUriType.TLS_NFDService) nfdok = true;

                        if (info1.EndpointUriType == ConnectorServiceUriType.TLS_DPEService) dpeok = true;
                    }
                    else
                    {
                        if (info1.EndpointUriType == ConnectorServiceUriType.EventService) evtOK = true;

                        if (info1.EndpointUriType == ConnectorServiceUriType.KVKService) kvkOK = true;

                        if (info1.EndpointUriType == ConnectorServiceUriType.VSDService) vsdOK = true;

                        if (info1.EndpointUriType == ConnectorServiceUriType.CardService) cardOK = true;

                        if (info1.EndpointUriType == ConnectorServiceUriType.AuthSigService) authsigOK = true;

                        if (info1.EndpointUriType == ConnectorServiceUriType.CertificateService) certOK = true;

                        if (info1.EndpointUriType == ConnectorServiceUriType.RemoteSignatureService) sigOK = true;

                        if (info1.EndpointUriType == ConnectorServiceUriType.PHRService) phrOK = true;

                        if (info1.EndpointUriType == ConnectorServiceUriType.PHRManagementService) phrmgmOK = true;

                        if (info1.EndpointUriType == ConnectorServiceUriType.NFDService) nfdok = true;

                        if (info1.EndpointUriType == ConnectorServiceUriType.DPEService) dpeok = true;
                    }
                }

                // Green only when all eleven services are found; otherwise the missing ones are
                // listed in yellow.
                if (evtOK && kvkOK && vsdOK && cardOK && authsigOK && certOK && sigOK && phrOK && phrmgmOK && nfdok && dpeok)
                {
                    // Green requires all eleven flags. The twelfth service type, the plain
                    // SignatureService, has no effect on this result.
                    this.lblConnectionStatus.ForeColor = Color.Green;
                    this.lblConnectionStatus.Text = "Verbindung erfolgreich, alle Endpoints sind in der richtigen Version verfügbar.";
                }
                else
                {
                    // Goldenrod marks a connection that worked but is missing some services.
                    this.lblConnectionStatus.ForeColor = Color.Goldenrod;

                    // The header already ends in a line break, and AppendLine adds one after each
                    // missing service, so the multiline status box shows one service per line.
                    StringBuilder sb = new StringBuilder("Verbindung teilweise erfolgreich,\r\n");

                    if (!evtOK) sb.AppendLine("EventService: falsche Version oder n/a");
                    if (!kvkOK) sb.AppendLine("KVKService: falsche Version oder n/a");
                    if (!vsdOK) sb.AppendLine("VSDService: falsche Version oder n/a");
                    if (!cardOK) sb.AppendLine("CardService: falsche Version oder n/a");
                    if (!authsigOK) sb.AppendLine("AuthSigService: falsche Version oder n/a");
                    if (!certOK) sb.AppendLine("CertificateService: falsche Version oder n/a");
                    if (!sigOK) sb.AppendLine("SignatureService: falsche Version oder n/a");
                    if (!phrOK) sb.AppendLine("PHRService: falsche Version oder n/a");
                    if (!phrmgmOK) sb.AppendLine("PHRManagementService: falsche Version oder n/a");
                    if (!nfdok) sb.AppendLine("NFDService: falsche Version oder n/a");
                    if (!dpeok) sb.AppendLine("DPEService: falsche Version oder n/a");

                    this.lblConnectionStatus.Text = sb.ToString();
                }
            }
            else
            {
                // On failure, the text depends on what came back: no catalog, an empty endpoint
                // list, fewer than eleven endpoints, or eleven or more. In every case statusMsg is
                // added after " Fehler: " only when it has non-whitespace text.
                if (catalogueInfo != null)
                {
                    // An empty endpoint list is split by HasErrors. With errors, the generic
                    // failure text is shown; without errors, the note that no endpoint has a
                    // supported version.
                    if (catalogueInfo.EndpointsInformation.IsNullOrEmpty())
                    {
                        if (catalogueInfo.HasErrors == true)
                        {
                            this.lblConnectionStatus.ForeColor = Color.Red;
                            string addMsg = (string.IsNullOrWhiteSpace(statusMsg) ? string.Empty : " Fehler: " + statusMsg);
                            this.lblConnectionStatus.Text = "Verbindung nicht erfolgreich." + addMsg;
                        }
                        else
                        {
                            this.lblConnectionStatus.ForeColor = Color.Red;
                            string addMsg = (string.IsNullOrWhiteSpace(statusMsg) ? string.Empty : " Fehler: " + statusMsg);
                            this.lblConnectionStatus.Text = "Kein Endpoint in unterstützter Version vorhanden." + addMsg;
                        }
                    }
                    else if (catalogueInfo.EndpointsInformation.Count < 11)
                    {
                        // Eleven is the number of services checked on success. For example, a
                        // catalog with errors and seven endpoints gets the "nicht für alle
                        // Endpoints" text.
                        this.lblConnectionStatus.ForeColor = Color.Red;
                        string addMsg = (string.IsNullOrWhiteSpace(statusMsg) ? string.Empty : " Fehler: " + statusMsg);
                        this.lblConnectionStatus.Text = "Es ist nicht für alle Endpoints eine unterstützte Version vorhanden." + addMsg;
                    }
                    else
                    {
                        // With eleven or more endpoints, the failure is reported in generic terms,
                        // plus the error details if there are any.
                        this.lblConnectionStatus.ForeColor = Color.Red;
                        string addMsg = (string.IsNullOrWhiteSpace(statusMsg) ? string.Empty : " Fehler: " + statusMsg);
                        this.lblConnectionStatus.Text = "Verbindung nicht erfolgreich." + addMsg;
                    }
                }
                else
                {
                    // This branch serves incomplete settings and every exception path in
                    // TestConnection, since all of them pass a null catalog.
                    this.lblConnectionStatus.ForeColor = Color.Red;
                    string addMsg = (string.IsNullOrWhiteSpace(statusMsg) ? string.Empty : " Fehler: " + statusMsg);
                    this.lblConnectionStatus.Text = "Verbindung nicht erfolgreich." + addMsg;
                }
            }
        }

        /// <summary>
        /// Wired in InitializeComponent, so it already runs during loading. A stored true raises it
        /// and enables the thumbprint field, while a stored false leaves Checked unchanged and
        /// raises nothing.
        /// </summary>
        private void cbrelaxServerCertValidation_CheckedChanged(object sender, EventArgs e)
        {
            this.lblInvalidServerCertThumbprint.Enabled = this.cbrelaxServerCertValidation.Checked;
            this.tbInvalidServerCertThumbprint.Enabled = this.cbrelaxServerCertValidation.Checked;
        }

        private void lblShowInvalidServerCertificate_Click(object sender, EventArgs e)
        {
            if (this.lblShowInvalidServerCertificate.Tag != null)
            {
                // Only TestConnection sets this Tag, always to an X509Certificate2, and it clears
                // the Tag again at the start of each test.
                var cert = this.lblShowInvalidServerCertificate.Tag as X509Certificate2;

                if (cert != null)
                {
                    CertificateUtil.ShowCertificateInSystemViewer(cert, this.Handle);
                }
            }
            else
            {
                MessageBox.Show("Kein Zertifikat zum Anzeigen vorhanden", "Zertifikat nicht gefunden", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        private void btnApplyAddClienCertificate_Click(object sender, EventArgs e)
        {
            // The previous certificate is discarded first. A cancelled, missing or failed import
            // therefore leaves no certificate, and a later save stores none.
            lblHasImportedCertificateInDatabase.Tag = null;

            // The link is disabled together with clearing the Tag, so it cannot point to a
            // certificate that has been discarded.
            lblShowImportedClientCertificate.Enabled = false;

            // The file is checked again because the button state may be older than the current
            // text.
            if (string.IsNullOrEmpty(txtImportCertificatePath.Text) == false && File.Exists(txtImportCertificatePath.Text))
            {
                string password = null;

                // The prompt hides the typed input and is shown modally. Its nullable result
                // follows the WPF dialog convention.
                PromptBox pb = new PromptBox { Title = "Containerpasswort", Prompt = "Bitte geben Sie ggf. das Passwort für den Zertifikatscontainer ein:", HideInput = true };

                bool? dr = pb.ShowDialog();

                // Only an explicit true result takes the input. False or null leave password null.
                if (dr.HasValue && dr.Value == true)
                {
                    password = pb.InputText;
                }

                // A cancelled prompt or an empty input tries to open the file without a password,
                // which is also how single .cer files are read.
                if (!string.IsNullOrEmpty(password))
                {
                    try
                    {
                        // A wrong password or unreadable file throws here and is reported. The Tag
                        // then stays null from the reset at the top.
                        X509Certificate2 cert = new X509Certificate2(File.ReadAllBytes(txtImportCertificatePath.Text), password, X509KeyStorageFlags.Exportable);
                        lblHasImportedCertificateInDatabase.Tag = cert;
                        lblShowImportedClientCertificate.Enabled = true;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Fehler beim Importieren des Zertifikates: " + ex.Message, "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    try
                    {
                        // This is the same load with an empty password. The two branches differ
                        // only in the password passed.
                        X509Certificate2 cert = new X509Certificate2(File.ReadAllBytes(txtImportCertificatePath.Text), string.Empty, X509KeyStorageFlags.Exportable);
                        lblHasImportedCertificateInDatabase.Tag = cert;
                        lblShowImportedClientCertificate.Enabled = true;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Fehler beim Importieren des Zertifikates: " + ex.Message, "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void txtImportCertificatePath_TextChanged(object sender, EventArgs e)
        {
            // Texts shorter than four characters leave the button state unchanged.
            if (string.IsNullOrEmpty(txtImportCertificatePath.Text) == false && txtImportCertificatePath.Text.Length >= 4)
            {
                // Once the text has four or more characters, the button state is recomputed from
                // the file's existence on each change. Shortening the text below four characters
                // keeps the last state.
                this.btnApplyAddClienCertificate.Enabled = File.Exists(this.txtImportCertificatePath.Text);
            }
        }

        private void btnImportCertificatePath_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // The filter offers two choices: PKCS#12 containers with .p12 or .pfx, and single .cer
            // certificates.
            ofd.Filter = "Zertifikatscontainer (*.p12, *.pfx)|*.p12;*.pfx|Einzelnes Zertifikat (*.cer)|*.cer";
            ofd.AutoUpgradeEnabled = true;
            ofd.Multiselect = false;
            ofd.SupportMultiDottedExtensions = true;
            ofd.Title = "Bitte Zertifikatscontainer auswählen ...";
            DialogResult result1 = ofd.ShowDialog();

            if (result1 == DialogResult.OK)
            {
                // Setting the text raises txtImportCertificatePath_TextChanged, which enables the
                // apply button if the file exists. The certificate is read only when that button
                // is clicked.
                this.txtImportCertificatePath.Text = ofd.FileName;
            }
        }

        private void lblShowImportedClientCertificate_Click(object sender, EventArgs e)
        {
            if (this.lblHasImportedCertificateInDatabase.Tag != null)
            {
                // This Tag is set by the loader and by btnApplyAddClienCertificate_Click, always
                // as an X509Certificate2 or null.
                var cert = this.lblHasImportedCertificateInDatabase.Tag as X509Certificate2;

                if (cert != null)
                {
                    CertificateUtil.ShowCertificateInSystemViewer(cert, this.Handle);
                }
                else
                {
                    // Reached only when the Tag holds an object that is not an X509Certificate2.
                    MessageBox.Show("Das Zertifikat kann nicht angezeigt werden.", "Ungültiges Zertifikat", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("Kein Zertifikat zum Anzeigen vorhanden", "Zertifikat nicht gefunden", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The thumbprint is copied into the field that is saved as the server certificate
        /// thumbprint whenever TLS is on.
        /// </summary>
        private void lblApplyThumbprint_Click(object sender, EventArgs e)
        {
            if (this.lblShowInvalidServerCertificate.Tag != null)
            {
                X509Certificate2 cert = this.lblShowInvalidServerCertificate.Tag as X509Certificate2;

                if (cert != null)
                {
                    // Thumbprint is the hex form of the certificate's SHA-1 hash. The relax
                    // checkbox is left unchanged, so under TLS the value is saved even if that box
                    // is off.
                    this.tbInvalidServerCertThumbprint.Text = cert.Thumbprint;
                }
            }
            else
            {
                MessageBox.Show("Kein Zertifikat zum Übernehmen vorhanden", "Zertifikat nicht gefunden", MessageBoxButtons.OK,
                   MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Disposing components also releases imageList1 and toolTip1, which were created with that
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires the handlers that are active from the start:
        /// the test button, relax checkbox, import buttons, path box and the three links. It also
        /// sets the initial states, including port "80", the TLS group, credential fields,
        /// thumbprint and store combos all disabled, and the apply button disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectorConfigurationOptionPage));
            this.gbGeneral = new System.Windows.Forms.GroupBox();
            this.lblConnectionStatus = new System.Windows.Forms.TextBox();
            this.btnTestConnection = new System.Windows.Forms.Button();
            this.gbTLS = new System.Windows.Forms.GroupBox();
            this.tabClientCert = new System.Windows.Forms.TabControl();
            this.tabCertFromDB = new System.Windows.Forms.TabPage();
            this.btnApplyAddClienCertificate = new System.Windows.Forms.Button();
            this.btnImportCertificatePath = new System.Windows.Forms.Button();
            this.txtImportCertificatePath = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblShowImportedClientCertificate = new System.Windows.Forms.Label();
            this.lblHasImportedCertificateInDatabase = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tabCertFromSystemStore = new System.Windows.Forms.TabPage();
            this.cboStoreName = new System.Windows.Forms.ComboBox();
            this.cboStoreLocation = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblStoreLocation = new System.Windows.Forms.Label();
            this.tbCertThumbprint = new System.Windows.Forms.TextBox();
            this.lblCertThumbprint = new System.Windows.Forms.Label();
            this.lblShowInvalidServerCertificate = new System.Windows.Forms.Label();
            this.tbInvalidServerCertThumbprint = new System.Windows.Forms.TextBox();
            this.lblInvalidServerCertThumbprint = new System.Windows.Forms.Label();
            this.cbrelaxServerCertValidation = new System.Windows.Forms.CheckBox();
            this.tbTLSPassword = new System.Windows.Forms.TextBox();
            this.tbTLSUsername = new System.Windows.Forms.TextBox();
            this.lblTLSPassword = new System.Windows.Forms.Label();
            this.lblTLSUsername = new System.Windows.Forms.Label();
            this.rbTLSCertificate = new System.Windows.Forms.RadioButton();
            this.rbTLSBasicAuth = new System.Windows.Forms.RadioButton();
            this.rbTLSNoAuth = new System.Windows.Forms.RadioButton();
            this.tbPort = new System.Windows.Forms.TextBox();
            this.tbHostAddress = new System.Windows.Forms.TextBox();
            this.chkCrypto = new System.Windows.Forms.CheckBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.lblHostAddress = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblApplyThumbprint = new System.Windows.Forms.Label();
            this.gbGeneral.SuspendLayout();
            this.gbTLS.SuspendLayout();
            this.tabClientCert.SuspendLayout();
            this.tabCertFromDB.SuspendLayout();
            this.tabCertFromSystemStore.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbGeneral
            // 
            this.gbGeneral.Controls.Add(this.lblConnectionStatus);
            this.gbGeneral.Controls.Add(this.btnTestConnection);
            this.gbGeneral.Controls.Add(this.gbTLS);
            this.gbGeneral.Controls.Add(this.tbPort);
            this.gbGeneral.Controls.Add(this.tbHostAddress);
            this.gbGeneral.Controls.Add(this.chkCrypto);
            this.gbGeneral.Controls.Add(this.lblPort);
            this.gbGeneral.Controls.Add(this.lblHostAddress);
            this.gbGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbGeneral.Location = new System.Drawing.Point(0, 0);
            this.gbGeneral.Name = "gbGeneral";
            this.gbGeneral.Size = new System.Drawing.Size(423, 417);
            this.gbGeneral.TabIndex = 0;
            this.gbGeneral.TabStop = false;
            this.gbGeneral.Text = "Verbindungseinstellungen";
            // 
            // lblConnectionStatus
            // 
            this.lblConnectionStatus.BackColor = System.Drawing.SystemColors.Control;
            this.lblConnectionStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblConnectionStatus.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblConnectionStatus.Location = new System.Drawing.Point(9, 103);
            this.lblConnectionStatus.Multiline = true;
            this.lblConnectionStatus.Name = "lblConnectionStatus";
            this.lblConnectionStatus.ReadOnly = true;
            this.lblConnectionStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.lblConnectionStatus.Size = new System.Drawing.Size(397, 33);
            this.lblConnectionStatus.TabIndex = 13;
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.Image = ((System.Drawing.Image)(resources.GetObject("btnTestConnection.Image")));
            this.btnTestConnection.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTestConnection.Location = new System.Drawing.Point(9, 67);
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.Size = new System.Drawing.Size(397, 26);
            this.btnTestConnection.TabIndex = 6;
            this.btnTestConnection.Text = "Verbindung testen";
            this.btnTestConnection.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnTestConnection.UseVisualStyleBackColor = true;
            this.btnTestConnection.Click += new System.EventHandler(this.btnTestConnection_Click);
            // 
            // gbTLS
            // 
            this.gbTLS.Controls.Add(this.lblApplyThumbprint);
            this.gbTLS.Controls.Add(this.tabClientCert);
            this.gbTLS.Controls.Add(this.lblShowInvalidServerCertificate);
            this.gbTLS.Controls.Add(this.tbInvalidServerCertThumbprint);
            this.gbTLS.Controls.Add(this.lblInvalidServerCertThumbprint);
            this.gbTLS.Controls.Add(this.cbrelaxServerCertValidation);
            this.gbTLS.Controls.Add(this.tbTLSPassword);
            this.gbTLS.Controls.Add(this.tbTLSUsername);
            this.gbTLS.Controls.Add(this.lblTLSPassword);
            this.gbTLS.Controls.Add(this.lblTLSUsername);
            this.gbTLS.Controls.Add(this.rbTLSCertificate);
            this.gbTLS.Controls.Add(this.rbTLSBasicAuth);
            this.gbTLS.Controls.Add(this.rbTLSNoAuth);
            this.gbTLS.Enabled = false;
            this.gbTLS.Location = new System.Drawing.Point(3, 142);
            this.gbTLS.Name = "gbTLS";
            this.gbTLS.Size = new System.Drawing.Size(417, 264);
            this.gbTLS.TabIndex = 5;
            this.gbTLS.TabStop = false;
            this.gbTLS.Text = "TLS-Einstellungen";
            // 
            // tabClientCert
            // 
            this.tabClientCert.Controls.Add(this.tabCertFromDB);
            this.tabClientCert.Controls.Add(this.tabCertFromSystemStore);
            this.tabClientCert.Location = new System.Drawing.Point(12, 99);
            this.tabClientCert.Name = "tabClientCert";
            this.tabClientCert.SelectedIndex = 0;
            this.tabClientCert.ShowToolTips = true;
            this.tabClientCert.Size = new System.Drawing.Size(402, 103);
            this.tabClientCert.TabIndex = 17;
            // 
            // tabCertFromDB
            // 
            this.tabCertFromDB.BackColor = System.Drawing.SystemColors.Control;
            this.tabCertFromDB.Controls.Add(this.btnApplyAddClienCertificate);
            this.tabCertFromDB.Controls.Add(this.btnImportCertificatePath);
            this.tabCertFromDB.Controls.Add(this.txtImportCertificatePath);
            this.tabCertFromDB.Controls.Add(this.label2);
            this.tabCertFromDB.Controls.Add(this.lblShowImportedClientCertificate);
            this.tabCertFromDB.Controls.Add(this.lblHasImportedCertificateInDatabase);
            this.tabCertFromDB.Location = new System.Drawing.Point(4, 22);
            this.tabCertFromDB.Name = "tabCertFromDB";
            this.tabCertFromDB.Padding = new System.Windows.Forms.Padding(3);
            this.tabCertFromDB.Size = new System.Drawing.Size(394, 77);
            this.tabCertFromDB.TabIndex = 0;
            this.tabCertFromDB.Text = "Importiertes Zertifikat";
            this.toolTip1.SetToolTip(this.tabCertFromDB, resources.GetString("tabCertFromDB.ToolTip"));
            // 
            // btnApplyAddClienCertificate
            // 
            this.btnApplyAddClienCertificate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApplyAddClienCertificate.Enabled = false;
            this.btnApplyAddClienCertificate.Image = Resources.Ok_24;
            this.btnApplyAddClienCertificate.Location = new System.Drawing.Point(357, 44);
            this.btnApplyAddClienCertificate.Name = "btnApplyAddClienCertificate";
            this.btnApplyAddClienCertificate.Size = new System.Drawing.Size(30, 30);
            this.btnApplyAddClienCertificate.TabIndex = 21;
            this.toolTip1.SetToolTip(this.btnApplyAddClienCertificate, "Zertifikatscontainer öffnen und Zertifikat(e) übernehmen");
            this.btnApplyAddClienCertificate.UseVisualStyleBackColor = true;
            this.btnApplyAddClienCertificate.Click += new System.EventHandler(this.btnApplyAddClienCertificate_Click);
            // 
            // btnImportCertificatePath
            // 
            this.btnImportCertificatePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportCertificatePath.Location = new System.Drawing.Point(323, 47);
            this.btnImportCertificatePath.Name = "btnImportCertificatePath";
            this.btnImportCertificatePath.Size = new System.Drawing.Size(30, 23);
            this.btnImportCertificatePath.TabIndex = 20;
            this.btnImportCertificatePath.Text = "...";
            this.btnImportCertificatePath.UseVisualStyleBackColor = true;
            this.btnImportCertificatePath.Click += new System.EventHandler(this.btnImportCertificatePath_Click);
            // 
            // txtImportCertificatePath
            // 
            this.txtImportCertificatePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtImportCertificatePath.Location = new System.Drawing.Point(15, 49);
            this.txtImportCertificatePath.Name = "txtImportCertificatePath";
            this.txtImportCertificatePath.Size = new System.Drawing.Size(302, 20);
            this.txtImportCertificatePath.TabIndex = 19;
            this.txtImportCertificatePath.TextChanged += new System.EventHandler(this.txtImportCertificatePath_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(187, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "Neues Zertifikat aus Datei importieren:";
            // 
            // lblShowImportedClientCertificate
            // 
            this.lblShowImportedClientCertificate.AutoSize = true;
            this.lblShowImportedClientCertificate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShowImportedClientCertificate.Enabled = false;
            this.lblShowImportedClientCertificate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShowImportedClientCertificate.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblShowImportedClientCertificate.Location = new System.Drawing.Point(240, 11);
            this.lblShowImportedClientCertificate.Name = "lblShowImportedClientCertificate";
            this.lblShowImportedClientCertificate.Size = new System.Drawing.Size(94, 13);
            this.lblShowImportedClientCertificate.TabIndex = 17;
            this.lblShowImportedClientCertificate.Text = "Details anzeigen...";
            this.lblShowImportedClientCertificate.Click += new System.EventHandler(this.lblShowImportedClientCertificate_Click);
            // 
            // lblHasImportedCertificateInDatabase
            // 
            this.lblHasImportedCertificateInDatabase.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblHasImportedCertificateInDatabase.ImageIndex = 1;
            this.lblHasImportedCertificateInDatabase.ImageList = this.imageList1;
            this.lblHasImportedCertificateInDatabase.Location = new System.Drawing.Point(12, 7);
            this.lblHasImportedCertificateInDatabase.Name = "lblHasImportedCertificateInDatabase";
            this.lblHasImportedCertificateInDatabase.Size = new System.Drawing.Size(210, 20);
            this.lblHasImportedCertificateInDatabase.TabIndex = 0;
            this.lblHasImportedCertificateInDatabase.Text = "Zertifikat liegt in der Datenbank vor: ";
            this.lblHasImportedCertificateInDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ok.png");
            this.imageList1.Images.SetKeyName(1, "error.png");
            // 
            // tabCertFromSystemStore
            // 
            this.tabCertFromSystemStore.BackColor = System.Drawing.SystemColors.Control;
            this.tabCertFromSystemStore.Controls.Add(this.cboStoreName);
            this.tabCertFromSystemStore.Controls.Add(this.cboStoreLocation);
            this.tabCertFromSystemStore.Controls.Add(this.label1);
            this.tabCertFromSystemStore.Controls.Add(this.lblStoreLocation);
            this.tabCertFromSystemStore.Controls.Add(this.tbCertThumbprint);
            this.tabCertFromSystemStore.Controls.Add(this.lblCertThumbprint);
            this.tabCertFromSystemStore.Location = new System.Drawing.Point(4, 22);
            this.tabCertFromSystemStore.Name = "tabCertFromSystemStore";
            this.tabCertFromSystemStore.Padding = new System.Windows.Forms.Padding(3);
            this.tabCertFromSystemStore.Size = new System.Drawing.Size(394, 77);
            this.tabCertFromSystemStore.TabIndex = 1;
            this.tabCertFromSystemStore.Text = "Zertifikat aus dem Windows-Zertifikatsspeicher";
            this.toolTip1.SetToolTip(this.tabCertFromSystemStore, resources.GetString("tabCertFromSystemStore.ToolTip"));
            // 
            // cboStoreName
            // 
            this.cboStoreName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStoreName.Enabled = false;
            this.cboStoreName.FormattingEnabled = true;
            this.cboStoreName.Location = new System.Drawing.Point(127, 49);
            this.cboStoreName.Name = "cboStoreName";
            this.cboStoreName.Size = new System.Drawing.Size(260, 21);
            this.cboStoreName.TabIndex = 18;
            // 
            // cboStoreLocation
            // 
            this.cboStoreLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStoreLocation.Enabled = false;
            this.cboStoreLocation.FormattingEnabled = true;
            this.cboStoreLocation.Location = new System.Drawing.Point(127, 26);
            this.cboStoreLocation.Name = "cboStoreLocation";
            this.cboStoreLocation.Size = new System.Drawing.Size(260, 21);
            this.cboStoreLocation.TabIndex = 17;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Name des Speichers:";
            // 
            // lblStoreLocation
            // 
            this.lblStoreLocation.AutoSize = true;
            this.lblStoreLocation.Location = new System.Drawing.Point(12, 29);
            this.lblStoreLocation.Name = "lblStoreLocation";
            this.lblStoreLocation.Size = new System.Drawing.Size(113, 13);
            this.lblStoreLocation.TabIndex = 15;
            this.lblStoreLocation.Text = "Zertifikats-Speicherort:";
            // 
            // tbCertThumbprint
            // 
            this.tbCertThumbprint.Enabled = false;
            this.tbCertThumbprint.Location = new System.Drawing.Point(127, 4);
            this.tbCertThumbprint.Name = "tbCertThumbprint";
            this.tbCertThumbprint.Size = new System.Drawing.Size(260, 20);
            this.tbCertThumbprint.TabIndex = 14;
            // 
            // lblCertThumbprint
            // 
            this.lblCertThumbprint.AutoSize = true;
            this.lblCertThumbprint.Location = new System.Drawing.Point(12, 7);
            this.lblCertThumbprint.Name = "lblCertThumbprint";
            this.lblCertThumbprint.Size = new System.Drawing.Size(112, 13);
            this.lblCertThumbprint.TabIndex = 13;
            this.lblCertThumbprint.Text = "Zertifikats-Thumbprint:";
            // 
            // lblShowInvalidServerCertificate
            // 
            this.lblShowInvalidServerCertificate.AutoSize = true;
            this.lblShowInvalidServerCertificate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShowInvalidServerCertificate.Enabled = false;
            this.lblShowInvalidServerCertificate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShowInvalidServerCertificate.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblShowInvalidServerCertificate.Location = new System.Drawing.Point(256, 245);
            this.lblShowInvalidServerCertificate.Name = "lblShowInvalidServerCertificate";
            this.lblShowInvalidServerCertificate.Size = new System.Drawing.Size(147, 13);
            this.lblShowInvalidServerCertificate.TabIndex = 16;
            this.lblShowInvalidServerCertificate.Text = "Ungültiges Zertifikat anzeigen";
            this.lblShowInvalidServerCertificate.Click += new System.EventHandler(this.lblShowInvalidServerCertificate_Click);
            // 
            // tbInvalidServerCertThumbprint
            // 
            this.tbInvalidServerCertThumbprint.Enabled = false;
            this.tbInvalidServerCertThumbprint.Location = new System.Drawing.Point(143, 222);
            this.tbInvalidServerCertThumbprint.Name = "tbInvalidServerCertThumbprint";
            this.tbInvalidServerCertThumbprint.Size = new System.Drawing.Size(260, 20);
            this.tbInvalidServerCertThumbprint.TabIndex = 15;
            // 
            // lblInvalidServerCertThumbprint
            // 
            this.lblInvalidServerCertThumbprint.AutoSize = true;
            this.lblInvalidServerCertThumbprint.Enabled = false;
            this.lblInvalidServerCertThumbprint.Location = new System.Drawing.Point(28, 225);
            this.lblInvalidServerCertThumbprint.Name = "lblInvalidServerCertThumbprint";
            this.lblInvalidServerCertThumbprint.Size = new System.Drawing.Size(112, 13);
            this.lblInvalidServerCertThumbprint.TabIndex = 14;
            this.lblInvalidServerCertThumbprint.Text = "Zertifikats-Thumbprint:";
            // 
            // cbrelaxServerCertValidation
            // 
            this.cbrelaxServerCertValidation.Image = Resources.Help_16;
            this.cbrelaxServerCertValidation.Location = new System.Drawing.Point(6, 200);
            this.cbrelaxServerCertValidation.Name = "cbrelaxServerCertValidation";
            this.cbrelaxServerCertValidation.Size = new System.Drawing.Size(232, 26);
            this.cbrelaxServerCertValidation.TabIndex = 13;
            this.cbrelaxServerCertValidation.Text = "Ungültiges TLS-Serverzertifikat zulassen";
            this.cbrelaxServerCertValidation.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip1.SetToolTip(this.cbrelaxServerCertValidation, resources.GetString("cbrelaxServerCertValidation.ToolTip"));
            this.cbrelaxServerCertValidation.UseVisualStyleBackColor = true;
            this.cbrelaxServerCertValidation.CheckedChanged += new System.EventHandler(this.cbrelaxServerCertValidation_CheckedChanged);
            // 
            // tbTLSPassword
            // 
            this.tbTLSPassword.Enabled = false;
            this.tbTLSPassword.Location = new System.Drawing.Point(259, 53);
            this.tbTLSPassword.Name = "tbTLSPassword";
            this.tbTLSPassword.PasswordChar = '*';
            this.tbTLSPassword.Size = new System.Drawing.Size(144, 20);
            this.tbTLSPassword.TabIndex = 6;
            // 
            // tbTLSUsername
            // 
            this.tbTLSUsername.Enabled = false;
            this.tbTLSUsername.Location = new System.Drawing.Point(112, 53);
            this.tbTLSUsername.Name = "tbTLSUsername";
            this.tbTLSUsername.Size = new System.Drawing.Size(83, 20);
            this.tbTLSUsername.TabIndex = 5;
            // 
            // lblTLSPassword
            // 
            this.lblTLSPassword.AutoSize = true;
            this.lblTLSPassword.Location = new System.Drawing.Point(201, 56);
            this.lblTLSPassword.Name = "lblTLSPassword";
            this.lblTLSPassword.Size = new System.Drawing.Size(55, 13);
            this.lblTLSPassword.TabIndex = 4;
            this.lblTLSPassword.Text = "Kennwort:";
            // 
            // lblTLSUsername
            // 
            this.lblTLSUsername.AutoSize = true;
            this.lblTLSUsername.Location = new System.Drawing.Point(28, 56);
            this.lblTLSUsername.Name = "lblTLSUsername";
            this.lblTLSUsername.Size = new System.Drawing.Size(78, 13);
            this.lblTLSUsername.TabIndex = 3;
            this.lblTLSUsername.Text = "Benutzername:";
            // 
            // rbTLSCertificate
            // 
            this.rbTLSCertificate.AutoSize = true;
            this.rbTLSCertificate.Location = new System.Drawing.Point(6, 76);
            this.rbTLSCertificate.Name = "rbTLSCertificate";
            this.rbTLSCertificate.Size = new System.Drawing.Size(319, 17);
            this.rbTLSCertificate.TabIndex = 2;
            this.rbTLSCertificate.TabStop = true;
            this.rbTLSCertificate.Text = "TLS mit Zertifikats-Überprüfung; Angaben zum Client-Zertifikat:";
            this.rbTLSCertificate.UseVisualStyleBackColor = true;
            // 
            // rbTLSBasicAuth
            // 
            this.rbTLSBasicAuth.AutoSize = true;
            this.rbTLSBasicAuth.Location = new System.Drawing.Point(6, 36);
            this.rbTLSBasicAuth.Name = "rbTLSBasicAuth";
            this.rbTLSBasicAuth.Size = new System.Drawing.Size(161, 17);
            this.rbTLSBasicAuth.TabIndex = 1;
            this.rbTLSBasicAuth.TabStop = true;
            this.rbTLSBasicAuth.Text = "TLS mit Basic-Authentication";
            this.rbTLSBasicAuth.UseVisualStyleBackColor = true;
            // 
            // rbTLSNoAuth
            // 
            this.rbTLSNoAuth.AutoSize = true;
            this.rbTLSNoAuth.Location = new System.Drawing.Point(6, 13);
            this.rbTLSNoAuth.Name = "rbTLSNoAuth";
            this.rbTLSNoAuth.Size = new System.Drawing.Size(274, 17);
            this.rbTLSNoAuth.TabIndex = 0;
            this.rbTLSNoAuth.TabStop = true;
            this.rbTLSNoAuth.Text = "TLS ohne (d.h. mit anonymer) Client-Authentifizierung";
            this.rbTLSNoAuth.UseVisualStyleBackColor = true;
            // 
            // tbPort
            // 
            this.tbPort.Location = new System.Drawing.Point(346, 39);
            this.tbPort.MaxLength = 6;
            this.tbPort.Name = "tbPort";
            this.tbPort.Size = new System.Drawing.Size(60, 20);
            this.tbPort.TabIndex = 4;
            this.tbPort.Text = "80";
            // 
            // tbHostAddress
            // 
            this.tbHostAddress.Location = new System.Drawing.Point(90, 39);
            this.tbHostAddress.Name = "tbHostAddress";
            this.tbHostAddress.Size = new System.Drawing.Size(215, 20);
            this.tbHostAddress.TabIndex = 3;
            // 
            // chkCrypto
            // 
            this.chkCrypto.AutoSize = true;
            this.chkCrypto.Location = new System.Drawing.Point(9, 18);
            this.chkCrypto.Name = "chkCrypto";
            this.chkCrypto.Size = new System.Drawing.Size(235, 17);
            this.chkCrypto.TabIndex = 1;
            this.chkCrypto.Text = "verschlüsselte Verbindung verwenden (TLS)";
            this.chkCrypto.UseVisualStyleBackColor = true;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(311, 42);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(29, 13);
            this.lblPort.TabIndex = 1;
            this.lblPort.Text = "Port:";
            // 
            // lblHostAddress
            // 
            this.lblHostAddress.AutoSize = true;
            this.lblHostAddress.Location = new System.Drawing.Point(6, 42);
            this.lblHostAddress.Name = "lblHostAddress";
            this.lblHostAddress.Size = new System.Drawing.Size(78, 13);
            this.lblHostAddress.TabIndex = 2;
            this.lblHostAddress.Text = "Serveradresse:";
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 300;
            this.toolTip1.AutoPopDelay = 15000;
            this.toolTip1.InitialDelay = 300;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 60;
            this.toolTip1.ShowAlways = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "Hinweis";
            // 
            // lblApplyThumbprint
            // 
            this.lblApplyThumbprint.AutoSize = true;
            this.lblApplyThumbprint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblApplyThumbprint.Enabled = false;
            this.lblApplyThumbprint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblApplyThumbprint.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblApplyThumbprint.Location = new System.Drawing.Point(281, 205);
            this.lblApplyThumbprint.Name = "lblApplyThumbprint";
            this.lblApplyThumbprint.Size = new System.Drawing.Size(122, 13);
            this.lblApplyThumbprint.TabIndex = 18;
            this.lblApplyThumbprint.Text = "Thumbprint übernehmen";
            this.lblApplyThumbprint.Click += new System.EventHandler(this.lblApplyThumbprint_Click);
            // 
            // ConnectorConfigurationOptionPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.gbGeneral);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "ConnectorConfigurationOptionPage";
            this.Size = new System.Drawing.Size(423, 417);
            this.gbGeneral.ResumeLayout(false);
            this.gbGeneral.PerformLayout();
            this.gbTLS.ResumeLayout(false);
            this.gbTLS.PerformLayout();
            this.tabClientCert.ResumeLayout(false);
            this.tabCertFromDB.ResumeLayout(false);
            this.tabCertFromDB.PerformLayout();
            this.tabCertFromSystemStore.ResumeLayout(false);
            this.tabCertFromSystemStore.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
