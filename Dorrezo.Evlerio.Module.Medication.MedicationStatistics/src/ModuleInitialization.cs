/*
 * Adds a ribbon button that opens the medication statistics document, keeping one such window at a
 * time. InitializeModule does nothing when the client license has the MedicationFavoriteList
 * function or no IUIService is registered. Otherwise it sets the button's text, tooltip and icon
 * and binds it to a command that calls OpenStatistics.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Common;
using Dorrezo.Common.Services;
using ServiceManager = Dorrezo.Evlerio.Client.Services.ServiceManager;

namespace Dorrezo.Evlerio.Module.Medication.MedicationStatistics
{
    public class ModuleInitialization : IModule
    {
        public ModuleInitialization()
        {
        }

        /// <summary>
        /// Reuses an open statistics window by matching its document id against
        /// StatisticsDocument.DefaultDocumentKey and bringing it to the front. A new document
        /// window is created only when no window matches.
        /// </summary>
        private void OpenStatistics(object sender, CommandEventArgs e)
        {
            foreach (IChildWindow childWindow in AppRuntime.LayoutManager.ChildWindows)
            {
                if (!string.Equals(childWindow.Document.DocumentId, StatisticsDocument.DefaultDocumentKey))
                {
                    continue;
                }
                childWindow.BringToFront();
                return;
            }
            AppRuntime.LayoutManager.CreateChildWindow(new StatisticsDocument(), SR.StatisticsDocument_Caption);
        }

        public void InitializeModule()
        {
            IUIService service;
            // The service is fetched only when the license check is false, because the assignment
            // sits on the right of the ||.
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.MedicationFavoriteList) || (service = ServiceManager.GetService<IUIService>()) == null)
            {
                return;
            }
            UIButton button = service.GetButton("ribbon.HP.OpenMedicationStatistics", "ribbon.billing.hausarztplus", true);
            button.Text = SR.CommandButton_OpenStatistics_Caption;
            button.DefaultTooltip = string.Concat(SR.CommandButton_OpenStatistics_Caption, " (Strg+F5)");
            button.SmallImage = SR.medication_statisitics_16;
            button.LinkedCommand = service.BindCommand("HausarztPlus.Accounting.Statistics", new CommandEventHandler(this.OpenStatistics));
        }
    }
}
