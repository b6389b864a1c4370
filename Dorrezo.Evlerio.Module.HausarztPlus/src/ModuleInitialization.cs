/*
 * Sets up the module's client side: InitializeModule builds ribbon tabs, groups, buttons and
 * menus, registers the module service and a PDF client with ServiceManager, and binds commands to
 * handler methods in this class. It then hooks user and cost-center changes so
 * CheckForParticipations can enable or disable two commands based on the selected cost center. It
 * also registers HaFormSaved as a form-saved plugin for the forms valid today. Most handlers read
 * the selected cost center, care provider or current patient from the user-management and record
 * services and pass their ids to the module service. A private routine reads a local CDA XML file
 * through two template-id lookup helpers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Security;

using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common;
using System.Xml;
using Dorrezo.Common.Cda;
using Dorrezo.Fxr.Extensibility;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Module.HausarztPlus.Accounting;
using Dorrezo.Evlerio.Module.HausarztPlus.ContractManagement;

namespace Dorrezo.Evlerio.Module.HausarztPlus
{
    // Beo's Patient: the patient module's namespace Module.Patient would hide it here.
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    /// <summary>
    /// ModuleInitialization 
    /// </summary>
    public class ModuleInitialization : IModule
    {
        #region Fields

        /// <summary>
        /// These service references are resolved once, when the instance is constructed, so those
        /// services need to be registered in ServiceManager before the module object is created;
        /// these fields do not see later registrations.
        /// </summary>
        private IUIService _UIservice = ServiceManager.GetService<IUIService>();
        private IUserManagementService _UMService = ServiceManager.GetService<IUserManagementService>();
        private IPatientManagementService _PMService = ServiceManager.GetService<IPatientManagementService>();
        private IPatientRecordService _PHRService = ServiceManager.GetService<IPatientRecordService>();
        /// <summary>
        /// Stays null until InitializeModule creates the service, so CheckForParticipations and the
        /// ribbon handlers that use this field depend on InitializeModule having run first.
        /// </summary>
        private IHausarztPlusService _HPService;
        /// <summary>
        /// Records whether CheckForParticipations is subscribed to the cost-center change event, so
        /// AppRuntime_UserChanging subscribes at most once per user session and knows when to undo
        /// it.
        /// </summary>
        private bool _CostCenterChangeEventInitialized = false;
        /// <summary>
        /// Maps a localized policy caption to a PDF path relative to the application's PDF folder;
        /// filled by FillPolicies, then read by InitPolicyRibbon for the buttons and by
        /// OnPolicyButtonClick for the file.
        /// </summary>
        private Dictionary<string, string> _Policies = new Dictionary<string, string>();

        #endregion

        /// <summary>
        /// Initialize module
        /// </summary>
        public void InitializeModule()
        {
            UITab ribbonTab;

            // The HausarztPlus tab is tied to the "context.patient" context group, and the
            // integrated-care group is created inside it by passing the tab id as the parent.
            ribbonTab = _UIservice.GetTab("ribbon.HausarztPlus");
            ribbonTab.Text = SR.UI_Tab_ID;
            ribbonTab.ContextGroup = "context.patient";

            _UIservice.GetGroup("ribbon.hausarztplus.integratedcare", "ribbon.HausarztPlus").Text = SR.UI_Group_ID;

            // The same local is reused for the administration tab, which receives the
            // contract-management group and its two integrated-care buttons.
            ribbonTab = _UIservice.GetTab("ribbon.administration");
            ribbonTab.Text = SR.RibbonAdministration;
            _UIservice.GetGroup("ribbon.hausarztplus.contractmanagement", "ribbon.administration").Text = SR.HausarztPlus_RibbonGroup_Contractmanagement;
                                   
            // Both contract-management buttons are first given images and a caption here; they are
            // fetched again by the same ids further down, after the services are registered, to
            // get their final caption, tooltip and command.
            UIButton buttonIntegratedCare = _UIservice.GetButton("ribbon.hausarztplus.contractmanagement.integratedcare", "ribbon.hausarztplus.contractmanagement", true);
            buttonIntegratedCare.SmallImage = SR.ContractManagement_Small;
            buttonIntegratedCare.LargeImage = SR.ContractManagement_Big;
            buttonIntegratedCare.Text = SR.HausarztPlus_RibbonButton_IntegratedCareContract;

            UIButton buttonS3CIntegratedCare = _UIservice.GetButton("ribbon.S3C.contractmanagement.integratedcare", "ribbon.hausarztplus.contractmanagement", true);
            buttonS3CIntegratedCare.SmallImage = SR.ContractManagement_Small;
            buttonS3CIntegratedCare.LargeImage = SR.ContractManagement_Big;
            buttonS3CIntegratedCare.Text = SR.S3C_RibbonButton_IntegratedCareContract;

            //Webservice einlesen
            _HPService = new HausarztPlusService();
            // The new service is registered so that handlers resolving IHausarztPlusService
            // through ServiceManager find it; it must exist before the AppRuntime_UserChanging
            // call and the PatientParticipationAdded subscription below, because both lead to
            // CheckForParticipations, which calls it.
            ServiceManager.AddService<IHausarztPlusService>(_HPService);

            ServiceManager.AddService<IHaPdfClient>(new HaPdfClient());

            buttonIntegratedCare = _UIservice.GetButton("ribbon.hausarztplus.contractmanagement.integratedcare", "ribbon.hausarztplus.contractmanagement", true);
            buttonIntegratedCare.Text = SR.ContractManagement_IntegratedCare_Caption;
            buttonIntegratedCare.DefaultTooltip = SR.ContractManagement_IntegratedCare_ToolTip;
            // The two-argument BindCommand returns the command that becomes the button's
            // LinkedCommand; the accounting button below is bound through a three-argument
            // overload that takes the button id itself.
            buttonIntegratedCare.LinkedCommand = _UIservice.BindCommand("Hausarztplus.ContractManagement.IntegratedCare", new CommandEventHandler(ShowIntegratedCareContractManagement));

            buttonS3CIntegratedCare = _UIservice.GetButton("ribbon.S3C.contractmanagement.integratedcare", "ribbon.hausarztplus.contractmanagement", true);
            buttonS3CIntegratedCare.Text = SR.S3C_RibbonButton_IntegratedCareContract;
            buttonS3CIntegratedCare.DefaultTooltip = SR.S3C_IntegratedCareContract_ToolTip;
            buttonS3CIntegratedCare.LinkedCommand = _UIservice.BindCommand("S3C.ContractManagement.IntegratedCare", new CommandEventHandler(ShowS3CIntegratedCareContractManagement));

            _UIservice.GetGroup("ribbon.billing.hausarztplus", "ribbon.billing").Text = SR.CommandGroup_HA;

            UIButton buttonContracts = _UIservice.GetButton("ribbon.billing.hausarztplus.accounting", "ribbon.billing.hausarztplus", true);
            buttonContracts.Text = SR.CommandButton_Contracts_Caption;
            // The shortcut appears only as tooltip text; this method registers no key binding for
            // it.
            buttonContracts.DefaultTooltip = SR.CommandButton_Contracts_Caption + " (Strg+F1)";
            buttonContracts.SmallImage = SR.AbrechnungPrivat_R_small;

            // The returned command is not kept; this overload receives the button id, the command
            // name and the handler in one call.
            _UIservice.BindCommand("ribbon.billing.hausarztplus.accounting","HausarztPlus.Accounting.ShowAccounting", new CommandEventHandler(ShowAccounting));

            // The shipping, test-shipping and cancelation buttons go into the central print group
            // and start hidden; none of them gets a command in this method.
            UIButton button = _UIservice.GetButton("ribbon.billing.hausarztplus.shipping", "ribbon.centralprint.edit", true);
            button.Text = SR.CommandButton_Shipping_Caption;
            button.DefaultTooltip = SR.CommandButton_Shipping_Caption;

            button.SmallImage = button.LargeImage = (Image)SR.belegdruck_32_2;
            button.Visible = false;

            button = _UIservice.GetButton("ribbon.billing.hausarztplus.testshipping", "ribbon.centralprint.edit", true);
            button.Text = SR.CommandButton_TestShipping_Caption;
            button.DefaultTooltip = SR.CommandButton_TestShipping_Caption;

            button.SmallImage = button.LargeImage = (Image)SR.el_versand_32_1;
            button.Visible = false;

            button = _UIservice.GetButton("ribbon.billing.hausarztplus.cancelation", "ribbon.centralprint.edit", true);
            button.Text = SR.ShippingHistoryView_Cancelation;
            
            button.SmallImage = (Image)SR.Cancelation_32;      
            button.Visible = false;

            //Ribbon Eintrag Teilnahme für Ärzte
            UIGroup ribbonGroup = _UIservice.GetGroup("ribbon.hausarztplus.Participation", "ribbon.administration");
            // The doctor participation group starts hidden, and each of its three buttons is
            // linked to a named command that starts hidden and disabled.
            ribbonGroup.Text = SR.UI_Group_Participation;
            ribbonGroup.Visible = false;

            //Ribbon Eintrag Vertrag beantragen
            UIButton applyCareProviderContractParticipationButton = _UIservice.GetButton("ribbon.HP.ApplyCareProviderContractParticipation", "ribbon.hausarztplus.Participation", true);
            applyCareProviderContractParticipationButton.SmallImage = SR.H__Teilnahme_beantragen_16;
            applyCareProviderContractParticipationButton.Text = SR.Ribbon_ApplyCareProviderContractParticipation;
            // Commands are looked up by name through the service indexer; the same local is reused
            // for every following button, so each button is linked before the local is reassigned.
            ApplicationCommand ribbonCommand = _UIservice["HP.ApplyCareProviderContractParticipation"];
            applyCareProviderContractParticipationButton.LinkedCommand = ribbonCommand;
            ribbonCommand.Visible = false;
            ribbonCommand.Enabled = false;

            // Button Teilnahme bestätigen
            UIButton activateCareProviderContractParticipationButton = _UIservice.GetButton("ribbon.HP.ActivateCareProviderContractParticipation", "ribbon.hausarztplus.Participation", true);
            activateCareProviderContractParticipationButton.SmallImage = SR.H__Vertrag_aktivieren_16;
            activateCareProviderContractParticipationButton.Text = SR.Ribbon_ActivateCareProviderContractParticipation;
            ribbonCommand = _UIservice["HP.ActivateCareProviderContractParticipation"];
            activateCareProviderContractParticipationButton.LinkedCommand = ribbonCommand;
            ribbonCommand.Visible = false;
            ribbonCommand.Enabled = false;

            // Button Vertrag löschen
            UIButton deactivateCareProviderContractParticipationButton = _UIservice.GetButton("ribbon.HP.DeactivateCareProviderContractParticipation", "ribbon.hausarztplus.Participation", true);
            deactivateCareProviderContractParticipationButton.SmallImage = SR.H__Vertrag_deaktivieren_16;
            deactivateCareProviderContractParticipationButton.Text = SR.Ribbon_DeactivateCareProviderContractParticipation;
            ribbonCommand = _UIservice["HP.DeactivateCareProviderContractParticipation"];
            deactivateCareProviderContractParticipationButton.LinkedCommand = ribbonCommand;
            ribbonCommand.Enabled = false;
            ribbonCommand.Visible = false;

            // Ribbon Eintrag über Patient
            UIButton showPatientCareProviderContractParticipationButton = _UIservice.GetButton("ribbon.hausarztplus.ShowPatientContractParticipation", "ribbon.patientlists", true);
            showPatientCareProviderContractParticipationButton.SmallImage = SR.ContractManagement_Small;
            showPatientCareProviderContractParticipationButton.Text = SR.Ribbon_ShowPatientContractParticipation;
            ribbonCommand = _UIservice["HP.ShowPatientContractParticipation"];
            showPatientCareProviderContractParticipationButton.LinkedCommand = ribbonCommand;
            // Unlike the commands above, this one gets a handler and stays visible, but starts
            // disabled until CheckForParticipations enables it when the selected cost center has
            // patient participations.
            ribbonCommand.CommandHandler = new CommandEventHandler(ShowPatientContractParticipations);
            ribbonCommand.Visible = true;
            ribbonCommand.Enabled = false;

            //Ribbon Eintrag Teilnahme für Patienten.
            UIGroup ribbonGroupPatient = _UIservice.GetGroup("ribbon.hp.patientparticipation", "ribbon.main");
            // The patient participation group in the main ribbon starts hidden, while the four
            // commands linked to its buttons are visible but disabled.
            ribbonGroupPatient.Text = SR.UI_Group_Participation;
            ribbonGroupPatient.Visible = false;

            UIButton activatePatientCareProviderContractParticipation = _UIservice.GetButton("ribbon.hausarztplus.ActivatePatientParticipations", "ribbon.hp.patientparticipation", true);
            activatePatientCareProviderContractParticipation.SmallImage = SR.H__Teilnahme_beantragen_16;
            activatePatientCareProviderContractParticipation.Text = SR.CareProviderParticipationActivateDialog_FormCaption;
            ribbonCommand = _UIservice["HP.ActivatePatientParticipation"];
            activatePatientCareProviderContractParticipation.LinkedCommand = ribbonCommand;
            ribbonCommand.Visible = true;
            ribbonCommand.Enabled = false;

            UIButton deActivatePatientCareProviderContractParticipation = _UIservice.GetButton("ribbon.hausarztplus.DeclinePatientParticipations", "ribbon.hp.patientparticipation", true);
            deActivatePatientCareProviderContractParticipation.SmallImage = SR.H__Vertrag_deaktivieren_16;
            deActivatePatientCareProviderContractParticipation.Text = SR.RibbonButton_DeclinePatientParticipation;
            ribbonCommand = _UIservice["HP.DeclinePatientParticipation"];
            deActivatePatientCareProviderContractParticipation.LinkedCommand = ribbonCommand;
            ribbonCommand.Visible = true;
            ribbonCommand.Enabled = false;

            UIButton refreshParticipationStatus = _UIservice.GetButton("ribbon.hausarztplus.RefreshParticipationStatus", "ribbon.hp.patientparticipation", true);
            refreshParticipationStatus.SmallImage = SR.Refresh_small;
            refreshParticipationStatus.Text = SR.RibbonButton_RefreshParticipationStatus;
            ribbonCommand = _UIservice["HP.RefreshParticipationStatus"];
            refreshParticipationStatus.LinkedCommand = ribbonCommand;
            ribbonCommand.Visible = true;
            ribbonCommand.Enabled = false;

            UIButton surgeryHandOver = _UIservice.GetButton("ribbon.hausarztplus.SurgeryHandOver", "ribbon.hp.patientparticipation", true);
            surgeryHandOver.SmallImage = SR.Praxisübergabe;
            surgeryHandOver.Text = SR.RibbonButton_SurgeryHandOver;
            ribbonCommand = _UIservice["HP.SurgeryHandOver"];
            surgeryHandOver.LinkedCommand = ribbonCommand;
            ribbonCommand.Visible = true;
            ribbonCommand.Enabled = false;

            // Kept so the segmented menu's main part runs the same HP.eAB command as its first
            // item, whose handler ShoweAB is set further down.
            ribbonCommand = _UIservice["HP.eAB"];

            // Ribbon Eintrag für D2D-Protokoll
            UIPopupMenu popupMenu;

            // The letters menu sits in the patient subview group; segmented mode splits it into a
            // main part and a drop-down arrow.
            popupMenu = _UIservice.GetMenu("ribbon.patient.group.haevge", "ribbon.patient.subviewcalls");
            popupMenu.Text = SR.Ribbon_WELDELORBriefe;
            popupMenu.SegmentedMode = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
            popupMenu.DefaultTooltip = SR.Ribbon_WELDELORBriefe_ToolTip;
            popupMenu.SetLastActionAsDefault = true;
            popupMenu.SmallImage = SR.Document_small;

            // The list is cleared before the four items are added, so the menu holds only these
            // entries.
            popupMenu.ClearList();
            popupMenu.LinkedCommand = ribbonCommand;

            UIButton item;

            // Each item gets its command by name and then sets that command's handler, so the
            // handler is attached to the shared command, not only to the item.
            item = popupMenu.AddItem("ribbon.hausarztplus.eAB", SR.RibbonButton_eAB);
            item.SmallImage = SR.Document_small;
            item.LinkedCommand = _UIservice["HP.eAB"];
            item.LinkedCommand.CommandHandler = new CommandEventHandler(ShoweAB);

            item = popupMenu.AddItem("ribbon.hausarztplus.Einweisung", SR.RibbonButton_Einweisungsbrief);
            item.SmallImage = SR.Document_small;
            item.LinkedCommand = _UIservice["HP.Einweisung"];
            item.LinkedCommand.CommandHandler = new CommandEventHandler(ShowEinweisung);

            item = popupMenu.AddItem("ribbon.hausarztplus.eCR", SR.RibbonButton_eCR);
            item.SmallImage = SR.Document_small;
            item.LinkedCommand = _UIservice["HP.eCR"];
            // The eCR item runs UpdateOBVINORDocumentStates and the next item runs
            // GetNewOBVINORDocuments; both return without action unless a cost center and a care
            // provider are selected.
            item.LinkedCommand.CommandHandler = new CommandEventHandler(UpdateOBVINORDocumentStates);
            
            item = popupMenu.AddItem("ribbon.hausarztplus.eABGet", SR.RibbonButton_eABeEEGet);
            item.SmallImage = SR.Document_small;
            item.LinkedCommand = _UIservice["HP.eABGet"];
            item.LinkedCommand.CommandHandler = new CommandEventHandler(GetNewOBVINORDocuments);
                        

            // Called directly before subscribing so that the user already logged in is handled:
            // for a user type other than 255 this subscribes CheckForParticipations to cost-center
            // changes and runs the check at once.
            AppRuntime_UserChanging(null, null);
            AppRuntime.UserChanging += new EventHandler(AppRuntime_UserChanging);
            // New patient participations reported by the service re-run CheckForParticipations, so
            // the show-participations command can become enabled without a cost-center change.
            _HPService.PatientParticipationAdded += new EventHandler(CheckForParticipations);


            //Ribbon Eintrag S3C-Teilnahme für Ärzte
            UIGroup ribbonS3CGroup = _UIservice.GetGroup("ribbon.S3C.Participation", "ribbon.administration");
            // The S3C participation group mirrors the doctor participation group: hidden, with
            // three buttons whose commands start hidden and disabled.
            ribbonS3CGroup.Text = SR.UI_Group_Participation;
            ribbonS3CGroup.Visible = false;

            //Ribbon Eintrag S3C-Vertrag beantragen
            UIButton applyS3CCareProviderContractParticipationButton = _UIservice.GetButton("ribbon.S3C.ApplyCareProviderContractParticipation", "ribbon.S3C.Participation", true);
            applyS3CCareProviderContractParticipationButton.SmallImage = SR.H__Teilnahme_beantragen_16;
            applyS3CCareProviderContractParticipationButton.Text = SR.Ribbon_ApplyCareProviderContractParticipation;
            ribbonCommand = _UIservice["S3C.ApplyCareProviderContractParticipation"];
            applyS3CCareProviderContractParticipationButton.LinkedCommand = ribbonCommand;
            ribbonCommand.Visible = false;
            ribbonCommand.Enabled = false;

            // Button S3C-Teilnahme bestätigen
            UIButton activateS3CCareProviderContractParticipationButton = _UIservice.GetButton("ribbon.S3C.ActivateCareProviderContractParticipation", "ribbon.S3C.Participation", true);
            activateS3CCareProviderContractParticipationButton.SmallImage = SR.H__Vertrag_aktivieren_16;
            activateS3CCareProviderContractParticipationButton.Text = SR.Ribbon_ActivateCareProviderContractParticipation;
            ribbonCommand = _UIservice["S3C.ActivateCareProviderContractParticipation"];
            activateS3CCareProviderContractParticipationButton.LinkedCommand = ribbonCommand;
            ribbonCommand.Visible = false;
            ribbonCommand.Enabled = false;

            // Button S3C-Vertrag löschen
            UIButton deactivateS3CCareProviderContractParticipationButton = _UIservice.GetButton("ribbon.S3C.DeactivateCareProviderContractParticipation", "ribbon.S3C.Participation", true);
            deactivateS3CCareProviderContractParticipationButton.SmallImage = SR.H__Vertrag_deaktivieren_16;
            deactivateS3CCareProviderContractParticipationButton.Text = SR.Ribbon_DeactivateCareProviderContractParticipation;
            ribbonCommand = _UIservice["S3C.DeactivateCareProviderContractParticipation"];
            deactivateS3CCareProviderContractParticipationButton.LinkedCommand = ribbonCommand;
            ribbonCommand.Enabled = false;
            ribbonCommand.Visible = false;

            // These calls come after the main ribbon setup; RegisterFormSavedHandler only covers
            // forms that the form-info service reports as valid on the day the module starts.
            InitOnlineParticipationCheckRibbon();

            InitPolicyRibbon();

            RegisterFormSavedHandler();
            
        }
        /// <summary>
        /// Reads eAB.xml from c:\OBVINOR, only if that folder exists, and parses the header and body
        /// parts of a ClinicalDocument root. Parsed values are kept only in locals.
        /// </summary>
        private void RunTest()
        {
            // Nothing is read unless the folder exists; if the folder exists but eAB.xml does not,
            // Load throws.
            if (Directory.Exists(@"c:\OBVINOR"))
            {
                string fileName = @"eAB.xml";
                XmlDocument xml = new XmlDocument();
                // With no resolver set, Load fetches no external DTDs or entities that the file
                // refers to.
                xml.XmlResolver = null;
                xml.Load(@"c:\OBVINOR\" + fileName);
                // Only a root named ClinicalDocument is parsed; any other root, or an empty
                // document, ends the method without reading anything.
                if (xml.DocumentElement != null && xml.DocumentElement.Name.Equals("ClinicalDocument"))
                {
                    // Reused as a cursor that steps down each branch; every case sets it again
                    // from the document root before using it.
                    XmlElement start = null;
                    // gehe alle nodes des dokuments durch
                    foreach (XmlElement node in xml.DocumentElement.ChildNodes)
                    {
                        // The foreach casts every direct child of the root to XmlElement, so a
                        // comment node directly under the root fails that cast before this try is
                        // reached.
                        try
                        {
                            // prüfe welche node wir gerade auslesen
                            switch (node.Name)
                            {
                                // wir hole die node "recordTarget" und lesen diese aus
                                case "recordTarget":
                                    // The element is looked up again by name from the document
                                    // root rather than taken from the current node.
                                    start = XmlUtil.GetElement(xml.DocumentElement, "recordTarget");
                                    if (start != null && start.HasChildNodes)
                                    {
                                        start = XmlUtil.GetElement(start, "patientRole");
                                        if (start != null)
                                        {
                                            // The patientRole element is parsed into a PatientRole
                                            // built with the object identifier given here.
                                            CdaRecordTargetType rType = new PatientRole(
                                                new ObjectIdentifier("1.2.276.0.76.3.1.139.3.871")); // GKV Versichertenstatus
                                            rType.ParseXMLElement(start);
                                        }
                                    }
                                    break;

                                // wie oben nur andere node... usw.
                                case "author":
                                    start = XmlUtil.GetElement(xml.DocumentElement, "author");
                                    if (start != null && start.HasChildNodes)
                                    {
                                        // The author element itself is parsed, without stepping
                                        // into a child as the other cases do.
                                        Author rType = new Author(AuthorType.Author);
                                        rType.ParseXMLElement(start);
                                    }
                                    break;

                                case "custodian":
                                    start = XmlUtil.GetElement(xml.DocumentElement, "custodian");
                                    if (start != null && start.HasChildNodes)
                                    {
                                        start = XmlUtil.GetElement(start, "assignedCustodian");
                                        if (start != null && start.HasChildNodes)
                                        {
                                            // The organization is parsed only when
                                            // representedCustodianOrganization exists under
                                            // assignedCustodian; otherwise the case ends without
                                            // parsing anything.
                                            if (XmlUtil.ExistsElement(start, "representedCustodianOrganization"))
                                            {
                                                start = XmlUtil.GetElement(start, "representedCustodianOrganization");
                                                if (start != null)
                                                {
                                                    CdaCustodianType rType = new CustodianOrganisation();
                                                    rType.ParseXMLElement(start);
                                                }
                                            }
                                        }
                                    }
                                    break;

                                case "component":
                                    // Each section found below overwrites title, so it ends up
                                    // holding the text of the last matching section in this order;
                                    // for example, with sections 3001 and 3031 both present, it
                                    // ends as the 3031 text.
                                    string title = String.Empty;
                                    start = XmlUtil.GetElement(xml.DocumentElement, "component");
                                    if (start != null && start.HasChildNodes)
                                    {
                                        start = XmlUtil.GetElement(start, "structuredBody");
                                        if (start != null && start.HasChildNodes)
                                        {
                                            // Each lookup scans the direct children of
                                            // structuredBody, which are the component wrappers,
                                            // for one whose section element carries this
                                            // templateId root.
                                            XmlElement section = GetXmlElementByTemplateId(start, "1.2.276.0.76.10.3001", "section");
                                            if (section != null)
                                            {
                                                title = XmlUtil.GetInnerTextOf(section, "text");
                                            }

                                            section = GetXmlElementByTemplateId(start, "1.2.276.0.76.10.3002", "section");
                                            if (section != null)
                                            {
                                                title = XmlUtil.GetInnerTextOf(section, "text");
                                            }

                                            section = GetXmlElementByTemplateId(start, "1.2.276.0.76.10.3022", "section");
                                            if (section != null)
                                            {
                                                title = XmlUtil.GetInnerTextOf(section, "text");
                                            }

                                            section = GetXmlElementByTemplateId(start, "1.2.276.0.76.10.3025", "section");
                                            if (section != null)
                                            {
                                                title = XmlUtil.GetInnerTextOf(section, "text");
                                            }

                                            section = GetXmlElementByTemplateId(start, "1.2.276.0.76.10.3012", "section");
                                            if (section != null)
                                            {
                                                title = XmlUtil.GetInnerTextOf(section, "text");
                                            }

                                            section = GetXmlElementByTemplateId(start, "1.2.276.0.76.10.3028", "section");
                                            if (section != null)
                                            {
                                                title = XmlUtil.GetInnerTextOf(section, "text");
                                            }

                                            section = GetXmlElementByTemplateId(start, "1.2.276.0.76.10.3037", "section");
                                            if (section != null)
                                            {
                                                title = XmlUtil.GetInnerTextOf(section, "text");
                                            }

                                            section = GetXmlElementByTemplateId(start, "1.2.276.0.76.10.3100", "section");
                                            if (section != null)
                                            {
                                                title = XmlUtil.GetInnerTextOf(section, "text");
                                            }

                                            section = GetXmlElementByTemplateId(start, "1.2.276.0.76.10.3032", "section");
                                            if (section != null)
                                            {
                                                title = XmlUtil.GetInnerTextOf(section, "text");
                                            }

                                            section = GetXmlElementByTemplateId(start, "1.2.276.0.76.10.3064", "section");
                                            if (section != null)
                                            {
                                                title = XmlUtil.GetInnerTextOf(section, "text");
                                            }

                                            section = GetXmlElementByTemplateId(start, "1.2.276.0.76.10.3033", "section");
                                            if (section != null)
                                            {
                                                title = XmlUtil.GetInnerTextOf(section, "text");
                                            }

                                            section = GetXmlElementByTemplateId(start, "1.2.276.0.76.10.3034", "section");
                                            if (section != null)
                                            {
                                                title = XmlUtil.GetInnerTextOf(section, "text");
                                            }

                                            section = GetXmlElementByTemplateId(start, "1.2.276.0.76.10.3027", "section");
                                            if (section != null)
                                            {
                                                title = XmlUtil.GetInnerTextOf(section, "text");
                                                if (XmlUtil.ExistsElement(section, "entry"))
                                                {
                                                    // An entry counts only when its act has the first
                                                    // template id and the act's entryRelationship holds
                                                    // an observation with the second; the value element
                                                    // of that observation is then parsed and collected.
                                                    List<ValueElement> ve = new List<ValueElement>();
                                                    foreach (XmlElement entries in XmlUtil.GetElementsOf(section, "entry"))
                                                    {
                                                        if (GetXmlElementFromNodeByTemplateId(entries, "1.2.276.0.76.10.4079", "act") != null)
                                                        {
                                                            XmlElement relationship = XmlUtil.GetElement(XmlUtil.GetElement(entries, "act"), "entryRelationship");
                                                            if (relationship != null && GetXmlElementFromNodeByTemplateId(relationship, "1.2.276.0.76.10.4080", "observation") != null)
                                                            {
                                                                relationship = XmlUtil.GetElement(relationship, "observation");
                                                                ValueElement v = new ValueElement();
                                                                v.ParseXMLElement(XmlUtil.GetElement(relationship, "value"));
                                                                ve.Add(v);
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            section = GetXmlElementByTemplateId(start, "1.2.276.0.76.10.3031", "section");
                                            if (section != null)
                                            {
                                                title = XmlUtil.GetInnerTextOf(section, "text");
                                                if (XmlUtil.ExistsElement(section, "entry"))
                                                {
                                                    // Medication entries follow the same pattern:
                                                    // substanceAdministration, then consumable, then
                                                    // manufacturedProduct, each matched by template id,
                                                    // before manufacturedMaterial is parsed into the
                                                    // list.
                                                    List<CdaEntryMaterial> materialList = new List<CdaEntryMaterial>();

                                                    foreach (XmlElement entries in XmlUtil.GetElementsOf(section, "entry"))
                                                    {
                                                        if (GetXmlElementFromNodeByTemplateId(entries, "1.2.276.0.76.10.4022", "substanceAdministration") != null)
                                                        {
                                                            XmlElement consumable = XmlUtil.GetElement(
                                                                XmlUtil.GetElement(entries, "substanceAdministration"),
                                                                "consumable");
                                                            if (consumable != null && GetXmlElementFromNodeByTemplateId(consumable, "1.2.276.0.76.10.4025", "manufacturedProduct") != null)
                                                            {
                                                                consumable = XmlUtil.GetElement(consumable, "manufacturedProduct");
                                                                CdaEntryMaterial m = new CdaEntryMaterial();
                                                                m.ParseXMLElement(
                                                                    XmlUtil.GetElement(consumable, "manufacturedMaterial"));
                                                                materialList.Add(m);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception raised in a case is rethrown as a plain Exception
                            // carrying the original message, which also ends the loop over the
                            // remaining root children.
                            throw new Exception(ex.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks at a single subNode child of start and returns it only when the root attribute
        /// read from its templateId equals rootId, otherwise null. For example, for an entry with
        /// subNode "act", it returns entry/act when act's templateId root matches. Unlike
        /// GetXmlElementByTemplateId, it does not look inside each of start's children.
        /// </summary>
        private XmlElement GetXmlElementFromNodeByTemplateId(XmlElement start, string rootId, string subNode = "section")
        {
            XmlElement ret = null;
            XmlElement temp = null;

            temp = XmlUtil.GetElement(start, subNode);

            if (temp != null)
            {
                if (XmlUtil.GetAttributeValueOf(temp, "templateId", "root").Equals(rootId))
                {
                    ret = temp;
                }
            }

            return ret;
        }

        /// <summary>
        /// Goes one level deeper than GetXmlElementFromNodeByTemplateId. For each direct child of
        /// start, it takes that child's subNode element and returns the first one whose templateId
        /// root equals rootId, stopping at the first hit. It returns null when there is no match or
        /// start has no children. The foreach casts every child to XmlElement.
        /// </summary>
        private XmlElement GetXmlElementByTemplateId(XmlElement start, string rootId, string subNode = "section")
        {
            XmlElement ret = null;
            XmlElement temp = null;

            foreach(XmlElement child in start.ChildNodes)
            {
                temp = XmlUtil.GetElement(child, subNode);
                if (temp != null)
                {
                    if (XmlUtil.GetAttributeValueOf(temp, "templateId", "root").Equals(rootId))
                    {
                        ret = temp;
                        break;
                    }
                }
            }

            return ret;
        }

        private void InitOnlineParticipationCheckRibbon()
        {
            // The participation-check and pre-enrollment buttons go into the patient subview
            // group, while the send button goes into the patient participation group.
            UIButton button = _UIservice.GetButton("ribbon.hausarztplus.OnlineParticipationCheck", "ribbon.patient.subviewcalls", true);
            button.Text = SR.OnlineParticipationCheck_Caption;
            button.SmallImage = SR.Online_Check;
            button.LinkedCommand = _UIservice["HP.OnlineParticipationCheck"];
            button.LinkedCommand.CommandHandler = new CommandEventHandler(DoOnlineParticipationCheck);

            button = _UIservice.GetButton("ribbon.hausarztplus.SendContractParticipation", "ribbon.hp.patientparticipation", true);
            button.Text = SR.SendContractParticipationCaption;
            button.SmallImage = SR.Vertrag_senden_16;
            // This button is linked to its command but gets no handler in this method.
            button.LinkedCommand = _UIservice["HP.SendContractParticipation"];

            button = _UIservice.GetButton("ribbon.patient.velABRG958", "ribbon.patient.subviewcalls", true);
            button.Text = SR.PatientModule_VELABRG958;
            button.SmallImage = SR.VorEinschreibung_16;
            button.LinkedCommand = _UIservice["patient.velABRG958"];
            button.LinkedCommand.CommandHandler = new CommandEventHandler(DoSendVEL);
            // DoSendVEL reads this Value back and passes "ABRG958" as the request type; the next
            // button sends "ABRG1013" through the same handler.
            button.Value = "ABRG958";

            button = _UIservice.GetButton("ribbon.patient.velABRG1013", "ribbon.patient.subviewcalls", true);
            button.Text = SR.PatientModule_VELABRG1013;
            button.SmallImage = SR.VorEinschreibung_16;
            button.LinkedCommand = _UIservice["patient.velABRG1013"];
            button.LinkedCommand.CommandHandler = new CommandEventHandler(DoSendVEL);
            button.Value = "ABRG1013";

            button = _UIservice.GetButton("ribbon.patient.verahVSST1556", "ribbon.patient.subviewcalls", true);
            button.Text = SR.PatientModule_VERAHVSST1556;
            button.SmallImage = SR.VERAH_16;
            button.LinkedCommand = _UIservice["patient.verahVSST1556"];
            button.LinkedCommand.CommandHandler = new CommandEventHandler(DoCheckVerah);
            button.Value = "VSST1556";
        }

        /// <summary>
        /// Builds a large popup menu with one PDF button per _Policies key. FillPolicies uses
        /// Dictionary.Add, so calling this method a second time on the same instance throws
        /// ArgumentException for the existing keys.
        /// </summary>
        private void InitPolicyRibbon()
        {
            FillPolicies();
            _UIservice.GetGroup("ribbon.hp.policies", "ribbon.website").Text = SR.UI_Group_Policies;
            UIPopupMenu popupMenu = _UIservice.GetMenu("ribbon.website.hp.policies", "ribbon.hp.policies", false);
            popupMenu.IsBigTool = true;
            popupMenu.LargeImage = SR.Pdf_32;
            popupMenu.Text = SR.UI_Group_Policies;
            // The returned command is shared by every item button below, so each click reaches
            // OnPolicyButtonClick with the clicked button as sender.
            ApplicationCommand commandPdf = _UIservice.BindCommand("ribbon.website.hp.policies", "cmd.web.policies",
                new CommandEventHandler(OnPolicyButtonClick));
            UIButton button = null;
            // Buttons follow the dictionary's enumeration order, and each caption key also serves
            // as the button id.
            foreach (string key in _Policies.Keys)
            {
                button = _UIservice.GetButton(key, "ribbon.hp.policies", false);
                button.SmallImage = SR.Pdf_16;
                button.LinkedCommand = commandPdf;
                popupMenu.AddItem(button);
            }
        }

        private void FillPolicies()
        {
            // Keys are localized captions, so two captions with the same text would make Add
            // throw; paths are relative to the PDF folder, and some of them include a subfolder.
            _Policies.Add(SR.Policy_Hilfsmittel, @"G-BA_Hilfsmittel-Richtlinie_V7.pdf");
            _Policies.Add(SR.Policy_VHK, @"G-BA_Haeusliche_Krankenpflege-Richtlinie_V13.pdf");
            _Policies.Add(SR.Policy_VHK_FactSheet, @"AWH_01_Merkblatt_HKP_V6.pdf");
            _Policies.Add(SR.Policy_Heilmittel, @"Non_HZV_Files/HeilM-RL_2025-05-15_iK-2025-08-05.pdf");
            _Policies.Add(SR.Policy_Remedy_BVB, @"Non_HZV_Files/Rahmenvorgaben_Wirtschaftlichkeitspruefungen_2022-05-10.pdf");
        }

        private void OnPolicyButtonClick(object sender, CommandEventArgs e)
        {
            // The file is found from the clicked button's Text, so the caption must equal a
            // _Policies key; a Text that is not a key makes the indexer throw
            // KeyNotFoundException, while a null or empty Text opens nothing.
            string key = (sender as UIButton).Text;
            if (key != null && key.Length > 0)
            {
                // For example, the key mapped to AWH_01_Merkblatt_HKP_V6.pdf gives
                // BaseDirectory\PDF\AWH_01_Merkblatt_HKP_V6.pdf, and subfolder values keep their
                // forward slash after the backslash.
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,@"PDF\" + _Policies[key]);

                ServiceManager.GetService<IPdfHandlingService>().
                    ShowPDFInAnyViewer(path, false);
            }
        }

        /// <summary>
        /// online Teilnahmeprüfung
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoOnlineParticipationCheck(object sender, CommandEventArgs e)
        {
            // Runs the check for today's date; the other two arguments are fixed values here.
            _HPService.DoOnlinePatientParticipationCheck(DateTime.Today, false, "");
        }

        /// <summary>
        /// online Teilnahmeprüfung Vertragsbestätigung senden
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoSendVEL(object sender, CommandEventArgs e)
        {
            UIButton uiBtn = sender as UIButton;

            // Only a UIButton sender is handled; the cast of Value to string throws if Value holds
            // another type, and a null Value is passed on as null.
            if (uiBtn != null)
            {
                string velType = string.Empty;
                velType = (string)uiBtn.Value;
                _HPService.DoSendVEL(velType);
            }
        }

        /// <summary>
        /// online Teilnahmeprüfung verAH
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoCheckVerah(object sender, CommandEventArgs e)
        {
            UIButton uiBtn = sender as UIButton;

            if (uiBtn != null)
            {
                string velType = string.Empty;

                velType = (string)uiBtn.Value;
                // Works like DoSendVEL but also passes today's date; the only button wired to it
                // carries "VSST1556".
                _HPService.DoCheckVerah(velType, DateTime.Today, false);
            }
        }

        /// <summary>
        /// registriert für alle gültigen Formulare den Handler, der nach dem Speichern aufgerufen wird
        /// </summary>
        private void RegisterFormSavedHandler()
        {
            // One form-saved plugin installer is built for HaFormSaved, and the same instance is
            // cached under every form key below.
            IFormFactoryService ms = ServiceManager.GetService<IFormFactoryService>(); 
            IPluginContextInstaller plci = Dorrezo.Fxr.Extensibility.Dsl.At.FormSavedPluginPoint().Plugin(HaFormSaved); 
            
            //Hole alle gültigen Forms
            List<FormInfo> fi = new List<FormInfo>();

            IFormInfoService fis = ServiceManager.GetService<IFormInfoService>(); 
            if (fis != null)
            {
                // Only forms intended for care providers and valid today are requested.
                FormInfo[] fia = fis.GetFormInfoByRequest(new FormInfoRequest { IsIntendedToCareProviders = true, Date = DateTime.Today});
                for (int i = 0; i < fia.Length; i ++)
                {
                    FormInfo f = fia[i];
                    // Duplicates by UniqueName and ValidFrom are dropped, so a form reported twice
                    // gets one cache entry; each check scans the whole list built so far.
                    if (!fi.Exists(p => f.UniqueName.Equals(p.UniqueName) && p.ValidFrom.Equals(f.ValidFrom)))
                    {
                        fi.Add(f);
                    }
                }
            }

            // If the form-info service is not registered, the list stays empty and no form gets
            // the handler.
            foreach (FormInfo f in fi)
            {
                ms.CachePlugin(new Dorrezo.Fxr.FormResolutionKey(f.UniqueName, f.ValidFrom), plci);
            }
        }

        /// <summary>
        /// sets DynFormInfo after a HausarztPlus-Form is saved
        /// </summary>
        /// <param name="e"></param>
        void HaFormSaved(Dorrezo.Fxr.Elements.FormEventArgs e)
        {
            var HPService = ServiceManager.GetService<IHausarztPlusService>();

            // The dynamic-form info for the saved instance must parse as a long participation id;
            // for example, "42" creates a document linked to participation 42, while null or a
            // non-numeric value leaves the saved form without a document.
            object value = HPService.GetDynFormInfo(e.InstanceId, true);
            long participationID;
            if (value != null && long.TryParse(value.ToString(), out participationID))
            {
                // The hard cast requires the form identity to be a ReferenceRecord; its Id becomes
                // the document's DynFormRowId.
                var reference = (ReferenceRecord)e.Identity;
                // CreationDate keeps only the date part of the current time.
                var newDoc = new CareProviderDocument
                {
                    CreationDate = DateTime.Now.Date,
                    DynFormRowId = reference.Id,
                    CareProviderParticipationID = participationID,
                    IcfName = e.UniqueName,
                    IcfValidFrom = e.ValidFrom
                };
                HPService.UpdateCareProviderDocument(newDoc);
            }
        }

        /// <summary>
        /// Runs once from InitializeModule and then on each user change. For a user type other than
        /// 255, it subscribes once and runs the check. Otherwise it clears the flag and
        /// unsubscribes. Unsubscribing with a new delegate works because delegates with the same
        /// target and method compare equal.
        /// </summary>
        void AppRuntime_UserChanging(object sender, EventArgs e)
        {
            if ((int)World.Instance.CurrentUser.Type != 255)
            {
                if (!_CostCenterChangeEventInitialized)
                {
                    // CheckForParticipations takes object as its second parameter, which
                    // EventHandler accepts through delegate parameter contravariance.
                    _UMService.CostCenterSelectionChanged += new EventHandler(CheckForParticipations);
                    //once per user change ceck 
                    _CostCenterChangeEventInitialized = true;
                    CheckForParticipations(null, null);
                }
            }
            else
            {
                _CostCenterChangeEventInitialized = false;
                _UMService.CostCenterSelectionChanged -= new EventHandler(CheckForParticipations);
            }

        }

        void CheckForParticipations(object sender, object value)
        {
            // Enables two commands based on the selected cost center: the patient search entry
            // Common2 when a care-provider participation exists today, and the show-participations
            // command when patient participations exist.
            if ((int)World.Instance.CurrentUser.Type != 255)
            {
                bool activate = false;
                bool showParticipation = false;
                CostCenterBase costCenter = _UMService.GetSelectedCostCenter();
                // With no cost center selected, both flags stay false, so both commands end up
                // disabled.
                if (costCenter != null)
                {
                    //prüfe ob in onlineModus gewechselt werden kann
                    activate = CareProvider.ExistsCareProviderParticipation(null, costCenter.ID, DateTime.Today);
                    showParticipation = _HPService.ExistPatientParticipation(null, null, costCenter.ID, AppRuntime.MainWindow);
                }

                // Each command is checked for null before use, so a command that is not registered
                // is skipped.
                ApplicationCommand cmd = _UIservice["Patient.SearchContextMenu.Common2"];
                if (cmd != null)
                {
                    cmd.Enabled = activate;
                }

                cmd = _UIservice["HP.ShowPatientContractParticipation"];
                if (cmd != null)
                {
                    cmd.Enabled = showParticipation;
                }
            }
        }
                
        private void ShowIntegratedCareContractManagement(object sender, CommandEventArgs e)
        {
            ContractManagement.ContractManagement.ShowIntegratedCareContractManagement();
        }

        private void ShowS3CIntegratedCareContractManagement(object sender, CommandEventArgs e)
        {
            ContractManagementS3C.S3CContractManagement.ShowS3CIntegratedCareContractManagement();
        }

        private void ShowPatientContractParticipations(object sender, CommandEventArgs e)
        {
            // At most one participation view is open at a time: a document found under its key is
            // brought to the front instead of creating a second one.
            var documentForm = AppRuntime.LayoutManager.FindDocument(PatientContractManagement.PatientContractParticipationDocument.DocumentKey);
            // The cast goes through object and uses as, so a document of another type found under
            // the key gives null and a new view is created.
            var document = (object)documentForm as PatientContractManagement.PatientContractParticipationDocument;
            if (document != null)
            {
                document.ChildWindow.BringToFront();
                return;
            }

            document = new PatientContractManagement.PatientContractParticipationDocument();

            AppRuntime.LayoutManager.CreateChildWindow(document, PatientContractManagement.PatientContractParticipationDocument.DocumentKey);
        }

        private void ShowAccounting(object sender, CommandEventArgs e)
        {
            // Looks for an open accounting window by comparing each document's DocumentId with the
            // default key; the second argument when creating the window is a caption, so reuse
            // depends on the document's own id matching that key.
            foreach (Dorrezo.Evlerio.Client.Layouts.IChildWindow w in Dorrezo.Evlerio.Client.AppRuntime.LayoutManager.ChildWindows)
            {
                if (string.Equals(w.Document.DocumentId, ContractAccountingDocument.DefaultDocumentKey))
                {
                    w.BringToFront();
                    return;
                }
            }

            AppRuntime.LayoutManager.CreateChildWindow(new ContractAccountingDocument(), SR.ContractAccountingDocument_Caption);
        }

        private void ShoweAB(object sender, CommandEventArgs e)
        {
            // Opens an empty OBVINOR document of type eAB in the module's sub view; nothing
            // happens if the service is not registered.
            IHausarztPlusService hpService = ServiceManager.GetService<IHausarztPlusService>();
            if (hpService != null)
            {
                OBVINORDocument newDoc = new OBVINORDocument();
                newDoc.DataType = OBVINORDataType.eAB;
                hpService.OpenSubViewForHAEVGE(newDoc);
            }
        }

        private void ShowEinweisung(object sender, CommandEventArgs e)
        {
            IHausarztPlusService hpService = ServiceManager.GetService<IHausarztPlusService>();
            if (hpService != null)
            {
                OBVINORDocument newDoc = new OBVINORDocument();
                // Same as ShoweAB except for the document type EB.
                newDoc.DataType = OBVINORDataType.EB;
                hpService.OpenSubViewForHAEVGE(newDoc);
            }
        }

        private void UpdateOBVINORDocumentStates(object sender, CommandEventArgs e)
        {
            IHausarztPlusService hpService = ServiceManager.GetService<IHausarztPlusService>();
            if (hpService != null)
            {
                // Needs both a selected cost center and a selected care provider of type
                // CareProvider; if either is missing, or the as-cast yields null for another type,
                // the method returns without calling the service.
                CostCenterBase costCenter = _UMService.GetSelectedCostCenter();
                CareProvider careProvider = null;
                if (_UMService.SelectedCareProvider != null)
                {
                    careProvider = _UMService.SelectedCareProvider as CareProvider;
                }
                if (costCenter == null || careProvider == null)
                {
                    return;
                }
                hpService.UpdateOBVINORDocumentStates(costCenter.ID, careProvider.ID, false);
            }
        }

        private void GetNewOBVINORDocuments(object sender, CommandEventArgs e)
        {
            IHausarztPlusService hpService = ServiceManager.GetService<IHausarztPlusService>();
            if (hpService != null)
            {
                CostCenterBase costCenter = _UMService.GetSelectedCostCenter();
                CareProvider careProvider = null;
                if (_UMService.SelectedCareProvider != null)
                {
                    careProvider = _UMService.SelectedCareProvider as CareProvider;
                }
                // Also needs a current patient, on top of the cost center and care provider checks
                // used by UpdateOBVINORDocumentStates.
                Patient currentPatient= _PHRService.CurrentPatient;
                if (costCenter == null || careProvider == null || currentPatient == null)
                {
                    return;
                }
                // The membership id falls back to an empty string when the patient has no KVK; the
                // last two flags are passed as false and true.
                hpService.GetNewOBVINORDocuments(costCenter.ID,careProvider.ID, currentPatient.PatientID, currentPatient.KVK != null ? currentPatient.KVK.MembershipID : string.Empty, false, true);
            }
        }

        private void GetNewOBVINORDocumentsWithTimer(object sender, CommandEventArgs e)
        {
            IHausarztPlusService hpService = ServiceManager.GetService<IHausarztPlusService>();
            if (hpService != null)
            {
                // This variant needs only a cost center: the care provider and patient ids are
                // passed as 0 and the membership id as an empty string.
                CostCenterBase costCenter = _UMService.GetSelectedCostCenter();
                if (costCenter == null)
                {
                    return;
                }
                hpService.GetNewOBVINORDocuments(costCenter.ID, 0, 0, "", false, true);
            }
        }
    }
}
