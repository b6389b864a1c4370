/*
 * Hooks handlers into the four Muster01 form revisions and, on printing, turns the AU form into an
 * eAUDocument that is signed, sent as a KIM message and printed as PDF copies. OnLoaded creates a
 * SignedDocumentContainer for each form instance and loads the documents already signed for it;
 * OnPrinting, OnSaving and the storno button fetch that container again by instance id through the
 * base class. Printing cancels the form's own pages and runs HandleKVeAU, which leaves its
 * SignedDocumentDTO in the container for OnSaving to store. Other handlers keep controls
 * consistent, validate the six diagnosis selectors and offer a Folgebescheinigung based on a
 * recent AU.
 */
using Dsl = Dorrezo.Fxr.Extensibility.Dsl;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using SOLVORO.Evlerio.Services.Communication.Contract;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.KT;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract.KT;
using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Win.Tools;
using Dorrezo.Common.FHIR;
using Dorrezo.Common.FHIR.DiMus_Common;
using Dorrezo.Common.FHIR.eAU;
using Dorrezo.Common.Util;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Extensibility;
using Dorrezo.Fxr.Extensibility.Dsl;
using Dorrezo.Fxr.Foundation;
using Button = Dorrezo.Fxr.Elements.Button;
using CheckBox = Dorrezo.Fxr.Elements.CheckBox;
using DateTimePicker = Dorrezo.Fxr.Elements.DateTimePicker;
using FormSet = Dorrezo.FormDesigner.FormElements.FormSet;
using Label = Dorrezo.Fxr.Elements.Label;
using RadioButton = Dorrezo.Fxr.Elements.RadioButton;
using TextBox = Dorrezo.Fxr.Elements.TextBox;
using BindingContext = Dorrezo.Fxr.Foundation.BindingContext;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
    /// <summary>
    /// An implementation of the service FormPluginSet abstract class
    /// </summary>    
    public class AUPluginSet : FormPluginSet
    {
        /// <summary>
        /// Static, so one value is shared by every form instance this plugin set serves.
        /// CreateFolgebescheinigungIfPossible sets it to true only while it checks the
        /// Folgebescheinigung radio button itself. OnRadioButtonAuArtChanged then skips its own
        /// call to CreateFolgebescheinigungIfPossible, which would otherwise ask the user a second
        /// time from inside the first run. ResetFlags sets it back to false.
        /// </summary>
        private static bool _SetByPrg = false;

        /// <summary>
        /// Every Register method caches its plugin installer once under each of these keys, so
        /// every handler applies to all four revisions. IsFormLoadedFromRibbon compares the
        /// ValidFrom of the same four definitions one by one. A revision added here but not there
        /// is handled by all plugins, yet it never counts as opened from the menu.
        /// </summary>
        private static readonly FormResolutionKey[] _FormResolutionKeys = new FormResolutionKey[]{
                                                                    Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.Muster01,
                                                                    Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.Muster01Rev1,
                                                                    Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.Muster01Rev2,
                                                                    Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.Muster01Rev3
                                                               };

        /// <summary>
        /// Ids of the six diagnosis selectors. Their order decides the order of ICD conditions in
        /// Build_eAU. The same list drives the per-selector change plugins, OnValidating,
        /// ValidateMandatoryFieldsFor_eAU, CheckForFolgeAU, AddErrorToAllSelectors and the copying
        /// of diagnoses from an older AU; SelectorIdentifier exposes a copy of it.
        /// </summary>
        private static readonly string[] _SelectorIds = new string[]{ "diagnose1",
                                                                      "diagnose2",
                                                                      "diagnose3",
                                                                      "diagnose4",
                                                                      "diagnose5",
                                                                      "diagnose6" };

        /// <summary>
        /// Control ids looked up in the form definitions. Build_eAU,
        /// ValidateMandatoryFieldsFor_eAU, IsFolgebescheinigung, DisableDurchgangsarztFormElements
        /// and ChangeArbeitsunfaehigSeitDateTimePickerVerifier use the lookup result without a null
        /// check. These controls therefore have to exist in every revision listed in
        /// _FormResolutionKeys, or a NullReferenceException follows.
        /// </summary>
        private const string ErstbescheinigungRadioButtonIdentifier = "artRadio";
        private const string FolgebescheinigungRadioButtonIdentifier = "artRadio2";
        private const string ArbeitsunfaehigSeitDateTimePickerIdentifier = "ArbeitsunfaehigSeit";
        private const string ArbeitsunfaehigBisDateTimePickerIdentifier = "ArbeitsunfaehigBis";
        private const string FestgestelltAmDateTimePickerIdentifier = "FestgestelltAm";
        /// <summary>
        /// Not a control but the name of a value in saved form data. CopyDataFromOldAU reads it and
        /// maps "1" to the Arbeitsunfall radio button and any other non-empty value to
        /// Unfallfolgen.
        /// </summary>
        private const string GroupUnfallIdentifier = "unfall";
        private const string ArbeitsunfallRadioButtonIdentifier = "arbeits";
        private const string DiagnosisTextTextBoxIdentifier = "txtDiagnose";
        private const string UnfallfolgenRadioButtonIdentifier = "Unfallfolgen";
        private const string VersorgungsleidenCheckBoxIdentifier = "Versorgungsleiden";
        private const string RehaCheckBoxIdentifier = "Reha";
        private const string WiedereingliederungCheckBoxIdentifier = "Wiedereingliederung";
        private const string SonstigeCheckBoxIdentifier = "Sonstige";
        private const string SonstigeTextBoxIdentifier = "txtSonstige";
        /// <summary>
        /// Also only read from saved form data: "1" checks the Woche box, and any other non-empty
        /// value checks Endbescheinigung. When the value is absent, CopyDataFromOldAU copies the
        /// two checkboxes one by one instead.
        /// </summary>
        private const string KrankheitsfallIdentifier = "Krankheitsfall";
        private const string WocheCheckBoxIdentifier = "Woche";
        private const string EndbescheinigungCheckBoxIdentifier = "Endbescheinigung";
        /// <summary>
        /// The checkbox toggles the text box below it through
        /// OnCheckboxDemDurchgangsarztZugewiesenChanged. The Arbeitsunfall radio button enables or
        /// disables both through OnRadioButtonArbeitsunfallChanged.
        /// </summary>
        private const string DurchgangsarztZugewiesenCheckboxIdentifier = "DurchgangsArztZugewiesen";
        private const string DurchgangsarztZugewiesenTextboxIdentifier = "tbDurchgangsarztZugewiesen";

        /// <summary>
        /// Checkbox ids read at the end of HandleKVeAU to decide which eAU copies go to the
        /// printer: the insurer copy, the employer copy, and suppression of the patient copy.
        /// </summary>
        private const string printKassenversion = "cbPrintKasse";
        private const string printAGVersion = "cbPrintAG";
        private const string dontPrintPatientVersion = "cbDontPrintPatient";

        /// <summary>
        /// Result of HasSavedAuInRecentThreeDays. ID is the IDEntryDetail of the chosen patient
        /// record entry; 0 means no earlier AU was found, and callers test ID &gt; 0 before using
        /// the rest. Date starts as the entry's insert time and is replaced by the saved
        /// Festgestellt am value when the form data has one. formData is the saved form set loaded
        /// for ID.
        /// </summary>
        private struct AUData
        {
            public DateTime Date;
            public long ID;
            public FormSet formData;
        }

        /// <summary>
        /// If you want, you can do initialization work here
        /// </summary>
        /// <param name="formService"></param>
        protected override void OnInitialize(IFormFactoryService formService)
        {
            // Each call builds an installer for one plugin point and caches it under every form
            // key. base.OnInitialize runs only after all of them.
            RegisterFormLoadPlugin(formService);
            RegisterRadioButtonArbeitsunfallPlugin(formService);
            RegisterCheckboxDurchgangsarztZugewiesenPlugin(formService);
            RegisterDiagnosisSelectorChangePlugin(formService);
            RegisterRadioButtonAuArtChangePlugin(formService);
            RegisterFormValidatingPlugin(formService);
            RegisterSavingPlugin(formService);
            RegisterSavedPlugin(formService);
            RegisterFormPrintPlugin(formService);

            RegisterButtonPlugin(formService);


            base.OnInitialize(formService);
        }

        private void RegisterFormLoadPlugin(IFormFactoryService formService)
        {
            // OnLoaded is bound to the page-changed point. Each time that point fires, it builds
            // and registers a new SignedDocumentContainer for the instance.
            IPluginContextInstaller contextInstaller = Dsl.At.FormPageChangedPluginPoint().Plugin(OnLoaded);

            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, contextInstaller);
            }
        }

        private void RegisterFormClosingPlugin(IFormFactoryService formService)
        {
            // Binds OnClosing to the point before the form is torn down. OnClosing clears
            // _SetByPrg and removes the instance's entry from the base class instance list.
            IPluginContextInstaller contextInstaller = Dsl.At.FormBeforeTearDownPluginPoint().Plugin(OnClosing);

            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, contextInstaller);
            }
        }

        private void RegisterFormPrintPlugin(IFormFactoryService formService)
        {
            // OnPrinting at the printing point is where the whole eAU sign, send and print flow
            // starts.
            IPluginContextInstaller contextInstaller = Dsl.At.FormPrintingPluginPoint().Plugin(OnPrinting);

            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, contextInstaller);
            }
        }
        private void RegisterRadioButtonArbeitsunfallPlugin(IFormFactoryService formService)
        {
            // Watches only the Arbeitsunfall radio button. OnRadioButtonArbeitsunfallChanged gets
            // its new checked state and enables, disables or clears the Durchgangsarzt controls.
            IPluginContextInstaller contextInstaller = Dsl.At.StateChangedPluginPoint().OnRadioButton(ArbeitsunfallRadioButtonIdentifier).Plugin(OnRadioButtonArbeitsunfallChanged);

            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, contextInstaller);
            }
        }

        private void RegisterCheckboxDurchgangsarztZugewiesenPlugin(IFormFactoryService formService)
        {
            // Fires OnCheckboxDemDurchgangsarztZugewiesenChanged. That handler clears the
            // Durchgangsarzt text box and enables it only while the checkbox is unchecked.
            IPluginContextInstaller contextInstaller = Dsl.At.StateChangedPluginPoint().OnCheckbox(DurchgangsarztZugewiesenCheckboxIdentifier).Plugin(OnCheckboxDemDurchgangsarztZugewiesenChanged);

            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, contextInstaller);
            }
        }

        private void RegisterDiagnosisSelectorChangePlugin(IFormFactoryService formService)
        {
            foreach (string id in _SelectorIds)
            {
                // One installer per selector id, each cached under all four keys, so six selectors
                // give 24 CachePlugin calls. ValidateOnChange reads the changed selector from
                // args.Source.
                IPluginContextInstaller contextInstaller = Dsl.At.StateChangedPluginPoint().OnDiagnosisSelector(id).Plugin(ValidateOnChange);

                foreach (FormResolutionKey key in _FormResolutionKeys)
                {
                    formService.CachePlugin(key, contextInstaller);
                }
            }
        }

        private void RegisterRadioButtonAuArtChangePlugin(IFormFactoryService formService)
        {
            // Only the Folgebescheinigung radio button is watched. OnRadioButtonAuArtChanged
            // treats a new value of true as a switch to Folgebescheinigung and false as a switch
            // back to Erstbescheinigung.
            IPluginContextInstaller contextInstaller = Dsl.At.StateChangedPluginPoint().OnRadioButton(FolgebescheinigungRadioButtonIdentifier).Plugin(OnRadioButtonAuArtChanged);

            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, contextInstaller);
            }
        }

        private void RegisterFormValidatingPlugin(IFormFactoryService formService)
        {
            // OnValidating clears and rebuilds all diagnosis and issue-date errors each time the
            // form validates.
            IPluginContextInstaller contextInstaller = Dsl.At.FormValidatingPluginPoint().Plugin(OnValidating);

            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, contextInstaller);
            }
        }

        private void RegisterSavingPlugin(IFormFactoryService formService)
        {
            // OnSaving may show the FORM1414 illness-duration notice. It then stores the first
            // signed document of the instance's container under the record's detail id.
            IPluginContextInstaller contextInstaller = Dsl.At.FormSavingPluginPoint().Plugin(OnSaving);

            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, contextInstaller);
            }
        }

        private void RegisterSavedPlugin(IFormFactoryService formService)
        {
            IPluginContextInstaller contextInstaller = Dsl.At.FormSavedPluginPoint().Plugin(OnSaved);
            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, contextInstaller);
            }
        }

        void RegisterButtonPlugin(IFormFactoryService formService)
        {
            // The same button id is checked again in OnButtonClicked and looked up in
            // Toggle_eAUControls. All three must match the form's storno button.
            IPluginContextInstaller contextInstaller = Dsl.At.MouseClickPluginPoint()
                                                                            .OnButton("btneAUStorno")
                                                                            .Plugin(OnButtonClicked);

            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, contextInstaller);
            }
        }

        /// <summary>
        /// Returns null when the base class has nothing stored for the id. The cast through object
        /// compiles for any stored type, but it throws InvalidCastException at run time if
        /// something other than a SignedDocumentContainer was registered for the instance.
        /// </summary>
        SignedDocumentContainer GetSignedDocumentContainerForFormInstance(string FormInstanceId)
        {

            var cont = this.GetInstanceObjectsFromInstanceList(FormInstanceId);
            if (cont != null)
                return (SignedDocumentContainer)(object)cont;
            return null;
        }

        /// <summary>
        /// Printing runs through this method. With the eAU property on and a KIM account of the
        /// care provider, or after the cut-off with a practice KIM account, the form's own pages
        /// are suppressed and HandleKVeAU signs, sends and prints instead. After the cut-off with
        /// no KIM account at all, HandleKVeAU only prints. With the property off, or before the
        /// cut-off without a provider account, nothing here changes and the form prints its
        /// ordinary pages.
        /// </summary>
        void OnPrinting(FormEventArgs args)
        {
            // A container is normally created by OnLoaded. If none is registered for this
            // instance, one is built and filled here, so HandleKVeAU always receives a non-null
            // container.
            var cont = GetSignedDocumentContainerForFormInstance(args.InstanceId);
            if (cont == null)
            {
                cont = new SignedDocumentContainer();
                base.InitializeFormPluginContainer(cont, args);
                InitEverythingNecessaryFor_eAU(args, cont);
            }

            // The OBVINOR branch cancels all printing and hands off to HandleITVEeAU. IsOBVINORVersion
            // always returns false here, so printing always continues to the KV path below.
            if (IsOBVINORVersion(args))
            {
                CancelPrintingOfAllPages(args);
                HandleITVEeAU(args);
                return;
            }

            // The property is read for the selected cost center. Its default is true, so a missing
            // entry counts as eAU switched on.
            long costCenterId = ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID;
            var propertyContainerModule = AppRuntime.PropertyService.GetPropertyContainer(costCenterId, UncPathHelper.BuildDbsUncPath("/TI_Modules/"), false);
            bool eAUModuleShouldBeActivated = propertyContainerModule.GetBoolean("eAUActivated_Mandatory", true);
            if (eAUModuleShouldBeActivated)
            {
                var medMsgSrvce = Dorrezo.Common.Services.ServiceManager.GetService<IMedicalMessageService>();
                CareProvider currentCareProvider = args.BindingContext.Get<CareProvider>();
                // Any non-null account returned for the care provider is enough: the form's pages
                // are canceled and the eAU is signed and sent with CannotSend false.
                var listOfInfos = medMsgSrvce.GetAccountInfosForCarePovider(currentCareProvider.ID, MedicalMessageTransportMethod.KIM);
                // Hard-coded cut-off. Up to and including this day, a care provider without a KIM
                // account falls through and the form prints its ordinary pages.
                var deadLine = new DateTime(2022, 06, 30);
                if (listOfInfos != null)
                {
                    CancelPrintingOfAllPages(args);
                    HandleKVeAU(args, cont, false);
                    return;
                }
                if (DateTime.Today.Date > deadLine.Date)
                {
                    // After the cut-off, a practice KIM account of the cost center is also
                    // accepted for sending.
                    var listOfPraxisaccInfos = medMsgSrvce.GetPraxisAccountInfosForCostCenter(costCenterId, MedicalMessageTransportMethod.KIM);
                    if (listOfPraxisaccInfos != null)
                    {
                        CancelPrintingOfAllPages(args);
                        HandleKVeAU(args, cont, false);
                        return;
                    }
                    // No KIM account at all: the form's pages are still suppressed, and
                    // HandleKVeAU runs with CannotSend true. Once validation passes, it skips
                    // sending and prints the insurer, patient and employer copies.
                    CancelPrintingOfAllPages(args);
                    HandleKVeAU(args, cont, true);
                }
            }
        }

        /// <summary>
        /// Loop values 1 to 4 give the part ids "AU", "AU2", "AU3" and, for 4, "NichtDrucken". Each
        /// found Part gets PrintIt false, and ids not present in the current revision are skipped.
        /// </summary>
        void CancelPrintingOfAllPages(FormEventArgs args)
        {

            for (int i = 1; i < 5; i++)
            {
                string s = "AU" + (i == 1 ? string.Empty : i.ToString());
                if (i == 4)
                {
                    s = "NichtDrucken";
                }
                var comp = args.FindById(s);
                if (comp != null && comp is Part)
                {
                    var part = comp as Part;
                    if (part != null)
                    {
                        part.PrintIt = false;
                    }

                }
            }
        }

        /// <summary>
        /// Cleanup before teardown. It clears the static flag and drops the object this instance
        /// stored through InitializeFormPluginContainer.
        /// </summary>
        private void OnClosing(FormBeforeTearDownEventArgs args)
        {
            ResetFlags();
            this.RemoveInstanceObjectsFromInstanceList(args.InstanceId);
        }

        private void ResetFlags()
        {
            _SetByPrg = false;
        }

        private void HandleITVEeAU(FormEventArgs args)
        {
        }

        /// <summary>
        /// Builds the eAU from the form, runs the OBVINOR check when the contract allows it,
        /// validates mandatory fields, signs the XML with HBA or SMC-B, finds the insurer's KIM
        /// address by LDAP, sends, then prints the chosen copies and stores the SignedDocumentDTO
        /// in container. CannotSend true from the caller still allows signing but skips sending and
        /// forces all three copies; later signing or receiver failures set it too. Early returns
        /// (no insurance card, missing fields, signing error, user abort) end without printing
        /// anything.
        /// </summary>
        private void HandleKVeAU(FormEventArgs args, SignedDocumentContainer container, Boolean CannotSend = false)
        {
            var _currentPatient = args.BindingContext.Get<Patient>();
            CareProvider _currentCareProvider = args.BindingContext.Get<CareProvider>();
            CostCenterBase _currentCostCenter = args.BindingContext.Get<CostCenterBase>();
            // kvk first serves only the HZV contract check. Later it is replaced by the latest
            // card, which drives the SKT test and the receiver search.
            KVK kvk = null;
            bool errorOccured_dontSend = false;
            bool hzvEAUFunctionAvailable = false;

            var schein = args.BindingContext.Get<Schein>() as IvSchein;
            IntegratedCareContract icc = null;
            // The HZV contract check runs only for IvSchein forms in a patient HZV context. It
            // decides whether the contract's software function allows the extra OBVINOR validation
            // further down.
            if ((schein != null) && (_currentPatient.hasHzvContext))
            {
                var cc = Dorrezo.Evlerio.Security.CostCenter.FindByID(_currentCostCenter.ID);
                kvk = _currentPatient.GetKvk();
                // The participation date passed to the contract lookup is ParticipationFrom, or
                // ParticipationRequested when From is null.
                icc = Dorrezo.Evlerio.Security.World.Instance.IntegratedCareContracts.getIntegratedCareContract(cc, schein.PatientParticipation.IdentifyingContractName, schein.PatientParticipation.ParticipationFrom != null ? (DateTime)schein.PatientParticipation.ParticipationFrom : (DateTime)schein.PatientParticipation.ParticipationRequested);

                // When the found contract carries a different name but its module contract has the
                // participant's contract name, the module contract is used for the
                // software-function test instead.
                if ((icc != null) && (icc.IdentifyingName != schein.PatientParticipation.IdentifyingContractName) && (icc.HasModulContracts) && (icc.GetModulContract().IdentifyingName.Equals(schein.PatientParticipation.IdentifyingContractName)))
                {
                    icc = icc.GetModulContract();
                }
                if (icc != null)
                {
                    // The card's IK is passed when a card is known; otherwise an empty string is
                    // passed.
                    if (icc.hasSoftwareFunction(cc, "FORM1844", kvk != null ? kvk.IK : string.Empty))
                    {
                        hzvEAUFunctionAvailable = true;
                    }
                }
            }


            // Build_eAU returns null only when the patient has no insurance card at all, after
            // telling the user. OnPrinting canceled the form's pages before calling, so in that
            // case nothing is printed.
            var au = Build_eAU(args, args.BindingContext, container);
            if (au == null)
            {
                return;
            }
            // doc is the XML reused for the optional debug copies and for signing. The OBVINOR
            // check below is given a separate au.ToXML() result.
            XmlDocument doc = au.ToXML();

            if (hzvEAUFunctionAvailable)
            {
                var hausarztService = ServiceManager.GetService<IHausarztPlusService>();
                if (hausarztService != null)
                {
                    // A copy is written only when that fixed local folder already exists. The file
                    // name is fixed, so each run overwrites the previous copy.
                    if (System.IO.Directory.Exists(@"c:\OBVINOR") && doc != null && doc.DocumentElement != null)
                    {
                        doc.Save(@"c:\OBVINOR\" + "FHIRDoc" + ".xml");
                    }

                    // An OBVINOR validation error stops sending but not printing. Warnings are only
                    // shown.
                    var obvinorError = hausarztService.ValidateeAU(_currentCostCenter.ID, _currentCareProvider.ID, au.ToXML());
                    if (obvinorError != null && obvinorError.HasErrors)
                    {
                        errorOccured_dontSend = true;
                        MessageDialog.ShowError(obvinorError.ErrorMessage);
                    }
                    if (obvinorError != null && obvinorError.HasWarnings)
                    {
                        MessageDialog.ShowWarning(obvinorError.WarningMessage);
                    }
                }
            }


            // Mandatory-field validation is skipped when OBVINOR already reported errors. Otherwise a
            // missing field ends the whole method, with no signing, sending or printing.
            if (!errorOccured_dontSend)
            {
                string validationError = ValidateMandatoryFieldsFor_eAU(args);
                if (!string.IsNullOrEmpty(validationError))
                {
                    MessageBox.Show(
                        string.Format(SR.eAUValidationErrorMessage, validationError),
                        "eAU: Abbruch wg. unvollständiger Angaben",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning
                    );
                    return;
                }
            }

            // Issue date from the "Datum" picker, passed to the receiver search. The send block
            // only runs after ValidateMandatoryFieldsFor_eAU passed, and that check requires this
            // date.
            DateTime? Ausstellungsdatum = args.FindByIdAndCast<DateTimePicker>("Datum").SelectedDate;

            // Signing request for the eAU. The care provider id is used when the card is an HBA,
            // and the cost center id when it is an SMC-B; for a CostCenterAnnex, the AnnexID takes
            // the place of the base ID.
            DocumentToBeSigned docToBeSigned = new DocumentToBeSigned();

            docToBeSigned.DocumentType = DocumentToBeSignedDocumentType.XML;
            docToBeSigned.DokumentenArtMetaInfo = Dorrezo.Evlerio.Beo.TelematikInfrastruktur.DocumentToBeSignedDokumentenart.Praxiseigene_eAU_Formular_Vorlage;


            docToBeSigned.CareProviderIDIfSignatureByHBA = _currentCareProvider.ID;

            docToBeSigned.CostCenterBaseIDIfSignatureBySMCB = (_currentCostCenter is CostCenterAnnex) ? (_currentCostCenter as CostCenterAnnex).AnnexID : _currentCostCenter.ID;

            docToBeSigned.FileName = au.GetFileName(false, false);

            docToBeSigned.ShortText = docToBeSigned.FileName;

            // XML documents are signed as CAdES. SendStorno uses the same setting for the
            // cancellation.
            docToBeSigned.UseCaDesForXML = true;

            // Serializes doc as UTF-8 without byte order mark and without XML declaration. These
            // bytes are what gets signed, and later they are also the unsigned content rendered
            // into the printed copies.
            MemoryStream ms = new MemoryStream();
            XmlWriterSettings xws = new XmlWriterSettings();
            xws.OmitXmlDeclaration = true; // HBA signature error if not omitted
            xws.Encoding = new UTF8Encoding(false);
            XmlWriter xw = XmlWriter.Create(ms, xws);
            doc.Save(xw);

            docToBeSigned.DocumentContent = ms.ToArray();

            // Debug switch read from the system-wide path with id 0. When it is on and the debug
            // folder exists, a copy with a timestamp in its file name is written there.
            IPropertyContainer debugPropertyContainer = PropertyServiceProvider.PropertyService.GetPropertyContainer(0L, UncPathHelper.BuildDbsUncPath("/System/DebugModus/"), true);
            if (debugPropertyContainer.GetBoolean("eAUDebug", false))
            {
                var debugDirectory = new DirectoryInfo(@"c:\ElvoDorDebug");
                if (debugDirectory != null && debugDirectory.Exists)
                {
                    var debugWriterSettings = new XmlWriterSettings();
                    debugWriterSettings.Encoding = new UTF8Encoding(false);
                    XmlWriter debugWriter = XmlWriter.Create(@"c:\ElvoDorDebug\01_eAU_" + DateTime.Now.ToString("ddMMyyyyHHmmss_FFFF") + ".xml", debugWriterSettings);
                    doc.Save(debugWriter);
                    debugWriter.Flush();
                    debugWriter.Close();
                }
            }

            // printKKVersionAlso starts as true. If OBVINOR errors skip the whole send block, the
            // insurer copy is still printed.
            bool printKKVersionAlso = true;
            // Stays null if the send block below is skipped after an OBVINOR error.
            SignedDocumentDTO signedAU = null;

            if (!errorOccured_dontSend)
            {
                bool kvkOfSKT = false;
                // From here on kvk is the latest card. IskvkOfSKT on that card decides whether the
                // eAU is signed and sent at all.
                kvk = _currentPatient.GetLatestKvk();
                kvkOfSKT = IskvkOfSKT(kvk);

                var utils = new Dorrezo.Common.Util.StyleSheetUtil();
                // The stylesheets attached for rendering the signed document carry the document
                // identifier and the barcode image name, for FHIRVersion.v140.
                docToBeSigned.Stylesheets = utils.Get_eAU_StyleSheets(au.DocumentIdentifierValue, "Barcode_eAU.jpeg", FHIRVersion.v140);
                var documents = new List<DocumentToBeSigned>() { docToBeSigned };

                var patientManagementService = ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientManagementService>();
                var patientManagementServiceByServer = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>();
                var medMsgSrvce = Dorrezo.Common.Services.ServiceManager.GetService<IMedicalMessageService>();

                // The reference-environment and test-system flags come from the machine-wide TI
                // module path (id 0), not from the cost center path read in OnPrinting.
                IPropertyContainer propertyContainerModuleProps = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath("/TI_Modules/"), false);
                bool usingRU = propertyContainerModuleProps.GetBoolean("KonnektorIsInRU", false);
                bool useTestSystem = propertyContainerModuleProps.GetBoolean("KonnektorIsTiTusOrKoPS", false);


                if (container != null)
                {
                    // If the container already holds a signed document for this form, its first
                    // entry becomes signedAU. A second print of the same form therefore creates no
                    // new DTO and, when signed content exists, does not sign again.
                    SignedDocumentDTO howDidThisWorkBefore = null;
                    if (!container.SignedDocuments.IsNullOrEmpty())
                    {
                        howDidThisWorkBefore = container.SignedDocuments[0];
                        byte[] unsignedDocument = howDidThisWorkBefore.DocumentContents;
                        if (howDidThisWorkBefore.Signed != null)
                        {
                            // For an entry with a Signed time, GetSignedContent is used to obtain
                            // the XML inside the stored signed bytes, and the identifier is read
                            // from that XML.
                            unsignedDocument = medMsgSrvce.GetSignedContent(howDidThisWorkBefore.DocumentContents);
                        }
                        var thisNewDocumentIdentifier = GetDocumentIdentifierFromAUDocument(unsignedDocument);

                        // An identifier found in the stored XML wins and is copied onto au and
                        // onto the DTO. If none can be read, the DTO's own identifier is put on au
                        // instead, so both carry the same identifier.
                        if (!string.IsNullOrEmpty(thisNewDocumentIdentifier))
                        {
                            au.DocumentIdentifierValue = thisNewDocumentIdentifier;
                            if (string.Compare(howDidThisWorkBefore.DocumentIdentifier, thisNewDocumentIdentifier, true) != 0)
                            {
                                howDidThisWorkBefore.DocumentIdentifier = thisNewDocumentIdentifier;
                            }
                        }
                        else if (!string.IsNullOrEmpty(howDidThisWorkBefore.DocumentIdentifier))
                        {
                            au.DocumentIdentifierValue = howDidThisWorkBefore.DocumentIdentifier;
                        }
                    }
                    signedAU = howDidThisWorkBefore;
                }

                if (signedAU == null)
                {
                    // New DTO for a first print. DocumentId -1 stays until OnSaving saves the DTO
                    // and stores the returned id. The DTO only reaches OnSaving through
                    // container.SignedDocuments at the end of this method.
                    signedAU = new SignedDocumentDTO();
                    signedAU.CareProviderId = _currentCareProvider.ID;
                    signedAU.CostCenterId = _currentCostCenter.ID;
                    signedAU.Created = DateTime.Now;
                    signedAU.DocumentId = -1L; // Absicht!
                    signedAU.DocumentIdentifier = au.DocumentIdentifierValue;
                    signedAU.DocumentType = SignedDocumentType.eAUDiDMMT_Dokument;
                    signedAU.PatientId = _currentPatient.PatientID;
                }

                // By default the insurer copy is printed only in print-only mode. The SKT branch
                // and every failure below switch it on.
                printKKVersionAlso = CannotSend;
                // SKT card: the eAU is never signed or sent. The DTO is flagged NoNeedToSendegSKT,
                // takes the unsigned XML if it has no content yet, and the insurer copy is
                // printed.
                if (kvkOfSKT)
                {
                    printKKVersionAlso = true;
                    signedAU.NoNeedToSendegSKT = true;
                    if (signedAU.DocumentContents == null)
                    {
                        signedAU.DocumentContents = docToBeSigned.DocumentContent;
                    }
                }
                else
                {


                    // Signing happens only when the DTO has no Signed time or no content; a DTO
                    // that already holds signed bytes goes straight to the send check. Before
                    // signing, a barcode JPEG named after the document identifier is written into
                    // the temp folder.
                    if (!signedAU.Signed.HasValue || signedAU.DocumentContents == null || signedAU.DocumentContents.Length == 0)
                    {
                        // Barcode erstellen
                        string temppath = GenerateBarcode(args, signedAU.DocumentIdentifier);
                        // A null request is treated as cancellation by the user. A message with
                        // "Abbruch durch Benutzer" is shown, and the method returns without
                        // printing.
                        var signRequest = patientManagementService.PrepareSigning(documents);


                        string asyncError = null;
                        if (signRequest == null)
                        {
                            CannotSend = true;
                            asyncError = "Abbruch durch Benutzer";
                        }
                        else
                        {
                            // The Start delegate writes the captured locals CannotSend and
                            // asyncError and fields of signedAU. The code reads them right after
                            // ShowDialog returns.
                            using (var ccpd = new ConnectorCommunicationProgressDialog("Die eAU wird signiert..."))
                            {

                                ccpd.Start = delegate
                                {
                                    if (signRequest != null)
                                    {
                                        var signedDocumentContents = new List<DocumentToBeSigned>();
                                        // An HBA card handle leads to a qualified signature via
                                        // SignDocumentsQES; otherwise SignDocuments_NonQES signs
                                        // with the SMC-B. An exception from either call is turned
                                        // into asyncError and sets CannotSend.
                                        if (signRequest.CardHandleIsHBA)
                                        {
                                            ccpd.ProgressText = "Signatur der eAU mit HBA";
                                            try
                                            {
                                                signedDocumentContents = patientManagementService.SignDocumentsQES(signRequest);
                                            }
                                            catch (Exception e)
                                            {
                                                asyncError = e.GetStackedExceptionMessage();
                                                CannotSend = true;
                                            }
                                        }
                                        else
                                        {
                                            ccpd.ProgressText = "Signatur der eAU mit SMC-B";
                                            try
                                            {
                                                signedDocumentContents = patientManagementService.SignDocuments_NonQES(signRequest);
                                            }
                                            catch (Exception e)
                                            {
                                                asyncError = e.GetStackedExceptionMessage();
                                                CannotSend = true;
                                            }
                                        }

                                        // An empty result ends the delegate with CannotSend set.
                                        // Without an exception, asyncError stays null, so no error
                                        // box appears and the method goes on to print all three
                                        // copies. After an exception, the check below shows the
                                        // message and returns without printing.
                                        if (signedDocumentContents.IsNullOrEmpty() || signedDocumentContents[0].DocumentContent.IsNullOrEmpty())
                                        {
                                            CannotSend = true;
                                            return;
                                        }
                                        else
                                        {
                                            // On success, Signed is stamped and the bytes of the
                                            // first returned document are kept; only the first
                                            // entry of the list is used.
                                            signedAU.Signed = DateTime.Now;
                                            signedAU.DocumentContents = signedDocumentContents[0].DocumentContent;
                                        }

                                    }
                                    else
                                    {
                                        return;
                                    }
                                };
                                ccpd.ShowDialog(AppRuntime.MainWindow);
                            }
                        }

                        if (CannotSend && !string.IsNullOrEmpty(asyncError))
                        {
                            MessageBox.Show("Fehler beim Signieren: " + asyncError, "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                    if (!CannotSend)
                    {
                        // Sends when the DTO was never sent, or when it carries an ErrorOnSend
                        // time from an earlier attempt. A DTO with Sent set and no error is not
                        // sent again.
                        if (!signedAU.Sent.HasValue || signedAU.ErrorOnSend.HasValue)
                        {
                            {
                                bool useTestSystem_inner = useTestSystem;
                                List<string> receiversDict = new List<string>();
                                CommonAccountInfo kimAccount = null;

                                List<LDAPSSearchResult> empfaengerListe = null;
                                var empfaenger = new List<LDAPSSearchResult>();
                                using (var ccpd = new ConnectorCommunicationProgressDialog("Der Empfänger der eAU wird ermittelt..."))
                                {

                                    // The receiver lookup runs inside a progress dialog. An
                                    // exception, an empty result, or results without any mail
                                    // address all set CannotSend and force the insurer copy; the
                                    // last two also stamp ErrorOnSend on the DTO.
                                    ccpd.Start = delegate
                                    {
                                        bool okay = true;
                                        try
                                        {
                                            empfaengerListe = GetEmpfaengerViaLDAPBasedOnKvk(Ausstellungsdatum, _currentCareProvider, _currentCostCenter, kvk, medMsgSrvce, useTestSystem_inner, out kimAccount);
                                        }
                                        catch (Exception e)
                                        {
                                            MessageBox.Show("Fehler beim Ermitteln des Empfängers (Verzeichnisdienst-Suche): " + e.Message, "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            okay = false;
                                            printKKVersionAlso = true;
                                            CannotSend = true;
                                        }
                                        if (okay)
                                        {
                                            if (empfaengerListe.IsNullOrEmpty())
                                            {
                                                MessageBox.Show(buildMissingReceiversMessage(au.KVVResource, _currentPatient), "Versand-Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                                signedAU.ErrorOnSend = DateTime.Now;
                                                printKKVersionAlso = true;
                                                CannotSend = true;

                                                // Only in the reference environment, and only if the
                                                // user agrees, the message is addressed to the
                                                // sender's own account instead. CannotSend becomes
                                                // false again, while ErrorOnSend and the forced
                                                // insurer copy stay set.
                                                if (usingRU && MessageBox.Show(@"In der Referenzumgebung (RU) kann eine Kopie der Nachricht zu Testzwecken an den Absender gesandt werden. Soll das jetzt geschehen?", @"Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                {
                                                    // The receiver string uses the KIM account's
                                                    // Credentials.UserName. The placeholder
                                                    // LDAPSSearchResult carries kimAccount.Username as
                                                    // its only mail address.
                                                    KIMAccountInfo _kimAccount = kimAccount as KIMAccountInfo;
                                                    receiversDict.Add(_kimAccount.Credentials.UserName);
                                                    LDAPSSearchResult yourself = new LDAPSSearchResult();
                                                    yourself.Location = "dummylocation";
                                                    yourself.Mailaddresses = new string[] { kimAccount.Username };
                                                    yourself.Nachname = "dummyname";
                                                    yourself.Vorname = "dummyvorname";
                                                    yourself.Streetaddress = "dummyaddress";
                                                    empfaenger.Add(yourself);
                                                    CannotSend = false;
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                // Only the first result that has any mail address is
                                                // taken, so receiversDict ends up with at most one
                                                // receiver.
                                                foreach (var item in empfaengerListe)
                                                {
                                                    if (!item.Mailaddresses.IsNullOrEmpty())
                                                    {
                                                        empfaenger.Add(item);
                                                        break;
                                                    }
                                                }

                                                if (!empfaenger.IsNullOrEmpty())
                                                {
                                                    foreach (var item in empfaenger)
                                                    {
                                                        var badgeAndNameIfAvailable = item.GetFullName();
                                                        if (!string.IsNullOrEmpty(badgeAndNameIfAvailable))
                                                        {
                                                            // The receiver format is "name|address" when
                                                            // GetFullName returns text; otherwise it is the bare
                                                            // first mail address.
                                                            receiversDict.Add(badgeAndNameIfAvailable + "|" + item.Mailaddresses[0]);
                                                        }
                                                        else
                                                        {
                                                            receiversDict.Add(item.Mailaddresses[0]);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    MessageBox.Show(buildMissingReceiversMessage(au.KVVResource, _currentPatient), "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                                    signedAU.ErrorOnSend = DateTime.Now;
                                                    printKKVersionAlso = true;
                                                    CannotSend = true;
                                                }

                                            }
                                        }
                                    };
                                    ccpd.ShowDialog(AppRuntime.MainWindow);
                                }

                                // Sending needs both conditions: no failure so far and at least
                                // one receiver.
                                if (!CannotSend && !receiversDict.IsNullOrEmpty())
                                {
                                    using (var ccpd = new ConnectorCommunicationProgressDialog("Die eAU wird versandt..."))
                                    {

                                        ccpd.Start = delegate
                                        {

                                            var sendStatus = Send_Signed_eAU(signedAU, receiversDict, kimAccount, _currentCareProvider, _currentCostCenter, _currentPatient, au, empfaenger, medMsgSrvce);

                                            // A failed send is only traced, not shown in a dialog.
                                            // The DTO gets ErrorOnSend, so the send check lets the
                                            // next print try again, and the insurer copy is
                                            // printed this time.
                                            if (sendStatus.MailStatus != MailSentStatus.MailSent)
                                            {
                                                Trace.WriteLine(buildMissingReceiversMessage(au.KVVResource, _currentPatient, "Fehler beim Versand der eAU:\r" + sendStatus.AdditionalInformation + "\rBitte probieren Sie ggf. zu einem späteren Zeitpunkt, ob der Versand möglich ist."));
                                                signedAU.ErrorOnSend = DateTime.Now;
                                                printKKVersionAlso = true;
                                                CannotSend = true;
                                            }
                                            else
                                            {
                                                // On success, Sent and the KIMMailId from the send
                                                // status are stored on the DTO. Toggle_eAUControls
                                                // later uses Sent to decide about the storno button.
                                                signedAU.Sent = DateTime.Now;
                                                signedAU.KIMMailId = sendStatus.MailIdInDatabase;
                                                Trace.WriteLine("KIM-Nachricht # " + sendStatus.MailIdInDatabase.ToString() + " versandt");
                                            }
                                        };
                                        ccpd.ShowDialog(AppRuntime.MainWindow);
                                    }
                                }
                                else
                                {
                                    // No dialog on this path: the reasons are only written to the
                                    // trace.
                                    var debugMsg = new StringBuilder("Kein Versand möglich. Grund: ");
                                    if (receiversDict.IsNullOrEmpty())
                                    {
                                        debugMsg.AppendLine("-Kein Empfänger ermittelt.");
                                    }
                                    if (CannotSend)
                                    {
                                        if (kvkOfSKT)
                                        {
                                            debugMsg.AppendLine("-Empfänger ist ein SKT (noch nicht bereit für eAU)");
                                        }
                                        else
                                        {
                                            debugMsg.AppendLine("-Sonstige Gründe (z.B. Signierung fehlgeschlagen, LDAP nicht erreichbar");
                                        }
                                    }
                                    Trace.WriteLine(debugMsg.ToString());
                                }
                            }
                        }
                    }
                }
            }

            // Every path that reaches this point prints, whether or not sending worked. All copies
            // are rendered from the unsigned XML bytes.
            var styleSheetService = new Dorrezo.Common.Util.StyleSheetUtil();
            var unsignedDocumentContents = docToBeSigned.DocumentContent;

            var pagesToPrint = new List<byte[]>();

            // The three checkboxes are optional; a missing control counts as unchecked.
            var printKasse = FindByIdAndCast<CheckBox>(args, printKassenversion);
            var printAG = FindByIdAndCast<CheckBox>(args, printAGVersion);
            var dontPrintPatient = FindByIdAndCast<CheckBox>(args, dontPrintPatientVersion);

            bool printAG_bool = (printAG != null) ? printAG.Checked : false;
            bool dontPrint_bool = (dontPrintPatient != null) ? dontPrintPatient.Checked : false;
            // A checked insurer box forces the insurer copy even after a successful send.
            if (printKasse != null && printKasse.Checked && !printKKVersionAlso)
            {
                printKKVersionAlso = true;
            }

            // Insurer copy: printed with the identifier and the barcode image whenever it was
            // forced or sending was impossible.
            if (printKKVersionAlso | CannotSend)
            {
                pagesToPrint.Add(styleSheetService.Transform_eAU_To_XHTML(unsignedDocumentContents, eAUEmpfaenger.Krankenkasse, au.DocumentIdentifierValue, "Barcode_eAU.jpeg", FHIRVersion.v140));
            }
            // The do-not-print-patient box is ignored when sending failed, and also when honoring
            // it would leave nothing to print. Example: the eAU was sent and only that box is
            // checked, so there is no insurer or employer copy and the patient copy prints anyway.
            // With the employer box also checked, only the employer copy prints.
            if (CannotSend || (dontPrint_bool && !printKKVersionAlso && !printAG_bool))
            {
                dontPrint_bool = false;
            }
            if (!dontPrint_bool)
            {
                pagesToPrint.Add(styleSheetService.Transform_eAU_To_XHTML(unsignedDocumentContents, eAUEmpfaenger.Versicherter, null, null, FHIRVersion.v140));
            }
            // Employer copy: printed on request, and always when sending was impossible, so a
            // failed send prints all three copies.
            if (printAG_bool || CannotSend)
            {
                pagesToPrint.Add(styleSheetService.Transform_eAU_To_XHTML(unsignedDocumentContents, eAUEmpfaenger.Arbeitgeber, null, null, FHIRVersion.v140));
            }

            // Druck
            PdfPageSizeShortened PdfPageSize = PdfPageSizeShortened.A4;
            // Pages are A4 unless the system-wide printing property PrintKVeAUasA5 is set.
            // ReprintWithKassenVersion reads the same key from the workstation path instead.
            IPropertyContainer propertyPrintingContainer = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(@"/System/Printing/")), false);
            if ((propertyPrintingContainer != null) && propertyPrintingContainer.GetBoolean("PrintKVeAUasA5", false))
            {
                PdfPageSize = PdfPageSizeShortened.A5;
            }
            var pdfContents = Win.Tools.XHTMLToPDFConverter.ConvertHTMLToPDFMultiPage(pagesToPrint, new UTF8Encoding(false), PdfPageSize);

            var pdfService = ServiceManager.GetService<IPdfHandlingService>();
            // A print error is only traced. Printed is stamped only when Print returns normally.
            try
            {
                pdfService.Print(pdfContents);
                if (signedAU != null)
                {
                    signedAU.Printed = DateTime.Now;
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("Error on printing eAU: " + e.Message);
            }

            // Hands the DTO back through the container. OnSaving later saves SignedDocuments[0]
            // with the record's detail id.
            container.SignedDocuments = new List<SignedDocumentDTO>() { signedAU };

        }

        /// <summary>
        /// Renders the form-specific data from BlankoFormularPluginSet (index 1) as a bitmap and
        /// saves it as "&lt;identifier&gt;.jpg" in the temp folder, deleting an older file of that
        /// name first. Any delete or save error is traced and null is returned; on success the full
        /// path is returned.
        /// </summary>
        private string GenerateBarcode(FormEventArgs args, string aUDocumentID)
        {

            BlankoFormularPluginSet newPluginSet = new BlankoFormularPluginSet();
          
            string data = newPluginSet.GetFormularSpecificData(args, 1);
            Bitmap bmp = newPluginSet.CreateImagevonString(data);
            string newFullPath = Path.Combine(Path.GetTempPath(), aUDocumentID + ".jpg");
            try
            {
                if (System.IO.File.Exists(newFullPath))
                {
                    System.IO.File.Delete(newFullPath);
                };
            }
            catch (Exception ex)
            {

                System.Diagnostics.Trace.TraceError("Fehler beim Löschen der vorhandenen Barcode-Bilddatei: {0}", ex.Message);
                return null;
            }

            try
            { 
                bmp.Save(newFullPath, System.Drawing.Imaging.ImageFormat.Jpeg);
                return newFullPath;
            }
            catch (Exception ex)
            {

                System.Diagnostics.Trace.TraceError("Fehler beim Erstellen der Barcode-Bilddatei: {0}", ex.Message);
                return null;
            }

        }

        /// <summary>
        /// Sends the given signedAU to the given receivers. Without a KIM account nothing is sent and an error text is returned.
        /// </summary>
        private MedicalMessageTransferOperationStatus Send_Signed_eAU(SignedDocumentDTO signedAU,
                                                                      List<string> receiversDict,
                                                                      CommonAccountInfo kimAccount,
                                                                      CareProvider currentCareProvider,
                                                                      CostCenterBase currentCostCenter,
                                                                      Patient currentPatient,
                                                                      eAUDocument eAU,
                                                                      List<LDAPSSearchResult> empfaenger,
                                                                      IMedicalMessageService medMsgSrvce)
        {
            // Sender: for a KIMPraxisAccountInfo the practice-account flag is set; in both cases
            // the sender is the care provider and the cost center, with the AnnexID for an annex.
            // The request is typed eAU, prefers KIM and sets DontInsertPREAfterSent.
            MedicalMessageTransferOperationStatus retStatus = null;

            var sendRequest = new KIM_KVC_CommonMsgRequest();

            if (kimAccount != null)
            {
                if (kimAccount is KIMPraxisAccountInfo)
                {
                    sendRequest.CareproviderIdFrom = currentCareProvider.ID;
                    sendRequest.CostCenterIdFrom = (currentCostCenter is CostCenterAnnex) ? (currentCostCenter as CostCenterAnnex).AnnexID : currentCostCenter.ID;
                    sendRequest.UseKIMPraxisAccount = true;
                }
                else
                {
                    sendRequest.CareproviderIdFrom = currentCareProvider.ID;
                    sendRequest.CostCenterIdFrom = (currentCostCenter is CostCenterAnnex) ? (currentCostCenter as CostCenterAnnex).AnnexID : currentCostCenter.ID;
                }

                sendRequest.ListOfReceivers = receiversDict;
                sendRequest.MessageServiceType = MedicalMessageServiceType.eAU;
                sendRequest.DontInsertPREAfterSent = true;
                sendRequest.PreferKIMIfAvailable = true;

                string documentIDOnly;

                // The subject is built from the identifier inside the signed bytes, as "EEAU0_"
                // plus identifier. If none can be read, GetFileName(false, true) of the eAU and
                // its DocumentIdentifierValue are used instead, so the subject and AUID still come
                // from the same document.
                sendRequest.Subject = GetSubjectFromSignedAUContent(false, signedAU.DocumentContents, ref medMsgSrvce, out documentIDOnly);

                if (string.IsNullOrEmpty(sendRequest.Subject))
                {
                    sendRequest.Subject = eAU.GetFileName(false, true);
                    documentIDOnly = eAU.DocumentIdentifierValue;
                }
                sendRequest.MessageBody = string.Empty;
                sendRequest.PatientID = currentPatient.PatientID;


                var messageSpecific = new eAUSpecificRequestParameters();
                // The attachment name is the subject plus ".p7s". AUXML carries the signed bytes,
                // not the plain XML.
                messageSpecific.AUFileName = sendRequest.Subject + ".p7s";
                messageSpecific.AUID = documentIDOnly;
                messageSpecific.AUXML = signedAU.DocumentContents;
                messageSpecific.BSNR = eAU.CostCenterResource.BSNR;
                // The cost bearer IK is the BG IK when BuildFHIRCoverage set one for a BGSchein;
                // otherwise it is the insurer's IK from the card.
                messageSpecific.IKKostentraeger = string.IsNullOrEmpty(eAU.KVVResource.IKBG) ? eAU.KVVResource.IKKrankenkasse : eAU.KVVResource.IKBG;
                messageSpecific.PatientId = currentPatient.PatientID;

                messageSpecific.RecipientDetails = empfaenger.ToArray();

                sendRequest.MessageSpecificParams = messageSpecific;

                // The returned status decides in HandleKVeAU whether Sent or ErrorOnSend is
                // stamped.
                retStatus = medMsgSrvce.Send_eMessage(sendRequest, null);


            }
            else
            {
                // Without a KIM account nothing is sent. The returned status only carries the
                // explanatory text in AdditionalInformation.
                retStatus = new MedicalMessageTransferOperationStatus();
                string msg = buildMissingReceiversMessage(eAU.KVVResource, currentPatient, "Es konnte kein Absender ermittelt werden, die eAU kann deshalb nicht versandt werden. Bitte versuchen Sie ggf. zu einem späteren Zeitpunkt, ob der Versand möglich ist.");
                retStatus.AdditionalInformation = msg;
            }
            return retStatus;
        }

        /// <summary>
        /// Prefix "TEAU0_" for a test version and "EEAU0_" otherwise; Send_Signed_eAU passes false.
        /// Example: identifier "x1" gives "EEAU0_x1" and documentIDOnly "x1". Returns null, leaving
        /// documentIDOnly empty, when no identifier is found in the XML that GetSignedContent
        /// extracts.
        /// </summary>
        private string GetSubjectFromSignedAUContent(bool isTestVersion, byte[] documentContents, ref IMedicalMessageService medMsgSrvce, out string documentIDOnly)
        {
            documentIDOnly = string.Empty;
            var resultText = new StringBuilder();
            if (isTestVersion)
            {
                resultText.Append("TEAU0_");
            }
            else
            {
                resultText.Append("EEAU0_");
            }

            var signedAUContent = medMsgSrvce.GetSignedContent(documentContents);
            var documentIdentifier = GetDocumentIdentifierFromAUDocument(signedAUContent);
            if (string.IsNullOrWhiteSpace(documentIdentifier))
            {
                return null;
            }

            documentIDOnly = documentIdentifier;
            resultText.Append(documentIdentifier);

            return resultText.ToString();
        }

        private string GetDocumentIdentifierFromAUDocument(byte[] unsignedDocument)
        {
            // Returns null for null or empty input, when no identifier value node exists, and when
            // its value is blank or whitespace.
            if (unsignedDocument == null || unsignedDocument.Length == 0) { return null; }
            string documentIdentifier = null;
            using (var memoryStream = new MemoryStream(unsignedDocument))
            {
                XmlDocument doc = new XmlDocument();
                // With no XmlResolver, loading does not resolve external references. Malformed XML
                // still throws from Load.
                doc.XmlResolver = null;
                doc.Load(memoryStream);

                XmlNamespaceManager nameSpaceManager = new XmlNamespaceManager(doc.NameTable);
                // The hl7 prefix maps to the HL7 FHIR namespace. The XPath takes the first
                // identifier/value element anywhere in the document and reads its value attribute.
                nameSpaceManager.AddNamespace("hl7", "http://hl7.org/fhir");

                XmlNode identifierValueNode = doc.SelectSingleNode("//hl7:identifier/hl7:value", nameSpaceManager);
                if (identifierValueNode != null)
                {
                    documentIdentifier = identifierValueNode.Attributes["value"].Value;
                }
            }
            if (!string.IsNullOrWhiteSpace(documentIdentifier))
            {
                // Strips the "urn:uuid:" prefix, so "urn:uuid:a1" becomes "a1". A value without
                // the prefix is returned unchanged.
                return (documentIdentifier.Replace("urn:uuid:", string.Empty));
            }
            return null;
        }

        /// <summary>
        /// The search items are the card's IK plus each further IK the KT master record lists for
        /// the card's VKNR as of today. The KIM account used for the search, handed back through
        /// kimAccount, is the care provider's own account, or else the practice account of the cost
        /// center. The search items and the hit count are traced.
        /// </summary>
        private static List<LDAPSSearchResult> GetEmpfaengerViaLDAPBasedOnKvk(DateTime? Ausstellungsdatum, CareProvider _currentCareProvider, CostCenterBase _currentCostCenter, KVK kvk, IMedicalMessageService _medMsgService, bool testModusUseRefSystem, out CommonAccountInfo kimAccount)
        {
            List<LDAPSSearchResult> returnList = null;

            LDAPSearchRequest lDAPSearchRequest = new LDAPSearchRequest();
            lDAPSearchRequest.FieldsFilter = LDAPSearchFields.MailAddress;

            StringBuilder receiversTraceString = new StringBuilder("Suche nach Empfänger-Adressen im VZD...");
            receiversTraceString.AppendLine();

            // The KT service is disposed by the using block. If the service is unavailable, only
            // the card's IK is searched, with UseOR false.
            using (var ktService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.KT.IKTService>())
            {
                if (ktService != null)
                {
                    KTIk[] allKtiks = ktService.KTGetIksFromStammsatzByVKNR(kvk.VKNR, DateTime.Today, false);

                    lDAPSearchRequest.SearchItems = new List<string>() { kvk.IK, };
                    receiversTraceString.Append("KVK-IK: ");
                    receiversTraceString.AppendLine(kvk.IK);

                    if (!allKtiks.IsNullOrEmpty())
                    {
                        // IKs already in the list are not added twice. UseOR depends only on
                        // whether the master record returned any IK at all.
                        lDAPSearchRequest.UseOR = true;
                        foreach (KTIk ktik in allKtiks)
                        {
                            if (!lDAPSearchRequest.SearchItems.Contains(ktik.Ik))
                            {
                                lDAPSearchRequest.SearchItems.Add(ktik.Ik);
                                receiversTraceString.Append("Stammsatz-IK: ");
                                receiversTraceString.AppendLine(ktik.Ik);
                            }
                        }
                    }
                    else
                    {
                        lDAPSearchRequest.UseOR = false;
                    }
                }
                else
                {
                    lDAPSearchRequest.SearchItems = new List<string>() { kvk.IK, };
                    receiversTraceString.Append("KVK-IK: ");
                    receiversTraceString.AppendLine(kvk.IK);
                    lDAPSearchRequest.UseOR = false;
                }
            }


            // A personal KIM account of the care provider is preferred over the practice account.
            kimAccount = _medMsgService.GetAccountInfosForCarePovider(_currentCareProvider.ID, MedicalMessageTransportMethod.KIM);  // KIM only

            if (kimAccount != null)
            {
                receiversTraceString.Append("Suche via KIM-Behandler-Account #");
                receiversTraceString.AppendLine(kimAccount.AccountId.ToString());
            }
            else
            {
                long practitionerCostCenterID = (_currentCostCenter is CostCenterAnnex) ? (_currentCostCenter as CostCenterAnnex).AnnexID : _currentCostCenter.ID;
                // For an annex cost center, the practice account is looked up under its AnnexID.
                kimAccount = _medMsgService.GetPraxisAccountInfosForCostCenter(practitionerCostCenterID, MedicalMessageTransportMethod.KIM);  // KIM only
                receiversTraceString.Append("Suche via KIM-Praxis-Account #");
                receiversTraceString.AppendLine(kimAccount.AccountId.ToString());
            }

            // testModusUseRefSystem is passed straight through to SearchLDAP, together with the
            // chosen account.
            returnList = _medMsgService.SearchLDAP(lDAPSearchRequest, kimAccount, testModusUseRefSystem);

            if (returnList.IsNullOrEmpty())
            {
                receiversTraceString.AppendLine("Keine Treffer bei der LDAP-Suche");
            }
            else
            {
                receiversTraceString.Append(returnList.Count.ToString());
                receiversTraceString.AppendLine(" Treffer bei der LDAP-Suche");
            }
            Trace.WriteLine(receiversTraceString.ToString());

            return returnList;
        }

        /// <summary>
        /// True when VKNR has exactly five characters and the part after the first two parses to
        /// 800 or more. Examples: "12801" gives 801, so true; "12345" gives 345, so false. A null
        /// card, another length or a non-numeric tail give false.
        /// </summary>
        bool IskvkOfSKT(KVK kvk)
        {
            int number;

            if (kvk != null && !string.IsNullOrEmpty(kvk.VKNR) && kvk.VKNR.Length == 5 && int.TryParse(kvk.VKNR.Substring(2), out number))
            {
                if (number >= 800)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Reacts only to the button with id "btneAUStorno", compared case-sensitively. The
        /// instance id comes from the Attachment.FileName that Toggle_eAUControls put on the
        /// button; with no attachment, SendStorno receives null.
        /// </summary>
        private void OnButtonClicked(MouseArgs args)
        {
            var entryTypes = new List<SystemEntryType>();

            if (args.Source is Button)
            {
                var button = args.Source as Button;
                string newInstanceId = null;
                if (button.Attachment != null)
                {
                    newInstanceId = button.Attachment.FileName;
                }
                if (string.Compare(button.Id, "btneAUStorno", false) == 0)
                {
                    SendStorno(args, newInstanceId);
                }
            }
        }

        /// <summary>
        /// Reprints only the insurer copy of the eAU stored in the instance's container, after
        /// warning that the patient has to pass it on. With stored bytes, the XML is taken from the
        /// signed content; otherwise the eAU is rebuilt from the form. Afterwards Printed is
        /// stamped and the tracked view is closed. Nothing happens when the container has no signed
        /// document.
        /// </summary>
        private void ReprintWithKassenVersion(MouseArgs args, string formInstanceId)
        {
            var cont = GetSignedDocumentContainerForFormInstance(formInstanceId);
            SignedDocumentDTO signedAu = null;
            if (cont != null && !cont.SignedDocuments.IsNullOrEmpty())
            {
                signedAu = cont.SignedDocuments[0];
                try
                {
                    // GenerateBarcode traces file errors itself and returns null; this catch
                    // covers exceptions from its other steps, such as building the barcode image.
                    GenerateBarcode(cont.Args as FormEventArgs, signedAu.DocumentIdentifier);
                }

                catch (Exception ex)
                {

                    Trace.TraceError("Barcodedatei konnte nicht erstellt werden: {0}", ex.Message);
                }
            }
            if (signedAu != null)
            {
                MessageBox.Show("Es wird das Exemplar 'Ausfertigung Krankenkasse' ausgedruckt; bitte geben Sie das Exemplar dem/der Patienten/Patientin mit und informieren Sie den/die Patienten/Patientin, dass er/sie die Krankenkasse selbst von der Arbeitsunfähigkeit zu unterrichten hat.\r\r"
                + "Wenn der/die Patient/Patientin die Praxis bereits verlassen hat, muss das Exemplar für die Krankenkasse postalisch durch Ihre Praxis an die Kasse übermittelt werden.", "Ausdruck der Ausfertigung 'Kasse'", MessageBoxButtons.OK, MessageBoxIcon.Warning);


                byte[] inXmlData = null;
                if (signedAu.DocumentContents.IsNullOrEmpty())
                {
                    // Rebuilding uses the form's current values, and the XML bytes come from
                    // InnerXml encoded as UTF-8.
                    var au = Build_eAU(args, cont.Form.BindingContext, cont);
                    XmlDocument doc = au.ToXML();
                    inXmlData = Encoding.UTF8.GetBytes(doc.InnerXml);
                }
                else
                {
                    var medMsgSrvce = Dorrezo.Common.Services.ServiceManager.GetService<IMedicalMessageService>();
                    inXmlData = medMsgSrvce.GetSignedContent(signedAu.DocumentContents);

                }
                var pagesToPrint = new List<byte[]>();
                var styleSheetService = new Dorrezo.Common.Util.StyleSheetUtil();

                // This reprint renders with FHIRVersion.v102, while HandleKVeAU renders with v140.
                pagesToPrint.Add(styleSheetService.Transform_eAU_To_XHTML(inXmlData, eAUEmpfaenger.Krankenkasse, signedAu.DocumentIdentifier, "Barcode_eAU.jpeg", FHIRVersion.v102));
               
                PdfPageSizeShortened PdfPageSize = PdfPageSizeShortened.A4;

                var propertyPrintingContainer = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsWorkstationUncPath(UncPathHelper.ExtractPath(@"/System/Printing/")), false);
                if (propertyPrintingContainer != null && propertyPrintingContainer.GetBoolean("PrintKVeAUasA5", false))
                {
                    PdfPageSize = PdfPageSizeShortened.A5;
                }
                var pdfContents = Win.Tools.XHTMLToPDFConverter.ConvertHTMLToPDFMultiPage(pagesToPrint, new UTF8Encoding(false), PdfPageSize);
                var pdfService = ServiceManager.GetService<IPdfHandlingService>();


                // Unlike in HandleKVeAU, a print exception is not caught here, and Printed is
                // stamped only if Print returns.
                pdfService.Print(pdfContents, false);
                    signedAu.Printed = DateTime.Now;

                var worker = this.FindTrackedInstance(cont.InstanceId);
                worker?.CloseView();
            }
        }

        /// <summary>
        /// Cancels a sent eAU. After the user confirms the warning, it builds an eAUStornoDocument,
        /// signs it, looks up receivers, sends it as eAUStorno, and on success marks the original
        /// DTO Deleted and saves a new SignedPRE DTO holding the signed cancellation. A missing
        /// container throws. An SKT card, no signed document, a failed signature, no receiver or no
        /// KIM account each end with a message.
        /// </summary>
        void SendStorno(IComponentQueryable args, string formInstanceId)
        {
            if (MessageBox.Show("Bitte beachten Sie: Wenn Sie eine eAU sehr schnell nach der Ausstellung stornieren, kommt es bei manchen Kassen zu einem Fehler, weil die ursprüngliche eAU noch nicht verarbeitet werden konnte. Sie erhalten in diesem Fall eine unklare Fehlernachricht in Ihr Postfach. Stellen Sie daher bitte sicher, dass Sie zumindest eine Eingangsmeldung abwarten und erst dann die eAU stornieren. Es kann auch hilfreich sein, selbst danach noch einige Minuten zu warten.\r"
                + "Die Wartezeiten können sich von Kasse zu Kasse und je nach Auslastung der TI unterscheiden, deshalb ist es leider nicht möglich, eine pauschal gültige Wartedauer zu empfehlen.\r\r"
                + "Wenn Sie sofort mit der Stornierung fortfahren möchten, klicken Sie bitte auf 'OK'. Mit 'Abbrechen' wird der Vorgang abgebrochen", @"Hinweis", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
            {
                return;
            }
            var cont = GetSignedDocumentContainerForFormInstance(formInstanceId);


            if (cont == null)
            {
                throw new Exception("FormPluginContainer (SignedDocumentContainer) not initialized!");
            }
            // Only the first signed document in the container is canceled.
            var signedAU = cont.SignedDocuments.IsNullOrEmpty() ? null : cont.SignedDocuments[0];

            var _currentPatient = cont.Form.BindingContext.Get<Patient>();
            var _currentCareProvider = cont.Form.BindingContext.Get<CareProvider>();
            var _currentCostCenter = cont.Form.BindingContext.Get<CostCenterBase>();

            var currKvk = _currentPatient.GetLatestKvk();


            if (IskvkOfSKT(currKvk))
            {
                MessageBox.Show(@"Die eAU für einen Sonstigen Kostenträger (SKT) kann nicht storniert werden, weil sie derzeit noch nicht elektronisch versandt werden kann.", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (signedAU != null)
            {
                // The cancellation refers to the original through its DocumentIdentifier.
                // BuildeAUStorno returns null only for a null container, which was already ruled
                // out above.
                var stornoDoc = BuildeAUStorno(args, cont);

                if (stornoDoc == null)
                {
                    MessageBox.Show(@"Das Stornodokument konnte nicht erstellt werden (unbekannter Fehler)", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                XmlDocument doc = stornoDoc.ToXML();

                DocumentToBeSigned docToBeSigned = new DocumentToBeSigned();
                docToBeSigned.DocumentType = DocumentToBeSignedDocumentType.XML;
                docToBeSigned.DokumentenArtMetaInfo = Dorrezo.Evlerio.Beo.TelematikInfrastruktur.DocumentToBeSignedDokumentenart.Praxiseigene_eAU_Formular_Vorlage;

                docToBeSigned.CareProviderIDIfSignatureByHBA = _currentCareProvider.ID;
                docToBeSigned.CostCenterBaseIDIfSignatureBySMCB = (_currentCostCenter is CostCenterAnnex) ? (_currentCostCenter as CostCenterAnnex).AnnexID : _currentCostCenter.ID;

                docToBeSigned.FileName = stornoDoc.GetFileName(false, false);
                docToBeSigned.ShortText = docToBeSigned.FileName;


                docToBeSigned.UseCaDesForXML = true;

                // Same serialization as for the eAU: UTF-8 without byte order mark and without XML
                // declaration.
                MemoryStream ms = new MemoryStream();
                XmlWriterSettings xws = new XmlWriterSettings();
                xws.OmitXmlDeclaration = true; // HBA signature error if not omitted
                xws.Encoding = new UTF8Encoding(false);
                XmlWriter xw = XmlWriter.Create(ms, xws);
                doc.Save(xw);

                docToBeSigned.DocumentContent = ms.ToArray();

                IPropertyContainer propertyContainerModule = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath("/TI_Modules/"), false);
                bool usingRU = propertyContainerModule.GetBoolean("KonnektorIsInRU", false);
                bool useTestSystem = propertyContainerModule.GetBoolean("KonnektorIsTiTusOrKoPS", false);

                var patientManagementService = ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.IPatientManagementService>();
                var patientManagementServiceByServer = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>();
                var medMsgSrvce = Dorrezo.Common.Services.ServiceManager.GetService<IMedicalMessageService>();

                var styleSheetService = new Dorrezo.Common.Util.StyleSheetUtil();
                docToBeSigned.Stylesheets = styleSheetService.Get_eAU_Storno_StyleSheets(FHIRVersion.v140);


                var documents = new List<DocumentToBeSigned>() { docToBeSigned };
                // Unlike in HandleKVeAU, a null request is not reported on its own here. The
                // delegate returns, signedStornoDocument stays null, and the signing-failure
                // message below appears.
                var signRequest = patientManagementService.PrepareSigning(documents);

                byte[] signedStornoDocument = null;
                using (var ccpd = new ConnectorCommunicationProgressDialog("Die Storno-Nachricht wird signiert..."))
                {
                    // Exceptions from the signing calls are not caught inside this delegate.
                    ccpd.Start = delegate
                    {

                        if (signRequest != null)
                        {
                            var signedDocumentContents = new List<DocumentToBeSigned>();
                            if (signRequest.CardHandleIsHBA)
                            {
                                ccpd.ProgressText = "Signatur der Storno-Nachricht mit HBA";
                                signedDocumentContents = patientManagementService.SignDocumentsQES(signRequest);
                            }
                            else
                            {
                                ccpd.ProgressText = "Signatur der Storno-Nachricht mit SMC-B";
                                signedDocumentContents = patientManagementService.SignDocuments_NonQES(signRequest);
                            }
                            if (!signedDocumentContents.IsNullOrEmpty() && !signedDocumentContents[0].DocumentContent.IsNullOrEmpty())
                            {
                                signedStornoDocument = signedDocumentContents[0].DocumentContent;
                            }
                        }
                        else
                        {
                            return;
                        }
                    };
                    ccpd.ShowDialog(AppRuntime.MainWindow);
                }
                if (signedStornoDocument == null)
                {
                    MessageBox.Show("Signieren der Storno-Nachricht fehlgeschlagen", "Versand-Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                bool useTestSystem_inner = useTestSystem;

                CommonAccountInfo kimAccount = null;
                // This coverage is used only for the error messages below; its patient reference
                // is the literal "dummy".
                FHIRCoverage coverage = BuildFHIRCoverage(currKvk, _currentPatient.PatientID, "dummy", args, cont);
                List<LDAPSSearchResult> empfaengerListe = null;
                List<LDAPSSearchResult> empfaenger = null;
                using (var ccpd = new ConnectorCommunicationProgressDialog("Der Empfänger der Storno-Nachricht wird ermittelt..."))
                {

                    ccpd.Start = delegate
                    {
                        bool okay = true;
                        try
                        {
                            empfaengerListe = GetEmpfaengerViaLDAPBasedOnKvk(new DateTime?(DateTime.Today), _currentCareProvider, _currentCostCenter, currKvk, medMsgSrvce, useTestSystem_inner, out kimAccount);
                        }
                        catch (Exception e)
                        {
                            MessageBox.Show("Fehler beim Ermitteln des Empfängers (Verzeichnisdienst-Suche): " + e.Message, "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            okay = false;
                        }
                        if (okay)
                        {
                            // No hit: a warning is shown and empfaenger stays null, so nothing is
                            // sent. After an exception empfaenger also stays null, and the method
                            // ends after the dialog without a further message.
                            if (empfaengerListe.IsNullOrEmpty())
                            {
                                MessageBox.Show(buildMissingReceiversMessage(coverage, _currentPatient, null, true), "Versand-Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            else
                            {
                                empfaenger = new List<LDAPSSearchResult>();
                                // Unlike the eAU send, which keeps only the first hit, every
                                // result with a mail address becomes a receiver of the
                                // cancellation.
                                foreach (var item in empfaengerListe)
                                {
                                    if (!item.Mailaddresses.IsNullOrEmpty())
                                    {
                                        empfaenger.Add(item);
                                    }
                                }
                            }
                        }
                    };
                    ccpd.ShowDialog(AppRuntime.MainWindow);
                }
                if (!empfaenger.IsNullOrEmpty())
                {
                    var sendRequest = new KIM_KVC_CommonMsgRequest();
                    if (kimAccount != null)
                    {
                        using (var ccpd = new ConnectorCommunicationProgressDialog("Die Storno-Nachricht wird versandt..."))
                        {

                            ccpd.Start = delegate
                            {
                                // For a personal account CostCenterIdFrom is -1. Only the
                                // practice-account path passes the cost center, using the AnnexID
                                // for an annex.
                                if (kimAccount is KIMPraxisAccountInfo)
                                {
                                    sendRequest.CareproviderIdFrom = _currentCareProvider.ID;
                                    sendRequest.CostCenterIdFrom = (_currentCostCenter is CostCenterAnnex) ? (_currentCostCenter as CostCenterAnnex).AnnexID : _currentCostCenter.ID;
                                    sendRequest.UseKIMPraxisAccount = true;
                                }
                                else
                                {
                                    sendRequest.CareproviderIdFrom = _currentCareProvider.ID;
                                    sendRequest.CostCenterIdFrom = -1;
                                }
                                List<string> receiverListCorrectTypedString = new List<string>();
                                foreach (LDAPSSearchResult Entry in empfaenger)
                                {
                                    var badgeAndNameIfAvailable = Entry.GetFullName();

                                    if (!string.IsNullOrEmpty(badgeAndNameIfAvailable))
                                    {
                                        receiverListCorrectTypedString.Add(badgeAndNameIfAvailable + "|" + Entry.Mailaddresses[0]);
                                    }
                                    else
                                    {
                                        receiverListCorrectTypedString.Add(Entry.Mailaddresses[0]);
                                    }
                                }

                                sendRequest.ListOfReceivers = receiverListCorrectTypedString;
                                sendRequest.MessageServiceType = MedicalMessageServiceType.eAUStorno;
                                sendRequest.DontInsertPREAfterSent = true;
                                sendRequest.PreferKIMIfAvailable = true;

                                // The subject is GetFileName(false, true) of the cancellation; the
                                // attachment name adds ".p7s".
                                sendRequest.Subject = stornoDoc.GetFileName(false, true);
                                sendRequest.MessageBody = string.Empty;

                                var messageSpecific = new eAUSpecificRequestParameters();
                                messageSpecific.AUFileName = sendRequest.Subject + ".p7s";
                                messageSpecific.AUID = stornoDoc.DocumentIdentifierValue;
                                messageSpecific.AUXML = signedStornoDocument;
                                messageSpecific.BSNR = stornoDoc.CostCenterResource.BSNR;
                                messageSpecific.IKKostentraeger = "000000000"; // IMPORTANT / wichtig
                                messageSpecific.PatientId = _currentPatient.PatientID;
                                messageSpecific.RecipientDetails = empfaenger.ToArray();
                                sendRequest.MessageSpecificParams = messageSpecific;

                                var messageSentStatus = medMsgSrvce.Send_eMessage(sendRequest, null);
                                // A failed send shows the error and returns inside the delegate,
                                // leaving the original DTO untouched.
                                if (messageSentStatus.MailStatus != MailSentStatus.MailSent)
                                {
                                    var missingCCMessage = buildMissingReceiversMessage(coverage, _currentPatient, "Fehler beim Versand der Storno-Nachricht:\r" + messageSentStatus.AdditionalInformation + "\rBitte probieren Sie ggf. zu einem späteren Zeitpunkt, ob der Versand möglich ist.", true);
                                    MessageBox.Show(missingCCMessage, "Versand-Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;

                                }
                                else
                                {
                                    Trace.WriteLine("KIM-Nachricht # " + messageSentStatus.MailIdInDatabase.ToString() + " versandt");

                                    // The original eAU is marked Deleted and saved at once. A new
                                    // DTO of type SignedPRE then stores the signed cancellation
                                    // with Signed, Sent and the KIMMailId.
                                    signedAU.Deleted = DateTime.Now;
                                    patientManagementServiceByServer.SaveSignedDocument(signedAU);

                                    var stornoSignedDocument = new SignedDocumentDTO();
                                    stornoSignedDocument.CareProviderId = _currentCareProvider.ID;
                                    // Unlike the eAU DTO, this one takes the patient's
                                    // CostCenterId and has DynFormRowId null.
                                    stornoSignedDocument.CostCenterId = _currentPatient.CostCenterId;
                                    stornoSignedDocument.Created = DateTime.Now;
                                    stornoSignedDocument.DocumentId = -1L; // Absicht
                                    stornoSignedDocument.DocumentIdentifier = stornoDoc.DocumentIdentifierValue;
                                    stornoSignedDocument.DocumentType = SignedDocumentType.SignedPRE;
                                    stornoSignedDocument.PatientId = _currentPatient.PatientID;
                                    stornoSignedDocument.DocumentContents = signedStornoDocument;
                                    stornoSignedDocument.DynFormRowId = null;
                                    stornoSignedDocument.Signed = DateTime.Now;
                                    stornoSignedDocument.Sent = DateTime.Now;
                                    stornoSignedDocument.KIMMailId = messageSentStatus.MailIdInDatabase;
                                    // Errors while saving the cancellation DTO are only traced.
                                    // The original DTO was already saved as Deleted before this
                                    // point.
                                    try
                                    {
                                        patientManagementServiceByServer.SaveSignedDocument(stornoSignedDocument);
                                        if (cont != null)
                                        {
                                            if (string.IsNullOrEmpty(cont.InstanceId))
                                            {
                                                var worker = this.FindTrackedInstance(cont.InstanceId);
                                                if (worker != null)
                                                {
                                                    worker.Save();
                                                    worker.CloseView();
                                                }
                                            }

                                        }


                                    }
                                    catch (Exception e)
                                    {
                                        Trace.TraceError("Fehler beim Speichern des Stornodokuments/PRE: " + e.Message);
                                    }
                                }

                            };
                            ccpd.ShowDialog(AppRuntime.MainWindow);
                        }
                    }
                    else
                    {
                        MessageBox.Show(buildMissingReceiversMessage(coverage, _currentPatient, "Es konnte kein Absender ermittelt werden, die Storno-Nachricht kann deshalb nicht versandt werden. Bitte versuchen Sie ggf. zu einem späteren Zeitpunkt, ob der Versand möglich ist.", true), "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
            else
            {
                // Reached when the container holds no signed document for this form.
                MessageBox.Show("Fehler beim Erstellen der Stornierung: die zu stornierende eAU wurde im System nicht gefunden.", "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the cancellation from the form's issue date (or now), the license number for that
        /// date, the cost center and care provider of the container's form, and the identifier of
        /// the container's first signed document. Returns null only when container is null.
        /// </summary>
        eAUStornoDocument BuildeAUStorno(Dorrezo.Fxr.Foundation.IComponentQueryable args, SignedDocumentContainer container)
        {
            if (container != null)
            {
                DateTime? Ausstellungsdatum = args.FindByIdAndCast<DateTimePicker>("Datum").SelectedDate;
                if (Ausstellungsdatum == null)
                {
                    Ausstellungsdatum = DateTime.Now;
                }

                string LicenseNo = AppRuntime.ContentManager.DiMus_LicenseNo(Ausstellungsdatum.Value);
                // The cancellation carries the license number valid on its own issue date.
                eAUStornoDocument au = new eAUStornoDocument(LicenseNo, Ausstellungsdatum.Value);

                //Ausstellungsdaten
                au.TimeStamp = DateTime.Now;
                var dimOrg =  container.Form.BindingContext.Get<CostCenterBase>().ToFHIROrganization();
                au.CostCenterResource = dimOrg;


                var dimPractitioner = container.Form.BindingContext.Get<CareProvider>().ToFHIRPractitioner(PractitionerQualification.Container);

                au.BehandlerResource =  dimPractitioner;

                if (!container.SignedDocuments.IsNullOrEmpty())
                {
                    var signedDocument = container.SignedDocuments[0];
                    au.Stornierte_eAU_Ref_GUID = signedDocument.DocumentIdentifier;
                }
                return au;
            }
            return null;
        }



        #region eAU Ausstellung
        static bool IsOBVINORVersion(FormEventArgs args)
        {
            return false;
        }

        /// <summary>
        /// Without customErrorMsg, the text names the insurer from kVVResource (the BG IK when
        /// present, else the insurer IK) and the patient, and ends with wording for a cancellation
        /// or an eAU. A custom message replaces that text. Only non-cancellation messages add the
        /// note that the insurer copy will be printed.
        /// </summary>
        private string buildMissingReceiversMessage(FHIRCoverage kVVResource, Patient currentPatient, string customErrorMsg = null, bool isStorno = false)
        {
            var endStringBuilder = new StringBuilder();

            if (string.IsNullOrEmpty(customErrorMsg))
            {
                endStringBuilder.Append("Aufgrund der fehlenden Empfangsadresse der zuständigen Krankenkasse ");
                endStringBuilder.Append(kVVResource.NameKostentraeger);
                endStringBuilder.Append(" (IK: ");
                if (!string.IsNullOrEmpty(kVVResource.IKBG))
                {
                    endStringBuilder.Append(kVVResource.IKBG);
                }
                else
                {
                    endStringBuilder.Append(kVVResource.IKKrankenkasse);
                }

                endStringBuilder.Append(") des Patienten ");
                endStringBuilder.Append(currentPatient.NamePatientNumber(false));
                endStringBuilder.Append(" kann die ");
                if (isStorno)
                {
                    endStringBuilder.AppendLine("Storno-Nachricht nicht übermittelt werden.");
                }
                else
                {
                    endStringBuilder.AppendLine("eAU nicht übermittelt werden.");
                }
            }
            else
            {
                endStringBuilder.AppendLine(customErrorMsg);
            }
            if (!isStorno)
            {
                endStringBuilder.Append("Es wird das Exemplar 'Ausfertigung Krankenkasse' zusätzlich ausgedruckt; bitte informieren Sie den/die Patienten/in, dass er/sie die Krankenkasse selbst von der Arbeitsunfähigkeit zu unterrichten hat.");
            }
            return endStringBuilder.ToString();
        }

        /// <summary>
        /// Fills an eAUDocument from the form controls and bindingContext: type, dates,
        /// organization, practitioner, optional attester, patient, optional ASV team number,
        /// coverage, AU condition with causes, further steps and ICD diagnoses. Returns null, after
        /// a message box, only when the patient has no insurance card at all.
        /// </summary>
        private eAUDocument Build_eAU(IComponentQueryable args, BindingContext bindingContext, SignedDocumentContainer container)
        {
            AUTypus auTypus = AUTypus.Undefined;

            bool erstbescheinigung = args.FindByIdAndCast<RadioButton>(ErstbescheinigungRadioButtonIdentifier).Checked;
            bool isENDbescheinigung = args.FindByIdAndCast<CheckBox>(EndbescheinigungCheckBoxIdentifier).Checked;
            // The type comes from two controls: Erst with End gives ERST_END, Erst alone gives
            // ERST, End alone gives FOLGE_END, and neither gives FOLGE. The Folgebescheinigung
            // radio button itself is not read.
            if (erstbescheinigung)
            {
                if (isENDbescheinigung)
                {
                    auTypus = AUTypus.ERST_END;
                }
                else
                {
                    auTypus = AUTypus.ERST;
                }
            }
            else if (isENDbescheinigung)
            {
                auTypus = AUTypus.FOLGE_END;
            }
            else {
                auTypus = AUTypus.FOLGE;
            }

            // A missing issue date falls back to now, so from here on Ausstellungsdatum always has
            // a value.
            DateTime? Ausstellungsdatum = args.FindByIdAndCast<DateTimePicker>("Datum").SelectedDate;
            if (Ausstellungsdatum == null)
            {
                Ausstellungsdatum = DateTime.Now;
            }

            // The license number is looked up for the issue date.
            string LicenseNo = AppRuntime.ContentManager.DiMus_LicenseNo(Ausstellungsdatum.Value);
            eAUDocument au = new eAUDocument(auTypus, LicenseNo);

            //Ausstellungsdaten
            au.TimeStamp = DateTime.Now;
            au.AUAusstellungsdatum = Ausstellungsdatum;

            var dimOrg1 = bindingContext.Get<CostCenterBase>().ToFHIROrganization();
            au.CostCenterResource = dimOrg1;

            var _currentCareProvider = bindingContext.Get<CareProvider>();

            var dimPractitioner1 = _currentCareProvider.ToFHIRPractitioner(PractitionerQualification.Container);
            au.BehandlerResource = dimPractitioner1;

            // A care provider in training whose responsible provider id is above 0 gets that
            // provider as attester, if it can be found.
            if (_currentCareProvider.IsArztInWeiterbildung && _currentCareProvider.CPID_VerantwortlicherFuerAIW > 0)
            {
                var attesterCareProvider = CareProvider.FindByID(_currentCareProvider.CPID_VerantwortlicherFuerAIW);
                if (attesterCareProvider != null)
                {
                    var dimPractitioner2 = attesterCareProvider.ToFHIRPractitioner(PractitionerQualification.Container);
                    au.AttesterResource = dimPractitioner2;

                }
            }

            var _currentPatient = bindingContext.Get<Patient>();
            var dimPatient = _currentPatient.ToFHIRPatient();
            au.PatientResource = dimPatient;

            // Only the first care provider number is used as LANR for the ASV lookup.
            var LANR = _currentCareProvider.CareProviderNumbers.Items[0];
            var asv_ListOfTeamNumbersForCertainLANR = _currentCareProvider.CareProviderNumbers.ASVNumbersForLANR(LANR);
            if (!asv_ListOfTeamNumbersForCertainLANR.IsNullOrEmpty())
            {
                var dateUsedToDetectThisCertainASV = (Ausstellungsdatum != null) ? Ausstellungsdatum.Value : DateTime.Now;
                // The first entry valid on the issue date (ValidFrom not after it, ValidUntil not
                // before it), not deleted and with a team number is taken, but only while the
                // "Kassennummer" label ends in "1". Entries flagged IsDefaultOrEmpty are never
                // taken.
                foreach (var item in asv_ListOfTeamNumbersForCertainLANR)
                {
                    if (!item.IsDefaultOrEmpty && item.ValidFrom != null && item.ValidFrom > dateUsedToDetectThisCertainASV)
                    {
                        continue;
                    }
                    if (!item.IsDefaultOrEmpty && item.ValidUntil != null && item.ValidUntil < dateUsedToDetectThisCertainASV)
                    {
                        continue;
                    }
                    if (!item.IsDefaultOrEmpty && !item.Deleted && !string.IsNullOrEmpty(item.ASVTeamNumber) && getASVStatusFromLable(args))
                    {
                        au.ASVTeamnummer = item.ASVTeamNumber;
                        break;
                    }

                }
            }

            // Only the first flag is passed, so the status is "01" with a team number and "00"
            // without one.
            au.EgKStatusKennzeichen = GetEGKStatus(!string.IsNullOrEmpty(au.ASVTeamnummer), false, false, false);


            // The latest card is used first, else the last entry of KVKs. With no card at all, the
            // eAU cannot be built.
            var currKvk = _currentPatient.GetLatestKvk();
            if (currKvk == null)
            {
                if (!_currentPatient.KVKs.IsNullOrEmpty())
                {
                    currKvk = _currentPatient.KVKs[_currentPatient.KVKs.Length - 1];
                }
                else
                {
                    MessageBox.Show("Es liegt kein Versicherungsnachweis vor. Die eAU kann nicht erstellt werden.", "Versand-Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return null;
                }
            }

            FHIRCoverage dimCoverage = BuildFHIRCoverage(currKvk, _currentPatient.PatientID, dimPatient.Id, args, container);
            au.KVVResource = dimCoverage;

            // AU seit is filled only for an Erstbescheinigung; for a Folgebescheinigung AUVon
            // stays null.
            DateTime? AUVon = null;
            if (erstbescheinigung)
            {
                AUVon = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormPluginSet.GetValueOfDateTimePicker(args, ArbeitsunfaehigSeitDateTimePickerIdentifier);
            }
            DateTime? AUBis = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormPluginSet.GetValueOfDateTimePicker(args, ArbeitsunfaehigBisDateTimePickerIdentifier);
            DateTime? FestgestelltAm = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormPluginSet.GetValueOfDateTimePicker(args, FestgestelltAmDateTimePickerIdentifier);
            bool unfall = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormPluginSet.GetValueOfRadioButton(args, ArbeitsunfallRadioButtonIdentifier);
            bool unfallFolgen = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormPluginSet.GetValueOfRadioButton(args, UnfallfolgenRadioButtonIdentifier);
            bool krankenhrausVersorgungsleiden = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormPluginSet.GetValueOfCheckBox(args, VersorgungsleidenCheckBoxIdentifier);
            bool sieben = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormPluginSet.GetValueOfCheckBox(args, WocheCheckBoxIdentifier);
            eAUConditionAU eAUKV_DisAU = new eAUConditionAU();
            eAUKV_DisAU.AUBis = AUBis;
            eAUKV_DisAU.AUVon = AUVon;
            // Causes are combined as flags, so several checked controls add up.
            if (unfall)
            {
                eAUKV_DisAU.AUUrsache |= eAUUrsacheType.Arbeitsunfall;
            }
            if (unfallFolgen)
            {
                eAUKV_DisAU.AUUrsache |= eAUUrsacheType.Unfallfolgen;
            }
            if (krankenhrausVersorgungsleiden)
            {
                eAUKV_DisAU.AUUrsache |= eAUUrsacheType.Versorgungsleiden;
            }
            eAUKV_DisAU.FestgestelltAm = FestgestelltAm;
            eAUKV_DisAU.Patient_ref_GUID = dimPatient.Id;
            eAUKV_DisAU.Practitioner_ref_GUID = dimPractitioner1.Id;
            eAUKV_DisAU.SiebenWochen = sieben;

            au.ConditionAU = eAUKV_DisAU;

            bool durchgangsarztZugewiesen = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormPluginSet.GetValueOfCheckBox(args, DurchgangsarztZugewiesenCheckboxIdentifier);
            bool rehabilitationsmassnahmen = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormPluginSet.GetValueOfCheckBox(args, RehaCheckBoxIdentifier);
            bool wiedereingliederung = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormPluginSet.GetValueOfCheckBox(args, WiedereingliederungCheckBoxIdentifier);
            bool sonstING = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormPluginSet.GetValueOfCheckBox(args, SonstigeCheckBoxIdentifier);
            // This variable holds the text of the Sonstige text box. Only the SonstigeMaßnahme
            // step uses it.
            string DurchgangsarztZugewiesenTextbox = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormPluginSet.GetValueOfTextBox(args, SonstigeTextBoxIdentifier);


            // Each checked option adds one further-steps entry that references the AU condition,
            // the patient and the practitioner by id.
            if (durchgangsarztZugewiesen)
            {
                var WS = new eAUServiceRequestSteps();
                WS.ConditionAU_ref_GUID = eAUKV_DisAU.Id;
                WS.Patient_ref_GUID = dimPatient.Id;
                WS.Practitioner_ref_GUID = dimPractitioner1.Id;
                WS.WeitereSchritte = eAUWeitereSchritte.Durchgangsarzt;
                au.WeitereSchritte.Add(WS);
            }
            if (rehabilitationsmassnahmen)
            {
                var WS = new eAUServiceRequestSteps();
                WS.ConditionAU_ref_GUID = eAUKV_DisAU.Id;
                WS.Patient_ref_GUID = dimPatient.Id;
                WS.Practitioner_ref_GUID = dimPractitioner1.Id;
                WS.WeitereSchritte = eAUWeitereSchritte.Rehabilitationsmassnahmen;
                au.WeitereSchritte.Add(WS);
            }
            if (wiedereingliederung)
            {
                var WS = new eAUServiceRequestSteps();
                WS.ConditionAU_ref_GUID = eAUKV_DisAU.Id;
                WS.Patient_ref_GUID = dimPatient.Id;
                WS.Practitioner_ref_GUID = dimPractitioner1.Id;
                WS.WeitereSchritte = eAUWeitereSchritte.Wiedereingliederung;
                au.WeitereSchritte.Add(WS);
            }
            if (sonstING)
            {
                var WS = new eAUServiceRequestSteps();
                WS.ConditionAU_ref_GUID = eAUKV_DisAU.Id;
                WS.Patient_ref_GUID = dimPatient.Id;
                WS.Practitioner_ref_GUID = dimPractitioner1.Id;
                WS.WeitereSchritte = eAUWeitereSchritte.SonstigeMaßnahme;
                if (!string.IsNullOrEmpty(DurchgangsarztZugewiesenTextbox))
                {
                    WS.SonstigesText = DurchgangsarztZugewiesenTextbox;
                }
                au.WeitereSchritte.Add(WS);
            }


            // The year of the issue date, as text, is passed to each ICD condition.
            var auIssueYear = Ausstellungsdatum.HasValue ? Ausstellungsdatum.Value.Year.ToString() : "";


            // Selectors without a selected diagnosis are skipped; the others are added in
            // _SelectorIds order.
            foreach (var id in _SelectorIds)
            {
                var icdCodeSelector = args.FindByIdAndCast<DiagnosesSelector>(id);
                Dorrezo.Fxr.Elements.Diagnosis selectedDiagnosis = null;
                if (icdCodeSelector != null && TryToGetDiagnosis(icdCodeSelector, out selectedDiagnosis))
                {
              
                    var conditionICD = selectedDiagnosis.ToFHIRConditionICD(dimPatient.Id, dimPractitioner1.Id, auIssueYear);
                    au.ConditionsICD.Add(conditionICD);
                }
            }

            // The free diagnosis text is added as its own condition only when it is non-empty.
            string diagnosedText = Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormPluginSet.GetValueOfTextBox(args, DiagnosisTextTextBoxIdentifier);
            if (!string.IsNullOrEmpty(diagnosedText))
            {
                var conditionICDText = new eAUConditionICDText();
                conditionICDText.ICD_Text = diagnosedText;
                conditionICDText.Patient_ref_GUID = dimPatient.Id;
                conditionICDText.Practitioner_ref_GUID = dimPractitioner1.Id;
                au.ConditionICDText = conditionICDText;
            }

            return au;
        }

        /// <summary>
        /// Maps the card and the current Schein to an FHIRCoverage. Without a card it falls back to
        /// group values 0, a fixed placeholder IK and, when the form has no insurer label, the name
        /// "unbekannter Kostenträger".
        /// </summary>
        FHIRCoverage BuildFHIRCoverage(KVK kvk, long PatientId, string patientRefGuid, IComponentQueryable args, SignedDocumentContainer container)
        {
            var dimCoverage = new FHIRCoverage();

            dimCoverage.BesonderePersonengruppe = (kvk != null) ? (int)kvk.BesPersonengruppe : 0;
            dimCoverage.DMPKennzeichen = (kvk != null) ? (int)kvk.DmpKennzeichen : 0;
            var krankenkassenNameLabel = args.FindByIdAndCast<Dorrezo.Fxr.Elements.Label>("KrankenkassenName");
            if (krankenkassenNameLabel != null)
            {
                // The insurer name is the label text cut to its first 24 characters and trimmed. A
                // 30-character text keeps characters 1 to 24; a 10-character text stays whole.
                var kvName = krankenkassenNameLabel.Text.Substring(0, Math.Min(24, krankenkassenNameLabel.Text.Length)).Trim();
                dimCoverage.NameKostentraeger = kvName;
            }
            else
            {
                dimCoverage.NameKostentraeger = (kvk != null) ? kvk.KVName : "unbekannter Kostenträger";
            }

            dimCoverage.IKKrankenkasse = (kvk != null) ? kvk.IK : "123456789";
            dimCoverage.Patient_ref_GUID = patientRefGuid;
            dimCoverage.VersicherungsSchutzBis = (kvk != null) ? kvk.ValidUntil : null;
            dimCoverage.WOP = kvk != null ? kvk.WOP : string.Empty; //WOP

            Schein schein = null;
            // The Schein comes from the event args when they are FormEventArgs, otherwise from the
            // container's form, as when SendStorno passes MouseArgs.
            if (args is FormEventArgs)
            {
                schein = (args as FormEventArgs).BindingContext.Get<Schein>();
            }
            else
            {
                schein = container.Form.BindingContext.Get<Schein>();

            }

            // For a BGSchein the BG contact is looked up. IKBG and the cost bearer name are set
            // only when exactly one contact comes back.
            if (schein is BGSchein)
            {
                dimCoverage.VersicherungsArt = PayorType.UK;

                var bgSchein = (BGSchein)schein;
                using (var contactService = Dorrezo.Common.Services.ServiceManager.GetService<IContactService>())
                {
                    var contactListRequest = new ContactListRequest();
                    contactListRequest.ContactId = bgSchein.BG_ID;
                    contactListRequest.ContactTypes = new List<ContactTypes>() { ContactTypes.BG };
                    contactListRequest.PatientId = PatientId;
                    var contacts = contactService.GetContactsBy(contactListRequest);
                    if (contacts != null)
                    {
                        if (contacts.Length == 1)
                        {
                            var bg = contacts[0] as BG;
                            if (bg != null)
                            {
                                dimCoverage.IKBG = bg.BG_IK;
                                dimCoverage.NameKostentraeger = bg.BGFullName;
                            }
                        }
                    }
                }
            }
            else
            {
                // For other Scheine, the card's Kostentraeger kind, derived with the Schein's
                // FK4106, is mapped onto a PayorType. No card, or a kind not listed, gives
                // Undefined.
                switch (kvk?.GetKTArt((int)schein.FK4106) ?? KostentraegerArt.Unbekannt)
                {
                    case KostentraegerArt.AllgOrtsKK: dimCoverage.VersicherungsArt = PayorType.GKV; break;
                    case KostentraegerArt.Ersatzkasse:
                    case KostentraegerArt.BetriebsKK: dimCoverage.VersicherungsArt = PayorType.BG; break;
                    case KostentraegerArt.InnungsKK: dimCoverage.VersicherungsArt = PayorType.PKV; break;
                    default: dimCoverage.VersicherungsArt = PayorType.Undefined; break;
                }
            }
            // The default 1 applies only when there is no card. int.TryParse writes 0 on failure,
            // so a card with Versichertenstatus "3" gives 3, but an empty or non-numeric status
            // gives 0.
            int chosenPatientClassification = 1;
            if (kvk != null)
            {
                int.TryParse(kvk.Versichertenstatus, out chosenPatientClassification);
            }

            dimCoverage.VersichertenArt = chosenPatientClassification;

            return dimCoverage;
        }


        /// <summary>
        /// True only if the label exists and its trimmed text ends with "1".
        /// </summary>
        private bool getASVStatusFromLable(Dorrezo.Fxr.Foundation.IComponentQueryable args)
        {
            var kvLabel = args.FindByIdAndCast<Dorrezo.Fxr.Elements.Label>("Kassennummer");
            if (kvLabel != null)
            {
                if (!string.IsNullOrEmpty(kvLabel.Text) && (kvLabel.Text.Trim().EndsWith("1")))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }


        /// <summary>
        /// Builds the eGK status code: card version flag followed by the marker card status
        /// (ASV team number given -> "1", otherwise "0").
        /// </summary>
        /// <param name="asvk"></param>
        /// <param name="elmK"></param>
        /// <param name="evoK"></param>
        /// <param name="zalviniaK"></param>
        /// <returns></returns>
        string GetEGKStatus(bool asvk, bool elmK, bool evoK, bool zalviniaK)
        {
            // Two characters: card version ("1" if evoK) followed by the marker. For example, asvk
            // alone gives "01". Later flags override earlier ones: zalviniaK beats elmK, which beats
            // asvk.
            string Kennzeichenkarte = "0";
            string Kassenversion = (evoK) ? "1" : "0";

            if (asvk)
            {
                Kennzeichenkarte = "1";
            }
            if (elmK)
            {
                Kennzeichenkarte = "4";
            }
            if (zalviniaK)
            {
                Kennzeichenkarte = "7";
            }

            // Example: evoK and zalviniaK both true give "17".
            return Kassenversion + Kennzeichenkarte;
        }


        #endregion





        #region AU Methoden

        /// <summary>
        /// Builds and registers a new container for the instance, then prepares the controls. When
        /// the form was opened from the menu for a Muster01 revision, the Durchgangsarzt controls
        /// are reset, a Folgebescheinigung is offered and a BGSchein checks Arbeitsunfall;
        /// otherwise the saved Durchgangsarzt state is restored. Folgebescheinigung dates and the
        /// eAU controls are set up in both cases.
        /// </summary>
        private void OnLoaded(PageChangedEventArgs args)
        {
            var cont = new SignedDocumentContainer();
            base.InitializeFormPluginContainer(cont, args);

            if (IsFormLoadedFromRibbon())
            {
                DisableDurchgangsarztFormElements(args);
                CreateFolgebescheinigungIfPossible(args);
                CheckForBGSchein(args);
            }
            else
            {
                RestoreSavedDurchgangsarztFormElements(args);
            }
            ChangeFolgebescheinigungFormElements(args);

            InitEverythingNecessaryFor_eAU(args, cont);
        }

        private void InitEverythingNecessaryFor_eAU(FormEventArgs args, SignedDocumentContainer container)
        {
            // Loads the signed documents of the saved record. When there are none, the container's
            // list is left as it is and Toggle_eAUControls is not called.
            if (!IsOBVINORVersion(args))
            {
                var docs = FindSignedDocs(args.Form);
                if (!docs.IsNullOrEmpty())
                {
                    container.SignedDocuments = docs;
                    Toggle_eAUControls(args);
                }
            }
        }

        private void Toggle_eAUControls(FormEventArgs args)
        {
            //btneAUStorno
            var stornoButton = args.FindByIdAndCast<Dorrezo.Fxr.Elements.Button>("btneAUStorno");
            // The button's attachment is cleared and replaced by one carrying this instance id in
            // FileName. OnButtonClicked reads it back to find the container.
            if (stornoButton != null)
            {
                stornoButton.Attachment = null;
                stornoButton.Attachment = new Dorrezo.Fxr.Elements.Attachment() { FileName = args.InstanceId };
            }
            var auSentStatusLabel = args.FindByIdAndCast<Dorrezo.Fxr.Elements.Label>("lblSentStatus");
            var container = (SignedDocumentContainer)GetInstanceObjectsFromInstanceList(args.InstanceId);
            SignedDocumentDTO signedAU = null;
            // Status is shown only for a container flagged Loaded.
            if (container != null && container.Loaded && !container.SignedDocuments.IsNullOrEmpty())
            {
                signedAU = container.SignedDocuments[0];
            }

            if (signedAU != null)
            {
                // Storno is clickable while the eAU was sent, is not Deleted and lies within five
                // working days of sending. After that, or once it has been canceled, the button
                // stays visible but disabled. An eAU without a Sent time leaves the button as it
                // is.
                if (signedAU.Sent != null && stornoButton != null)
                {
                    if (signedAU.Deleted == null && IsNotOlderThanFiveWorkingDays(signedAU.Sent.Value))
                    {
                        stornoButton.Visible = true;
                        stornoButton.Enabled = true;
                    }
                    else
                    {
                        stornoButton.Visible = true;
                        stornoButton.Enabled = false;
                    }
                }

                if (auSentStatusLabel != null)
                {
                    // A leading ", " in the state text is dropped, so ", x" is shown as "x".
                    var sentStatus = signedAU.DocumentStateForPatientRecordEntry();
                    if (sentStatus.StartsWith(", "))
                    {
                        auSentStatusLabel.Text = "Versandstatus:\r" + sentStatus.Substring(2);
                    }
                    else
                    {
                        auSentStatusLabel.Text = "Versandstatus:\r" + sentStatus;
                    }
                    auSentStatusLabel.Visible = true;
                }
            }
            else
            {
                if (auSentStatusLabel != null)
                {
                    auSentStatusLabel.Visible = false;
                }
                if (stornoButton != null)
                {
                    stornoButton.Visible = false;
                    stornoButton.Enabled = false;
                }
            }
        }
        /// <summary>
        /// True while the date DateUtils.AddWorkDays gives for five work days after the send time
        /// is today or later.
        /// </summary>
        private bool IsNotOlderThanFiveWorkingDays(DateTime sentValue)
        {
            return DateUtils.AddWorkDays(sentValue, 5) >= DateTime.Today.Date;
        }

        /// <summary>
        /// Only persistence-enabled forms with an Identity are searched, and signed documents are
        /// fetched by the record's DetailId. Returns null otherwise, and when the service is
        /// unavailable.
        /// </summary>
        private List<SignedDocumentDTO> FindSignedDocs(Dorrezo.Fxr.Elements.IForm form)
        {
            List<SignedDocumentDTO> alreadySignedDocs = null;

            var pat_Service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>();
            if (pat_Service != null)
            {
                // auf signierte Dokumente prüfen für bestehenden Detailsatz
                var pForm = form as Dorrezo.Fxr.Elements.PersistenceEnabledForm<ReferenceRecord, Dorrezo.Fxr.Elements.ModelBuilder.DocumentModelBuilder>;
                if (pForm != null)
                {
                    if (pForm.Identity != null)
                    {
                        alreadySignedDocs = pat_Service.GetSignedDocuments(-1L, pForm.Identity.DetailId, null, null);
                    }
                }
            }

            return alreadySignedDocs;

        }


        /// <summary>
        /// Prüft, ob es ein BG-Schein ist, und setzt dann den Arbeitsunfall.
        /// </summary>
        /// <param name="args">Der Kontext des aktuell sichtbaren Formulars</param>
        public void CheckForBGSchein(PageChangedEventArgs args)
        {
            // Only a BGSchein changes the form. The Arbeitsunfall radio button is checked without
            // a null check, so it must exist.
            var schein = args.BindingContext.Get<Schein>();

            if (schein is BGSchein)
            {
                var arbeitsunfallRadioButton = args.FindByIdAndCast<RadioButton>(ArbeitsunfallRadioButtonIdentifier);

                arbeitsunfallRadioButton.Checked = true;
            }
        }

        public void ChangeFolgebescheinigungFormElements(PageChangedEventArgs args)
        {
            // For a Folgebescheinigung, an AU seit date equal to today is treated as unset. On new
            // forms both pickers are rewritten: AU seit possibly empty, Festgestellt am unchanged.
            // On every load the tooltip is cleared and the AU seit check is turned off.
            if (IsFolgebescheinigung(args))
            {
                DateTime? arbeitsunfaehigSeitDate = args.FindByIdAndCast<DateTimePicker>(ArbeitsunfaehigSeitDateTimePickerIdentifier).SelectedDate;
                DateTime? festgestelltAmDate = args.FindByIdAndCast<DateTimePicker>(FestgestelltAmDateTimePickerIdentifier).SelectedDate;

                if (arbeitsunfaehigSeitDate.HasValue && arbeitsunfaehigSeitDate.Value.Date.Equals(DateTime.Now.Date))
                {
                    arbeitsunfaehigSeitDate = null;
                }

                if (args.IsNew)
                {
                    ChangeArbeitsunfaehigSeitDateTimePickerDate(args, arbeitsunfaehigSeitDate);
                    ChangeFestgestelltAmDateTimePickerDate(args, festgestelltAmDate);
                }

                ChangeArbeitsunfaehigSeitDateTimePickerTooltip(args, string.Empty);
                ChangeArbeitsunfaehigSeitDateTimePickerVerifier(args, true);
            }
        }

        private static bool IsFolgebescheinigung(PageChangedEventArgs args)
        {
            return args.FindByIdAndCast<RadioButton>(FolgebescheinigungRadioButtonIdentifier).Checked;
        }

        private static bool IsFolgebescheinigung(FormEventArgs args)
        {
            return args.FindByIdAndCast<RadioButton>(FolgebescheinigungRadioButtonIdentifier).Checked;
        }

        private static void CreateFolgebescheinigungIfPossible(IComponentQueryable args)
        {
            // A recent AU must exist and the user must agree before the radio button is switched.
            // _SetByPrg is true only around the switch, so OnRadioButtonAuArtChanged does not
            // start this method again. The copy must follow the switch, because that handler
            // clears AU seit and Festgestellt am when Folgebescheinigung becomes checked.
            AUData values = HasSavedAuInRecentThreeDays(args);
            if (values.ID > 0 && UserDecideToCreateFolgebescheinigung(values))
            {
                _SetByPrg = true;
                ChangeFolgebescheinigungRadioButtonState(args, true);   // löst OnRadioButtonAuArtChanged aus
                _SetByPrg = false;
                CopyDataFromOldAU(args, values);
            }
        }

        private static void ChangeArbeitsunfaehigSeitDateTimePickerDate(IComponentQueryable args, DateTime? date)
        {
            var arbeitsunfaehigSeitDtp = FindByIdAndCast<DateTimePicker>(args, ArbeitsunfaehigSeitDateTimePickerIdentifier);
            if (arbeitsunfaehigSeitDtp != null)
            {
                // IsNullable follows the value: a null date makes the picker nullable so it can
                // show empty, and a real date turns nullability off.
                arbeitsunfaehigSeitDtp.IsNullable = !date.HasValue;
                arbeitsunfaehigSeitDtp.SelectedDate = date;
            }
        }

        private static void ChangeFestgestelltAmDateTimePickerDate(IComponentQueryable args, DateTime? date)
        {
            var festgestelltAmDtp = FindByIdAndCast<DateTimePicker>(args, FestgestelltAmDateTimePickerIdentifier);
            if (festgestelltAmDtp != null)
            {
                festgestelltAmDtp.IsNullable = !date.HasValue;
                festgestelltAmDtp.SelectedDate = date;
            }
        }

        private static void ChangeArbeitsunfaehigSeitDateTimePickerVerifier(IComponentQueryable args, bool folgebescheinigung)
        {
            var arbeitsunfaehigSeitDtp = FindByIdAndCast<DateTimePicker>(args, ArbeitsunfaehigSeitDateTimePickerIdentifier);
            // Folgebescheinigung turns the AU seit verifier off, and Erstbescheinigung turns it
            // on. The picker is used without a null check.
            if (folgebescheinigung)
            {
                arbeitsunfaehigSeitDtp.DeactivateVerifier();
            }
            else
            {
                arbeitsunfaehigSeitDtp.ActivateVerifier();
            }
        }

        private static void ChangeArbeitsunfaehigSeitDateTimePickerTooltip(IComponentQueryable args, string tooltip)
        {
            var arbeitsunfaehigSeitDtp = args.FindByIdAndCast<DateTimePicker>(ArbeitsunfaehigSeitDateTimePickerIdentifier);
            if (arbeitsunfaehigSeitDtp != null)
            {
                arbeitsunfaehigSeitDtp.Tooltip = tooltip;
            }
        }

        private static void ChangeFolgebescheinigungRadioButtonState(IComponentQueryable args, bool state)
        {
            var folgebescheinigungRb = args.FindByIdAndCast<RadioButton>(FolgebescheinigungRadioButtonIdentifier);
            if (folgebescheinigungRb != null)
            {
                folgebescheinigungRb.Checked = state;
            }
        }

        /// <summary>
        /// True only when the last opened form is Muster01 with the ValidFrom of one of the four
        /// revisions and IsLoadedFromMenu is set. Any other last form, or none, gives false.
        /// </summary>
        private bool IsFormLoadedFromRibbon()
        {
            IFormInfoService formInfoService = ServiceManager.GetService<Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.IFormInfoService>();
            Contract.FormInfo lastFormInfo = formInfoService.LastOpenedForm;
            if (lastFormInfo != null)
            {
                if (lastFormInfo.UniqueName.Equals(Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.Muster01.UniqueName))
                {
                    if (lastFormInfo.ValidFrom.Equals(Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.Muster01.ValidFrom)
                        || lastFormInfo.ValidFrom.Equals(Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.Muster01Rev1.ValidFrom)
                        || lastFormInfo.ValidFrom.Equals(Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.Muster01Rev2.ValidFrom)
                        || lastFormInfo.ValidFrom.Equals(Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormularDefinitions.Muster01Rev3.ValidFrom)
                        )
                    {
                        return lastFormInfo.IsLoadedFromMenu;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Arbeitsunfall off: the Durchgangsarzt checkbox is cleared and disabled, and its text box
        /// is disabled and emptied. Arbeitsunfall on: both are enabled and the text is emptied.
        /// Nothing happens when the checkbox is missing; the text box is used without a check.
        /// </summary>
        private static void OnRadioButtonArbeitsunfallChanged(ValueUpdateArgs<bool> args)
        {
            var checkBox = args.FindByIdAndCast<CheckBox>(DurchgangsarztZugewiesenCheckboxIdentifier);
            var textBox = args.FindByIdAndCast<TextBox>(DurchgangsarztZugewiesenTextboxIdentifier);

            if (checkBox != null)
            {
                if (!args.NewValue)
                {
                    checkBox.Checked = false;
                    checkBox.Enabled = false;

                    textBox.Enabled = false;
                    textBox.Text = string.Empty;
                }
                else
                {
                    checkBox.Enabled = true;

                    textBox.Enabled = true;
                    textBox.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// The text box is enabled only while the checkbox is unchecked, and both changes clear its
        /// text. RestoreSavedDurchgangsarztFormElements applies the same rule on load.
        /// </summary>
        private static void OnCheckboxDemDurchgangsarztZugewiesenChanged(ValueUpdateArgs<bool> args)
        {
            var textBox = args.FindByIdAndCast<TextBox>(DurchgangsarztZugewiesenTextboxIdentifier);

            if (textBox != null)
            {
                if (!args.NewValue)
                {
                    textBox.Text = string.Empty;
                    textBox.Enabled = true;
                }
                else
                {
                    textBox.Text = string.Empty;
                    textBox.Enabled = false;
                }
            }
        }

        /// <summary>
        /// New value true (Folgebescheinigung): AU seit and Festgestellt am are cleared, the
        /// tooltip is removed, the AU seit check is off, and unless the switch came from code a
        /// recent AU is offered. New value false: both dates are set to now, the Erstbescheinigung
        /// tooltip appears and the check is on.
        /// </summary>
        private static void OnRadioButtonAuArtChanged(ValueUpdateArgs<bool> args)
        {
            if (args.NewValue)
            {
                ChangeArbeitsunfaehigSeitDateTimePickerTooltip(args, string.Empty);
                ChangeArbeitsunfaehigSeitDateTimePickerDate(args, null);
                ChangeArbeitsunfaehigSeitDateTimePickerVerifier(args, true);
                ChangeFestgestelltAmDateTimePickerDate(args, null);

                if (!_SetByPrg && FindByIdAndCast<RadioButton>(args, FolgebescheinigungRadioButtonIdentifier).Checked)
                {
                    CreateFolgebescheinigungIfPossible(args);
                }
            }
            else
            {
                ChangeArbeitsunfaehigSeitDateTimePickerTooltip(args, SR.AUPlugin_ArbeitsunfaehigSeitErstbescheinigungTooltip);
                ChangeArbeitsunfaehigSeitDateTimePickerDate(args, DateTime.Now);
                ChangeArbeitsunfaehigSeitDateTimePickerVerifier(args, false);
                ChangeFestgestelltAmDateTimePickerDate(args, DateTime.Now);
            }
        }

        /// <summary>
        /// Clears the notifications of all six selectors, then checks only the changed one. A "UUU"
        /// code gets its own error and skips the accountability check.
        /// </summary>
        internal static void ValidateOnChange(ValueUpdateArgs<Dorrezo.Fxr.Elements.Diagnosis> args)
        {
            ClearNotifications(args, _SelectorIds);
            var selector = args.Source as DiagnosesSelector;
            if (IsSelectorEnabled(selector))
            {
                if (!AddErrorIfInvalidIcdCode(selector, args))
                {
                    AddErrorIfNonAccountable(selector, args);
                }
            }
        }

        /// <summary>
        /// Rebuilds all validation errors. Each selector with a diagnosis is checked for "UUU"; if
        /// it passes, it is checked for accountability and counted as primary or secondary. No
        /// diagnosis at all puts an error on all six selectors. An issue date after today is an
        /// error. The Folge check runs only when no error remains.
        /// </summary>
        internal static void OnValidating(FormValidatingEventArgs args)
        {
            bool primaryDiagnosisFound = false;
            bool secondaryDiagnosisFound = false;
            bool errorFoundInSelectors = false;


            args.ClearErrors();
            ClearAllNotifications(args);

            bool diagnosisFullfilsMandatoryConditionsFor_eAU_and_OBVINOR = false;
            foreach (string id in _SelectorIds)
            {
                var diagnosesSelector = args.FindByIdAndCast<DiagnosesSelector>(id);
                Dorrezo.Fxr.Elements.Diagnosis diagnosis;

                if (diagnosesSelector != null && TryToGetDiagnosis(diagnosesSelector, out diagnosis))
                {
                    diagnosisFullfilsMandatoryConditionsFor_eAU_and_OBVINOR = true;

                    if (!AddErrorIfInvalidIcdCode(diagnosesSelector, args))
                    {
                        errorFoundInSelectors = AddErrorIfNonAccountable(diagnosesSelector, args);
                        if (!primaryDiagnosisFound)
                        {
                            primaryDiagnosisFound = IsPrimary(diagnosis);
                        }
                        if (!secondaryDiagnosisFound)
                        {
                            secondaryDiagnosisFound = IsSecondary(diagnosis);
                        }
                    }
                }
            }

            if (!errorFoundInSelectors)
            {
                ValidateResults(primaryDiagnosisFound, secondaryDiagnosisFound, args);
            }

            // Unlike ValidateMandatoryFieldsFor_eAU, free diagnosis text does not satisfy this
            // rule; an ICD code is required here.
            if(!diagnosisFullfilsMandatoryConditionsFor_eAU_and_OBVINOR)
            {
                foreach (string id in _SelectorIds)
                {
                    var diagnosesSelector = args.FindByIdAndCast<DiagnosesSelector>(id);
                    AddError(args, diagnosesSelector, "Es muss mindestens ein ICD-Code angegeben werden!","ICD" );
                }
            }

            //Zusatzprüfung Datum
            var auIssueDateTimePicker = args.FindByIdAndCast<DateTimePicker>("Datum");
            // Only a date after today is rejected. An empty issue date passes here and is checked
            // by ValidateMandatoryFieldsFor_eAU instead.
            if (auIssueDateTimePicker != null)
            {
                if (auIssueDateTimePicker.SelectedDate != null)
                {
                    if (auIssueDateTimePicker.SelectedDate.HasValue)
                    {
                        if (auIssueDateTimePicker.SelectedDate.Value > DateTime.Today)
                        {
                            AddError(args, auIssueDateTimePicker, "Keine Vordatierung möglich", "Datum");
                        }
                    }
                }
            }

            if (!args.HasErrors())
            {
                CheckForFolgeAU(args);
            }
        }

        /// <summary>
        /// Runs only for records with an Identity. First, for an IvSchein whose contract has
        /// FORM1414, the patient's illness time may trigger a notice. Then the first signed eAU DTO
        /// is saved with the record's DetailId and receives the returned id as DocumentId.
        /// </summary>
        internal void OnSaving(FormSavingEventArgs args)
        {
            ReferenceRecord referenceRecord = (ReferenceRecord)args.Identity;
            if (referenceRecord != null)
            {
                DateTime? date = GetValueOfDateTimePicker((IComponentQueryable)args, ArbeitsunfaehigSeitDateTimePickerIdentifier);
                DateTime? untilDate = GetValueOfDateTimePicker((IComponentQueryable)args, ArbeitsunfaehigBisDateTimePickerIdentifier);
                var schein = args.BindingContext.Get<Schein>() as IvSchein;
                var patient = args.BindingContext.Get<Patient>();

                if (schein != null)
                {
                    var HZVService = args.BindingContext.Get<IHausarztPlusService>();
                    if (HZVService != null && patient != null && HZVService.CheckPatientContractSoftwareFunction(patient, schein.PatientParticipation.IdentifyingContractName, DateTime.Today, "FORM1414"))
                    {
                        if (HZVService != null)
                        {
                            if (date.HasValue)
                            {
                                var propertyContainer = AppRuntime.PropertyService.GetPropertyContainer(0L, UncPathHelper.BuildDbsUncPath("/WELDELOR/FORM1414/Patient/"), false);
                                if (propertyContainer == null)
                                {
                                    throw new ArgumentNullException("property container");
                                }
                                var valueInPropertyService = propertyContainer.GetString(UncPathHelper.ExtractKey(patient.PatientID.ToString()), string.Empty);
                                bool isErstbescheinigung = GetValueOfRadioButton((IComponentQueryable)args, ErstbescheinigungRadioButtonIdentifier);
                                // The check runs for a new form when no notice date is stored for
                                // the patient yet, or when one is stored and this is not an
                                // Erstbescheinigung.
                                bool isNew = (args.IsNew && (string.IsNullOrEmpty(valueInPropertyService) || (!string.IsNullOrEmpty(valueInPropertyService) && !isErstbescheinigung)));
                                if (isNew)
                                {
                                    // Illness time is counted up to AU bis, or up to AU seit when
                                    // bis is empty. Above 42 days the notice appears and today's
                                    // date is stored under the patient id. Example: 43 days shows
                                    // it, 42 does not.
                                    long illnessDays = HZVService.GetPatientIllnessTime(patient.PatientID, untilDate != null ? untilDate.Value : date.Value);

                                    if (isNew && illnessDays > 42)
                                    {
                                        MessageDialog.ShowInformation(SR.AUPluginSet_FORM1414);
                                        propertyContainer.SetProperty(patient.PatientID.ToString(), DateTime.Today.ToString("dd.MM.yyyy"));
                                        AppRuntime.PropertyService.SaveProperties(propertyContainer);
                                    }
                                }
                            }
                        }
                    }
                }

                //eAU
                if (!IsOBVINORVersion(args))
                {
                    var cont = GetSignedDocumentContainerForFormInstance(args.InstanceId);
                    if (cont != null)
                    {
                        if (!cont.SignedDocuments.IsNullOrEmpty())
                        {

                            // Links the DTO to the record's DetailId, the same id FindSignedDocs
                            // queries with on load.
                            var signedDocEAU = cont.SignedDocuments[0];
                            if (signedDocEAU != null)
                            {
                                signedDocEAU.DynFormRowId = referenceRecord.DetailId;
                                var detailID = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService>().SaveSignedDocument(signedDocEAU);
                                signedDocEAU.DocumentId = detailID;
                            }
                        }

                    }
                }
            }
        }

        private void OnSaved(FormEventArgs args)
        {
        }



        /// <summary>
        /// Only for new Folgebescheinigungen with an IvSchein whose contract has VSST848: if any
        /// selector holds one of two specific ICD codes, an information message is shown once. The
        /// result is always false; the check only informs and adds no error.
        /// </summary>
        private static bool CheckForFolgeAU(FormValidatingEventArgs args)
        {
            bool fehlerError = false;
            if (args.IsNew && IsFolgebescheinigung(args))
            {
                var schein = args.BindingContext.Get<Schein>() as IvSchein;
                if (schein != null)
                {

                    var HZVService = args.BindingContext.Get<IHausarztPlusService>();
                    var patient = args.BindingContext.Get<Patient>();
                    if (HZVService != null && patient != null && HZVService.CheckPatientContractSoftwareFunction(patient, schein.PatientParticipation.IdentifyingContractName, DateTime.Today, "VSST848"))
                    {
                        foreach (string id in _SelectorIds)
                        {
                            var diagnosesSelector = args.FindByIdAndCast<DiagnosesSelector>(id);
                            if (IsSelectorEnabled(diagnosesSelector) && diagnosesSelector.HasSelectedDiagnosis)
                            {
                                Dorrezo.Fxr.Elements.Diagnosis selectedDiagnosis = null;
                                if (TryToGetDiagnosis(diagnosesSelector, out selectedDiagnosis))
                                {
                                    if (selectedDiagnosis.IcdCode.Equals("F32.9") || selectedDiagnosis.IcdCode.Equals("F33.9"))
                                    {
                                        MessageDialog.ShowInformation(SR.AUPluginSet_FolgeAU_VSST848);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return fehlerError;
        }



        /// <summary>
        /// IsSelectorEnabled means a non-null selector with a selected diagnosis, so a true result
        /// always comes with a non-null diagnosis.
        /// </summary>
        private static bool TryToGetDiagnosis(DiagnosesSelector selector, out Dorrezo.Fxr.Elements.Diagnosis diagnosis)
        {
            diagnosis = null;

            if (IsSelectorEnabled(selector))
            {
                diagnosis = selector.SelectedDiagnosis;
                return diagnosis != null;
            }

            return false;
        }

        /// <summary>
        /// Returns true when an error was added; the message includes the ICD code.
        /// </summary>
        private static bool AddErrorIfNonAccountable(DiagnosesSelector selector, INotificationFacade args)
        {
            Dorrezo.Fxr.Elements.Diagnosis diagnosis = selector.SelectedDiagnosis;

            if (!IsAccountable(diagnosis))
            {
                AddError(args,
                        selector,
                        string.Format(CultureInfo.InvariantCulture, SR.AUPlugin_SelectedDiagnosisIsNonAccountable, diagnosis.IcdCode),
                        SR.AUPlugin_AreaDiagnosis);
                return true;
            }
            return false;
        }

        private static bool AddErrorIfInvalidIcdCode(DiagnosesSelector selector, INotificationFacade args)
        {
            Dorrezo.Fxr.Elements.Diagnosis diagnosis = selector.SelectedDiagnosis;
            if (diagnosis != null && HasIcdCodeUUU(diagnosis))
            {
                AddError(args,
                        selector,
                        string.Format(CultureInfo.InvariantCulture, SR.AUPlugin_IcdCodeUUU),
                        SR.AUPlugin_AreaDiagnosis);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Case-insensitive, culture-invariant comparison, so "uuu" matches too.
        /// </summary>
        private static bool HasIcdCodeUUU(Dorrezo.Fxr.Elements.Diagnosis diagnosis)
        {
            return string.Compare(diagnosis.IcdCode, "UUU", true, CultureInfo.InvariantCulture) == 0;
        }

        /// <summary>
        /// A secondary diagnosis without any primary one puts an error on every selector that has a
        /// diagnosis.
        /// </summary>
        private static void ValidateResults(bool primaryDiagnosisFound, bool secondaryDiagnosisFound, FormValidatingEventArgs args)
        {
            if (secondaryDiagnosisFound && !primaryDiagnosisFound)
            {
                AddErrorToAllSelectors(SR.AUPlugin_SecondaryWithoutPrimaryDiagnosis, args);
            }
        }

        /// <summary>
        /// Returns one line per missing or invalid field for the eAU, or an empty string when
        /// everything is fine; HandleKVeAU shows the list and stops. AU seit is required only for
        /// an Erstbescheinigung, and either an ICD code or free diagnosis text is enough.
        /// </summary>
        private string ValidateMandatoryFieldsFor_eAU(FormEventArgs args)
        {
            var fieldsStringBuilder = new StringBuilder();

            bool erstbescheinigung = args.FindByIdAndCast<RadioButton>(ErstbescheinigungRadioButtonIdentifier).Checked;
            bool isENDbescheinigung = args.FindByIdAndCast<CheckBox>(EndbescheinigungCheckBoxIdentifier).Checked;
            DateTime? auIssueDate = args.FindByIdAndCast<DateTimePicker>("Datum").SelectedDate;
            if (auIssueDate == null)
            {
                fieldsStringBuilder.AppendLine("Ausstellungsdatum");
            }

            if (erstbescheinigung)
            {
                DateTime? auStartDate = GetValueOfDateTimePicker(args, ArbeitsunfaehigSeitDateTimePickerIdentifier);
                if (auStartDate == null)
                {
                    fieldsStringBuilder.AppendLine("arbeitsunfähig seit");
                }
            }
            DateTime? auEndDate = GetValueOfDateTimePicker(args, ArbeitsunfaehigBisDateTimePickerIdentifier);
            if (auEndDate == null)
            {
                fieldsStringBuilder.AppendLine("voraussichtlich arbeitsunfähig bis");
            }

            DateTime? assessmentDate = GetValueOfDateTimePicker(args, FestgestelltAmDateTimePickerIdentifier);
            if (assessmentDate == null)
            {
                fieldsStringBuilder.AppendLine("festgestellt am");
            }
            else
            {
                if (assessmentDate.Value.Date > DateTime.Today.Date)
                {
                    fieldsStringBuilder.AppendLine("'Festgestellt am' darf nicht vordatiert werden");
                }

                if (auEndDate != null)
                {   // "Arbeitsunfähig bis" darf nicht mehr als 31 Tage nach "Festgestellt am" liegen
                    // The 31-day limit applies in both directions because of Math.Abs. AU bis 32
                    // days after Festgestellt am fails, and so does AU bis 32 days before it; 31
                    // days either way passes.
                    if (Math.Abs((auEndDate.Value.Date - assessmentDate.Value.Date).TotalDays) > 31)
                    {
                        fieldsStringBuilder.AppendLine("'arbeitsunfähig bis' darf nicht mehr als 31 Tage nach 'Festgestellt am' liegen");
                    }
                }
            }

            bool diagnosisFullfilsMandatoryConditionsFor_eAU_and_OBVINOR = false;

            foreach (string id in _SelectorIds)
            {
                var diagnosesSelector = args.FindByIdAndCast<DiagnosesSelector>(id);
                Dorrezo.Fxr.Elements.Diagnosis diagnosis;

                if (diagnosesSelector != null)
                {
                    if (TryToGetDiagnosis(diagnosesSelector, out diagnosis))
                    {
                        diagnosisFullfilsMandatoryConditionsFor_eAU_and_OBVINOR = true;
                        break;
                    }
                }
            }
            if (!diagnosisFullfilsMandatoryConditionsFor_eAU_and_OBVINOR)
            {
                string tmpDiagnosisText = GetValueOfTextBox(args, DiagnosisTextTextBoxIdentifier);
                if (!string.IsNullOrEmpty(tmpDiagnosisText))
                {
                    diagnosisFullfilsMandatoryConditionsFor_eAU_and_OBVINOR = true;
                }
            }

            if (!diagnosisFullfilsMandatoryConditionsFor_eAU_and_OBVINOR)
            {
                fieldsStringBuilder.AppendLine("mindestens eine Diagnose");
            }

            return fieldsStringBuilder.ToString();
        }

        /// <summary>
        /// The message is a format string whose placeholder 0 receives the selector's ICD code.
        /// </summary>
        private static void AddErrorToAllSelectors(string message, FormValidatingEventArgs args)
        {
            foreach (string id in _SelectorIds)
            {
                var diagnosesSelector = args.FindByIdAndCast<DiagnosesSelector>(id);
                if (IsSelectorEnabled(diagnosesSelector) && diagnosesSelector.SelectedDiagnosis != null)
                {
                    AddError(args, diagnosesSelector.Id, string.Format(CultureInfo.InvariantCulture, message, diagnosesSelector.SelectedDiagnosis.IcdCode), SR.AUPlugin_AreaDiagnosis);
                }
            }
        }

        /// <summary>
        /// Checks only that the selector exists and has a selected diagnosis; the control's Enabled
        /// state is not read.
        /// </summary>
        private static bool IsSelectorEnabled(DiagnosesSelector selector)
        {
            return selector != null && selector.SelectedDiagnosis != null;
        }

        private static bool IsAccountable(Dorrezo.Fxr.Elements.Diagnosis diagnosis)
        {
            return diagnosis != null && diagnosis.IsAccountable;
        }

        private static bool IsPrimary(Dorrezo.Fxr.Elements.Diagnosis diagnosis)
        {
            return diagnosis != null && diagnosis.IsPrimary;
        }

        private static bool IsSecondary(Dorrezo.Fxr.Elements.Diagnosis diagnosis)
        {
            // Any non-null diagnosis that is not primary counts as secondary.
            return diagnosis != null && !diagnosis.IsPrimary;
        }

        #endregion

        #region Properties
        public ReadOnlyCollection<string> SelectorIdentifier
        {
            get
            {
                // Returns a new read-only copy on each call, so callers cannot change
                // _SelectorIds.
                return new ReadOnlyCollection<string>(new List<string>(_SelectorIds));
            }
        }


        #endregion

        #region Gedoens

        /// <summary>
        /// Used for forms opened from the menu: the Durchgangsarzt checkbox starts cleared and
        /// disabled, and its text box disabled and empty. Neither control is null-checked.
        /// </summary>
        private static void DisableDurchgangsarztFormElements(PageChangedEventArgs args)
        {
            CheckBox durchgangsarztZugewiesen = args.FindByIdAndCast<CheckBox>(DurchgangsarztZugewiesenCheckboxIdentifier);
            durchgangsarztZugewiesen.Checked = false;
            durchgangsarztZugewiesen.Enabled = false;
            TextBox durchgangsarztZugewiesenText = args.FindByIdAndCast<TextBox>(DurchgangsarztZugewiesenTextboxIdentifier);
            durchgangsarztZugewiesenText.Enabled = false;
            durchgangsarztZugewiesenText.Text = String.Empty;
        }

        /// <summary>
        /// Reapplies the rules of the two change handlers on a loaded form. Without Arbeitsunfall,
        /// the Durchgangsarzt controls are cleared and disabled; a checked Durchgangsarzt box
        /// disables and clears its text box.
        /// </summary>
        private static void RestoreSavedDurchgangsarztFormElements(IComponentQueryable args)
        {
            RadioButton arbeitsunfall = args.FindByIdAndCast<RadioButton>(ArbeitsunfallRadioButtonIdentifier);
            CheckBox durchgangsarztZugewiesen = args.FindByIdAndCast<CheckBox>(DurchgangsarztZugewiesenCheckboxIdentifier);
            TextBox durchgangsarztZugewiesenText = args.FindByIdAndCast<TextBox>(DurchgangsarztZugewiesenTextboxIdentifier);
            if ((arbeitsunfall != null) && !arbeitsunfall.Checked)
            {
                durchgangsarztZugewiesen.Checked = false;
                durchgangsarztZugewiesen.Enabled = false;
                durchgangsarztZugewiesenText.Enabled = false;
                durchgangsarztZugewiesenText.Text = String.Empty;
            }
            if ((durchgangsarztZugewiesen != null) && durchgangsarztZugewiesen.Checked)
            {
                durchgangsarztZugewiesenText.Enabled = false;
                durchgangsarztZugewiesenText.Text = String.Empty;
            }
        }

        // Kopiert nach Rückfrage die Werte der letzten AU in die Folgebescheinigung.
        private static void CopyDataFromOldAU(IComponentQueryable args, AUData values)
        {
            // Runs only after the user agreed to copy. Diagnoses are matched to selector items by
            // case-insensitive ICD code; if several items match, the last one ends up selected.
            if (values.ID > 0)
            {
                IMessageDialogService msgSrvc = ServiceManager.GetService<IMessageDialogService>();
                if (msgSrvc != null && msgSrvc.YesNo(SR.Caption_Question, SR.AUPlugin_AskForCopyingData, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    string formDataValue = string.Empty;
                    foreach (string id in _SelectorIds)
                    {
                        var diagnosesSelector = args.FindByIdAndCast<DiagnosesSelector>(id);
                        if (diagnosesSelector != null)
                        {
                            formDataValue = GetFormDataValue(values.formData, id);
                            if (formDataValue.Length > 0)
                            {
                                foreach (Dorrezo.Fxr.Elements.Diagnosis item in diagnosesSelector.Items)
                                {
                                    if (item.IcdCode.ToLower().Equals(formDataValue.ToLower()))
                                    {
                                        diagnosesSelector.SelectedDiagnosis = item;
                                    }
                                }
                            }
                        }
                    }

                    var datePicker = default(DateTimePicker);

                    // AU seit is copied only when the per-user, per-workstation property
                    // UnableToWorkSinceToFollowAU is on. Festgestellt am is always set to today.
                    var propertyContainerModule = AppRuntime.PropertyService.GetPropertyContainer(
                        World.Instance.CurrentUser.ID,
                        UncPathHelper.BuildDbsUncPath("/PhrView/ComputerName/" + AppRuntime.GetWorkStationName() + "/"), false);
                    if (propertyContainerModule.GetBoolean("UnableToWorkSinceToFollowAU", false))
                    {
                        formDataValue = GetFormDataValue(values.formData, ArbeitsunfaehigSeitDateTimePickerIdentifier);
                        datePicker = FindByIdAndCast<DateTimePicker>(args, ArbeitsunfaehigSeitDateTimePickerIdentifier);
                        if (formDataValue.Length > 0 && datePicker != null)
                        {
                            // DateTime.Parse uses the current culture. Boolean.Parse below accepts
                            // only "true" or "false" in any letter case, so other saved text
                            // throws.
                            datePicker.SelectedDate = DateTime.Parse(formDataValue);
                        }
                    }

                    datePicker = FindByIdAndCast<DateTimePicker>(args, FestgestelltAmDateTimePickerIdentifier);
                    if (datePicker != null)
                    {
                        datePicker.SelectedDate = DateTime.Today;
                    }

                    formDataValue = GetFormDataValue(values.formData, GroupUnfallIdentifier);
                    if (!string.IsNullOrEmpty(formDataValue))
                    {
                        if (formDataValue.Equals("1"))
                        {
                            SetValueOfRadioButton(args, ArbeitsunfallRadioButtonIdentifier, true);
                        }
                        else
                        {
                            SetValueOfRadioButton(args, UnfallfolgenRadioButtonIdentifier, true);
                        }
                    }

                    formDataValue = GetFormDataValue(values.formData, DiagnosisTextTextBoxIdentifier);
                    if (!string.IsNullOrEmpty(formDataValue))
                    {
                        SetValueOfTextBox(args, DiagnosisTextTextBoxIdentifier, formDataValue, true, ", ");
                    }

                    formDataValue = GetFormDataValue(values.formData, VersorgungsleidenCheckBoxIdentifier);
                    if (!string.IsNullOrEmpty(formDataValue))
                    {
                        SetValueOfCheckBox(args, VersorgungsleidenCheckBoxIdentifier, Boolean.Parse(formDataValue));
                    }
                    formDataValue = GetFormDataValue(values.formData, RehaCheckBoxIdentifier);
                    if (!string.IsNullOrEmpty(formDataValue))
                    {
                        SetValueOfCheckBox(args, RehaCheckBoxIdentifier, Boolean.Parse(formDataValue));
                    }
                    formDataValue = GetFormDataValue(values.formData, WiedereingliederungCheckBoxIdentifier);
                    if (!string.IsNullOrEmpty(formDataValue))
                    {
                        SetValueOfCheckBox(args, WiedereingliederungCheckBoxIdentifier, Boolean.Parse(formDataValue));
                    }
                    formDataValue = GetFormDataValue(values.formData, SonstigeCheckBoxIdentifier);
                    if (!string.IsNullOrEmpty(formDataValue))
                    {
                        SetValueOfCheckBox(args, SonstigeCheckBoxIdentifier, Boolean.Parse(formDataValue));
                    }
                    formDataValue = GetFormDataValue(values.formData, SonstigeTextBoxIdentifier);
                    if (!string.IsNullOrEmpty(formDataValue))
                    {
                        SetValueOfTextBox(args, SonstigeTextBoxIdentifier, formDataValue, true, ", ");
                    }
                    formDataValue = GetFormDataValue(values.formData, KrankheitsfallIdentifier);
                    if (!string.IsNullOrEmpty(formDataValue))
                    {
                        if (formDataValue.Equals("1"))
                        {
                            SetValueOfCheckBox(args, WocheCheckBoxIdentifier, true);
                        }
                        else
                        {
                            SetValueOfCheckBox(args, EndbescheinigungCheckBoxIdentifier, true);
                        }
                    }
                    else
                    {
                        formDataValue = GetFormDataValue(values.formData, WocheCheckBoxIdentifier);
                        if (!string.IsNullOrEmpty(formDataValue))
                        {
                            SetValueOfCheckBox(args, WocheCheckBoxIdentifier, Boolean.Parse(formDataValue));
                        }
                        formDataValue = GetFormDataValue(values.formData, EndbescheinigungCheckBoxIdentifier);
                        if (!string.IsNullOrEmpty(formDataValue))
                        {
                            SetValueOfCheckBox(args, EndbescheinigungCheckBoxIdentifier, Boolean.Parse(formDataValue));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scans the patient's note entries for texts containing "[AU]" that were inserted within
        /// the last 31 days and not in the future, keeping the latest one; with equal times, the
        /// later row wins. For a hit, the saved form data is loaded, and Date becomes its
        /// Festgestellt am value when present.
        /// </summary>
        private static AUData HasSavedAuInRecentThreeDays(IComponentQueryable args)
        {
            AUData values = new AUData()
            {
                Date = DateTime.MinValue,
                formData = null,
                ID = 0
            };

            var dataSet = GetPhrData(args);
            var phrTable = dataSet.Tables[0];
            int cntr = phrTable.Rows.Count;
            for (int i = 0; i < cntr; i++)
            {
                var detailText = phrTable.Rows[i]["DetailTextLong"] as string;
                DateTime? timeInf = phrTable.Rows[i]["TimeInserted"] as DateTime?;
                if (!string.IsNullOrEmpty(detailText) && detailText.Contains("[AU]"))
                {
                    // Example: with matching rows inserted 40, 10 and 2 days ago, only the last
                    // two qualify, and the one from 2 days ago is kept.
                    if (timeInf >= DateTime.Now.AddDays(-31) && timeInf <= DateTime.Now && timeInf >= values.Date)
                    {
                        values.Date = timeInf.Value;
                        values.ID = Convert.ToInt64(phrTable.Rows[i]["IDEntryDetail"]);
                    }
                }
            }

            if (values.ID > 0)
            {
                var hausarztService = ServiceManager.GetService<IHausarztPlusService>();
                values.formData = hausarztService.GetFormData(values.ID);
                string festgestelltAmDate = GetFormDataValue(values.formData, FestgestelltAmDateTimePickerIdentifier);
                if (festgestelltAmDate.Length > 0)
                {
                    values.Date = DateTime.Parse(festgestelltAmDate);
                }
            }

            return values;
        }

        /// <summary>
        /// Only ValueUpdateArgs&lt;bool&gt; and PageChangedEventArgs are handled; other args show a
        /// message and return null. The result is also null when there is no patient or the user
        /// management service is unavailable.
        /// </summary>
        private static DataSet GetPhrData(IComponentQueryable args)
        {
            DataSet dataSet = null;
            Patient patient = null;

            if (args is ValueUpdateArgs<bool>)
            {
                patient = ((ValueUpdateArgs<bool>)args).Form.BindingContext.Get<Patient>();
            }
            else if (args is PageChangedEventArgs)
            {
                patient = ((PageChangedEventArgs)args).Form.BindingContext.Get<Patient>();
            }
            else
            {
                MessageDialog.ShowInformation("Abfrage erweitern");
                return null;
            }

            var userManagement = ServiceManager.GetService<IUserManagementService>();
            if (patient != null && userManagement != null)
            {
                using (var phrService = Dorrezo.Common.Services.ServiceManager.GetService<IPhrService>())
                {
                    var orderedRequest = new PatientRecordEntryRequest
                    {
                        ClientType = AppRuntime.FeatureProvider.ClientType,
                        CostCenterId = userManagement.GetSelectedCostCenter().ID,
                        PatientId = patient.PatientID,
                        UserId = World.Instance.CurrentUser.ID,
                    };
                    orderedRequest.IncludeTypes.Add(SystemEntryType.Note);
                    orderedRequest.LastXMonth = 0;
                    dataSet = phrService.FilterAllEntries(orderedRequest);
                }
            }

            return dataSet;
        }

        private static bool UserDecideToCreateFolgebescheinigung(AUData values)
        {
            // Asks with the AU's date in short date format. ID 0 returns false without asking.
            return ((values.ID > 0) && (MessageBox.Show(String.Format(SR.AUPlugin_CreateFolgebescheinigung, values.Date.ToShortDateString()), "Frage", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes));
        }

        /// <summary>
        /// Linear search of the form set's rows by exact, case-sensitive name. Returns the first
        /// match's text value, or an empty string when the set is null, the key is empty or no row
        /// matches.
        /// </summary>
        private static string GetFormDataValue(FormSet fs, string key)
        {
            string tmpString = String.Empty;
            if (fs != null)
            {
                if (key.Length > 0)
                {
                    foreach (DataRow dr in fs.FormData)
                    {
                        if (dr[fs.FormData.NameColumn].ToString().Equals(key))
                        {
                            tmpString = dr[fs.FormData.TextValueColumn].ToString();
                            break;
                        }
                    }
                }
            }

            return tmpString;
        }
        #endregion
    }
}
