/*
 * Sets up the Leistungsvergabe module. It publishes a LeistungsvergabeService, wires ribbon
 * buttons and commands for the service-code search and for each catalogue, and, for a defined
 * user, follows child windows to toggle the context search. Every catalogue button is bound to
 * OpenCatalogueManagement. That handler finds or creates the single CatalogueManagementDocument
 * and picks its sub-view from the clicked button's key. _EbmContextSearchCommand is shared:
 * InitUIControls creates it disabled, and the two window events switch it on and off.
 */
using System;
using System.Security.AccessControl;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Controller;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Service;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Module.Leistungsvergabe.View.CatalogueManagement;
using Dorrezo.Common;
using Dorrezo.Evlerio.Module.Patient.ExecutionConditions;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe
{
    /// <summary>
    /// enthält alle Methoden und Funktionen die zur Modulinitialisierung notwendig sind
    /// </summary>
    public class ModuleInitialization : IModule
    {
        /// <summary>
        /// <seealso cref="IUIService"/> Instanz für das Modul
        /// </summary>
        IUIService _UIService = ServiceManager.GetService<IUIService>();

        /// <summary>
        /// Instanz eines Kontextmenu-Befehls zum Start des "SearchLeistungView" Dialogs
        /// </summary>
        ApplicationCommand _EbmContextSearchCommand = null;

        /// <summary>
        /// Initialisierung des Moduls
        /// </summary>
        public void InitializeModule()
        {
            ///Instanz des Leika-Services initialisieren
            ServiceManager.AddService<ILeistungsvergabeService>(new LeistungsvergabeService());

            // This must run before the window handlers are attached, because
            // LayoutManager_ChildWindowCreated uses _EbmContextSearchCommand without a null check.
            InitUIControls();

            // For an undefined user type no handlers are attached, and nothing in this class
            // enables the context search command after InitUIControls disables it.
            if (World.Instance.CurrentUser.Type != UserTypes.UnDefined)
            {
               AppRuntime.LayoutManager.ChildWindowCreated +=
                    new ChildWindowNotifyEventHandler(LayoutManager_ChildWindowCreated);
                AppRuntime.LayoutManager.ChildWindowClosing +=
                    new ChildWindowClosingEventHandler(LayoutManager_ChildWindowClosing);
            }
        }

        /// <summary>
        /// Verknüpfung der UI-Elemente (Buttons & MenuItems) zu ausführbaren Befehlen
        /// </summary>
        void InitUIControls()
        {
            // Leistung Search - Handling
            _UIService["General.Leistungsvergabe.Search"].CommandHandler = OpenLeistungSearch;
            // The command is kept in a field so the window events can toggle it. It starts
            // disabled and is enabled only when a child window is created.
            _EbmContextSearchCommand = _UIService.BindCommand("General.Leistungsvergabe.MainContextMenu.Search", OpenLeistungSearchFromMenu);
            _EbmContextSearchCommand.Enabled = false;
            _EbmContextSearchCommand.Condition = new AnyChildWindowContextCondition();
            UIButton btnSearchLeistung = _UIService.GetMenu("ribbon.search_menu.list", "ribbon.defaultgroup", false).AddItem("Entry.SearchEbm", SR.RibbonSearchEbm, _EbmContextSearchCommand);
            btnSearchLeistung.DefaultTooltip = SR.RibbonSearchEbm + " (Strg+L)";
            btnSearchLeistung.SmallImage = SR.EBM_small;


            //Convert Tab Text
            _UIService.GetTab("ribbon.administration").Text = SR.RibbonAdministration;

            //Gruppe "ribbon.administration.catalogs" konvertieren
            UIGroup administrationGroup = _UIService.GetGroup("ribbon.administration.catalogs", "ribbon.administration");
            administrationGroup.Text = SR.RibbonCatalogueManagement;
            // The catalogues group starts hidden, though the buttons below are still created and
            // bound to commands.
            administrationGroup.Visible = false;
                      
            //EbmView anzeigen
            UIButton btnEbm = _UIService.GetButton("ribbon.administration.CatalogueManagment.Ebm", "ribbon.administration.catalogs", true);
            btnEbm.Text = SR.RibbonEBM;
            btnEbm.SmallImage = SR.EBM_small;
                        
            // All catalogue buttons bind to the same handler, which tells them apart only by the
            // button Key. The keys passed to GetButton here must therefore match the strings
            // compared in OpenCatalogueManagement.
            btnEbm.LinkedCommand = _UIService.BindCommand("General.CatalogueManagement.Ebm", OpenCatalogueManagement);


            //GOÄView anzeigen
            _UIService["General.CatalogueManagement.Goae"].Visible = true;
            UIButton btnGoae = _UIService.GetButton("ribbon.administration.CatalogueManagment.Goae", "ribbon.administration.catalogs", true);
            btnGoae.Text = SR.RibbonGOAE;
            btnGoae.SmallImage = SR.EBM_small;
            
            btnGoae.LinkedCommand = _UIService.BindCommand("General.CatalogueManagement.Goae", OpenCatalogueManagement);

            // This is the same license check as in CatalogueManagementDocument.InitSubViews, so
            // this button exists only when its sub-view does.
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.Kv_UvGOAE_Katalog))
            {
                //UV-GOÄView anzeigen
                _UIService["General.CatalogueManagement.UVGoae"].Visible = true;
                UIButton btnUvGoae = _UIService.GetButton("ribbon.administration.CatalogueManagment.UvGoae", "ribbon.administration.catalogs", true);
                btnUvGoae.Text = SR.RibbonUV_GOAE;
                btnUvGoae.SmallImage = SR.EBM_small;
                btnUvGoae.LinkedCommand = _UIService.BindCommand("General.CatalogueManagement.UVGoae", OpenCatalogueManagement);
            }

            //WeldelorView anzeigen
            _UIService["General.CatalogueManagement.WELDELOR"].Visible = true;
            UIButton btnWeldelor = _UIService.GetButton("ribbon.administration.CatalogueManagment.Weldelor", "ribbon.administration.catalogs", true);
            btnWeldelor.Text = SR.RibbonWELDELOR;
            btnWeldelor.SmallImage = SR.EBM_small;
            btnWeldelor.LinkedCommand = _UIService.BindCommand("General.CatalogueManagement.WELDELOR", OpenCatalogueManagement);

            // The Leiko check mirrors the document, so the Leistungsketten button and sub-view
            // appear together.
            if (AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.Leiko))
            {
                _UIService["General.CatalogueManagement.LeiKette"].Visible = true;
                UIButton btnLeistungsketten = _UIService.GetButton("ribbon.administration.CatalogueManagment.LeiKette", "ribbon.administration.catalogs", true);
                btnLeistungsketten.Text = SR.RibbonLeistungsketten;
                btnLeistungsketten.SmallImage = SR.Leistungsketten_L_16;
                btnLeistungsketten.LargeImage = SR.Leistungsketten_L_32;
                btnLeistungsketten.LinkedCommand = _UIService.BindCommand("General.CatalogueManagement.LeiKette", OpenCatalogueManagement);
            }
            
            //KrwView anzeigen
            _UIService["General.CatalogueManagement.KRW"].Visible = true;
            UIButton btnKrw = _UIService.GetButton("ribbon.administration.CatalogueManagment.KRW", "ribbon.administration.catalogs", true);
            btnKrw.Text = SR.RibbonKRW;
            btnKrw.SmallImage = SR.EBM_small;
            btnKrw.LinkedCommand = _UIService.BindCommand("General.CatalogueManagement.KRW", OpenCatalogueManagement);
                        
        }

        /// <summary>
        /// Ereignis ausgelöst wenn das Kind-Fenster geschlossen wird
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LayoutManager_ChildWindowClosing(object sender, ChildWindowClosingEventArgs e)
        {
            // A count of one treats the closing window as still counted, so the context search is
            // disabled only when the last child window closes.
            if (AppRuntime.LayoutManager.ChildWindows.Count == 1)
            {
                if (_EbmContextSearchCommand != null)
                {
                    _EbmContextSearchCommand.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Ereignis ausgelöst wenn ein Kind-Fenster geöffnet wird
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LayoutManager_ChildWindowCreated(object sender, ChildWindowNotifyEventArgs e)
        {
            // This relies on InitializeModule having called InitUIControls before attaching this
            // handler.
            _EbmContextSearchCommand.Enabled = true;
        }

        /// <summary>
        /// LeistungsSearch starten / anzeigen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenLeistungSearch(object sender, CommandEventArgs e)
        {
            LeistungsvergabeHelper.CreateOrActivateSearchWindow(SR.KeySearchChildWindowCatalog);
        }

        /// <summary>
        /// LeistungsSearch starten / anzeigen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenLeistungSearchFromMenu(object sender, CommandEventArgs e)
        {
            ILeistungsvergabeService service = ServiceManager.GetService<ILeistungsvergabeService>();
            // The menu search starts from whatever text is in the patient search box of the
            // default ribbon group, with the current time as date.
            UITextBox suchwort = _UIService.GetTextBox("patient.search.textbox", "ribbon.defaultgroup");
            service.OpenLeistungSearchWindow(suchwort.Text, DateTime.Now);
        }


        /// <summary>
        /// Öffnet das Kind-Fenster der Katalogverwaltung oder holt es in den Vordergrund
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenCatalogueManagement(object sender, CommandEventArgs e)
        {
            // Only one catalogue window is kept. An existing document found by its type-name key
            // is brought to front; otherwise a new one is created under that same key.
            CatalogueManagementDocument catalogueManagementDocument = AppRuntime.LayoutManager.FindDocument(typeof(CatalogueManagementDocument).FullName) as CatalogueManagementDocument;
            if (catalogueManagementDocument != null)
            {
               catalogueManagementDocument.ChildWindow.BringToFront();
            }
            else
            {
               catalogueManagementDocument = new CatalogueManagementDocument();
               AppRuntime.LayoutManager.CreateChildWindow(catalogueManagementDocument, typeof(CatalogueManagementDocument).FullName);
               // A new window starts on the GOÄ sub-view, and the button check below may switch it
               // to another.
               catalogueManagementDocument.ChildWindow.ActivateSubView(typeof(GoaeView).FullName);
            }

            // Only ribbon button clicks pick a sub-view; any other sender keeps the current or
            // default view. Example: clicking KRW with no window open first activates GOÄ, then
            // switches to KRW.
            if (sender != null && sender is UIButton)
            {
                // Each key maps to a sub-view key registered in InitSubViews. The UV entry appends
                // "UV" to the GoaeView type name exactly as the document does. A key with no match
                // activates nothing further.
                if (((UIButton)sender).Key.Equals("ribbon.administration.CatalogueManagment.Goae"))
                    catalogueManagementDocument.ChildWindow.ActivateSubView(typeof(GoaeView).FullName);
                else if (((UIButton)sender).Key.Equals("ribbon.administration.CatalogueManagment.UvGoae"))
                    catalogueManagementDocument.ChildWindow.ActivateSubView(typeof(GoaeView).FullName + "UV");
                else if (((UIButton)sender).Key.Equals("ribbon.administration.CatalogueManagment.Ebm"))
                    catalogueManagementDocument.ChildWindow.ActivateSubView(typeof(EbmView).FullName);
                else if (((UIButton)sender).Key.Equals("ribbon.administration.CatalogueManagment.Weldelor"))
                    catalogueManagementDocument.ChildWindow.ActivateSubView(typeof(WeldelorView).FullName);
                else if (((UIButton)sender).Key.Equals("ribbon.administration.CatalogueManagment.LeiKette"))
                    catalogueManagementDocument.ChildWindow.ActivateSubView(typeof(LeistungskettenView).FullName);
                else if (((UIButton)sender).Key.Equals("ribbon.administration.CatalogueManagment.KRW"))
                    catalogueManagementDocument.ChildWindow.ActivateSubView(typeof(KRWView).FullName);
            }

        }
    }
}
