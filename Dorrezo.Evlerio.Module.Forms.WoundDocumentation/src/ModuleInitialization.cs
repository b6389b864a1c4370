/*
 * Registers the wound documentation module with the client. On initialization it adds the wound
 * documentation service, subscribes to sub-view show and hide events, and adds a gallery entry
 * whose command opens a new wound documentation in the active sub-view. A sub-view matches only
 * when it holds a valid patient document and its key contains the service's base key.
 */
namespace Dorrezo.Evlerio.Module.Forms.WoundDocumentation
{
    using System;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Client.DocumentView;
    using Dorrezo.Evlerio.Client.Layouts;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Common;
    public class ModuleInitialization : IModule
    {
        #region Members

        /// <summary>
        /// Read in InitializeModule and used by InitUIControls, so it has to be fetched before that
        /// call.
        /// </summary>
        IUIService _UIService = null;
        #endregion Members

        #region IModule Members

        /// <summary>
        /// The service is registered first and _UIService is cached before InitUIControls runs,
        /// because the gallery and command setup depend on it.
        /// </summary>
        public void InitializeModule()
        {
            ServiceManager.AddService<IWoundDocService>(new WoundDocService());
            _UIService = ServiceManager.GetService<IUIService>();

            AppRuntime.LayoutManager.SubViewShowUI += new SubViewNotifyEventHandler(OnSubViewShowUI);
            AppRuntime.LayoutManager.SubViewHideUI += new SubViewNotifyEventHandler(OnSubViewHideUI);

            this.InitUIControls();
        }

        #endregion

        static bool IsValidDocumentContext(Document document)
        {
            return ServiceManager.GetService<IPatientRecordService>().IsValidPatientDocument(document);
        }

        void InitUIControls()
        {
            UIPopupGallery galleryGeneral = _UIService.GetGallery("Sonstige Formulare.Formulare.Formulare", "Sonstige Formulare.Formulare");
            galleryGeneral.DefaultImage = SR.Form_Blau;
            // The same command object is attached to the gallery item and, on the next line, given
            // the handler that opens the form.
            galleryGeneral.AddItem("Formular.NewWoundDocumentation", SR.Gallery_WoundDoc_Text, SR.Gallery_WoundDoc_Text, _UIService["Forms.Wounddoc.New"], SR.Form_Wunddokumentation_64);
            
            _UIService["Forms.Wounddoc.New"].CommandHandler = new CommandEventHandler(this.ShowWoundDocumentation);
        }

        void OnChildWindowCreated(object sender, ChildWindowNotifyEventArgs e)
        {
        }

        /// <summary>
        /// Looks up the registered service and returns without action when none is found. Otherwise
        /// it opens a new record for the active sub-view of the active child window.
        /// </summary>
        void ShowWoundDocumentation(object sender, CommandEventArgs e)
        {
            IService service = ServiceManager.GetService(typeof(IWoundDocService));
            if (service == null)
            {
                return;
            }

            ((IWoundDocService)(service as WoundDocService)).ShowNewWoundDiagnosis(AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView);
        }

        /// <summary>
        /// The patient-document check runs first; the key test then requires
        /// WoundDocService.BaseKey to appear anywhere in the view key.
        /// </summary>
        static bool IsValidSubViewContext(SubView view)
        {
            if (!IsValidDocumentContext(view.Document))
            {
                return false;
            }

            return view.Key.Contains(WoundDocService.BaseKey);
        }

        void OnSubViewShowUI(object sender, SubViewNotifyEventArgs e)
        {
            if (!IsValidSubViewContext(e.View))
            {
                    return;
            }
        }

        void OnSubViewHideUI(object sender, SubViewNotifyEventArgs e)
        {
            if (!IsValidSubViewContext(e.View))
            {
                return;
            }
        }

        void ChangeCommandVisibility(bool visible)
        {
        }
    }
}
