/*
 * Opens the diagnosis search window automatically when a subview of one of the listed forms loads.
 * OnInitialize caches three plugins for every key. The form-loaded plugin subscribes SubViewLoaded
 * with the subview layout manager, and the form-disposing plugin unsubscribes it. The page-changed
 * plugin clears the lock. Each loaded subview is checked against the lock, the key list and its
 * read-only flag before the diagnosis service is asked to open the window. The single _Lock field
 * is shared by every form this plugin set instance serves, so one opening blocks further openings
 * until a page change.
 */
using System;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Core.SubView;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Extensibility;
using Dorrezo.Fxr.Extensibility.Dsl;
using StructureMap;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
    /// <summary>
    /// Plugin which support to open diagnosis search window automatically on opening a form which has Diagnosis element  
    /// </summary>
    public class DiagnosesSearchWindowPluginSet : FormPluginSet
    {
        #region Private Methods

        #region Register FormLoad plugin.
        /// <summary>
        /// Builds one installer for the form-loaded plugin point and caches that same installer
        /// under every key in keys, so each listed form revision subscribes SubViewLoaded when it
        /// loads.
        /// </summary>
        private void RegisterFormLoadPlugin(IFormFactoryService formService)
        {
            IPluginContextInstaller pluginContextInstaller = At.FormLoadedPluginPoint().Plugin(OnLoaded);

            foreach (var formKey in keys)
                formService.CachePlugin(formKey, pluginContextInstaller);
        }

        /// <summary>
        /// Pairs with RegisterFormLoadPlugin: the disposing plugin removes the subview handler that
        /// the loaded plugin added, for the same set of keys.
        /// </summary>
        private void RegisterFormClosedPlugin(IFormFactoryService formService)
        {
            IPluginContextInstaller pluginContextInstaller = At.FormDisposingPluginPoint().Plugin(OnFormClosed);

            foreach (var formKey in keys)
                formService.CachePlugin(formKey, pluginContextInstaller);
        }

        /// <summary>
        /// The page-changed plugin is the only path that clears _Lock, which lets the next
        /// qualifying subview open the search window again.
        /// </summary>
        private void RegisterPageChangedPlugin(IFormFactoryService formService)
        {
            IPluginContextInstaller pluginContextInstaller = At.FormPageChangedPluginPoint().Plugin(OnPageChanged);

            foreach (var formKey in keys)
                formService.CachePlugin(formKey, pluginContextInstaller);
        }

        private void OnPageChanged(PageChangedEventArgs obj)
        {
            UnlockDiagnosisSearchWindow();
        }

        private void OnFormClosed(FormEventArgs args)
        {
            DeregisterSubViewLoadedEventHandler();
        }

        /// <summary>
        /// Resolves the layout manager from the StructureMap container on each call instead of
        /// holding it in a field.
        /// </summary>
        private void DeregisterSubViewLoadedEventHandler()
        {
            ISubViewLayoutManager subViewLayoutManager =
                ObjectFactory.GetInstance<ISubViewLayoutManager>();

            // The method group SubViewLoaded on this instance yields a delegate equal to the one
            // built in RegisterSubViewLoadedEventHandler, which lets the manager match it for
            // removal.
            subViewLayoutManager.DeregisterSubViewLoadedEventHandler(SubViewLoaded);
        }

        private void OnLoaded(FormEventArgs obj)
        {
            RegisterSubViewLoadedEventHandler();
        }

        private void RegisterSubViewLoadedEventHandler()
        {
            ISubViewLayoutManager subViewLayoutManager =
                ObjectFactory.GetInstance<ISubViewLayoutManager>();

            subViewLayoutManager.RegisterSubViewLoadedEventHandler(SubViewLoaded);
        }

        /// <summary>
        /// The sender is passed on as the form view; the event args are not read.
        /// </summary>
        private void SubViewLoaded(object sender, EventArgs args)
        {  
            OpenDiagnosisSearchWindow(sender);
        }

        private void OpenDiagnosisSearchWindow(object sender)
        {
            // A sender that is not an IFormView becomes null here; IsRegisteredForm then returns
            // false, so nothing opens.
            var formView = sender as IFormView;

            // While locked, every subview load is ignored, whatever its form or read-only state.
            if (!IsDiagnosisSearchWindowLocked)
            {
                    if(IsRegisteredForm(formView) && !IsReadOnly(formView))
                    {
                        // Only a registered, editable form takes the page's single attempt;
                        // later subviews on the same page are ignored until a page change
                        // unlocks it.
                        LockDiagnosisSearchWindow();
                        // The view is cast to SubView for the diagnosis service call below.
                        var subView = formView as SubView;
						var diagnosisService = ServiceManager.GetService<IDiagnosisService>();
                        // The service is looked up on each opening; the second argument passed is
                        // false.
                        diagnosisService.OpenDiagnosisSearchWindow(subView, false);
                    }
            }
        }

        #endregion

        #region Diagnosis window lock helper methods     
        private void UnlockDiagnosisSearchWindow()
        {
            _Lock = false;
        }

        private void LockDiagnosisSearchWindow()
        {
            _Lock = true;
        }
        #endregion
       
        #region Check Registered and ReadonlyForm
        /// <summary>
        /// Performs a linear search over keys that compares only UniqueName, so any key whose
        /// UniqueName equals the form's matches, whichever revision it belongs to. It returns false
        /// for a null form or when no key matches.
        /// </summary>
        private bool IsRegisteredForm(IFormView form)
        {
            bool isValid = false;
            if (form != null)
            {
                foreach (var formKey in keys)
                {
                    // string.Equals is ordinal and case-sensitive here; breaking at the first
                    // match keeps isValid true, otherwise the last comparison's false is returned.
                    isValid = form.UniqueName.Equals(formKey.UniqueName);
                    if (isValid)
                        break;
                }
            }
            return isValid;
        }

        /// <summary>
        /// A null form counts as not read-only; in OpenDiagnosisSearchWindow, IsRegisteredForm has
        /// already rejected null before this runs.
        /// </summary>
        private static bool IsReadOnly(IFormView form)
        {
          return form != null ? form.IsReadOnly : false;
        }

        #endregion
      
        #endregion

        #region Properties

        /// <summary>
        /// OpenDiagnosisSearchWindow reads _Lock through this property, while the value itself is
        /// changed only by the lock helper methods.
        /// </summary>
        private bool IsDiagnosisSearchWindowLocked
        {
            get
            {
                return _Lock;
            }
        }

        #endregion
        #region Protected Methods

        /// <summary>
        /// Registers the form loaded, form disposing and page changed plugins for the supported forms.
        /// </summary>
        /// <param name="formService">The form service</param>
        protected override void OnInitialize(IFormFactoryService formService)
        {
            // All three plugins are cached for every key before base.OnInitialize runs.
            RegisterFormLoadPlugin(formService);
            RegisterFormClosedPlugin(formService);
            RegisterPageChangedPlugin(formService);
            base.OnInitialize(formService);
        }

        #endregion

        #region Priate members

        /// <summary>
        /// These are the forms that get the automatic search window: the listed FormularDefinitions
        /// revisions plus four keys built directly from a unique name and a date. Each registration
        /// method and IsRegisteredForm iterate this array.
        /// </summary>
        private readonly FormResolutionKey[] keys = new[]
		{
			FormularDefinitions.Muster01, FormularDefinitions.Muster01Rev1, FormularDefinitions.Muster01Rev2, FormularDefinitions.Muster01Rev3,
			FormularDefinitions.Muster02, FormularDefinitions.Muster02Rev1,
			FormularDefinitions.Muster04, FormularDefinitions.Muster04Rev1, FormularDefinitions.Muster04Rev2, FormularDefinitions.Muster04Rev3, FormularDefinitions.Muster04Rev4,
		    FormularDefinitions.Muster0502, FormularDefinitions.Muster0502Rev1		    ,
            FormularDefinitions.Muster10, FormularDefinitions.Muster10Rev1, FormularDefinitions.Muster10Rev2,FormularDefinitions.Muster10Rev3,
			FormularDefinitions.Muster10c, FormularDefinitions.Muster10cRev1, FormularDefinitions.MusterOEGD, FormularDefinitions.MusterOEGDRev1,
			FormularDefinitions.Muster12, FormularDefinitions.Muster12Rev1, FormularDefinitions.Muster12Rev2, FormularDefinitions.Muster12Rev3,FormularDefinitions.Muster12Rev4,
			FormularDefinitions.Muster12VALRODEX, FormularDefinitions.Muster12VALRODEXRev1, FormularDefinitions.Muster12VALRODEXRev2, FormularDefinitions.Muster12Rev3_WELDELOR,
			FormularDefinitions.Muster13Neu,
		    FormularDefinitions.Muster19, FormularDefinitions.Muster19Rev1,
			FormularDefinitions.Muster39, FormularDefinitions.Muster39Rev2,FormularDefinitions.Muster39Rev3,FormularDefinitions.Muster39Rev4, FormularDefinitions.Muster39Rev5,
		    FormularDefinitions.Muster52, FormularDefinitions.Muster52Rev1,
            FormularDefinitions.Muster55,
            FormularDefinitions.Muster56Rev1,
            FormularDefinitions.Muster60, FormularDefinitions.Muster60Rev1, FormularDefinitions.Muster60Rev2, FormularDefinitions.Muster60Rev3,
			FormularDefinitions.Muster60Rev4,
            FormularDefinitions.Muster61, FormularDefinitions.Muster61Rev1, FormularDefinitions.Muster61Rev2, FormularDefinitions.Muster61Rev3,
			 FormularDefinitions.Muster61Rev4,
		    FormularDefinitions.Muster62B, 
            //Ueberleitungsboegen
            FormularDefinitions.VALRODEX_RV_KBS_NO_WL_HZV_Ueberleitungsbogen, FormularDefinitions.VALRODEX_RV_KBS_NO_WL_HZV_UeberleitungsbogenRev1,
            FormularDefinitions.AOKHHUeberleitungsbogenRev1,
            FormularDefinitions.AOKSHUeberleitungsbogen, FormularDefinitions.AOKSHUeberleitungsbogenRev1, FormularDefinitions.BKKBYUeberleitungsbogen,
            FormularDefinitions.BKK_EK_NO_WL_HZV_Überleitungsbogen, FormularDefinitions.EKBYUeberleitungsbogen, FormularDefinitions.NOUeberleitungsbogen, FormularDefinitions.NOUeberleitungsbogenRev1, FormularDefinitions.NOUeberleitungsbogenRev2,
            FormularDefinitions.RVKBSSNUeberleitungsbogen, FormularDefinitions.RVKBSSNUeberleitungsbogenRev1, FormularDefinitions.WLUeberleitungsbogen,
            FormularDefinitions.VALRODEX_RV_KBS_NO_WL_HZV_Ueberleitungsbogen_Voll, FormularDefinitions.VALRODEX_RV_KBS_NO_WL_HZV_UeberleitungsbogenRev1_Voll,
            FormularDefinitions.BKK_EK_NO_WL_HZV_Überleitungsbogen_voll, FormularDefinitions.AOKHHUeberleitungsbogenRev1_Voll, 
            FormularDefinitions.AOKSHUeberleitungsbogen_Voll, FormularDefinitions.AOKSHUeberleitungsbogen_VollRev1, FormularDefinitions.BKKBYUeberleitungsbogen_Voll,
            FormularDefinitions.EKBYUeberleitungsbogen_Voll, FormularDefinitions.NOUeberleitungsbogen_Voll, FormularDefinitions.NOUeberleitungsbogenRev1_Voll, FormularDefinitions.NOUeberleitungsbogenRev2_Voll,
            FormularDefinitions.WLUeberleitungsbogen_Voll,
			//Überweisung
			new FormResolutionKey("DORREZO_DE_Ueberweisungs_Abrechnungsschein", new DateTime(2009, 07, 01)), new FormResolutionKey("DORREZO_DE_Ueberweisungs_Abrechnungsschein", new DateTime(2009, 10, 01)),
			//Unerwünschte Arzneimittelwirkung
			new FormResolutionKey("UnerwuenschteAW", new DateTime(2008, 07, 01)), new FormResolutionKey("UnerwuenschteAW", new DateTime(2009, 07, 01))
		};

        #region Lock
        /// <summary>
        /// Starts false as the bool default, becomes true when a qualifying subview opens the
        /// window, and returns to false only on a page change.
        /// </summary>
        private bool _Lock;
        #endregion

        #endregion
    }
}
