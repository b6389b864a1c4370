/*
 * Plugs the emergency management module into the client: InitializeModule registers an
 * EmergencyManagementService under IEmergencyManagementService, the service EmergencyRecordManager
 * later resolves, and OnOpenEmergencyDataView attaches an EmergencyDataView to the active child
 * window.
 */
using System;

using System.Windows.Forms;

using System.Diagnostics;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;


using Dorrezo.Common;

using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.EmergencyManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Module.EmergencyManagement
{
    public class ModuleInitialization : IModule
    {
              public ModuleInitialization()
        {
        }

        /// <summary>
        /// Without an active child window nothing happens. If AddSubView throws, the error is
        /// traced and the finally block still activates whatever sub-view is registered under
        /// DefaultKey.
        /// </summary>
        private void OnOpenEmergencyDataView(object sender, CommandEventArgs e)
        {
            if (AppRuntime.LayoutManager.ActiveChildWindow == null)
            {
                return;
            }

            try
            {
                EmergencyDataView p = new EmergencyDataView();
                AppRuntime.LayoutManager.ActiveChildWindow.AddSubView(EmergencyDataView.DefaultKey, p, SR.EmergencyData);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);                
            }
            finally 
            {
                AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView(EmergencyDataView.DefaultKey);
            }
        }

        #region IModule Members

        public void InitializeModule()
        {
            InitUIControls();

            // Registered after InitUIControls; EmService lookups throw until this line has run.
            ServiceManager.AddService<IEmergencyManagementService>(new EmergencyManagementService());
        }

        #region UI-Controls
        private void InitUIControls()
        {
        }

       
        #endregion UI-Controls

        #endregion
    }
}
