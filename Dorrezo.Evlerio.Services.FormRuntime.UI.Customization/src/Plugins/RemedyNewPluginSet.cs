/*
 * Runs a remedy prescription form whose controls are found by string id. OnInitialize caches one
 * handler per form event and per watched control for the single form key. The handlers fill a
 * chain of lists from remedy master data loaded for today: area radio buttons, then diagnosis
 * groups, then the Leitsymptomatik checkboxes, explanation, hint and therapy frequency lists. The
 * HiddenInfo text box carries an id, a flags string and the chosen remedies between handlers;
 * RemedyHelper writes and parses it, and RefreshRemediesForHiddenInfo merges it with the
 * quantities typed into the form before validation and the LHM/BVB checks. The shared
 * isInitializing field is set while the code changes controls itself, so change handlers return
 * early or skip the Blanko prompt. Loading restores saved values from a DataContext or FormSet,
 * validation collects messages and field errors, and the saving events rewrite HiddenInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Extensibility;
using Dorrezo.Fxr.Extensibility.Dsl;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Evlerio.Beo.Remedy;
using Dorrezo.Evlerio.Beo.Heilmittel;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Dialogs;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Helpers;
using Dorrezo.FormDesigner.FormElements;
using System.Xml.Serialization;
using Dorrezo.Common.Util;
using Dorrezo.Evlerio.Security.S3C;
using RemedyData = Dorrezo.Evlerio.Beo.RemedyData;
using TextBox = Dorrezo.Fxr.Elements.TextBox;
using CheckBox = Dorrezo.Fxr.Elements.CheckBox;
using ComboBox = Dorrezo.Fxr.Elements.ComboBox;
using Button = Dorrezo.Fxr.Elements.Button;
using RadioButton = Dorrezo.Fxr.Elements.RadioButton;
using DateTimePicker = Dorrezo.Fxr.Elements.DateTimePicker;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
    /// <summary>
    /// All handlers share the instance fields below, and several of them read what
    /// OnRemedyFormLoaded stores. For example, _currentCareProvider.ID is read without a null check
    /// in the quantity check, the dialog call and validation, so those handlers expect a loaded
    /// form whose binding context supplied a CareProvider.
    /// </summary>
    public class RemedyNewPluginSet : FormPluginSet
    {
        #region Services

        /// <summary>
        /// Stays null until HaService is first read, then holds the resolved service for later
        /// reads.
        /// </summary>
        private IHausarztPlusService _HaService;

        /// <summary>
        /// The first read asks ServiceManager and caches the result, and later reads return the
        /// cached instance. When no service is registered it throws InvalidOperationException, so
        /// callers of this property never see null.
        /// </summary>
        internal IHausarztPlusService HaService
        {
            get
            {
                if (_HaService == null)
                {
                    // Only a non-null result is kept. If the lookup fails, the field stays null,
                    // so the next read asks ServiceManager again after the exception.
                    _HaService = ServiceManager.GetService<IHausarztPlusService>();
                    if (_HaService == null)
                    {
                        throw new InvalidOperationException(@"P4M HZV service not found.");
                    }
                }
                return _HaService;
            }
        }

        /// <summary>
        /// Backing field for PhrService, filled on first access by the same lazy lookup as
        /// _HaService.
        /// </summary>
        private IPatientRecordService _PhrService;

        /// <summary>
        /// Resolved and cached on first read like HaService; throws InvalidOperationException when
        /// ServiceManager has no IPatientRecordService.
        /// </summary>
        internal IPatientRecordService PhrService
        {
            get
            {
                if (_PhrService == null)
                {
                    _PhrService = ServiceManager.GetService<IPatientRecordService>();
                    if (_PhrService == null)
                    {
                        throw new InvalidOperationException(@"Patient record service not found.");
                    }
                }
                return _PhrService;
            }
        }

        /// <summary>
        /// Backing field for PmService, filled lazily on first read.
        /// </summary>
        private IPatientManagementService _PmService;

        /// <summary>
        /// Same lazy resolve-and-cache pattern; throws InvalidOperationException when the service
        /// is missing.
        /// </summary>
        internal IPatientManagementService PmService
        {
            get
            {
                if (_PmService == null)
                {
                    _PmService = ServiceManager.GetService<IPatientManagementService>();
                    if (_PmService == null)
                    {
                        throw new InvalidOperationException(@"Patient management service not found.");
                    }
                }
                return _PmService;
            }
        }

        /// <summary>
        /// Backing field for UmService, filled lazily on first read.
        /// </summary>
        private IUserManagementService _UmService;

        /// <summary>
        /// Same lazy pattern; the cost center read through this property feeds the LHM checks,
        /// region lookups, the property container and the S3C and PSG requests.
        /// </summary>
        internal IUserManagementService UmService
        {
            get
            {
                if (_UmService == null)
                {
                    _UmService = ServiceManager.GetService<IUserManagementService>();
                    if (_UmService == null)
                    {
                        throw new InvalidOperationException(@"user management service not found.");
                    }
                }
                return _UmService;
            }
        }
        #endregion

        #region Remedy data (DIMDI Data / optimized structure)
        /// <summary>
        /// Master data set by LoadRemedyData for DateTime.Today. Its kapitel list is the source of
        /// every diagnosis group shown, so group lookups return nothing while it is null.
        /// </summary>
        private Dorrezo.Evlerio.Beo.Remedy.sdhm_stammdaten _RemedyBaseData = null;
        /// <summary>
        /// Data set searched by GetVerordnungsBedarf for an entry matching ICD codes, region and
        /// patient age; also loaded by LoadRemedyData.
        /// </summary>
        private Dorrezo.Evlerio.Beo.RemedyData.sdhma_stammdaten _RemedyFormularData = null;
        /// <summary>
        /// Blanko master data. IsBlankoVerordnungPossible reads its Items, and while this is null
        /// or empty the Blanko checkbox is never offered.
        /// </summary>
        private sdhmbv_stammdaten _RemedyBlankoData = null;
        #endregion

        #region HMV price
        /// <summary>
        /// Result of merging the published price list with the own price list in LoadRemedyData; it
        /// is only passed on to the remedy selection dialog.
        /// </summary>
        private Dictionary<HMPreiseHMP, Dorrezo.Evlerio.Beo.Heilmittel.OwnPriceForHeilmittel> _mergedPriceLists = null;
        #endregion

        #region Helpers

        /// <summary>
        /// Holder pairing a remedy text box id with its quantity box id and an info id; the
        /// constructor fills only the ids, while Quantity, Heilmittel and Vorrangig keep their
        /// defaults until set.
        /// </summary>
        private class HeilmittelInfo
        {
            public string HeilmittelField { get; set; }
            public string QuantityField { get; set; }
            public string QuantityFieldInfo { get; set; }
            public decimal Quantity { get; set; }
            public string Heilmittel { get; set; }
            public bool Vorrangig { get; set; }

            /// <summary>
            /// Takes the three element ids; the remaining properties start as null, 0 and false.
            /// </summary>
            public HeilmittelInfo(string heilmittelField, string quantityField, string quantityFieldInfo)
            {
                HeilmittelField = heilmittelField;
                QuantityField = quantityField;
                QuantityFieldInfo = quantityFieldInfo;
            }
        }
        #endregion

        #region UI elements

        #region FormularV1

        /// <summary>
        /// Patient from the form's binding context, set on load. It feeds age checks, the LHM
        /// check, the S3C prefill, the acute-event property key and the previous-remedy search.
        /// </summary>
        private Dorrezo.Evlerio.Beo.PatientManagement.Patient _Patient = null;

        /// <summary>
        /// Care provider from the binding context; its ID is passed to the quantity validation and
        /// to the selection dialog.
        /// </summary>
        private CareProvider _currentCareProvider = null;
        /// <summary>
        /// Schein from the binding context; only its ScheinId is used, in the S3C prefill, where a
        /// null Schein becomes 0.
        /// </summary>
        private Dorrezo.Evlerio.Beo.ScheinManagement.Schein _Schein = null;

        /// <summary>
        /// Element ids used both for FindByIdAndCast lookups and for plugin registration. Several
        /// of them, such as the diagnosis group, the LS checkboxes and the remedy boxes, also serve
        /// as keys when saved values are read back with GetValue, so renaming a control needs the
        /// same change here.
        /// </summary>
        private const string _gcbDG = "Diagnosegruppe";
        private const string _cbLS = "Leitsymptomatik";
        /// <summary>
        /// The three LS checkbox ids stand for the keys "a", "b" and "c" that FillLeitSymptomatik
        /// and GetSelectedFormLeitSymptomatiken map them to.
        /// </summary>
        private const string _cbLSa = "cbLSa";
        private const string _cbLSb = "cbLSb";
        private const string _cbLSc = "cbLSc";
        /// <summary>
        /// Stored and restored as the key "pi". It is enabled only when the selected group's
        /// patientenindividuelle_leitsymptomatik flag is set, or when a saved value forces it.
        /// </summary>
        private const string _cbLSPatIndividuell = "LSpatientenIndividuell";
        private const string _dtpDate = "Datum";
        private const string _dsDiagnoseICD = "diagnoseICD";
        private const string _dsDiagnoseICD2 = "diagnoseICD2";

        /// <summary>
        /// Combo box whose SelectedItem text is copied into every remedy's Frequency and passed to
        /// the quantity validation.
        /// </summary>
        private const string _cmbTherapyFrequency = "Therapiefrequenz";

        /// <summary>
        /// _tbHeilmittel and _tbHMQuantity also serve as prefixes: appending an index gives the
        /// slot ids, so "Heilmittel" + 2 is "Heilmittel2", which ResetHeilmittelFields and
        /// FindQuantityBoxForHMText rely on.
        /// </summary>
        private const string _tbHeilmittel = "Heilmittel";
        private const string _tbHMQuantity = "Behandlungseinheiten";
        private const string _tbHeilmittel1 = "Heilmittel1";
        private const string _tbHMQuantity1 = "Behandlungseinheiten1";
        private const string _tbHeilmittel2 = "Heilmittel2";
        private const string _tbHMQuantity2 = "Behandlungseinheiten2";
        private const string _tbHeilmittel3 = "Heilmittel3";
        private const string _tbHMQuantity3 = "Behandlungseinheiten3";
        /// <summary>
        /// The additional remedy slot. Remedies flagged Additional always go here, never into slots
        /// 1 to 3.
        /// </summary>
        private const string _tbHeilmittelErg = "ErgaenzendesHeilmittel";
        private const string _tbHMQuantityErg = "BehandlungseinheitenErgaenzend";
        private const string _tbLSDescription = "LeitsymptomatikBeschreibung";
        private const string _cmbExplanation = "Erlaeuterung";
        private const string _cmbTherapeuticTarget = "Therapieziel";
        private const string _tbTherapyGoal = "Therapieziele";
        private const string _tbDiaKlartext = "tbDiagnosenKlartext";

        #endregion

        #region FormularV2
        /// <summary>
        /// _rbHouseCall is read as a key from a saved FormSet in SetByRemedyOptions, where the
        /// value "1" counts as set, while _rbHouseCallY is the radio button checked on a new form.
        /// </summary>
        private const string _rbHouseCall = "Hausbesuch";
        private const string _rbHouseCallY = "HausbesuchJa";
        private const string _rbHouseCallN = "HausbesuchNein";

        /// <summary>
        /// Used both as a checkbox id and as the key read from the previous prescription's saved
        /// data.
        /// </summary>
        private const string _cbTherapyReport = "Therapiebericht";

        private const string _rbHeilmittelart = "Heilmittelart";

        /// <summary>
        /// Area radio button ids. OnHeilmittelArtChange maps each one to a code string, and the Is*
        /// helpers read their checked state.
        /// </summary>
        private const string _rbPhysio = "HAPhysiotherapie";
        private const string _rbPodo = "HAPodologie";
        private const string _rbLogo = "HASSSSTherapie";
        private const string _rbErgo = "HAErgotherapie";
        private const string _rbErnaehrung = "HAErnaehrung";
        #endregion

        #region In beiden Versionen

        /// <summary>
        /// Button that opens SelectRemediesNewDialog; ToggleAllBlankoRelevantFields disables it for
        /// a Blanko prescription.
        /// </summary>
        private const string _SelectRemedies = "HeilmittelAuswahl";

        /// <summary>
        /// Button that opens a BVBLHMPrescription for the selected group and codes.
        /// </summary>
        private const string _SavePSG = "btnSavePSG";

        /// <summary>
        /// Text box holding the text built by RemedyHelper.GetHiddenInfo. Most handlers parse it
        /// for the id and the current remedies and write a rebuilt text back.
        /// </summary>
        private const string _HiddenInfo = "HiddenInfo";

        /// <summary>
        /// Checkbox shown only while IsBlankoVerordnungPossible holds; IsBlankoverordnung counts it
        /// only when it is both visible and checked.
        /// </summary>
        private const string _Blankoverordnung = "Blankoverordnung";

        private const string _Type = "Verordnungstyp";

        /// <summary>
        /// Set to true around code that changes controls itself. The group, quantity and Blanko
        /// change handlers return early while it is set, and the diagnosis handler skips its Blanko
        /// prompt. It is a plain flag rather than a counter, so the false that FillDiagnoseGruppe
        /// sets on exit also ends any outer suppression.
        /// </summary>
        private bool isInitializing;

        /// <summary>
        /// Holds a single key; every Register method loops over this array, so adding a key
        /// registers all handlers for that form too.
        /// </summary>
        private readonly FormResolutionKey[] _FormResolutionKeys = new FormResolutionKey[] { FormularDefinitions.Muster13Neu };

        #endregion
        /* Liste mit allen Cbox-Namen aller Heilmittelbereiche */
        private static readonly List<string> listHeilmittelArt = new List<string>()
        {
            _rbPhysio,
            _rbPodo,
            _rbLogo,
            _rbErgo,
            _rbErnaehrung
        };

        /* Liste mit allen CBox-Namen der Leitsymptome */
        private static readonly List<string> listLeitsymptomatik = new List<string>()
        {
            _cbLSa,
            _cbLSb,
            _cbLSc
        };

        /* Liste mit allen TextBox-Namen der Felder "Behandlungseinheiten" */
        private static readonly List<string> listQuantityTextBox = new List<string>()
        {
            _tbHMQuantity1,
            _tbHMQuantity2,
            _tbHMQuantity3,
            _tbHMQuantityErg
        };

        #endregion
        #region FormPluginSet  implementation
        /// <summary>
        /// Begin subscribing to events and Set plugin for printing if the form has any.
        /// </summary>
        protected override void OnInitialize(IFormFactoryService formService)
        {
            // Each Register call builds the installers for one event or control and caches them
            // for every key in _FormResolutionKeys; base.OnInitialize runs only after all of them
            // are cached.
            RegisterPrintingPlugin(formService);
            RegisterLoadPlugin(formService);
            RegisterClosePlugin(formService);
            RegisterBeforeSavingPlugin(formService);
            RegisterSavingPlugin(formService);
            RegisterValidatingPlugin(formService);
            RegisterOnSavedPlugin(formService);
            RegisterDiagnosisSelectorChangePlugin(formService);
            RegisterDGGridComboBoxStateChangePlugin(formService);
            RegisterLSCheckboxStateChangePlugin(formService);
            RegisterTherapeuticTargetComboBoxStateChangePlugin(formService);
            RegisterErlaeuterungGridComboBoxStateChangePlugin(formService);
            RegisterSelectRemediesButtonMouseClick(formService);
            RegisterHeilmittelArtStateChangePlugin(formService);
            RegisterHMQuantityChangedPlugin(formService);
            RegisterBlankoCheckBoxStateChangePlugin(formService);
            RegisterSavePSGButtonMouseClick(formService);

            base.OnInitialize(formService);
        }
        #endregion
        #region Plugins
        /// <summary>
        /// Caches the click handler for the remedy selection button for every form key.
        /// </summary>
        private void RegisterSelectRemediesButtonMouseClick(IFormFactoryService formService)
        {
            // The installer is bound to the button id _SelectRemedies, so clicks elsewhere do not
            // reach OnSelectRemediesButtonClicked.
            IPluginContextInstaller contextInstaller = At.MouseClickPluginPoint()
                                                                        .OnButton(_SelectRemedies)
                                                                        .Plugin(OnSelectRemediesButtonClicked);

            // The same installer instance is cached for each key.
            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, contextInstaller);
            }
        }

        /// <summary>
        /// Wires clicks on the PSG button to OnSavePSGButtonClicked for every form key.
        /// </summary>
        private void RegisterSavePSGButtonMouseClick(IFormFactoryService formService)
        {
            IPluginContextInstaller contextInstaller = At.MouseClickPluginPoint()
                                                                        .OnButton(_SavePSG)
                                                                        .Plugin(OnSavePSGButtonClicked);

            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, contextInstaller);
            }
        }

        /// <summary>
        /// Wires the before-saving point to OnBeforeSaving, which rebuilds HiddenInfo.
        /// </summary>
        private void RegisterBeforeSavingPlugin(IFormFactoryService formService)
        {
            IPluginContextInstaller contextInstaller = At.FormBeforeSavingPluginPoint()
                                                                        .Plugin(OnBeforeSaving);

            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, contextInstaller);
            }
        }
        /// <summary>
        /// Wires form disposal to OnRemedyClosed.
        /// </summary>
        private void RegisterClosePlugin(IFormFactoryService formService)
        {
            IPluginContextInstaller contextInstaller = At.FormDisposingPluginPoint()
                                                                        .Plugin(OnRemedyClosed);

            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, contextInstaller);
            }
        }
        /// <summary>
        /// Wires the loaded event to OnRemedyFormLoaded, which sets the patient, care provider and
        /// Schein fields that the other handlers read.
        /// </summary>
        private void RegisterLoadPlugin(IFormFactoryService formService)
        {
            IPluginContextInstaller contextInstaller = At.FormLoadedPluginPoint()
                                                                        .Plugin(OnRemedyFormLoaded);

            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, contextInstaller);
            }
        }
        /// <summary>
        /// Wires the printing point to OnPrinting, which asks before reprinting a read-only form.
        /// </summary>
        private void RegisterPrintingPlugin(IFormFactoryService formService)
        {
            IPluginContextInstaller contextInstaller = At.FormPrintingPluginPoint()
                                                                        .Plugin(OnPrinting);

            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, contextInstaller);
            }
        }

        /// <summary>
        /// Wires the saved point to OnSaved.
        /// </summary>
        private void RegisterOnSavedPlugin(IFormFactoryService formService)
        {
            IPluginContextInstaller contextInstaller = At.FormSavedPluginPoint()
                                                                        .Plugin(OnSaved);

            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, contextInstaller);
            }
        }
        /// <summary>
        /// Wires the saving point to OnSaving, which rebuilds HiddenInfo a second time.
        /// </summary>
        private void RegisterSavingPlugin(IFormFactoryService formService)
        {
            IPluginContextInstaller contextInstaller = At.FormSavingPluginPoint()
                                                                        .Plugin(OnSaving);

            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, contextInstaller);
            }
        }

        /// <summary>
        /// Wires validation to OnValidating, which checks the required entries and may correct
        /// quantities.
        /// </summary>
        private void RegisterValidatingPlugin(IFormFactoryService formService)
        {
            IPluginContextInstaller contextInstaller = At.FormValidatingPluginPoint()
                                                                        .Plugin(OnValidating);

            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, contextInstaller);
            }
        }

        /* Plugin zur Diagnose-Auswahl  */
        private void RegisterDiagnosisSelectorChangePlugin(IFormFactoryService formService)
        {
            // Two installers, one per diagnosis selector, share OnDiagnosisSelectChange; the
            // handler tells them apart by args.Source.Id.
            IPluginContextInstaller contextInstaller = At.StateChangedPluginPoint()
                                                                        .OnDiagnosisSelector(_dsDiagnoseICD)
                                                                        .Plugin(OnDiagnosisSelectChange);

            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, contextInstaller);
            }
            // The variable is reused for the second selector after the first installer has been
            // cached.
            contextInstaller = At.StateChangedPluginPoint()
                                                                        .OnDiagnosisSelector(_dsDiagnoseICD2)
                                                                        .Plugin(OnDiagnosisSelectChange);

            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, contextInstaller);
            }
        }

        /* Plugin zu den Diagnosegruppen - auch für BVB/LHM  */
        private void RegisterDGGridComboBoxStateChangePlugin(IFormFactoryService formService)
        {
            // Changes of the diagnosis group grid combo go to OnDGGridComboBoxChange, which also
            // runs the BVB and acute-event checks.
            IPluginContextInstaller contextInstaller = At.StateChangedPluginPoint()
                                                                        .OnGridCombobox(_gcbDG)
                                                                        .Plugin(OnDGGridComboBoxChange);

            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, contextInstaller);
            }
        }

        /* Plugin zu den Leitsymptomatik-Checkboxen  */
        private void RegisterLSCheckboxStateChangePlugin(IFormFactoryService formService)
        {
            // One installer per LS checkbox id ("a", "b", "c"); the patient-specific checkbox is
            // not in the list and so has no handler.
            foreach (string s in listLeitsymptomatik)
            {
                IPluginContextInstaller contextInstaller = At.StateChangedPluginPoint()
                                                                        .OnCheckbox(s)
                                                                        .Plugin(OnLSCheckboxChange);

                foreach (FormResolutionKey key in _FormResolutionKeys)
                {
                    formService.CachePlugin(key, contextInstaller);
                }
            }
        }

        /* Plugin zu den Therapiezielen           */
        private void RegisterTherapeuticTargetComboBoxStateChangePlugin(IFormFactoryService formService)
        {
            // Selecting a therapy target copies it into the goals text box, after which
            // OnTherapieZielComboBoxChange clears the selection.
            IPluginContextInstaller contextInstaller = At.StateChangedPluginPoint()
                                                                        .OnCombobox(_cmbTherapeuticTarget)
                                                                        .Plugin(OnTherapieZielComboBoxChange);

            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, contextInstaller);
            }
        }

        /* Plugin zur Erläuterung                */
        private void RegisterErlaeuterungGridComboBoxStateChangePlugin(IFormFactoryService formService)
        {
            // Selecting an explanation row appends its text to the LS description box.
            IPluginContextInstaller contextInstaller = At.StateChangedPluginPoint()
                                                                        .OnGridCombobox(_cmbExplanation)
                                                                        .Plugin(OnErlaeuterungGridComboBoxChange);

            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, contextInstaller);
            }
        }

        /* Plugin zu dem Radiogroup Control - Heilmittelart ausgewählt           */
        private void RegisterHeilmittelArtStateChangePlugin(IFormFactoryService formService)
        {
            // One installer per area radio button; OnHeilmittelArtChange acts only for the button
            // that became checked.
            foreach (string s in listHeilmittelArt)
            {
                IPluginContextInstaller contextInstaller = At.StateChangedPluginPoint()
                                                                        .OnRadioButton(s)
                                                                        .Plugin(OnHeilmittelArtChange);

                foreach (FormResolutionKey key in _FormResolutionKeys)
                {
                    formService.CachePlugin(key, contextInstaller);
                }
            }
        }

        /* Änderung an der Blankoverordnungs-Checkbox */
        private void RegisterBlankoCheckBoxStateChangePlugin(IFormFactoryService formService)
        {
            // Checking or unchecking the Blanko box locks or unlocks the remedy fields, except
            // while isInitializing is set.
            IPluginContextInstaller contextInstaller = At.StateChangedPluginPoint()
                               .OnCheckbox(_Blankoverordnung)
                               .Plugin(OnBlankoCheckBoxChange);

            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, contextInstaller);
            }
        }

        /* Anpassung der Heilmittelanzahl in den verschiedenen Feldern */
        private void RegisterHMQuantityChangedPlugin(IFormFactoryService formService)
        {
            // Watches the three quantity slots and the additional quantity box; each change reruns
            // the live quantity check unless isInitializing is set.
            foreach (string s in listQuantityTextBox)
            {
                IPluginContextInstaller contextInstaller = At.StateChangedPluginPoint()
                                                                        .OnTextBox(s)
                                                                        .Plugin(OnHMQuantityTextboxTextChanged);

                foreach (FormResolutionKey key in _FormResolutionKeys)
                {
                    formService.CachePlugin(key, contextInstaller);
                }
            }
        }

        #endregion

        #region Plugin Implementations

        /// <summary>
        /// Restores a form in order: master data, hidden info, diagnosis group, LS checkboxes,
        /// frequency, then the remedy and text boxes. The order matters because FillDiagnoseGruppe
        /// resets the LS boxes and the frequency, and FillLeitSymptomatik clears the LS
        /// description. Saved values come from the form's own DataContext for a new interactive
        /// form, or from the FormSet stored under the identity's DetailId for an existing one. The
        /// Blanko offer at the end runs for every loaded form.
        /// </summary>
        private void OnRemedyFormLoaded(FormEventArgs args)
        {
            // These three values may be null when the binding context lacks them, and they stay in
            // the fields for the later handlers.
            _Patient = args.BindingContext.Get<Dorrezo.Evlerio.Beo.PatientManagement.Patient>();
            _currentCareProvider = args.BindingContext.Get<CareProvider>();
            _Schein = args.BindingContext.Get<Dorrezo.Evlerio.Beo.ScheinManagement.Schein>();

            /* nur laden, falls das Dokument bereits existiert oder ein neues interaktiv angelegtes Dokument ist */
            if (!args.Form.IsNew ||
                (
                    args.Form.IsNew &&
                    args.Form is PersistenceEnabledForm<ReferenceRecord, Dorrezo.Fxr.Elements.ModelBuilder.DocumentModelBuilder>
                ))
            {
                // This block runs for existing forms and for new forms of the persistence-enabled
                // type. The therapy target combo starts disabled; FillHinweisListe enables it once
                // a group with hints is filled.
                EnableComboBox(args, _cmbTherapeuticTarget, false);

                // The master data must be loaded before any group lookup, since GetDiagnoseGruppe
                // searches _RemedyBaseData.
                LoadRemedyData();

                // A missing identity gives id 0; the id is written into the hidden info and used
                // to leave the current entry out of the previous-remedy search.
                ReferenceRecord identity = (ReferenceRecord)args.Identity;
                long id = (identity == null) ? 0 : identity.Id;

                if (!args.Form.IsNew ||
                    (
                        args.Form.IsNew &&
                        args.Form is PersistenceEnabledForm<ReferenceRecord, Dorrezo.Fxr.Elements.ModelBuilder.DocumentModelBuilder>
                    ))
                {
                    // At most one of dc and fs is set; GetValue reads dc when it is non-null and
                    // falls back to fs otherwise.
                    DataContext dc = null;
                    FormSet fs = null;

                    if (args.Form.IsNew &&
                        args.Form is PersistenceEnabledForm<ReferenceRecord, Dorrezo.Fxr.Elements.ModelBuilder.DocumentModelBuilder>)
                    {
                        // A new interactive form keeps its entered values in its DataContext, so
                        // these are read instead of stored data.
                        dc = (((Dorrezo.Fxr.Elements.Form<Dorrezo.Fxr.Elements.ModelBuilder.DocumentModelBuilder>)
                                   (args.Form as PersistenceEnabledForm<ReferenceRecord, Dorrezo.Fxr.Elements.ModelBuilder.DocumentModelBuilder>))
                             ).DataContext;
                    }
                    else
                    {
                        if (identity != null)
                        {
                            // An existing form reads its saved values through HaService. With no
                            // identity, dc and fs both stay null and the no-data branch runs.
                            fs = HaService.GetFormData(identity.DetailId);
                        }
                    }

                    // The hidden info is rebuilt from the current id plus the LHM flag and
                    // remedies parsed from the saved hidden text, so a copied form gets its own
                    // id.
                    TextBox TB_HiddenInfo = args.FindByIdAndCast<TextBox>(_HiddenInfo);
                    if (TB_HiddenInfo != null)
                    {
                        if (dc != null || fs != null)
                        {
                            string hiddenInfo = GetValue(dc, fs, _HiddenInfo);

                            TB_HiddenInfo.Text = RemedyHelper.GetHiddenInfo(id, RemedyHelper.ParseIsLHM(hiddenInfo, false), RemedyHelper.ParseRemedies(hiddenInfo));
                        }
                    }

                    if (dc != null || fs != null)
                    {
                        string value = string.Empty;
                        string dgName = string.Empty;
                        string icdCode1 = string.Empty;
                        string icdCode2 = string.Empty;

                        diagnosegruppe dg = null;
                        // The saved group value may hold several tab-separated columns; only the
                        // text before the first tab is used as the lookup key. For example,
                        // "X\tsome text" looks up "X".
                        value = GetValue(dc, fs, _gcbDG);
                        if (!string.IsNullOrWhiteSpace(value))
                        {
                            dg = GetDiagnoseGruppe(args, value.Split('\t')[0]);
                            if (dg != null)
                            {
                                // Refills the group list and selects dg.V. This also clears the LS
                                // boxes and the frequency, so both are restored below.
                                FillDiagnoseGruppe(args, dg.V);
                            }
                        }
                        else
                        {
                            // An empty saved group still fills the list for the checked area, just
                            // without a selection.
                            FillDiagnoseGruppe(args, string.Empty);
                        }

                        // Each saved LS flag counts only when it equals "true", ignoring case, so
                        // "True" adds its key too. The keys collected are "a", "b", "c" and "pi".
                        List<string> selectedLSItems = new List<string>();
                        value = GetValue(dc, fs, _cbLSa);
                        if (!string.IsNullOrWhiteSpace(value) && string.Compare(value, "true", true) == 0)
                        {
                            selectedLSItems.Add("a");
                        }
                        value = GetValue(dc, fs, _cbLSb);
                        if (!string.IsNullOrWhiteSpace(value) && string.Compare(value, "true", true) == 0)
                        {
                            selectedLSItems.Add("b");
                        }
                        value = GetValue(dc, fs, _cbLSc);
                        if (!string.IsNullOrWhiteSpace(value) && string.Compare(value, "true", true) == 0)
                        {
                            selectedLSItems.Add("c");
                        }
                        value = GetValue(dc, fs, _cbLSPatIndividuell);
                        if (!string.IsNullOrWhiteSpace(value) && string.Compare(value, "true", true) == 0)
                        {
                            selectedLSItems.Add("pi");
                        }
                        // Enables the checkboxes offered by dg, or none when dg is null, and then
                        // checks and force-enables the saved keys.
                        FillLeitSymptomatik(args, dg, selectedLSItems);

                        if (dg != null)
                        {
                            // The saved frequency is selected only when it is still one of the
                            // items generated from the group; otherwise the guideline-flagged
                            // item, if any, is chosen.
                            string frequenz = GetValue(dc, fs, _cmbTherapyFrequency);
                            FillTherapyFrequency(args, dg, frequenz);
                        }
                        if (dg != null)
                        {
                            heilmittelverordnung hmSelected = dg.heilmittelverordnung;
                        }

                        // Remedy and text boxes are written last, because the fill calls above
                        // clear the LS description and would overwrite earlier writes.
                        SetTextBoxData(args, _tbHeilmittel1, GetValue(dc, fs, _tbHeilmittel1));
                        SetTextBoxData(args, _tbHMQuantity1, GetValue(dc, fs, _tbHMQuantity1));

                        SetTextBoxData(args, _tbHeilmittel2, GetValue(dc, fs, _tbHeilmittel2));
                        SetTextBoxData(args, _tbHMQuantity2, GetValue(dc, fs, _tbHMQuantity2));

                        SetTextBoxData(args, _tbHeilmittel3, GetValue(dc, fs, _tbHeilmittel3));
                        SetTextBoxData(args, _tbHMQuantity3, GetValue(dc, fs, _tbHMQuantity3));

                        SetTextBoxData(args, _tbHeilmittelErg, GetValue(dc, fs, _tbHeilmittelErg));
                        SetTextBoxData(args, _tbHMQuantityErg, GetValue(dc, fs, _tbHMQuantityErg));

                        SetTextBoxData(args, _tbLSDescription, GetValue(dc, fs, _tbLSDescription));
                        SetTextBoxData(args, _tbTherapyGoal, GetValue(dc, fs, _tbTherapyGoal));
                    }
                    else
                    {
                        // With no saved values, a new form takes its house-call and therapy-report
                        // defaults from the patient's latest earlier prescription or from the
                        // service options.
                        if (args.IsNew)
                        {
                            SetByRemedyOptions(args, _Patient, id);
                        }
                        FillDiagnoseGruppe(args, string.Empty);
                    }
                }
                else
                {
                    if (args.IsNew)
                    {
                        SetByRemedyOptions(args, _Patient, id);
                    }
                    FillDiagnoseGruppe(args, string.Empty);
                }
            }
            /* Blankoverordnung? */
            CheckBox cbBlankoVerordnung = FindByIdAndCast<CheckBox>(args, _Blankoverordnung);
            /* nur sichtbar und auswählbar, falls zulässig */
            if (IsBlankoVerordnungPossible(args))
            {
                // This block runs only when IsBlankoVerordnungPossible holds. The Blanko checkbox
                // is made visible only then, so IsBlankoverordnung stays false elsewhere.
                if (cbBlankoVerordnung != null)
                {
                    cbBlankoVerordnung.Visible = true;
                }

                // A saved form whose checkbox is already checked is locked again without asking.
                if (IsBlankoverordnung(args))   // bereits gespeichert 
                {
                    ToggleAllBlankoRelevantFields(args, true);
                }
                else
                {
                    // Otherwise the user is asked; answering No leaves the box visible but
                    // unchecked and the fields unlocked.
                    if (MessageBox.Show(SR.RemediesPlugin_BlankoQuestion,
                            "Bestätigung erforderlich",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (cbBlankoVerordnung != null)
                        {
                            cbBlankoVerordnung.Checked = true;
                        }
                        ToggleAllBlankoRelevantFields(args, true);
                    }
                }
            }
        }

        /// <summary>
        /// Reloads all master data and price lists for DateTime.Today, not for the form's date
        /// field. It runs on load and again on every area change.
        /// </summary>
        private void LoadRemedyData()
        {
            // When the service is missing, every field keeps its previous value, which is null
            // before the first successful load.
            IHeilmittelService heilmittelService = ServiceManager.GetService<IHeilmittelService>();
            if (heilmittelService != null)
            {
                _RemedyBaseData = heilmittelService.GetRemedyBaseData(DateTime.Today);
                _RemedyFormularData = heilmittelService.GetRemedyFormularData(DateTime.Today);
                _RemedyBlankoData = heilmittelService.GetRemedyBlankoData(DateTime.Today);

                HMPreise hmpPriceList = heilmittelService.GetRemedyPricelist(DateTime.Today);
                List<Dorrezo.Evlerio.Beo.Heilmittel.OwnPriceForHeilmittel> ownPriceList = heilmittelService.GetOwnPricelist(false);
                // Only this merged dictionary is kept; the two source lists are not stored.
                _mergedPriceLists = heilmittelService.MergePriceLists(hmpPriceList, ownPriceList);
            }
        }

        /* Source gibt an, welches Feld ausgewählt oder abgewählt wurde */
        internal void OnDiagnosisSelectChange(ValueUpdateArgs<Diagnosis> args)
        {
            // Notifications are cleared on the first selector even when the second selector raised
            // the change.
            ClearNotifications(args, _dsDiagnoseICD);

            // The old value comes from the base ValueArgs and the new one from NewValue; the old
            // one is used to remove its text from the plain-text diagnosis box.
            Diagnosis oldDiagnosis = ((ValueArgs<Diagnosis>)args).Value;
            Diagnosis newDiagnosis = args.NewValue;
            DiagnosesSelector selector = ((ValueArgs<Diagnosis>)args).Source as DiagnosesSelector;

            // The text and group work runs only when the raising selector still has a selected
            // diagnosis.
            if (this.IsSelectorEnabled(selector))
            {
                string tbText = GetValueOfTextBox(args, _tbDiaKlartext);
                if (string.IsNullOrEmpty(tbText)) { tbText = string.Empty; }

                if (oldDiagnosis != null)
                {
                    // Text followed by "; " is removed together with its separator. For example,
                    // "A; B" with old diagnosis A becomes "B".
                    if(tbText.Contains(oldDiagnosis.DiagnosisText + "; "))
                    {
                        tbText = tbText.Replace(oldDiagnosis.DiagnosisText + "; ", "");
                        SetValueOfTextBox(args, _tbDiaKlartext, tbText, true, "; ");
                    }
                    else if (tbText.Contains(oldDiagnosis.DiagnosisText))
                    {
                        // Otherwise only the bare text is removed, as when it is the last entry:
                        // "B; A" with old diagnosis A becomes "B; ".
                        tbText = tbText.Replace(oldDiagnosis.DiagnosisText + "", "");
                        SetValueOfTextBox(args, _tbDiaKlartext, tbText, true, "; ");
                    }                    
                }
                // The new text is passed only when the box does not already contain it, so
                // selecting the same diagnosis again does not write it twice.
                if (!tbText.Contains(newDiagnosis.DiagnosisText))
                {
                    SetValueOfTextBox(args, _tbDiaKlartext, newDiagnosis.DiagnosisText, false, "; ");
                }

                // The group list is rebuilt with the current group kept selected, because the
                // BVB/LHM column of each row is computed from the selected ICD codes.
                diagnosegruppe dg = GetSelectedDiagnoseGruppe(args);
                FillDiagnoseGruppe(args, (dg != null) ? dg.V : string.Empty);

                // Only a change in the first selector hands a list of priority ICDs for the new
                // code to the second selector; an empty list leaves the second selector untouched.
                if ( (args.Source!= null) && (args.Source.Id.Equals(_dsDiagnoseICD)) )
                {
                    List<string> priovalues = HMVHelper.GetBVB_VorrangigeICDs(UmService.GetSelectedCostCenter(), newDiagnosis.IcdCode, false);
                    if (!priovalues.IsNullOrEmpty())
                    {
                        DiagnosesSelector diagnose2_selector = FindByIdAndCast<DiagnosesSelector>(args, _dsDiagnoseICD2);
                        if (diagnose2_selector != null) { diagnose2_selector.ApplyVorrangigeDiagnosenListe(priovalues); }
                    }
                }
            }
            // This part runs for the second selector even when it has no selection: the info icon
            // is shown only while the new value has an ICD code.
            if ((args.Source != null) && (args.Source.Id.Equals(_dsDiagnoseICD2)))
            {
                /* Aktivierung Infozeichen */
                InfoProvider diagnose2_infoprov = FindByIdAndCast<InfoProvider>(args, "diagnoseICD2InfoText");
                if (diagnose2_infoprov != null)
                {
                    diagnose2_infoprov.Visible = !string.IsNullOrEmpty(args.NewValue.IcdCode);
                    if (diagnose2_infoprov.Visible) { diagnose2_infoprov.Tooltip = diagnose2_infoprov.Tooltip; }
                }
            }

            // The Blanko prompt is skipped while the form is being filled by code, such as during
            // load.
            if (!isInitializing)
            {
                CheckForBlankoVOAndReact(args);
            }
        }

        /// <summary>
        /// Reacts to a user-chosen diagnosis group. It preselects the only LS when there is exactly
        /// one, rebuilds the dependent lists, clears all remedy slots, and runs the BVB/LHM check,
        /// including the acute-event date dialog when a BVB entry has a time frame.
        /// </summary>
        private void OnDGGridComboBoxChange(ValueUpdateArgs<IGridComboBoxItem> args)
        {
            // Returns at once while FillDiagnoseGruppe or other code is setting the selection
            // itself.
            if (isInitializing) { return; }

            diagnosegruppe dg = GetSelectedDiagnoseGruppe(args);

            // A group with exactly one LS gets it checked, its explanations listed and its
            // frequencies filled. The LS key passed is ls.V, matched against "a", "b", "c" and
            // "pi" in FillLeitSymptomatik.
            if ((dg != null) && (dg.leitsymptomatik_liste != null) && (dg.leitsymptomatik_liste.leitsymptomatik.Length == 1))
            {
                leitsymptomatik ls = dg.leitsymptomatik_liste.leitsymptomatik[0];

                List<string> selected = null;
                if (ls != null)
                {
                    selected = new List<string>();
                    selected.Add(ls.V);
                }
                FillLeitSymptomatik(args, dg, selected);
                FillErlaeuterung(args, dg, new List<leitsymptomatik> { ls });
                FillTherapyFrequency(args, dg, string.Empty);
            }
            else if ((dg != null) && (dg.leitsymptomatik_liste != null) && (dg.leitsymptomatik_liste.leitsymptomatik.Length > 1))
            {
                // With several LS entries, nothing is preselected and the explanation list is
                // built from the checked boxes, which were just cleared.
                FillLeitSymptomatik(args, dg, null);
                FillErlaeuterung(args, dg, null);
                FillTherapyFrequency(args, dg, string.Empty);
            }
            // The explanation combo's tooltip shows the group's erlaeuterung, or none when the
            // group has none.
            if (dg != null && dg.erlaeuterung != null)
            {
                SetTooltipForGridComboBox(args, _cmbExplanation, dg.erlaeuterung.V);
            }
            else
            {
                SetTooltipForGridComboBox(args, _cmbExplanation, null);
            }

            // Remedies picked for the previous group are cleared, along with their quantities.
            ClearTextboxText(args, _tbHeilmittel1);
            ClearTextboxText(args, _tbHeilmittel2);
            ClearTextboxText(args, _tbHeilmittel3);
            ClearTextboxText(args, _tbHeilmittelErg);
            ClearTextboxText(args, _tbHMQuantity1);
            ClearTextboxText(args, _tbHMQuantity2);
            ClearTextboxText(args, _tbHMQuantity3);
            ClearTextboxText(args, _tbHMQuantityErg);

            /* LHM/BVB check */
            List<BVBLHMInfo> listBVBLHMInfo = CheckForLHM(args, false);
            // The markers are touched only when a group is selected and the check returned
            // entries; otherwise they stay as they were.
            if ((dg != null) && !listBVBLHMInfo.IsNullOrEmpty())
            {
                // Only the first BVB entry with a MaxTimeFrameAkutEvent triggers the acute-event
                // dialog; when there is none, the else branch shows markers for the full list.
                BVBLHMInfo bvblhmInfoDG = listBVBLHMInfo.Find(bli => (bli.BVBLHM == BVBLHMFlags.BVB) && (bli.MaxTimeFrameAkutEvent != null));
                if (bvblhmInfoDG != null)
                {
                    string hintAkutEreignis = bvblhmInfoDG.AkutEreignisHinweistext;

                    // Only the monateZeitraum out value is used here; the bool result of
                    // NeedsAkutEreignis is not read.
                    int monateZeitraum = 0;
                    HMVHelper.NeedsAkutEreignis(bvblhmInfoDG, out monateZeitraum);
                    
                    // Without hint text nothing happens in this branch: no dialog, and the markers
                    // are left unchanged.
                    if (!string.IsNullOrEmpty(hintAkutEreignis))
                    {
                        IUserManagementService umService = ServiceManager.GetService<IUserManagementService>();
                        if (umService != null)
                        {

                            // A property container for the selected cost center under the
                            // /BVBLHM/Patient/ path stores one acute-event date per patient, code
                            // pair and group.
                            var props = Dorrezo.Evlerio.Client.AppRuntime.PropertyService.GetPropertyContainer(umService.GetSelectedCostCenter().ID, Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsUncPath(@"/BVBLHM/Patient/"), false);
                            if (props!=null)
                            {
                                string propUncAttributDateKey = string.Empty;
                                string propUncAttributDateValue = string.Empty;
                                // Key parts: the first code, then the second code if there is one;
                                // each is empty when missing.
                                List<string> listICD = GetSelectedDiagnosisCodes(args, false);
                                if (!listICD.IsNullOrEmpty())
                                {
                                    propUncAttributDateKey = listICD[0];
                                    if (listICD.Count > 1) { propUncAttributDateValue = listICD[1]; }
                                }
                                // For example, patient 42 with codes "A1" and none, and group
                                // value "X", gives the key "42_A1__X".
                                string bvbUncAttribKey = _Patient.PatientID.ToString() + "_" + propUncAttributDateKey + "_" + propUncAttributDateValue + "_" + dg.V;

                                string dateString = props.GetString(bvbUncAttribKey, "");
                                DateTime dateSet = DateTime.MinValue;
                                // A missing or unparsable string leaves dateSet at
                                // DateTime.MinValue. Parsing uses the current culture, while
                                // values are written as dd.MM.yyyy.
                                DateTime.TryParse(dateString, out dateSet);
                                RemedyHintUrgentEvent hintDia = new RemedyHintUrgentEvent(hintAkutEreignis, dateSet);
                                // The dialog is prefilled with the stored date; OK returns the
                                // edited UrgentEvent.
                                if (hintDia.ShowDialog() == DialogResult.OK)
                                {
                                    dateSet = hintDia.UrgentEvent;
                                    // Only a real date is stored and evaluated. OK with MinValue
                                    // changes neither the stored property nor the markers.
                                    if (dateSet > DateTime.MinValue)
                                    {
                                        props.SetProperty(Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.ExtractKey(bvbUncAttribKey), dateSet.ToString(@"dd.MM.yyyy"));
                                        Dorrezo.Evlerio.Client.AppRuntime.PropertyService.SaveProperties(props);

                                        /* prüfen, inwieweit BVB gegeben ist */
                                        DateTimePicker insertionDatePicker = ((ValueArgs<IGridComboBoxItem>)args).FindByIdAndCast<DateTimePicker>(_dtpDate);
                                        // The form's date falls back to today when the picker has
                                        // no selection.
                                        DateTime insertionDate = insertionDatePicker.SelectedDate.HasValue ? insertionDatePicker.SelectedDate.Value : DateTime.Today;
                                        // Calendar months between the event and the form date,
                                        // ignoring days. With the event in month 11 of one year
                                        // and the form in month 3 of the next, the gap is (3 - 11)
                                        // + 12 * 1 = 4; with a monateZeitraum of 6 the markers are
                                        // set, and with 3 they are cleared.
                                        if ( ((insertionDate.Month - dateSet.Month) + 12*(insertionDate.Year - dateSet.Year))
                                            > monateZeitraum)
                                        {
                                            SetBVBLHMMarkers(args, null);
                                        }
                                        else
                                        {
                                            SetBVBLHMMarkers(args, listBVBLHMInfo);
                                        }
                                    }
                                }
                                else
                                {
                                    // Cancelling the dialog hides all markers.
                                    SetBVBLHMMarkers(args, null);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Without a time-framed BVB entry, the markers are shown for every returned
                    // entry.
                    SetBVBLHMMarkers(args, listBVBLHMInfo);
                }
            }

            // Blanko eligibility depends on the group, so a group change re-evaluates it and may
            // prompt.
            if (! isInitializing)
            {
                CheckForBlankoVOAndReact(args);
            }
        }

        /// <summary>
        /// Runs for each text change in a quantity box, except while fields are being filled by
        /// code.
        /// </summary>
        private void OnHMQuantityTextboxTextChanged(ValueUpdateArgs<string> args)
        {
            if (isInitializing) { return; }
            VO_And_oBM_RealtimeCheck(args);
        }
        /// <summary>
        /// Live variant of the validation quantity check. It uses the same inputs as OnValidating
        /// but only toggles the infoOBM icon; the error text and counts are not shown or written
        /// back.
        /// </summary>
        private void VO_And_oBM_RealtimeCheck(IComponentQueryable args)
        {
            // Group, codes and frequency are read fresh from the controls on each call.
            diagnosegruppe dg = GetSelectedDiagnoseGruppe(args);
            List<string> selectedICDCodes = GetSelectedDiagnosisCodes(args, false);
            string therapyFrequency = null;
            Dorrezo.Fxr.Elements.ComboBox cbxTherapyFQ = args.FindByIdAndCast<Dorrezo.Fxr.Elements.ComboBox>(_cmbTherapyFrequency);
            if ((cbxTherapyFQ != null) && (cbxTherapyFQ.SelectedItem != null))
            {
                therapyFrequency = cbxTherapyFQ.SelectedItem;
            }

            // Remedies parsed from HiddenInfo, with quantities from the text boxes and the
            // selected frequency copied in.
            List<RemedyBaseInfo> currentRemedies = RefreshRemediesForHiddenInfo(args);
            TextBox hiddenInfo = args.FindByIdAndCast<TextBox>(_HiddenInfo);
            long orgId = 0;
            if (hiddenInfo != null)
            {
                // The id kept in the hidden info goes to the validation as orgId; without the box
                // it is 0.
                orgId = RemedyHelper.ParseId(hiddenInfo.Text);
            }

            int hmV = 0;
            int hmE = 0;
            bool obmCorrectionNeeded = false;
            bool nothingValid = false;
            DateTimePicker insertionDatePicker = args.FindByIdAndCast<DateTimePicker>(_dtpDate);
            // The date falls back to today when none is picked. The two true flags and the
            // ordering of the out parameters are the same as in OnValidating.
            string valError = HMVHelper.ValidateHeilmittelQuantities(insertionDatePicker.SelectedDate.HasValue ? insertionDatePicker.SelectedDate.Value : DateTime.Today,
                                                                        currentRemedies,
                                                                        dg,
                                                                        GetFormularType(args),
                                                                        orgId,
                                                                        _currentCareProvider.ID,
                                                                        selectedICDCodes,
                                                                        true,
                                                                        true,
                                                                        _Patient,
                                                                        therapyFrequency,
                                                                        out nothingValid,
                                                                        out hmV,
                                                                        out obmCorrectionNeeded,
                                                                        out hmE);

            // The icon is shown when the validation reports that a correction is needed, and
            // hidden otherwise, so a stale icon disappears once the quantities are valid.
            if (obmCorrectionNeeded)
            {
                InfoProvider ip = args.FindByIdAndCast<InfoProvider>("infoOBM");
                ip.Visible = true;
                ip.Tooltip = ip.Tooltip;
            }
            else
            {
                InfoProvider ip = args.FindByIdAndCast<InfoProvider>("infoOBM");
                ip.Visible = false;
            }
        }

        /// <summary>
        /// Re-evaluates Blanko eligibility after a diagnosis or group change. When it is possible,
        /// it shows the box and asks; otherwise it hides and unchecks the box. Unlike the load
        /// path, it asks even when the box is already checked.
        /// </summary>
        private void CheckForBlankoVOAndReact(IComponentQueryable args)
        {
            CheckBox checkbox_ = FindByIdAndCast<CheckBox>(args, _Blankoverordnung);
            // Set so that setting Checked below does not run OnBlankoCheckBoxChange and toggle the
            // fields a second time.
            isInitializing = true;
            if (IsBlankoVerordnungPossible(args))
            {
                if (checkbox_ != null)
                {
                    checkbox_.Visible = true;
                }

                // Yes checks the box and locks the fields; No unchecks a checked box and unlocks
                // the fields.
                if (MessageBox.Show(SR.RemediesPlugin_BlankoQuestion,
                                        "Bestätigung erforderlich",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (checkbox_ != null)
                    {
                        checkbox_.Checked = true;
                    }
                    ToggleAllBlankoRelevantFields(args, true);
                }
                else
                {
                    if ((checkbox_ != null) && (checkbox_.Checked))
                    {
                        checkbox_.Checked = false;
                    }
                    ToggleAllBlankoRelevantFields(args, false);
                }
            }
            else
            {
                // When Blanko is not possible, the box is unchecked and hidden, but the remedy
                // fields are not unlocked here.
                if (checkbox_ != null)
                {
                    checkbox_.Checked = false;
                    checkbox_.Visible = false;
                }
            }
            // Cleared on every path, so later user changes reach the handlers again.
            isInitializing = false;
        }

        /// <summary>
        /// Switches the form between Blanko mode and normal mode. Blanko clears the remedies,
        /// writes the placeholder into slot 1, clears and disables the frequency, and disables the
        /// selection button; normal mode re-enables them and refills the frequencies.
        /// ClearHeilmittel disables the quantity boxes in Blanko mode and enables them otherwise.
        /// </summary>
        private void ToggleAllBlankoRelevantFields(IComponentQueryable args, bool isBlanko)
        {
            /* Heilmittel1 angeben, alle anderen löschen */
            ClearHeilmittel(args, isBlanko);

            /* und alle Felder von der Eingabe sperren */
            Dorrezo.Fxr.Elements.ComboBox combo_hz = FindByIdAndCast<Dorrezo.Fxr.Elements.ComboBox>(args, _cmbTherapyFrequency);
            // The selection button is disabled in Blanko mode so no remedies can replace the
            // placeholder.
            Button btn_auswahl = FindByIdAndCast<Button>(args, _SelectRemedies);

            if (isBlanko)
            {
                // The literal "BLANKOVERORDNUNG" is also what ClearHeilmittel keeps and what
                // RefreshRemediesForHiddenInfo uses as a dummy remedy, so the three must match.
                TextBox tb_hm1 = FindByIdAndCast<TextBox>(args, _tbHeilmittel1);
                if (tb_hm1 != null)
                {
                    tb_hm1.Text = "BLANKOVERORDNUNG";
                }

                if (combo_hz != null)
                {
                    // The selection is cleared only when there is one; the combo's items stay.
                    if ((combo_hz.Items.Count > 0) && (combo_hz.SelectedItem != null))
                    {
                        combo_hz.SelectedIndex = -1;
                    }
                    combo_hz.Enabled = false;
                }
                if (btn_auswahl != null)
                {
                    btn_auswahl.Enabled = false;
                }
            }
            else  /* Cancel */
            {
                if (combo_hz != null)
                {
                    combo_hz.Enabled = true;
                    // Refills the frequencies from the selected group with no preferred value, so
                    // the guideline-flagged frequency, if any, is preselected again.
                    FillTherapyFrequency(args, null, null);
                }

                if (btn_auswahl != null)
                {
                    btn_auswahl.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Reacts only when a LS box becomes checked; unchecking changes nothing. It appends the LS
        /// texts, rebuilds the hint and explanation lists, and clears the goals and remedies.
        /// </summary>
        private void OnLSCheckboxChange(ValueUpdateArgs<bool> args)
        {
            if (args.NewValue)
            {
                // Needed for the texts and lists; when no group is selected, only the clearing at
                // the end runs.
                diagnosegruppe dg = GetSelectedDiagnoseGruppe(args);
                if (args.Source is CheckBox)
                {
                    List<leitsymptomatik> selectedLS = null;
                    if (dg != null)
                    {
                        // Uses all checked LS boxes of the group, not just the one clicked, so
                        // their texts are each appended once.
                        selectedLS = GetSelectedLeitSymptomatik(args, dg);
                        if ((selectedLS != null) && (selectedLS.Count > 0))
                        {
                            TextBox tbLSdescription = ((ValueArgs<bool>)args).FindByIdAndCast<TextBox>(_tbLSDescription);
                            foreach (leitsymptomatik ls in selectedLS)
                            {
                                // Each LS's DN text is appended with a "; " separator, unless the
                                // description already contains it.
                                string leitsymptomatikText = ls.DN;
                                if (!string.IsNullOrWhiteSpace(leitsymptomatikText))
                                {
                                    SetTextBoxDataIfNotAlreadyPresent(args, _tbLSDescription, leitsymptomatikText);
                                }
                            }
                        }
                        // Hint and explanation lists are rebuilt from the group and the checked LS
                        // entries.
                        FillHinweisListe(args, dg);
                        FillErlaeuterung(args, dg, selectedLS);
                    }
                }
                /* "alte" Therapieziele und Heilmittel löschen */
                ClearTextboxText(args, _tbTherapyGoal);
                // Remedies and goals chosen for the earlier LS choice are cleared; a Blanko
                // placeholder in slot 1 survives and the quantity boxes stay disabled.
                ClearHeilmittel(args, IsBlankoverordnung(args));
            }
        }

        /// <summary>
        /// A user toggle of the Blanko box locks the fields when checked and unlocks them when
        /// unchecked.
        /// </summary>
        private void OnBlankoCheckBoxChange(ValueUpdateArgs<bool> args)
        {
            // Returns while CheckForBlankoVOAndReact or other code is setting the box.
            if (isInitializing) {
                return;
            }

            // NewValue is used here, as in the other handlers.
            ToggleAllBlankoRelevantFields(args, args.NewValue);
        }

        /// <summary>
        /// The combo works as a picker: the chosen hint replaces the whole goals text, and then the
        /// selection is cleared.
        /// </summary>
        private void OnTherapieZielComboBoxChange(ValueUpdateArgs<string> args)
        {
            ComboBox cb = ((ValueArgs<string>)args).FindByIdAndCast<ComboBox>(_cmbTherapeuticTarget);
            if ((cb != null) && (cb.SelectedIndex > -1))
            {
                TextBox tb = ((ValueArgs<string>)args).FindByIdAndCast<TextBox>(_tbTherapyGoal);
                if (tb != null) { tb.Text = cb.SelectedItem; }
                // A follow-up change event with no selection fails the SelectedIndex > -1 check
                // and does nothing.
                cb.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Appends the chosen explanation to the LS description and then clears the selection, like
        /// a picker.
        /// </summary>
        private void OnErlaeuterungGridComboBoxChange(ValueUpdateArgs<IGridComboBoxItem> args)
        {
            GridComboBox cb = ((ValueArgs<IGridComboBoxItem>)args).FindByIdAndCast<GridComboBox>(_cmbExplanation);
            if ((cb != null) && (cb.SelectedIndex > -1) && (cb.SelectedItem != null))
            {
                // Column 1 holds the erlaeuterung value, since FillErlaeuterung adds rows of (LS
                // key, explanation text).
                string explanationText = cb.SelectedItem.ItemValues[1];

                if (!string.IsNullOrEmpty(explanationText))
                {
                    SetTextBoxDataIfNotAlreadyPresent(args, _tbLSDescription, explanationText);
                }
                cb.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Opens the remedy selection dialog for the selected group. On OK it clears all slots and
        /// places each result: additional remedies go into the additional slot, others into the
        /// first empty slot of 1 to 3. Then it rebuilds HiddenInfo, reruns the LHM check and the
        /// live quantity check. Each result is first passed to the S3C rule check.
        /// </summary>
        private void OnSelectRemediesButtonClicked(MouseArgs args)
        {
            if (args.Source is Button)
            {
                TextBox tbHiddenInfo = null;

                // The area from the radio buttons goes to the dialog so it offers remedies of that
                // area.
                FormularType currentFormularType = GetFormularType(args);

                diagnosegruppe dgr = GetSelectedDiagnoseGruppe(args);
                // May be null when no LS box is checked; it is passed to the dialog as it is.
                List<leitsymptomatik> selectedLS = GetSelectedLeitSymptomatik(args);

                if (dgr != null)
                {
                    List<string> selectedICDCodes = GetSelectedDiagnosisCodes(args, false);

                    IPatientRecordService phrService = ServiceManager.GetService<IPatientRecordService>();

                    DateTimePicker insertionDatePicker = args.FindByIdAndCast<DateTimePicker>(_dtpDate);
                    // The form date, or today when no date is picked, is the reference date for
                    // the dialog.
                    DateTime insertionDate = insertionDatePicker.SelectedDate.HasValue ? insertionDatePicker.SelectedDate.Value : DateTime.Today;

                    string hiddenInfo = string.Empty;
                    tbHiddenInfo = args.FindByIdAndCast<TextBox>(_HiddenInfo);
                    if (tbHiddenInfo != null) { hiddenInfo = tbHiddenInfo.Text; }
                    // The id kept in the hidden info, passed to the dialog together with the
                    // current remedies.
                    long id = RemedyHelper.ParseId(hiddenInfo);
                    // The current selection with quantities from the form, so the dialog can start
                    // from it.
                    List<RemedyBaseInfo> currentRemedies = RefreshRemediesForHiddenInfo(args);

                    SelectRemediesNewDialog remForm = new SelectRemediesNewDialog(
                                                                        _RemedyBaseData,
                                                                        _Patient, 
                                                                        currentFormularType, 
                                                                        dgr,
                                                                        selectedLS,
                                                                        insertionDate,
                                                                        selectedICDCodes,
                                                                        id,
                                                                        _currentCareProvider.ID,
                                                                        currentRemedies,
                                                                        _mergedPriceLists);

                    // Cancelling the dialog leaves all fields and the hidden info unchanged.
                    if (remForm.ShowDialog() == DialogResult.OK)
                    {
                        // Suppresses the quantity handler while the slots are written below.
                        isInitializing = true;

                        // All slots are emptied first, because the placement below looks for the
                        // first empty slot.
                        ResetHeilmittelFields(args);

                        /* Neues HeilMittel auch verifizieren: */
                        if (remForm.Result.Count > 0)
                        {
                            /* maximal 3 Plätze, außergewöhnliches HM muss hinten stehen */
                            foreach (RemedyBaseInfo h in remForm.Result)
                            {
                                // The S3C rule check runs for each returned remedy's position
                                // numbers before it is placed.
                                S3CCheckForRemedies(h.PositionNrList);

                                // A later additional remedy overwrites an earlier one, so only the
                                // last one stays in the additional slot.
                                if (h.Additional)
                                {
                                    TextBox tbHM = args.FindByIdAndCast<TextBox>(_tbHeilmittelErg);
                                    if (tbHM != null)
                                    {
                                        // The display text prefers RemedyHzV, then OwnText, then
                                        // Remedy.
                                        tbHM.Text = (string.IsNullOrEmpty(h.RemedyHzV) ? 
                                                        (string.IsNullOrEmpty(h.OwnText) ? h.Remedy : h.OwnText) 
                                                        : h.RemedyHzV); 
                                    }
                                    tbHM = args.FindByIdAndCast<TextBox>(_tbHMQuantityErg);
                                    if (tbHM != null)
                                    {
                                        // A quantity of 0 or less leaves the box empty.
                                        tbHM.Text = (h.Quantity > 0) ? h.Quantity.ToString() : string.Empty;
                                    }
                                }
                                else
                                {
                                    // Non-additional remedies fill slots 1, 2, 3 in order; a
                                    // fourth finds no empty slot and is not shown. For example,
                                    // results P, Q, R, S give P in slot 1, Q in slot 2, R in slot
                                    // 3, and S is dropped.
                                    TextBox tbHM = args.FindByIdAndCast<TextBox>(_tbHeilmittel1);
                                    if ((tbHM != null) && (string.IsNullOrEmpty(tbHM.Text)))
                                    {
                                        tbHM.Text = (string.IsNullOrEmpty(h.RemedyHzV) ?
                                                        (string.IsNullOrEmpty(h.OwnText) ? h.Remedy : h.OwnText)
                                                        : h.RemedyHzV);
                                        TextBox tbHMQ = args.FindByIdAndCast<TextBox>(_tbHMQuantity1);
                                        if (tbHMQ != null)
                                        {
                                            tbHMQ.Text = (h.Quantity > 0) ? h.Quantity.ToString() : string.Empty;
                                        }
                                    }
                                    else
                                    {
                                        tbHM = args.FindByIdAndCast<TextBox>(_tbHeilmittel2);
                                        if ((tbHM != null) && (string.IsNullOrEmpty(tbHM.Text)))
                                        {
                                            tbHM.Text = (string.IsNullOrEmpty(h.RemedyHzV) ?
                                                            (string.IsNullOrEmpty(h.OwnText) ? h.Remedy : h.OwnText)
                                                            : h.RemedyHzV);
                                            TextBox tbHMQ = args.FindByIdAndCast<TextBox>(_tbHMQuantity2);
                                            if (tbHMQ != null)
                                            {
                                                tbHMQ.Text = (h.Quantity > 0) ? h.Quantity.ToString() : string.Empty;
                                            }
                                        }
                                        else
                                        {
                                            tbHM = args.FindByIdAndCast<TextBox>(_tbHeilmittel3);
                                            if ((tbHM != null) && (string.IsNullOrEmpty(tbHM.Text)))
                                            {
                                                tbHM.Text = (string.IsNullOrEmpty(h.RemedyHzV) ?
                                                        (string.IsNullOrEmpty(h.OwnText) ? h.Remedy : h.OwnText)
                                                        : h.RemedyHzV);
                                                TextBox tbHMQ = args.FindByIdAndCast<TextBox>(_tbHMQuantity3);
                                                if (tbHMQ != null)
                                                {
                                                    tbHMQ.Text = (h.Quantity > 0) ? h.Quantity.ToString() : string.Empty;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // The hidden text keeps its id and takes the dialog's full result
                            // list, including any remedy not shown; CheckForLHM then rewrites its
                            // flags.
                            tbHiddenInfo = args.FindByIdAndCast<TextBox>(_HiddenInfo);
                            if (tbHiddenInfo != null)
                            {
                                tbHiddenInfo.Text = RemedyHelper.GetHiddenInfo(RemedyHelper.ParseId(tbHiddenInfo.Text), string.Empty, remForm.Result);

                                // Runs with IgnoreKVRegion true, unlike the other calls in this
                                // file, which pass false.
                                CheckForLHM(args, true);
                            }
                        }
                        // The live check runs after any OK, even with an empty result, so the
                        // infoOBM icon matches the now-cleared fields.
                        isInitializing = false;
                        VO_And_oBM_RealtimeCheck(args);
                    }
                }
                else
                {
                    // Without a diagnosis group, nothing opens and only this message is shown.
                    MessageDialog.ShowInformation("Bitte wählen Sie zuerst eine Diagnosegruppe sowie ggfs. eine Leitsymptomatik aus.");
                }
            }
        }

        /// <summary>
        /// Runs the S3C remedy rule once per position number and shows all findings together in one
        /// display. It does nothing when any service, the cost center or the selected care provider
        /// is missing, or when the prefill returns null.
        /// </summary>
        private void S3CCheckForRemedies(List<string> listPosNr)
        {

            IHausarztPlusService haService = ServiceManager.GetService<IHausarztPlusService>();
            IUserManagementService umService = ServiceManager.GetService<IUserManagementService>();
            IScheinManagementService scheinService = ServiceManager.GetService<IScheinManagementService>();

            // Services are checked through local lookups, but the cost center and care provider
            // are read through the UmService property, which throws when its service is missing.
            if (
                haService != null
                && umService != null
                && scheinService != null
                && UmService.GetSelectedCostCenter()!=null
                && UmService.SelectedCareProvider!=null
                )
            {
                // The request is prefilled for the current patient with diagnoses and codes,
                // today's date, and the Schein id, or 0 when there is no Schein.
                S3CRequest request = haService.PreFillS3CRequestObject(
                   _Patient, new S3CPrefillParameters()
                   {
                       Context = S3CContext.BQ,
                       Function = "F-BQ-4",
                       CostCenterId = umService.GetSelectedCostCenter().ID,
                       CareProviderId = umService.SelectedCareProvider.ID,
                       ScheinId = _Schein == null ? default(long) : _Schein.ScheinId,
                       Date = DateTime.Today,
                       FillDiagnoses = true,
                       FillCyphers = true,
                   });

                if (request != null)
                {
                    S3CResults s3Results = new S3CResults();

                    // The same request object is reused; only Indicator changes between calls.
                    foreach (string s in listPosNr)
                    {
                        request.Indicator = s;
                        S3CResults result = request.Contract.CheckRuleForRemedy(request);
                        if (result != null && result.Results.Count > 0)
                        {
                            s3Results.Results.AddRange(result.Results);
                        }
                    }

                    // One display for all collected results; nothing is shown when every call
                    // returned an empty list.
                    if (s3Results != null && s3Results.Results != null && s3Results.Results.Count > 0)
                    {
                        haService.ShowInformationCodingResult(s3Results);
                    }
                }            
            }
        }

        /// <summary>
        /// Opens a BVBLHMPrescription for the current patient, the selected group and the selected
        /// codes, valid from today, and then refreshes the markers. Without a group it only shows a
        /// message.
        /// </summary>
        private void OnSavePSGButtonClicked(MouseArgs args)
        {
            if (args.Source is Button)
            {
                diagnosegruppe dgr = GetSelectedDiagnoseGruppe(args);
                if (dgr != null)
                {
                    List<string> selectedICDCodes = GetSelectedDiagnosisCodes(args, false);

                    BVBLHMPrescription psg = new BVBLHMPrescription();
                    // The patient comes from PhrService.CurrentPatient, not from _Patient set on
                    // load.
                    psg.PatientId = PhrService.CurrentPatient.PatientID;
                    psg.CostCenterId = UmService.GetSelectedCostCenter().ID;
                    psg.ValidFrom = DateTime.Today;
                    Dorrezo.Evlerio.Beo.PatientManagement.KVK k = PhrService.CurrentPatient.GetLatestKvk();
                    // VKNR is set only when the patient has a KVK.
                    if (k != null) { psg.VKNR = k.VKNR; }
                    psg.DiagnosisGroup = dgr.V;
                    if (!selectedICDCodes.IsNullOrEmpty())
                    {
                        // The first code is the primary code and the second, when present, the
                        // secondary code, following the selector order used in
                        // GetSelectedDiagnosisCodes.
                        psg.ICDCode = selectedICDCodes[0];
                        if (selectedICDCodes.Count > 1)
                        {
                            psg.SecondaryICDCode = selectedICDCodes[1];
                        }
                    }

                    psg = PhrService.OpenBVBLHMPrescription(psg);

                    // Flags are recomputed after opening, so the PSG marker can appear at once.
                    List<BVBLHMInfo> listBVBLHMInfo = CheckForLHM(args, false);

                    SetBVBLHMMarkers(args, listBVBLHMInfo);
                }
                else
                {
                    MessageDialog.ShowInformation("Bitte wählen Sie zuerst eine Diagnosegruppe aus.");
                }
            }
        }

        /// <summary>
        /// Maps the first checked area button to a FormularType, in the order PHYS, PODO, ERGO,
        /// ERNA, LOGO. Because GetRadioButtonChecked returns true for a missing button, a form
        /// without _rbPhysio always yields PHYS. With nothing checked, the result is None, which
        /// validation reports.
        /// </summary>
        private FormularType GetFormularType(IComponentQueryable args)
        {
            FormularType ft = FormularType.None;

            if (IsPHYS(args))
            {
                ft = FormularType.PHYS;
            }
            else if (IsPODO(args))
            {
                ft = FormularType.PODO;
            }
            else if (IsERGO(args))
            {
                ft = FormularType.ERGO;
            }
            else if (IsERNA(args))
            {
                ft = FormularType.ERNA;
            }
            else if (IsLOGO(args))
            {
                ft = FormularType.LOGO;
            }
            return ft;
        }

        /* reset alle Heilmittelfelder für den Dialog "Heilmittel auswählen" */
        private void ResetHeilmittelFields(MouseArgs args)
        {
            // Builds the slot ids "Behandlungseinheiten1" to "…3" and "Heilmittel1" to "…3" by
            // appending i to the prefixes, and clears both boxes of each slot.
            for (int i = 1; i < 4; i++)
            {
                TextBox tbQT = args.FindByIdAndCast<TextBox>(_tbHMQuantity + i.ToString());
                if (tbQT != null) { tbQT.Text = string.Empty; }
                TextBox tbHM = args.FindByIdAndCast<TextBox>(_tbHeilmittel + i.ToString());
                if (tbHM != null) { tbHM.Text = string.Empty; }
            }

            // The additional slot has its own ids and is cleared separately.
            TextBox tb = args.FindByIdAndCast<TextBox>(_tbHMQuantityErg);
            if (tb != null) { tb.Text = string.Empty; }
            tb = args.FindByIdAndCast<TextBox>(_tbHeilmittelErg);
            if (tb != null) { tb.Text = string.Empty; }
        }

        /// <summary>
        /// When an area button becomes checked, reloads the master data and refills the group list
        /// for that area with no selection; unchecking is ignored.
        /// </summary>
        private void OnHeilmittelArtChange(ValueUpdateArgs<bool> args)
        {
            if (args.NewValue)
            {
                string hmArt = string.Empty;
                RadioButton rb = (args.Source as RadioButton);
                if (rb != null)
                {
                    // An id outside the five known buttons leaves hmArt empty; GetDataForFormular
                    // then falls back to reading the radio buttons.
                    switch (rb.Id)
                    {
                        case _rbPhysio:
                            hmArt = "PHYS";
                            break;
                        case _rbPodo:
                            hmArt = "PODO";
                            break;
                        case _rbLogo:
                            hmArt = "LOGO";
                            break;
                        case _rbErgo:
                            hmArt = "ERGO";
                            break;
                        case _rbErnaehrung:
                            hmArt = "ERNA";
                            break;
                    }
                }

                // Master data is reloaded on each area change, again for today's date.
                LoadRemedyData();
                // Passing the code makes GetDataForFormular filter by it instead of reading the
                // radio buttons' current state.
                FillDiagnoseGruppe(args, string.Empty, hmArt);
            }
        }
        /// <summary>
        /// Registered for form disposal; nothing is released here.
        /// </summary>
        private void OnRemedyClosed(FormEventArgs args)
        {
        }

        /// <summary>
        /// Only read-only forms are asked about printing again. Yes clears PreventFromPrint, Cancel
        /// sets it, and No leaves it unchanged.
        /// </summary>
        private void OnPrinting(FormEventArgs args)
        {
            /* if document is readonly then ask for print again? */
            if (IsFormReadonly(args))
            {
                // The second button is the default, so pressing Enter answers No.
                DialogResult res = MessageDialog.YesNo(null, SR.HeilmittelPluginSet_PrintAgain, MessageBoxDefaultButton.Button2);
                if (res != DialogResult.Cancel)
                {
                    if (res == DialogResult.Yes)
                    {
                        ResumePrintOfActualForm(args);
                    }
                }
                else
                {
                    CancelPrintOfActualForm(args);
                }
            }
        }

        /// <summary>
        /// Cancels the actual print task. 
        /// </summary>
        private void CancelPrintOfActualForm(FormEventArgs args)
        {
            // The flag is set only while the tracked instance is alive; otherwise the call does
            // nothing.
            if (IsTrackedInstanceAlive(args.InstanceId))
            {
                FindTrackedInstance(args.InstanceId).PreventFromPrint = true;
            }
        }

        /// <summary>
        /// Resumes the print task. 
        /// </summary>
        private void ResumePrintOfActualForm(FormEventArgs args)
        {
            // Clears the same flag, also only for a living tracked instance.
            if (IsTrackedInstanceAlive(args.InstanceId))
            {
                FindTrackedInstance(args.InstanceId).PreventFromPrint = false;
            }
        }

        /// <summary>
        /// HiddenInfo is rebuilt before saving, so quantities typed since the last rebuild are
        /// included.
        /// </summary>
        private void OnBeforeSaving(FormEventArgs args)
        {
            /* Hidden Info */
            SetHiddenInfo(args);
        }
        private void OnSaved(FormEventArgs args)
        {
            /* nichts zu tun! */
        }

        /// <summary>
        /// Rebuilds HiddenInfo again at the saving step, with the same result when nothing changed
        /// in between.
        /// </summary>
        private void OnSaving(FormSavingEventArgs args)
        {
            SetHiddenInfo(args);
        }

        /// <summary>
        /// Collects missing required entries into one warning message, and attaches field errors
        /// for the patient-specific LS and for invalid quantities. It may overwrite quantity boxes
        /// with corrected values. The message box appears only when there are messages and no field
        /// errors, and HiddenInfo is rebuilt at the end on every path.
        /// </summary>
        private void OnValidating(FormValidatingEventArgs args)
        {
            StringBuilder errors = new StringBuilder();

            diagnosegruppe dg = GetSelectedDiagnoseGruppe(args);
            List<leitsymptomatik> selectedLSs = GetSelectedLeitSymptomatik(args);
            List<string> selectedICDCodes = GetSelectedDiagnosisCodes(args, false);

            // Old errors and notifications are cleared first, so only the problems found in this
            // run remain.
            args.ClearErrors();
            ClearNotifications(args, _rbPhysio, _gcbDG, _cbLSa, _tbLSDescription, _cmbTherapyFrequency,
                                        _tbHeilmittel1, _tbHMQuantity1, _tbHMQuantity2, _tbHMQuantity3, _tbHMQuantityErg);

            // None means no area button is checked.
            FormularType ft = GetFormularType(args);
            if (ft == FormularType.None)
            {
                errors.AppendLine("Sie haben noch keinen Heilmittelbereich angegeben.");
            }

            // An empty list means neither diagnosis selector has a selection.
            if (selectedICDCodes.IsNullOrEmpty())
            {
                errors.AppendLine("Sie haben noch keinen ICD-10-Code angegeben.");
            }

            if (dg == null)
            {
                errors.AppendLine("Sie haben noch keine Diagnosegruppe angegeben.");
            }
            // With no a/b/c box checked, a checked patient-specific box is accepted, but only
            // together with a description; otherwise a message is collected.
            if (selectedLSs.IsNullOrEmpty())
            {
                if (GetValueOfCheckBox(args, _cbLSPatIndividuell))
                {
                    if (string.IsNullOrEmpty(GetValueOfTextBox(args, _tbLSDescription)))
                    {
                        AddError(args, _tbLSDescription, "Sie haben 'patientenindividuelle Leitsymptomatik' angekreuzt, aber keine Erläuterung dazu eingegeben.", "patientenindividuelle Leitsymptomatik");
                    }
                }
                else
                {
                    errors.AppendLine("Sie haben noch keine Leitsymptomatik angegeben.");
                }
            }

            //HZ
            string selectedTherapyFrequency = null;
            // The frequency text comes from the combo's SelectedItem; an empty or missing
            // selection is reported.
            ComboBox cb = args.FindByIdAndCast<ComboBox>(_cmbTherapyFrequency);
            if ((cb != null) && (cb.SelectedItem != null))
            {
                selectedTherapyFrequency = cb.SelectedItem;
            }
            if (string.IsNullOrEmpty(selectedTherapyFrequency))
            {
                errors.AppendLine("Sie haben noch keine Therapiefrequenz angegeben.");
            }

            //Heilmittel
            List<RemedyBaseInfo> currentRemedies = RefreshRemediesForHiddenInfo(args);
            // The id stored in the hidden info is passed to the validation as orgId; without the
            // box it stays 0.
            TextBox tb = args.FindByIdAndCast<TextBox>(_HiddenInfo);
            long orgId = 0;
            if (tb != null)
            {
                orgId = RemedyHelper.ParseId(tb.Text);
            }

            int hmV = 0;
            int hmE = 0;
            int hmI = 0;
            int hmZ = 0;
            // The out values arrive in the order hmV, hmZ, hmE, hmI. The first check uses hmV and
            // hmE, and the second uses hmZ and hmI.
            HMVHelper.GetListAndVOCountsFromHMListe(currentRemedies, out hmV, out hmZ, out hmE, out hmI);
            if ( (hmV == 0) && (hmE == 0) )
            {
                errors.AppendLine("Sie haben noch keine Heilmittel angegeben.");
            }
            if ((hmZ == 0) && (hmI == 0))
            {
                errors.AppendLine("Sie haben noch keine Behandlungseinheiten angegeben.");
            }
            int vor = 0;
            int erg = 0;
            bool obmCorrectionNeeded = false;
            bool nothingValid = false;
            DateTimePicker insertionDatePicker = ((FormEventArgs)args).FindByIdAndCast<DateTimePicker>(_dtpDate);
            // The out order here is nothingValid, erg, obmCorrectionNeeded, vor; the values land
            // in erg and vor by position, and only those two are used for the corrections below.
            string valError = HMVHelper.ValidateHeilmittelQuantities(insertionDatePicker.SelectedDate.HasValue ? insertionDatePicker.SelectedDate.Value : DateTime.Today,
                                        currentRemedies,
                                        dg,
                                        ft,
                                        orgId,
                                        _currentCareProvider.ID,
                                        selectedICDCodes,
                                        true,
                                        true,
                                        _Patient,
                                        selectedTherapyFrequency,
                                        out nothingValid,
                                        out erg,
                                        out obmCorrectionNeeded,
                                        out vor);
            string valErrTimeInfo = null;
            // A positive vor or erg is written back into quantity slot 1 or the additional slot,
            // and a note saying so is built.
            if ((vor > 0) || (erg > 0))
            {
                bool TimeInfoMessageGenerated = false;
                StringBuilder timeInfoError = new StringBuilder("Hinweis: Die Behandlungseinheiten ");
                if (vor > 0)
                {
                    // Only slot 1 is corrected for vor, whatever slot the remedy was in.
                    TextBox tb1 = ((FormEventArgs)args).FindByIdAndCast<TextBox>(_tbHMQuantity1);
                    if (tb1 != null)
                    {
                        tb1.Text = vor.ToString();
                    }
                    timeInfoError.Append("des vorrangigen Heilmittels");
                    TimeInfoMessageGenerated = true;
                }
                // For example, both corrected gives "Hinweis: Die Behandlungseinheiten des
                // vorrangigen Heilmittels und des ergänzenden Heilmittels wurden automatisch …",
                // while only erg gives "… Behandlungseinheiten  des ergänzenden …".
                if (erg > 0)
                {
                    ((FormEventArgs)args).FindByIdAndCast<TextBox>(_tbHMQuantityErg).Text = erg.ToString();
                    if (TimeInfoMessageGenerated == true)
                    {
                        timeInfoError.Append(" und");
                    }
                    timeInfoError.Append(" des ergänzenden Heilmittels");
                }
                else
                {
                    TimeInfoMessageGenerated = false;
                }
                // The note is kept only if the validation also returns an error text, to which it
                // is appended.
                timeInfoError.Append(" wurden automatisch auf den höchstmöglichen Wert geändert.");
                valErrTimeInfo = timeInfoError.ToString();
            }

            if (!string.IsNullOrEmpty(valError))
            {
                if (!string.IsNullOrEmpty(valErrTimeInfo))
                {
                    // The note is joined with a single '\r'.
                    valError = valError + '\r' + valErrTimeInfo;
                }
                // When nothing is valid, the text becomes an error on all four quantity boxes;
                // this makes HasErrors true and suppresses the message box below.
                if (nothingValid)
                {
                    AddError(args, new string[] { _tbHMQuantity1, _tbHMQuantity2, _tbHMQuantity3, _tbHMQuantityErg },
                                        valError, "Heilmittel/Behandlungseinheiten");
                }
                else
                {
                    errors.AppendLine(valError);
                }
            }

            // Same icon logic as the live check, but the tooltip is not touched here.
            if (obmCorrectionNeeded)
            {
                InfoProvider ip = ((FormEventArgs)args).FindByIdAndCast<InfoProvider>("infoOBM");
                ip.Visible = true;
            }
            else
            {
                InfoProvider ip = ((FormEventArgs)args).FindByIdAndCast<InfoProvider>("infoOBM");
                ip.Visible = false;
            }

            /* Gibt es Fehler ? gebe ein Meldungsfenster aus */
            if ((errors.Length > 0) && (!args.HasErrors()))
            {
                // The heading is added only at display time, so an empty builder shows nothing.
                errors.Insert(0, "Bitte ergänzen Sie folgende Pflichtangaben:\r\r");
                MessageDialog.ShowWarning(errors.ToString());
            }
            // HiddenInfo is rebuilt even when errors were found, so it matches the possibly
            // corrected quantities.
            SetHiddenInfo(args);

        }

        /// <summary>
        /// Reads a saved value from the FormSet as a decimal in the current culture; an empty or
        /// unparsable value gives 0.
        /// </summary>
        private decimal getQuantity(FormSet fs, string quantity)
        {
            string quantityText = GetFormDataValue(fs, quantity);

            decimal ret = default(decimal);
            decimal result = default(decimal);

            if (quantityText.Length > 0 && decimal.TryParse(quantityText, out result)) ret = result;

            return ret;

        }
        #endregion

        #region Helper

        /// <summary>
        /// A hidden box counts as false even when checked, so only a Blanko prescription that is
        /// possible and chosen is treated as one.
        /// </summary>
        private bool IsBlankoverordnung(IComponentQueryable args)
        {
            CheckBox cbox = FindByIdAndCast<CheckBox>(args, _Blankoverordnung);
            return ((cbox != null)
                && (cbox.Visible)
                && (cbox.Checked));
        }

        /// <summary>
        /// Unchecks and disables the box; the tooltip is removed only when asked.
        /// </summary>
        private static void ClearAndDisableCheckbox(IComponentQueryable args, string Field, bool clearTooltip = false)
        {
            ClearCheckbox(args, Field, clearTooltip);
            EnableCheckbox(args, Field, false);
        }

        /// <summary>
        /// Missing boxes are ignored.
        /// </summary>
        private static void ClearCheckbox(IComponentQueryable args, string Field, bool clearToolTip = false)
        {
            CheckBox cbx = FindByIdAndCast<CheckBox>(args, Field);
            if (cbx != null)
            {
                cbx.Checked = false;
                if (clearToolTip) { cbx.Tooltip = null; }
            }
        }

        /// <summary>
        /// Sets the text to empty; a missing box is ignored.
        /// </summary>
        private static void ClearTextboxText(IComponentQueryable args, string Field)
        {
            TextBox textBx = FindByIdAndCast<TextBox>(args, Field);
            if (textBx != null)
            {
                textBx.Text = string.Empty;
            }
        }

        /// <summary>
        /// Missing boxes are ignored.
        /// </summary>
        private static void EnableCheckbox(IComponentQueryable args, string Field, bool Enable)
        {
            CheckBox cbx = FindByIdAndCast<CheckBox>(args, Field);
            if (cbx != null)
            {
                cbx.Enabled = Enable;
            }
        }

        /// <summary>
        /// Finds the box through args directly instead of the FindByIdAndCast helper; a missing box
        /// is ignored.
        /// </summary>
        private static void EnableComboBox(IComponentQueryable args, string Field, bool Enable)
        {
            ComboBox cbx = args.FindByIdAndCast<ComboBox>(Field);
            if (cbx != null)
            {
                cbx.Enabled = Enable;
            }
        }

        /// <summary>
        /// Rebuilds the group grid for the chosen area. Each row holds the group key, its DN text
        /// and a BVB/LHM column. The row whose key equals selectedItem is selected and its markers
        /// are set. Afterwards the LS boxes and frequencies are always reset, and isInitializing is
        /// cleared even if a caller had set it.
        /// </summary>
        private void FillDiagnoseGruppe(IComponentQueryable args, string selectedItem, string selectedHeilMittelArt="" )
        {
            GridComboBox cbox = FindByIdAndCast<GridComboBox>(args, _gcbDG);
            // Suppresses OnDGGridComboBoxChange while the list and its selection change.
            isInitializing = true;
            if (cbox != null)
            {
                /* delete list items */
                cbox.Clear();

                // Selection is cleared before new rows are added, so a key that no longer exists
                // leaves the grid without a selection.
                cbox.SelectedIndex = -1;
                cbox.SelectedItem = null;

                GridComboBoxItem gcboItem = new GridComboBoxItem();
                gcboItem.ItemValues.Add(string.Empty);
                gcboItem.ItemValues.Add(string.Empty);
                gcboItem.ItemValues.Add(string.Empty);
                // Uses the explicit area code when given, and otherwise the checked radio buttons.
                foreach (kapitel k in GetDataForFormular(args,selectedHeilMittelArt))
                {
                    if (k.diagnosegruppe != null)
                    {
                       
                        // One LHM check per chapter covers all of its groups and respects the KV
                        // region (IgnoreKVRegion false); its result is filtered per group below.
                        List<BVBLHMInfo> bvbCheckList = CheckForLHM(args, false, new List<diagnosegruppe>(k.diagnosegruppe));
                        foreach (diagnosegruppe dg in k.diagnosegruppe)
                        {
                            gcboItem = new GridComboBoxItem();
                            gcboItem.ItemValues.Add(dg.V);
                            gcboItem.ItemValues.Add(dg.DN);

                            List<BVBLHMInfo> listBVBLHM = bvbCheckList.FindAll(bli => bli.DiagnoseGruppe == dg);
                            if (!listBVBLHM.IsNullOrEmpty())
                            {
                                // Builds the third column from all flags other than Normal, joined
                                // by "/". For example, a BVB entry that needs an acute event plus
                                // an LHM entry gives "BVB-AE/LHM".
                                StringBuilder bvblhmText = new StringBuilder();
                                foreach (BVBLHMInfo bli in listBVBLHM)
                                {
                                    if (bli.BVBLHM != BVBLHMFlags.Normal)
                                    {
                                        if (bvblhmText.Length > 0) { bvblhmText.Append(@"/"); }

                                        switch (bli.BVBLHM)
                                        {
                                            case BVBLHMFlags.BVB:
                                                int monateZeitraum = 0;
                                                if (HMVHelper.NeedsAkutEreignis(bli, out monateZeitraum))
                                                {
                                                    bvblhmText.Append(@"BVB-AE");
                                                }
                                                else
                                                {
                                                    bvblhmText.Append(@"BVB");
                                                }
                                                break;
                                            case BVBLHMFlags.LangfristigeHeilmittelbedarf:
                                                bvblhmText.Append(@"LHM");
                                                break;
                                            case BVBLHMFlags.PatientSpecificGForLHM:
                                                bvblhmText.Append(@"PSG");
                                                break;
                                        }
                                    }
                                }
                                gcboItem.ItemValues.Add(bvblhmText.ToString());
                            }
                            else
                            {
                                gcboItem.ItemValues.Add(string.Empty);
                            }

                            cbox.AddItem(gcboItem);
                            // The match is exact and case-sensitive against the group key.
                            if (!string.IsNullOrEmpty(selectedItem) && selectedItem.Equals(dg.V))
                            {
                                cbox.SelectedItem = gcboItem;
                                if (!listBVBLHM.IsNullOrEmpty())
                                {
                                    SetBVBLHMMarkers(args, listBVBLHM);
                                }
                            }
                        }
                    }
                }
            }

            // Runs even when a row was selected, so callers that restore a group must restore the
            // LS boxes and frequency afterwards, as the load path does.
            FillLeitSymptomatik(args, null, null);

            FillTherapyFrequency(args, null, string.Empty);

            // Always ends suppression, including any set by the caller.
            isInitializing = false;
        }

        /// <summary>
        /// Setzt die BVB/LHM Markierungen, die oben im Formular angezeigt werden können.
        /// </summary>
        /// <param name="args">Gesamtes Formularhandle</param>
        /// <param name="bvblhmInfoListForDG">Liste der BVB/LHM Informationen für die aktuelle Diagnosegruppe</param>
        private void SetBVBLHMMarkers(IComponentQueryable args, List<BVBLHMInfo> bvblhmInfoListForDG)
        {
            // All three labels are hidden first, so a null or empty list hides every marker and
            // each call shows only the current flags.
            Dorrezo.Fxr.Elements.Label lbxLHM = FindByIdAndCast<Dorrezo.Fxr.Elements.Label>(args, "lblLHM");
            Dorrezo.Fxr.Elements.Label lbxBVB = FindByIdAndCast<Dorrezo.Fxr.Elements.Label>(args, "lblBVB");
            Dorrezo.Fxr.Elements.Label lbxPSLHM = FindByIdAndCast<Dorrezo.Fxr.Elements.Label>(args, "lblpsLHM");

            if (lbxLHM != null) { lbxLHM.Visible = false; }
            if (lbxBVB != null) { lbxBVB.Visible = false; }
            if (lbxPSLHM != null) { lbxPSLHM.Visible = false; }

            if (!bvblhmInfoListForDG.IsNullOrEmpty())
            {
                foreach (BVBLHMInfo bli in bvblhmInfoListForDG)
                {
                    string infoString = string.Empty;
                    // Normal and other flags show no label. The BVB and LHM tooltips add the
                    // acute-event hint text, and the PSG tooltip adds InfoStringForPSGFLHM, when
                    // present.
                    switch (bli.BVBLHM)
                    {
                        case BVBLHMFlags.BVB:
                            if (lbxBVB != null)
                            {
                                lbxBVB.Visible = true;
                                if(!string.IsNullOrEmpty(bli.AkutEreignisHinweistext))
                                {
                                    lbxBVB.Tooltip = @"Besonderer Verordnungsbedarf:" + "\r" + bli.AkutEreignisHinweistext;
                                }
                                else
                                {
                                    lbxBVB.Tooltip = @"Besonderer Verordnungsbedarf";
                                }
                            }
                            break;
                        case BVBLHMFlags.LangfristigeHeilmittelbedarf:
                            if (lbxLHM != null)
                            {
                                lbxLHM.Visible = true;
                                if(!string.IsNullOrEmpty(bli.AkutEreignisHinweistext))
                                {
                                    lbxLHM.Tooltip = @"Langfristiger Heilmittelbedarf:" + "\r" + bli.AkutEreignisHinweistext;
                                }
                                else
                                {
                                    lbxLHM.Tooltip = @"Langfristiger Heilmittelbedarf";
                                }
                            }
                            break;
                        case BVBLHMFlags.PatientSpecificGForLHM:
                            if (lbxPSLHM != null)
                            {
                                lbxPSLHM.Visible = true;
                                if (!string.IsNullOrEmpty(bli.InfoStringForPSGFLHM))
                                {
                                    lbxPSLHM.Tooltip =  @"Eine patientenspezifische Genehmigung des langfristigen Heilmittelbedarfs liegt für diese Verordnung vor:"
                                                        + "\r" + bli.InfoStringForPSGFLHM;
                                }
                                else
                                {
                                    lbxPSLHM.Tooltip = @"Eine patientenspezifische Genehmigung des langfristigen Heilmittelbedarfs liegt für diese Verordnung vor";
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the explanation grid as rows of (LS key, explanation) for the given or checked
        /// LS entries of the group. The grid and its label are shown and enabled only when at least
        /// one row exists. Nothing happens when no group can be found.
        /// </summary>
        private void FillErlaeuterung(IComponentQueryable args, 
                                        diagnosegruppe dg, 
                                        List<leitsymptomatik> ls)
        {
            if (dg == null)
            {
                dg = GetSelectedDiagnoseGruppe(args);
            }
            if (dg != null)
            {
                GridComboBox cbox = FindByIdAndCast<GridComboBox>(args, _cmbExplanation);
                if (cbox != null)
                {
                    /* delete list items */
                    cbox.Clear();

                    cbox.SelectedIndex = -1;
                    cbox.SelectedItem = null;

                    GridComboBoxItem gcboItem = new GridComboBoxItem();
                    gcboItem.ItemValues.Add(string.Empty);
                    gcboItem.ItemValues.Add(string.Empty);

                    // Null means the checked boxes decide; an explicit list, such as the single LS
                    // from a group change, is used instead.
                    if (ls == null)
                    {
                        ls = GetSelectedLeitSymptomatik(args, dg);
                    }

                    if (ls != null)
                    {
                        foreach (leitsymptomatik l in ls)
                        {
                            if (l != null)
                            {
                                if ((l.erlaeuterung_liste != null))
                                {
                                    foreach (erlaeuterung s in l.erlaeuterung_liste)
                                    {
                                        // The initial two-empty-value item is replaced here, so
                                        // only real explanation rows are added.
                                        gcboItem = new GridComboBoxItem();
                                        gcboItem.ItemValues.Add(l.V);
                                        gcboItem.ItemValues.Add(s.V);
                                        cbox.AddItem(gcboItem);
                                    }
                                }
                            }
                        }
                    }

                    // An empty grid is hidden and disabled so it cannot be chosen.
                    if (cbox.Count > 0)
                    {
                        cbox.Enabled = true;
                        cbox.Visible = true;
                    }
                    else
                    {
                        cbox.Enabled = false;
                        cbox.Visible = false;
                    }

                    // The label follows the grid's visibility.
                    Dorrezo.Fxr.Elements.Label cbLabel = args.FindByIdAndCast<Dorrezo.Fxr.Elements.Label>("lblErlaeuterung");
                    if (cbLabel != null)
                    {
                        cbLabel.Visible = cbox.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// Filling the leitsymptomatik checkboxes from the selected diagnosis
        /// </summary>
        /// <param name="args"></param>
        private void FillLeitSymptomatik(IComponentQueryable args, diagnosegruppe dg, List<string> allSelectedItems)
        {
            /* delete list items */
            ClearAndDisableCheckbox(args, _cbLSa, true);
            // The a/b/c boxes also lose their tooltips, which are set again below for the LS
            // entries the group offers; the patient-specific box keeps its tooltip.
            ClearAndDisableCheckbox(args, _cbLSb, true);
            ClearAndDisableCheckbox(args, _cbLSc, true);
            ClearAndDisableCheckbox(args, _cbLSPatIndividuell);
            ClearTextboxText(args, _tbLSDescription);

            if (dg != null)
            {
                // Boxes are enabled only for keys the group lists; any other key is ignored.
                foreach (leitsymptomatik l in dg.leitsymptomatik_liste.leitsymptomatik)
                {
                    switch (l.V)
                    {
                        case "a":
                            EnableCheckbox(args, _cbLSa, true);
                            SetCheckBoxTooltip(args, _cbLSa, l.DN);
                            break;
                        case "b":
                            EnableCheckbox(args, _cbLSb, true);
                            SetCheckBoxTooltip(args, _cbLSb, l.DN);
                            break;
                        case "c":
                            EnableCheckbox(args, _cbLSc, true);
                            SetCheckBoxTooltip(args, _cbLSc, l.DN);
                            break;
                    }
                }
                // The patient-specific box is enabled only when the group's flag object exists and
                // is true.
                if ((dg.leitsymptomatik_liste.patientenindividuelle_leitsymptomatik!=null)
                    &&(dg.leitsymptomatik_liste.patientenindividuelle_leitsymptomatik.V))
                {
                    EnableCheckbox(args, _cbLSPatIndividuell, true);
                }
            }
            // Keys to select are checked and force-enabled, even when the group does not offer
            // them, so saved selections stay visible.
            if (!allSelectedItems.IsNullOrEmpty())
            {
                if (allSelectedItems.Contains("a")) { SetValueOfCheckBox(args, _cbLSa, true); EnableCheckbox(args, _cbLSa, true); }
                if (allSelectedItems.Contains("b")) { SetValueOfCheckBox(args, _cbLSb, true); EnableCheckbox(args, _cbLSb, true); }
                if (allSelectedItems.Contains("c")) { SetValueOfCheckBox(args, _cbLSc, true); EnableCheckbox(args, _cbLSc, true); }
                if (allSelectedItems.Contains("pi")) { SetValueOfCheckBox(args, _cbLSPatIndividuell, true); EnableCheckbox(args, _cbLSPatIndividuell, true); }
            }

            // The hint list is rebuilt for the same group, or for the selected group when dg is
            // null.
            FillHinweisListe(args, dg);
        }

        /// <summary>
        /// Filling the Therapy Frequency combobox from the selected diagnosis.
        /// Setting default selection and if ga-flag is found also the default value.
        /// </summary>
        /// <param name="args"></param>
        /// <param name="dg"></param>
        /// <param name="fq"></param>
        private void FillTherapyFrequency(IComponentQueryable args, diagnosegruppe dg, string fq)
        {
            // Rebuilds the frequency combo from the group's recommendations and selects fq if
            // present, otherwise the guideline-flagged item. Without a group the combo is just
            // emptied.
            if (dg == null)
            {
                dg = GetSelectedDiagnoseGruppe(args);
            }

            /* select TherapyFrequency (HZ) */
            Dorrezo.Fxr.Elements.ComboBox cbox = args.FindByIdAndCast<Dorrezo.Fxr.Elements.ComboBox>(_cmbTherapyFrequency);
            // Cleared before the group check, so no group means no items.
            if (cbox != null)
            {
                /* delete list items */
                cbox.Clear();
            }

            if (dg != null && cbox != null)
            {
                cbox.SelectedItem = null;

                string gaFrequenz = null;

                if (dg.heilmittelverordnung != null && dg.heilmittelverordnung.frequenzempfehlung_liste != null)
                {
                    /* micro-decoding "Frequenzempfehlung" */
                    string unit = @"{0}x wöch.";
                    // The recommendation type picks the format: Tag gives "{0}x tägl.", Woche_x
                    // gives "alle {0} Wochen", and everything else gives "{0}x wöch.".
                    if (dg.heilmittelverordnung.frequenzempfehlung_liste.frequenzempfehlungstyp != null)
                    {
                        switch (dg.heilmittelverordnung.frequenzempfehlung_liste.frequenzempfehlungstyp.V)
                        {
                            // ist Tagbasiert/ sollte angezeigt werden als "x mal Täglich"
                            case heilmittelverordnungFrequenzempfehlung_listeFrequenzempfehlungstypV.Tag:
                                unit = @"{0}x tägl.";
                                break;
                            default:
                                unit = @"{0}x wöch.";
                                break;
                            // der besseren Lesbarkeit wegen wird hier extra der Wochenbasiswert angegeben
                            case heilmittelverordnungFrequenzempfehlung_listeFrequenzempfehlungstypV.Woche_x:
                                unit = @"alle {0} Wochen";
                                break;
                        }
                    }
                    foreach (heilmittelverordnungFrequenzempfehlung_listeFrequenzempfehlung f in dg.heilmittelverordnung.frequenzempfehlung_liste.frequenzempfehlung)
                    {
                        string freqString = string.Empty;
                        // Minimum and maximum are joined by "-". For example, 1 and 3 in the
                        // weekly format give "1-3x wöch.", while only a maximum of 2 gives "2x
                        // wöch.".
                        if ((f.minimale_anzahl != null) && (!string.IsNullOrEmpty(f.minimale_anzahl.V)))
                        {
                            freqString += f.minimale_anzahl.V;
                        }
                        if ((f.maximale_anzahl != null) && (!string.IsNullOrEmpty(f.maximale_anzahl.V)))
                        {
                            freqString += (!string.IsNullOrEmpty(freqString) ? @"-" : string.Empty) + f.maximale_anzahl.V;
                        }
                        string cboItemString = string.Format(unit, freqString);
                        cbox.AddItem(cboItemString);

                        /*  gp-Flag */
                        if ((f.richtlinie != null) && (f.richtlinie.V))
                        {
                            // When several items carry the guideline flag, the last one wins.
                            gaFrequenz = cboItemString;
                        }
                    }
                }

                // A non-empty fq takes precedence even when it is not in the list; in that case
                // nothing is selected and the guideline item is not used.
                if (!string.IsNullOrEmpty(fq))
                {
                    if (cbox.Items.Contains(fq))
                    {
                        cbox.SelectedItem = fq;
                    }
                }
                else if (!string.IsNullOrEmpty(gaFrequenz))
                {
                    if (cbox.Items.Contains(gaFrequenz))
                    {
                        cbox.SelectedItem = gaFrequenz;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the therapy target combo with the group's hint texts, and shows and enables it
        /// only when it has items. Without a group it is emptied but keeps its visibility.
        /// </summary>
        private void FillHinweisListe(IComponentQueryable args,
                                        diagnosegruppe dg)
        {
            if (dg == null)
            {
                dg = GetSelectedDiagnoseGruppe(args);
            }
            ComboBox cbox = args.FindByIdAndCast<ComboBox>(_cmbTherapeuticTarget);
            if (cbox != null)
            {
                /* delete list items */
                cbox.Clear();
            }

            if (dg != null && cbox != null)
            {
                cbox.SelectedItem = null;
                if (dg.hinweis_liste != null)
                {
                    if (dg.hinweis_liste != null)
                    {
                        foreach (diagnosegruppeHinweis hinw in dg.hinweis_liste)
                        {
                            cbox.AddItem(hinw.V);
                        }
                    }
                }

                // An empty list hides the combo, which is why the load path starts with it
                // disabled.
                cbox.Visible = cbox.Count > 0;
                cbox.Enabled = cbox.Count > 0;
            }
        }

        /// <summary>
        /// Returns the value of the first entry whose key matches exactly, with case sensitivity. A
        /// null context or empty key gives an empty string.
        /// </summary>
        private string GetDataContextValue(DataContext dc, string key)
        {
            string x = string.Empty;

            if (dc != null && key.Length > 0)
            {
                foreach (KeyValuePair<string, string> item in dc)
                {
                    if (item.Key.Equals(key))
                    {
                        x = item.Value;
                        break;
                    }
                }
            }
            return x;
        }

        /// <summary>
        /// Chapters of the base data whose names fit the selected area. A non-empty selectedHMA
        /// replaces the radio-button check. For LOGO, chapters with either of two name parts are
        /// taken. Names are matched by substring, and each chapter goes to the first area that
        /// matches.
        /// </summary>
        private List<kapitel> GetDataForFormular(IComponentQueryable args, string selectedHMA="")
        {
            List<kapitel> k = new List<kapitel>();
            if (_RemedyBaseData != null)
            {
                foreach (kapitel hm in _RemedyBaseData.kapitel)
                {
                    // GetRadioButtonChecked returns true for a missing button, so a form without
                    // area buttons matches chapters of every area.
                    if ( (!string.IsNullOrEmpty(selectedHMA)? selectedHMA.Equals("PHYS") : IsPHYS(args))
                            && 
                                (hm.V.Contains(@"Physikalischen Therapie") || (hm.V.Contains(@"Physiotherapie"))) )
                    {
                            k.Add(hm);
                    }
                    else if ( (!string.IsNullOrEmpty(selectedHMA) ? selectedHMA.Equals("PODO") : IsPODO(args))
                            && hm.V.Contains(@"Podologischen Therapie") )
                    {
                            k.Add(hm);
                    }
                    else if ( (!string.IsNullOrEmpty(selectedHMA) ? selectedHMA.Equals("LOGO") : IsLOGO(args)) // Logo-Therapie hat 2 Kapitel: Sprech-Sprach-Schluck
                            &&
                                (hm.V.Contains(@"Sprech- und Sprachtherapie")
                                    ||
                                    hm.V.Contains(@"Schlucktherapie")))
                    {
                        k.Add(hm);
                    }
                    else if ((!string.IsNullOrEmpty(selectedHMA) ? selectedHMA.Equals("ERGO") : IsERGO(args))
                            && hm.V.Contains(@"Ergotherapie"))
                    {
                        k.Add(hm);
                    }
                    else if ((!string.IsNullOrEmpty(selectedHMA) ? selectedHMA.Equals("ERNA") : IsERNA(args))
                            && hm.V.Contains(@"Ernährungstherapie"))
                    {
                        k.Add(hm);
                    }
                }
            }
            return k;
        }

        /// <summary>
        /// Pairs every group of the area chapter in hm's chapter list with hm's anlage value, using
        /// the same area selection as GetDataForFormular but different name parts. Nothing is
        /// returned while the base data is null.
        /// </summary>
        private List<KeyValuePair<RemedyData.diagnosegruppe, string>> GetBVBLHMDiagnosisGroups(IComponentQueryable args, RemedyData.heilmittel hm, string selectedHMA = "")
        {
            List<KeyValuePair<RemedyData.diagnosegruppe, string>> dgList = new List<KeyValuePair<RemedyData.diagnosegruppe, string>>();

            RemedyData.kapitel k = null;
            if (_RemedyBaseData != null)
            {
                foreach (RemedyData.kapitel kap in hm.kapitel_liste.kapitel)
                {
                    if ((!string.IsNullOrEmpty(selectedHMA) ? selectedHMA.Equals("PHYS") : IsPHYS(args))
                            && kap.V.Contains(@"Physiotherapie"))
                    {
                        k = kap;
                    }
                    else if ((!string.IsNullOrEmpty(selectedHMA) ? selectedHMA.Equals("PODO") : IsPODO(args))
                            && kap.V.Contains(@"Podologischen Therapie"))
                    {
                        k = kap;
                    }
                    else if ((!string.IsNullOrEmpty(selectedHMA) ? selectedHMA.Equals("LOGO") : IsLOGO(args))
                            && kap.V.Contains(@"Sprach- und Schlucktherapie"))
                    {
                        k = kap;
                    }
                    else if ((!string.IsNullOrEmpty(selectedHMA) ? selectedHMA.Equals("ERGO") : IsERGO(args))
                            && kap.V.Contains(@"Ergotherapie"))
                    {
                        k = kap;
                    }
                    else if ((!string.IsNullOrEmpty(selectedHMA) ? selectedHMA.Equals("ERNA") : IsERNA(args))
                            && kap.V.Contains(@"Ernährungstherapie"))
                    {
                        k = kap;
                    }

                    if (k != null)
                    {
                        foreach (RemedyData.diagnosegruppe dg in k.diagnosegruppe_liste)
                        {
                            // The string half of each pair is the anlage_heilmittelvereinbarung
                            // value of the remedy, repeated for every group.
                            dgList.Add(new KeyValuePair<RemedyData.diagnosegruppe, string>(dg, hm.anlage_heilmittelvereinbarung.V));
                        }
                    }

                }
            }
            return dgList;
        }

        /// <summary>
        /// Scans the FormData rows for the first whose name column equals the key and returns that
        /// row's text column as a string; otherwise it returns an empty string.
        /// </summary>
        private string GetFormDataValue(FormSet fs, string key)
        {
            string x = string.Empty;

            if (fs != null && key.Length > 0)
            {
                foreach (System.Data.DataRow item in fs.FormData)
                {
                    if (item[fs.FormData.NameColumn].ToString().Equals(key))
                    {
                        x = item[fs.FormData.TextValueColumn].ToString();
                        break;
                    }
                }
            }
            return x;
        }

        /// <summary>
        /// Finds the first chapter of the current area containing a group with the given key. Any
        /// RemedyHelper.BVBLHMMarker text is removed from the key first when it ends with the
        /// marker.
        /// </summary>
        private kapitel GetKapitelForDiagnoseGruppe(IComponentQueryable args, string dgName)
        {
            kapitel k = null;
            List<kapitel> l = GetDataForFormular(args);

            if (l != null && l.Count > 0)
            {
                // Replace removes every occurrence of the marker, not just the trailing one.
                if (dgName.EndsWith(RemedyHelper.BVBLHMMarker))
                {
                    dgName = dgName.Replace(RemedyHelper.BVBLHMMarker, string.Empty);
                }

                foreach (kapitel hm in GetDataForFormular(args))
                {
                    foreach (diagnosegruppe dg in hm.diagnosegruppe)
                    {
                        if (dg.V.Equals(dgName))
                        {
                            k = hm;
                            break;
                        }
                    }
                    if (k != null) { break; }
                }
            }
            return k;
        }

        /// <summary>
        /// Returns at most two codes: the first selector's code, then the second's. Index 0 is the
        /// primary code and index 1 the secondary code. Removing hyphens turns "A1-" into "A1",
        /// which the Blanko master data comparison needs.
        /// </summary>
        private List<string> GetSelectedDiagnosisCodes(IComponentQueryable args, bool removeHyphensInICD)
        {
            List<string> retList = new List<string>();
            DiagnosesSelector diagnose_selector = FindByIdAndCast<DiagnosesSelector>(args, _dsDiagnoseICD);
            if( (diagnose_selector!= null) && (diagnose_selector.HasSelectedDiagnosis) )
            {
                string dia_selection = diagnose_selector.SelectedDiagnosis.IcdCode;
                if (removeHyphensInICD)
                {
                    retList.Add(dia_selection.Replace(@"-", string.Empty));
                }
                else
                {
                    retList.Add(dia_selection);
                }
            }
            diagnose_selector = FindByIdAndCast<DiagnosesSelector>(args, _dsDiagnoseICD2);
            if ((diagnose_selector != null) && (diagnose_selector.HasSelectedDiagnosis))
            {
                string dia_selection2 = diagnose_selector.SelectedDiagnosis.IcdCode;
                if (removeHyphensInICD)
                {
                    retList.Add(dia_selection2.Replace(@"-", string.Empty));
                }
                else
                {
                    retList.Add(dia_selection2);
                }
            }
            return retList;
        }

        /// <summary>
        /// Looks up a group by key among the chapters of the current area, removing the BVB/LHM
        /// marker first. Null means the key does not exist in that area.
        /// </summary>
        private diagnosegruppe GetDiagnoseGruppe(IComponentQueryable args, string dgName)
        {
            diagnosegruppe dg = null;
            List<kapitel> l = GetDataForFormular(args);

            if (l != null && l.Count > 0)
            {
                if (dgName.EndsWith(RemedyHelper.BVBLHMMarker))
                {
                    dgName = dgName.Replace(RemedyHelper.BVBLHMMarker, string.Empty);
                }
                foreach (kapitel hm in GetDataForFormular(args))
                {
                    foreach (diagnosegruppe d in hm.diagnosegruppe)
                    {
                        if (d.V.Equals(dgName))
                        {
                            dg = d;
                            break;
                        }
                    }
                    if (dg != null) { break; }
                }
            }
            return dg;
        }

        /// <summary>
        /// Resolves the grid's selected row by its first column; a selected row with an empty key
        /// counts as no selection.
        /// </summary>
        private diagnosegruppe GetSelectedDiagnoseGruppe(IComponentQueryable args)
        {
            diagnosegruppe dg = null;
            GridComboBox cbox = FindByIdAndCast<GridComboBox>(args, _gcbDG);
            if ((cbox != null) && (cbox.SelectedItem != null)
                 && !string.IsNullOrEmpty(cbox.SelectedItem.ItemValues[0]))
            {
                dg = GetDiagnoseGruppe(args, cbox.SelectedItem.ItemValues[0]);
            }

            return dg;
        }

        /// <summary>
        /// Resolves every row in the grid; rows whose key is no longer in the current area are
        /// skipped.
        /// </summary>
        private List<diagnosegruppe> GetAllDiagnoseGruppenFromCbo(IComponentQueryable args)
        {
            List<diagnosegruppe> retList = new List<diagnosegruppe>();
            GridComboBox cbox = FindByIdAndCast<GridComboBox>(args, _gcbDG);
            if (cbox != null)
            {
                foreach (IGridComboBoxItem item in cbox.Items)
                {
                    string dgShortname = item.ItemValues[0];

                    diagnosegruppe dgr = GetDiagnoseGruppe(args, dgShortname);
                    if (dgr != null)
                    {
                        retList.Add(dgr);
                    }
                }
            }
            return retList;
        }

        private List<leitsymptomatik> GetSelectedLeitSymptomatik(IComponentQueryable args)
        {
            return GetSelectedLeitSymptomatik(args, null);
        }

        /// <summary>
        /// Returns null, not an empty list, when no group is found or no a/b/c box is checked.
        /// </summary>
        private List<leitsymptomatik> GetSelectedLeitSymptomatik(IComponentQueryable args, diagnosegruppe dg)
        {
            /* eingefügt, damit man auch die ausgewählten Keys übergeben kann */
            if (dg == null)
            {
                dg = GetSelectedDiagnoseGruppe(args);
            }

            List<leitsymptomatik> ret = null;
            if (dg != null)
            {
                string[] keys = GetSelectedFormLeitSymptomatiken(args);
                if (keys != null && keys.Length > 0)
                {
                    ret = HMVHelper.GetLeitsymptomatiken(dg, keys);
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns the checked keys among "a", "b" and "c" in that order; "pi" is never included.
        /// </summary>
        private string[] GetSelectedFormLeitSymptomatiken(IComponentQueryable args)
        {
            List<string> retList = new List<string>();
            if (GetValueOfCheckBox(args, _cbLSa))
            {
                retList.Add("a");
            }
            if (GetValueOfCheckBox(args, _cbLSb))
            {
                retList.Add("b");
            }
            if (GetValueOfCheckBox(args, _cbLSc))
            {
                retList.Add("c");
            }
            return retList.ToArray();
        }

        /// <summary>
        /// The verordnung of the selected group, or null when none is selected.
        /// </summary>
        private heilmittelverordnung GetHeilmittelVerordnung(IComponentQueryable args)
        {
            diagnosegruppe dg = GetSelectedDiagnoseGruppe(args);
            heilmittelverordnung ret = null;
            if (dg != null)
            {
                ret = dg.heilmittelverordnung;
            }

            return ret;
        }

        /// <summary>
        /// Takes the first quantity field that is set, in the order hoechstmenge, massage,
        /// standardisiert. It returns 9999 when none is set and 0 for a null argument.
        /// </summary>
        private int GetHMMaxVerordnungsMenge(heilmittelverordnung hm)
        {
            int ret = 0;
            if (hm != null)
            {
                if (hm.verordnungsmenge.hoechstmenge_verordnung != null)
                {
                    ret = hm.verordnungsmenge.hoechstmenge_verordnung.V;
                }
                else if (hm.verordnungsmenge.orientierende_behandlungsmenge_massage != null)
                {
                    ret = hm.verordnungsmenge.orientierende_behandlungsmenge_massage.V;
                }
                else if (hm.verordnungsmenge.orientierende_behandlungsmenge_standardisiert != null)
                {
                    ret = hm.verordnungsmenge.orientierende_behandlungsmenge_standardisiert.V;
                }
                else
                {
                    ret = 9999;
                }
            }
            return ret;
        }

        /// <summary>
        /// True when the selected group appears among the groups of the entry found by
        /// GetVerordnungsBedarf, compared by key.
        /// </summary>
        private bool IsBVBLHMVerordnung(IComponentQueryable args)
        {
            bool ret = false;
            if ( GetVerordnungsBedarf(args) != null)
            {
                diagnosegruppe selectedDG = GetSelectedDiagnoseGruppe(args);
                if (selectedDG != null)
                {
                    foreach (KeyValuePair<RemedyData.diagnosegruppe, string> bvbs in GetBVBLHMDiagnosisGroups(args, GetVerordnungsBedarf(args)))
                    {
                        if (bvbs.Key.V.Equals(selectedDG.V))
                        {
                            ret = true;
                            break;
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Uses only the first heilmittel of the entry; a null args or entry gives an empty list.
        /// </summary>
        private List<KeyValuePair<RemedyData.diagnosegruppe, string>> GetBVBLHMDiagnosisGroups(IComponentQueryable args, RemedyData.sdhma_stammdatenVerordnungsbedarf vb, string selectedHMA = "")
        {
            List<KeyValuePair<RemedyData.diagnosegruppe, string>> retList = new List<KeyValuePair<RemedyData.diagnosegruppe, string>>();
            if ( (args!=null) && (vb!=null) && (vb.heilmittel_liste!=null))
            {
                retList.AddRange(GetBVBLHMDiagnosisGroups(args, vb.heilmittel_liste.heilmittel[0]));
            }
            return retList;
        }

        /// <summary>
        /// Searches the formular data for an entry that matches the first code, the cost center's
        /// KV region (or has no region), and the patient's age within the first heilmittel's
        /// bounds. A second code must also match when both sides have one. The first fitting entry
        /// is kept, but a later entry with the same code and a different second code resets the
        /// result to null.
        /// </summary>
        private RemedyData.sdhma_stammdatenVerordnungsbedarf GetVerordnungsBedarf(IComponentQueryable args)
        {
            string icd = string.Empty;
            string sekundaercode = string.Empty;
            List<string> codes = GetSelectedDiagnosisCodes(args, false);
            if (!codes.IsNullOrEmpty())
            {
                icd = codes[0];
                if (codes.Count > 1)
                {
                    sekundaercode = codes[1];
                }
            }

            // Without a patient the age is taken as 999, which still passes the default upper
            // bound of 999.
            long patAge = (_Patient != null) ? _Patient.GetAgeAtSpecificDate(DateTime.Today) : 999;

            // The region is derived from the cost center's BSNR and compared with each entry's
            // geltungsbereich_kv.
            string costCenterRegion = Dorrezo.Common.Util.BSNRValidator.GetKVRegionFromBSNR(UmService.GetSelectedCostCenter().BSNR);

            RemedyData.sdhma_stammdatenVerordnungsbedarf vb = null;
            if (_RemedyFormularData != null)
            {
                foreach (RemedyData.sdhma_stammdatenVerordnungsbedarf v in _RemedyFormularData.verordnungsbedarf_liste)
                {
                    try
                    {
                        // Any exception for an entry, such as int.Parse on a non-numeric bound,
                        // skips the rest of that entry's checks.
                        if ( (v.geltungsbereich_kv == null) || (v.geltungsbereich_kv.V.Equals(costCenterRegion)) )
                        {
                            if (v.heilmittel_liste!=null)
                            {
                                // Missing bounds default to 0 and 999, so an entry without bounds
                                // accepts any age from 0 to 999.
                                int untereAltersgrenze = 0;
                                int obereAltersgrenze = 999;
                                if ( (v.heilmittel_liste.heilmittel[0].untere_altersgrenze != null) && (! string.IsNullOrEmpty(v.heilmittel_liste.heilmittel[0].untere_altersgrenze.V)) )
                                {
                                    untereAltersgrenze = int.Parse(v.heilmittel_liste.heilmittel[0].untere_altersgrenze.V);

                                }
                                if ((v.heilmittel_liste.heilmittel[0].obere_altersgrenze != null) && (!string.IsNullOrEmpty(v.heilmittel_liste.heilmittel[0].obere_altersgrenze.V)))
                                {
                                    obereAltersgrenze = int.Parse(v.heilmittel_liste.heilmittel[0].obere_altersgrenze.V);
                                }

                                if((v.icd_code!=null) && (v.icd_code.V.Equals(icd))
                                    && (patAge >= untereAltersgrenze)
                                    && (patAge <= obereAltersgrenze) )
                                {
                                    if (vb == null)
                                    {
                                        vb = v;
                                    }
                                    // The second-code comparison runs only when both the form and
                                    // the entry have a second code.
                                    if ( (! string.IsNullOrEmpty(sekundaercode))
                                        && (v.heilmittel_liste.heilmittel[0].sekundaercode!=null))
                                    {
                                        if (v.heilmittel_liste.heilmittel[0].sekundaercode.V.Equals(sekundaercode))
                                        {
                                            if (vb==null)
                                            {
                                                vb = v;
                                            }
                                        }
                                        else
                                        {
                                            vb = null;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch(Exception)
                    {
                    }
                }
            }
            return vb;
        }

        /// <summary>
        /// Looks up hmShort among the group's priority remedies, then its standardised combination,
        /// then its additional remedies. It returns the matched name with false, or an empty key
        /// when nothing matches. The bool half is false in every case.
        /// </summary>
        private KeyValuePair<string, bool> GetHeilmittel(diagnosegruppe dg, string hmShort)
        {
            KeyValuePair<string, bool> kvp = new KeyValuePair<string, bool>(string.Empty, false);
            if ( (dg != null) && (! string.IsNullOrEmpty(hmShort)) )
            {
                if (dg.heilmittelverordnung.vorrangiges_heilmittel_liste != null)
                {
                    foreach (heilmittelverordnungVorrangiges_heilmittel priHM in dg.heilmittelverordnung.vorrangiges_heilmittel_liste)
                    {
                        if (priHM.name.V == hmShort)
                        {
                            kvp = new KeyValuePair<string, bool>(priHM.name.V, false);
                            break;
                        }
                    }
                }
                if (string.IsNullOrEmpty(kvp.Key))
                {
                    if (dg.heilmittelverordnung.standardisierte_heilmittel_kombination != null)
                    {
                        heilmittelverordnungStandardisierte_heilmittel_kombination sHM = dg.heilmittelverordnung.standardisierte_heilmittel_kombination;
                        if (sHM.name.V == hmShort)
                        {
                            kvp = new KeyValuePair<string, bool>(sHM.name.V, false);
                        }
                    }
                }

                if (string.IsNullOrEmpty(kvp.Key))
                {
                    if (dg.heilmittelverordnung.ergaenzendes_heilmittel_liste != null)
                    {
                        foreach (ergaenzendes_heilmittel ergHM in dg.heilmittelverordnung.ergaenzendes_heilmittel_liste)
                        {
                            if (ergHM.name.V == hmShort)
                            {
                                kvp = new KeyValuePair<string, bool>(ergHM.name.V, false);
                                break;
                            }
                        }
                    }
                }
            }
            return kvp;
        }

        /// <summary>
        /// Returns the first priority remedy whose name equals shortDesc exactly, or null.
        /// </summary>
        private heilmittelverordnungVorrangiges_heilmittel GetVorrangigesHeilmittel(diagnosegruppe dg, string shortDesc)
        {
            heilmittelverordnungVorrangiges_heilmittel ret = null;
            if ((dg != null) && (!string.IsNullOrEmpty(shortDesc)))
            {
                if (dg.heilmittelverordnung.vorrangiges_heilmittel_liste != null)
                {
                    ret = new List<heilmittelverordnungVorrangiges_heilmittel>(dg.heilmittelverordnung.vorrangiges_heilmittel_liste).Find(p => (p.name.V.Equals(shortDesc)));
                }
            }
            return ret;
        }

        /// <summary>
        /// Same lookup in the additional remedy list.
        /// </summary>
        private ergaenzendes_heilmittel GetErgaenzendesHeilmittel(diagnosegruppe dg, string shortDesc)
        {
            ergaenzendes_heilmittel ret = null;
            if ((dg != null) && (!string.IsNullOrEmpty(shortDesc)))
            {
                if (dg.heilmittelverordnung.ergaenzendes_heilmittel_liste != null)
                {
                    ret = new List<ergaenzendes_heilmittel>(dg.heilmittelverordnung.ergaenzendes_heilmittel_liste).Find(p => (p.name.V.Equals(shortDesc)));
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns the group's combination whenever shortDesc is non-empty; the name itself is not
        /// compared.
        /// </summary>
        private heilmittelverordnungStandardisierte_heilmittel_kombination GetStandardisiertesHeilmittel(diagnosegruppe dg, string shortDesc)
        {
            heilmittelverordnungStandardisierte_heilmittel_kombination ret = null;
            if ((dg != null) && (!string.IsNullOrEmpty(shortDesc)))
            {
                if (dg.heilmittelverordnung.standardisierte_heilmittel_kombination != null)
                {
                    ret = dg.heilmittelverordnung.standardisierte_heilmittel_kombination;
                }
            }
            return ret;
        }

        /// <summary>
        /// A missing button counts as checked, which the Is* helpers and the area selection
        /// inherit.
        /// </summary>
        private bool GetRadioButtonChecked(IComponentQueryable args, string Field)
        {
            bool value = true;

            RadioButton cbx = args.FindByIdAndCast<RadioButton>(Field);
            if (cbx != null)
            {
                value = cbx.Checked;
            }
            return value;
        }

        /// <summary>
        /// The DataContext is preferred; the FormSet is read only when the context is null.
        /// </summary>
        private string GetValue(DataContext dc, FormSet fs, string key)
        {

            if (dc != null)
            {
                return GetDataContextValue(dc, key);
            }
            return GetFormDataValue(fs, key);

        }
        /// <summary>
        /// Rebuilds HiddenInfo from its current id and the refreshed remedies, and then lets
        /// CheckForLHM write the flags. The order matters: CheckForLHM re-parses the text written
        /// here.
        /// </summary>
        private void SetHiddenInfo(IComponentQueryable args)
        {
            TextBox hiddenInfoBox = args.FindByIdAndCast<TextBox>(_HiddenInfo);
            if (hiddenInfoBox != null)
            {
                List<RemedyBaseInfo> currentRemedies = RefreshRemediesForHiddenInfo(args);
                
                string theOldInfo = hiddenInfoBox.Text;
                hiddenInfoBox.Text = RemedyHelper.GetHiddenInfo(RemedyHelper.ParseId(theOldInfo), string.Empty, currentRemedies);
            }

            CheckForLHM(args, false);
        }

        /// <summary>
        /// Parses the remedies from HiddenInfo and updates each one in place with the selected
        /// frequency and the quantity from its matching box. A non-numeric or missing quantity
        /// becomes 0. When the parsed list is empty and Blanko is active, a placeholder remedy is
        /// added.
        /// </summary>
        private List<RemedyBaseInfo> RefreshRemediesForHiddenInfo(IComponentQueryable args)
        {
            List<RemedyBaseInfo> currentRemedies = null;
            string therapyFrequency = null;
            TextBox hiddenInfoBox = args.FindByIdAndCast<TextBox>(_HiddenInfo);
            if (hiddenInfoBox != null)
            {
                currentRemedies = RemedyHelper.ParseRemedies(hiddenInfoBox.Text);
            }
            // The placeholder carries Priority true and quantity 0, so the validation sees one
            // remedy for a Blanko prescription.
            if (currentRemedies.IsNullOrEmpty() && (IsBlankoverordnung(args)) )
            {
                RemedyBaseInfo dummy = new RemedyBaseInfo();
                dummy.Priority = true;
                dummy.Quantity = 0;
                dummy.Remedy = "BLANKOVERORDNUNG";
                currentRemedies.Add(dummy);
            }
            ComboBox cbm_fq = args.FindByIdAndCast<ComboBox>(_cmbTherapyFrequency);
            if ((cbm_fq != null) && (cbm_fq.SelectedItem != null))
            {
                therapyFrequency = cbm_fq.SelectedItem;
            }

            if (!currentRemedies.IsNullOrEmpty())
            {
                for (int remItem = 0; remItem < currentRemedies.Count; remItem++)
                {
                    // The position index plus one is the preferred slot; for example, the remedy
                    // at index 0 is matched first against slot 1.
                    RemedyBaseInfo temp = currentRemedies[remItem];

                    /* Therapiefrequenz von oben reinkopieren: */
                    currentRemedies[remItem].Frequency = therapyFrequency;

                    /* Behandlungsmenge */
                    TextBox tb = FindQuantityBoxForHMText(args, temp, remItem+1);
                    // "abc" or an empty box gives quantity 0.
                    if ((tb != null) && (! string.IsNullOrEmpty(tb.Text)))
                    {
                        int outQuantity = 0;
                        if (int.TryParse(tb.Text, out outQuantity))
                        {
                            currentRemedies[remItem].Quantity = outQuantity;
                        }
                        else
                        {
                            currentRemedies[remItem].Quantity = 0;
                        }
                    }
                    else
                    {
                        currentRemedies[remItem].Quantity = 0;
                    }
                }
            }
            return currentRemedies;
        }

        /// <summary>
        /// Additional remedies always use the additional quantity box. Others use the quantity box
        /// of the slot whose remedy text equals Remedy, RemedyHzV or OwnText, trying the hinted
        /// slot first and then slots 1 to 3. Null means no slot matches.
        /// </summary>
        private TextBox FindQuantityBoxForHMText(IComponentQueryable args, RemedyBaseInfo currentHM, int hintIndex)
        {
            if (currentHM.Additional)
            {
                return args.FindByIdAndCast<TextBox>(_tbHMQuantityErg);
            }
            TextBox tbHM = args.FindByIdAndCast<TextBox>(_tbHeilmittel + hintIndex.ToString());
            if ((tbHM!=null) && (!string.IsNullOrEmpty(tbHM.Text)) )
            {
                if (tbHM.Text.Equals(currentHM.Remedy) 
                        || tbHM.Text.Equals(currentHM.RemedyHzV)
                        || tbHM.Text.Equals(currentHM.OwnText) )
                            {
                                return args.FindByIdAndCast<TextBox>(_tbHMQuantity +hintIndex.ToString());
                            }
            }
            for (int remItem = 1; remItem < 4; remItem++)
            {
                tbHM = args.FindByIdAndCast<TextBox>(_tbHeilmittel + remItem.ToString());
                if ((tbHM != null) && (!string.IsNullOrEmpty(tbHM.Text)))
                {
                    if (tbHM.Text.Equals(currentHM.Remedy)
                            || tbHM.Text.Equals(currentHM.RemedyHzV)
                            || tbHM.Text.Equals(currentHM.OwnText))
                    {
                        return args.FindByIdAndCast<TextBox>(_tbHMQuantity + remItem.ToString());
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Collects the patient's remedy entries for the cost center and current user, minus the
        /// entry with the given id. With id 0, every entry is kept. Returns null when there is no
        /// patient or nothing remains.
        /// </summary>
        private PatientRecordEntry[] GetPreviousRemedies(Dorrezo.Evlerio.Beo.PatientManagement.Patient p, long id)
        {
            PatientRecordEntry[] entries = null;
            if (HaService != null && p != null)
            {
                PatientRecordEntryRequest request = new PatientRecordEntryRequest();
                request.ClientType = Dorrezo.Evlerio.Client.AppRuntime.FeatureProvider.ClientType;
                request.CostCenterId = UmService.GetSelectedCostCenter().ID;
                request.PatientId = p.PatientID;
                request.UserId = Dorrezo.Evlerio.Security.World.Instance.CurrentUser.ID;
                request.LastXMonth = 6; // defines the dataspace from NOW-6month to NOW
                request.IncludeTypes.Add(SystemEntryType.Remedy);

                System.Data.DataSet ds = PhrService.FilterAllEntries(request);
                List<long> filteredIds = new List<long>();
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    // Reading HaService first means this throws when that service is missing,
                    // instead of skipping the search.
                    if (id == 0 || id != Convert.ToInt64(dr["IDEntry"]))
                    {
                        filteredIds.Add(Convert.ToInt64(dr["IDEntry"]));
                    }
                }

                if (filteredIds.Count > 0)
                {
                    entries = PhrService.GetPatientRecordEntriesByIDs(filteredIds.ToArray());
                }
            }
            return entries;
        }

        /// <summary>
        /// True for any selected row, including one with an empty key, which
        /// GetSelectedDiagnoseGruppe would treat as no selection.
        /// </summary>
        private bool HasSelectedDiagnoseGruppe(IComponentQueryable args)
        {
            GridComboBox cbox = FindByIdAndCast<GridComboBox>(args, _gcbDG);
            bool ret = false;
            if (cbox != null)
            {
                ret = cbox.SelectedItem != null;
            }
            return ret;
        }
        /// <summary>
        /// True when the selector exists and has a selected diagnosis; the selector's enabled state
        /// is not read.
        /// </summary>
        private bool IsSelectorEnabled(DiagnosesSelector selector)
        {
           
                return (selector != null && selector.SelectedDiagnosis != null);
        }

        /// <summary>
        /// True when the group lists shortDesc as a priority remedy.
        /// </summary>
        private bool IsVorrangigesHeilmittel(diagnosegruppe dg, string shortDesc)
        {
            return (GetVorrangigesHeilmittel(dg, shortDesc) != null);
        }

        /// <summary>
        /// The five area checks read one radio button each; a missing button counts as checked.
        /// </summary>
        private bool IsERGO(IComponentQueryable args)
        {
            return GetRadioButtonChecked(args, _rbErgo);
        }

        private bool IsPHYS(IComponentQueryable args)
        {
            return GetRadioButtonChecked(args, _rbPhysio);
        }

        private bool IsPODO(IComponentQueryable args)
        {
            return GetRadioButtonChecked(args, _rbPodo);
        }

        private bool IsLOGO(IComponentQueryable args)
        {
            return GetRadioButtonChecked(args, _rbLogo);
        }

        private bool IsERNA(IComponentQueryable args)
        {
            return GetRadioButtonChecked(args, _rbErnaehrung);
        }

        /// <summary>
        /// Runs the LHM/BVB check for the given groups, or for the selected group, with the current
        /// codes, remedies and form date. It then writes the integer values of all non-Normal
        /// flags, joined by "/", into HiddenInfo, or "0" when the result is empty. The list is
        /// returned for marker display.
        /// </summary>
        private List<BVBLHMInfo> CheckForLHM(IComponentQueryable args, bool IgnoreKVRegion = true, List <diagnosegruppe> DGs = null)
        {
            /* LHM/BVB check */
            if (DGs == null)
            {
                // Without a selected group, DGs stays null and goes to HasLHMBVB unchanged.
                diagnosegruppe selectedDG = GetSelectedDiagnoseGruppe(args);
                DGs = (selectedDG != null) ? new List<diagnosegruppe>() { selectedDG } : null;
            }

            List<string> listICD = GetSelectedDiagnosisCodes(args, false);

            List<RemedyBaseInfo> currentRemediesSelected = RefreshRemediesForHiddenInfo(args);

            DateTimePicker insertionDatePicker = args.FindByIdAndCast<DateTimePicker>(_dtpDate);
            DateTime insertionDate = insertionDatePicker.SelectedDate.HasValue ? insertionDatePicker.SelectedDate.Value : DateTime.Today;
            // The form date falls back to today when none is picked.
            List<BVBLHMInfo> listBLVBLHMInfo = HMVHelper.HasLHMBVB(insertionDate, _Patient, UmService.GetSelectedCostCenter(), DGs, listICD, currentRemediesSelected, IgnoreKVRegion);
            TextBox hiddenInfoBox = args.FindByIdAndCast<TextBox>(_HiddenInfo);
            if (hiddenInfoBox != null)
            {
                string theOldInfo = hiddenInfoBox.Text;
                // The remedies written back come from the hidden text itself, so the quantities
                // refreshed above are kept only as far as they were already in that text.
                List<RemedyBaseInfo> currentRemedies = RemedyHelper.ParseRemedies(theOldInfo);

                if (!listBLVBLHMInfo.IsNullOrEmpty())
                {
                    StringBuilder bvblhmText = new StringBuilder();
                    foreach (BVBLHMInfo bli in listBLVBLHMInfo)
                    {
                        if (bli.BVBLHM != BVBLHMFlags.Normal)
                        {
                            if (bvblhmText.Length > 0) { bvblhmText.Append(@"/"); }
                            bvblhmText.Append( ((int)bli.BVBLHM).ToString() );
                        }
                    }
                    hiddenInfoBox.Text = RemedyHelper.GetHiddenInfo(RemedyHelper.ParseId(theOldInfo), bvblhmText.ToString(), currentRemedies);
                }
                else
                {
                    hiddenInfoBox.Text = RemedyHelper.GetHiddenInfo(RemedyHelper.ParseId(theOldInfo), "0", currentRemedies);
                }
            }

            return listBLVBLHMInfo;
        }

        /// <summary>
        /// True as soon as any indication in the Blanko data matches on group, codes and age; false
        /// when the data is missing or empty. Each criterion that is missing counts as met, and the
        /// age criteria are ignored when there is no patient.
        /// </summary>
        private bool IsBlankoVerordnungPossible(IComponentQueryable args)
        {
            if ((_RemedyBlankoData != null) && (_RemedyBlankoData.Items != null) && (_RemedyBlankoData.Items.Length > 0))
            {
                diagnosegruppe DG = GetSelectedDiagnoseGruppe(args);
                List<string> listICD = GetSelectedDiagnosisCodes(args, true);
                int patientAge = -1;
                if (_Patient != null)
                {
                    // The age is taken at the form date, not today; -1 marks a missing patient.
                    patientAge = _Patient.GetAgeAtSpecificDate(GetAusstellungsDatum(args));
                }
                foreach (sdhmbv_stammdatenIndikation_liste block in _RemedyBlankoData.Items)
                {
                    if (block.indikation != null)
                    {
                        foreach (sdhmbv_stammdatenIndikation_listeIndikation indikationsite in block.indikation)
                        {
                            // A group criterion counts only when exactly one group is listed,
                            // compared without case; a missing or multi-valued criterion counts as
                            // met.
                            bool isVOdg = false;
                            /* Kriterien zu DG, ICDs, Patientenalter */
                            if ((indikationsite.diagnosegruppe != null) && (indikationsite.diagnosegruppe.Length==1))
                            {
                                if ((DG != null) && (string.Compare(indikationsite.diagnosegruppe[0].V, DG.V, true) == 0))
                                {
                                    isVOdg = true;
                                }
                            }
                            else
                            {
                                isVOdg = true;
                            }

                            bool isVOicds = false;
                            // A first code counts only as a single entry. An empty code matches
                            // any code, and hyphens are removed before comparing.
                            if ((indikationsite.erster_icd_code != null) && (indikationsite.erster_icd_code.Length==1))
                            {
                                string ic1Val = indikationsite.erster_icd_code[0].V;
                                bool ic1Found = false;
                                if (!string.IsNullOrWhiteSpace(ic1Val))
                                {
                                    string cleanIcd1 = indikationsite.erster_icd_code[0].V.Replace(@"-", string.Empty);
                                    ic1Found = listICD.Contains(cleanIcd1);
                                }
                                else  /* leer wird bei ALLE angenommen! */
                                {
                                    ic1Found = true;
                                }
                                /* Kriterien als Paar: erster ICD-Code + zweiter ICD-Code */
                                if ((indikationsite.erster_icd_code[0].zweiter_icd_code != null) && (indikationsite.erster_icd_code[0].zweiter_icd_code.Length==1))
                                {
                                    // A second code, when present, must also be among the selected
                                    // codes. The pair check can use either selected code for
                                    // either position.
                                    string cleanIcd2 = indikationsite.erster_icd_code[0].zweiter_icd_code[0].V.Replace(@"-", string.Empty);
                                    isVOicds = (listICD.Contains(cleanIcd2)) && ic1Found;
                                }
                                else
                                {
                                    isVOicds = ic1Found;
                                }
                            }
                            else
                            {
                                isVOicds = true;
                            }

                            // Bounds count only when exactly one value is given; if none is given,
                            // age is not checked.
                            bool hoechstalterJ = (indikationsite.hoechstalter_jahre!=null) && (indikationsite.hoechstalter_jahre.Length==1);
                            bool mindestalterJ = (indikationsite.mindestalter_jahre!=null) && (indikationsite.mindestalter_jahre.Length==1);
                            bool isVOAltbezogen = false;
                            // A bound that does not parse makes the age check fail. For example, a
                            // maximum of 17 and no minimum accepts a patient aged 12 but not one
                            // aged 18.
                            if ( (patientAge>=0) && (hoechstalterJ || mindestalterJ))
                            {
                                bool isVOhAltbez = false;
                                if (hoechstalterJ)
                                {
                                    int outHAltVal = 0;
                                    if (int.TryParse(indikationsite.hoechstalter_jahre[0].V, out outHAltVal))
                                    {
                                        isVOhAltbez = outHAltVal >= patientAge;
                                    }
                                }
                                else
                                {
                                    isVOhAltbez = true;
                                }

                                if (mindestalterJ)
                                {
                                    int outMAltVal = 0;
                                    if (int.TryParse(indikationsite.mindestalter_jahre[0].V, out outMAltVal))
                                    {
                                        isVOAltbezogen = (outMAltVal <= patientAge)
                                                            && isVOhAltbez;
                                    }
                                }
                                else
                                {
                                    isVOAltbezogen = isVOhAltbez;
                                }
                            }
                            else
                            {
                                isVOAltbezogen = true;
                            }

                            // The first indication that meets all three criteria ends the search.
                            if (isVOdg && isVOicds && isVOAltbezogen)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The form date, or today when the picker is missing or empty.
        /// </summary>
        private DateTime GetAusstellungsDatum(IComponentQueryable args)
        {
            DateTimePicker dtpVerordnungsdatum = args.FindByIdAndCast<DateTimePicker>(_dtpDate);
            if (dtpVerordnungsdatum != null)
            {
                return (!dtpVerordnungsdatum.SelectedDate.HasValue) ? DateTime.Today : dtpVerordnungsdatum.SelectedDate.Value;
            }
            return DateTime.Today;
        }

        /// <summary>
        /// Presets the house-call and therapy-report fields of a new form. Values come from the
        /// newest earlier remedy entry's saved form data, where "1" means set, or from the service
        /// options when there is none. Only true values are applied; nothing is cleared.
        /// </summary>
        private void SetByRemedyOptions(IComponentQueryable args, Dorrezo.Evlerio.Beo.PatientManagement.Patient p, long id)
        {
            bool useAlternative = false;
            bool isHouseCall = false;
            bool isTherapyReport = false;

            PatientRecordEntry[] entries = GetPreviousRemedies(p, id);
            if (entries != null && entries.Length > 0)
            {
                // Entries are ordered by TimeUpdated; SortedList.Add throws ArgumentException when
                // two entries have the same TimeUpdated.
                SortedList<System.DateTime, PatientRecordEntry> timeOrder = new SortedList<DateTime, PatientRecordEntry>();
                //make a list with oldest at bottom
                foreach (PatientRecordEntry i in entries)
                {
                    timeOrder.Add(i.TimeUpdated, i);
                }
                //get latest entry (destination)
                PatientRecordEntry destination = timeOrder.Values[timeOrder.Count - 1];
                // The last value in the list is the one with the newest TimeUpdated.
                if (destination != null)
                {
                    FormSet fs = HaService.GetFormData(destination.EntryDetail.IdDetail);
                    // Stored values count only when exactly "1".
                    isHouseCall = GetValue(null, fs, _rbHouseCall) == "1";
                    isTherapyReport = GetValue(null, fs, _cbTherapyReport) == "1";
                    useAlternative = true;
                }
            }
            if (!useAlternative)
            {
                // Used only when there is no earlier entry; a missing service leaves both options
                // false.
                IHeilmittelService heilmittelService = ServiceManager.GetService<IHeilmittelService>();
                if (heilmittelService != null)
                {
                    isHouseCall = heilmittelService.GetOptionHouseCall();
                    isTherapyReport = heilmittelService.GetOptionTherapyReport();
                }
            }

            //Also can either be both or none of them, doesn't matter
            if (isHouseCall || isTherapyReport)
            {
                if (isHouseCall)
                {
                    RadioButton rb;
                    // Only the Yes button is checked; the No button is never touched.
                    rb = rb = args.FindByIdAndCast<RadioButton>(_rbHouseCallY);
                    if (rb != null)
                    {
                        rb.Checked = true;
                    }
                }
                if (isTherapyReport)
                {
                    CheckBox cbx = args.FindByIdAndCast<CheckBox>(_cbTherapyReport);
                    if (cbx != null)
                    {
                        cbx.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the text even when Data is empty, so an empty saved value clears the box; an
        /// empty field id is ignored.
        /// </summary>
        private void SetTextBoxData(IComponentQueryable args, string Field, string Data)
        {
            if (Field.Length > 0)
            {
                TextBox tbx = args.FindByIdAndCast<TextBox>(Field);
                if (tbx != null) { tbx.Text = Data; }
            }
        }

        /// <summary>
        /// Appends content with a "; " separator unless the box already contains it as a substring.
        /// For example, "A" plus "B" gives "A; B", while "AB" plus "A" stays "AB".
        /// </summary>
        private void SetTextBoxDataIfNotAlreadyPresent(IComponentQueryable args, string textboxId, string content)
        {
            if (!string.IsNullOrWhiteSpace(textboxId))
            {
                TextBox tbx = args.FindByIdAndCast<TextBox>(textboxId);
                if ((tbx != null) && (! tbx.Text.Contains(content)) )
                {
                    tbx.Text = tbx.Text + (!string.IsNullOrEmpty(tbx.Text) ? @"; " : string.Empty) + content;
                }
            }
        }

        /// <summary>
        /// Clears all Heilmittel fields and enables/disables the quantity fields (depends on: blankoverordnung=true/false)
        /// </summary>
        /// <param name="args"></param>
        /// <param name="DisableAlso"></param>
        private void ClearHeilmittel(IComponentQueryable args, bool DisableAlso = false)
        {
            // Slot 1 keeps its text only when Blanko is active and the text is exactly
            // "BLANKOVERORDNUNG"; in every other case it is cleared.
            TextBox tb = FindByIdAndCast<TextBox>(args, _tbHeilmittel1);
            if (tb != null)
            {
                // The comparison is case-sensitive, so "blankoverordnung" is cleared.
                if (!IsBlankoverordnung(args) ||
                    string.Compare(tb.Text, "BLANKOVERORDNUNG") != 0)
                {
                    tb.Text = string.Empty;
                }
            }

            // Slots 2, 3 and the additional remedy box are always cleared, and their enabled state
            // is not changed.
            TextBox tbQ = FindByIdAndCast<TextBox>(args, _tbHeilmittel2);
            if (tbQ != null) { tbQ.Text = string.Empty; }

            tbQ = FindByIdAndCast<TextBox>(args, _tbHeilmittel3);
            if (tbQ != null) { tbQ.Text = string.Empty; }

            tbQ = FindByIdAndCast<TextBox>(args, _tbHeilmittelErg);
            if (tbQ != null) { tbQ.Text = string.Empty; }

            // Every quantity box is cleared and then disabled in Blanko mode or enabled otherwise,
            // so the quantity handler may run for each cleared box.
            tb = FindByIdAndCast<TextBox>(args, _tbHMQuantity1);
            if (tb != null)
            {
                tb.Text = string.Empty;
                if (DisableAlso)
                {
                    tb.Enabled = false;
                }
                else
                {
                    tb.Enabled = true;
                }
            }

            tb = FindByIdAndCast<TextBox>(args, _tbHMQuantity2);
            if (tb != null)
            {
                tb.Text = string.Empty;
                if (DisableAlso)
                {
                    tb.Enabled = false;
                }
                else
                {
                    tb.Enabled = true;
                }
            }

            tb = FindByIdAndCast<TextBox>(args, _tbHMQuantity3);
            if (tb != null)
            {
                tb.Text = string.Empty;
                if (DisableAlso)
                {
                    tb.Enabled = false;
                }
                else
                {
                    tb.Enabled = true;
                }
            }

            tb = FindByIdAndCast<TextBox>(args, _tbHMQuantityErg);
            if (tb != null)
            {
                tb.Text = string.Empty;
                if (DisableAlso)
                {
                    tb.Enabled = false;
                }
                else
                {
                    tb.Enabled = true;
                }
            }
        }


        #endregion
    }
}
