/*
 * Sets up the imaging module: it registers a TWAIN imaging service and subscribes to layout events
 * so that imaging commands appear in patient documents. When a child window opens for a valid
 * patient document, the acquire command is given its handler and a segmented ribbon dropdown that
 * also holds a settings entry. When the acquire command runs, it reads the workstation's acquire
 * settings from the property service, then the scan options for the last used device. It then
 * sends the run to either the scanner service or the folder import service. InitializeModule must
 * run before any of this, because the scanner path fetches the service registered there.
 */
using System;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Imaging.Dialogs;
using Dorrezo.Evlerio.Module.Imaging.Model;
using Dorrezo.Evlerio.Module.Patient;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.Imaging
{
	/// <summary>
	/// Module initialisation class.
	/// </summary>
	public class ModuleInitialization : IModule
	{

		/// <summary>
		/// A field initializer, so the UI service is looked up when this object is constructed and
		/// must already be registered by then.
		/// </summary>
		private IUIService _UIService = ServiceManager.GetService<IUIService>();

		/// ------------------------------------------------------------------------------------
		/// <summary>
		/// Constructor.
		/// </summary>
		/// ------------------------------------------------------------------------------------
		public ModuleInitialization()
		{
		}

		/// ------------------------------------------------------------------------------------
		/// <summary>
		/// Initialises the module.
		/// </summary>
		/// ------------------------------------------------------------------------------------
		public void InitializeModule()
		{
			// ExecScannerService casts the registered IImagingService back to TwainImagingService,
			// so registering another implementation here would make that cast throw
			// InvalidCastException.
			ServiceManager.AddService<IImagingService>(new TwainImagingService());

			AppRuntime.LayoutManager.ChildWindowCreated += OnChildWindowCreated;
			AppRuntime.LayoutManager.SubViewShowUI += OnSubViewShowUI;
			AppRuntime.LayoutManager.SubViewHideUI += OnSubViewHideUI;
		}

		/// ------------------------------------------------------------------------------------
		/// <summary>
		/// Determines if object context is valid.
		/// </summary>
		/// <param name="document"></param>
		/// <returns>True if object context is valid, false if it isn't.</returns>
		/// ------------------------------------------------------------------------------------
		private static bool IsValidDocumentContext(Document document)
		{
			return ServiceManager.GetService<IPatientRecordService>().IsValidPatientDocument(document);
		}

		/// ------------------------------------------------------------------------------------
		/// <summary>
		/// Determines if view context is valid.
		/// </summary>
		/// <param name="view"></param>
		/// <returns>True if view context is valid, false if it isn't.</returns>
		/// ------------------------------------------------------------------------------------
		private bool IsValidSubViewContext(SubView view)
		{
			if (!IsValidDocumentContext(view.Document))
				return false;

			// Ordinal, case-sensitive match on the key; the patient-document check above runs
			// first, so a subview of any other document fails even with this key.
			return (view.Key == "KeyPhr");
		}

		/// ------------------------------------------------------------------------------------
		/// <summary>
		/// Called when child window created.
		/// </summary>
		/// ------------------------------------------------------------------------------------
		private void OnChildWindowCreated(object sender, ChildWindowNotifyEventArgs e)
		{
			// Documents that are not patient documents get no imaging command wiring at all.
			if (!IsValidDocumentContext(e.Document))
				return;

			var commandAcquireMgc = _UIService["Imaging.AcquireImage"];
			commandAcquireMgc.CommandHandler = OnImagingAcquireImage;

			var mnuAcquireMgc = _UIService.GetMenu("ribbon.Imaging.AcquireImage", "ribbon.karteikarte.edit");
			// Emptying the dropdown before adding the settings entry keeps that entry from
			// appearing more than once when several patient child windows are created.
			mnuAcquireMgc.ClearList();
			mnuAcquireMgc.LinkedCommand = commandAcquireMgc;

			var commandAcquireSettingsMgc = _UIService["Imaging.AcquireImageSettings"];
			commandAcquireSettingsMgc.CommandHandler = OnImagingAcquireSettings;
			commandAcquireSettingsMgc.Enabled = true;
			mnuAcquireMgc.AddItem("ribbon.Imaging.AcquireImageSettings", SR.ScanSettings_RibbonTitle, commandAcquireSettingsMgc);

			// In segmented mode the button itself runs the linked acquire command and only the
			// arrow opens the list with the settings entry.
			mnuAcquireMgc.SegmentedMode = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;

			commandAcquireSettingsMgc.Visible = true;
		}

		/// ------------------------------------------------------------------------------------
		/// <summary>
		/// Called when subview layout is initisalised.
		/// </summary>
		/// ------------------------------------------------------------------------------------
		private void OnSubViewShowUI(object sender, SubViewNotifyEventArgs e)
		{
			if (!IsValidSubViewContext(e.View))
				return;

			// Both flags are set, so the acquire command becomes usable whenever a "KeyPhr"
			// subview of a patient document is shown.
			_UIService["Imaging.AcquireImage"].Visible = true;
			_UIService["Imaging.AcquireImage"].Enabled = true;
		}

		/// ------------------------------------------------------------------------------------
		/// <summary>
		/// Called when subview layout is hidden.
		/// </summary>
		/// ------------------------------------------------------------------------------------
		private void OnSubViewHideUI(object sender, SubViewNotifyEventArgs e)
		{
			if (!IsValidSubViewContext(e.View))
				return;
		}

		/// ------------------------------------------------------------------------------------
		/// <summary>
		/// Called when image needs to be acquired
		/// </summary>
		/// ------------------------------------------------------------------------------------
		void OnImagingAcquireImage(object sender, Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs e)
		{
			// Settings are read again on every invocation, so values changed in the property
			// service take effect on the next acquire without restarting.
			var settings = this.LoadSettings();

			// A stored service of None, which is also the default when nothing is saved, matches
			// neither branch, so nothing is acquired; the collection below still runs.
			if (settings.Service == AcquireService.Scanner)
				ExecScannerService(settings);
			else if (settings.Service == AcquireService.Folder)
				ExecFolderService(settings);

			// Force GC
			GC.Collect();
		}

		/// ------------------------------------------------------------------------------------
		/// <summary>
		/// Called when the acquire settings dialog needs to be shown
		/// </summary>
		/// ------------------------------------------------------------------------------------
		void OnImagingAcquireSettings(object sender, CommandEventArgs e)
		{
			var set = new ImagingAcquireSettings();
			// Modal and owned by the main window; the call blocks until the dialog closes.
			set.ShowDialog(AppRuntime.MainWindow);
		}

		/// ------------------------------------------------------------------------------------
		/// <summary>
		/// Runs the Scanner service
		/// </summary>
		/// <param name="Settings"></param>
		/// ------------------------------------------------------------------------------------
		void ExecScannerService(AcquireSettings Settings)
		{
			var service = (TwainImagingService)ServiceManager.GetService<IImagingService>();
			service.StartImagingService(Settings);
		}

		/// ------------------------------------------------------------------------------------
		/// <summary>
		/// Runs the Folder import service
		/// </summary>
		/// <param name="Settings"></param>
		/// ------------------------------------------------------------------------------------
		void ExecFolderService(AcquireSettings Settings)
		{
			// A new import service is created for each run, so this class keeps no folder-import
			// state between runs.
			var service = new FileImportService();
			service.StartImagingService(Settings);
		}

		/// ------------------------------------------------------------------------------------
		/// <summary>
		/// Loads the saved settings
		/// </summary>
		/// <returns></returns>
		/// ------------------------------------------------------------------------------------
		AcquireSettings LoadSettings()
		{
			AcquireSettings settings = new AcquireSettings();

			// The container path includes the workstation name, so each workstation keeps its own
			// acquire settings; a missing container throws ArgumentNullException with the
			// parameter name "Property Container".
			var pContainerS = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath("/System/Imaging/" + AppRuntime.GetWorkStationName() + "/")), false);
			if (pContainerS == null)
				throw new ArgumentNullException("Property Container");

			// The service choice is stored as an integer and cast back to the enum; when no value
			// is stored it falls back to None.
			settings.Service = (AcquireService)pContainerS.GetInt32(UncPathHelper.ExtractKey("Service"), (int)AcquireService.None);
			settings.FolderPath = pContainerS.GetString(UncPathHelper.ExtractKey("FolderPath"), String.Empty);
			// When no filter is stored, "*.*" matches every file in the folder.
			settings.FolderFilter = pContainerS.GetString(UncPathHelper.ExtractKey("FolderFilter"), "*.*");
			settings.FolderDelete = (DeleteAfterImportOption)pContainerS.GetInt32(UncPathHelper.ExtractKey("FolderDelete"), (int)DeleteAfterImportOption.Leave);
			settings.FolderEntryName = pContainerS.GetString(UncPathHelper.ExtractKey("FolderEntryName"), String.Empty);
			settings.FolderFileDescription = pContainerS.GetString(UncPathHelper.ExtractKey("FolderFileDescription"), String.Empty);
			settings.ScanLastDevice = pContainerS.GetString(UncPathHelper.ExtractKey("ScanLastDevice"), String.Empty);

			// This must run after ScanLastDevice is set, because that value selects which device
			// container the scan options come from.
			this.LoadScanImgOptions(ref settings);

			return settings;
		}

		/// ------------------------------------------------------------------------------------
		/// <summary>
		/// Load Scan Image options
		/// </summary>
		/// ------------------------------------------------------------------------------------
		private void LoadScanImgOptions(ref AcquireSettings settings)
		{
			string deviceName = settings.ScanLastDevice;
			// A null or empty last device falls back to the "Default" container; for example,
			// ScanLastDevice "" reads "/System/Imaging/Default/".
			if (String.IsNullOrEmpty(deviceName))
				deviceName = "Default";

			var pContainerS = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath("/System/Imaging/" + deviceName + "/")), false);
			if (pContainerS == null)
				throw new ArgumentNullException("Property Container");

			// A fresh options object supplies the fallback values: brightness 0, contrast 1, size
			// 100, grayscale off and ask-more-pages off.
			var ops = new ImageManipulationOptions();

			settings.ScanImgBrightness = pContainerS.GetInt32(UncPathHelper.ExtractKey("Brightness"), ops.Brightness);
			settings.ScanImgConstrast = pContainerS.GetDouble(UncPathHelper.ExtractKey("Contrast"), ops.Contrast);
			settings.ScanImgSize = pContainerS.GetInt32(UncPathHelper.ExtractKey("Size"), ops.Size);
			settings.ScanImgGrayscale = pContainerS.GetBoolean(UncPathHelper.ExtractKey("Grayscale"), ops.Grayscale);
			settings.AskMorePages = pContainerS.GetBoolean(UncPathHelper.ExtractKey("AskMorePages"), ops.AskMorePages);
		}
	}
}
