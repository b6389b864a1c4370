/*
 * Wires the accounting module into the client: InitializeModule builds the billing ribbon tab and
 * its commands, registers five accounting services with ServiceManager, and subscribes to
 * service-manager completion and user changes. The IUIService is taken from ServiceManager by a
 * field initializer when the instance is constructed, while the IUserManagementService field is
 * only filled once ServiceManager_InitializationCompleted runs. From then on, changes to the cost
 * center, the patient context and the user all lead to CheckTabVisibility. That method lets a
 * license-chosen strategy set visibility and recaptions the private group and button. Command
 * handlers open single-instance documents or start KVDT or private accounting runs for the
 * selected cost center.
 */
using Dorrezo.Common;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.DocumentView;
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using System.Reflection;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Module.Accounting.PracticeFeeStatus;
using Dorrezo.Evlerio.Module.Accounting.CodingRules;
using Dorrezo.Evlerio.Module.Accounting.GUI;
using Dorrezo.Evlerio.Module.Accounting.KVDT;
using Dorrezo.Evlerio.Module.Accounting.PrivateLiquidation;

namespace Dorrezo.Evlerio.Module.Accounting
{
	/// <summary>
	/// Summary description for Module_Initialization.
	/// </summary>
	internal class ModuleInitialization : IModule
	{
		/// <summary>
		/// Initializes the <see cref="ModuleInitialization"/> module.
		/// </summary>
		void IModule.InitializeModule()
		{
			// Abrechnung Tab
			InitializeAbrechnungRibbonTab();


			//Tägliche Statistik und der Service
			ServiceManager.AddService<Dorrezo.Evlerio.Client.Services.IDailyStatisticService>(new Dorrezo.Evlerio.Module.Accounting.DailyStatistic.DailyStatisticService());
			//Praxisgebühr-Service
			ServiceManager.AddService<Dorrezo.Evlerio.Client.Services.IPracticeFeeService>(new Dorrezo.Evlerio.Module.Accounting.PracticeFee.PracticeFeeService());
			//Quittungsverwaltungs-Service
			ServiceManager.AddService<Dorrezo.Evlerio.Client.Services.IPatientReceiptManagementService>(new Dorrezo.Evlerio.Module.Accounting.ReceiptManagement.PatientReceiptManagementService());
			
			//KVDT-Abrechnung
			ServiceManager.AddService<Dorrezo.Evlerio.Client.Services.IKVDTAccountingService>(KVDTAccountingService.Instance);
			
			//Privatabrechnung
			ServiceManager.AddService<Dorrezo.Evlerio.Client.Services.IPrivateLiquidationService>(PrivateLiquidationService.Instance);

			//warten auf die intialization des servicemanager für den Rest
			ServiceManager.InitializationCompleted += new System.EventHandler(this.ServiceManager_InitializationCompleted);

			// A user change re-evaluates which billing parts are shown for the new user.
			AppRuntime.UserChanging += UpdateUIAfterUserChange;

		}

		/// <summary>
		/// Handler for AppRuntime.UserChanging; it only delegates to CheckTabVisibility.
		/// </summary>
		private void UpdateUIAfterUserChange(object sender, System.EventArgs e)
		{
			CheckTabVisibility();
		}


		#region Event-Handler Methoden

		/// <summary>
		/// Reagiert auf die Änderung der Kostenträgerauswahl
		/// </summary>
		/// <param name="sender">Objekt, das die Statusänderung verursacht hat</param>
		/// <param name="e">Ereignisparameter</param>
		private void OnCostCenterChanged(object sender, System.EventArgs e)
		{
			// Fired by the user management service, subscribed only after service initialization
			// has completed.
			CheckTabVisibility();
		}

		#endregion 

		#region Initialisierung der Dokumente

		/// <summary>
		/// Builds the billing tab with GKV, Hausarzt-plus, private and overview groups, plus an
		/// optional BG button. Buttons get their handler in one of two ways: BindCommand links a
		/// button id to a command name and handler, or the button takes a LinkedCommand from the UI
		/// service indexer and a handler is set on it. Key combinations in tooltips are display
		/// text only; this method binds no keys.
		/// </summary>
		private void InitializeAbrechnungRibbonTab()
		{
			// Abrechnung

			UITab billingTab = _UserInterfaceService.GetTab("ribbon.billing");
			billingTab.Text = SR.RibbonBilling;
			// The tab starts hidden. CheckTabVisibility later hands the UI service to a strategy
			// via SetVisibility; no line in this file sets the tab visible directly.
			billingTab.Visible = false;

			UIGroup gkvGroup = _UserInterfaceService.GetGroup("ribbon.billing.gkv", "ribbon.billing");
			gkvGroup.Text = SR.RibbonBillingGKV;

			// The button id uses the ribbon.general prefix but is placed in the GKV group, so the
			// same id has to be used in the BindCommand call below.
			UIButton gkvDailyStatistic = _UserInterfaceService.GetButton("ribbon.general.statistics.dailystatistic", "ribbon.billing.gkv", true);
			gkvDailyStatistic.Text = SR.RibbonGKVDailyStatistic;
			gkvDailyStatistic.DefaultTooltip = SR.RibbonGKVDailyStatistic + " (Umschalt+F4)";
			gkvDailyStatistic.SmallImage = SR.Tageskontrolllist_small;
			_UserInterfaceService.BindCommand("ribbon.general.statistics.dailystatistic", "General.Statistics.DailyStatistic",
				new CommandEventHandler(OpenDailyStatistic));

			UIButton gkvAccounting = _UserInterfaceService.GetButton("ribbon.general.accounting.kvdt", "ribbon.billing.gkv", true);
			gkvAccounting.Text = SR.RibbonKassenabrechnung;
			gkvAccounting.DefaultTooltip = SR.RibbonKassenabrechnung + " (Umschalt+F1)";
			gkvAccounting.SmallImage = SR.AbrechnungPrivat_R_small;
			// The handler is assigned to the command object returned for
			// "General.Accounting.KVDT", not to the button itself.
			gkvAccounting.LinkedCommand = _UserInterfaceService["General.Accounting.KVDT"];
			gkvAccounting.LinkedCommand.CommandHandler = new CommandEventHandler(this.DoAccounting);

			UIButton receiptmanagement = _UserInterfaceService.GetButton("ribbon.accounting.receiptmanagement", "ribbon.billing.gkv", true);
			receiptmanagement.Text = SR.RibbonReceiptmanagement;
			receiptmanagement.DefaultTooltip = SR.RibbonReceiptmanagement + " (Umschalt+F5)";
			receiptmanagement.SmallImage = SR.Patientenquittung_small;
			receiptmanagement.LinkedCommand = _UserInterfaceService["ReceiptManagement.OpenReceiptManagement"];
			receiptmanagement.LinkedCommand.CommandHandler = new CommandEventHandler(this.OpenReceiptManagement);


			//	Hausarzt plus
						
			UIGroup hausarztPlusGroup = _UserInterfaceService.GetGroup("ribbon.billing.hausarztplus", "ribbon.billing");
			hausarztPlusGroup.Text = SR.CommandGroupHausarzt;
			// The Hausarzt-plus group starts hidden, like the tab.
			hausarztPlusGroup.Visible = false;

			UIButton hasDailyStatistic = _UserInterfaceService.GetButton("ribbon.general.statistics.haevgstatistic", "ribbon.billing.hausarztplus", true);
			hasDailyStatistic.Text = SR.RibbonDailystatistic;
			hasDailyStatistic.DefaultTooltip = SR.RibbonDailystatistic + " (Strg+F2)";
			hasDailyStatistic.SmallImage = SR.Tageskontrolllist_small;
			// The command name and handler refer to the Weldelor statistic, which opens a separate
			// DailyStatisticDocument under its own id.
			_UserInterfaceService.BindCommand("ribbon.general.statistics.haevgstatistic", "General.Statistics.WeldelorStatistic",
				new CommandEventHandler(OpenWeldelorStatistic));
				

			// Privat

			#region Ribbon Gruppe "Private Abrechnung"
			UIGroup privatGroup = _UserInterfaceService.GetGroup("ribbon.billing.privat", "ribbon.billing");
			privatGroup.Text = SR.RibbonBillingPrivate;
			UIButton privateAccounting = _UserInterfaceService.GetButton("ribbon.billing.privatabrechnung", "ribbon.billing.privat", true);
			privateAccounting.Text = SR.RibbonBillingPrivatabrechnung;
			privateAccounting.DefaultTooltip = SR.RibbonBillingPrivatabrechnung;
			privateAccounting.SmallImage = SR.AbrechnungPrivat_R_small;
			privateAccounting.LinkedCommand = _UserInterfaceService["General.Accounting.Private"];
			privateAccounting.LinkedCommand.CommandHandler = new CommandEventHandler(this.DoPrivateAccounting);
			privateAccounting.Enabled = true;

			// This button is placed in the "ribbon.centralprint.edit" group rather than the
			// billing tab, starts hidden, and gets no command here.
			UIButton privatePreliquidation = _UserInterfaceService.GetButton("ribbon.billing.plstart", "ribbon.centralprint.edit", true);
			privatePreliquidation.Text = SR.CommandButton_PLStart_Caption;
			privatePreliquidation.DefaultTooltip = SR.CommandButton_PLStart_Caption;
			privatePreliquidation.LargeImage = privatePreliquidation.SmallImage = SR.AbrechnungPrivat_P_small;
			privatePreliquidation.Visible = false;

			UIButton privateBilling = _UserInterfaceService.GetButton("ribbon.billing.rechnungsverwaltung", "ribbon.billing.privat", true);
			privateBilling.Text = SR.RibbonBillingRechnungsverwaltung;
			privateBilling.DefaultTooltip = SR.RibbonBillingRechnungsverwaltung;
			privateBilling.SmallImage = SR.Rechnungsverwaltung_small;
			privateBilling.LinkedCommand = _UserInterfaceService["General.Accounting.PVS"];
			privateBilling.LinkedCommand.CommandHandler = new CommandEventHandler(this.DoInvoicing);
			privateBilling.Enabled = true;

			// Same placement as the preliquidation button: central-print group, hidden, no command
			// linked in this method.
			UIButton privateDunningStart = _UserInterfaceService.GetButton("ribbon.billing.dunningstart", "ribbon.centralprint.edit", true);
			privateDunningStart.Text = SR.CommandButton_PLDunningStart_Caption;
			privateDunningStart.DefaultTooltip = SR.CommandButton_PLDunningStart_Tooltip;
			privateDunningStart.LargeImage = privateDunningStart.SmallImage = SR.AbrechnungPrivat_P_small;
			privateDunningStart.Visible = false;

			UIButton privatStatistic = _UserInterfaceService.GetButton("ribbon.billing.privatstatistic", "ribbon.billing.privat", true);
			privatStatistic.Text = SR.RibbonBillingPrivateStatistic;
			privatStatistic.DefaultTooltip = SR.RibbonBillingPrivateStatistic;
			privatStatistic.SmallImage = SR.Tageskontrolllist_small;
			privatStatistic.LinkedCommand = _UserInterfaceService["General.Accounting.Dunning"];
			privatStatistic.LinkedCommand.CommandHandler = new CommandEventHandler(this.DoPrivatStatistic);
			// Both the button and the linked command are switched off, so the command cannot be
			// triggered from this button.
			privatStatistic.Enabled = false;
			privatStatistic.LinkedCommand.Enabled = false;

			#endregion

			#region Ribbon Overview Group
			UIGroup overviewgroup = _UserInterfaceService.GetGroup("ribbon.billing.overview", "ribbon.billing");
			// Unlike the other groups, the caption and tooltips of this overview group use literal
			// German text instead of SR resources.
			overviewgroup.Text = "Übersicht";

			UIButton practicefeestatus = _UserInterfaceService.GetButton("ribbon.billing.practicefeestatus", "ribbon.billing.overview", true);
			practicefeestatus.Text = "Praxisgebührstatus";
			practicefeestatus.SmallImage = SR.Praxisgebuehr_small;
			practicefeestatus.DefaultTooltip = "Übersicht Praxisgebühr (Strg+Alt+P)";
			_UserInterfaceService.BindCommand("ribbon.billing.practicefeestatus", "General.Accounting.PracticeFeeStatus", new CommandEventHandler(OpenPracticeFeeStatus));
						
			UIButton codingRules = _UserInterfaceService.GetButton("ribbon.billing.codingrules", "ribbon.billing.overview", true);
			codingRules.Text = SR.RibbonCodingRules;
			codingRules.SmallImage = SR.Tageskontrolllist_small;
			_UserInterfaceService.BindCommand("ribbon.billing.codingrules", "General.Accounting.CodingRules", new CommandEventHandler(this.OnCodingRules));
			#endregion

			#region ribbon.administration.BG
			// The BG management button is only created when the BGAccounting license function is
			// present. It goes into the administration options group, not the billing tab.
			if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.BGAccounting))
			{
				UIButton bgButton = _UserInterfaceService.GetButton("ribbon.bg.management", "ribbon.administration.options", true);
				bgButton.Text = SR.RibbonBGManagement;
				bgButton.DefaultTooltip = SR.RibbonBGManagementTooltip;
				bgButton.IsBigTool = false;
				bgButton.SmallImage = SR.BG_UV_Trager_16x16;
				bgButton.Enabled = true;
				bgButton.LinkedCommand = _UserInterfaceService["BG.BG.management"];
				bgButton.LinkedCommand.CommandHandler = new CommandEventHandler(this.ShowBGBGManagement);
			}
			#endregion
		}

		/// <summary>
		/// Recomputes which billing parts are visible and the captions of the private group and
		/// button. A System user returns at once and leaves the ribbon as it is. With no selected
		/// cost center, the strategy gets AccountingTypes.None and infos stays null, so the default
		/// private captions are used.
		/// </summary>
		private void CheckTabVisibility()
		{
			if (World.Instance.CurrentUser.Type == UserTypes.System)
				return;

			List<AbrechnungsInfo> infos = null;

			// Relies on _UserManangementService, which is only assigned in
			// ServiceManager_InitializationCompleted.
			CostCenterBase costCenter = _UserManangementService.GetSelectedCostCenter();
			if (costCenter != null)
			{
				// The profiler turns the cost center's settings into AccountingTypes, which the
				// license-selected strategy then applies.
				AccountingProfiler profiler = new AccountingProfiler(_UserInterfaceService);
				AccountingTypes accTypes = profiler.GetCostCenterAccountingModes(costCenter);

				this.SetVisibility(accTypes);
				// The cost center's AbrechnungsInfos are copied into a List so that Exists can be
				// used for the caption checks below.
				infos = new List<AbrechnungsInfo>(costCenter.AbrechnungsInfos);


			}
			else
			{
				this.SetVisibility(AccountingTypes.None);
			}

			

			UIGroup billingPrivatGroup = _UserInterfaceService.GetGroup("ribbon.billing.privat", "ribbon.billing");
			string captionGroup = SR.RibbonBillingPrivate;
			// Caption rule: if both Gesetzlich and BG are present, the private-plus-BG caption is
			// used; if only BG is present (no Gesetzlich), the BG caption is used; in any other
			// case, including no BG entry or null infos, the plain private caption stays. Example:
			// infos {Gesetzlich, BG} gives RibbonBillingPrivateBG, and {Privat, BG} gives
			// RibbonBillingBG.
			if (infos != null && infos.Exists(p => p.AbrechnungsArt == AccountingMode.Gesetzlich)
				&& infos.Exists(p => p.AbrechnungsArt == AccountingMode.BG))
				captionGroup = SR.RibbonBillingPrivateBG;
			else if (infos != null && !infos.Exists(p => p.AbrechnungsArt == AccountingMode.Gesetzlich)
				&& infos.Exists(p => p.AbrechnungsArt == AccountingMode.BG))
				captionGroup = SR.RibbonBillingBG;
			billingPrivatGroup.Text = captionGroup;


			// GetButton with the same id and group returns the button created in
			// InitializeAbrechnungRibbonTab. Its caption follows the same three-way rule as the
			// group caption.
			UIButton billingPrivatButton = _UserInterfaceService.GetButton("ribbon.billing.privatabrechnung", "ribbon.billing.privat", true);
			string captionButton = SR.RibbonBillingPrivatabrechnung;
			if (infos != null && infos.Exists(p => p.AbrechnungsArt == AccountingMode.Gesetzlich)
				&& infos.Exists(p => p.AbrechnungsArt == AccountingMode.BG))
				captionButton = SR.RibbonBillingPrivatBGAbrechnung;
			else if (infos != null && !infos.Exists(p => p.AbrechnungsArt == AccountingMode.Gesetzlich)
				&& infos.Exists(p => p.AbrechnungsArt == AccountingMode.BG))
				captionButton = SR.RibbonBillingBGAbrechnung;

			billingPrivatButton.Text = captionButton;
		}

		/// <summary>
		/// The first license function present picks the strategy, in the order Generic, then P4M,
		/// then Weldelor. The strategy object is built only for what its constructor does. If none of
		/// the three functions is licensed, visibility is left as it is.
		/// </summary>
		private void SetVisibility(AccountingTypes accTypes)
		{
			if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.GenericAccounting))
				new GenericAccountingStrategy(accTypes, _UserInterfaceService);
			else if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.P4MAccounting))
				new P4MAccountingStrategy(accTypes, _UserInterfaceService);
			else if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.WeldelorAccounting))
				new HPAccountingStrategy(accTypes, _UserInterfaceService);
		}
		#endregion

		#region Event-Handler Methoden

		/// <summary>
		/// Reagiert auf die Initialisierung des Servicemanagers abgeschlossen
		/// </summary>
		/// <param name="sender">Objekt, das die Statusänderung verursacht hat</param>
		/// <param name="e">Ereignisparameter</param>
		private void ServiceManager_InitializationCompleted(object sender, System.EventArgs e)
		{

			// Registers the KVDT administration right with its description once all services are
			// available.
			World.Instance.DefineRight("Accounting.Kvdt.Admin", Dorrezo.Evlerio.Security.Rights.AccountingKvdtAdministrationDescription);

			// This is the only place the user management service field is set. Before this handler
			// runs, the command handlers below throw because the field is null.
			_UserManangementService = ServiceManager.GetService<IUserManagementService>();
			_UserManangementService.CostCenterSelectionChanged += new System.EventHandler(this.OnCostCenterChanged);

            // Patient context changes also trigger a visibility check, filtered by the success
            // flag in the handler.
            _UserInterfaceService.PatientContextChanged += new Dorrezo.Common.EventHelper.GenericEventHandler<object, bool>(this.PatientContextChanged);

            // First visibility evaluation, done now because the cost center service has only just
            // become available.
            CheckTabVisibility();

		}

        private void PatientContextChanged(object sender, bool successful)
        {
            // A failed patient context change leaves the ribbon untouched.
            if (successful)
                CheckTabVisibility();
        }

        #endregion

        #region Command-Handler Methoden


		/// <summary>
		/// Starts KVDT accounting for whichever cost center is currently selected. The service
		/// check throws if the handler runs before service initialization has completed.
		/// </summary>
		private void DoAccounting(object sender, CommandEventArgs e)
		{
			if (_UserManangementService == null)
			{
				throw new Exception("user management service not found.");
			}

			KVDTAccounting.DoAccounting(_UserManangementService.GetSelectedCostCenter());
		}

		private void DoPrivateAccounting(object sender, CommandEventArgs e)
		{
			if (_UserManangementService == null)
			{
				throw new Exception("user management service not found.");
			}
			// Private accounting needs the current user's PrivatAbrechnung right. Without it, an
			// information message is shown and nothing starts. If World.Instance or CurrentUser is
			// null, the command does nothing at all.
			if (World.Instance != null && World.Instance.CurrentUser != null)
			{
				if ((World.Instance.CurrentUser as User).Rights.PrivatAbrechnung)
					PrivateLiquidation.PrivateLiquidation.DoAccounting(_UserManangementService.GetSelectedCostCenter());
				else
					MessageDialog.ShowInformation("Sie verfügen nicht über das notwendige Recht die Privatabrechnung zu starten." + System.Environment.NewLine +
												  "Bitte wenden Sie sich hierzu an Ihren Systemadministrator");
			}
			
		}

		private void DoPrivatStatistic(object sender, CommandEventArgs e)
		{
			throw new Exception("Not yet implemented");
		}

		/// <summary>
		/// Opens invoice management through PrivateLiquidation.DoInvoicing. It uses the same
		/// service check and the same PrivatAbrechnung right as DoPrivateAccounting, and shows its
		/// own message when the right is missing.
		/// </summary>
		private void DoInvoicing(object sender, CommandEventArgs e)
		{
			if (_UserManangementService == null)
			{
				throw new Exception("user management service not found.");
			}
			if (World.Instance != null && World.Instance.CurrentUser != null)
			{
				if ((World.Instance.CurrentUser as User).Rights.PrivatAbrechnung)
					PrivateLiquidation.PrivateLiquidation.DoInvoicing(_UserManangementService.GetSelectedCostCenter());
				else
					MessageDialog.ShowInformation("Sie verfügen nicht über das notwendige Recht die Rechnungsverwaltung zu starten." + System.Environment.NewLine +
												  "Bitte wenden Sie sich hierzu an Ihren Systemadministrator");
			}
		}
		#endregion

		#region Dokument-Funktionen

		/// <summary>
		/// Erstellt das Täglcihe Statistikdokument
		/// </summary>
		/// <param name="sender">Objekt, das die Statusänderung verursacht hat</param>
		/// <param name="e">Ereignisparameter</param>
		private void OpenDailyStatistic(object sender, CommandEventArgs e)
		{
			//ist das DS Doc schon offen
			DailyStatistic.DailyStatisticDocument dsDocument = AppRuntime.LayoutManager.FindDocument(
				Dorrezo.Evlerio.Module.Accounting.DailyStatistic.SR.DocumentId) as Dorrezo.Evlerio.Module.Accounting.DailyStatistic.DailyStatisticDocument;

			// The document is looked up by SR.DocumentId, so at most one GKV daily statistic
			// window exists; a second click only brings that window to the front.
			if (dsDocument != null)
			{
				dsDocument.ChildWindow.BringToFront();
			}
			else
			{
				dsDocument = new Dorrezo.Evlerio.Module.Accounting.DailyStatistic.DailyStatisticDocument(AppClientType.GKV);
				AppRuntime.LayoutManager.CreateChildWindow(
					dsDocument,
					Dorrezo.Evlerio.Module.Accounting.DailyStatistic.SR.DocumentId);
			}
		}

		/// <summary>
		/// Erstellt das Weldelor Statistikdokument
		/// </summary>
		/// <param name="sender">Objekt, das die Statusänderung verursacht hat</param>
		/// <param name="e">Ereignisparameter</param>
		private void OpenWeldelorStatistic(object sender, CommandEventArgs e)
		{
			//ist das DS Doc schon offen
			DailyStatistic.DailyStatisticDocument weldelorDocument = AppRuntime.LayoutManager.FindDocument(
				Dorrezo.Evlerio.Module.Accounting.DailyStatistic.SR.WeldelorDocumentId) as Dorrezo.Evlerio.Module.Accounting.DailyStatistic.DailyStatisticDocument;

			// This uses the same document class as the daily statistic, but a separate id and the
			// WELDELOR client type, so both windows can be open side by side.
			if (weldelorDocument != null)
			{
				weldelorDocument.ChildWindow.BringToFront();
			}
			else
			{
				weldelorDocument = new Dorrezo.Evlerio.Module.Accounting.DailyStatistic.DailyStatisticDocument(AppClientType.WELDELOR);
				AppRuntime.LayoutManager.CreateChildWindow(
					weldelorDocument,
					Dorrezo.Evlerio.Module.Accounting.DailyStatistic.SR.WeldelorDocumentId);
			}
		}

		/// <summary>
		/// Finds an open window by document type instead of by id. The first match is brought to
		/// the front and no new document is created; otherwise one is created under
		/// DefaultDocumentKey.
		/// </summary>
		private void OpenReceiptManagement(object sender, CommandEventArgs e)
		{
			foreach (IChildWindow window in AppRuntime.LayoutManager.ChildWindows)
			{
				if (window.Document is ReceiptManagement.ReceiptManagementDocument)
				{
					window.BringToFront();
					return;
				}
			}
			AppRuntime.LayoutManager.CreateChildWindow(new ReceiptManagement.ReceiptManagementDocument(), ReceiptManagement.ReceiptManagementDocument.DefaultDocumentKey);
		}
		/// <summary>
		/// Uses the same type-based single-instance lookup as OpenReceiptManagement, here for the
		/// practice fee status document.
		/// </summary>
		private void OpenPracticeFeeStatus(object sender, CommandEventArgs e)
		{
			foreach (IChildWindow window in AppRuntime.LayoutManager.ChildWindows)
			{
				if (window.Document is PracticeFeeStatusDocument)
				{
					window.BringToFront();
					return;
				}
			}
			AppRuntime.LayoutManager.CreateChildWindow(new PracticeFeeStatusDocument(), PracticeFeeStatusDocument.DefaultDocumentKey);
		}

		/// <summary>
		/// SR.CodingRuleTitle serves as the key both for the lookup and for creating the window, so
		/// both must stay the same value.
		/// </summary>
		private void OnCodingRules(object sender, CommandEventArgs e)
		{
			// Abrechnungsregeln
			CodingRulesDocument codingRulesDocument = AppRuntime.LayoutManager.FindDocument(CodingRules.SR.CodingRuleTitle) as CodingRulesDocument;
			if (codingRulesDocument != null)
			{
				codingRulesDocument.ChildWindow.BringToFront();
			}
			else
			{
				codingRulesDocument = new CodingRulesDocument();
				AppRuntime.LayoutManager.CreateChildWindow(
					codingRulesDocument,
					CodingRules.SR.CodingRuleTitle);
			}
			 
		}

		private void ShowBGBGManagement(object sender, System.EventArgs e)
		{
			// The license is checked again at click time, not only when the button is created.
			if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.BGAccounting))
			{
				//BG Management-Document öffnen
				Dorrezo.Evlerio.Module.Accounting.BG.BGDocument bgDocument = AppRuntime.LayoutManager.FindDocument(
							Dorrezo.Evlerio.Module.Accounting.BG.SR.BG_BGDocumentId) as Dorrezo.Evlerio.Module.Accounting.BG.BGDocument;

				// An already open BG document is only brought to the front. It keeps the cost
				// center it was created with, even if the selection has changed since.
				if (bgDocument != null)
				{
					bgDocument.ChildWindow.BringToFront();
				}
				else
				{
					// The service is fetched from ServiceManager directly here instead of using
					// the field that is set after initialization.
					IUserManagementService userManagementService = ServiceManager.GetService<IUserManagementService>();
					bgDocument = new Dorrezo.Evlerio.Module.Accounting.BG.BGDocument(userManagementService.GetSelectedCostCenter());

					AppRuntime.LayoutManager.CreateChildWindow(
						bgDocument,
						Dorrezo.Evlerio.Module.Accounting.BG.SR.BG_BGDocumentId);
				}
			}
		}

		#endregion

		#region Felder

		/// <summary>
		/// Benutzerverwaltungsdienst
		/// </summary>
		private IUserManagementService _UserManangementService;

		/// <summary>
		/// UI-Dienst, wird ueber den Servicemanager uebergeben
		/// </summary>

		private IUIService _UserInterfaceService = ServiceManager.GetService<IUIService>();


		bool _Weldelor = AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.WeldelorContract);
		bool _P4M = AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.P4MContract);
		#endregion

		#region IModule-Member

		/// <summary>
		/// The constructor is empty, but the field initializers run when it is called.
		/// ServiceManager must therefore already provide IUIService when the module is constructed,
		/// because InitializeModule uses that service right away.
		/// </summary>
		public ModuleInitialization()
		{ }
		#endregion
	}
}
