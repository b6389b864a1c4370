#region

using System.Windows.Forms;
using Dorrezo.Common;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;

#endregion

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft
{
    /// <summary>
    /// Initializes the Kinderuntersuchungsheft module for the AppMain: registers the booklet
    /// service, through which the patient record opens and creates booklets, and the ribbon button
    /// for a new booklet beside the Mutterpass in the Fachbereich tab.
    /// </summary>
    public class ModuleInitialization : IModule
    {
        #region IModule Members

        /// <summary>
        /// Registers the service and the ribbon button for the client types the Mutterpass module
        /// serves as well (Pcd and Home); any other client type leaves this module inert.
        /// </summary>
        public void InitializeModule()
        {
            if (AppRuntime.FeatureProvider.ClientType == AppClientType.Pcd || AppRuntime.FeatureProvider.ClientType == AppClientType.Home)
            {
                ServiceManager.AddService<IKinderuntersuchungsheftService>(new KinderuntersuchungsheftService());

                IUIService uiService = ServiceManager.GetService<IUIService>();
                // The group is the Mutterpass module's; whichever module loads first creates it.
                uiService.GetGroup("ribbon.fachbereich.mp", "Fachbereich");
                UIButton button = uiService.GetButton(RibbonRes.Button_Forms_KinderUHeft, "ribbon.fachbereich.mp", true);
                button.IsBigTool = true;
                button.Text = SR.KinderUHeftService_NewDocDescShort;
                button.DefaultTooltip = SR.KinderUHeftService_NewDocDescLong;
                button.LinkedCommand = uiService.BindCommand("Fachbereich.KUH.Show", new CommandEventHandler(this.ShowKinderuntersuchungsheft));
            }
        }

        #endregion

        /// <summary>
        /// Starts a new booklet for the current patient in the active child window.
        /// </summary>
        private void ShowKinderuntersuchungsheft(object sender, CommandEventArgs e)
        {
            IKinderuntersuchungsheftService service = ServiceManager.GetService<IKinderuntersuchungsheftService>();
            if (service == null) return;

            service.ShowNewKinderuntersuchungsheft(AppRuntime.LayoutManager.ActiveChildWindow as IWin32Window);
        }
    }
}
