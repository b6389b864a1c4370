/*
 * Static presets that put the ribbon into a given state by setting the Enabled and Visible flags
 * of buttons, popup menus, tabs and application commands. They address items in three ways.
 * UIButton, UIPopupMenu and UITab look items up by ribbon key. The shared IUIService binds ribbon
 * keys to command names and is then indexed by command name. AppRuntime.GetApplicationCommand
 * looks commands up directly. Each preset sets only the flags it names, so anything it leaves out
 * keeps the state an earlier preset gave it, and the final state depends on the order in which
 * callers apply the presets.
 */
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Client.Configuration
{
	public static class RibbonConditions
	{
		/// <summary>
		/// Makes save, cancel, the print popup and both central-print buttons enabled and visible.
		/// </summary>
		public static void AdmissionManual()
		{
			UIButton.GetButton("ribbon.save").Enabled = true;
			UIButton.GetButton("ribbon.cancel").Enabled = true;
			UIPopupMenu.GetPopupMenu("ribbon.print").Enabled = true;
			UIButton.GetButton("ribbon.print.centralprint").Enabled = true;
			UIButton.GetButton("ribbon.centralprint").Enabled = true;
			UIButton.GetButton("ribbon.save").Visible = true;
			UIButton.GetButton("ribbon.cancel").Visible = true;
			UIPopupMenu.GetPopupMenu("ribbon.print").Visible = true;
			UIButton.GetButton("ribbon.print.centralprint").Visible = true;
			UIButton.GetButton("ribbon.centralprint").Visible = true;
		}

		/// <summary>
		/// Binds ten ribbon keys to command names, then leaves General.CentralPrint as the only
		/// enabled command among them. cmd.administration.printersettings is bound here, but its
		/// state is not changed.
		/// </summary>
		public static void NoChildWindows()
		{
			RibbonConditions._UIService.BindCommand("ribbon.save", "Patient.RootData.Save");
			RibbonConditions._UIService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel");
			RibbonConditions._UIService.BindCommand("ribbon.print", "CPV.Print");
			RibbonConditions._UIService.BindCommand("ribbon.print.centralprint", "Forms.CentralPrint");
			RibbonConditions._UIService.BindCommand("ribbon.centralprint", "General.CentralPrint");
			RibbonConditions._UIService.BindCommand("ribbon.print.refresh", "CPV.Refresh.Refresh");
			RibbonConditions._UIService.BindCommand("ribbon.administration.printsettings", "cmd.administration.printersettings");
			RibbonConditions._UIService.BindCommand("ribbon.edit.new", "CPV.Edit.New");
			RibbonConditions._UIService.BindCommand("ribbon.centralprint.showdocument", "CPV.Edit.ShowDocument");
			RibbonConditions._UIService.BindCommand("ribbon.centralprint.removedocument", "CPV.Edit.Delete");
			// These lookups use the command names passed as the second argument above, not the
			// ribbon keys; for example, ribbon.save is reached here as Patient.RootData.Save.
			RibbonConditions._UIService["Patient.RootData.Save"].Enabled = false;
			RibbonConditions._UIService["Patient.RootData.Cancel"].Enabled = false;
			RibbonConditions._UIService["CPV.Print"].Enabled = false;
			RibbonConditions._UIService["Forms.CentralPrint"].Enabled = false;
			RibbonConditions._UIService["General.CentralPrint"].Enabled = true;
			RibbonConditions._UIService["CPV.Refresh.Refresh"].Enabled = false;
			RibbonConditions._UIService["CPV.Edit.New"].Enabled = false;
			RibbonConditions._UIService["CPV.Edit.ShowDocument"].Enabled = false;
			RibbonConditions._UIService["CPV.Edit.Delete"].Enabled = false;
		}

		/// <summary>
		/// Sets the same five items as AdmissionManual, all visible, but disables cancel while save
		/// stays enabled.
		/// </summary>
		public static void PatientView()
		{
			UIButton.GetButton("ribbon.save").Enabled = true;
			UIButton.GetButton("ribbon.cancel").Enabled = false;
			UIPopupMenu.GetPopupMenu("ribbon.print").Enabled = true;
			UIButton.GetButton("ribbon.print.centralprint").Enabled = true;
			UIButton.GetButton("ribbon.centralprint").Enabled = true;
			UIButton.GetButton("ribbon.save").Visible = true;
			UIButton.GetButton("ribbon.cancel").Visible = true;
			UIPopupMenu.GetPopupMenu("ribbon.print").Visible = true;
			UIButton.GetButton("ribbon.print.centralprint").Visible = true;
			UIButton.GetButton("ribbon.centralprint").Visible = true;
		}

		/// <summary>
		/// Disables the main, administration, website, communication and billing tabs but hides
		/// only communication and billing, so the first three stay visible but greyed out. It then
		/// enables a fixed list of commands, from link selection through the exception command, and
		/// returns true unconditionally.
		/// </summary>
		public static bool AdministratorMode()
		{
			UITab.GetTab("ribbon.main").Enabled = false;
			UITab.GetTab("ribbon.administration").Enabled = false;
			UITab.GetTab("ribbon.website").Enabled = false;
			UITab.GetTab("ribbon.communication").Enabled = false;
			UITab.GetTab("ribbon.communication").Visible = false;
			UITab.GetTab("ribbon.billing").Enabled = false;
			UITab.GetTab("ribbon.billing").Visible = false;
			AppRuntime.GetApplicationCommand("ribbon.links.Select").Enabled = true;
			AppRuntime.GetApplicationCommand("UserManagement.RootData.New").Enabled = true;
			AppRuntime.GetApplicationCommand("General.Edit.BtnUserAndRights").Enabled = true;
			AppRuntime.GetApplicationCommand("cmd.am.help").Enabled = true;
			AppRuntime.GetApplicationCommand("cmd.am.HausartztPlus.help").Enabled = true;
			AppRuntime.GetApplicationCommand("cmd.am.exit").Enabled = true;
			AppRuntime.GetApplicationCommand("cmd.am.updatecheck").Enabled = true;
			AppRuntime.GetApplicationCommand("cmd.am.feedback").Enabled = true;
			AppRuntime.GetApplicationCommand("cmd.am.exception").Enabled = true;
			return true;
		}

		/// <summary>
		/// Enables the search, management, catalogue, contract, import, web and accounting commands
		/// it lists, and returns true unconditionally. It never touches the ribbon tabs, so tabs
		/// that AdministratorMode disabled or hid stay that way after this preset runs.
		/// </summary>
		public static bool StandardMode()
		{
			AppRuntime.GetApplicationCommand("General.Formular.Search").Enabled = true;
			AppRuntime.GetApplicationCommand("Patient.Search.Medication").Enabled = true;
			AppRuntime.GetApplicationCommand("General.Diagnosis.Search").Enabled = true;
			AppRuntime.GetApplicationCommand("General.Leistungsvergabe.Search").Enabled = true;
			AppRuntime.GetApplicationCommand("KT.ShowSearchFlyWindow").Enabled = true;
			AppRuntime.GetApplicationCommand("General.Text.Search").Enabled = true;
			AppRuntime.GetApplicationCommand("Patient.Search.Main").Enabled = true;
			AppRuntime.GetApplicationCommand("OnSearchContextMenuSingleWR").Enabled = true;
			AppRuntime.GetApplicationCommand("UserManagement.RootData.CostCenter").Enabled = true;
			AppRuntime.GetApplicationCommand("General.CentralPrint").Enabled = true;
			AppRuntime.GetApplicationCommand("General.Diagnoses.Search").Enabled = true;
			AppRuntime.GetApplicationCommand("ribbon.patient.searchBtn").Enabled = true;
			AppRuntime.GetApplicationCommand("Patient.SearchContextMenu.Common").Enabled = true;
			AppRuntime.GetApplicationCommand("ribbon.general.file.newpatient.list.a2").Enabled = true;
			AppRuntime.GetApplicationCommand("ribbon.general.file.newpatient.list.a1").Enabled = true;
			AppRuntime.GetApplicationCommand("ribbon.general.file.newpatient.list.a4").Enabled = true;
			// The CPV document commands New, ShowDocument and Delete stay disabled, as
			// NoChildWindows leaves them, while ShowPatient is enabled.
			AppRuntime.GetApplicationCommand("CPV.Edit.New").Enabled = false;
			AppRuntime.GetApplicationCommand("CPV.Edit.ShowDocument").Enabled = false;
			AppRuntime.GetApplicationCommand("CPV.Edit.Delete").Enabled = false;
			AppRuntime.GetApplicationCommand("CPV.Edit.ShowPatient").Enabled = true;
			AppRuntime.GetApplicationCommand("General.LabJournal").Enabled = true;
			AppRuntime.GetApplicationCommand("General.LDTImport").Enabled = true;
			AppRuntime.GetApplicationCommand("General.ToDoList").Enabled = true;
			AppRuntime.GetApplicationCommand("General.ImportProtocol").Enabled = true;
			AppRuntime.GetApplicationCommand("cmd.optionsbutton").Enabled = true;
			AppRuntime.GetApplicationCommand("cmd.administration.printersettings").Enabled = true;
			AppRuntime.GetApplicationCommand("General.Edit.BtnUserAndRights").Enabled = true;
			AppRuntime.GetApplicationCommand("Appointment.Management.ShowDocument").Enabled = true;
			AppRuntime.GetApplicationCommand("General.LabManagement").Enabled = true;
			AppRuntime.GetApplicationCommand("ribbon.medicationoptions.open").Enabled = true;
			AppRuntime.GetApplicationCommand("Patient.Phr.EditEntryTypes").Enabled = true;
			AppRuntime.GetApplicationCommand("dmp.DA.management").Enabled = true;
			AppRuntime.GetApplicationCommand("BG.BG.management").Enabled = true;
			AppRuntime.GetApplicationCommand("PD.Management").Enabled = true;
			AppRuntime.GetApplicationCommand("General.CatalogueManagement.Ebm").Enabled = true;
			AppRuntime.GetApplicationCommand("General.CatalogueManagement.Goae").Enabled = true;
			AppRuntime.GetApplicationCommand("General.CatalogueManagement.UVGoae").Enabled = true;
			AppRuntime.GetApplicationCommand("General.CatalogueManagement.WELDELOR").Enabled = true;
			AppRuntime.GetApplicationCommand("General.CatalogueManagement.LeiKette").Enabled = true;
			AppRuntime.GetApplicationCommand("Hausarztplus.ContractManagement.IntegratedCare").Enabled = true;
			AppRuntime.GetApplicationCommand("S3C.ContractManagement.IntegratedCare").Enabled = true;
			AppRuntime.GetApplicationCommand("cmd.adt.import").Enabled = true;
			AppRuntime.GetApplicationCommand("cmd.participant.import").Enabled = true;
			AppRuntime.GetApplicationCommand("ribbon.links.Select").Enabled = true;
			AppRuntime.GetApplicationCommand("cmd.web.links").Enabled = true;
			AppRuntime.GetApplicationCommand("cmd.web.amr").Enabled = true;
			AppRuntime.GetApplicationCommand("cmd.web.policies").Enabled = true;
			AppRuntime.GetApplicationCommand("General.Statistics.DailyStatistic").Enabled = true;
			AppRuntime.GetApplicationCommand("General.Accounting.KVDT").Enabled = true;
			AppRuntime.GetApplicationCommand("ReceiptManagement.OpenReceiptManagement").Enabled = true;
			AppRuntime.GetApplicationCommand("General.Statistics.WeldelorStatistic").Enabled = true;
			AppRuntime.GetApplicationCommand("HausarztPlus.Accounting.ShowAccounting").Enabled = true;
			AppRuntime.GetApplicationCommand("HausarztPlus.Accounting.Statistics").Enabled = true;
			AppRuntime.GetApplicationCommand("General.Accounting.Private").Enabled = true;
			AppRuntime.GetApplicationCommand("General.Accounting.PVS").Enabled = true;
			// Dunning is the only accounting command this preset disables.
			AppRuntime.GetApplicationCommand("General.Accounting.Dunning").Enabled = false;
			AppRuntime.GetApplicationCommand("General.Accounting.CodingRules").Enabled = true;
			return true;
		}

		public static void PatientContextActive()
		{
		}

		public static void PatientContextInactive()
		{
		}

		/// <summary>
		/// Resolved once, when the type is initialized, and shared by every later call.
		/// NoChildWindows is the only method that uses it.
		/// </summary>
		private static IUIService _UIService = ServiceManager.GetService<IUIService>();
	}
}
