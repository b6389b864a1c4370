#region

using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Common;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client;

#endregion

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass
{
	/// <summary>
	/// Initializes the Mutterpass Module for the AppMain
	/// </summary>
	public class ModuleInitialization : IModule
	{

        #region Fields
        /// <summary>
        /// Evaluated once per instance at construction; InitializeModule reuses it instead of
        /// asking the feature provider again.
        /// </summary>
        readonly bool _PCD = AppRuntime.FeatureProvider.ClientType == AppClientType.Pcd;
        #endregion

        #region IModule Members

		/// <summary>
		///     Initializes the Module. The ModuleManager calls the method when all modules in an application are successfully
		///     loaded. The initializeModule method is the correct place to add services (use Dorrezo.Windows.ServiceManager) or setup
		///     the user interface. During this method you have full access to all services of the Evlerio client framework.
		/// </summary>
		public void InitializeModule()
		{
            // Only the Pcd and Home client types get the ribbon button, the service, the sub-view
            // handlers and the signature callback; any other client type leaves this module inert.
            if (_PCD || AppRuntime.FeatureProvider.ClientType == AppClientType.Home)
            {
                // The ribbon controls are set up before the service is registered; ShowMutterpass
                // looks the service up at click time and returns quietly while it is absent.
                InitUIControls();

                // Registers the service that ShowMutterpass and NormkurvenUtility later fetch from
                // the ServiceManager.
                ServiceManager.AddService<IMutterpassService>(new MutterpassService());

                // Both handlers only run the context check and return, so a sub-view change has no
                // visible effect here.
                AppRuntime.LayoutManager.SubViewShowUI += new Dorrezo.Evlerio.Client.Layouts.SubViewNotifyEventHandler(this.OnSubViewShowUI);
                AppRuntime.LayoutManager.SubViewHideUI += new Dorrezo.Evlerio.Client.Layouts.SubViewNotifyEventHandler(OnSubViewHideUI);

                // Wir stellen das Callback zur Verfügung, um das Touchdokument darstellen zu können.
                Dorrezo.Evlerio.Beo.MutterKindPaket.ExaminationBO.SignatureMediator = new SignatureMediator();
            }
		}

		#endregion

		private void InitUIControls()
		{
			IUIService uiService = ServiceManager.GetService<IUIService>();

			//Fachbereich Tab
			UITab tab = uiService.GetTab("Fachbereich");
			tab.Text = SR.Tab_Caption;
			tab.ContextGroup = "context.patient";
			UIGroup gPrvSetup = uiService.GetGroup("ribbon.fachbereich.mp", "Fachbereich");
			gPrvSetup.Text = SR.Modules;


            // The button is placed in the "ribbon.fachbereich.mp" group obtained above, so that
            // group must exist first.
            UIButton bMutterpass = uiService.GetButton("ribbon.formular.mutterpass", "ribbon.fachbereich.mp", true);
            bMutterpass.LargeImage = SR.eMUT_big;
            bMutterpass.IsBigTool = true;
            bMutterpass.Text = SR.MutterpassService_NewDocDescShort;
            bMutterpass.DefaultTooltip = SR.MutterpassService_NewDocDescLong;

            //Click Event on Mutterpass Ribbon-Button
            ApplicationCommand cMutterpassShow = uiService.BindCommand("Fachbereich.MP.Show", new CommandEventHandler(this.ShowMutterpass));
            // The click reaches ShowMutterpass through the command "Fachbereich.MP.Show" rather
            // than through a direct event handler on the button.
            bMutterpass.LinkedCommand = cMutterpassShow;      

			UIButton bSaveMutterpass = uiService.GetButton("ribbon.save");
			bSaveMutterpass.Text = SR.MutterpassService_SaveDescShort;
			// The save and cancel buttons only get a caption and a link to commands looked up by
			// name; this module never binds "Fachbereich.MP.Save" or "Fachbereich.MP.Close"
			// itself.
			bSaveMutterpass.LinkedCommand = uiService["Fachbereich.MP.Save"];

			UIButton bCloseMutterpass = uiService.GetButton("ribbon.cancel");
			bCloseMutterpass.Text = SR.MutterpassService_CloseDescShort;
			bCloseMutterpass.LinkedCommand = uiService["Fachbereich.MP.Close"];
		}

		private static bool IsValidDocumentContext(Document document)
		{
			return ServiceManager.GetService<IPatientRecordService>().IsValidPatientDocument(document);
		}

		#region Event Handling

		/// <summary>
		/// Eventbehandlung für die ChildWindowCreated Events. 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnChildWindowCreated(object sender, ChildWindowNotifyEventArgs e)
		{
			
		}

		/// <summary>
		/// Startet einen neuen Mutterpass
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Event Args</param>
		private void ShowMutterpass(object sender, CommandEventArgs e)
		{            
			var mutterpassService = ServiceManager.GetService<IMutterpassService>();
              
            if (mutterpassService == null) return;


            // The new record opens in whatever child window is active at the moment of the click.
            mutterpassService.ShowNewMutterpass(AppRuntime.LayoutManager.ActiveChildWindow);
		}

		#endregion

		#region SubView Event Handling
		static bool IsValidSubViewContext(SubView view)
		{
			if (!IsValidDocumentContext(view.Document)) return false;

            // A sub-view counts as a maternity-record view when it belongs to a valid patient
            // document and its key contains MutterpassService.BaseKey; a plain substring match is
            // enough.
            return view.Key.Contains(MutterpassService.BaseKey);
            
		}

        /// <summary>
        /// Eventbehandlung für die SubViewShowUI Events. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSubViewShowUI(object sender, SubViewNotifyEventArgs e)
		{
			
			if(!IsValidSubViewContext(e.View))
				return;
		}

        /// <summary>
        /// Eventbehandlung für die SubViewHideUI Events. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSubViewHideUI(object sender, SubViewNotifyEventArgs e)
		{
			
			if (!IsValidSubViewContext(e.View))
				return;
		}

		#endregion

		private void ChangeCommandVisibility(bool visible)
		{
		}
	}
}
