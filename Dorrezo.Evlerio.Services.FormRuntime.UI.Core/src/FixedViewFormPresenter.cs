/*
 * Wires a form presenter's ribbon commands through the UI service when the form is activated, and
 * releases them when it is deactivated. OnActivate restores the zoom and binds the save, abort and
 * print commands. It then binds four paging commands, whose visibility and enabled state come from
 * the inner form's display settings, and finally binds the zoom commands. Each zoom handler calls
 * RefreshZoomButtons after changing the zoom, so the fit and restore states are recomputed.
 * OnDeactivate frees the handlers of every command bound here, and Dispose drops the UI service
 * reference.
 */
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Contract;
using Dorrezo.Common;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Presentation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Core
{
	/// <summary>
	///     Abstract class for form presenters that provide page navigation
	/// </summary>
	public abstract class FixedViewFormPresenter : FormPresenter
	{
		//attributes
		private IUIService _UiService;

		internal FixedViewFormPresenter(IUIService userInterfaceService, IPrintGateway printGateway, IFormRuntimeIntegrationService integrationService)
			: base(printGateway, integrationService)
		{
			// A null service is rejected up front, because every activation, deactivation and zoom
			// refresh step dereferences _UiService.
			Guard.ArgumentNotNull(userInterfaceService, "userInterfaceService");
			_UiService = userInterfaceService;
		}

		private void Initialize()
		{
			// Each activation starts from the restored zoom level, so the zoom button states
			// computed at the end of OnActivate begin from that view.
			View.ZoomRestore();
		}

		protected override sealed void OnActivate()
		{
			// Init
			Initialize();

			// Fundamental
			_UiService
				.BindCommand("FormRuntime_Save")
				.ToUIElement("ribbon.save")
				.WithHandler((e, r) => FrameworkTriggeredAbort())
				.EnabledWhen(IsSaveSupported)
				.SetVisible();

			_UiService.BindCommand("FormRuntime_Abort")
				.ToUIElement("ribbon.cancel")
				.WithHandler((e, r) => FrameworkTriggeredAbort())
				.SetEnabled()
				.SetVisible();

			_UiService.BindCommand("FormRuntime_Save")
				.ToUIElement("ribbon.save")
				.WithHandler((e, r) => FrameworkTriggeredSave())
				.EnabledWhen(IsSaveSupported)
				.SetVisible();

			// CommandProvider
			_UiService.BindCommand("FormRuntime_Print")
				.ToUIElement("ribbon.print")
				.WithHandler((e, r) => FrameworkTriggeredPrint(false))
				.SetEnabled()
				.SetVisible();

			_UiService.BindCommand("FormRuntime_PrintPreview")
				.ToUIElement("ribbon.cpv.printpreview")
				.WithHandler((e, r) => FrameworkTriggeredPrintPreveiw())
				.SetEnabled()
				.SetVisible();

			_UiService.BindCommand("FormRuntime_PrintSettings")
				.ToUIElement("ribbon.cpv.printsettings")
				.WithHandler((e, r) => FrameworkTriggeredPrint(true))
				.SetEnabled()
				.SetVisible();

			_UiService.BindCommand("FormRuntime_CentralPrint")
				.ToUIElement("ribbon.print.centralprint")
				.WithHandler((e, r) => FrameworkTriggeredCentralPrint())
				.SetEnabled()
				.SetVisible();

			// Paging
			var viewSettings = InnerForm.DisplaySettings;
			// Paging commands are shown only for multi-page forms. With PagesTotal 3 this is true
			// and the four move buttons appear; with PagesTotal 1 they stay hidden.
			var isPaged = viewSettings.PagesTotal > 1;

			// The enabled flags for the paging commands are read from the display settings once,
			// at the moment OnActivate runs.
			_UiService.BindCommand("FormRuntime_MoveNext")
				.ToUIElement("ribbon.dynforms_move_next")
				.WithHandler((e, r) => LoadNextPage())
				.EnabledWhen(viewSettings.NextPageExists)
				.VisibleWhen(isPaged);

			_UiService.BindCommand("FormRuntime_MoveFirst")
				.ToUIElement("ribbon.dynforms_move_first")
				.WithHandler((e, r) => LoadFirstPage())
				.EnabledWhen(!viewSettings.IsFirstPage)
				.VisibleWhen(isPaged);

			_UiService.BindCommand("FormRuntime_MoveLast")
				.ToUIElement("ribbon.dynforms_move_last")
				.WithHandler((e, r) => LoadLastPage())
				.EnabledWhen(!viewSettings.IsLastPage)
				.VisibleWhen(isPaged);

			_UiService.BindCommand("FormRuntime_MovePrevious")
				.ToUIElement("ribbon.dynforms_move_previous")
				.WithHandler((e, r) => LoadPreviousPage())
				.EnabledWhen(viewSettings.PreviousPageExists)
				.VisibleWhen(isPaged);

			// Binds the four zoom commands last, after the paging commands.
			RefreshZoomButtons();
		}

		protected override sealed void OnDeactivate()
		{
			// Releases the handlers of all fourteen commands bound during activation. Save, abort
			// and the print commands stay visible but disabled, while the paging and zoom buttons
			// are also hidden.
			_UiService.UpdateCommand("FormRuntime_Abort").FreeHandler().SetDisabled();
			_UiService.UpdateCommand("FormRuntime_Save").FreeHandler().SetDisabled();
			_UiService.UpdateCommand("FormRuntime_Print").FreeHandler().SetDisabled();
			_UiService.UpdateCommand("FormRuntime_PrintPreview").FreeHandler().SetDisabled();
			_UiService.UpdateCommand("FormRuntime_PrintSettings").FreeHandler().SetDisabled();
			_UiService.UpdateCommand("FormRuntime_CentralPrint").FreeHandler().SetDisabled();
			_UiService.UpdateCommand("FormRuntime_MoveNext").FreeHandler().SetDisabled().SetInvisible();
			_UiService.UpdateCommand("FormRuntime_MoveFirst").FreeHandler().SetDisabled().SetInvisible();
			_UiService.UpdateCommand("FormRuntime_MoveLast").FreeHandler().SetDisabled().SetInvisible();
			_UiService.UpdateCommand("FormRuntime_MovePrevious").FreeHandler().SetDisabled().SetInvisible();
			_UiService.UpdateCommand("FormRuntime_ZoomIn").FreeHandler().SetDisabled().SetInvisible();
			_UiService.UpdateCommand("FormRuntime_ZoomOut").FreeHandler().SetDisabled().SetInvisible();
			_UiService.UpdateCommand("FormRuntime_ZoomFit").FreeHandler().SetDisabled().SetInvisible();
			_UiService.UpdateCommand("FormRuntime_ZoomRestore").FreeHandler().SetDisabled().SetInvisible();
		}

		protected override void Dispose(bool disposing)
		{
			// The finally block clears the service reference even when base disposal throws.
			try
			{
				base.Dispose(disposing);
			}
			finally
			{
				_UiService = null;
			}
		}

		/// <summary>
		/// Re-binding the zoom commands recomputes their enabled state from the view: fit is
		/// enabled only while the view is not scaled to fit its parent, and restore only while it
		/// is scaled. Each handler zooms and then calls this method again, so the states follow the
		/// new zoom level.
		/// </summary>
		private void RefreshZoomButtons()
		{
			_UiService.BindCommand("FormRuntime_ZoomIn")
				.ToUIElement("ribbon.dynforms_zoomin")
				.WithHandler((r, e) => { View.ZoomIn(); RefreshZoomButtons(); })
				.SetEnabled()
				.SetVisible();

			_UiService.BindCommand("FormRuntime_ZoomOut")
				.ToUIElement("ribbon.dynforms_zoomout")
				.WithHandler((r, e) => { View.ZoomOut(); RefreshZoomButtons(); })
				.SetEnabled()
				.SetVisible();

			_UiService.BindCommand("FormRuntime_ZoomFit")
				.ToUIElement("ribbon.dynforms_zoomfit")
				.WithHandler((r, e) => { View.ZoomFit(); RefreshZoomButtons(); })
				.EnabledWhen(!View.IsScaledToFitParent)
				.SetVisible();

			_UiService.BindCommand("FormRuntime_ZoomRestore")
				.ToUIElement("ribbon.dynforms_zoomrestore")
				.WithHandler((r, e) => { View.ZoomRestore(); RefreshZoomButtons(); })
				.EnabledWhen(View.IsScaled)
				.SetVisible();
		}
	}
}
