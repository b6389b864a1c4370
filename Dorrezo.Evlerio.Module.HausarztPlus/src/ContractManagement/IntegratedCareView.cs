/*
 * Lists the integrated care contracts for the selected cost center and care provider, and binds
 * ribbon commands to activate, deactivate or apply a provider's participation in them. The
 * constructor runs InitializeComponent and Initialize, then fills the care provider combo,
 * activates the first contract row, syncs the ribbon buttons and subscribes to service events that
 * OnClosing later removes. ReloadAvailableContracts drives the data path: it loads the licensed
 * contracts, fills the participation list and both participation dictionaries for the chosen
 * provider, and then lets GetActiveContracts read that state to decide which contracts reach the
 * grid. OnShowUI binds and shows the ribbon commands, and OnHideUI hides them again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;

using Dorrezo.Evlerio.Beo.ContractManagement;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Module.ContractManagement;

namespace Dorrezo.Evlerio.Module.HausarztPlus.ContractManagement
{
	/// <summary>
	/// Ansichtsklasse in der die IV-Verträge aufgelistet werden und welche dann
	/// geändert, abgebrochen oder in den Vertrag innerhalb der IV-Verträge
	/// hineineingewechselt werden kann, um die Details anzusehen.
	/// </summary>
	public partial class IntegratedCareView : SubView {

		#region Variablen

		/// <summary>
		/// Service-Instanz einbinden
		/// </summary>
		IUserManagementService _UmService = ServiceManager.GetService<IUserManagementService>();

		/// <summary>
		/// Service-Instanz einbinden
		/// </summary>
		IHausarztPlusService _HpService = ServiceManager.GetService<IHausarztPlusService>();

		/// <summary>
		/// Service-Instanz einbinden
		/// </summary>
		IUIService _UIService = ServiceManager.GetService<IUIService>();

		/// <summary>
		/// Service-Instanz einbinden
		/// </summary>
		IFormFactoryService _FormFactory = ServiceManager.GetService<IFormFactoryService>();

		/// <summary>
		/// Service-Instanz einbinden
		/// </summary>
		ISdkvService _SdkvService = ServiceManager.GetService<ISdkvService>();

		/// <summary>
		/// Gründe für die IV-Kündigung
		/// </summary>
		private List<CauseOfCancellation> _Reasons;

		/// <summary>
		/// Aktuelle Vertragsbeteiligung
		/// </summary>
		private CareProviderParticipation _CurrentParticipation;

		/// <summary>
		/// Aktueller Leistungserbringer
		/// </summary>
		private CareProvider _CurrentCareProvider;

		/// <summary>
		/// Vorlage zur Bestätigung der Kündigung
		/// </summary>
		private ContractDocument _DocCancellation;

		/// <summary>
		/// Vorlage zur Bestätigung der Teilnahme
		/// </summary>
		private ContractDocument _DocParticipation;

		/// <summary>
		/// Alle Vertragsbeteiligungen
		/// </summary>
		private List<CareProviderParticipation> _Participations = new List<CareProviderParticipation>();

		/// <summary>
		/// Die Participations der aktuellen Stufe und des aktuellen 
		/// Leistungserbringers anhand der Vertragsschlüsselnamen abgelegt
		/// </summary>
		private Dictionary<string, CareProviderParticipation> _ParticipationDict = new Dictionary<string, CareProviderParticipation>();

		/// <summary>
		/// Alle Vergangenen Vertragsbeteiligungen des aktuellen Leistungserbringers anhand der Vertragsschlüsselnamen abgelegt
		/// </summary>
		private Dictionary<string, List<CareProviderParticipation>> _ParticipationHistoryDict = new Dictionary<string, List<CareProviderParticipation>>();

		/// <summary>
		/// Aktuelle KSK
		/// </summary>
		private CostCenterBase _CurrentCostCenter;

		/// <summary>
		/// Sorierungsposition für historische Teilnahmen
		/// </summary>
		private int _HistoricParticipationSort = 100;

		/// <summary>
		/// Sorierungsposition für zukünftige Teilnahmen
		/// </summary>
		private int _FutureParticipationSort = 200;

		/// <summary>
		/// Ist gerade die View am einladen?
		/// </summary>
		private bool _Initializing;

		#endregion Variablen

		#region Steuerelemente

		/// <summary>
		/// Designer-managed container for the components created in InitializeComponent; the
		/// control fields below are also assigned there.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private UltraGroupBox _gpContractDetails;
		private Panel panel2;
		private ComboBox _cbCareProvider;
		private Label label2;
		private UltraGrid _ugDocuments;
		private TextBox contractOfferEndTextBox;
		private TextBox contractOfferStartTextBox;
		private TextBox descriptionParticipatingHealthInsurancesTextBox;
		private UltraGrid _ugContracts;
		private BindingSource _bsContractDocument;
		private GroupBox _gbContracts;
		private Panel panel1;
		private UltraGrid _ugCareProviderParticipationHistory;
		private UltraGroupBox _gbContractDocuments;
		private UltraTabControl _ultraTabControl1;
		private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private UltraTabPageControl _utpHistory;
		private UltraTabPageControl ultraTabPageControl2;
		private SplitContainer splitContainerMainHorizontal;
		private GroupBox groupBox1;
		private TableLayoutPanel tableLayoutPanelDetailInfo;
		private Panel panel5;
		private TableLayoutPanel tableLayoutPanel2;
		private Panel panel4;
		private TableLayoutPanel tableLayoutPanel1;
		private UltraGrid _ugCareProviderDocument;
		private TableLayoutPanel tableLayoutPanelTop;
		private TextBox patientAgeMinimumTextBox;
		private Label lblTransmissionPath;
		private Label lblVersion;
		private Label label3;
		private Label label1;
		private Button btChangeTransmissionPath;
		private ToolTip toolTip;
		private Button btShowAllContracts;
		private Button btCareProviderContractParticipations;
		private CheckBox cbDETEContract;
		private CheckBox cbDETEAll;
		private UltraCombo cmbDETEContractSend;
		private SplitContainer slpitDETE;
		private GroupBox gbDETE;
		private Label label5;
		private NumericUpDown nudDETEInterval;
		private Label label6;
		private UltraCombo cmbDETEContractBeleg;
		private UltraCombo cmbDETEBelegType;
		private Button btVHOK;

		#endregion Steuerelemente

		#region CTor

		/// <summary>
		/// Standard Ctor
		/// </summary>
		public IntegratedCareView(): base(){
			// InitializeComponent must run first, because Initialize writes to labels, buttons and
			// DETE controls that only exist once the designer code has created them.
			InitializeComponent();
			Initialize();

			//Mit CostCenter Change neu einlesen
			_UmService.CostCenterSelectionChanged += new EventHandler(_UmService_CostCenterSelectionChanged);
			// The cost center is cached before SetCareProviders runs, because that method reads
			// _CurrentCostCenter.Name and CareProviders directly.
			_CurrentCostCenter = _UmService.GetSelectedCostCenter();

			SetCareProviders();

			//Erste Aktion ist das Aktualisieren des Dokumentenbaums
			if(_ugContracts.Rows.Count > 0)
			{
			// Activating the first row gives CurrentContract a value, since that property returns
			// null while no row is active.
			_ugContracts.Rows[0].Activate();
				_ugContracts.Rows[0].Selected = true;
			}

			//ueber Teilnahme via Status und Subview_Load steuern
			SynchronizeRibbonCareProviderParticipationButtons();

			// Subscribed here and removed again in OnClosing, so the service does not keep calling
			// a closed view.
			_HpService.CareProviderDocumentCreated += new EventHandler(_HpService_CareProviderDocumentCreated);

		}

		#endregion

		#region methods


		/// <summary>
		/// Handling aktuelle IC-Auswahl
		/// </summary>
		private IntegratedCareContract CurrentContract
		{
			// Reads the hidden "container" cell of the active contract row, which holds the
			// contract object itself. Returns null when no row is active. The cast expects that
			// cell to hold an IntegratedCareContract.
			get
			{
				IntegratedCareContract currentIntegratedCareContract = null;

				if (_ugContracts.ActiveRow != null)
					currentIntegratedCareContract = (IntegratedCareContract) _ugContracts.ActiveRow.Cells["container"].Value;
				return currentIntegratedCareContract;
			}
		}

		/// <summary>
		/// Inhalte initialisieren.
		/// </summary>
		private void Initialize(){
			// The flag stays true for the whole setup and is reset at the end together with the
			// wait cursor.
			_Initializing = true;

			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

			// Besorgen von allgemeinen Informationen
			var hpmInformation = _HpService.GetHpmInformation();
			// When the service returns no HPM information, the version, transmission path and DETE
			// controls keep their designer defaults.
			if (null != hpmInformation)
			{
				lblVersion.Text = hpmInformation.Version;

				var transmissionPath = string.Empty;
				// The switch has no default case: any other path value leaves the label empty and
				// the change button in its designer state.
				switch (hpmInformation.TransmissionPath)
				{
					case Beo.HausarztPlus.HpmTransmissionPath.Offline:
						transmissionPath = SR.IntegratedCareView_Offline;
						// The change-transmission-path button is offered only while the path is
						// Offline.
						btChangeTransmissionPath.Visible = true;
						btChangeTransmissionPath.Enabled = true;
						break;
					case Beo.HausarztPlus.HpmTransmissionPath.Online:
						transmissionPath = SR.IntegratedCareView_Online;
						btChangeTransmissionPath.Visible = false;
						btChangeTransmissionPath.Enabled = false;
						break;
				}
				lblTransmissionPath.Text = transmissionPath;

				// A non-null result means at least one contract of the selected cost center offers
				// the "DETE1910" function as of today. Only then is the shared
				// "/HÄVG/Contracts/All/" property container read for DETEActivated, which falls
				// back to false when the key is missing.
				bool contractHasFunction = World.Instance.IntegratedCareContracts.getIntegratedCareContractsWithFunction(_UmService.GetSelectedCostCenter(), "DETE1910", DateTime.Today, false) != null;
				bool deteActivated = false;
				if (contractHasFunction)
				{
					IPropertyContainer cont = Client.AppRuntime.PropertyService.GetPropertyContainer(0, Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath("/HÄVG/Contracts/All/"), false);
					if (cont != null)
						deteActivated = cont.GetBoolean("DETEActivated", false);
				}
				cbDETEAll.Visible = contractHasFunction;
				cbDETEAll.Checked = deteActivated;
				// The same check is repeated for "DETE1921". The interval is 0 when the function
				// or the container is missing, and 60 when the container exists but has no
				// DETEInterval key.
				contractHasFunction = World.Instance.IntegratedCareContracts.getIntegratedCareContractsWithFunction(_UmService.GetSelectedCostCenter(), "DETE1921", DateTime.Today, false) != null;
				int deteInterval = 0;
				if (contractHasFunction)
				{
					IPropertyContainer cont = Client.AppRuntime.PropertyService.GetPropertyContainer(0, Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath("/HÄVG/Contracts/All/"), false);
					if (cont != null)
						deteInterval = cont.GetInt32("DETEInterval", 60);
				}
				nudDETEInterval.Visible = contractHasFunction;
				// NumericUpDown throws ArgumentOutOfRangeException for values outside its
				// Minimum..Maximum range, so 0, 60 or the stored interval must lie inside the
				// range the designer sets.
				nudDETEInterval.Value = deteInterval;
				// The DETE group box is hidden only when neither DETE function is available; if
				// one of them exists, the box stays visible with just that control.
				if (!cbDETEAll.Visible && !nudDETEInterval.Visible)
					gbDETE.Visible = false;

				// The per-contract DETE controls always start disabled at this point.
				cmbDETEContractSend.Enabled = false;
				cmbDETEContractBeleg.Enabled = false;
				cmbDETEBelegType.Enabled = false;
				cbDETEContract.Enabled = false;
			}

			System.Windows.Forms.Cursor.Current = Cursors.Default;
			_Initializing = false;
		}

		protected override void OnShowUI(EventArgs e)
		{
			// Shows the participation ribbon group that OnHideUI hides again.
			_UIService.GetGroup("ribbon.hausarztplus.Participation", "ribbon.administration").Visible = true;

			_UIService.BindCommand("ribbon.print.refresh", "CPV.Refresh.Refresh", new CommandEventHandler(_btReloadContractData)).Enabled = true;
			// The commands currently linked to save and cancel are disabled before cancel is
			// rebound, so a previous view's handlers cannot fire while this view is shown.
			var cRefresh = _UIService.GetButton("ribbon.save").LinkedCommand;
			if (cRefresh != null)
				cRefresh.Enabled = false;
			var cCancel = _UIService.GetButton("ribbon.cancel").LinkedCommand;
			if (cCancel != null)
				cCancel.Enabled = false;
			_UIService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", new CommandEventHandler(CancelContractDataHandler)).Enabled = true;
			// Only the handler is set here; the apply button is made visible further down, after
			// the activate and deactivate buttons.
			_UIService["HP.ApplyCareProviderContractParticipation"].CommandHandler = new CommandEventHandler(ApplyCareProviderContractParticopation_Click);

			var btnAct = _UIService["HP.ActivateCareProviderContractParticipation"];
			btnAct.Visible = true;
			btnAct.CommandHandler = new CommandEventHandler(ActivateCareProviderContractParticopation_Click);

			var btnDeact = _UIService["HP.DeactivateCareProviderContractParticipation"];
			btnDeact.Visible = true;
			btnDeact.CommandHandler = new CommandEventHandler(DeactivateCareProviderContractParticopation_Click);

			_UIService["HP.ApplyCareProviderContractParticipation"].Visible = true;

			_UIService.ShowTab("ribbon.administration");

			base.OnShowUI(e);

			// Button states are synced after base.OnShowUI so they match the current contract and
			// participation selection.
			SynchronizeRibbonCareProviderParticipationButtons();

			// Pairs with the SuspendLayout call in OnHideUI.
			ResumeLayout();
			// Switching Visible off and on again makes the view go through its visibility change
			// once more after layout resumes.
			Visible = false;
			Visible = true;
		}

		protected override void OnHideUI(EventArgs e)
		{
			// Layout stays suspended until OnShowUI calls ResumeLayout.
			SuspendLayout();
			_UIService["CPV.Refresh.Refresh"].Enabled = false;
			_UIService["HP.ApplyCareProviderContractParticipation"].Visible = false;
			_UIService["HP.ActivateCareProviderContractParticipation"].Visible = false;
			_UIService["HP.DeactivateCareProviderContractParticipation"].Visible = false;

			_UIService.GetGroup("ribbon.hausarztplus.Participation", "ribbon.administration").Visible = false;

			base.OnHideUI(e);
		}

		protected override void OnClosing(FormClosingEventArgs e)
		{
			// Removing with a new delegate instance works, because delegate equality compares the
			// target object and the method.
			_UmService.CostCenterSelectionChanged -= new EventHandler(_UmService_CostCenterSelectionChanged);

			_HpService.CareProviderDocumentCreated -= new EventHandler(_HpService_CareProviderDocumentCreated);

			base.OnClosing(e);
		}

		protected sealed override IDictionary<string, CommandEventHandler> OnRegisterHandlers()
		{
			// Returns an empty dictionary with room for four entries. No handlers are registered
			// through this path; the commands are bound in OnShowUI instead.
			return new Dictionary<string, CommandEventHandler>(4);
		}

		/// <summary>
		/// Einlesen der Leistungserbringer
		/// </summary>
		private void SetCareProviders()
		{
			// The old binding is cleared first, so a cost center without providers does not keep
			// showing the previous list.
			_cbCareProvider.DataSource = null;
			// A cost center with an empty name counts as "no cost center" and only raises an error
			// message.
			if (_CurrentCostCenter.Name.Length > 0)
			{
				// The providers are copied into a new list before binding, so the combo binds to
				// its own list.
				List<CareProvider> careProviders = new List<CareProvider>(_CurrentCostCenter.CareProviders);
				_cbCareProvider.DataSource = careProviders;
				// A single provider is selected automatically and the combo is locked. With
				// several providers the first is preselected and the user may change it. With
				// none, only an error is shown.
				if (_cbCareProvider.Items.Count == 1)
				{
					_cbCareProvider.SelectedIndex = 0;
					_cbCareProvider.Enabled = false;
				}
				else
				{
					if (_cbCareProvider.Items.Count == 0)
					{
						MessageDialog.ShowError(SR.IntegratedCareView_NoCareproviderAvailable);
					}
					else
					{
						_cbCareProvider.SelectedIndex = 0;
						_cbCareProvider.Enabled = true;
					}
				}
			}
			else
			{
				MessageDialog.ShowError(SR.IntegratedCareView_NoCostcenterAvailable);
			}
		}

		/// <summary>
		/// Laedt alle Contracts neu
		/// </summary>
		private void ReloadAvailableContracts()
		{
			// The contract list comes from the selected cost center of the user management
			// service, while the participations later use _CurrentCostCenter.ID.
			if (_HpService != null)
			{
				List<IntegratedCareContract> iccContracts = World.Instance.IntegratedCareContracts.getIntegratedCareContracts(_UmService.GetSelectedCostCenter(), DateTime.Today);

				// Contracts whose identifying name FeatureProvider.hasContract does not confirm
				// are removed before any grid is filled.
				iccContracts.RemoveAll(delegate(IntegratedCareContract p) { return !(Client.AppRuntime.FeatureProvider.hasContract(p.IdentifyingName)); });

				// Reset first, so a missing combo selection never leaves the previous provider in
				// place.
				_CurrentCareProvider = null;
				if (_cbCareProvider.SelectedValue != null)
				{
					_CurrentCareProvider = (CareProvider) _cbCareProvider.SelectedValue;
					long careProviderId = _CurrentCareProvider.ID;
					// Both reloads must finish before GetActiveContracts runs, because it reads
					// _Participations and _ParticipationHistoryDict.
					ReloadParticipations(careProviderId);
					ReloadParticipatiosHistory(careProviderId);

					FillContractGrid(GetActiveContracts(iccContracts, careProviderId));

					// Each row's participation flag is set only after the grid has been filled for
					// this provider.
					foreach (UltraGridRow row in _ugContracts.Rows)
						SetIsParticipatingFieldValue(row);
				}
				else if (iccContracts != null)
				{
					// Without a provider, only contracts with no end date (MinValue) or an end
					// after today are shown. For example, a contract that ended yesterday is
					// hidden. Participation data is then cleared, and every row's IsParticipating
					// is set to null.
					FillContractGrid(iccContracts.FindAll(x => (x.ContractOfferEnd == DateTime.MinValue) || (x.ContractOfferEnd > DateTime.Now.Date)));

					_ParticipationDict.Clear();
					foreach (UltraGridRow row in _ugContracts.Rows)
						row.Cells["IsParticipating"].Value = null;
				}
				else _ugContracts.DataSource = null;

				//wird nur ein Vertragh geladen, dieser wird direkt angezeigt
				if (_ugContracts.Rows.Count == 1)
				{
					_ugContracts.ActiveRow = _ugContracts.Rows[0];
					_ugContracts.ActiveRow.Selected = true;
					_ugContracts_AfterRowActivate(null, null);//Event des selber gewechselten ActiveRow funktioniert nicht
				}
			}
		}

		/// <summary>
		/// Ermittelt die aktiven IV-Verträge und gibt diese zurück
		/// </summary>
		/// <param name="contracts"></param>
		/// <param name="careProviderId"></param>
		/// <returns>Liste der IC-Verträge</returns>
		private List<IntegratedCareContract> GetActiveContracts(List<IntegratedCareContract> contracts, long careProviderId)
		{
			// Returns a new list and never null; a null input gives an empty list. Only contracts
			// that are HapRelevant and licensed are considered.
			List<IntegratedCareContract> activeIccContracts = new List<IntegratedCareContract>();
			if (contracts != null)
			{
				foreach (IntegratedCareContract cont in contracts.FindAll(p => p.HapRelevant))
				{
					if (Client.AppRuntime.FeatureProvider.hasContract(cont.IdentifyingName))
					{
						//zusätzliche Einschränkung auf laufende Verträge
						if ((cont.ContractOfferEnd > DateTime.MinValue) && (cont.ContractOfferEnd < DateTime.Now))
						{
							// Anzeige von bereits gekündigten Verträgen nur dann, wenn aktuell oder früher
							// beteiligt wurde

							// Test ob aktuelle Beteiligung vorhanden
							CareProviderParticipation cPP = _Participations.Find(x => ((x.IdentifyingContractName == cont.IdentifyingName) && (x.CareProviderId == careProviderId) && (x.ParticipationFrom.HasValue)));

							if (cPP != null)
							{
								activeIccContracts.Add(cont);
							}
							else
							{
								// Prüfung der historischen Beteilung
								if (_ParticipationHistoryDict.ContainsKey(cont.IdentifyingName))
								{
									// The history list is already grouped by contract name, so in
									// practice this filter narrows it to this provider's entries
									// that have a start date.
									List<CareProviderParticipation> cPHistory = _ParticipationHistoryDict[cont.IdentifyingName].FindAll(x => ((x.IdentifyingContractName == cont.IdentifyingName) && (x.CareProviderId == careProviderId) && (x.ParticipationFrom.HasValue)));

									if ((cPHistory != null) && (cPHistory.Count > 0))
									{
										activeIccContracts.Add(cont);
									}
								}
							}
						}
						else
						{
							activeIccContracts.Add(cont);
						}
						// The module contract is checked even when its parent was left out above,
						// so a module can appear in the list without its main contract. It follows
						// the same end-date and participation rules.
						if (cont.HasModulContracts)
						{
							//zusätzliche Einschränkung auf laufende Module
							IntegratedCareContract iccM = cont.GetModulContract();
							if ((iccM != null) && (iccM.ContractOfferEnd > DateTime.MinValue) && (iccM.ContractOfferEnd < DateTime.Now))
							{
								// Test ob aktuelle Beteiligung vorhanden
								CareProviderParticipation cPP = _Participations.Find(x => ((x.IdentifyingContractName == iccM.IdentifyingName) && (x.CareProviderId == careProviderId) && (x.ParticipationFrom.HasValue)));

								if (cPP != null)
								{
									activeIccContracts.Add(iccM);
								}
								else
								{
									// Prüfung der historischen Beteilung
									if (_ParticipationHistoryDict.ContainsKey(iccM.IdentifyingName))
									{
										List<CareProviderParticipation> cPHistory = _ParticipationHistoryDict[iccM.IdentifyingName].FindAll(x => ((x.IdentifyingContractName == iccM.IdentifyingName) && (x.CareProviderId == careProviderId) && (x.ParticipationFrom.HasValue)));

										if ((cPHistory != null) && (cPHistory.Count > 0))
										{
											activeIccContracts.Add(iccM);
										}
									}
								}
							}
							else if (iccM != null)
							{
								activeIccContracts.Add(iccM);
							}
						}
					}
				}
			}
			return activeIccContracts;
		}

		/// <summary>
		/// Laedt alle Teilnahmen die relevant für den aktuellen Leistungserbringer sind
		/// </summary>
		/// <param name="careProviderId">ID des aktuelen Leistungserbringers</param>
		private void ReloadParticipations(long careProviderId)
		{
			// Loads the participations valid today for the current cost center, replacing the
			// previous list.
			_Participations = CareProvider.FindByID(careProviderId).getCareProviderParticipations(_CurrentCostCenter.ID, DateTime.Today);
			_ParticipationDict.Clear();
			if (_Participations != null)
			{
				foreach (CareProviderParticipation cp in _Participations)
				{
					// When several participations share a contract name, the first one in the list
					// is kept and later ones are ignored.
					if (!_ParticipationDict.ContainsKey(cp.IdentifyingContractName))
					{
						_ParticipationDict.Add(cp.IdentifyingContractName, cp);
					}
				}
			}
		}

		/// <summary>
		/// Laden aller Vertragsbeteiligungshistoriksätze
		/// </summary>
		/// <param name="careProviderId">IF des aktuelen Leistugnserbringers</param>
		private void ReloadParticipatiosHistory(long careProviderId)
		{
			// Without a date all CareProviderParticipation (also history) are got.
			List<CareProviderParticipation> cpHistory = CareProvider.FindByID(careProviderId).getCareProviderParticipations(_CurrentCostCenter.ID);
			// Every history participation is kept, grouped under its contract name in the order
			// the service returned them.
			_ParticipationHistoryDict.Clear();
			if (cpHistory != null)
			{
				foreach (CareProviderParticipation cp in cpHistory)
				{
					if (!_ParticipationHistoryDict.ContainsKey(cp.IdentifyingContractName))
					{
						_ParticipationHistoryDict.Add(cp.IdentifyingContractName, new List<CareProviderParticipation>());
					}
					_ParticipationHistoryDict[cp.IdentifyingContractName].Add(cp);
				}
			}
		}

		/// <summary>
		/// Anzeigen der vom Leistungserbringer zu bestätigenden Dokumente im Grid
		/// </summary>
		/// <param name="identifyingCName"></param>
		private void ReloadCareProviderDocuments(string identifyingCName)
		{
			// The grid is cleared first, so stale documents never remain when the provider or
			// contract name is invalid or the service returns null.
			_ugCareProviderDocument.DataSource = null;

			// Documents are loaded only for a saved provider (ID greater than 0) and a contract
			// name that is not the empty string.
			if ((_CurrentCareProvider != null) && (_CurrentCareProvider.ID > 0) && (identifyingCName != String.Empty))
			{
				List<CareProviderDocument> cpDocuments = _HpService.GetAllCareProviderDocuments(_CurrentCareProvider.ID, identifyingCName, null);
				if (cpDocuments != null)
				{
					FillCareProviderDocumentGrid(cpDocuments);
				}
			}
		}
		#endregion methods
	}
}
