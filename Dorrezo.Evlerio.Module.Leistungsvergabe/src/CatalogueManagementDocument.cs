/*
 * Builds the catalogue administration window. When its child window is set up, it registers one
 * sub-view per catalogue, each under a key made from the view's type name. The UV-GOÄ and
 * Leistungsketten views are added only when the license feature provider grants the matching
 * function. ModuleInitialization finds an existing instance of this document by its type name.
 */
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.Leistungsvergabe.View.CatalogueManagement;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Class is instantiated via expression builder <ag:Doc>")]
    internal class CatalogueManagementDocument : Document
    {
        private IUIService _UIservice = ServiceManager.GetService<IUIService>();
        private EbmView _EbmView = null;
        private GoaeView _GoaeView = null;
        private WeldelorView _WeldelorView = null;
        private LeistungskettenView _LeistungskettenView = null;
        private KRWView _KRWView = null;

        public override string Title => SR.CatalogueManagementTitle;

        public override string LongTitle => SR.CatalogueManagementTitle;

        /// <summary>
        /// ModuleInitialization looks this document up and creates its window with this same
        /// type-name string, so the two must stay equal for an open window to be reused.
        /// </summary>
        public override string DocumentId => typeof(CatalogueManagementDocument).FullName;

        protected override void InitSubViews(IChildWindow childWindow)
        {
            base.InitSubViews(childWindow);
            _EbmView = new EbmView();
            childWindow.AddSubView(typeof(EbmView).FullName, _EbmView, SR.CatalogueManagementEbmTitle);

            // The same view class serves two fee schedules, chosen by the key passed in here.
            _GoaeView = new GoaeView(Beo.Leistungsvergabe.Keytabs.GebuehrenOrdnung.GOAE);
            childWindow.AddSubView(typeof(GoaeView).FullName, _GoaeView, SR.CatalogueManagementGoaeTitle);

            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.Kv_UvGOAE_Katalog))
            {
                // The second GoaeView instance gets the type name plus "UV" as its key, so it does
                // not clash with the plain GOÄ view. OpenCatalogueManagement activates it by that
                // same composed key. From here on _GoaeView refers to this UV instance.
                _GoaeView = new GoaeView(Beo.Leistungsvergabe.Keytabs.GebuehrenOrdnung.UvGoae);
                childWindow.AddSubView(typeof(GoaeView).FullName + "UV", _GoaeView, SR.CatalogueManagementUvGoaeTitle);
            }

            _WeldelorView = new WeldelorView();
            childWindow.AddSubView(typeof(WeldelorView).FullName, _WeldelorView, SR.CatalogueManagementWeldelorTitle);

            // Without the Leiko function no sub-view with this key exists; ModuleInitialization
            // creates the matching button only under the same check.
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.Leiko))
            {
                _LeistungskettenView = new LeistungskettenView();
                childWindow.AddSubView(typeof(LeistungskettenView).FullName, _LeistungskettenView, SR.CatalogueManagementLeistungskettenTitle);
            }
            
            _KRWView = new KRWView();            
            childWindow.AddSubView(typeof(KRWView).FullName, _KRWView, SR.CatalogueManagementKRWTitle);
        }

    }
}
