/*
 * Connects the sick-note form Muster01Rev3 to the form runtime. OnInitialize caches handlers for
 * page change, button click, checkbox change, print, save, validate and dispose. Each form
 * instance keeps an OBVINORDocContainer in the base instance list. The container is created on
 * page change, or later on print or save if still missing, and is removed on dispose. On print,
 * SendOBVINOR builds the CDA XML with CreateCDAXML, may sign it, lets the service render the
 * receipt PDFs and sets Changed. On save, OnSaving stores the document, rewrites the record entry
 * through ChangePatientRecordEntryText and prints through PrintPDFs.
 */
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Elements.ModelBuilder;
using Dorrezo.Fxr.Extensibility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using Infragistics.Win.UltraWinEditors;
using Dorrezo.Common.Cda;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.Diagnoses;
using System.IO;
using Dorrezo.Evlerio.Beo.Analyses;
using System.Windows.Forms;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Beo.Sdkv;
using System.Xml;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
    /// <summary>
    /// Form plug-in for the sick-note form: builds and signs the CDA document, creates the PDF
    /// receipts, attaches them to the patient record, prints them and drives the send button.
    /// Per-form state lives in an OBVINORDocContainer keyed by the form instance id.
    /// </summary>
    public class OBVINORPluginSet : FormPluginSet
    {
        #region Member

        /// <summary>
        /// Describes one extra control to place on a form: the target form, an optional page, the
        /// element id, its caption, its position and size in form units, and the field ids it
        /// relates to. The constructor starts Fields as an empty list, so entries can be appended
        /// without a null check. AddData stays false unless an initializer sets it.
        /// </summary>
        private class DynamicCheckBox
        {
            public string FormUniqueName { get; set; }
            public string PageName { get; set; }
            public string ButtonIdentifier { get; set; }
            public string ButtonText { get; set; }
            public Point Location { get; set; }
            public Size Size { get; set; }
            public List<string> Fields { get; set; }
            public bool AddData { get; set; }

            public DynamicCheckBox()
            {
                Fields = new List<string>();
            }
        }


        /// <summary>
        /// Holds a single entry: the send button for Muster01Rev3 at (188, 757), sized 164 by 17.
        /// Its PageName is left null and its Fields list empty. The list is static, so every
        /// instance of this plug-in set shares the same entries.
        /// </summary>
        private static List<DynamicCheckBox> _CheckBoxes = new List<DynamicCheckBox>()
        {
            new DynamicCheckBox()
            {
                FormUniqueName = FormularDefinitions.Muster01Rev3.UniqueName,
                ButtonIdentifier = "OBVINORButton",
                ButtonText = "via OBVINOR versenden",
                Location = new System.Drawing.Point(188, 757),
                Size = new System.Drawing.Size(164, 17),
            },
        };

        /// <summary>
        /// Every Register method caches its installer once for each key in this array, so adding a
        /// form revision here attaches all seven handlers to it too. The checks in
        /// IsFormLoadedFromRibbon and DisableAllViewElements still compare against Muster01Rev3 by
        /// name and ValidFrom.
        /// </summary>
        private static readonly FormResolutionKey[] _FormResolutionKeys = new FormResolutionKey[] { FormularDefinitions.Muster01Rev3 };
        /// <summary>
        /// CreateCDAXML reads these six diagnosis selectors in this order and turns each one that
        /// returns a diagnosis into its own concern entry. Selectors that return null are skipped,
        /// so gaps between filled selectors do not matter.
        /// </summary>
        private static readonly string[] _SelectorIds = new string[] { "diagnose1", "diagnose2", "diagnose3", "diagnose4", "diagnose5", "diagnose6" };
        /// <summary>
        /// Each id here gets a state-changed handler bound to OnCheckboxChanged. That handler's
        /// switch matches the literal "cbOBVINOR", so renaming the id needs both places changed.
        /// </summary>
        private static readonly string[] _CheckBoxIDs = new string[] { "cbOBVINOR" };
        /// <summary>
        /// Each id gets a click handler bound to OnButtonClicked. OnButtonClicked and
        /// ShowOBVINORElements both use the literal "pbOBVINOR" as well, so a rename must touch all
        /// three.
        /// </summary>
        private static readonly string[] _ButtonIDs = new string[] { "pbOBVINOR" };

        /// <summary>
        /// These are element ids on the sick-note form. CreateCDAXML reads most of the same fields
        /// through literal strings with equal values, such as "artRadio", "Endbescheinigung",
        /// "Datum" and "Woche". Changing an id here alone therefore does not change what the CDA
        /// builder reads.
        /// </summary>
        private const string ErstbescheinigungRadioButtonIdentifier = "artRadio";

        private const string FolgebescheinigungRadioButtonIdentifier = "artRadio2";

        private const string ArbeitsunfaehigSeitDateTimePickerIdentifier = "ArbeitsunfaehigSeit";

        private const string ArbeitsunfaehigBisDateTimePickerIdentifier = "ArbeitsunfaehigBis";

        private const string FestgestelltAmDateTimePickerIdentifier = "FestgestelltAm";

        private const string DatumDateTimePickerIdentifier = "Datum";

        private const string GroupUnfallIdentifier = "unfall";

        private const string ArbeitsunfallRadioButtonIdentifier = "arbeits";

        private const string DiagnosisTextTextBoxIdentifier = "txtDiagnose";

        private const string UnfallfolgenRadioButtonIdentifier = "Unfallfolgen";

        private const string VersorgungsleidenCheckBoxIdentifier = "Versorgungsleiden";

        private const string RehaCheckBoxIdentifier = "Reha";

        private const string WiedereingliederungCheckBoxIdentifier = "Wiedereingliederung";

        private const string SonstigeCheckBoxIdentifier = "Sonstige";

        private const string SonstigeTextBoxIdentifier = "txtSonstige";

        private const string KrankheitsfallIdentifier = "Krankheitsfall";

        private const string WocheCheckBoxIdentifier = "Woche";
        private const string EndbescheinigungCheckBoxIdentifier = "Endbescheinigung";
        /// <summary>
        /// CreateCDAXML reads this checkbox through the constant to decide the D-ARZT accident
        /// code. The matching text box id is not read by the builder.
        /// </summary>
        private const string DurchgangsarztZugewiesenCheckboxIdentifier = "DurchgangsArztZugewiesen";
        private const string DurchgangsarztZugewiesenTextboxIdentifier = "tbDurchgangsarztZugewiesen";
          
        #endregion

        #region Methods
        #region Protected

        /// <summary>
        /// Registers all seven hook kinds and then calls the base initialisation last. Each
        /// Register call adds one installer per element id, or one for a form-wide point, for every
        /// key in _FormResolutionKeys.
        /// </summary>
        protected override void OnInitialize(IFormFactoryService formService)
        {
            RegisterButtonPlugin(formService);
            RegisterCheckboxPlugin(formService);
            RegisterClosePlugin(formService);
            RegisterFormLoadPlugin(formService);
            RegisterFormPrintPlugin(formService);
            RegisterFormValidating(formService);
            RegisterSavingPlugin(formService);
            base.OnInitialize(formService);

        }

        #endregion

        #region Private

        #region Register Instance


        /// <summary>
        /// Builds one mouse-click installer per button id, bound to OnButtonClicked, and caches
        /// that same installer for every form key. With one id and one key, this makes a single
        /// cache call.
        /// </summary>
        private void RegisterButtonPlugin(IFormFactoryService formService)
        {
            foreach (string buttonId in _ButtonIDs)
            {
                IPluginContextInstaller pluginContextInstaller = Dorrezo.Fxr.Extensibility.Dsl.At.MouseClickPluginPoint().OnButton(buttonId).Plugin(OnButtonClicked);
                foreach (FormResolutionKey formResolution in _FormResolutionKeys)
                {
                    formService.CachePlugin(formResolution, pluginContextInstaller);
                }
            }
        }

        /// <summary>
        /// Same pattern as the button registration, but for the state-changed point, so ticking or
        /// unticking cbOBVINOR reaches OnCheckboxChanged with the new boolean value.
        /// </summary>
        private void RegisterCheckboxPlugin(IFormFactoryService formService)
        {
            foreach (string checkboxId in _CheckBoxIDs)
            {
                IPluginContextInstaller pluginContextInstaller = Dorrezo.Fxr.Extensibility.Dsl.At.StateChangedPluginPoint().OnCheckbox(checkboxId).Plugin(OnCheckboxChanged);
                foreach (FormResolutionKey formResolution in _FormResolutionKeys)
                {
                    formService.CachePlugin(formResolution, pluginContextInstaller);
                }
            }
        }

        /// <summary>
        /// The form-disposing point drives OnFormClosed, which removes this instance's container
        /// from the instance list when the form goes away.
        /// </summary>
        private void RegisterClosePlugin(IFormFactoryService formService)
        {
            IPluginContextInstaller pluginContextInstaller = Dorrezo.Fxr.Extensibility.Dsl.At.FormDisposingPluginPoint().Plugin(OnFormClosed);
            foreach (FormResolutionKey formResolution in _FormResolutionKeys)
            {
                formService.CachePlugin(formResolution, pluginContextInstaller);
            }
        }

        /// <summary>
        /// OnLoaded hangs on the page-changed point, so the container setup and ShowOBVINORElements
        /// run whenever that point fires for this form.
        /// </summary>
        private void RegisterFormLoadPlugin(IFormFactoryService formService)
        {
            IPluginContextInstaller pluginContextInstaller = Dorrezo.Fxr.Extensibility.Dsl.At.FormPageChangedPluginPoint().Plugin(OnLoaded);
            foreach (FormResolutionKey formResolution in _FormResolutionKeys)
            {
                formService.CachePlugin(formResolution, pluginContextInstaller);
            }
        }

        /// <summary>
        /// The printing point drives OnPrinting, which runs the whole send, sign and PDF flow
        /// before the form is printed or saved.
        /// </summary>
        private void RegisterFormPrintPlugin(IFormFactoryService formService)
        {
            IPluginContextInstaller pluginContextInstaller = Dorrezo.Fxr.Extensibility.Dsl.At.FormPrintingPluginPoint().Plugin(OnPrinting);
            foreach (FormResolutionKey formResolution in _FormResolutionKeys)
            {
                formService.CachePlugin(formResolution, pluginContextInstaller);
            }
        }

        /// <summary>
        /// Hooks OnFormValidating to the validating point for the same form keys.
        /// </summary>
        private void RegisterFormValidating(IFormFactoryService formService)
        {
            IPluginContextInstaller pluginContextInstaller = Dorrezo.Fxr.Extensibility.Dsl.At.FormValidatingPluginPoint().Plugin(OnFormValidating);
            foreach (FormResolutionKey formResolution in _FormResolutionKeys)
            {
                formService.CachePlugin(formResolution, pluginContextInstaller);
            }
        }

        /// <summary>
        /// The saving point drives OnSaving. It stores and prints only what OnPrinting marked
        /// through the container's Changed flag, so the two hooks work as a pair.
        /// </summary>
        private void RegisterSavingPlugin(IFormFactoryService formService)
        {
            IPluginContextInstaller pluginContextInstaller = Dorrezo.Fxr.Extensibility.Dsl.At.FormSavingPluginPoint().Plugin(OnSaving);
            foreach (FormResolutionKey formResolution in _FormResolutionKeys)
            {
                formService.CachePlugin(formResolution, pluginContextInstaller);
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Removes this instance's OBVINORDocContainer from the base instance list. OnPrinting and
        /// OnSaving build a fresh container if they later find none for an id.
        /// </summary>
        private void OnFormClosed(FormEventArgs args)
        {
            RemoveInstanceObjectsFromInstanceList(args.InstanceId);
        }

        /// <summary>
        /// The container must be registered before ShowOBVINORElements, because that method looks it
        /// up by instance id and casts without a null check.
        /// </summary>
        private void OnLoaded(PageChangedEventArgs args)
        {
            OBVINORDocContainer container = new OBVINORDocContainer();
            InitializeFormPluginContainer(container, args);

            // Runs after the container is set up and reads the bound patient, provider, cost
            // centre, service and schein through the container's form.
            ShowOBVINORElements(args);
        }

        /// <summary>
        /// Answers from the form info service's last opened form, not from the current instance. It
        /// returns IsLoadedFromMenu only when that form's unique name and ValidFrom both equal
        /// those of Muster01Rev3. It returns false when no form was opened or another form or
        /// revision was.
        /// </summary>
        private bool IsFormLoadedFromRibbon()
        {
            IFormInfoService formInfoService = ServiceManager.GetService<IFormInfoService>();
            Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormInfo formInfo = formInfoService.LastOpenedForm;
            if (formInfo != null && formInfo.UniqueName.Equals(FormularDefinitions.Muster01Rev3.UniqueName) && formInfo.ValidFrom.Equals(FormularDefinitions.Muster01Rev3.ValidFrom))
            {
                return formInfo.IsLoadedFromMenu;
            }

            return false;
        }

        /// <summary>
        /// Locks the form's view elements only when the last opened form is this revision and
        /// carries OBVINOR form info; otherwise it does nothing.
        /// </summary>
        private void DisableAllViewElements()
        {

            // The service is asked on each call, so the lock goes to whichever form info was
            // registered as last opened, not to a form instance passed in.
            IFormInfoService formInfoService = ServiceManager.GetService<IFormInfoService>();
            Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormInfo formInfo = formInfoService.LastOpenedForm;
            if (formInfo != null && formInfo.UniqueName.Equals(FormularDefinitions.Muster01Rev3.UniqueName) && formInfo.ValidFrom.Equals(FormularDefinitions.Muster01Rev3.ValidFrom))
            {
                Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.FormInfo.OBVINORFormInfo obvinorFormInfo = formInfo as Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.FormInfo.OBVINORFormInfo;
                if (obvinorFormInfo != null)
                {
                    obvinorFormInfo.DisableAllViewElements();
                }
            }
        }

        private void OnFormValidating(FormEventArgs args)
        {
            
        }

        /// <summary>
        /// Keeps the "other recipient" checkbox and its text in step with cbOBVINOR: checking cbOBVINOR
        /// sets the marker text SR.OBVINOR_eAUDontSendTo, unchecking clears both. It does nothing when
        /// either control is missing.
        /// </summary>
        static void OnCheckboxChanged(ValueUpdateArgs<bool> args)
        {            
            // Looks the checkbox up again by the source id, so the switch works on the form
            // element. A source that is not a CheckBox gives null and the handler returns without
            // change.
            Dorrezo.Fxr.Elements.CheckBox checkbox = args.FindByIdAndCast<Dorrezo.Fxr.Elements.CheckBox>(args.Source.Id);
            if (checkbox != null)
            {
                string id = checkbox.Id;
                switch (id)
                {
                    // Only cbOBVINOR is handled. Any other checkbox id registered later would fall
                    // through this switch untouched.
                    case "cbOBVINOR":
                        Dorrezo.Fxr.Elements.CheckBox sonstigeCheckBox = args.FindByIdAndCast<Dorrezo.Fxr.Elements.CheckBox>(SonstigeCheckBoxIdentifier);
                         Dorrezo.Fxr.Elements.TextBox txtSonstigerVersand = args.FindByIdAndCast<Dorrezo.Fxr.Elements.TextBox>(SonstigeTextBoxIdentifier);
                        if (sonstigeCheckBox != null && txtSonstigerVersand != null)
                        {
                            // Only an already checked "other" box is cleared, so unchecking cbOBVINOR
                            // never wipes a text the box does not show.
                            if(args.NewValue == false)
                            {
                                if(sonstigeCheckBox.Checked)
                                {
                                    sonstigeCheckBox.Checked = false;
                                    txtSonstigerVersand.Text = string.Empty;
                                }
                            }
                            else
                            {
                                if(!sonstigeCheckBox.Checked)
                                {
                                    sonstigeCheckBox.Checked = true;
                                    txtSonstigerVersand.Text = SR.OBVINOR_eAUDontSendTo;
                                }
                            }
                            
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// The button's attachment file name holds the form instance id set in ShowOBVINORElements; it
        /// is used to find the container.
        /// </summary>
        private void OnButtonClicked(MouseArgs args)
        {
            List<SystemEntryType> systemEntryTypes = new List<SystemEntryType>();
            if (args.Source is Dorrezo.Fxr.Elements.Button)
            {
                Dorrezo.Fxr.Elements.Button button = args.Source as Dorrezo.Fxr.Elements.Button;

                switch (button.Id)
                {
                    case "pbOBVINOR":
                        // Without an attachment the id stays empty, and the container lookup below
                        // runs with an empty key.
                        string instanceId = string.Empty;
                        if (button.Attachment != null)
                        {
                            instanceId = button.Attachment.FileName;
                        }
                        OBVINORDocContainer obvinorDocContainer = (OBVINORDocContainer)GetInstanceObjectsFromInstanceList(instanceId);
                        ReferenceRecord identity = obvinorDocContainer.Form.Identity as ReferenceRecord;

                        if (identity != null)
                        {
                            IHausarztPlusService hausarztPlusService = obvinorDocContainer.Form.BindingContext.Get<IHausarztPlusService>();
                            long idEntryDetail = identity.DetailId;
                            DailyListRequest drlr = new DailyListRequest();
                            // A detail id of zero or less, as on a form that was never saved,
                            // becomes the filter value -1 for the document query.
                            drlr.FilterId = (idEntryDetail > 0) ? idEntryDetail : -1;
                            List<OBVINORDocument> listObvinorDocuments = (hausarztPlusService.DocumentFromDB(drlr));
                            // The bound patient, schein, cost centre and provider are read only
                            // when exactly one OBVINOR document matches the record. No match or
                            // several matches skip this block.
                            if (listObvinorDocuments != null && listObvinorDocuments.Count == 1)
                            {
                                Patient patient = obvinorDocContainer.Form.BindingContext.Get<Patient>();
                                IvSchein schein = obvinorDocContainer.Form.BindingContext.Get<Schein>() as IvSchein;
                                CostCenter costCenter = obvinorDocContainer.Form.BindingContext.Get<CostCenter>();
                                CareProvider careProvider = obvinorDocContainer.Form.BindingContext.Get<CareProvider>();
                            }
                        }
                        break;

                    default:
                        break;
                }
            }
        }


        /// <summary>
        /// Returns the tracked client form only while IsTrackedInstanceAlive reports the id as
        /// alive. Otherwise it returns null, so callers must check for null.
        /// </summary>
        private IClientForm GetTrackedForm(string instanceId)
        {
            IClientForm cf = null;

            if (IsTrackedInstanceAlive(instanceId))
            {
                cf = FindTrackedInstance(instanceId);
            }

            return cf;
        }

        /// <summary>
        /// Sets PreventFromPrintButSave on the live client form for this instance. SendOBVINOR
        /// calls it when signing is cancelled or fails, and OnPrinting calls it for an unsaved form
        /// that is not new. A dead or unknown instance is ignored.
        /// </summary>
        private void CancelPrintOfActualForm(string instanceId)
        {
            IClientForm cf = GetTrackedForm(instanceId);
            if (cf != null)
            {
                cf.PreventFromPrintButSave = true;
            }
        }

        private void ShowOBVINORElements(FormEventArgs args)
        {
            OBVINORDocContainer obvinorDocContainer = (OBVINORDocContainer)GetInstanceObjectsFromInstanceList(args.InstanceId);
            Patient patient = obvinorDocContainer.Form.BindingContext.Get<Patient>();
            CareProvider careProvider = obvinorDocContainer.Form.BindingContext.Get<CareProvider>();
            CostCenter costCenter = obvinorDocContainer.Form.BindingContext.Get<CostCenter>();
            IHausarztPlusService hausarztPlusService = obvinorDocContainer.Form.BindingContext.Get<IHausarztPlusService>();
            IvSchein schein = obvinorDocContainer.Form.BindingContext.Get<Schein>() as IvSchein;

            // The caption is the same in every case. Only visibility and enabled state vary, and
            // both are true only when hasButtonVisible holds and the stored document is in state
            // Sent.
            string buttonText = "erneut via OBVINOR senden";
            bool active = false;

            // An IvSchein is required and the service must report OBVINOR functions for the patient;
            // the service itself is not null-checked here.
            bool hasButtonVisible = (schein != null && hausarztPlusService.CheckForOBVINORFunctions(patient));
            if (hasButtonVisible)
            {
                ReferenceRecord identity = obvinorDocContainer.Form.Identity as ReferenceRecord;
                if (identity != null)
                {
                    long idEntryDetail = identity.DetailId;
                    DailyListRequest drlr = new DailyListRequest();
                    // Unsaved forms, with a detail id of 0 or less, query with FilterId -1.
                    drlr.FilterId = (idEntryDetail > 0) ? idEntryDetail : -1;
                    List<OBVINORDocument> listObvinorDocuments = (hausarztPlusService.DocumentFromDB(drlr));
                    // Zero or several matching documents leave active false, so the button stays
                    // hidden and the view elements stay editable.
                    if (listObvinorDocuments != null && listObvinorDocuments.Count == 1)
                    {                       
                        switch (listObvinorDocuments[0].State)
                        {
                            // A document that was only printed keeps the form editable and the
                            // button hidden.
                            case OBVINORDocumentState.Printed:
                                break;
                            // A signed but unsent document locks the form only if the patient's
                            // contract offers the OBVINOR1593 software function for this cost
                            // centre and the insurer's IK. Without a KVK an empty IK is passed.
                            // Without a participation or contract the lock is skipped. The button
                            // stays hidden either way.
                            case OBVINORDocumentState.Signature:
                                bool isSoftwareActive = false;
                                if (schein != null && schein.PatientParticipation != null)
                                {
                                    IntegratedCareContract integratedCareContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(schein.PatientParticipation.IdentifyingContractName);
                                    if (integratedCareContract != null)
                                    {
                                        KVK kVK = patient.GetKvk();
                                        isSoftwareActive = integratedCareContract.hasSoftwareFunction(costCenter, "OBVINOR1593", kVK != null ? kVK.IK : string.Empty);
                                    }


                                }

                                if (!isSoftwareActive)
                                {
                                    break;
                                }

                                DisableAllViewElements();
                                break;
                            // A sent document both locks the form and makes the button visible and
                            // enabled, so the user can send it again.
                            case OBVINORDocumentState.Sent:
                                active = true;
                                DisableAllViewElements();
                                break;
                        }
                    }
                }
            }

            // A form without pbOBVINOR skips only the button update; any lock applied above still
            // holds.
            Dorrezo.Fxr.Elements.Button button = args.FindByIdAndCast<Dorrezo.Fxr.Elements.Button>("pbOBVINOR");
            if (button != null)
            {
                button.Visible = (hasButtonVisible && active);
                button.Enabled = (hasButtonVisible && active);
                button.Text = buttonText;
                button.Attachment = new Dorrezo.Fxr.Elements.Attachment() { FileName = args.InstanceId };
            }
        }
        /// <summary>
        /// Runs the eAU flow for one print and returns true once the service has produced the
        /// receipt PDFs. It returns false when there is no container, when signing is cancelled or
        /// reports errors, or when an exception is caught and shown. rowId is the record's detail
        /// id, or 0 for a new form. It serves as the database filter, the document's RowId and, for
        /// new documents on the send path, its identifier.
        /// </summary>
        private bool SendOBVINOR(FormEventArgs args, long rowId)
        {
            bool ret = false;
            OBVINORDocContainer obvinorDocContainer = (OBVINORDocContainer)GetInstanceObjectsFromInstanceList(args.InstanceId);
            if (obvinorDocContainer != null)
            {
                try
                {
                    Patient patient = obvinorDocContainer.Form.BindingContext.Get<Patient>();
                    IHausarztPlusService hausarztPlusService = obvinorDocContainer.Form.BindingContext.Get<IHausarztPlusService>();
                    IvSchein schein = obvinorDocContainer.Form.BindingContext.Get<Schein>() as IvSchein;
                    CostCenter costCenter = obvinorDocContainer.Form.BindingContext.Get<CostCenter>();
                    CareProvider careProvider = obvinorDocContainer.Form.BindingContext.Get<CareProvider>();

                    // Starts from the provider's own participation. The emergency check and the
                    // question dialog below may change this decision.
                    bool sendOBVINOR = careProvider.OBVINORParticipation;
                    bool showQuestionDialog = true;
                    // The emergency flag and date live in the cost centre's /System/OBVINOR/
                    // properties.
                    IPropertyContainer propertyContainer = AppRuntime.PropertyService.GetPropertyContainer(costCenter.ID, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath("/System/OBVINOR/")));

                    // Emergency mode turns off sending and the question dialog for one day after
                    // the stored date. Example: a date stored as yesterday 09:00 blocks until
                    // today 09:00. After that, both properties are cleared and saved, so later
                    // prints skip this branch. An empty or unparsable date leaves both properties
                    // untouched, and the normal decision applies.
                    if (propertyContainer.GetBoolean("EmergencyCase", false))
                    {
                        DateTime dtEmergencyCaseDate = DateTime.MinValue;
                        // The stored text is parsed with the current culture, so it must be
                        // written in a format that culture accepts.
                        if (DateTime.TryParse(propertyContainer.GetString("EmergencyCaseDate", string.Empty), out dtEmergencyCaseDate) && dtEmergencyCaseDate != DateTime.MinValue)
                        {
                            if (dtEmergencyCaseDate.AddDays(1) > DateTime.Now)
                            {
                                sendOBVINOR = false;
                                showQuestionDialog = false;
                            }
                            else
                            {
                                propertyContainer.SetBoolean("EmergencyCase", false);
                                propertyContainer.SetProperty("EmergencyCaseDate", string.Empty);
                                AppRuntime.PropertyService.SaveProperties(propertyContainer);
                            }
                        }
                    }

                    // A non-participating provider is asked only if another provider in the cost
                    // centre participates. The provider's OBVINORDefaulteAU setting picks the default
                    // button.
                    if (showQuestionDialog && !careProvider.OBVINORParticipation && GetCareProviderWithOBVINORParticipation(costCenter, careProvider) != null && GetCareProviderWithOBVINORParticipation(costCenter, careProvider).OBVINORParticipation)
                    {
                        // Yes switches to sending. No keeps sendOBVINOR false, so the else branch
                        // further down prints the receipts from an unsigned CDA document. The
                        // provider's OBVINORDefaulteAU flag only decides which button has the
                        // focus.
                        if (MessageDialog.YesNo((Control)null, "Möchten Sie eine eAU über die IT-Vernetzung erstellen (JA) oder aber eine 'normale'/herkömmliche  AU ausdrucken (NEIN)?", careProvider.OBVINORDefaulteAU ? MessageBoxDefaultButton.Button1 : MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            sendOBVINOR = true;
                        }
                    }

                    if (sendOBVINOR)
                    {
                        // From here the cost centre's participating provider is the author and
                        // signer. For a participating provider this is the same object; otherwise
                        // it is the first participating colleague.
                        careProvider = GetCareProviderWithOBVINORParticipation(costCenter, careProvider);
                        // The main window, if the layout manager has one, becomes the owner of the
                        // password dialog; otherwise null is passed.
                        LayoutManagerBase layoutManager = obvinorDocContainer.Form.BindingContext.Get<LayoutManagerBase>();
                        IWin32Window win = null;
                        if (layoutManager != null && layoutManager.MainWindow != null)
                        {
                            win = layoutManager.MainWindow;
                        }

                        // A document already held in the container from an earlier print of this
                        // instance is reused. The database query and the new document below are
                        // then skipped.
                        OBVINORDocument obvinorDocument = obvinorDocContainer.Document;
                        if (obvinorDocument == null)
                        {

                            // Looks up a stored document by cost centre, provider, patient and
                            // record. A new form with rowId 0 filters with -1.
                            DailyListRequest drlr = new DailyListRequest();
                            drlr.CostCenterId = costCenter.ID;
                            drlr.CareProviderId = (int)careProvider.ID;
                            drlr.PatientId = (int)patient.PatientID;
                            drlr.FilterId = (rowId > 0) ? rowId : -1;
                            List<OBVINORDocument> listObvinorDocuments = (hausarztPlusService.DocumentFromDB(drlr));
                            // With nothing stored yet, a fresh document starts in state Printed.
                            // Its identifier is the row id as text, so a new form's document gets
                            // "0".
                            if (listObvinorDocuments == null || listObvinorDocuments.Count == 0)
                            {
                                obvinorDocument = new OBVINORDocument();
                                obvinorDocument.CareProviderId = careProvider.ID;
                                obvinorDocument.CostCenterId = costCenter.ID;
                                obvinorDocument.PatientId = patient.PatientID;
                                obvinorDocument.RowId = rowId;
                                obvinorDocument.State = OBVINORDocumentState.Printed;
                                obvinorDocument.DataType = OBVINORDataType.eAUCDA;
                                obvinorDocument.DocumentIdentificator = rowId.ToString();
                            }
                            else
                            {
                                // When several documents match, the first one returned is taken.
                                obvinorDocument = listObvinorDocuments[0];
                            }
                            obvinorDocContainer.Document = obvinorDocument;

                        }
                        // A document that already has a SignatureDate is not signed again; only
                        // the PDF step below runs for it.
                        bool doSignature = (obvinorDocument != null) && obvinorDocument.SignatureDate != null;
                        bool doSend = (obvinorDocument != null) && obvinorDocument.SendDate != null;
                        bool printAfterSignature = true;

                        if (!doSignature && obvinorDocument != null)
                        {                            
                            // The code treats the returned key as the password and the value as
                            // the provider who signs. If the value is not null but the password is
                            // empty, neither branch below runs. Signing is then skipped, yet
                            // printAfterSignature stays true, so the PDF step still runs.
                            KeyValuePair<string, CareProvider> kvpSignaturePW = hausarztPlusService.EnterSignaturePassword(careProvider, win);
                            // A null provider means the dialog produced no signer. Printing is
                            // cancelled, and for a saved record UpdateDynformRowEntry is called
                            // with false further down, while ret stays false.
                            if (kvpSignaturePW.Value == null)
                            {
                                printAfterSignature = false;
                                CancelPrintOfActualForm(obvinorDocContainer.InstanceId);
                            }
                            else if (kvpSignaturePW.Value != null && !string.IsNullOrEmpty(kvpSignaturePW.Key))
                            {
                                // If a different provider signed in the dialog, that provider is
                                // loaded by id and used for the certificate and as the CDA author.
                                if (careProvider.ID != kvpSignaturePW.Value.ID)
                                {
                                    careProvider = CareProvider.FindByID(kvpSignaturePW.Value.ID);
                                }
                                string password = kvpSignaturePW.Key;

                                // Loads the signer's certificates and uses only the first. With
                                // none, signing is skipped and the flow goes on to the PDF step
                                // with the document as it is.
                                List<OBVINORCertificate> listCertificate = hausarztPlusService.CertificateFromDB(0, careProvider.ID, true, false);
                                if (listCertificate != null && listCertificate.Count > 0)
                                {
                                    byte[] certificate = listCertificate[0].Certificate;
                                    string cdaXML = CreateCDAXML(obvinorDocContainer, costCenter, careProvider, patient, schein, rowId).Xml.OuterXml;
                                    // The XML text is turned into bytes with Encoding.Default, the
                                    // system's ANSI code page, and stored on the document that is
                                    // handed to the service for signing.
                                    obvinorDocument.CDAXMLData = Encoding.Default.GetBytes(cdaXML);

                                    // The service returns the signed document. A null result or
                                    // HasErrors shows an error, cancels printing and returns
                                    // false, so no PDFs are created and OnPrinting does not set
                                    // Changed.
                                    obvinorDocument =          hausarztPlusService.SignatureCDADocument(costCenter.ID, careProvider.ID, patient.PatientID, certificate, password, obvinorDocument, false);
                                    if (obvinorDocument != null && !obvinorDocument.HasErrors)
                                    {
                                        doSignature = true;
                                    }
                                    else
                                    {
                                        if (obvinorDocument != null)
                                        {
                                            MessageDialog.ShowError("Beim Signieren des CDAXML-Dokumentes sind Fehler aufgetreten:" + Environment.NewLine + obvinorDocument.ErrorMessage);
                                        }
                                        else
                                        {
                                            MessageDialog.ShowError("Beim Signieren des CDAXML-Dokumentes ist ein Fehler aufgetreten!");                                            
                                        }
                                        CancelPrintOfActualForm(obvinorDocContainer.InstanceId);

                                        return false;
                                    }
                                    if (obvinorDocument != null)
                                    {
                                        obvinorDocContainer.Document = obvinorDocument;
                                    }
                                }
                            }
                        }

                        if (printAfterSignature && obvinorDocument != null)
                        {
                            // Renders the receipt PDFs from the document and keeps the returned
                            // document in the container for OnSaving. This call differs from the
                            // non-sending call further down only in its first flag, which is false
                            // here.
                            obvinorDocument = hausarztPlusService.CreateAUPDF(costCenter.ID, careProvider.ID, obvinorDocument, false, true, true, false);
                            if (obvinorDocument != null)
                            {
                                obvinorDocContainer.Document = obvinorDocument;
                            }
                            // ret is already true before the info and warning messages, so showing
                            // them does not change the result.
                            ret = true;

                            if (obvinorDocument.HasInfos)
                            {
                                MessageDialog.ShowInformation(obvinorDocument.InfoMessage);
                            }
                            if (obvinorDocument.HasWarnings)
                            {
                                MessageDialog.ShowWarning(obvinorDocument.WarningMessage);
                            }
                            ret = true;
                        }
                        else if (!printAfterSignature && rowId > 0)
                        {
                            // With signing cancelled on a saved record, the service's
                            // UpdateDynformRowEntry is called for the row with false, and the
                            // method returns false.
                            hausarztPlusService.UpdateDynformRowEntry(rowId, false);
                        }
                    }
                    else
                    {
                        // Without sending, the CDA is still built and attached as the data for
                        // CreateAUPDF. The new document gets an empty identifier and is never
                        // looked up in the database or reused from the container.
                        string cdaXML = CreateCDAXML(obvinorDocContainer, costCenter, careProvider, patient, schein, rowId).Xml.OuterXml;
                        OBVINORDocument obvinorDocument = new OBVINORDocument();
                        obvinorDocument.CareProviderId = careProvider.ID;
                        obvinorDocument.CostCenterId = costCenter.ID;
                        obvinorDocument.PatientId = patient.PatientID;
                        obvinorDocument.RowId = rowId;
                        obvinorDocument.State = OBVINORDocumentState.Printed;
                        obvinorDocument.DataType = OBVINORDataType.eAUCDA;
                        obvinorDocument.DocumentIdentificator = string.Empty;
                        obvinorDocument.CDAXMLData = Encoding.Default.GetBytes(cdaXML);
                        // Called with true as its first flag, unlike the sending path; the other
                        // three flags are the same.
                        obvinorDocument = hausarztPlusService.CreateAUPDF(costCenter.ID, careProvider.ID, obvinorDocument, true, true, true, false);
                        if (obvinorDocument != null)
                        {
                            obvinorDocContainer.Document = obvinorDocument;
                        }

                        if (obvinorDocument.HasInfos)
                        {
                            MessageDialog.ShowInformation(obvinorDocument.InfoMessage);
                        }
                        if (obvinorDocument.HasWarnings)
                        {
                            MessageDialog.ShowWarning(obvinorDocument.WarningMessage);

                        }
                        // The confirmation says the PDFs are attached to the record entry. The
                        // attaching itself happens later in ChangePatientRecordEntryText, during
                        // OnSaving.
                        MessageDialog.ShowInformation("Die AU wurde erstellt." + Environment.NewLine + "Die entsprechenden PDfs sind in der Karteikarte an den Eintrag angefügt");
                        ret = true;
                    }

                }
                catch(Exception ex)
                {
                    // Any exception becomes a plain error message and the method returns false.
                    // OnPrinting then leaves Changed unset, so the following save neither stores
                    // nor prints anything.
                    MessageDialog.ShowError(ex.Message);                    
                }
            }
            return ret;
        }

        /// <summary>
        /// Prints the eAU receipts through the central print settings. If the document carries any
        /// PDF bytes, those are printed; otherwise the files attached to the document's record
        /// entry are used. Both paths show the print settings dialog before anything is printed.
        /// </summary>
        private void PrintPDFs(OBVINORDocument doc)
        {            
            if((doc.DataPDFEmployer != null) || 
               (doc.DataPDFHealthInsurance != null) ||
               (doc.DataPDFPatient != null))
            {
                IPdfHandlingService pdfService = ServiceManager.GetService<IPdfHandlingService>();
                if (pdfService != null)
                {
                    using (IPrintService printService = ServiceManager.GetService<IPrintService>())
                    {
                        IPrintDocumentDescriptor descr = null;

                        // The descriptor uses the document's cost centre id as both document id
                        // and cost centre id, with a fixed name, type and caption.
                        descr = new CentralPrintItem
                        {
                            UserID = World.Instance.CurrentUser.ID,
                            ServiceGUID = "",
                            DocumentID = doc.CostCenterId,
                            DocumentName = "AU",
                            DocumentType = "eAU",
                            CostCenterID = doc.CostCenterId,
                            DocumentTypeCaption = "AU"
                        };

                        if (printService == null)
                        {
                            throw new Exception("print service not found.");
                        }

                        ProfileSettingsResult result = printService.CreatePrintSettings(descr);
                        // The result of ShowPrintSettings replaces the one from
                        // CreatePrintSettings, and its IsPrintingAllowed decides whether anything
                        // is printed.
                        result = printService.ShowPrintSettings(descr);

                        if (result.IsPrintingAllowed)
                        {
                            // All receipts present go into one print job in the order patient,
                            // health insurance, employer; missing ones are skipped.
                            List<byte[]> pdfs = new List<byte[]>();
                            if(doc.DataPDFPatient != null)
                            {
                                pdfs.Add(doc.DataPDFPatient);
                            }
                            if (doc.DataPDFHealthInsurance != null)
                            {
                                pdfs.Add(doc.DataPDFHealthInsurance);
                            }
                            if (doc.DataPDFEmployer != null)
                            {
                                pdfs.Add(doc.DataPDFEmployer);
                            }

                            pdfService.PrintPDF(result.PrintingSettings.ProfilePrinterSettings, result.PrintingSettings.ProfilePageSettings, pdfs, "AU");

                        }
                    }
                }
            }
            else
            {
                // This branch runs when the document carries no PDF bytes. The files stored on the
                // Dynform record entry found through doc.RowId are printed instead.
                IPatientRecordService patientRecordService = ServiceManager.GetService<IPatientRecordService>();
                if (patientRecordService != null)
                {
                    PatientRecordEntry patientRecordEntry = patientRecordService.GetPatientRecordEntryByIdEntryDetail(doc.RowId, SystemEntryType.Dynform, null);
                    if (patientRecordEntry != null)
                    {
                        patientRecordEntry.EntryFilesWrapper = patientRecordService.GetEntryFilesByEntry(patientRecordEntry.IdEntry, null);
                        if (patientRecordEntry.EntryFiles != null && patientRecordEntry.EntryFiles.Count > 0)
                        {
                            IPdfHandlingService pdfService = ServiceManager.GetService<IPdfHandlingService>();
                            if (pdfService != null)
                            {
                                using (IPrintService printService = ServiceManager.GetService<IPrintService>())
                                {
                                    IPrintDocumentDescriptor descr = null;

                                    descr = new CentralPrintItem
                                    {
                                        UserID = World.Instance.CurrentUser.ID,
                                        ServiceGUID = "",
                                        DocumentID = doc.CostCenterId,
                                        DocumentName = "AU",
                                        DocumentType = "eAU",
                                        CostCenterID = doc.CostCenterId,
                                        DocumentTypeCaption = "AU"
                                    };

                                    if (printService == null)
                                    {
                                        throw new Exception("print service not found.");
                                    }

                                    ProfileSettingsResult result = printService.CreatePrintSettings(descr);
                                    result = printService.ShowPrintSettings(descr);


                                    foreach (EntryFile entryFile in patientRecordEntry.EntryFiles.Values)
                                    {
                                        // Only files kept outside the database are handled in this
                                        // loop: those with no bytes and a non-empty URL.
                                        if (entryFile.File.Length == 0 && entryFile.FileUrl.Length > 0)
                                        {
                                            string fileUrl = entryFile.FileUrl;
                                            // A %PATH%\ prefix is replaced by the cost centre's
                                            // file archive path. If that cost centre cannot be
                                            // found, the current user's first cost centre's path
                                            // is used. Example: %PATH%\eAU\a.pdf with archive path
                                            // D:\Archiv becomes D:\Archiv\eAU\a.pdf.
                                            if (fileUrl.StartsWith("%PATH%\\", StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                string path = string.Empty;
                                                CostCenter costCenter = CostCenter.FindByID(doc.CostCenterId);
                                                if (costCenter != null)
                                                {
                                                    path = costCenter.FileArchivePath;
                                                }
                                                else
                                                {
                                                    path = World.Instance.CurrentUser.CostCenters[0].FileArchivePath;
                                                }

                                                fileUrl = fileUrl.Replace(@"%PATH%\", string.Empty);
                                                fileUrl = Path.Combine(path, fileUrl);
                                            }

                                            FileInfo fileInfo = new FileInfo(fileUrl);
                                            // A file that does not exist is skipped. Printing each
                                            // existing file still depends on IsPrintingAllowed
                                            // from the settings dialog.
                                            if (fileInfo != null && fileInfo.Exists)
                                            {
                                                if (result.IsPrintingAllowed)
                                                {
                                                    pdfService.PrintPDF(result.PrintingSettings.ProfilePrinterSettings, result.PrintingSettings.ProfilePageSettings, fileInfo.FullName, "AU");
                                                }
                                            }
                                            else if (entryFile.File.Length != 0)
                                            {
                                                pdfService.Print(entryFile.File, false, false, entryFile.FileDescription);
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the eAU CDA document from the form and the bound data. The header holds human and
        /// software authors, the patient, the custodian and the legal authenticator. The body holds
        /// insurance, diagnoses, the optional accident setting, reintegration and rehab, and the
        /// incapacity period. Form values are read through cont.Args, so the container must carry
        /// the event args. rowId becomes the unique document id.
        /// </summary>
        private CdaDocument_eAU CreateCDAXML(OBVINORDocContainer cont, CostCenter costCenter, CareProvider careProvider, Patient patient, IvSchein schein, long rowId)
        {
            CdaDocument_eAU document = new CdaDocument_eAU(new ObjectIdentifier("1.2.276.0.76.3645.239"));
            string formName = cont.Form.UniqueName;
            // Only two form unique names set a title; any other name leaves DocumentTitle as
            // CdaDocument_eAU initialises it.
            switch (formName)
            {
                case "DORREZO_DE_AU":
                    document.Header.DocumentTitle = "Arbeitsunfähigkeitsbescheinigung";
                    break;
                case "Arztbrief":
                    document.Header.DocumentTitle = "Arztbrief";
                    break;
            }
            document.Header.ConfidentialityCode = new CodeElement("N", "2.16.840.1.113883.5.25");
            document.Header.DocumentType = new CodeElement("85216-0", "2.16.840.1.113883.6.1","Disability examination note");
            document.Header.LanguageInfo = new CultureInfo("de-DE");
            document.Header.SetId = new InstanceIdentifier(string.Empty, "1.2.276.0.76.3645.239", "setId");
            document.Header.UniqueDocumentId = rowId;

            Author author = new Author("1.2.276.0.76.10.2049", AuthorType.Human);
            author.TimeFormat = "yyyyMMdd";
            author.ContextControlCode = "OP";
            // The provider's first number is used as the LANR. The first ASV team number linked to
            // that LANR is added if there is one.
            author.LANR = careProvider.CareProviderNumbers.Items[0];
            if(careProvider.CareProviderNumbers.ASVNumbersForLANR(author.LANR).Count > 0)
            {
                author.ASVTeamNumber = careProvider.CareProviderNumbers.ASVNumbersForLANR(author.LANR)[0].ASVTeamNumber;
            }
            // The last two characters of the LANR select the specialty; for example, an LANR
            // ending in 01 passes "01". The LANR therefore needs at least two characters.
            author.FachGebiet(author.LANR.Substring(author.LANR.Length - 2), string.Empty);
            author.FirstName = careProvider.Vorname;
            author.Name = careProvider.Name;
            author.NameAffix = careProvider.Namenszusatz;
            author.Title = careProvider.Titel;
            
            // The human author is dated today at midnight in the format yyyyMMdd, while the
            // software author below carries the full time to the second.
            author.Erstellungsdatum = DateTime.Today;

            CdaOrganisation cdaOrganisation = new CdaOrganisation();
            cdaOrganisation.Organisationid = costCenter.BSNR;
            cdaOrganisation.Name = costCenter.Name;
            cdaOrganisation.Addresses.Add(new CdaAddress()
            {
                AddressType = CdaAddressType.office,
                City = costCenter.City,
                HouseNumber = costCenter.HouseNumber,
                PostalCode = costCenter.PostCode,
                StreetName = costCenter.Street
            });
            author.AdditionalOrganisation = cdaOrganisation;
            // Contact entries are added only when set. Fax and phone lose their spaces, so "0 12
            // 34" becomes "01234", while the e-mail address is kept as entered.
            if(!string.IsNullOrEmpty(costCenter.Email))
            {
                author.Telecoms.Add(new CdaTelecom() { TelecomType = CdaTelecomType.Email, TelecomValue = costCenter.Email });
            }
            if (!string.IsNullOrEmpty(costCenter.Fax))
            {
                author.Telecoms.Add(new CdaTelecom() { TelecomType = CdaTelecomType.Fax, TelecomValue = costCenter.Fax.Replace(" ", "") });
            }
            if (!string.IsNullOrEmpty(costCenter.Phone))
            {
                author.Telecoms.Add(new CdaTelecom() { TelecomType = CdaTelecomType.Phone, TelecomValue = costCenter.Phone.Replace(" ", "") });
            }
            document.Header.CdaAuthor = author;

            // The second author is the software itself, named after the application version and
            // stamped with the current time. IDRequired is set only on this author.
            author = new Author("1.2.276.0.76.10.2031", AuthorType.Machine);
            author.TimeFormat = "yyyyMMddHHmmss";          
            author.IDRequired = true;
            author.Name = "P4M " + AppRuntime.ApplicationVersion;
            author.Erstellungsdatum = DateTime.Now;             
            document.Header.CdaAuthorSoftware = author;            

            // The patient's KVK supplies the eGK id here and the insurer, membership, group and
            // DMP codes below, so it must be present when this runs.
            PatientRole patientRole = new PatientRole(new ObjectIdentifier("1.2.276.0.76.3.1.139.3.871"));
            patientRole.RootId = "1.2.276.0.76.10.2048";            
            patientRole.Addresses.Add(new CdaAddress() 
            { 
                AddressType = CdaAddressType.@private,
                City = patient.City,
                Country = patient.Country,
                HouseNumber = patient.HausNummer,
                PostalCode = patient.ZipCode,
                StreetName = patient.StreetOhneHN
            });

            patientRole.BirthDate = patient.BirthDayAsDateTime;
            patientRole.eGKId = patient.KVK.MembershipID;
                       
            patientRole.FirstName = patient.FirstName; ;
            patientRole.Name = patient.Name;
            patientRole.NameAffix = patient.NameAffix;
            // The contract id comes from the schein participation if there is one. Otherwise it is
            // taken from the first active participation whose contract has the OBVINOR1576 function
            // today.
            if (schein != null && schein.PatientParticipation != null)
            {
                patientRole.PatientContractId = schein.PatientParticipation.PatientParticipationId.ToString();
            }
            else
            {
                List<PatientParticipation> activeParticipations = patient.GetActiveParticipations(costCenter.ID);
                if (activeParticipations != null && activeParticipations.Exists(p => World.Instance.IntegratedCareContracts.hasContractSoftwareFunction(costCenter.ID, p.IdentifyingContractName, DateTime.Today, "OBVINOR1576")))
                {
                    // The same predicate runs twice, once in Exists and once in Find. Both pick
                    // the first matching participation in list order.
                    patientRole.PatientContractId = activeParticipations.Find(p => World.Instance.IntegratedCareContracts.hasContractSoftwareFunction(costCenter.ID, p.IdentifyingContractName, DateTime.Today, "OBVINOR1576")).PatientParticipationId.ToString();
                }
            }
            patientRole.PatientNumber = patient.PatientNumber;

            // Mobile and private phone both become Phone entries, mobile first, with spaces
            // removed as for the author's contacts.
            if (!string.IsNullOrEmpty(patient.PhoneMobile))
            {
                patientRole.Telecoms.Add(new CdaTelecom() { TelecomType = CdaTelecomType.Phone, TelecomValue = patient.PhoneMobile.Replace(" ", "") });
            }
            if (!string.IsNullOrEmpty(patient.PhonePrivate))
            {
                patientRole.Telecoms.Add(new CdaTelecom() { TelecomType = CdaTelecomType.Phone, TelecomValue = patient.PhonePrivate.Replace(" ", "") });
            }
            if (!string.IsNullOrEmpty(patient.FaxPrivate))
            {
                patientRole.Telecoms.Add(new CdaTelecom() { TelecomType = CdaTelecomType.Fax, TelecomValue = patient.FaxPrivate.Replace(" ", "") });
            }
            if (!string.IsNullOrEmpty(patient.EmailPrivate))
            {
                patientRole.Telecoms.Add(new CdaTelecom() { TelecomType = CdaTelecomType.Email, TelecomValue = patient.EmailPrivate });
            }
            patientRole.Title = patient.Title;
            document.Header.CdaPatient = patientRole;

            // The custodian repeats the cost centre's BSNR, name and office address already used
            // for the author's organisation.
            document.Header.Custodian = new CustodianOrganisation()
            {
                BSNR = costCenter.BSNR,
                Name = costCenter.Name
            };
            document.Header.Custodian.Addresses.Add(new CdaAddress() 
            { 
                AddressType = CdaAddressType.office,
                City = costCenter.City,
                HouseNumber = costCenter.HouseNumber,
                PostalCode = costCenter.PostCode,
                StreetName = costCenter.Street
            });

            // The authenticator carries the current time and the first LANR but is marked
            // notSigned. SendOBVINOR passes the finished XML to SignatureCDADocument afterwards.
            document.Header.Authenticator = new LegalAuthenticator("1.2.276.0.76.4.16");
            document.Header.Authenticator.TimeFormat = "yyyyMMdd";
            document.Header.Authenticator.FirstName = careProvider.Vorname;
            document.Header.Authenticator.Name = careProvider.Name;
            document.Header.Authenticator.SignatureDateTime = DateTime.Now; 
            document.Header.Authenticator.Signaturetype = CdaSignatureType.notSigned;
            document.Header.Authenticator.LANR = careProvider.CareProviderNumbers.Items[0];

            // artRadio true means a first certificate. Any false value from this radio, including
            // none set, is treated as a follow-up certificate.
            bool erstbescheinigung = FormPluginSet.GetValueOfRadioButton(cont.Args, "artRadio");
            string docuTitle = string.Empty;
            string docTypeCode = string.Empty;


            
            // Four codes are possible: xERST, xERST_END, xFOLGE and xFOLGE_END. Example: artRadio
            // off with Endbescheinigung ticked gives xFOLGE_END with the title "Folge- und
            // Endbescheinigung AU".
            if (erstbescheinigung)
            {
                docTypeCode = "xERST";
                docuTitle = "Erstbescheinigung AU";
                if (FormPluginSet.GetValueOfCheckBox(cont.Args, "Endbescheinigung"))
                {
                    docTypeCode = "xERST_END";
                    docuTitle = "Erst- und Endbescheinigung AU";
                }
            }
            else
            {
                docTypeCode = "xFOLGE";
                docuTitle = "Folgebescheinigung AU";
                if (FormPluginSet.GetValueOfCheckBox(cont.Args, "Endbescheinigung"))
                {
                    docTypeCode = "xFOLGE_END";
                    docuTitle = "Folge- und Endbescheinigung AU";
                }
            }
            CodeElement documentationOf = new CodeElement(docTypeCode, "1.2.276.0.76.3.1.135.8.5.5", docuTitle);
            document.Header.DocumentationOf = documentationOf;

            CdaComponent cdaComponent = null;
            CdaEntryOBS obsEntry = null;
            CdaEntryACT actEntryPOLICY = null;
            CdaEntryACT actEntry = null;
           
            // The first body component is an act whose nested POLICY act carries the insurer and
            // membership data from the patient's KVK. Coded observations for marker, person group,
            // DMP, KV assignment and, in one case, gender hang below it.
            cdaComponent = new CdaComponent();
            document.Body.Components.Add(cdaComponent);
            cdaComponent.ComponentType = ComponentType.entry;
            actEntryPOLICY = new CdaEntryACT();
            cdaComponent.Entries.Add(actEntryPOLICY);
            actEntryPOLICY.TemplateId = new InstanceIdentifier(string.Empty, "1.2.276.0.76.10.4263", "templateId"); ;
            actEntryPOLICY.IDs.Add(new InstanceIdentifier("", "1.2.276.0.76.3645.239"));
            actEntryPOLICY.Code = new CodeElement("48768-6", "2.16.840.1.113883.6.1");
            actEntryPOLICY.StatusCode = new CodeElement("completed");

                actEntry = new CdaEntryACT() { EntryNodeName = "entryRelationship", EntryTypeCode = "COMP" };
                actEntryPOLICY.EntriesRelationShip.Add(actEntry);
                    actEntry.TemplateId = new InstanceIdentifier(string.Empty, "1.2.276.0.76.10.4264", "templateId");
                    actEntry.Code = new CodeElement("POLICY", "1.2.276.0.76.3.1.135.8.5.99");
                    actEntry.StatusCode = new CodeElement("completed");

                    actEntry.Performer = new CdaPerformer();
                    // The insurer is identified by the KVK's IK and named by its KV name.
                    actEntry.Performer.IDs.Add(new InstanceIdentifier(patient.KVK.IK, "1.2.276.0.76.4.5"));

                    actEntry.Performer.AdditionalOrganisation = new CdaOrganisation() { Name = patient.KVK.KVName };

                    actEntry.Participants.Add(new CdaParticipant());
                        // The card's validity range and membership id describe the insured
                        // person's participation.
                        actEntry.Participants[0].EffectiveDateLow = patient.KVK.ValidFrom;
                        actEntry.Participants[0].EffectiveDateHigh = patient.KVK.ValidUntil;
                        actEntry.Participants[0].IDs.Add(new InstanceIdentifier(patient.KVK.MembershipID, "1.2.276.0.76.4.8"));
                        string insurantType = string.Empty;
                        // Only three insurant types get a display name. The code is always the
                        // enum's numeric value, so an unmapped type gives a numeric code with an
                        // empty name.
                        switch (patient.KVK.InsurantType)
                        {
                            case InsurantTypes.Familienangehörige:
                                insurantType = "Familienangehoerige";
                                break;
                            case InsurantTypes.Mitglieder:
                                insurantType = "Mitglieder";
                                break;
                            case InsurantTypes.Rentner:
                                insurantType = "Rentner";
                                break;
                        }
                        actEntry.Participants[0].Code = new CodeElement(((int)patient.KVK.InsurantType).ToString(), "2.16.840.1.113883.3.7.1.1", insurantType);


                    obsEntry = new CdaEntryOBS() { EntryNodeName = "entryRelationship", EntryTypeCode = "COMP" };
                    actEntry.EntriesRelationShip.Add(obsEntry);
                        obsEntry.TemplateId = new InstanceIdentifier(string.Empty, "1.2.276.0.76.10.4280", "templateId");
                        obsEntry.Code = new CodeElement("KENNZEICHEN", "1.2.276.0.76.3.1.135.8.5.99");
                        // This marker observation always carries the code "0"; nothing on the form
                        // changes it.
                        obsEntry.Value = new ValueElement("CD", string.Empty);
                        obsEntry.Value.Code = new CodeElement("0", "1.2.276.0.76.5.484", "ASV-Kennzeichen");

                    obsEntry = new CdaEntryOBS() { EntryNodeName = "entryRelationship", EntryTypeCode = "COMP" };
                    actEntry.EntriesRelationShip.Add(obsEntry);
                        obsEntry.TemplateId = new InstanceIdentifier(string.Empty, "1.2.276.0.76.10.4273", "templateId");

                        string bePers = string.Empty;
                        // The person group code is the enum value padded to two digits, so an
                        // underlying value of 4 gives "04". Values outside the four listed cases
                        // keep an empty display name.
                        switch (patient.KVK.BesPersonengruppe)
                        {
                            case BesonderePersonengruppe.BVG:
                                bePers = "BVG";
                                break;
                            case BesonderePersonengruppe.Soz:
                                bePers = "SOZ";
                                break;
                            case BesonderePersonengruppe.SVA1:
                                bePers = "SVA1";
                                break;
                            case BesonderePersonengruppe.SVA2:
                                bePers = "SVA2";
                                break;
                        }

                        obsEntry.Code = new CodeElement("PRSNGRP", "1.2.276.0.76.3.1.135.8.5.99");
                        obsEntry.Value = new ValueElement("CE", string.Empty) { Code = new CodeElement(((int)patient.KVK.BesPersonengruppe).ToString("00"), "1.2.276.0.76.5.222", bePers) };


                    obsEntry = new CdaEntryOBS() { EntryNodeName = "entryRelationship", EntryTypeCode = "COMP" };
                    actEntry.EntriesRelationShip.Add(obsEntry);
                        obsEntry.TemplateId = new InstanceIdentifier(string.Empty, "1.2.276.0.76.10.4271", "templateId");

                        string dmp = string.Empty;
                        // The DMP code follows the same scheme: the enum value as two digits, plus
                        // a display name for each listed value.
                        switch (patient.KVK.DmpKennzeichen)
                        {
                            case DMPKennzeichen.Herzinsuffizienz:
                                dmp = "HI";
                                break;
                            case DMPKennzeichen.Depression:
                                dmp = "Depression";
                                break;
                            case DMPKennzeichen.Rueckenschmerz:
                                dmp = "Rueckenschmerz";
                                break;
                            case DMPKennzeichen.nichtGesetzt:
                                dmp = "nicht gesetzt";
                                break;
                            case DMPKennzeichen.DM2:
                                dmp = "DM2";
                                break;
                            case DMPKennzeichen.BRK:
                                dmp = "BRK";
                                break;
                            case DMPKennzeichen.KHK:
                                dmp = "KHK";
                                break;
                            case DMPKennzeichen.DM1:
                                dmp = "DM1";
                                break;
                            case DMPKennzeichen.Asthma:
                                dmp = "Asthma";
                                break;
                            case DMPKennzeichen.COPD:
                                dmp = "COPD";
                                break;
                        }


                        obsEntry.Code = new CodeElement("DMP", "1.2.276.0.76.3.1.135.8.5.99");
                        obsEntry.Value = new ValueElement("CE", string.Empty) { Code = new CodeElement(((int)patient.KVK.DmpKennzeichen).ToString("00"), "1.2.276.0.76.5.223", dmp) };


                    // The KV assignment needs a BSNR. Its first two characters are read as a
                    // number, so "01..." gives 1, and passed with today's date to
                    // sdkvService.GetUkv2Okv. A null result adds no observation.
                    if(!string.IsNullOrEmpty(costCenter.BSNR))
                    {
                        ISdkvService sdkvService = ServiceManager.GetService<ISdkvService>();
                        UKV2OKV ukv2Okv = sdkvService.GetUkv2Okv(Convert.ToInt32(costCenter.BSNR.Substring(0, 2)), DateTime.Today, AppRuntime.MainWindow);
                        if (ukv2Okv != null)
                        {
                            obsEntry = new CdaEntryOBS() { EntryNodeName = "entryRelationship", EntryTypeCode = "COMP" };
                            actEntry.EntriesRelationShip.Add(obsEntry);
                            obsEntry.TemplateId = new InstanceIdentifier(string.Empty, "1.2.276.0.76.10.4275", "templateId");

                            obsEntry.Code = new CodeElement("KV-Zuordnung", "1.2.276.0.76.3.1.135.8.5.99");
                            obsEntry.Value = new ValueElement("CE", string.Empty) { Code = new CodeElement(ukv2Okv.OKV.ToString(), "1.2.276.0.76.5.233", ukv2Okv.KVKennungOkv) };
                        }
                    }

                    // Only the row id -999 adds the gender observation; other row ids, including 0
                    // for new forms, leave it out.
                    if (rowId == -999)
                    {
                        obsEntry = new CdaEntryOBS() { EntryNodeName = "entryRelationship", EntryTypeCode = "COMP" };
                        actEntry.EntriesRelationShip.Add(obsEntry);
                        obsEntry.TemplateId = new InstanceIdentifier(string.Empty, "1.2.276.0.76.10.4275", "templateId");

                        string kvName = string.Empty;
                        string gender = string.Empty;
                        // Male maps to M and female to W; unknown and not set both map to X. Any
                        // other value leaves the code and the display name empty.
                        switch(patient.Gender)
                        {
                            case GenderDef.Male:
                                gender = "M";
                                kvName = "männlich";
                                break;
                            case GenderDef.Female:
                                gender = "W";
                                kvName = "weiblich";
                                break;
                            case GenderDef.Unknown:
                                gender = "X";
                                kvName = "unbestimmt";
                                break;
                            case GenderDef.NotSet:
                                gender = "X";
                                kvName = "unbestimmt";
                                break;
                        }
                        obsEntry.Code = new CodeElement("eGK Gender", "1.2.276.0.76.3.1.135.8.5.99");
                        obsEntry.Value = new ValueElement("CD", string.Empty) { Code = new CodeElement(gender, "1.2.276.0.76.5.483", kvName) };

                    }

            // The second component is the problem section. It holds the free diagnosis text and
            // one concern entry per selected diagnosis.
            cdaComponent = new CdaComponent();
            document.Body.Components.Add(cdaComponent);
            cdaComponent.ComponentType = ComponentType.problem;

                string text = FormPluginSet.GetValueOfTextBox(cont.Args, DiagnosisTextTextBoxIdentifier);

                cdaComponent.Text = text;

                List<Dorrezo.Fxr.Elements.Diagnosis> listDiagnosis = new List<Dorrezo.Fxr.Elements.Diagnosis>();
                foreach (string ctrlId in _SelectorIds)
                {
                    // A continuous diagnosis without a date takes the date of the matching
                    // permanent diagnosis on the schein. If none matches, it takes the schein's
                    // creation date. If the service returns no list, the date stays empty. This
                    // path reads schein.ScheinId.
                    var diagnosis = FormPluginSet.GetValueOfDiagnosisSelector(cont.Args, ctrlId);
                    if(diagnosis != null)
                    {
                        if(diagnosis.IsContinuous)
                        {
                            if(diagnosis.Date == null)
                            {
                                List<PermanentScheinDiagnosis> listPermanentScheinDiagnoses = ServiceManager.GetService<IDiagnosisService>().GetPermanentDiagnosesOfSchein(schein.ScheinId, AppRuntime.MainWindow);
                                if(listPermanentScheinDiagnoses != null)
                                {
                                    PermanentScheinDiagnosis permanentScheinDiagnosis = listPermanentScheinDiagnoses.Find(p => p.PermanentDiagnosis.PermanentDiagnosisId == diagnosis.ScheinDiagnosisId);
                                    if(permanentScheinDiagnosis != null)
                                    {
                                        diagnosis.Date = permanentScheinDiagnosis.Date;
                                    }
                                    else
                                    {
                                        diagnosis.Date = schein.CreationDate;
                                    }
                                }
                            }
                        }
                        listDiagnosis.Add(diagnosis);
                    }                    
                }

                // listDiagnosis is never null here. An empty list leads to the single placeholder
                // entry in the else branch.
                if (listDiagnosis != null && listDiagnosis.Count > 0)
                {
                    foreach (var diagnosis in listDiagnosis)
                    {
                        actEntry = new CdaEntryACT();
                        cdaComponent.Entries.Add(actEntry);
                        actEntry.TemplateId = new InstanceIdentifier(string.Empty, "1.2.276.0.76.10.4265", "templateId");
                        actEntry.IDs.Add(new InstanceIdentifier("", "1.2.276.0.76.3645.239"));
                        actEntry.Code = new CodeElement("CONC", "2.16.840.1.113883.5.6");
                        // A ticked Endbescheinigung marks each concern completed; otherwise the
                        // concern is active. The placeholder entry below follows the same rule.
                        if (!FormPluginSet.GetValueOfCheckBox(cont.Args, "Endbescheinigung"))
                        {
                            actEntry.StatusCode = new CodeElement("active");
                        }
                        else
                        {
                            actEntry.StatusCode = new CodeElement("completed");
                        }
                        actEntry.EffectiveDateLow = FormPluginSet.GetValueOfDateTimePicker(cont.Args, "FestgestelltAm");

                        obsEntry = new CdaEntryOBS() { EntryNodeName = "entryRelationship", EntryTypeCode = "SUBJ" };
                        actEntry.EntriesRelationShip.Add(obsEntry);
                        obsEntry.TemplateId = new InstanceIdentifier(string.Empty, "1.2.276.0.76.10.4266", "templateId");
                        obsEntry.IDs.Add(new InstanceIdentifier("", "1.2.276.0.76.3645.239"));
                        obsEntry.Code = new CodeElement("75324-4", "2.16.840.1.113883.6.1");
                        obsEntry.StatusCode = new CodeElement("completed");
                        obsEntry.TimeFormat = "yyyyMMddHHmmss";
                        // The diagnosis date, if there is one, opens the observation's period with
                        // no end set.
                        if (diagnosis.Date != null)
                        {
                            obsEntry.EffectiveDateLow = diagnosis.Date.Value;
                            obsEntry.EffectiveDateHigh = null;
                        }

                        obsEntry.Value = new ValueElement("CD", string.Empty);
                        // Picks the date that selects the ICD code system: the Datum picker, or
                        // today if that is empty. The diagnosis's own date, when set, wins over
                        // both.
                        DateTime? timeDiagnosis = FormPluginSet.GetValueOfDateTimePicker(cont.Args, "Datum");
                        if (timeDiagnosis == null)
                        {
                            timeDiagnosis = DateTime.Today;
                        }
                        if(diagnosis.Date != null)
                        {
                            timeDiagnosis = diagnosis.Date;
                        }
                        string icdCodeSystem = string.Empty;
                        // A year not listed in this switch leaves the code system empty, so the
                        // coded diagnosis carries no system.
                        switch(timeDiagnosis.Value.Year)
                        {
                            case 2019:
                                icdCodeSystem = "1.2.276.0.76.5.477";
                                break;
                            case 2020:
                                icdCodeSystem = "1.2.276.0.76.5.486";
                                break;
                            case 2021:
                                icdCodeSystem = "1.2.276.0.76.5.502";
                                break;
                            case 2022:
                                icdCodeSystem = "1.2.276.0.76.5.518";
                                break;
                            case 2023:
                                icdCodeSystem = "1.2.276.0.76.5.530";
                                break;
                            case 2024:
                                icdCodeSystem = "1.2.276.0.76.5.537";
                                break;
                            case 2025:
                                icdCodeSystem = "1.2.276.0.76.5.548";
                                break;
                            case 2026:
                                icdCodeSystem = "1.2.276.0.76.5.554";
                                break;
                        }
                        obsEntry.Value.Code = new CodeElement(diagnosis.IcdCode, icdCodeSystem, diagnosis.DiagnosisText);
                        
                        
                        // Side localisation and diagnosis certainty each add their own qualifier,
                        // a pair of name and value codes.
                        if (!string.IsNullOrEmpty(diagnosis.SideLocalization))
                        {
                            Qualifier qualifier = null;
                            qualifier = new Qualifier();
                            obsEntry.Value.Qualifiers.Add(qualifier);
                            qualifier.Items.Add(new CodeElement("20228-3", "2.16.840.1.113883.6.1") { NodeName = "name" });
                            qualifier.Items.Add(new CodeElement(diagnosis.SideLocalization, "1.2.276.0.76.5.412") { NodeName = "value" });
                        }
                        if (!string.IsNullOrEmpty(diagnosis.DiagnosisSureness))
                        {
                            Qualifier qualifier = null;
                            qualifier = new Qualifier();
                            obsEntry.Value.Qualifiers.Add(qualifier);
                            qualifier.Items.Add(new CodeElement("8", "2.16.840.1.113883.3.7.1.0") { NodeName = "name" });
                            qualifier.Items.Add(new CodeElement(diagnosis.DiagnosisSureness, "1.2.276.0.76.3.1.1.5.1.21") { NodeName = "value" });
                            // Certainty G adds an authenticating participant with the Datum date
                            // and the first LANR. A sets the negation flag. Z ends the period at
                            // 23:59:59 of its start day, which needs EffectiveDateLow to have been
                            // set from a diagnosis date.
                            if(diagnosis.DiagnosisSureness.Equals("G"))
                            {
                                obsEntry.Participants.Add(new CdaParticipant() { EntryTypeCode = "AUTHEN" });
                                obsEntry.Participants[0].EffectiveDateLow = FormPluginSet.GetValueOfDateTimePicker(cont.Args, "Datum");
                                obsEntry.Participants[0].IDs.Add(new InstanceIdentifier(careProvider.CareProviderNumbers.Items[0], "1.2.276.0.76.4.16"));
                            }
                            else if (diagnosis.DiagnosisSureness.Equals("A"))
                            {
                                obsEntry.NegationInd = true;
                            }
                            else if (diagnosis.DiagnosisSureness.Equals("Z"))
                            {
                                obsEntry.EffectiveDateHigh = ((DateTime)obsEntry.EffectiveDateLow).AddHours(23).AddMinutes(59).AddSeconds(59);
                            }
                        }
                    }


                }
                else
                {
                    // With no diagnosis at all, one concern is still written, dated by
                    // FestgestelltAm. Its observation value is the text NullFlavour instead of a
                    // code.
                    actEntry = new CdaEntryACT();
                    cdaComponent.Entries.Add(actEntry);
                    actEntry.TemplateId = new InstanceIdentifier(string.Empty, "1.2.276.0.76.10.4265", "templateId");
                    actEntry.IDs.Add(new InstanceIdentifier("", "1.2.276.0.76.3645.239"));
                    actEntry.Code = new CodeElement("CONC", "2.16.840.1.113883.5.6");
                    if (!FormPluginSet.GetValueOfCheckBox(cont.Args, "Endbescheinigung"))
                    {
                        actEntry.StatusCode = new CodeElement("active");
                    }
                    else
                    {
                        actEntry.StatusCode = new CodeElement("completed");
                    }
                    actEntry.EffectiveDateLow = FormPluginSet.GetValueOfDateTimePicker(cont.Args, "FestgestelltAm");

                    obsEntry = new CdaEntryOBS() { EntryNodeName = "entryRelationship", EntryTypeCode = "SUBJ" };
                    actEntry.EntriesRelationShip.Add(obsEntry);
                    obsEntry.TemplateId = new InstanceIdentifier(string.Empty, "1.2.276.0.76.10.4266", "templateId");
                    obsEntry.IDs.Add(new InstanceIdentifier("", "1.2.276.0.76.3645.239"));
                    obsEntry.Code = new CodeElement("75324-4", "2.16.840.1.113883.6.1");
                    obsEntry.StatusCode = new CodeElement("completed");
                    obsEntry.EffectiveDateLow = FormPluginSet.GetValueOfDateTimePicker(cont.Args, "FestgestelltAm");
                    obsEntry.Value = new ValueElement("CD", string.Empty);
                    obsEntry.Value.Value = "NullFlavour";
                }





            // The accident code is chosen by precedence. Unfallfolgen gives ACCIDENT, otherwise
            // arbeits gives WORK-ACCIDENT. A ticked Versorgungsleiden then overrides with
            // VERSORGUNG, and a ticked Durchgangsarzt box overrides everything with D-ARZT.
            // Example: arbeits and Versorgungsleiden together give VERSORGUNG.
            string cbUnfall = string.Empty;
            if (FormPluginSet.GetValueOfRadioButton(cont.Args, "Unfallfolgen"))
            {
                cbUnfall = "ACCIDENT";
            }
            else
            {
                if (FormPluginSet.GetValueOfRadioButton(cont.Args, "arbeits"))
                {
                    cbUnfall = "WORK-ACCIDENT";
                }
            }

            if (FormPluginSet.GetValueOfCheckBox(cont.Args, "Versorgungsleiden"))
            {
                cbUnfall = "VERSORGUNG";
            }

            if (FormPluginSet.GetValueOfCheckBox(cont.Args, DurchgangsarztZugewiesenCheckboxIdentifier))
            {
                cbUnfall = "D-ARZT";
            }

            // When no code was chosen, the accident component is left out of the body entirely.
            if (!string.IsNullOrEmpty(cbUnfall))
            {
                cdaComponent = new CdaComponent();
                document.Body.Components.Add(cdaComponent);
                cdaComponent.ComponentType = ComponentType.setting;

                obsEntry = new CdaEntryOBS();
                cdaComponent.Entries.Add(obsEntry);
                obsEntry.TemplateId = new InstanceIdentifier(string.Empty, "1.2.276.0.76.10.4267", "templateId");
                obsEntry.Code = new CodeElement("ACCIDENT", "1.2.276.0.76.3.1.135.8.5.99");
                obsEntry.Value = new ValueElement("CD", string.Empty);
                obsEntry.Value.Code = new CodeElement(cbUnfall, "1.2.276.0.76.3.1.135.8.5.4");
            }

            // The activity component is always written. Its text falls back to a single space, and
            // both boolean observations are written as "true" or "false" whether ticked or not.
            cdaComponent = new CdaComponent();
            document.Body.Components.Add(cdaComponent);
            cdaComponent.ComponentType = ComponentType.physicalActivity;

            if (FormPluginSet.GetValueOfCheckBox(cont.Args, "Sonstige"))
            {
                string sonstigeText = FormPluginSet.GetValueOfTextBox(cont.Args, "txtSonstige");
                // The marker text set by the cbOBVINOR checkbox is never sent; a single space goes in
                // its place and when the box is unticked.
                if(sonstigeText != SR.OBVINOR_eAUDontSendTo)
                {
                    cdaComponent.Text = sonstigeText;
                }
                else
                {
                    cdaComponent.Text = " ";
                }
            }
            else
            {
                cdaComponent.Text = " ";
            }

                obsEntry = new CdaEntryOBS();
                cdaComponent.Entries.Add(obsEntry);
                obsEntry.TemplateId = new InstanceIdentifier(string.Empty, "1.2.276.0.76.10.4268", "templateId");
                obsEntry.Code = new CodeElement("EINGLIEDERUNG", "1.2.276.0.76.3.1.135.8.5.99");
                obsEntry.Value = new ValueElement("BL", string.Empty);
                obsEntry.Value.Value = FormPluginSet.GetValueOfCheckBox(cont.Args, WiedereingliederungCheckBoxIdentifier) ? "true" : "false";

                obsEntry = new CdaEntryOBS();
                cdaComponent.Entries.Add(obsEntry);
                obsEntry.TemplateId = new InstanceIdentifier(string.Empty, "1.2.276.0.76.10.4269", "templateId");
                obsEntry.Code = new CodeElement("REHA", "1.2.276.0.76.3.1.135.8.5.99");
                obsEntry.Value = new ValueElement("BL", string.Empty);
                obsEntry.Value.Value = FormPluginSet.GetValueOfCheckBox(cont.Args, RehaCheckBoxIdentifier) ? "true" : "false";


            // The last component is the incapacity observation, fixed at 100 percent. The Woche
            // checkbox adds an x7AU qualifier to its code.
            cdaComponent = new CdaComponent();
            document.Body.Components.Add(cdaComponent);
            cdaComponent.ComponentType = ComponentType.isIncapable;

            obsEntry = new CdaEntryOBS();
            cdaComponent.Entries.Add(obsEntry);
                obsEntry.TemplateId = new InstanceIdentifier(string.Empty, "1.2.276.0.76.10.4270", "templateId");
                obsEntry.TimeFormat = "yyyyMMddHHmmss";
                obsEntry.Code = new CodeElement("X-IATWRK", "2.16.840.1.113883.6.1");
                if (FormPluginSet.GetValueOfCheckBox(cont.Args, "Woche"))
                {
                Qualifier qualifier = new Qualifier();
                obsEntry.Code.Qualifiers.Add(qualifier);

                qualifier.Items.Add(new CodeElement("x7AU", "1.2.276.0.76.3.1.135.8.5.99") { NodeName = "name" });
                qualifier.Items.Add(new CodeElement("x7AU", "1.2.276.0.76.3.1.135.8.5.99") { NodeName = "value" });
            }
            // The period starts at ArbeitsunfaehigSeit and ends at the last second of
            // ArbeitsunfaehigBis; a Bis day at 00:00 becomes 23:59:59 of that day. An empty Bis
            // leaves the end open.
            obsEntry.EffectiveDateLow = FormPluginSet.GetValueOfDateTimePicker(cont.Args, "ArbeitsunfaehigSeit");
                DateTime? dtAUBis = FormPluginSet.GetValueOfDateTimePicker(cont.Args, "ArbeitsunfaehigBis");
                if (dtAUBis != null)
                {
                    dtAUBis = dtAUBis.Value.AddHours(23).AddMinutes(59).AddSeconds(59);
                }
                obsEntry.EffectiveDateHigh = dtAUBis;
                obsEntry.Value = new ValueElement("PQ", "%");
                obsEntry.Value.Value = "100";
                obsEntry.Performer = new CdaPerformer();
                obsEntry.Performer.EntryTypeCode = string.Empty;
                // The performer is the provider, dated by the Datum picker and identified by the
                // first LANR.
                obsEntry.Performer.EffectiveTime = FormPluginSet.GetValueOfDateTimePicker(cont.Args, "Datum");
                obsEntry.Performer.Person = new CdaPerson() { FirstName = careProvider.Vorname, Name = careProvider.Name, Title = careProvider.Titel };
                obsEntry.Performer.IDs.Add(new InstanceIdentifier(careProvider.CareProviderNumbers.Items[0], "1.2.276.0.76.4.16"));

            // If the C:\OBVINOR folder exists, a copy of the XML is written there, overwriting any
            // earlier one.
            if (Directory.Exists(@"C:\OBVINOR"))
            {
                document.Xml.Save(@"C:\OBVINOR\eAU.xml");
            }

            // Callers take document.Xml.OuterXml from the result; this method neither signs nor
            // stores the document.
            return document;
        }

        /// <summary>
        /// Brings the Dynform record entry for doc.RowId in line with the document. It appends
        /// state and print notes to the entry texts and replaces the entry's files with the receipt
        /// PDFs. It returns unchanged when the document, the service or the entry is missing. With
        /// reset, the texts are first rebuilt from the entry detail, which drops earlier notes.
        /// </summary>
        private void ChangePatientRecordEntryText(OBVINORDocument obvinorDoc, bool reset = false)
        {
            if (obvinorDoc != null)
            {
                IPatientRecordService patientRecordService = ServiceManager.GetService<IPatientRecordService>();
                if (patientRecordService != null)
                {
                    PatientRecordEntry patientRecordEntry = patientRecordService.GetPatientRecordEntryByIdEntryDetail(obvinorDoc.RowId, SystemEntryType.Dynform, null);
                    if (patientRecordEntry != null)
                    {
                        if (reset)
                        {
                            patientRecordEntry.DetailTextShort = patientRecordEntry.EntryDetail.ToPatientRecordStringShort();
                            patientRecordEntry.DetailText = patientRecordEntry.EntryDetail.ToPatientRecordString();
                        }

                        List<string> modifications = new List<string>();
                        // Sent adds a note with the send date and Signature a note with the
                        // signing date, both formatted dd.MM.yyyy; other states add no note.
                        if (obvinorDoc.State == OBVINORDocumentState.Sent)
                        {
                            modifications.Add(", via OBVINOR gesendet am " + obvinorDoc.SendDate.Value.ToString("dd.MM.yyyy"));
                        }
                        else if (obvinorDoc.State == OBVINORDocumentState.Signature)
                        {
                            modifications.Add(", signiert am " + obvinorDoc.SignatureDate.Value.ToString("dd.MM.yyyy"));
                        }
                        patientRecordEntry.EntryFilesWrapper = patientRecordService.GetEntryFilesByEntry(patientRecordEntry.IdEntry, null);
                        // Existing files are marked deleted only when at least one PDF has bytes,
                        // so a document without PDFs keeps its old attachments.
                        if (patientRecordEntry.EntryFiles.Count > 0)
                        {
                            if ((obvinorDoc.DataPDFEmployer != null && obvinorDoc.DataPDFEmployer.Length > 0) || (obvinorDoc.DataPDFHealthInsurance != null && obvinorDoc.DataPDFHealthInsurance.Length > 0) || (obvinorDoc.DataPDFPatient != null && obvinorDoc.DataPDFPatient.Length > 0))
                            {
                                foreach (KeyValuePair<long, EntryFile> entry in patientRecordEntry.EntryFiles)
                                {
                                    entry.Value.IsDeleted = true;
                                }
                            }
                        }
                        bool pdfsAdded = false;
                        // Each receipt gets its own fixed negative key: -1 for the employer, -2
                        // for the insurer and -3 for the patient. Each file name is built from the
                        // patient id plus _Arbeitgeber, _KV or _Patient.
                        if (obvinorDoc.DataPDFEmployer != null && obvinorDoc.DataPDFEmployer.Length > 0)
                        {
                            patientRecordEntry.EntryFiles.Add(-1, new EntryFile("eAU_" + obvinorDoc.PatientId.ToString() + "_Arbeitgeber.pdf", "Beleg für den Arbeitgeber", obvinorDoc.DataPDFEmployer));
                            pdfsAdded = true;
                        }
                        if (obvinorDoc.DataPDFHealthInsurance != null && obvinorDoc.DataPDFHealthInsurance.Length > 0)
                        {
                            patientRecordEntry.EntryFiles.Add(-2, new EntryFile("eAU_" + obvinorDoc.PatientId.ToString() + "_KV.pdf", "Beleg für die Krankenversicherung", obvinorDoc.DataPDFHealthInsurance));
                            pdfsAdded = true;
                        }
                        if (obvinorDoc.DataPDFPatient != null && obvinorDoc.DataPDFPatient.Length > 0)
                        {
                            patientRecordEntry.EntryFiles.Add(-3, new EntryFile("eAU_" + obvinorDoc.PatientId.ToString() + "_Patient.pdf", "Beleg für den Patienten", obvinorDoc.DataPDFPatient));
                            pdfsAdded = true;
                        }
                        // Adding any PDF also appends a printed note with today's date.
                        if (pdfsAdded)
                        {
                            modifications.Add(", gedruckt am " + DateTime.Today.ToString("dd.MM.yyyy"));
                        }
                        if ((modifications.Count > 0) | pdfsAdded)
                        {
                            bool saveNeeded = false;
                            foreach (string modification in modifications)
                            {
                                // A note already contained in DetailText is not appended again, so
                                // saving twice on the same day adds ", gedruckt am ..." only once.
                                // All four text fields receive the same suffix.
                                if (!patientRecordEntry.DetailText.Contains(modification))
                                {
                                    patientRecordEntry.DetailText = patientRecordEntry.DetailText + modification;
                                    patientRecordEntry.DetailTextShort = patientRecordEntry.DetailTextShort + modification;
                                    patientRecordEntry.OrgDetailText = patientRecordEntry.OrgDetailText + modification;
                                    patientRecordEntry.OrgDetailTextShort = patientRecordEntry.OrgDetailTextShort + modification;
                                    saveNeeded = true;
                                }
                            }

                            // New PDFs force a save even when every note was already present.
                            if (!saveNeeded && pdfsAdded)
                            {
                                saveNeeded = true;
                            }

                            if (saveNeeded)
                            {
                                try
                                {
                                    // A save error is shown to the user and not rethrown, so
                                    // OnSaving still goes on to PrintPDFs.
                                    patientRecordService.SaveEntry(patientRecordEntry, null);
                                }
                                catch (Exception ex)
                                {
                                    MessageDialog.ShowError("Beim Speichern des Karteikarteneintrags ist ein Fehler aufgetreten:" + Environment.NewLine + ex.Message);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when there is an IvSchein, a patient and the service, and the service reports OBVINOR
        /// functions for the patient.
        /// </summary>
        private static bool IsOBVINORVersion(FormEventArgs args)
        {
            // The schein comes from args.BindingContext, while the patient and the service come
            // from args.Form.BindingContext.
            IvSchein schein = args.BindingContext.Get<Schein>() as IvSchein;
            IHausarztPlusService hausarztPlusService = args.Form.BindingContext.Get<IHausarztPlusService>();
            Patient patient = args.Form.BindingContext.Get<Patient>();
            return (schein != null && patient != null && hausarztPlusService != null && hausarztPlusService.CheckForOBVINORFunctions(patient));

        }

        /// <summary>
        /// Scans the form set's data rows in order and returns the text value of the first row
        /// whose name equals key exactly, with case counting. No match, a null form set or an empty
        /// key give an empty string.
        /// </summary>
        private static string GetFormDataValue(Dorrezo.FormDesigner.FormElements.FormSet fs, string key)
        {
            string ret = string.Empty;
            if (fs != null && key.Length > 0)
            {
                foreach (DataRow row in fs.FormData)
                {
                    if (row[fs.FormData.NameColumn].ToString().Equals(key))
                    {
                        ret = row[fs.FormData.TextValueColumn].ToString();
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns cp itself when it participates. Otherwise it returns the first participating
        /// provider of the cost centre for the Externalamts_Schein accounting mode, or null when
        /// there is none. SendOBVINOR uses this to pick the author and signer.
        /// </summary>
        private static CareProvider GetCareProviderWithOBVINORParticipation(CostCenter cc, CareProvider cp)
        {
            CareProvider cpRet = null;
            if(!cp.OBVINORParticipation)
            {
                foreach(CareProvider cpOBVINOR in cc.GetCareProviders(AccountingMode.Externalamts_Schein))
                {
                    if(cpOBVINOR.OBVINORParticipation)
                    {
                        cpRet = cpOBVINOR;
                        break;
                    }
                }
            }
            else
            {
                cpRet = cp;
            }

            return cpRet;
        }

        #endregion

        /// <summary>
        /// On save, records the FORM1414 date for eligible patients. For a changed OBVINOR form it
        /// stores the document (unless it is only printed), updates the record entry and prints the
        /// PDFs. The Changed flag is always reset at the end.
        /// </summary>
        internal void OnSaving(FormSavingEventArgs args)
        {
            // A null identity skips everything below, including the reset of Changed.
            ReferenceRecord oRef = (ReferenceRecord)args.Identity;
            if (oRef != null)
            {
                OBVINORDocContainer cont = (OBVINORDocContainer)GetInstanceObjectsFromInstanceList(args.InstanceId);
                // A save that arrives without an earlier page change or print still gets a
                // container registered for this instance.
                if (cont == null)
                {
                    cont = new OBVINORDocContainer();
                    InitializeFormPluginContainer(cont, args);
                }

                IvSchein schein = args.BindingContext.Get<Schein>() as IvSchein;
                Patient patient = args.BindingContext.Get<Patient>();
                IHausarztPlusService hausarztPlusService = args.BindingContext.Get<IHausarztPlusService>();


                // For patients whose contract offers FORM1414 today, the save date is recorded per
                // patient id in a property container shared under cost centre 0.
                if(schein != null && schein.PatientParticipation != null && hausarztPlusService != null && patient != null && hausarztPlusService.CheckPatientContractSoftwareFunction(patient, schein.PatientParticipation.IdentifyingContractName, DateTime.Today, "FORM1414"))
                {
                    if (hausarztPlusService != null)
                    {
                        IPropertyContainer propertyContainer = AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath(@"/WELDELOR/FORM1414/Patient/"));
                        if (propertyContainer == null)
                        {
                            // property container not found
                            throw new ArgumentNullException("property container");
                        }

                        string upk = propertyContainer.GetString(UncPathHelper.ExtractKey(patient.PatientID.ToString()), string.Empty);
                        // The value is stored as dd.MM.yyyy under the patient id, so a second save
                        // on the same day writes the same value again.
                        propertyContainer.SetProperty(patient.PatientID.ToString(), DateTime.Today.ToString("dd.MM.yyyy"));
                        AppRuntime.PropertyService.SaveProperties(propertyContainer);
                    }
                }


                // Only OnPrinting sets Changed, after a successful SendOBVINOR, so a save without
                // such a print skips the OBVINOR steps.
                if (cont.Changed && IsOBVINORVersion(args))
                {
                    OBVINORDocument obvinorDoc = cont.Document;
                    // The saved record's detail id is copied onto the document, so the record
                    // entry lookups in ChangePatientRecordEntryText and PrintPDFs find this entry.
                    // For a form printed before its first save, this replaces rowId 0.
                    obvinorDoc.RowId = oRef.DetailId;
                    OBVINORDocument obvinorDocReturn = null;
                    // Printed and Undefined documents are not written to the database but still
                    // drive the record update and printing. Other states go through DocumentToDB,
                    // and a null result from it skips both steps.
                    if (obvinorDoc.State == OBVINORDocumentState.Printed || obvinorDoc.State == OBVINORDocumentState.Undefined)
                    {
                        obvinorDocReturn = obvinorDoc;
                    }
                    else
                    {
                        obvinorDocReturn = hausarztPlusService.DocumentToDB(obvinorDoc);
                    }
                    if (obvinorDocReturn != null)
                    {
                        ChangePatientRecordEntryText(obvinorDoc, false);
                        PrintPDFs(obvinorDoc);
                    }

                }
                // Reset after every save with an identity, so a later save repeats the OBVINOR
                // steps only after another successful print.
                cont.Changed = false;
            }
        }

        /// <summary>
        /// Print hook. It creates the container if the load event did not, and for an OBVINOR form it
        /// runs the send flow. Changed marks that OnSaving must store the result.
        /// </summary>
        private void OnPrinting(FormEventArgs args)
        {
            // A print can arrive before any page change has registered a container. The container
            // built here is added with Loaded set to false.
            OBVINORDocContainer cont = (OBVINORDocContainer)GetInstanceObjectsFromInstanceList(args.InstanceId);
            if (cont == null)
            {
                cont = new OBVINORDocContainer();
                cont.Form = args.Form as PersistenceEnabledForm<ReferenceRecord, DocumentModelBuilder>;
                cont.Args = args;
                cont.Loaded = false;
                AddInstanceObjectsToInstanceList(args.InstanceId, cont);
            }
            // Form is filled from the event if it is still null, since SendOBVINOR reads all bound
            // data through cont.Form.
            if (cont.Form == null)
            {
                cont.Form = args.Form as PersistenceEnabledForm<ReferenceRecord, DocumentModelBuilder>;
            }

            if (cont != null && IsOBVINORVersion(args))
            {
                ReferenceRecord identity = args.Identity as ReferenceRecord;
                // Saved records pass their detail id and new forms pass 0. An unsaved form that is
                // not new is neither sent nor printed, and its Changed flag is cleared.
                if (identity != null || args.IsNew)                
                {
                    if (SendOBVINOR(args, identity != null ? identity.DetailId : 0))
                    {
                        // Changed tells OnSaving to store, attach and print the document that
                        // SendOBVINOR left in the container.
                        cont.Changed = true;
                    }
                }
                else
                {
                    cont.Changed = false;
                    CancelPrintOfActualForm(cont.InstanceId);
                }
            }
        }

        #endregion
        #endregion

        #region Constructor

        public OBVINORPluginSet()
            : base()
        {

        }
        #endregion

    }
}
