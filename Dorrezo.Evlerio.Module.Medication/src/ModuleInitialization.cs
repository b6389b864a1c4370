/*
 * Registers the prescription-form and medication services with the service manager, initializes
 * the medication service and adds the module's ribbon entries: a medication search item, an
 * options button and two dropdown menus of PDF documents. Each PDF menu is filled from a
 * dictionary that maps a resource description to a resource filename. All buttons in a menu share
 * one command. The click handler maps the clicked button's Text back through the same dictionary
 * to a file in the application's PDF folder and opens it through the PDF handling service. The
 * dictionaries are built only by the menu builders, so the handlers depend on InitializeModule
 * having run.
 */
using System.Reflection;
using Infragistics.Win.UltraWinToolbars;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Medication.Prescripting;
using Dorrezo.Common;
using Dorrezo.Common.Services;
using static Dorrezo.Evlerio.Client.AppRuntime;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;

namespace Dorrezo.Evlerio.Module.Medication
{
    public class ModuleInitialization : IModule
    {
        #region Fields

        /// <summary>
        /// Key under which the medication search item is added to the ribbon search menu.
        /// </summary>
        private static readonly string _SearchIdentifier = "search_in_medication_catalog";

        #endregion

        #region Methods

        /// <summary>
        /// Searches only when a child window with an active sub-view exists. It takes the text of
        /// the ribbon patient search box, with null turned into an empty string, and passes it
        /// along with that sub-view. Nothing happens if the text box is missing.
        /// </summary>
        private void OpenMedicationSearchFromQAT(object sender, CommandEventArgs e)
        {
            if (LayoutManager != null &&
                LayoutManager.ActiveChildWindow != null &&
                LayoutManager.ActiveChildWindow.ActiveSubView != null)
            {
                IMedicationService mediSvc = ServiceManager.GetService<IMedicationService>();

                if (mediSvc == null)
                {
                    return;
                }

                IUIService uiService = ServiceManager.GetService<Client.Services.IUIService>();

                UITextBox searchTextBox = null;
                if (uiService != null)
                {
                    searchTextBox = uiService.GetTextBox("patient.search.textbox", "ribbon.defaultgroup");
                }

                if (searchTextBox != null)
                {
                    mediSvc.ProcessMedicationSearch(searchTextBox.Text ?? string.Empty,
                                                    LayoutManager.ActiveChildWindow.ActiveSubView,
                                                    false);
                }
            }
        }

        /// <summary>
        /// Each click creates and opens a new options document.
        /// </summary>
        private void OpenMedicationOptions(object sender, CommandEventArgs e)
        {
            MedicationOptionsDocument optionsDoc = new MedicationOptionsDocument();

            optionsDoc.Open();
        }

        public void InitializeModule()
        {
            ServiceManager.AddServiceFactory(
                new StaticChannelFactory(typeof(IPrescriptionFormularService), new PrescriptionFormularService()));

            MedicationService medService = new MedicationService();
            ServiceManager.AddServiceFactory(new StaticChannelFactory(typeof(IMedicationService), medService));
            // The medication service is registered first and initialized afterwards.
            medService.Initialize();

            IUIService uiService = null;
            UIPopupMenu searchMenu = null;
            ApplicationCommand searchAppCmd = null;

            uiService = ServiceManager.GetService<IUIService>();
            if (uiService != null)
            {
                searchMenu = uiService.GetMenu("ribbon.search_menu.list", "ribbon.defaultgroup", false);
                if (searchMenu != null)
                {
                    // The search command is created disabled.
                    searchAppCmd = uiService.BindCommand("ribbon.medication.search", OpenMedicationSearchFromQAT);
                    if (searchAppCmd != null)
                    {
                        searchAppCmd.Enabled = false;
                    }
                }
            }

            // The search item is added only when both the menu and the command exist.
            if (searchMenu != null &&
                searchAppCmd != null)
            {
                UIButton searchBtn = searchMenu.AddItem(ModuleInitialization._SearchIdentifier,
                                                        SR.QatSearch_Medication,
                                                        searchAppCmd);

                if (searchBtn != null)
                {
                    searchBtn.DefaultTooltip = SR.QatSearch_Medication + " (Strg+M)";
                    searchBtn.SmallImage = SR.Medikation_16;
                }
            }

            UIButton optionsButton;
            if (uiService != null)
            {
                optionsButton = uiService.GetButton("ribbon.administration.medication", "ribbon.administration.options", true);
                if (optionsButton != null)
                {
                    optionsButton.Text = SR.Button_Options_Caption;
                    optionsButton.DefaultTooltip = SR.Button_Options_ToolTip;
                    optionsButton.SmallImage = SR.Medikation_16;
                    optionsButton.LargeImage = SR.Medikation_32;
                    optionsButton.Enabled = true;
                    // The handler and enabled state are set on the linked command rather than on
                    // the button, and only if the UI service knows that command.
                    optionsButton.LinkedCommand = uiService["ribbon.medicationoptions.open"];
                    if (optionsButton.LinkedCommand != null)
                    {
                        optionsButton.LinkedCommand.CommandHandler = OpenMedicationOptions;
                        optionsButton.LinkedCommand.Enabled = true;
                    }
                }
            }
            
            // AMR group: a large dropdown whose entries are the PDF buttons built by
            // BuildMenuButtons, all bound to cmdAmr.
            var websiteGroupAmr = uiService.GetGroup("ribbon.hp.amr", "ribbon.website");
            websiteGroupAmr.Text = SR.AMR;

            //AMR Button
            UIPopupMenu menu = uiService.GetMenu("ribbon.website.hp.amr", "ribbon.hp.amr", false);
            menu.SegmentedMode = DropDownArrowStyle.Default;
            menu.IsBigTool = true;
            menu.LargeImage = SR.Pdf_32;
            menu.Text = SR.AMR;
            ApplicationCommand cmdAmr = uiService.BindCommand("ribbon.website.hp.amr", "cmd.web.amr", OnHandleAMRButtonClick);
            BuildMenuButtons(menu, cmdAmr, uiService);

            // PTV group: the same pattern, using the PTV dictionary and cmdPTV.
            var websiteGroupPtv = uiService.GetGroup("ribbon.group.ptv", "ribbon.website");
            websiteGroupPtv.Text = SR.PTV;

            //PTV Button
            UIPopupMenu menuPTV = uiService.GetMenu("ribbon.website.ptv", "ribbon.group.ptv", false);
            menuPTV.SegmentedMode = DropDownArrowStyle.Default;
            menuPTV.IsBigTool = true;
            menuPTV.LargeImage = SR.Pdf_32;
            menuPTV.Text = SR.PTVLong;
            ApplicationCommand cmdPTV = uiService.BindCommand("ribbon.website.ptv", "cmd.ptv", OnHandlePTVButtonClick);
            BuildMenuPTVButtons(menuPTV, cmdPTV, uiService);

        }

        /// <summary>
        /// Rebuilds the PTV dictionary, then adds one button per description key, all linked to
        /// cmdptv. Because the handler looks up the clicked button's Text in this dictionary, each
        /// button's Text must equal its key.
        /// </summary>
        private void BuildMenuPTVButtons(UIPopupMenu menuPTV, ApplicationCommand cmdptv, IUIService _UiService)
        {
            BuildFilenamePTVDictionary();

            foreach (string key in _FilenamePTVDict.Keys)
            {
                UIButton ui = _UiService.GetButton(key, "ribbon.group.ptv", false);
                ui.SmallImage = SR.Pdf_16;
                ui.LinkedCommand = cmdptv;
                menuPTV.AddItem(ui);
            }
        }

        /// <summary>
        /// For example, a button whose Text is SR.PTV_FileDescription1 resolves to
        /// SR.PTV_FileName1, which is opened from the PDF folder under the application base
        /// directory. Empty or null text does nothing, and text that is not a key throws from the
        /// indexer.
        /// </summary>
        private void OnHandlePTVButtonClick(object sender, CommandEventArgs e)
        {
            string desc = (sender as UIButton).Text;
            if (desc != null && desc.Length > 0)
            {
                string filename = _FilenamePTVDict[desc];
                // Joins the base directory with the relative path PDF\ plus the filename.
                string pfad = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, @"PDF\" + filename);
                IPdfHandlingService service = Client.Services.ServiceManager.GetService<IPdfHandlingService>();
                service.ShowPDFInAnyViewer(pfad, false);
            }
        }

        /// <summary>
        /// Same as BuildMenuPTVButtons, for the twelve AMR documents in group ribbon.hp.amr.
        /// </summary>
        private void BuildMenuButtons(UIPopupMenu menu, ApplicationCommand cmd, IUIService _UiService)
        {
            BuildFilenameDictionary();
            foreach (string key in _FilenameDict.Keys)
            {
                var ui = _UiService.GetButton(key, "ribbon.hp.amr", false);
                ui.SmallImage = SR.Pdf_16;
                ui.LinkedCommand = cmd;
                menu.AddItem(ui);
            }
        }

        /// <summary>
        /// Description-to-filename maps. They are recreated on each build, and Add throws on a
        /// repeated description, so all descriptions must be distinct.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> _FilenameDict;
        private System.Collections.Generic.Dictionary<string, string> _FilenamePTVDict;

        /// <summary>
        /// Twelve fixed description/filename pairs taken from resources.
        /// </summary>
        private void BuildFilenameDictionary()
        {
            _FilenameDict = new System.Collections.Generic.Dictionary<string, string>();
            _FilenameDict.Add(SR.AMR_FileDescription1, SR.AMR_Filename1);
            _FilenameDict.Add(SR.AMR_FileDescription2, SR.AMR_Filename2);
            _FilenameDict.Add(SR.AMR_FileDescription3, SR.AMR_Filename3);
            _FilenameDict.Add(SR.AMR_FileDescription4, SR.AMR_Filename4);
            _FilenameDict.Add(SR.AMR_FileDescription5, SR.AMR_Filename5);
            _FilenameDict.Add(SR.AMR_FileDescription6, SR.AMR_Filename6);
            _FilenameDict.Add(SR.AMR_FileDescription7, SR.AMR_Filename7);
            _FilenameDict.Add(SR.AMR_FileDescription8, SR.AMR_Filename8);
            _FilenameDict.Add(SR.AMR_FileDescription9, SR.AMR_Filename9);
            _FilenameDict.Add(SR.AMR_FileDescription10, SR.AMR_Filename10);
            _FilenameDict.Add(SR.AMR_FileDescription11, SR.AMR_Filename11);
            _FilenameDict.Add(SR.AMR_FileDescription12, SR.AMR_Filename12);
        }

        private void BuildFilenamePTVDictionary()
        {
            _FilenamePTVDict = new System.Collections.Generic.Dictionary<string, string>();
            _FilenamePTVDict.Add(SR.PTV_FileDescription1, SR.PTV_FileName1);
            _FilenamePTVDict.Add(SR.PTV_FileDescription2, SR.PTV_FileName2);
        }

        /// <summary>
        /// Same lookup as the PTV handler, using the AMR dictionary.
        /// </summary>
        private void OnHandleAMRButtonClick(object sender, CommandEventArgs e)
        {
            string desc = (sender as UIButton).Text;
            if (desc != null && desc.Length > 0)
            {
                string filename = _FilenameDict[desc];
                string pfad = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, @"PDF\" + filename);
                IPdfHandlingService service = Client.Services.ServiceManager.GetService<IPdfHandlingService>();
                service.ShowPDFInAnyViewer(pfad, false);
            }
        }

        #endregion
    }
}
