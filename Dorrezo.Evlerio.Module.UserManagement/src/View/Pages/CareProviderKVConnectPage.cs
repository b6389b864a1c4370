/*
 * Windows Forms page for entering, testing and storing a care provider's KVConnect account data,
 * and for managing that provider's certificate containers through IKVConnectManagementService.
 * Each time the page is shown it clears its controls and loads the stored credentials on the UI
 * context. Only when the account is marked activated does it list the containers in a tree with a
 * valid group and a no-longer-valid group. Edits to the text boxes flow through
 * LocalControlChanged into the shared kvcCreds object, which the test, password-change and save
 * paths send to the service. A per-provider PIN cached in pinContainer unlocks PKCS#12 containers,
 * sends CSRs, downloads accepted certificates and imports external containers; several failures
 * clear it so the next action asks again.
 */
using System.Collections.Generic;
using System.Text;

namespace Dorrezo.Evlerio.Module.UserManagement.View.Pages
{
	using Dorrezo.Evlerio.Module.UserManagement.View.Base;
	using Dorrezo.Evlerio.Client;
	using Dorrezo.Evlerio.Client.Dialogs;
	using Dorrezo.Evlerio.Security;
	using System;
	using System.Threading.Tasks;
	using System.Threading;
	using System.Windows.Forms;
	using Infragistics.Win.UltraWinEditors;
    using SOLVORO.Evlerio.Services.Communication.Contract;
	using System.Security;
	using System.Runtime.InteropServices;
	using Dorrezo.Evlerio.Client.UI;
	using SR = Dorrezo.Evlerio.Module.UserManagement.SR;
	using PinBox = SOLVORO.Evlerio.GUI.WPF.Dialogs.PinBox;

    /// <summary>
    /// KVConnect-Seite eines Behandlers
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
	public class CareProviderKVConnectPage : ViewPageUMBase
	{
		#region Fields
        /// <summary>
        /// Looked up once from the service manager when the page is built. Most methods check it
        /// for null and then either show a configuration error or skip backend work.
        /// </summary>
        private IKVConnectManagementService _kvConnectMgntService = Dorrezo.Common.Services.ServiceManager.GetService<IKVConnectManagementService>();
        private CareProviderData _CareProviderData;
		private CareProvider _CareProvider = null;
		/// <summary>
		/// In-memory credentials shared by the text boxes, the credential test, the password change
		/// and ApplyChanges. Null until loaded from the database or until something is typed.
		/// </summary>
		private KVConnectCredentials kvcCreds = null;
		/// <summary>
		/// PIN cache keyed by care provider ID. A null value and a missing key both mean no PIN is
		/// known, so readers check ContainsKey and null before use.
		/// </summary>
		private Dictionary<long, SecureString> pinContainer = new Dictionary<long, SecureString>();
		/// <summary>
		/// Set from the reference-system checkbox and passed to each backend call that takes a
		/// test-system flag.
		/// </summary>
		bool useTestSystem = false;
		/// <summary>
		/// Most recent exception caught on this page; CheckCredentials shows its message when login
		/// yields no UID.
		/// </summary>
		private Exception lastError = null;
		/// <summary>
		/// Number of stored containers without a ValidUntil date, as counted by
		/// CheckCertificateState. CheckExistingCertsAndAskForAck asks for confirmation when it is
		/// above zero.
		/// </summary>
		private int validCertificatesCount = 0;
		/// <summary>
		/// True while RefreshCertificateListView rebuilds the tree, so that selection and click
		/// events raised by the rebuild do not open containers or ask for a PIN.
		/// </summary>
		private bool initialising = false;
		#endregion

        private Label lblUsername;
        private GroupBox groupBox1;
        private TextBox txtUsername;
        private TextBox txtPW;
        private Label lblPW;
        private Button btnChangePassword;
        private Button btnTestCredentials;
        private GroupBox gbCertificates;
        private Label lblCertStatus;
        private Label lblCsrId;
        private Label lblBackend;
        private Label lblServerVersion;
        private Label lblCredentialsStatus;
        private Label lblCsrStatus;
        private UltraCheckEditor uchk_RefSystem;
        private Button btnAddCertificate;
        private Label lblExistingCerts;
        private TreeView tvCertificates;
        private Button btnImportCerts;
        private Dorrezo.Evlerio.Module.UserManagement.Controls.CertificateViewer certViewer;
        private Button btnRevokeCertificate;
        private ToolTip toolTip1;
        private Label label1;
        private Button btnExportCertificateToClientFS;
        private Label lblZertifikatFilesystemInfo;
        
        /// <summary>
        /// Raised from LocalControlChanged only once OnVisibleChanged has set PageWasInitialized.
        /// </summary>
        internal event EventHandler KVConnectHasChanged;

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public CareProviderKVConnectPage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			Description = SR.CareProviderSelection_KVConnect;
			Key = PageKeys.CareProviderKVConnectPage;
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Binds the page to the selected security object. Without one the page is disabled and
		/// nothing else is set up. Care provider data comes from the CareProvider object when the
		/// object is one, otherwise from the base triple's data object. Credentials and
		/// certificates are not loaded here but in OnVisibleChanged.
		/// </summary>
		protected override void InitializePage(TripleOfSBOD TripleOfBSOD)
		{
			base.InitializePage(TripleOfBSOD);
			// Stays false until OnVisibleChanged finds the page nested in its host, which keeps
			// KVConnectHasChanged silent until then.
			this.PageWasInitialized = false;
			if (TripleOfBSOD.SecurityBusinessObject != null)
				this.Enabled = true;
			else
			{
				this.Enabled = false;
				return;
			}
			_CareProvider = TripleOfBSOD.SecurityBusinessObject as CareProvider;
			if (_CareProvider != null)
				_CareProviderData = _CareProvider.Data;
			else
				_CareProviderData = (CareProviderData)base.TripleOfSBOD.SecurityBusinessObjectData;

			this.certViewer.Certificate = null;
			this.btnRevokeCertificate.Enabled = false;
            this.btnExportCertificateToClientFS.Enabled = false;
            this.lblCsrId.Enabled = false;
			
			this.hasChanged = false;
			this.Select(true, true);
		}

		/// <summary>
		/// Returns the credential and certificate controls to the untested state and forgets the
		/// cached PIN for the current provider. Emptying the text boxes fires their TextChanged
		/// handlers when the text actually changes, but SetCredentials ignores empty input, so
		/// kvcCreds itself is not cleared here. The tree nodes are not touched.
		/// </summary>
		private void ResetKVConnectFields()
		{
			this.lblCredentialsStatus.Image = SR.ExclamationMarkBig;
			this.lblCredentialsStatus.Text = "Noch nicht getestet";
			this.txtUsername.Text = string.Empty;
			this.txtPW.Text = string.Empty;
			this.lblCertStatus.Image = SR.ExclamationMarkBig;
			this.lblCsrId.Tag = null;
			this.lblCsrId.Enabled = false;
			this.lblCsrStatus.Text = "CSR:";
			if (_CareProvider != null)
				this.pinContainer[_CareProvider.ID] = null;
			this.certViewer.Certificate = null;
			this.btnRevokeCertificate.Enabled = false;
            this.btnExportCertificateToClientFS.Enabled = false;
			// Reset so CheckExistingCertsAndAskForAck asks nothing until CheckCertificateState
			// counts again.
			this.validCertificatesCount = 0;
		}

		/// <summary>
		/// Loads the stored credentials into kvcCreds and the text boxes. Returns true only when a
		/// password is stored and the account is marked activated. Example: a stored user with a
		/// password but AccountWasActivated false shows "Konto noch nicht aktiviert" and returns
		/// false. No record, no service or any exception resets the fields and returns false; an
		/// exception is also kept in lastError.
		/// </summary>
		private bool CheckCredentialsInDB()
		{
			if (_kvConnectMgntService != null)
			{
				try
				{
					this.kvcCreds = _kvConnectMgntService.GetCredentialsForCareProvider(_CareProvider.ID);
					if (this.kvcCreds != null)
					{
						this.txtUsername.Text = kvcCreds.UserName;
						if (this.kvcCreds.Password != null)
						{
							// The SecureString is copied to an unmanaged BSTR to get a plain
							// string for the text box, and ZeroFreeBSTR zeroes and frees that
							// copy. Setting txtPW.Text fires LocalControlChanged, which rebuilds
							// kvcCreds.Password from the box.
							IntPtr pString = Marshal.SecureStringToBSTR(this.kvcCreds.Password);
							this.txtPW.Text = Marshal.PtrToStringBSTR(pString);
							Marshal.ZeroFreeBSTR(pString);
						}
						else
						{
							this.lblCredentialsStatus.Image = SR.ExclamationMarkBig;
							this.lblCredentialsStatus.Text = "Kontodaten unvollständig";
							return false;
						}
						if (this.kvcCreds.AccountWasActivated)
						{
							this.lblCredentialsStatus.Image = SR.GreenCheckMarkBig;
							this.lblCredentialsStatus.Text = "OK";
							return true;
						}
						else
						{
							this.lblCredentialsStatus.Image = SR.ExclamationMarkBig;
							this.lblCredentialsStatus.Text = "Konto noch nicht aktiviert";
						}
					}
					else
						ResetKVConnectFields();
					return false;
				}
				catch (Exception ex)
				{
                    ResetKVConnectFields();
					this.lastError = ex;
					return false;
				}
			}
			else
				ResetKVConnectFields();
			return false;
		}

		/// <summary>
		/// Reads all containers for the provider and counts those without ValidUntil as valid. The
		/// status icon turns green if at least one exists, and then the tree is rebuilt. Example:
		/// three containers, one of them with a ValidUntil date, give a count of 2 and a green
		/// icon. An empty array gives 0, the warning icon and a tree with only the two group nodes.
		/// Service exceptions are not caught here.
		/// </summary>
		private void CheckCertificateState()
		{
			if (_kvConnectMgntService != null)
			{
				var listeContainer = _kvConnectMgntService.GetAllKeyContainersForCareProvider(_CareProvider.ID);
				this.lblCertStatus.Image = SR.ExclamationMarkBig;
				validCertificatesCount = 0;
				if (listeContainer.Length > 0)
				{
                    foreach (var cont in listeContainer)
                    {
                        if (cont.ValidUntil == null)
                        {
                            validCertificatesCount++;
                            this.lblCertStatus.Image = SR.GreenCheckMarkBig;
                        }
                    }
				}
				else
					validCertificatesCount = 0;
				RefreshCertificateListView(listeContainer);
			}

		}

		/// <summary>
		/// Rebuilds the tree with a valid group and an invalid group. Each container becomes a
		/// child node whose Tag is the container and whose text comes from
		/// OpenContainerAndRefreshNode without prompting, so a container opens only if a PIN is
		/// already cached. The valid group is expanded only when it has children.
		/// </summary>
		private void RefreshCertificateListView(KVConnectCertificateContainer[] certContainerListe)
		{
			// Clearing and refilling the nodes can raise AfterSelect; this flag makes
			// tvCertificates_AfterSelect and tvCertificates_Click ignore those events.
			this.initialising = true;
			this.tvCertificates.Nodes.Clear();
			this.certViewer.Certificate = null;
			TreeNode validNode = new TreeNode("Gültige Zertifikate");
			TreeNode invalidNode = new TreeNode("nicht mehr gültige Zertifikate");
			this.tvCertificates.Nodes.Add(validNode);
			this.tvCertificates.Nodes.Add(invalidNode);

			foreach (KVConnectCertificateContainer kvcCont in certContainerListe)
			{
				TreeNode node = new TreeNode();
				node.Tag = kvcCont;
				// For containers that have no certificate yet, this calls CheckCsrState with
				// mayAskForPin false, which updates the CSR label but never downloads.
				OpenContainerAndRefreshNode(node, false);
				if (kvcCont.ValidUntil != null)
					invalidNode.Nodes.Add(node);
				else
					validNode.Nodes.Add(node);
			}

			if (validNode.Nodes.Count > 0)
				validNode.Expand();

            this.initialising = false;
		}

		/// <summary>
		/// Queries the backend for the CSR status of one certificate and shows it. The service must
		/// exist and the credentials must be filled and activated. Status "999" means accepted: the
		/// refresh link is disabled and, only when mayAskForPin is true, the certificate is
		/// downloaded with the cached or newly entered PIN and the certificate state is reloaded.
		/// With mayAskForPin false, unmet preconditions pass silently; with true they show an error
		/// dialog.
		/// </summary>
		private void CheckCsrState(long certificateId, bool mayAskForPin)
		{
			// Enabled first so the link stays clickable unless the status turns out to be "999".
			this.lblCsrId.Enabled = true;
			if (_kvConnectMgntService != null)
			{
				if ((kvcCreds != null) && (kvcCreds.AreCredentialsFilled) && (kvcCreds.AccountWasActivated))
				{
					string csrStatus = string.Empty;
					try
					{
						csrStatus = _kvConnectMgntService.GetCsrStatus(certificateId, useTestSystem);
					}
					catch (Exception ex)
					{
                        lastError = ex;
						this.lblCsrStatus.Text = "CSR: (Fehler): " + ex.Message;
						return;
					}
					// An empty status leaves the CSR label and the link's Tag as they were.
					if (!string.IsNullOrEmpty(csrStatus))
					{
						this.lblCsrId.Tag = certificateId;
						this.lblCsrStatus.Text = "CSR: " + GetCSRTextForStatus(csrStatus);
						if (csrStatus == "999")
						{
							this.lblCsrId.Enabled = false;
							if (mayAskForPin)
							{
								SecureString pin = pinContainer.ContainsKey(_CareProvider.ID) ? pinContainer[_CareProvider.ID] : null;
								// Uses the cached PIN if there is one, otherwise asks.
								// AskPinFromUser stores the entered PIN in pinContainer, which is
								// why it is read from there again below.
								if ((pin == null && AskPinFromUser()) || (pin != null))
								{
									if (pin == null)
										pin = pinContainer[_CareProvider.ID];
									// The service takes the PIN as a plain string; the unmanaged
									// BSTR copy is zeroed right after conversion.
									IntPtr pinBstr = Marshal.SecureStringToBSTR(pin);
									string pinString = Marshal.PtrToStringBSTR(pinBstr);
									Marshal.ZeroFreeBSTR(pinBstr);
									try
									{
										if (_kvConnectMgntService.DownloadAndSaveCertificate(certificateId, pinString, useTestSystem))
										{
											// Reloading rebuilds the tree. That calls back into
											// this method with mayAskForPin false for any
											// container still without a certificate, so it cannot
											// prompt or download again.
											CheckCertificateState();
										}
										else
										{
											MessageBox.Show("Speichern des Zertifikates fehlgeschlagen", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
										}
									}
									catch (KVConnectException ex)
									{
                                        // Dropping the cached PIN makes the next attempt ask for
                                        // it again. Only KVConnectException is caught here; other
                                        // exceptions propagate to the caller.
                                        pinContainer[_CareProvider.ID] = null;
										MessageBox.Show("Fehler beim Speichern des Zertifikates: \r" + ex.Message, "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
									}
								}
								else
								{
									MessageBox.Show(SR.KVConnect_Error_NoPin, "Pin Erforderlich", MessageBoxButtons.OK, MessageBoxIcon.Error);
									return;
								}
							}
						}
					}
				}
				else
				{
					if (mayAskForPin)
					{
						MessageBox.Show(SR.KVConnect_Error_NoActiveCredentials, "Ungültige Zugangsdaten", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}
			}
			else
			{
				if (mayAskForPin)
					MessageBox.Show(SR.KVConnect_Error_KVCServiceUnavailable, "Fehlkonfiguration", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Turns a numeric CSR status string into "code (text)" using resource strings, and unknown
		/// codes get the status-unknown text. Example: "210" becomes "210 (" +
		/// SR.KVConnect_CSR_Forwarded_To_CA + ")". ProcessNodeSelection passes the CSRStatus enum's
		/// integer value as text, so an enum value not listed here falls to the default branch.
		/// </summary>
		private string GetCSRTextForStatus(string csrStatus)
		{
			switch (csrStatus)
			{
				case "100":
					return (csrStatus + " (" + SR.KVConnect_CSR_Received + ")");
				case "110":
					return (csrStatus + " (" + SR.KVConnect_Old_Cert_Deleted + ")");
				case "120":
					return (csrStatus + " (" + SR.KVConnect_Old_Cert_Deleted_From_CA + ")");
				case "201":
					return (csrStatus + " (" + SR.KVConnect_CSR_Created + ")");
				case "210":
					return (csrStatus + " (" + SR.KVConnect_CSR_Forwarded_To_CA + ")");
				case "299":
					return (csrStatus + " (" + SR.KVConnect_CSR_Received_From_CA + ")");
				case "399":
					return (csrStatus + " (" + SR.KVConnect_CSR_Published_In_LDAP + ")");
				case "404":
					return (csrStatus + " (" + SR.KVConnect_CSR_Not_Found + ")");
				case "900":
					return (csrStatus + " (" + SR.KVConnect_Internal_Error + ")");
				case "901":
					return (csrStatus + " (" + SR.KVConnect_Canceled_By_New_CSR + ")");
				case "902":
					return (csrStatus + " (" + SR.KVConnect_CSR_Rejected + ")");
				case "903":
					return (csrStatus + " (" + SR.KVConnect_CSR_Wrong_Subject + ")");
				case "999":
					return (csrStatus + " (" + SR.KVConnect_CSR_Successfully_Accepted + ")");
				default:
					return (csrStatus + " (" + SR.KVConnect_CSR_Status_Unknown + ")");
			}
		}

		/// <summary>
		/// Saves kvcCreds through the service when both exist. Incomplete credentials or a false
		/// result show a message and return without setting e.Cancel. An exception switches to page
		/// index 4, cancels the apply and shows the error. Only the path without an early return
		/// sets e.Cancel to false.
		/// </summary>
		protected override void ApplyChanges(System.ComponentModel.CancelEventArgs e)
		{
            base.ApplyChanges(e);
			try
			{
				if ((_kvConnectMgntService != null)&&(kvcCreds != null))
				{
					if(!kvcCreds.AreCredentialsFilled)
                    {
                        MessageBox.Show("Die KVConnect-Zugangsdaten sind unvollständig und können daher nicht gespeichert werden!", "Daten unvollständig", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
					if (!_kvConnectMgntService.SaveCredentialsForCareProvider(_CareProvider.ID, this.kvcCreds))
                    {
                        MessageBox.Show("Die KVConnect-Zugangsdaten konnten nicht gespeichert werden!", "Unbekannter Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
				}
			}
			catch (Exception ex)
			{
                this.lastError = ex;
				SelectPageWithIndex(4);
				e.Cancel = true;
				MessageDialog.ShowError(this, ex.Message);
				return;
			}
            e.Cancel = false;
        }

		/// <summary>
		/// For a provider known only by its data object, the parent tree view refreshes its current
		/// selection before the base discard runs. This requires Parent to be a
		/// TreeDocumentBaseView, or the cast throws.
		/// </summary>
		protected override void Discard(EventArgs e)
		{
			if (TripleOfSBOD.SecurityBusinessObject == null && TripleOfSBOD.SecurityBusinessObjectData is CareProviderData)
				((TreeDocumentBaseView)this.Parent).RefreshCurrentSelection();
			base.Discard(e);
		}

		/// <summary>
		/// On each show the fields are reset and the stored state is reloaded; hiding the page does
		/// nothing beyond the base call.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);

			if (this.Visible)
			{
				// PageWasInitialized is set only when the page has at least three ancestor
				// controls. Before that, control changes do not raise KVConnectHasChanged.
				if (this.Parent != null && this.Parent.Parent != null && this.Parent.Parent.Parent != null)
					this.PageWasInitialized = true;
				ResetKVConnectFields();
				if (_kvConnectMgntService != null)
				{					
                    CancellationTokenSource cts = new CancellationTokenSource();
                    CancellationToken token = cts.Token;
                    // The stored credentials are loaded in a task on the captured UI context, because
                    // loading fills the controls. The continuation
                    // runs on the captured UI context, so the certificate list is only read and
                    // rebuilt on the UI thread, and only when the stored account is marked as
                    // activated.
                    _ = Task.Factory.StartNew<bool>((func) => {
                        return CheckCredentialsInDB();
                    }, null, token, TaskCreationOptions.None, TaskScheduler.FromCurrentSynchronizationContext()).ContinueWith((antecedent) => {
                        // The Result is the return value of CheckCredentialsInDB. When the
                        // credentials are missing or not activated, the tree is not rebuilt.
                        if (antecedent.Result)
                        {
                            CheckCertificateState();
                        }
                    }, token, TaskContinuationOptions.None, TaskScheduler.FromCurrentSynchronizationContext());
                }

                // Cleared after the reset above. The queued credential load runs after this method
                // returns, so the text it writes into the boxes still goes through
                // LocalControlChanged.
                this.hasChanged = false;
            }
		}
		#endregion

		#region Implementation
		#region Local Control Change Evenothandler
		/// <summary>
		/// Handles TextChanged of the user name box, the password box and the password label. The
		/// two boxes are matched by control name and copy their contents into kvcCreds before the
		/// base ControlChanged runs; the label only triggers ControlChanged and the event.
		/// </summary>
		private void LocalControlChanged(object sender, EventArgs e)
		{
			if (sender is TextBox && (string.Compare(((TextBox)sender).Name, this.txtUsername.Name, StringComparison.InvariantCulture) == 0))
				SetCredentials();
			else if (sender is TextBox && (string.Compare(((TextBox)sender).Name, this.txtPW.Name, StringComparison.InvariantCulture) == 0))
				SetCredentials();

			ControlChanged(sender, e);

			if (KVConnectHasChanged != null && this.PageWasInitialized)
			{
				KVConnectHasChanged(sender, e);
			}		
		}

		/// <summary>
		/// Copies non-empty box contents into kvcCreds and creates the object on the first input.
		/// An emptied box leaves the previous value in place. Example: with user "abc" set and the
		/// password box cleared, UserName stays "abc" and Password keeps its old SecureString. Each
		/// password edit builds a new SecureString from the whole text.
		/// </summary>
		private void SetCredentials()
		{
			if (txtUsername.Text.Length > 0 || txtPW.Text.Length > 0)
			{
				if (this.kvcCreds == null)
					this.kvcCreds = new KVConnectCredentials();
				if (txtUsername.Text.Length > 0)
					this.kvcCreds.UserName = txtUsername.Text;
				if (txtPW.Text.Length > 0)
				{
					SecureString sec = new SecureString();
					string tmp = this.txtPW.Text;
					foreach (char c in tmp)
					{
						sec.AppendChar(c);
					}
					kvcCreds.Password = sec;
				}
			}
		}
		#endregion

		private void btnTestCredentials_Click(object sender, EventArgs e)
		{
            CheckCredentials();
		}

		/// <summary>
		/// Stores kvcCreds when the database has no record or a different one, then probes the
		/// backend in three steps: server version, login UID, account details. The outcome sets the
		/// status label and brings AccountWasActivated in line with the backend, saving whenever
		/// the flag flips. When a UID or an empty UID comes back, the password box is disabled.
		/// Nothing happens when the service or kvcCreds is null.
		/// </summary>
		private void CheckCredentials()
		{
            //wenn das KVCService erreichbar ist und die Eingabedaten vorliegen
            if (_kvConnectMgntService != null && kvcCreds != null) 
            {
                var dbCreds = _kvConnectMgntService.GetCredentialsForCareProvider(_CareProvider.ID);
                if (dbCreds == null) //leere DB --> einfach neue Daten speichern!
                {
                    if (_kvConnectMgntService.SaveCredentialsForCareProvider(_CareProvider.ID, kvcCreds) == false)
                    {
                        MessageBox.Show("Die KVConnect-Zugangsdaten konnten nicht gespeichert werden!", "Unbekannter Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else if (kvcCreds == null)
                    kvcCreds = dbCreds;
                else if (!kvcCreds.Equals(dbCreds) && _kvConnectMgntService.SaveCredentialsForCareProvider(_CareProvider.ID, kvcCreds) == false) //DB-Eintrag + Eingabe: wenn letztere ungleich (na logisch), überschreiben
                {
                    MessageBox.Show("Die KVConnect-Zugangsdaten konnten nicht gespeichert werden!", "Unbekannter Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                string serverVersion = null;
                 try // festellen, ob Server erreichbar
                {
                    // Any exception here counts as an unreachable server: the label shows a
                    // connection error and the method stops.
                    serverVersion = _kvConnectMgntService.GetKVConnectServerVersion(_CareProvider.ID, useTestSystem);
                }
                catch (Exception ex1) //nein  - Problem!
                {
                    this.lastError = ex1;

                    this.lblCredentialsStatus.Image = SR.ExclamationMarkBig;
                    this.lblCredentialsStatus.Text = "(Verbindungsfehler)";
                    MessageBox.Show("Fehler beim Versuch, das KBV-Backend anzusprechen: " + ex1.Message, "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // A null or empty version without an exception also counts as no connection and
                // falls to the final else.
                if (!string.IsNullOrEmpty(serverVersion)) //Server erreichbar - dann hier weiter!
                {
                    lblServerVersion.Text = serverVersion;
                    string uid = null;
                    //Backend angemeldet bekommen?
                    try
                    {
                        // A login exception is kept in lastError and leaves uid null, which the
                        // branch below reports as invalid account data.
                        uid = _kvConnectMgntService.GetUIDForLogin(_CareProvider.ID, useTestSystem);
                    }
                    catch (Exception portalZugangProblemEx)
                    {
                        uid = null;
                        this.lastError = portalZugangProblemEx;
                    }

                    if (!string.IsNullOrEmpty(uid)) // else => Credentials falsch!
                    {   //bei trotzdem gültigen Daten soll auch das PW wieder rausgenommen werden, weil die normale Aktion der änderung ist!
                        //wenn Zugriff erfolgreich herstellbar => Zugangsdaten sind offensichtlich gültig!	
                        KVConnectAccountDetails cAccInfo = _kvConnectMgntService.GetDetailsForKVConnectAccount(uid, _CareProvider.ID, useTestSystem);

                        // An account that needs a password change is treated as not activated. The
                        // stored flag is cleared and saved only if it was set, so repeated tests
                        // do not rewrite the record. Null details fall through to the OK branch.
                        if (cAccInfo != null && cAccInfo.PasswordChangeNeeded)
                        {
                            this.lblCredentialsStatus.Image = SR.ExclamationMarkBig;
                            if (kvcCreds.AccountWasActivated)
                            {
                                kvcCreds.AccountWasActivated = false;
                                _kvConnectMgntService.SaveCredentialsForCareProvider(_CareProvider.ID, this.kvcCreds);
                            }
                            this.lblCredentialsStatus.Text = "Konto noch nicht aktiviert";
                            //Wenn PW-Änderung nötig, nicht zulässig, in der Eingabe zu ändern!
                            this.txtPW.Enabled = false;
                            MessageBox.Show("Die Verbindung zum Backendserver konnte hergestellt werden, Ihr Konto ist aber noch nicht aktiviert. Bitte ändern Sie das Passwort einmalig, um das Konto zu aktivieren.", "Konto noch nicht aktiviert", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            this.lblCredentialsStatus.Image = SR.GreenCheckMarkBig;
                            this.lblCredentialsStatus.Text = "OK";
                            //Wenn PW-Änderung gerade nicht nötig, nicht zulässig, in der Eingabe zu ändern!
                            this.txtPW.Enabled = false;
                            // Mirrors the branch above: the flag is set and saved only when it
                            // changes.
                            if (!kvcCreds.AccountWasActivated)
                            {
                                kvcCreds.AccountWasActivated = true;
                                _kvConnectMgntService.SaveCredentialsForCareProvider(_CareProvider.ID, this.kvcCreds);
                            }
                            MessageBox.Show("Verbindung erfolgreich", "Konto vorhanden", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                    }
                    else //kvcCreds nicht gefunden == die Logindaten sind falsch, oder das Konto nicht (in dieser Serverversion) vorhanden
                    {
                        this.lblCredentialsStatus.Image = SR.ExclamationMarkBig;
                        // A null uid means login failed or threw. The message of lastError is
                        // shown if it has text, otherwise a generic invalid user name message.
                        if (uid == null) //falsche Logindaten!
                        {
                            this.lblCredentialsStatus.Text = "Kontodaten ungültig";

                            if (lastError != null && !string.IsNullOrEmpty(lastError.Message))
                            {
                                MessageBox.Show(lastError.Message, "Fehler beim Login", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                MessageBox.Show("Sie haben einen ungültigen Benutzernamen angegeben", "Fehler beim Login", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else if (uid == String.Empty) //UID ist leer wenn Konto nicht vorhanden
                        {
                            if (kvcCreds.AccountWasActivated)
                            {
                                kvcCreds.AccountWasActivated = false;
                                _kvConnectMgntService.SaveCredentialsForCareProvider(_CareProvider.ID, kvcCreds);
                            }
                            this.lblCredentialsStatus.Text = "Konto noch nicht aktiviert";
                            //Wenn PW-Änderung nötig, nicht zulässig, in der Eingabe zu ändern!
                            this.txtPW.Enabled = false;
                            MessageBox.Show("Die Verbindung zum Backendserver konnte hergestellt werden, Ihr Konto ist aber noch nicht aktiviert. Bitte ändern Sie das Passwort einmalig, um das Konto zu aktivieren.", "Konto noch nicht aktiviert", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        return;
                    }
                }
                else //keine Serverversion holbar --> Server nicht erreichbar, Verbindung testen
                {
                    MessageBox.Show("Die Verbindung zum Backendserver konnte nicht hergestellt werden. Bitte überprüfen Sie, ob Sie mit dem KV-Safenet verbunden sind und/oder wenden Sie sich an den Support.", "Verbindung nicht möglich", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

        }

		/// <summary>
		/// Clears the cached PIN first, so a cancelled dialog leaves none. Reads the per-user flag
		/// "ShowKVConnectPinHinweis", default true, and shows the WPF PinBox with that flag and the
		/// account's friendly name. Only a true dialog result stores the PIN and saves the dialog's
		/// hint setting back to the property container; null or false returns false.
		/// </summary>
		private bool AskPinFromUser()
		{
			//PIN im Dict löschen, sie soll neu vergeben werden!
			this.pinContainer[_CareProvider.ID] = null;
			long currUserID = World.Instance.CurrentUser.ID;
			Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer pinPropContainer = AppRuntime.PropertyService.GetPropertyContainer(currUserID, Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath("KVConnect/ShowPinHinweis"), false);
            bool showPinHinweis = pinPropContainer.GetBoolean("ShowKVConnectPinHinweis", true);
			var accInfo = _kvConnectMgntService.GetAccountInfoForCareProvider(_CareProvider.ID);
			PinBox pBox = new PinBox(showPinHinweis, accInfo.AccountFriendlyName);
			var hewpBox = new System.Windows.Interop.WindowInteropHelper(pBox);
			var wpfDialogResult = pBox.ShowDialog();

			if (wpfDialogResult.HasValue && wpfDialogResult.Value == true)
			{
				//PIN im Dict speichern und Hinweis-Wert
				this.pinContainer[_CareProvider.ID] = pBox.Pin;
				showPinHinweis = pBox.ShowHinweis;
				pinPropContainer.SetBoolean("ShowKVConnectPinHinweis", showPinHinweis);
				AppRuntime.PropertyService.SaveProperties(pinPropContainer);
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Changes the backend password for the current credentials. It asks for confirmation when
		/// the account is already activated and saves the in-memory credentials first if the
		/// database has none. Then kvcCreds is replaced by the dialog's NewCredentials, and on a
		/// false result or an exception the previous object is restored. The new credentials are
		/// not written to the database here; ApplyChanges or CheckCredentials does that.
		/// </summary>
		private void btnChangePassword_Click(object sender, EventArgs e)
		{
			if (kvcCreds != null)
			{
				if (kvcCreds.AccountWasActivated)
				{
					if (MessageBox.Show(SR.KVConnect_Warning_Credentials_Already_Active, "Bestätigung erforderlich", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						return;
				}
				//Dialog für Passwort-Änderung starten
				if (_kvConnectMgntService != null)
				{
					//Fall: Speicher leer, Datenbank und Form aber noch gefüllt
					if (_kvConnectMgntService.GetCredentialsForCareProvider(_CareProvider.ID) == null)
					{
						_kvConnectMgntService.SaveCredentialsForCareProvider(_CareProvider.ID, this.kvcCreds);
					}

					using (Dorrezo.Evlerio.Module.UserManagement.Dialogs.ChangeKVConnectPasswordDialog changePassDialog = new Dorrezo.Evlerio.Module.UserManagement.Dialogs.ChangeKVConnectPasswordDialog(this.kvcCreds))
					if (changePassDialog.ShowDialog() == DialogResult.OK)
					{
						var origCreds = this.kvcCreds; //in case of fail: to undo changes to the display/current state
						this.kvcCreds = changePassDialog.NewCredentials;
						// The service takes the new password as a plain string; the unmanaged copy
						// is zeroed right after conversion.
						IntPtr passBstr = Marshal.SecureStringToBSTR(this.kvcCreds.Password);
						string newPassStr = Marshal.PtrToStringBSTR(passBstr);
						Marshal.ZeroFreeBSTR(passBstr);
						try
						{
							if (!(_kvConnectMgntService.ChangeCredentialsPasswort(_CareProvider.ID, newPassStr, useTestSystem)))
							{
								this.kvcCreds = origCreds;
								MessageBox.Show("Das Passwort konnte nicht geändert werden.", "Passwortänderung fehlgeschlagen", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
						catch (Exception ex1)
						{
							this.lastError = ex1;
							this.kvcCreds = origCreds;
							MessageBox.Show(ex1.Message, "Passwortänderung fehlgeschlagen", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				}
			}
			else
			{
				MessageBox.Show(SR.KVConnect_Error_NoActiveCredentials, "Keine Zugangsdaten vorhanden", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Guards only the switch from unchecked to checked. The user must enter a password equal
		/// to a fixed value; a mismatch or a cancelled dialog cancels the change. Unchecking needs
		/// no password.
		/// </summary>
		private void uchk_RefSystem_BeforeCheckStateChanged(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (uchk_RefSystem.CheckState == CheckState.Unchecked)
			{
				using (InputDialog passInputDialog = new InputDialog(DialogInputType.password, "Eingeschränkter Zugriff", "Berechtigungspasswort:"))
				{
					string value = "";
					if (passInputDialog.ShowDialog() == DialogResult.OK)
					{
						value = passInputDialog.Value;
						if (value != "<REFERENCE_SYSTEM_PASSWORD>")
						{
							e.Cancel = true;
							return;
						}
					}
					else
					{ e.Cancel = true; return; }
				}
			}
		}

		/// <summary>
		/// Runs only after the guard allows the change. While the box is checked, backend calls use
		/// the reference system.
		/// </summary>
		private void uchk_RefSystem_CheckedChanged(object sender, EventArgs e)
		{
			this.useTestSystem = uchk_RefSystem.Checked;
		}

		/// <summary>
		/// Creates a new certificate by sending a CSR. It needs credentials, confirmation if valid
		/// certificates exist, the service, an activated account and a PIN, which is asked for if
		/// none is cached. After SendCSR the tree is reloaded. A KVConnectException shows a message
		/// and keeps the cached PIN; other exceptions propagate.
		/// </summary>
		private void btnAddCertificate_Click(object sender, EventArgs e)
		{
			if (kvcCreds == null)
			{
				MessageBox.Show(SR.KVConnect_Error_NoActiveCredentials, "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (!CheckExistingCertsAndAskForAck())
				return;
			if (_kvConnectMgntService != null)
			{
				if ((kvcCreds != null) && kvcCreds.AccountWasActivated)
				{
					if (!pinContainer.ContainsKey(_CareProvider.ID) || (pinContainer[_CareProvider.ID] == null)) //noch keine PIN gesetzt?
					{
						if (!AskPinFromUser())
						{
							MessageBox.Show(SR.KVConnect_Error_NoPin, "Pin Erforderlich", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
					}
					var pin = pinContainer.ContainsKey(_CareProvider.ID) ? pinContainer[_CareProvider.ID] : null;
					if (pin != null)
					{
						IntPtr pinBstr = Marshal.SecureStringToBSTR(pin);
						string pinString = Marshal.PtrToStringBSTR(pinBstr);
						Marshal.ZeroFreeBSTR(pinBstr);
						try
						{
							_kvConnectMgntService.SendCSR(_CareProvider.ID, pinString, useTestSystem);
							CheckCertificateState();
						}
						catch (KVConnectException ex)
						{
							MessageBox.Show("Fehler beim Anlegen des Zertifikates: \r" + ex.Message, "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
					else
					{
						MessageBox.Show(SR.KVConnect_Error_NoPin, "Pin Erforderlich", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}
				else
				{
					MessageBox.Show(SR.KVConnect_Error_NoActiveCredentials, "Ungültige Zugangsdaten", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			else
				MessageBox.Show(SR.KVConnect_Error_KVCServiceUnavailable, "Fehlkonfiguration", MessageBoxButtons.OK, MessageBoxIcon.Error);

		}

		/// <summary>
		/// Imports an external PKCS#12 container. The PIN is obtained before the file dialog opens.
		/// The dialog supplies the container bytes and their own PIN, which are passed to the
		/// service together with this provider's PIN. Success reloads the tree, and a
		/// KVConnectException clears the cached PIN.
		/// </summary>
		private void btnImportCerts_Click(object sender, EventArgs e)
		{
			if (kvcCreds == null)
			{
				MessageBox.Show(SR.KVConnect_Error_NoActiveCredentials, "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (!CheckExistingCertsAndAskForAck(true))
				return;
			if (_kvConnectMgntService != null)
			{
				var pin = pinContainer.ContainsKey(_CareProvider.ID) ? pinContainer[_CareProvider.ID] : null; //noch keine PIN gesetzt?  
				if (((pin == null) && AskPinFromUser()) || (pin != null))
				{
					try
					{
						// The indexer throws KeyNotFoundException for a missing key, and the catch
						// turns that into null.
						pin = pinContainer[_CareProvider.ID];
					}
					catch
					{
						pin = null;
					}
					IntPtr pinBstr = Marshal.SecureStringToBSTR(pin);
					string pinString = Marshal.PtrToStringBSTR(pinBstr);
					Marshal.ZeroFreeBSTR(pinBstr);
					using (Dorrezo.Evlerio.Module.UserManagement.Dialogs.ImportKVCCertificateDialog importLannetor = new Dorrezo.Evlerio.Module.UserManagement.Dialogs.ImportKVCCertificateDialog())
					if (importLannetor.ShowDialog(this) == DialogResult.OK)
					{
						try
						{
							_kvConnectMgntService.ImportExternalPKCS12Container(importLannetor.CertificateBytes, importLannetor.ExternalContainerPIN, _CareProvider.ID, pinString);
							CheckCertificateState();
						}
						catch (KVConnectException ex)
						{
							pinContainer[_CareProvider.ID] = null;
							MessageBox.Show("Fehler beim Speichern des Zertifikates: \r" + ex.Message, "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns true when no valid certificate is counted. Otherwise it builds a question whose
		/// wording depends on the count (one versus several) and on import versus creation, and
		/// returns true only on Yes. Example: a count of 2 with questionForImport true gives the
		/// plural phrasing and asks whether to import anyway.
		/// </summary>
		private bool CheckExistingCertsAndAskForAck(bool questionForImport = false)
		{
			if (this.validCertificatesCount > 0)
			{
                System.Text.StringBuilder messageText = new System.Text.StringBuilder("Für diesen Behandler ");
                messageText.Append(this.validCertificatesCount == 1 ? "existiert bereits ein Zertifikat." : "existieren bereits Zertifikate.");
                messageText.Append(" " + (questionForImport ? "Das importierte" : "Das neu erstellte") + " Zertifikat wird in jedem Fall als neuestes und aktuell gültiges Zertifikat verwendet.");
                messageText.Append(this.validCertificatesCount == 1 ? " Das alte Zertifikat wird" : " Die alten Zertifikate werden");
                messageText.Append(" nur noch zum Entschlüsseln von Nachrichten verwendet, die zwischenzeitlich an diesen Behandler addressiert wurden. Möchten Sie " + (questionForImport ? "das Zertifikat trotzdem importieren?" : "trotzdem ein neues Zertifikat anlegen?"));

                return (MessageBox.Show(this, messageText.ToString(), "Bestätigung erforderlich", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
			}
			else
				return true;
		}

		/// <summary>
		/// Ignored during a rebuild; otherwise the newly selected node is opened.
		/// </summary>
		private void tvCertificates_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (!this.initialising)
				ProcessNodeSelection(e.Node);
		}

		/// <summary>
		/// Clears the viewer and disables the buttons. For container nodes it then opens the
		/// container, asking for a PIN if none is cached, shows the certificate and the CSR status
		/// from the stored state, and puts the certificate ID into lblCsrId.Tag. Group nodes have
		/// no Tag and leave everything cleared. Revoke and export are enabled only when a
		/// certificate was opened.
		/// </summary>
		private void ProcessNodeSelection(TreeNode node)
		{
			this.certViewer.Certificate = null;
			this.btnRevokeCertificate.Enabled = false;
            this.btnExportCertificateToClientFS.Enabled = false;
			if (node != null && node.Tag is KVConnectCertificateContainer)
			{
				System.Security.Cryptography.X509Certificates.X509Certificate2 cert = OpenContainerAndRefreshNode(node, true);
				this.certViewer.Certificate = cert;
				KVConnectCertificateContainer kvCont = node.Tag as KVConnectCertificateContainer;
				if (kvCont != null)
				{
					this.lblCsrStatus.Text = "CSR: " + GetCSRTextForStatus(((int)kvCont.CsrState).ToString());
					this.lblCsrId.Tag = kvCont.CertificateId;
					// The refresh link stays usable until the stored state says the CSR was
					// accepted.
					this.lblCsrId.Enabled = (kvCont.CsrState != CSRStatus.CSR_Successfully_Accepted) ? true : false;
				}
				this.btnRevokeCertificate.Enabled = (cert != null) ? true : false;
				this.btnExportCertificateToClientFS.Enabled = (cert != null) ? true : false;
			}
		}

		/// <summary>
		/// Sets a node's text from its container and returns the opened certificate or null. With a
		/// cached PIN, or a newly entered one when asking is allowed, the PKCS#12 bytes are opened.
		/// A wrong PIN raises CryptographicException, shows a message, clears the cached PIN and
		/// returns null with the node text unchanged. A container without bytes gets a pending-CSR
		/// text and triggers CheckCsrState. Without a PIN the node shows the locked symbol, the ID
		/// and a click-to-open hint.
		/// </summary>
		private System.Security.Cryptography.X509Certificates.X509Certificate2 OpenContainerAndRefreshNode(TreeNode node, bool mayAskForPin)
		{
			if (node == null)
				return null;
			string symbol = "🔒";
			System.Security.Cryptography.X509Certificates.X509Certificate2 cert = null;
			KVConnectCertificateContainer certContainer = node.Tag as KVConnectCertificateContainer;

			var pin = pinContainer.ContainsKey(_CareProvider.ID) ? pinContainer[_CareProvider.ID] : null;
			// Because of short-circuit evaluation, the dialog appears only when no PIN is cached
			// and asking is allowed.
			if (pin != null || (mayAskForPin && AskPinFromUser()))
			{
				try
				{
					pin = pinContainer[_CareProvider.ID];
				}
				catch
				{
					pin = null;
				}
				if (pin == null)
					return cert;
				IntPtr pinBstr = Marshal.SecureStringToBSTR(pin);
				string pinString = Marshal.PtrToStringBSTR(pinBstr);
				Marshal.ZeroFreeBSTR(pinBstr);
				if (certContainer != null)
				{
					if (certContainer.CertificatePKCS12 != null)
					{
						try
						{
							cert = new System.Security.Cryptography.X509Certificates.X509Certificate2(certContainer.CertificatePKCS12, pinString);
						}
						catch (System.Security.Cryptography.CryptographicException)
						{
							MessageBox.Show(this, "Falsche PIN für das Zertifikat mit der ID " + certContainer.CertificateId.ToString(), "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
							pinContainer[_CareProvider.ID] = null;
							return null;
						}
						// Example for ID 42 with a ValidUntil date: the unlocked symbol, " #42 (",
						// the certificate's e-mail name, "; Seriennr: ", the serial, ")", then "
						// ungültig seit: " and the date.
						symbol = "🔓";
						StringBuilder sb = new StringBuilder(symbol);
						sb.Append(" #");
						sb.Append(certContainer.CertificateId.ToString());
						if (cert != null)
						{
							sb.Append(" (");
							sb.Append(cert.GetNameInfo(System.Security.Cryptography.X509Certificates.X509NameType.EmailName, false));
							sb.Append("; Seriennr: ");
							sb.Append(cert.SerialNumber);
							sb.Append(")");
							if (certContainer.ValidUntil.HasValue)
							{
								sb.Append(" ungültig seit: ");
								sb.Append(certContainer.ValidUntil.Value.ToString());
							}
							node.Text = sb.ToString();
						}
					}
					else // do we have an uploaded, but not downloaded cert?
					{
						StringBuilder sb = new StringBuilder(symbol);
						sb.Append(" #");
						sb.Append(certContainer.CertificateId.ToString());
						sb.Append(" (noch kein Zertifikat vorhanden, bitte überprüfen Sie den Status des CSR!)");
						node.Text = sb.ToString();
						// Passes mayAskForPin on, so a user click can download an accepted
						// certificate, while tree rebuilds only query the status.
						CheckCsrState(certContainer.CertificateId.Value, mayAskForPin);
					}
				}
			}
			else //cert-Container, die nicht benutzt werden, zusätzlich anzeigen (OOK-A-007)
			{
				if (certContainer != null)
				{
					StringBuilder sb = new StringBuilder(symbol);
					sb.Append(" #");
					sb.Append(certContainer.CertificateId.ToString());
					sb.Append(" (anklicken zum Öffnen des Containers)");
					node.Text = sb.ToString();
				}
			}
			return cert;
		}

		/// <summary>
		/// The Tag holds the certificate ID set by CheckCsrState or ProcessNodeSelection and
		/// cleared by ResetKVConnectFields; null means there is nothing to refresh. Asking is
		/// allowed here, so an accepted CSR leads to a download.
		/// </summary>
		private void lblCsrId_Click(object sender, EventArgs e)
		{
			if (this.lblCsrId.Tag != null)
				CheckCsrState((long)this.lblCsrId.Tag, true);
		}

		/// <summary>
		/// Also routes to ProcessNodeSelection because AfterSelect does not fire when the already
		/// selected node is clicked again. With no selection, the viewer and the buttons are
		/// cleared.
		/// </summary>
		private void tvCertificates_Click(object sender, EventArgs e)
		{
			if (initialising)
				return;
			if (tvCertificates.SelectedNode != null)
			{
				ProcessNodeSelection(tvCertificates.SelectedNode);
			}
			else
			{
				certViewer.Certificate = null;
				btnRevokeCertificate.Enabled = false;
                btnExportCertificateToClientFS.Enabled = false;
			}
		}

        /// <summary>
        /// Writes the PKCS#12 bytes of the last container returned by the service to a file the
        /// user picks. This is not necessarily the node selected in the tree. It stops with a
        /// message when there is no container or the container has no bytes. File errors are shown
        /// in a message.
        /// </summary>
        private void btnExportCertificateToClientFS_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog saveDialog = new System.Windows.Forms.SaveFileDialog();
            saveDialog.DefaultExt = ".p12";
            saveDialog.Filter = "PKCS#12-Container (*.p12, *.pfx)|*.p12;*.pfx";
            saveDialog.SupportMultiDottedExtensions = true;
            saveDialog.Title = "Dateiname für den Export";
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                var conts = _kvConnectMgntService.GetAllKeyContainersForCareProvider(_CareProvider.ID);
                KVConnectCertificateContainer conti = (conts != null && conts.Length > 0) ? conts[conts.Length - 1] : null; // the last cert container
                if (conti == null)
                {
                    MessageBox.Show("Es konnte für den Behandler kein Zertifikat ermittelt werden, bitte ggf. ein neues Zertifikat anlegen.", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                byte[] pkcs12 = conti.CertificatePKCS12;
                if (pkcs12 == null || pkcs12.Length == 0)
                {
                    MessageBox.Show("Der aktuelle Zertifikatscontainer enthält kein Zertifikat. Bitte legen Sie ggf. ein neues Zertifikat an.", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                string targetFileName = saveDialog.FileName;
                try
                {
                    // File.Delete does nothing when the file does not exist, so exporting to a new
                    // name works; FileMode.Create then writes a fresh file.
                    System.IO.File.Delete(targetFileName);
                    using (System.IO.FileStream t = new System.IO.FileStream(targetFileName, System.IO.FileMode.Create))
                    {
                        foreach (byte b in pkcs12)
                        {
                            t.WriteByte(b);
                        }
                        t.Flush();
                        t.Close();
                    }
                }
                catch (Exception eI)
                {
                    MessageBox.Show("Fehler beim Exportieren des Schlüsselcontainers: " + eI.Message, "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }

        /// <summary>
        /// After confirmation, asks the service to revoke the certificate for the care provider,
        /// with a fixed reason and the test-system flag. The call identifies the provider, not the
        /// selected node. Only KVConnectException is caught, and the tree is not reloaded
        /// afterwards.
        /// </summary>
        private void btnRevokeCertificate_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(SR.KVConnect_Revoke_Certificate, "Bestätigung erforderlich", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				bool revoked = false;
				try
				{
					string reason = "Zertifikat vom Benutzer zurückgerufen";
					revoked = _kvConnectMgntService.RevokeCertificate(_CareProvider.ID, reason, useTestSystem);
				}
				catch (KVConnectException ex)
				{
					MessageBox.Show("Fehler beim Versuch, das Zertifikat zurückzurufen: " + ex.Message, "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				if (revoked)
				{
					MessageBox.Show("Das Zertifikat wurde zurückgerufen. Bitte denken Sie unbedingt daran, ein neues Zertifikat anzulegen!", "Rückruf erfolgreich", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					MessageBox.Show("Das Zertifikat konnte nicht zurückgerufen werden.", "Rückruf nicht erfolgreich", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		#region Designer Code

		/// <summary>
		/// Designer layout. It wires TextChanged of both text boxes and the password label to
		/// LocalControlChanged, the tree's AfterSelect and Click, and the checkbox's before and
		/// after handlers. It marks the user name and password boxes as mandatory through the
		/// inherited extender and starts the revoke and export buttons disabled.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CareProviderKVConnectPage));
            this.lblUsername = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblCredentialsStatus = new System.Windows.Forms.Label();
            this.lblServerVersion = new System.Windows.Forms.Label();
            this.lblBackend = new System.Windows.Forms.Label();
            this.btnTestCredentials = new System.Windows.Forms.Button();
            this.btnChangePassword = new System.Windows.Forms.Button();
            this.txtPW = new System.Windows.Forms.TextBox();
            this.lblPW = new System.Windows.Forms.Label();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.gbCertificates = new System.Windows.Forms.GroupBox();
            this.btnRevokeCertificate = new System.Windows.Forms.Button();
            this.btnImportCerts = new System.Windows.Forms.Button();
            this.btnAddCertificate = new System.Windows.Forms.Button();
            this.lblExistingCerts = new System.Windows.Forms.Label();
            this.tvCertificates = new System.Windows.Forms.TreeView();
            this.lblCsrStatus = new System.Windows.Forms.Label();
            this.lblCsrId = new System.Windows.Forms.Label();
            this.lblCertStatus = new System.Windows.Forms.Label();
            this.certViewer = new Dorrezo.Evlerio.Module.UserManagement.Controls.CertificateViewer();
            this.uchk_RefSystem = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.btnExportCertificateToClientFS = new System.Windows.Forms.Button();
            this.lblZertifikatFilesystemInfo = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.gbCertificates.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblUsername
            // 
            this.lblUsername.AutoSize = true;
            this.lblUsername.ForeColor = System.Drawing.Color.Red;
            this.lblUsername.Location = new System.Drawing.Point(20, 32);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(78, 13);
            this.lblUsername.TabIndex = 0;
            this.lblUsername.Text = "Benutzername:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblCredentialsStatus);
            this.groupBox1.Controls.Add(this.lblServerVersion);
            this.groupBox1.Controls.Add(this.lblBackend);
            this.groupBox1.Controls.Add(this.btnTestCredentials);
            this.groupBox1.Controls.Add(this.btnChangePassword);
            this.groupBox1.Controls.Add(this.txtPW);
            this.groupBox1.Controls.Add(this.lblPW);
            this.groupBox1.Controls.Add(this.txtUsername);
            this.groupBox1.Controls.Add(this.lblUsername);
            this.groupBox1.Location = new System.Drawing.Point(15, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(421, 172);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "KVConnect-Zugangsdaten";
            // 
            // lblCredentialsStatus
            // 
            this.lblCredentialsStatus.Image = global::Dorrezo.Evlerio.Module.UserManagement.SR.ExclamationMarkBig;
            this.lblCredentialsStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCredentialsStatus.Location = new System.Drawing.Point(228, 107);
            this.lblCredentialsStatus.Name = "lblCredentialsStatus";
            this.lblCredentialsStatus.Size = new System.Drawing.Size(200, 13);
            this.lblCredentialsStatus.TabIndex = 8;
            this.lblCredentialsStatus.Text = "Noch nicht getestet";
            this.lblCredentialsStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblServerVersion
            // 
            this.lblServerVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblServerVersion.AutoEllipsis = true;
            this.lblServerVersion.Location = new System.Drawing.Point(147, 141);
            this.lblServerVersion.Name = "lblServerVersion";
            this.lblServerVersion.Size = new System.Drawing.Size(254, 13);
            this.lblServerVersion.TabIndex = 7;
            // 
            // lblBackend
            // 
            this.lblBackend.AutoSize = true;
            this.lblBackend.Location = new System.Drawing.Point(20, 141);
            this.lblBackend.Name = "lblBackend";
            this.lblBackend.Size = new System.Drawing.Size(121, 13);
            this.lblBackend.TabIndex = 6;
            this.lblBackend.Text = "Backend-Serverversion:";
            // 
            // btnTestCredentials
            // 
            this.btnTestCredentials.Location = new System.Drawing.Point(23, 100);
            this.btnTestCredentials.Name = "btnTestCredentials";
            this.btnTestCredentials.Size = new System.Drawing.Size(199, 27);
            this.btnTestCredentials.TabIndex = 5;
            this.btnTestCredentials.Text = "Zugangsdaten testen";
            this.toolTip1.SetToolTip(this.btnTestCredentials, "Versucht, mit den eingegebenen Zugansgdaten eine Verbindung zum KVConnect-Backend" +
        " herzustellen");
            this.btnTestCredentials.UseVisualStyleBackColor = true;
            this.btnTestCredentials.Click += new System.EventHandler(this.btnTestCredentials_Click);
            // 
            // btnChangePassword
            // 
            this.btnChangePassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChangePassword.Location = new System.Drawing.Point(331, 64);
            this.btnChangePassword.Name = "btnChangePassword";
            this.btnChangePassword.Size = new System.Drawing.Size(70, 20);
            this.btnChangePassword.TabIndex = 4;
            this.btnChangePassword.Text = "ändern";
            this.btnChangePassword.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.btnChangePassword, "Klicken Sie hier, um das Passwort zu ändern (setzt eine Verbindung ins KV-Safenet" +
        " voraus!)");
            this.btnChangePassword.UseVisualStyleBackColor = true;
            this.btnChangePassword.Click += new System.EventHandler(this.btnChangePassword_Click);
            // 
            // txtPW
            // 
            this.txtPW.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mandatoryFieldExtender.SetDescription(this.txtPW, "Passwort");
            this.mandatoryFieldExtender.SetDescriptionControl(this.txtPW, this.lblPW);
            this.mandatoryFieldExtender.SetForceInput(this.txtPW, true);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.txtPW, true);
            this.txtPW.Location = new System.Drawing.Point(104, 64);
            this.txtPW.MaxLength = 200;
            this.txtPW.Name = "txtPW";
            this.txtPW.PasswordChar = '*';
            this.txtPW.Size = new System.Drawing.Size(205, 20);
            this.mandatoryFieldExtender.SetSortIndex(this.txtPW, 0);
            this.txtPW.TabIndex = 3;
            this.toolTip1.SetToolTip(this.txtPW, "Geben Sie hier Ihr KVConnect-Passwort ein");
            this.txtPW.TextChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // lblPW
            // 
            this.lblPW.AutoSize = true;
            this.lblPW.ForeColor = System.Drawing.Color.Red;
            this.lblPW.Location = new System.Drawing.Point(20, 67);
            this.lblPW.Name = "lblPW";
            this.lblPW.Size = new System.Drawing.Size(53, 13);
            this.lblPW.TabIndex = 2;
            this.lblPW.Text = "Passwort:";
            this.lblPW.TextChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // txtUsername
            // 
            this.txtUsername.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mandatoryFieldExtender.SetDescription(this.txtUsername, "Benutzername");
            this.mandatoryFieldExtender.SetDescriptionControl(this.txtUsername, this.lblUsername);
            this.mandatoryFieldExtender.SetForceInput(this.txtUsername, true);
            this.mandatoryFieldExtender.SetIsMandatoryField(this.txtUsername, true);
            this.txtUsername.Location = new System.Drawing.Point(104, 29);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(297, 20);
            this.mandatoryFieldExtender.SetSortIndex(this.txtUsername, 0);
            this.txtUsername.TabIndex = 1;
            this.toolTip1.SetToolTip(this.txtUsername, "Geben Sie hier Ihren KVConnect-Benutzernamen ein (i.d.R. ohne \"@KV-Safenet.de\")");
            this.txtUsername.TextChanged += new System.EventHandler(this.LocalControlChanged);
            // 
            // gbCertificates
            // 
            this.gbCertificates.Controls.Add(this.lblZertifikatFilesystemInfo);
            this.gbCertificates.Controls.Add(this.btnExportCertificateToClientFS);
            this.gbCertificates.Controls.Add(this.label1);
            this.gbCertificates.Controls.Add(this.btnRevokeCertificate);
            this.gbCertificates.Controls.Add(this.btnImportCerts);
            this.gbCertificates.Controls.Add(this.btnAddCertificate);
            this.gbCertificates.Controls.Add(this.lblExistingCerts);
            this.gbCertificates.Controls.Add(this.tvCertificates);
            this.gbCertificates.Controls.Add(this.lblCsrStatus);
            this.gbCertificates.Controls.Add(this.lblCsrId);
            this.gbCertificates.Controls.Add(this.lblCertStatus);
            this.gbCertificates.Controls.Add(this.certViewer);
            this.gbCertificates.Location = new System.Drawing.Point(15, 191);
            this.gbCertificates.Name = "gbCertificates";
            this.gbCertificates.Size = new System.Drawing.Size(421, 499);
            this.gbCertificates.TabIndex = 2;
            this.gbCertificates.TabStop = false;
            this.gbCertificates.Text = "Zertifikatsverwaltung";
            // 
            // btnRevokeCertificate
            // 
            this.btnRevokeCertificate.Enabled = false;
            this.btnRevokeCertificate.Location = new System.Drawing.Point(13, 266);
            this.btnRevokeCertificate.Name = "btnRevokeCertificate";
            this.btnRevokeCertificate.Size = new System.Drawing.Size(136, 24);
            this.btnRevokeCertificate.TabIndex = 15;
            this.btnRevokeCertificate.Text = "Zertifikat zurückrufen";
            this.toolTip1.SetToolTip(this.btnRevokeCertificate, "Erklärt das Zertifikat als ungültig (es muss danach ein neues Zertifikat erstellt " +
        "werden!)");
            this.btnRevokeCertificate.UseVisualStyleBackColor = true;
            this.btnRevokeCertificate.Click += new System.EventHandler(this.btnRevokeCertificate_Click);
            // 
            // btnImportCerts
            // 
            this.btnImportCerts.Location = new System.Drawing.Point(23, 58);
            this.btnImportCerts.Name = "btnImportCerts";
            this.btnImportCerts.Size = new System.Drawing.Size(199, 24);
            this.btnImportCerts.TabIndex = 13;
            this.btnImportCerts.Text = "Bestehendes Zertifikat importieren...";
            this.toolTip1.SetToolTip(this.btnImportCerts, "Ein bestehendes Zertifikat aus einem PKCS#12-Container  übernehmen (z.B. von eine" +
        "m Fremdsystem, das auch KVConnect nutzt)");
            this.btnImportCerts.UseVisualStyleBackColor = true;
            this.btnImportCerts.Click += new System.EventHandler(this.btnImportCerts_Click);
            // 
            // btnAddCertificate
            // 
            this.btnAddCertificate.Location = new System.Drawing.Point(23, 28);
            this.btnAddCertificate.Name = "btnAddCertificate";
            this.btnAddCertificate.Size = new System.Drawing.Size(199, 24);
            this.btnAddCertificate.TabIndex = 12;
            this.btnAddCertificate.Text = "Neues Zertifikat erstellen...";
            this.toolTip1.SetToolTip(this.btnAddCertificate, "Erstellt ein neues Zertifikat im KVConnect-Backend und speichert es im Erfolgsfall" +
        " im System");
            this.btnAddCertificate.UseVisualStyleBackColor = true;
            this.btnAddCertificate.Click += new System.EventHandler(this.btnAddCertificate_Click);
            // 
            // lblExistingCerts
            // 
            this.lblExistingCerts.AutoSize = true;
            this.lblExistingCerts.Location = new System.Drawing.Point(10, 91);
            this.lblExistingCerts.Name = "lblExistingCerts";
            this.lblExistingCerts.Size = new System.Drawing.Size(118, 13);
            this.lblExistingCerts.TabIndex = 11;
            this.lblExistingCerts.Text = "Vorhandene Zertifikate:";
            // 
            // tvCertificates
            // 
            this.tvCertificates.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvCertificates.Location = new System.Drawing.Point(13, 107);
            this.tvCertificates.Name = "tvCertificates";
            this.tvCertificates.Size = new System.Drawing.Size(378, 111);
            this.tvCertificates.TabIndex = 10;
            this.toolTip1.SetToolTip(this.tvCertificates, "Hier werden die im System vorhandenen Zertifikate angezeigt");
            this.tvCertificates.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvCertificates_AfterSelect);
            this.tvCertificates.Click += new System.EventHandler(this.tvCertificates_Click);
            // 
            // lblCsrStatus
            // 
            this.lblCsrStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCsrStatus.AutoEllipsis = true;
            this.lblCsrStatus.Location = new System.Drawing.Point(10, 224);
            this.lblCsrStatus.Name = "lblCsrStatus";
            this.lblCsrStatus.Size = new System.Drawing.Size(381, 15);
            this.lblCsrStatus.TabIndex = 9;
            this.lblCsrStatus.Text = "CSR:";
            // 
            // lblCsrId
            // 
            this.lblCsrId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCsrId.AutoEllipsis = true;
            this.lblCsrId.AutoSize = true;
            this.lblCsrId.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCsrId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCsrId.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblCsrId.Location = new System.Drawing.Point(10, 243);
            this.lblCsrId.Name = "lblCsrId";
            this.lblCsrId.Size = new System.Drawing.Size(196, 13);
            this.lblCsrId.TabIndex = 7;
            this.lblCsrId.Text = "Klicken, um CSR-Status zu aktualisieren";
            this.lblCsrId.Click += new System.EventHandler(this.lblCsrId_Click);
            // 
            // lblCertStatus
            // 
            this.lblCertStatus.Image = global::Dorrezo.Evlerio.Module.UserManagement.SR.ExclamationMarkBig;
            this.lblCertStatus.Location = new System.Drawing.Point(134, 91);
            this.lblCertStatus.Name = "lblCertStatus";
            this.lblCertStatus.Size = new System.Drawing.Size(27, 13);
            this.lblCertStatus.TabIndex = 4;
            // 
            // certViewer
            // 
            this.certViewer.Certificate = null;
            this.certViewer.Location = new System.Drawing.Point(13, 296);
            this.certViewer.Name = "certViewer";
            this.certViewer.ShowCSRStatus = false;
            this.certViewer.Size = new System.Drawing.Size(378, 130);
            this.certViewer.TabIndex = 14;
            // 
            // uchk_RefSystem
            // 
            this.uchk_RefSystem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uchk_RefSystem.Location = new System.Drawing.Point(15, 713);
            this.uchk_RefSystem.Name = "uchk_RefSystem";
            this.uchk_RefSystem.Size = new System.Drawing.Size(289, 19);
            this.uchk_RefSystem.TabIndex = 3;
            this.uchk_RefSystem.Text = "Referenzsystem verwenden (Testumgebung)";
            this.uchk_RefSystem.BeforeCheckStateChanged += new Infragistics.Win.CheckEditor.BeforeCheckStateChangedHandler(this.uchk_RefSystem_BeforeCheckStateChanged);
            this.uchk_RefSystem.CheckedChanged += new System.EventHandler(this.uchk_RefSystem_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(228, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "oder";
            // 
            // btnExportCertificateToClientFS
            // 
            this.btnExportCertificateToClientFS.Enabled = false;
            this.btnExportCertificateToClientFS.Location = new System.Drawing.Point(155, 266);
            this.btnExportCertificateToClientFS.Name = "btnExportCertificateToClientFS";
            this.btnExportCertificateToClientFS.Size = new System.Drawing.Size(136, 24);
            this.btnExportCertificateToClientFS.TabIndex = 17;
            this.btnExportCertificateToClientFS.Text = "Zertifikat exportieren... *";
            this.toolTip1.SetToolTip(this.btnExportCertificateToClientFS, "Exportiert das Zertifikat ins lokale Dateisystem");
            this.btnExportCertificateToClientFS.UseVisualStyleBackColor = true;
            this.btnExportCertificateToClientFS.Click += new System.EventHandler(this.btnExportCertificateToClientFS_Click);
            // 
            // lblZertifikatFilesystemInfo
            // 
            this.lblZertifikatFilesystemInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZertifikatFilesystemInfo.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.lblZertifikatFilesystemInfo.Location = new System.Drawing.Point(10, 438);
            this.lblZertifikatFilesystemInfo.Name = "lblZertifikatFilesystemInfo";
            this.lblZertifikatFilesystemInfo.Size = new System.Drawing.Size(381, 56);
            this.lblZertifikatFilesystemInfo.TabIndex = 18;
            this.lblZertifikatFilesystemInfo.Text = resources.GetString("lblZertifikatFilesystemInfo.Text");
            // 
            // CareProviderKVConnectPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.uchk_RefSystem);
            this.Controls.Add(this.gbCertificates);
            this.Controls.Add(this.groupBox1);
            this.Name = "CareProviderKVConnectPage";
            this.Size = new System.Drawing.Size(544, 735);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbCertificates.ResumeLayout(false);
            this.gbCertificates.PerformLayout();
            this.ResumeLayout(false);

		}


		#endregion
	}
}
