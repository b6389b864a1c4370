/*
 * Attaches behaviour to four versions of a prescription form, listed in _FormResolutionKeys, by
 * caching handlers for load, close, print, validation, save and state changes of controls found by
 * fixed string ids. The handlers keep three medication slots in step with the chosen medication
 * and switch the form between medication, free-text dispensing and auxiliary modes; auxiliary mode
 * reuses slot 1's amount and frequency controls. Printing may swap in an alternative insurance
 * number, check dosage entries or offer a repeat copy. Saving restores the number and stores
 * high-prescription and aut-idem data. The _Suspend flag keeps one handler's control changes from
 * re-running the others.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Extensibility;
using Dorrezo.Fxr.Extensibility.Dsl;
using Dorrezo.Fxr.Interception;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Common;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Client.Services.Aids;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Dialogs;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Core.SubView;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Client.DocumentView;
using StructureMap;
using Button = Dorrezo.Fxr.Elements.Button;
using CheckBox = Dorrezo.Fxr.Elements.CheckBox;
using ComboBox = Dorrezo.Fxr.Elements.ComboBox;
using DateTimePicker = Dorrezo.Fxr.Elements.DateTimePicker;
using Label = Dorrezo.Fxr.Elements.Label;
using RadioButton = Dorrezo.Fxr.Elements.RadioButton;
using TextBox = Dorrezo.Fxr.Elements.TextBox;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
    using Medication = Dorrezo.Fxr.Elements.Medication;

    /// <summary>
    /// One instance's handler delegates are cached under every key, so all forms opened from those
    /// keys call into this object and share its instance fields. When LoadRecipe resets
    /// _VSST923Medicaments and _Printed, it does so for forms that are already open as well. The
    /// static _SetByPrg is shared by every instance.
    /// </summary>
    public class RecipePluginSet01102010 : FormPluginSet
    {
        /// <summary>
        /// Written into the Kassennummer label at print time when HasToReplacePatientIkNumber
        /// holds. Before saving, OnBeforeSaving looks for exactly this text and puts the patient's
        /// IK back in its place.
        /// </summary>
        private const string AlternativeHealthInsuranceNumber = "108095250";
        /// <summary>
        /// The prefixes are joined with the last character of a slot control's id to find that
        /// slot's sibling controls. For example, selector "medSel2" gives the suffix "2" and so
        /// "menge2", "einnahmeplan2", "DosVorhJa2" and "autIdem2". This only works while the slot
        /// ids end in a single digit.
        /// </summary>
        private const string _AutIdemCheckBoxPrefix = "autIdem";
        private const string _AmountTextBoxPrefix = "menge";
        private const string _TakingPlanTextBoxPrefix = "einnahmeplan";
        private const string _DosVorhCheckBoxPrefix = "DosVorhJa";
        private const string _FrequencyComboBoxesPrefix = "haufigkeit";
        /// <summary>
        /// Looked up as a Label in HasToReplacePatientIkNumber and as a DateTimePicker in the date
        /// handlers and OnSaved, so the same id is tried with either control type.
        /// </summary>
        private const string _CreationDateLabelIdentifier = "Datum";
        private const string _MedSelectorPrefix = "medSel";
        private const string _ChangeRecipetypeButtonIdentifier = "recipeTypeButton";
        private const string _DayOfAccidentLabelIdentifier = "unfalltag";
        private const string _CompanyOfAccidentLabelIdentifier = "unfallbetrieb";
        private const string _AccidentAtWorkRadioButtonIdentifier = "arbeitsunfall";
        private const string _AccidentRadioButtonIdentifier = "unfall";
        private const string _DispensingTextBoxIdentifier = "rezeptur";
        private const string _PurchaserLabelIdentifier = "KrankenkassenName";
        /// <summary>
        /// Same id as _UnfallversicherungsTraegerLabelIdentifer; both names find the same label.
        /// </summary>
        private const string _PurchaserBGLabelIdentifier = "unfallversicherungstraeger";
        private const string _HealthInsuranceNumberLabelIdentifier = "Kassennummer";
        private const string _AuxiliariesRadioButtonIdentifier = "hilfsmittel";
        private const string _SerumRadioButtonIdentifier = "impfstoff";
        private const string _FreeOfChargeRadioButtonIdentifier = "frei";
        private const string _NotFreeOfChargeRadioButtonIdentifier = "pflicht";
        private const string _WopLabelIdentifier = "WOP";
        /// <summary>
        /// While this radio is checked, VerifyDosageInstruction skips the dosage check and
        /// TriggerBvgBedarf locks all taking-plan fields.
        /// </summary>
        private const string _BedarfRadioButtonIdentifer = "bedarf";
        private const string _UnfallversicherungsTraegerLabelIdentifer = "unfallversicherungstraeger";
        private const string _BegrPflichtCheckBoxIdentifer = "begrPflicht";
        private const string _NoctuCheckBoxIdentifer = "noctu";
        private const string _SonstigesCheckBoxButtonIdentifer = "sonstiges";
        private const string _BvgRadioButtonIdentifier = "bvg";
        /// <summary>
        /// Stored as the taking plan of an AidAmendment medication that has no plan when VSST633
        /// applies; see UpdateFrequencyComboBox.
        /// </summary>
        private const string _TakingPlanNoValue = "Kein";
        private const string _TimeBoxLabelIdentifier = "lblTimeBox";
        /// <summary>
        /// In auxiliary mode the form uses one aid selector plus slot 1's amount textbox and the
        /// single frequency combo. That is why _Amount1TextBoxIdentifier and
        /// _FrequencyComboBoxIdentifier repeat the slot 1 ids.
        /// </summary>
        private const string _AuxiliariesNumberTextBoxIdentifier = "auxiliariesNumber1";
        private const string _AuxiliariesSelectorIdentifier = "auxiliariesSelector1";
        private const string _Amount1TextBoxIdentifier = "menge1";
        private const string _FrequencyComboBoxIdentifier = "haufigkeit1";
        private const string _DiagnosisTextBoxIdentifier = "diaSel";
        private const string _ButtonErsatzVerordnung = "btnErsatzVO";
        private const string _ButtonSGBV27a = "btnSGBV27a";
        /// <summary>
        /// Shown in an amount textbox whose slot holds no medication.
        /// ChangeAmountOfTheCorrespondingMedication likewise falls back to a count of 1.
        /// </summary>
        private const string _DefaultAmountValue = "1";

        /// <summary>
        /// Slot arrays indexed 0 to 2. OnSaved, VerifyDosageInstruction, FillFormWithCurrentData
        /// and TriggerErsatzverordnungMain walk several of them in step by position, so the six
        /// slot arrays must keep slot order and the same length.
        /// </summary>
        private static readonly string[] _MedicationSelectorIdentifier = new[] { "medSel1", "medSel2", "medSel3" };
        private static readonly string[] _AmountTextBoxIdentifier = new[] { "menge1", "menge2", "menge3" };
        private static readonly string[] _TakingPlanTextboxIdentifier = new[] { "einnahmeplan1", "einnahmeplan2", "einnahmeplan3" };
        private static readonly string[] _DosVorhCheckBoxIdentifier = new[] { "DosVorhJa1", "DosVorhJa2", "DosVorhJa3" };
        private static readonly string[] _NoDosCheckBoxIdentifier = new[] { "NoDos1", "NoDos2", "NoDos3" };
        private static readonly string[] _AutIdemIdentifier = new[] { "autIdem1", "autIdem2", "autIdem3" };
        /// <summary>
        /// Only one id is listed, so RegisterFrequencyComboBoxStateChangePlugin and
        /// ChangeVisibleStateOfAllFrequencyComboBoxes deal with slot 1's combo alone.
        /// </summary>
        private static readonly string[] _FrequencyComboBoxesIdentifier = new[] { "haufigkeit1" };
        /// <summary>
        /// An instance field built from static fields declared below it. C# runs static
        /// initializers before any instance is created, so the array receives the four keys, not
        /// nulls. IsKvOrBtmRecipe compares against the same four keys separately, so the two lists
        /// must change together.
        /// </summary>
        private readonly FormResolutionKey[] _FormResolutionKeys = new[] { KasseRecipe2010, KasseRecipe2013, KasseRecipe2020, KasseRecipe2020Rev2 };
        /// <summary>
        /// Built here from a unique name and a ValidFrom value; the other three keys come from
        /// FormularDefinitions.
        /// </summary>
        private static readonly FormResolutionKey KasseRecipe2010 = new FormResolutionKey("DORREZO_DE_RezeptKV", new DateTime(2010, 10, 1));
        private static readonly FormResolutionKey KasseRecipe2013 = FormularDefinitions.MusterKVRezept;
        private static readonly FormResolutionKey KasseRecipe2020 = FormularDefinitions.MusterKVRezept_Rev1;
        private static readonly FormResolutionKey KasseRecipe2020Rev2 = FormularDefinitions.MusterKVRezept_Rev2;
        /// <summary>
        /// Instance ids of form views that SubViewLoaded has already handled, so search windows are
        /// added once per view. OnRecipeClosed removes the id again.
        /// </summary>
        private readonly IList<string> _FormInstanceIds = new List<string>();
        private IMedicationService _MedService;
        /// <summary>
        /// Static, so it is shared by every instance and every form. It is set to true around
        /// programmatic changes between a taking-plan textbox and its dosage-present checkbox. The
        /// other control's handler then returns without acting, so the two do not undo each other's
        /// change.
        /// </summary>
        private static bool _SetByPrg;
        /// <summary>
        /// A plain flag, not a counter: one ResumePluginExecution clears it however many
        /// SuspendPluginExecution calls came before.
        /// </summary>
        private bool _Suspend;
        /// <summary>
        /// Whether the "frei" radio was checked when the form loaded. When accident at work is
        /// unchecked again, ChangeFreeOfChargeRadioButtonValue checks "pflicht" only if this is
        /// false.
        /// </summary>
        private bool _FreeOfChargeBackup;
        /// <summary>
        /// Set at the end of every OnRecipePrinting call, even when printing was cancelled, and
        /// cleared by LoadRecipe. While it is true, AskUserToControllableAuxiliary shows none of
        /// its dialogs.
        /// </summary>
        private bool _Printed;

        /// <summary>
        /// Fetched again from ServiceManager each time a dialog is about to be shown.
        /// </summary>
        private IMessageDialogService _Service;
        /// <summary>
        /// Snapshot of the auxiliary radio state taken at load. SubViewLoaded uses it to choose the
        /// style of the medication and aid search windows.
        /// </summary>
        private bool _IsAuxiliariesRecipe;
        /// <summary>
        /// High-prescription entries chosen during editing, keyed by ATC code. The map is null
        /// after load and is created on the first VSST923 selection. OnRecipeDateChange
        /// recalculates the entries when the date changes, and OnSaved writes them and clears the
        /// map.
        /// </summary>
        private Dictionary<string, PcnAtcForHighPrescriptionDosage> _VSST923Medicaments;

        /// <summary>
        /// Resolved from ServiceManager on first use and reused afterwards; a null result is looked
        /// up again on the next access.
        /// </summary>
        private IMedicationService MedService
        {
            get
            {
                if (_MedService == null)
                {
                    _MedService = ServiceManager.GetService<IMedicationService>();
                }
                return _MedService;
            }
        }

        /// <summary>
        /// Registers every handler before calling the base. Two plugins are cached for the
        /// form-loaded point: OnRecipeLoaded and AddChangeRecipeMedicationTypeButton.
        /// </summary>
        protected override void OnInitialize(IFormFactoryService formService)
        {
            RegisterLoadPlugin(formService);
            RegisterClosePlugin(formService);
            RegisterPrintingPlugin(formService);
            RegisterInstertButtonPlugin(formService);
            RegisterMedicationSelectorStateChangePlugin(formService);
            RegisterAuxiliariesSelectorStateChangePlugin(formService);
            RegisterAuxiliariesNumberStateChangePlugin(formService);
            RegisterAccidentAtWorkRadioButtonStateChangePlugin(formService);
            RegisterAutIdemCheckboxStateChangePlugin(formService);
            RegisterAmountTextBoxStateChangePlugin(formService);
            RegisterTakingPlanTextboxStateChangePlugin(formService);
            RegisterDosVorhCheckBoxStateChangePlugin(formService);
            RegisterFrequencyComboBoxStateChangePlugin(formService);
            RegisterAuxiliariesRadioButtonStateChangePlugin(formService);
            RegisterRecipeDateStateChangePlugin(formService);
            RegisterBeforeSavingPlugin(formService);
            RegisterValidatingPlugin(formService);
            RegisterOnSavedPlugin(formService);
            RegisterErsatzVOButtonClicked(formService);
            RegisterSGBV27aButtonClicked(formService);
            RegisterBvgBedarfClicked(formService);
            base.OnInitialize(formService);

        }

        /// <summary>
        /// Each Register method builds one plugin and caches that same plugin under all four keys.
        /// Adding a key to _FormResolutionKeys therefore extends every handler to that form
        /// version.
        /// </summary>
        private void RegisterLoadPlugin(IFormFactoryService formService)
        {
            var plugin = At.FormLoadedPluginPoint().Plugin(OnRecipeLoaded);
            foreach (var key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        private void RegisterClosePlugin(IFormFactoryService formService)
        {
            var plugin = At.FormDisposingPluginPoint().Plugin(OnRecipeClosed);
            foreach (var key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        private void RegisterPrintingPlugin(IFormFactoryService formService)
        {
            var plugin = At.FormPrintingPluginPoint().Plugin(OnRecipePrinting);
            foreach (var key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        /// <summary>
        /// One plugin per selector id, each cached under every key: 3 ids times 4 keys gives 12
        /// CachePlugin calls. All of them go to OnMedicationSelectorChange, which tells the slots
        /// apart by the source of the change.
        /// </summary>
        private void RegisterMedicationSelectorStateChangePlugin(IFormFactoryService formService)
        {
            foreach (var medicationSelectorId in _MedicationSelectorIdentifier)
            {
                var plugin = At.StateChangedPluginPoint().OnMedicationSelector(medicationSelectorId).Plugin(
                    OnMedicationSelectorChange);
                foreach (var key in _FormResolutionKeys)
                {
                    formService.CachePlugin(key, plugin);
                }
            }
        }

        /// <summary>
        /// The aid selector is also a MedicationSelector, but it gets its own handler,
        /// OnAuxiliariesSelectorChange, instead of the slot handler.
        /// </summary>
        private void RegisterAuxiliariesSelectorStateChangePlugin(IFormFactoryService formService)
        {
            var plugin = At.StateChangedPluginPoint().OnMedicationSelector(_AuxiliariesSelectorIdentifier).Plugin(OnAuxiliariesSelectorChange);
            foreach (var key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        /// <summary>
        /// Typing an aid number enables or resets slot 1's amount and the frequency combo through
        /// OnAuxiliariesNumberChange.
        /// </summary>
        private void RegisterAuxiliariesNumberStateChangePlugin(IFormFactoryService formService)
        {
            var plugin = At.StateChangedPluginPoint().OnTextBox(_AuxiliariesNumberTextBoxIdentifier).Plugin(OnAuxiliariesNumberChange);
            foreach (var key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        private void RegisterAccidentAtWorkRadioButtonStateChangePlugin(IFormFactoryService formService)
        {
            var plugin = At.StateChangedPluginPoint().OnRadioButton(_AccidentAtWorkRadioButtonIdentifier).Plugin(OnAccidentAtWorkRadioButtonChange);
            foreach (var key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        /// <summary>
        /// The aut-idem, amount, taking-plan and dosage-present registrations follow the same
        /// per-id pattern. Their handlers map back to a slot by the last character of the source
        /// control's id.
        /// </summary>
        private void RegisterAutIdemCheckboxStateChangePlugin(IFormFactoryService formService)
        {
            foreach (var autIdemCheckBoxId in _AutIdemIdentifier)
            {
                var plugin = At.StateChangedPluginPoint().OnCheckbox(autIdemCheckBoxId).Plugin(OnAutIdemCheckboxChange);
                foreach (var key in _FormResolutionKeys)
                {
                    formService.CachePlugin(key, plugin);
                }
            }
        }

        private void RegisterAmountTextBoxStateChangePlugin(IFormFactoryService formService)
        {
            foreach (var amountTextBoxId in _AmountTextBoxIdentifier)
            {
                var plugin = At.StateChangedPluginPoint().OnTextBox(amountTextBoxId).Plugin(OnAmountTextBoxSelectorChange);
                foreach (var key in _FormResolutionKeys)
                {
                    formService.CachePlugin(key, plugin);
                }
            }
        }

        private void RegisterTakingPlanTextboxStateChangePlugin(IFormFactoryService formService)
        {
            foreach (var takingPlanTextboxId in _TakingPlanTextboxIdentifier)
            {
                var plugin = At.StateChangedPluginPoint().OnTextBox(takingPlanTextboxId).Plugin(OnTakingPlanTextboxChange);
                foreach (var key in _FormResolutionKeys)
                {
                    formService.CachePlugin(key, plugin);
                }
            }
        }

        private void RegisterDosVorhCheckBoxStateChangePlugin(IFormFactoryService formService)
        {
            foreach (var dosVorhCheckBoxId in _DosVorhCheckBoxIdentifier)
            {
                var plugin = At.StateChangedPluginPoint().OnCheckbox(dosVorhCheckBoxId).Plugin(OnDosVorhJCheckboxChange);
                foreach (var key in _FormResolutionKeys)
                {
                    formService.CachePlugin(key, plugin);
                }
            }
        }

        /// <summary>
        /// A change of the creation date recalculates the pending high-prescription entries.
        /// </summary>
        private void RegisterRecipeDateStateChangePlugin(IFormFactoryService formService)
        {
            var plugin = At.StateChangedPluginPoint().OnDateTimePicker(_CreationDateLabelIdentifier).Plugin(OnRecipeDateChange);
            foreach (var key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        private void RegisterFrequencyComboBoxStateChangePlugin(IFormFactoryService formService)
        {
            foreach (var frequencyComboBoxId in _FrequencyComboBoxesIdentifier)
            {
                var plugin = At.StateChangedPluginPoint().OnCombobox(frequencyComboBoxId).Plugin(OnFrequencyComboBoxChange);
                foreach (var key in _FormResolutionKeys)
                {
                    formService.CachePlugin(key, plugin);
                }
            }
        }

        /// <summary>
        /// A second plugin at the load point. It inserts a button whose click handler is attached
        /// to the button directly, not through the plugin cache.
        /// </summary>
        private void RegisterInstertButtonPlugin(IFormFactoryService formService)
        {
            var plugin = At.FormLoadedPluginPoint().Plugin(AddChangeRecipeMedicationTypeButton);
            foreach (var key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        private void RegisterAuxiliariesRadioButtonStateChangePlugin(IFormFactoryService formService)
        {
            var plugin = At.StateChangedPluginPoint().OnRadioButton(_AuxiliariesRadioButtonIdentifier).Plugin(OnAuxiliariesRadioButtonStateChange);
            foreach (var key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        private void RegisterBeforeSavingPlugin(IFormFactoryService formService)
        {
            var plugin = At.FormBeforeSavingPluginPoint().Plugin(OnBeforeSaving);
            foreach (var key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        private void RegisterValidatingPlugin(IFormFactoryService formService)
        {
            var plugin = At.FormValidatingPluginPoint().Plugin(OnValidating);
            foreach (var key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        private void RegisterOnSavedPlugin(IFormFactoryService formService)
        {
            var plugin = At.FormSavedPluginPoint().Plugin(OnSaved);
            foreach (var key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        /// <summary>
        /// A click on either button marks the recipe as a replacement prescription or a §27a
        /// prescription; see TriggerErsatzverordnungMain.
        /// </summary>
        private void RegisterErsatzVOButtonClicked(IFormFactoryService formService)
        {
            var plugin = At.MouseClickPluginPoint().OnButton(_ButtonErsatzVerordnung).Plugin(VOButtonClicked);
            foreach (var key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        private void RegisterSGBV27aButtonClicked(IFormFactoryService formService)
        {
            var plugin = At.MouseClickPluginPoint().OnButton(_ButtonSGBV27a).Plugin(SGBV27aButtonClicked);
            foreach (var key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        private void RegisterBvgBedarfClicked(IFormFactoryService formService)
        {
            var plugin = At.StateChangedPluginPoint().OnRadioButton(_BedarfRadioButtonIdentifer).Plugin(BvgBedarfClicked);
            foreach (var key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, plugin);
            }
        }

        /// <summary>
        /// Puts the patient's IK back when the number label still shows
        /// AlternativeHealthInsuranceNumber, which OnRecipePrinting may have written there.
        /// </summary>
        private void OnBeforeSaving(FormEventArgs args)
        {
            ReplaceAlternativeIkNumberIfNecessary(args);
        }

        /// <summary>
        /// Runs only the controllable-aid prompt, which also sets how validation errors are
        /// displayed.
        /// </summary>
        private void OnValidating(FormValidatingEventArgs args)
        {
            AskUserToControllableAuxiliary(args);
        }

        /// <summary>
        /// After a save, records a treatment contact for the creation day, then stores pending
        /// high-prescription entries and aut-idem flags. The explicit cast gives null for a null
        /// identity, and then none of this runs.
        /// </summary>
        private void OnSaved(FormEventArgs args)
        {
            var refRecord = (ReferenceRecord)args.Identity;
            if (refRecord != null)
            {
                // Guard throws when the service is missing. The creation day is passed twice, once
                // as start and once as end.
                var leistungsService = ServiceManager.GetService<ILeistungsvergabeService>();
                Guard.ArgumentNotNull(leistungsService, "leistungsService");

                leistungsService.CreateNewBehandlungsKontaktOnCurrentScheineOfCurrentPatient(
                    refRecord.DateCreated.Date, refRecord.DateCreated.Date);

                // Each pending entry is recalculated against the picker's date, or today when the
                // picker is missing or empty, and then inserted. The map is cleared afterwards so
                // a second save does not insert the entries again. If IHausarztPlusService is
                // unavailable, the entries stay pending.
                if ((_VSST923Medicaments != null) && (_VSST923Medicaments.Count > 0))
                {
                    var svc = ServiceManager.GetService<IHausarztPlusService>();
                    if (svc != null)
                    {
                        var creationDate = DateTime.Today;
                        var dateCreatedLabel = args.FindByIdAndCast<DateTimePicker>(_CreationDateLabelIdentifier);
                        if ((dateCreatedLabel != null))
                        {
                            if (dateCreatedLabel.SelectedDate.HasValue)
                            {
                                creationDate = dateCreatedLabel.SelectedDate.Value;
                            }
                        }

                        foreach (var x in _VSST923Medicaments.Values)
                        {
                            x.Recalc(creationDate);
                            svc.InsertPatientPcnAtcForHighPrescription(x);
                        }
                        _VSST923Medicaments.Clear();
                    }
                }

                // save autIdem for medications
                var pos = 0;
                // pos walks _AutIdemIdentifier and _MedicationSelectorIdentifier in step, so
                // "autIdem2" pairs with "medSel2". For a checked box whose slot holds a medication
                // with a PCN, the patient's property container under "/Patient/{PCN}/" gets
                // AutIdem set to true and is saved. OnMedicationSelectorChange reads this flag
                // later to pre-check the box. Only true is written here.
                var patient = args.BindingContext.Get<Patient>();
                foreach (var autIdemCheckBoxId in _AutIdemIdentifier)
                {
                    var autIdemCheckBox = args.FindByIdAndCast<CheckBox>(autIdemCheckBoxId);
                    if (autIdemCheckBox != null && autIdemCheckBox.Checked)
                    {
                        var medSelector =
                            args.FindByIdAndCast<MedicationSelector>(_MedicationSelectorIdentifier[pos]);
                        if (medSelector != null &&
                            medSelector.HasMedication &&
                            !string.IsNullOrEmpty(medSelector.Medication.Pcn))
                        {
                            var propCon =
                                AppRuntime.PropertyService.GetPropertyContainer(patient.PatientID,
                                    UncPathHelper.BuildDbsUncPath(string.Format("/Patient/{0}/",
                                        medSelector.Medication.Pcn)), false);
                            // A missing container ends OnSaved with an exception, after the
                            // treatment contact and high-prescription entries were already
                            // written.
                            if (propCon == null)
                                throw new ArgumentNullException("property container");
                            // write property
                            propCon.SetBoolean("AutIdem", true);
                            AppRuntime.PropertyService.SaveProperties(propCon);
                        }
                    }

                    pos++;
                }
            }
        }

        /// <summary>
        /// Undoes what load set up for this view: forgets its instance id and removes the
        /// SubViewLoaded callback.
        /// </summary>
        private void OnRecipeClosed(FormEventArgs args)
        {
            _FormInstanceIds.Remove(args.Form.InstanceId);

            DeregisterSubViewLoadedEventHandler();
        }

        /// <summary>
        /// Returns string.Empty when the bedarf radio is checked, null when every filled slot has
        /// dosage data, and a message otherwise; OnRecipePrinting treats both empty results alike.
        /// A slot is checked only if it holds a medicament with a valid PCN. It fails when its
        /// taking-plan text is empty and its dosage-present box is unchecked. Example: slots 1 and
        /// 3 filled, slot 3 with an empty plan and an unchecked box, gives the header line, slot
        /// 3's display text and the closing hint.
        /// </summary>
        private static string VerifyDosageInstruction(FormEventArgs args)
        {
            var scheinePlan = args.FindByIdAndCast<RadioButton>(_BedarfRadioButtonIdentifer);
            if (scheinePlan != null && scheinePlan.Checked)
            {
                return string.Empty;
            }

            var message = new StringBuilder();
            message.Append("Bei den folgenden Arzneimitteln fehlen Angaben zur Dosierung:");
            message.AppendLine();
            bool hasError = false;

            // The fixed count of 3 matches the slot arrays. Slots whose textbox or checkbox is
            // missing are skipped rather than reported.
            for (int i = 0; i < 3; i++)
            {
                var medSel = args.FindByIdAndCast<MedicationSelector>(_MedicationSelectorIdentifier[i]);
                if (medSel != null)
                {
                    if (medSel.HasMedication && medSel.Medication.HasValidPcn &&
                        medSel.Medication.IsMedicament)
                    {
                        var textbox = args.FindByIdAndCast<TextBox>(_TakingPlanTextboxIdentifier[i]);
                        var checkbox = args.FindByIdAndCast<CheckBox>(_DosVorhCheckBoxIdentifier[i]);
                        if ((textbox != null) && (checkbox != null))
                        {
                            if (string.IsNullOrEmpty(textbox.Text) && (!checkbox.Checked))
                            {
                                hasError = true;
                                message.AppendLine(medSel.Medication.DisplayText);
                            }
                        }
                    }
                }
            }

            if (hasError)
            {
                message.AppendLine("Bitte ergänzen Sie eine Dosierungsangabe oder setzen Sie einen Haken bei '(Schriftliche) Dosierungsanweisung liegt vor'");
                return message.ToString();
            }
            return null;
        }

        /// <summary>
        /// Counterpart of RegisterSubViewLoadedEventHandler, called when the form closes.
        /// </summary>
        private void DeregisterSubViewLoadedEventHandler()
        {
            ObjectFactory.GetInstance<ISubViewLayoutManager>().DeregisterSubViewLoadedEventHandler(SubViewLoaded);
        }

        /// <summary>
        /// Applies the load-time layout. It takes IComponentQueryable so it can run both for
        /// form-load args and for a freshly created repeat form in FillFormWithCurrentData. Steps
        /// that need the form or its data context run only when args is a FormEventArgs. The layout
        /// branches on IsRealAuxiliary: the aid branch hides the slot selectors and shows the aid
        /// controls, and the other branch sets up the slots and the dispensing textbox.
        /// </summary>
        private void LoadRecipe(Dorrezo.Fxr.Foundation.IComponentQueryable args)
        {
            // The aid selector is switched to AidAmendment whichever branch follows.
            var auxiliaryMedicationSelect = args.FindByIdAndCast<MedicationSelector>(_AuxiliariesSelectorIdentifier);
            if (auxiliaryMedicationSelect != null)
            {
                auxiliaryMedicationSelect.SelectorType = MedicationType.AidAmendment;
            }
            // In aid mode, slot 1's amount stays visible and printed while slots 2 and 3 are
            // hidden. EnableSelectorFrequencyComboBoxesWhenMedicationIsAvailable runs while the
            // selector types are still AidAmendment, which is what shows slot 1's combo. The final
            // ChangeVisibleStateOfAllMedicationSelectors call then hides the selectors and sets
            // their type to Invalid.
            if (IsRealAuxiliary(args))
            {
                ChangeSelectorTypeOfAllMedicationSelectors(args, MedicationType.AidAmendment);
                ChangeVisibleStateOfAmountDependingOnAuxiliary(args, true);
                ChangeVisibleStateOfAllTakingPlanTextboxes(args, false);
                ChangeVisibleStateOfAllDosVorhJCheckBoxes(args, false);
                ChangeVisibleStateOfAllFrequencyComboBoxes(args, true);
                EnableSelectorFrequencyComboBoxesWhenMedicationIsAvailable(args);
                EnableSelectorTakingPlanTextBoxesWhenMedicationIsAvailable(args);
                ChangeVisibleStateOfAllMedicationSelectors(args, false);

                if (args is FormEventArgs)
                {
                    // The time-box label and the frequency combo are visible and printed only when
                    // the patient's contract has VSST633 now. CheckForAKA needs the form, so this
                    // step needs FormEventArgs.
                    AdjustContractAuxiliaryIfNecessary(args, CheckForAKA(((FormEventArgs)args).Form, "VSST633", DateTime.Now));
                }

                AdjustAuxiliaryIfNecessary(args, true);

                var auxSelector = FindByIdAndCast<MedicationSelector>(args, _AuxiliariesSelectorIdentifier);
                var auxNumText = FindByIdAndCast<TextBox>(args, _AuxiliariesNumberTextBoxIdentifier);
                // Re-enables slot 1's amount and the frequency combo when the aid selector holds a
                // value or an aid number was typed, because both belong to the aid line in this
                // mode.
                if (auxSelector.HasMedication || auxNumText.Text != "")
                {
                    FindByIdAndCast<TextBox>(args, _Amount1TextBoxIdentifier).Enabled = true;
                    FindByIdAndCast<ComboBox>(args, _FrequencyComboBoxIdentifier).Enabled = true;
                }
            }
            else
            {
                // Medication mode: a dispensing textbox with text is shown, and aut-idem, serum
                // and auxiliary controls follow its visibility. The slot amount, plan and dosage
                // controls are filled from their medications.
                MakeDispensingTextBoxVisibleIfNecessary(args);
                ChangeEnabledStateOfAllAutIdemCheckboxes(args);
                UpdateAutIdemStateOfAllMedication(args);
                ChangeEnableStateOfTheSerumRadioButton(args);
                ChangeEnableStateOfTheAuxiliariesRadioButton(args);

                ChangeEnableStateOfAmountTextBoxesWhenMedicationIsAvailable(args);
                EnableSelectorTakingPlanTextBoxesWhenMedicationIsAvailable(args);
                EnableSelectorFrequencyComboBoxesWhenMedicationIsAvailable(args);
                if (args is FormEventArgs)
                {
                    CheckForBGSchein((FormEventArgs)args);
                }
            }

            // For accident at work, the BG insurer label replaces the insurer name and number
            // labels, and the WOP label is hidden.
            if (IsAccidentAtWorkChecked(args))
            {
                ChangeVisibleStateOfHealthInsuranceFundElements(args, true, false);
                ChangeVisibleStateOfWopLabel(args, true);
            }

            //Ankreuzfeld BVG setzen
            ChangeCheckStateOfTheBvgIfNecessary(args);
            ChangeEnableStateOfTheAccidentControls(args);

            if (args is FormEventArgs)
            {
                // The fax and telephone labels depend on the aid number, so they are set once the
                // aid controls are in place.
                ChangeVisibleStateOfBkkContactDataIfNecessary(args, ((FormEventArgs)args).Form);
            }

            // Registered on every load and removed on close; SubViewLoaded ignores views it has
            // already seen.
            RegisterSubViewLoadedEventHandler();
            // Both snapshots are read later: the free-of-charge state by
            // ChangeFreeOfChargeRadioButtonValue and the recipe type by SubViewLoaded.
            SaveNotFreeOfChargeState(args);
            SaveRecipeType(args);

            // A saved status marker locks the slots again for a replacement or §27a prescription,
            // without clearing them.
            HandleErsatzVO(args);
            HandleSGBV27a(args);

            // Per-load state is reset here. Because these are instance fields, the reset also
            // happens when a repeat copy is loaded from FillFormWithCurrentData.
            _VSST923Medicaments = null;
            _Printed = false;
        }

        /// <summary>
        /// Reads "Status" from the data context. When the value is seven characters long and its
        /// sixth character (index 5) is "1", as in "xxxxx1x", the slots are locked with initialize
        /// false. The saved placeholder medication then stays, and only the fields and buttons are
        /// disabled. HandleAuxiliaryRules runs here and again in HandleSGBV27a with the same
        /// inputs.
        /// </summary>
        private void HandleErsatzVO(Dorrezo.Fxr.Foundation.IComponentQueryable args)
        {
            if (args is Dorrezo.Fxr.Elements.FormEventArgs)
            {
                var formEvent = args as FormEventArgs;

                HandleAuxiliaryRules(args, formEvent.Form, IsRealAuxiliary(args));
                var status = (formEvent.DataContext != null) ? formEvent.DataContext.GetData("Status") : null;
                if (!string.IsNullOrEmpty(status) && status.Length == 7 && string.Compare(status.Substring(5, 1), "1", true) == 0)
                {
                    //ersatzvo ausgefüllt, ersatzvo-button deaktivieren
                    bool initializeErsatzVO = false; // true = pflichtfelder für nichtnutzen eraseartzvo ausfüllen, false = nichts tun
                    TriggerErsatzVerordnung(initializeErsatzVO, args);
                }
            }
        }

        /// <summary>
        /// Same as HandleErsatzVO, but for marker "2", the §27a case.
        /// </summary>
        private void HandleSGBV27a(Dorrezo.Fxr.Foundation.IComponentQueryable args)
        {
            if (args is FormEventArgs)
            {
                var formEvent = args as FormEventArgs;

                HandleAuxiliaryRules(args, formEvent.Form, IsRealAuxiliary(args));
                var status = (formEvent.DataContext != null) ? formEvent.DataContext.GetData("Status") : null;
                if (!string.IsNullOrEmpty(status) && status.Length == 7 && string.Compare(status.Substring(5, 1), "2", true) == 0)
                {
                    //§27a ausgefüllt, §27a-button deaktivieren
                    bool initializeErsatzVO = false; // true = pflichtfelder für nichtnutzen eraseartzvo ausfüllen, false = nichts tun
                    TriggerSGBV27a(initializeErsatzVO, args);
                }
            }
        }

        /// <summary>
        /// Suspends handler execution so the many control changes in LoadRecipe do not trigger the
        /// handlers that check IsPluginExecutionSuspended. Handlers without that check still run.
        /// These include the accident-at-work, aut-idem, taking-plan, dosage-present, frequency and
        /// bedarf handlers.
        /// </summary>
        private void OnRecipeLoaded(FormEventArgs args)
        {
            SuspendPluginExecution();
            LoadRecipe(args);
            ResumePluginExecution();
        }

        /// <summary>
        /// For a BGSchein, checks the accident-at-work radio and clears the WOP text. LoadRecipe
        /// calls this before IsAccidentAtWorkChecked, so the label swap that follows sees the radio
        /// checked.
        /// </summary>
        private void CheckForBGSchein(FormEventArgs args)
        {
            var schein = args.BindingContext.Get<Schein>();

            if (schein is BGSchein)
            {
                var accidentRadioButton = FindByIdAndCast<RadioButton>(args, _AccidentAtWorkRadioButtonIdentifier);
                if (accidentRadioButton != null)
                {
                    accidentRadioButton.Checked = true;
                }

                var WOP = FindByIdAndCast<Label>(args, _WopLabelIdentifier);
                if (WOP != null)
                {
                    WOP.Text = string.Empty;
                }
            }
        }



        /// <summary>
        /// Returns the selected schein's participation only when the patient has an HzV context and
        /// the schein is an IvSchein with a participation. Otherwise it returns null, and the
        /// VSST923 check in OnMedicationSelectorChange then does nothing.
        /// </summary>
        private static PatientParticipation GetPatientParticipationOfSelectedSchein(IForm form)
        {
            PatientParticipation participation = null;
            if (PatientHasContracts(form))
            {
                IvSchein ivSchein = form.BindingContext.Get<Schein>() as IvSchein;
                if (ivSchein != null && ivSchein.PatientParticipation != null)
                {
                    participation = ivSchein.PatientParticipation;
                }
            }
            return participation;
        }

        /// <summary>
        /// A missing patient counts as having no contracts.
        /// </summary>
        private static bool PatientHasContracts(IForm form)
        {
            var patient = form.BindingContext.Get<Patient>();
            if (patient.IsNull())
                return false;

            return patient.hasHzvContext;
        }

        /// <summary>
        /// False for a null form or an empty function number. Otherwise true only when
        /// IHausarztPlusService is available and reports that the patient's contract at the cost
        /// center has the named software function on that date. Callers pass codes such as VSST633,
        /// VSST627 and VSST923 and switch form behaviour on the answer.
        /// </summary>
        private static bool CheckForAKA(IForm form, string functionNumber, DateTime date)
        {
            var result = false;

            if ((form != null) && (functionNumber.Length > 0))
            {
                IHausarztPlusService ihapService = null;
                Patient patient = null;
                CostCenterBase costCenter = null;

                ihapService = ServiceManager.GetService<IHausarztPlusService>();
                patient = form.BindingContext.Get<Patient>();
                costCenter = form.BindingContext.Get<CostCenterBase>();

                result = (ihapService != null && ihapService.CheckPatientContractSoftwareFunction(patient, costCenter.ID, date, functionNumber));
            }

            return result;
        }

        /// <summary>
        /// Name of the first current participation for the patient at the cost center. Empty when
        /// any input is missing, the patient has no HzV context or there are no participations.
        /// </summary>
        private static string PatientContractName(IForm form)
        {
            var service = ServiceManager.GetService<IHausarztPlusService>();
            var patient = form.BindingContext.Get<Patient>();
            var costCenter = form.BindingContext.Get<CostCenterBase>();

            if ((patient.IsNull() || (costCenter.IsNull()) || (service.IsNull())))
                return string.Empty;
            if (patient.hasHzvContext)
            {
                var participation = service.GetCurrentPatientParticipations(patient, costCenter.ID);
                if (participation.IsNotNull() && participation.Count > 0)
                    return participation[0].IdentifyingContractName;
                return string.Empty;
            }
            return string.Empty;
        }

        /// <summary>
        /// The verifiers on amount 1, aid number, frequency, aid selector and diagnosis are
        /// activated only when three things hold. The form must have MusterKVRezept_Rev1's unique
        /// name but a different ValidFrom, aid mode must be on, and VSST633 must apply now. Any
        /// other combination deactivates all five, so calling this again after a mode change leaves
        /// them matching the current state.
        /// </summary>
        private static void HandleAuxiliaryRules(IComponentQueryable args, IForm form, bool auxiliaryMode)
        {
            if ((form.UniqueName.Equals(FormularDefinitions.MusterKVRezept_Rev1.UniqueName) && (!form.ValidFrom.Equals(FormularDefinitions.MusterKVRezept_Rev1.ValidFrom))) && auxiliaryMode && (CheckForAKA(form, "VSST633", DateTime.Now)))
            {
                FindByIdAndCast<TextBox>(args, _Amount1TextBoxIdentifier).ActivateVerifier();
                FindByIdAndCast<TextBox>(args, _AuxiliariesNumberTextBoxIdentifier).ActivateVerifier();
                FindByIdAndCast<ComboBox>(args, _FrequencyComboBoxIdentifier).ActivateVerifier();
                FindByIdAndCast<MedicationSelector>(args, _AuxiliariesSelectorIdentifier).ActivateVerifier();
                FindByIdAndCast<TextBox>(args, _DiagnosisTextBoxIdentifier).ActivateVerifier();
            }
            else
            {
                FindByIdAndCast<TextBox>(args, _Amount1TextBoxIdentifier).DeactivateVerifier();
                FindByIdAndCast<TextBox>(args, _AuxiliariesNumberTextBoxIdentifier).DeactivateVerifier();
                FindByIdAndCast<ComboBox>(args, _FrequencyComboBoxIdentifier).DeactivateVerifier();
                FindByIdAndCast<MedicationSelector>(args, _AuxiliariesSelectorIdentifier).DeactivateVerifier();
                FindByIdAndCast<TextBox>(args, _DiagnosisTextBoxIdentifier).DeactivateVerifier();
            }

        }
        /// <summary>
        /// isVisible drives both Visible and PrintIt, so a hidden control is also left off the
        /// printout.
        /// </summary>
        private static void AdjustContractAuxiliaryIfNecessary(IComponentQueryable args, bool isVisible)
        {
            FindByIdAndCast<Label>(args, _TimeBoxLabelIdentifier).Visible = isVisible;
            FindByIdAndCast<Label>(args, _TimeBoxLabelIdentifier).PrintIt = isVisible;
            
            FindByIdAndCast<ComboBox>(args, _FrequencyComboBoxIdentifier).Visible = isVisible;
            FindByIdAndCast<ComboBox>(args, _FrequencyComboBoxIdentifier).PrintIt = isVisible;
        }

        /// <summary>
        /// Shows or hides the aid number, diagnosis and aid selector together. In aid mode it
        /// disables the aut-idem boxes of slots 2 and 3, leaving slot 1's box for the aid. A null
        /// medication on the aid selector is replaced with Medication.Empty, and the selector type
        /// is set to AidAmendment in either mode.
        /// </summary>
        private static void AdjustAuxiliaryIfNecessary(IComponentQueryable args, bool isAuxiliary)
        {
            FindByIdAndCast<TextBox>(args, _AuxiliariesNumberTextBoxIdentifier).Visible = isAuxiliary;
            FindByIdAndCast<TextBox>(args, _AuxiliariesNumberTextBoxIdentifier).PrintIt = isAuxiliary;

            FindByIdAndCast<TextBox>(args, _DiagnosisTextBoxIdentifier).Visible = isAuxiliary;
            FindByIdAndCast<TextBox>(args, _DiagnosisTextBoxIdentifier).PrintIt = isAuxiliary;

            FindByIdAndCast<CheckBox>(args, "autIdem2").Enabled = !isAuxiliary;
            FindByIdAndCast<CheckBox>(args, "autIdem3").Enabled = !isAuxiliary;

            var auxSelector =
                FindByIdAndCast<MedicationSelector>(args, _AuxiliariesSelectorIdentifier);

            if (auxSelector.Medication.IsNull())
            {
                auxSelector.Medication = Medication.Empty;
            }

            auxSelector.Visible = isAuxiliary;
            auxSelector.PrintIt = isAuxiliary;
            auxSelector.SelectorType = MedicationType.AidAmendment;
        }

        /// <summary>
        /// The four fax and telephone labels are shown and printed only when three things hold. The
        /// auxiliary radio must be checked, VSST627 must apply now, and the typed aid number must
        /// be a controllable aid marked controlled. IsControllableAuxiliary returns null for short
        /// numbers, which hides the labels.
        /// </summary>
        private static void ChangeVisibleStateOfBkkContactDataIfNecessary(IComponentQueryable args, IForm form)
        {
            ControllableAid ca = IsControllableAuxiliary(args);
            bool visible = isAuxiliaryChecked(args) && CheckForAKA(form, "VSST627", DateTime.Now) && ca != null &&
                           ca.IsControlled;
            FindByIdAndCast<Label>(args, "lblFax").Visible = visible;
            FindByIdAndCast<Label>(args, "lblFax").PrintIt = visible;
            FindByIdAndCast<Label>(args, "lblFaxNumber").Visible = visible;
            FindByIdAndCast<Label>(args, "lblFaxNumber").PrintIt = visible;
            FindByIdAndCast<Label>(args, "lblTel").Visible = visible;
            FindByIdAndCast<Label>(args, "lblTel").PrintIt = visible;
            FindByIdAndCast<Label>(args, "lblTelNumber").Visible = visible;
            FindByIdAndCast<Label>(args, "lblTelNumber").PrintIt = visible;
        }


        private void SaveRecipeType(IComponentQueryable args)
        {
            _IsAuxiliariesRecipe = isAuxiliaryChecked(args);
        }

        /// <summary>
        /// Gets the schein from FormEventArgs, or from an IForm when args is the form itself, as
        /// for a repeat copy. The bvg radio is checked for FK4106 equal to Ktab.PrivatVersichert or
        /// Ktab.Selbstzahler; it is never unchecked here.
        /// </summary>
        private static void ChangeCheckStateOfTheBvgIfNecessary(IComponentQueryable args)
        {
            Schein schein = null;
            if (args is FormEventArgs)
            {
                var formEvent = args as FormEventArgs;
                schein = formEvent.BindingContext.Get<Schein>();
            }
            else
            {
                var form = args as IForm;
                if (form != null && form.BindingContext != null)
                {
                    schein = form.BindingContext.Get<Schein>();
                }
            }

            if ((schein != null) &&
                ((schein.FK4106 == Ktab.PrivatVersichert) || (schein.FK4106 == Ktab.Selbstzahler)))
            {
                var bvgCheckBox = FindByIdAndCast<RadioButton>(args, _BvgRadioButtonIdentifier);
                if (bvgCheckBox != null)
                {
                    bvgCheckBox.Checked = true;
                }
            }
        }

        private void SaveNotFreeOfChargeState(IComponentQueryable args)
        {
            var freeOfChargeRadioButton = FindByIdAndCast<RadioButton>(args, _FreeOfChargeRadioButtonIdentifier);
            if (freeOfChargeRadioButton != null)
            {
                _FreeOfChargeBackup = freeOfChargeRadioButton.Checked;
            }
        }

        private void RegisterSubViewLoadedEventHandler()
        {
            ObjectFactory.GetInstance<ISubViewLayoutManager>().RegisterSubViewLoadedEventHandler(SubViewLoaded);
        }

        /// <summary>
        /// Runs for every loaded sub view. The instance id is recorded before the read-only test,
        /// so each view is considered only once. Editable recipe views get three search windows.
        /// Medication search is added with the flag !_IsAuxiliariesRecipe. A search for digital
        /// health applications is added with false. Aid search is added with _IsAuxiliariesRecipe
        /// and the view's creation date.
        /// </summary>
        private void SubViewLoaded(object sender, EventArgs args)
        {
            var formView = sender as IFormView;
            if ((formView != null) && (!_FormInstanceIds.Contains(formView.InstanceId)))
            {
                _FormInstanceIds.Add(formView.InstanceId);
                //message who selected the new form window; needed for flyout-search
                if (IsReadOnlyRecipeForm(formView) == false)
                {
                    MedService.AddNewSearchWindowToSubView(formView as SubView, formView.Key, !_IsAuxiliariesRecipe); //flyout-search added as fixedpane, window-search added as tabbedpage                                                                                       
                    MedService.AddNewSearchWindowToSubView(formView as SubView, "digasearch", "Digitale Gesundheitsanwendungen", "Suche nach digitalen Gesundheitsanwendungen", "DiGa-Suche", "Suche nach digitalen Gesundheitsanwendungen", false); //flyout-search added as fixedpane, window-search added as tabbedpage
                    //Aid search
                    var aidWinService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IAidService>();
                    aidWinService.AddNewSearchWindowToSubView(formView as SubView, formView.Key, _IsAuxiliariesRecipe, formView.DateCreated); //flyout-search added as fixedpane, window-search added as tabbedpage                                    
                }

            }
        }

        /// <summary>
        /// A view whose name and ValidFrom match none of the four keys counts as read-only, so
        /// SubViewLoaded adds no search windows to unrelated forms.
        /// </summary>
        private bool IsReadOnlyRecipeForm(IFormView formView)
        {
            foreach (var formResolutionKey in _FormResolutionKeys)
            {
                if (formResolutionKey.Equals(new FormResolutionKey(formView.UniqueName, formView.ValidFrom)))
                {
                    return formView.IsReadOnly;
                }
            }
            return true;
        }

        /// <summary>
        /// At load, a dispensing textbox with text means a free-text recipe. The first two calls
        /// flip the visibility of the textbox and of the selectors, so they rely on the form
        /// loading in medication layout, with the textbox hidden and the selectors shown. The
        /// remaining calls hide taking plans, dosage boxes and amounts.
        /// </summary>
        private void MakeDispensingTextBoxVisibleIfNecessary(IComponentQueryable queryable)
        {
            var disTextBox = FindByIdAndCast<TextBox>(queryable, _DispensingTextBoxIdentifier);
            if (disTextBox != null)
            {
                if (!string.IsNullOrEmpty(disTextBox.Text))
                {
                    ChangeVisibleStateOfTheDispensingTextBox(queryable);
                    ChangeVisibleStateOfAllMedicationSelectors(queryable);
                    ChangeVisibleStateOfAllTakingPlanTextboxes(queryable, false);
                    ChangeVisibleStateOfAllDosVorhJCheckBoxes(queryable, false);
                    ChangeVisibleStateOfAllAmountTextboxes(queryable, false);
                }
            }
        }

        private static void ChangeEnableStateOfTheAccidentControls(IComponentQueryable args)
        {
            var accidentRadioButton = FindByIdAndCast<RadioButton>(args, _AccidentAtWorkRadioButtonIdentifier);
            if (accidentRadioButton != null)
            {
            }
        }

        /// <summary>
        /// The slot suffix of the selector id picks the amount textbox, so "medSel3" gives
        /// "menge3". The box is enabled only for an enabled selector with a medication. It shows
        /// the medication's Count, or "1" for an empty slot.
        /// </summary>
        private void ChangeEnableStateOfAmountTextBoxesWhenMedicationIsAvailable(IComponentQueryable args)
        {
            foreach (var medicationSelectorId in _MedicationSelectorIdentifier)
            {
                var medSelector = FindByIdAndCast<MedicationSelector>(args, medicationSelectorId);
                var amountTextbox =
                    FindByIdAndCast<TextBox>(
                        args,
                        _AmountTextBoxPrefix + medSelector.Id.Substring(medSelector.Id.Length - 1, 1));
                if (amountTextbox != null)
                {
                    amountTextbox.Enabled = (medSelector.HasMedication && medSelector.Enabled);
                    amountTextbox.Text = medSelector.HasMedication ? medSelector.Medication.Count.ToString() : _DefaultAmountValue;
                }
            }
        }

        /// <summary>
        /// Each amount textbox is disabled and set back to "1".
        /// </summary>
        private void ResetAmountTextBoxes(IComponentQueryable args)
        {
            foreach (var medicationSelectorId in _AmountTextBoxIdentifier)
            {
                ResetAmountTextBox(args, medicationSelectorId);
            }
        }

        private static void ResetAmountTextBox(IComponentQueryable args, string id)
        {
            var amountTextbox = FindByIdAndCast<TextBox>(args, id);
            if (amountTextbox != null)
            {
                amountTextbox.Enabled = false;
                amountTextbox.Text = _DefaultAmountValue;
            }
        }

        /// <summary>
        /// Each taking-plan textbox is disabled and emptied.
        /// </summary>
        private void ResetTakingPlanTextBoxes(IComponentQueryable args)
        {
            foreach (var medicationSelectorId in _TakingPlanTextboxIdentifier)
            {
                ResetTakingPlanTextBox(args, medicationSelectorId);
            }
        }

        private static void ResetTakingPlanTextBox(IComponentQueryable args, string id)
        {
            var takingPlanTextbox = FindByIdAndCast<TextBox>(args, id);
            if (takingPlanTextbox != null)
            {
                takingPlanTextbox.Enabled = false;
                takingPlanTextbox.Text = string.Empty;
            }
        }

        /// <summary>
        /// Both the dosage-present boxes and the NoDos boxes are hidden and unchecked;
        /// ResetDosVorhJCheckBox serves both id lists.
        /// </summary>
        private void ResetDosVorhJCheckBoxes(IComponentQueryable args)
        {
            foreach (var medicationSelectorId in _DosVorhCheckBoxIdentifier)
            {
                ResetDosVorhJCheckBox(args, medicationSelectorId);
            }

            foreach (var medicationSelectorId in _NoDosCheckBoxIdentifier)
            {
                ResetDosVorhJCheckBox(args, medicationSelectorId);
            }
        }

        private static void ResetDosVorhJCheckBox(IComponentQueryable args, string id)
        {
            var dosVorhJCheckbox = FindByIdAndCast<CheckBox>(args, id);
            if (dosVorhJCheckbox != null)
            {
                dosVorhJCheckbox.Visible = false;
                dosVorhJCheckbox.Checked = false;
            }
        }

        /// <summary>
        /// Taking plans and dosage-present boxes apply only to DrugSearch and ProductSearch
        /// selectors. For those, the textbox is shown and filled from the medication's TakingPlan.
        /// The box is shown only for an enabled selector with a medication and takes its DosVorhJ.
        /// For any other type, including AidAmendment and Invalid, both are hidden and left off the
        /// printout. Slots whose selector is not found are skipped.
        /// </summary>
        private void EnableSelectorTakingPlanTextBoxesWhenMedicationIsAvailable(IComponentQueryable args)
        {
            foreach (var medicationSelectorId in _MedicationSelectorIdentifier)
            {
                var medSelector = FindByIdAndCast<MedicationSelector>(args, medicationSelectorId);

                if (medSelector != null)
                {
                    var takingPlanTextbox =
                    FindByIdAndCast<TextBox>(
                        args,
                        _TakingPlanTextBoxPrefix + medSelector.Id.Substring(medSelector.Id.Length - 1, 1));
                    if (takingPlanTextbox.IsNotNull())
                    {
                        if ((medSelector.SelectorType == MedicationType.DrugSearch) || (medSelector.SelectorType == MedicationType.ProductSearch))
                        {
                            takingPlanTextbox.Visible = true;
                            takingPlanTextbox.Enabled = (medSelector.HasMedication && medSelector.Enabled);
                            takingPlanTextbox.Text = medSelector.HasMedication ? medSelector.Medication.TakingPlan : string.Empty;
                        }
                        else if (takingPlanTextbox.IsNotNull())
                        {
                            takingPlanTextbox.Visible = false;
                            takingPlanTextbox.PrintIt = false;
                        }
                    }

                    var dosVorhJCheckbox =
                    FindByIdAndCast<CheckBox>(
                        args,
                    _DosVorhCheckBoxPrefix + medSelector.Id.Substring(medSelector.Id.Length - 1, 1));
                    if (dosVorhJCheckbox.IsNotNull())
                    {
                        if ((medSelector.SelectorType == MedicationType.DrugSearch) || (medSelector.SelectorType == MedicationType.ProductSearch))
                        {
                            dosVorhJCheckbox.Visible = (medSelector.HasMedication && medSelector.Enabled);
                            dosVorhJCheckbox.Checked = medSelector.HasMedication ? medSelector.Medication.DosVorhJ : false;
                        }
                        else if (dosVorhJCheckbox.IsNotNull())
                        {
                            dosVorhJCheckbox.Visible = false;
                            dosVorhJCheckbox.PrintIt = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only aid selectors (AidType or AidAmendment) show a frequency combo. With a medication,
        /// the combo selects the medication's TakingPlan if it is one of its items, otherwise
        /// empty. Whatever the combo then reports is written back, so a plan not among the items is
        /// replaced. DosVorhJ is cleared for aids. Without a medication, the combo is shown but
        /// disabled, and the medication is left alone.
        /// </summary>
        private void EnableSelectorFrequencyComboBoxesWhenMedicationIsAvailable(IComponentQueryable args)
        {
            foreach (var medicationSelectorId in _MedicationSelectorIdentifier)
            {
                var medSelector = FindByIdAndCast<MedicationSelector>(args, medicationSelectorId);
                var frequencyComboBox =
                    FindByIdAndCast<ComboBox>(
                        args,
                        _FrequencyComboBoxesPrefix + medSelector.Id.Substring(medSelector.Id.Length - 1, 1));
                var medication = medSelector.Medication;
                if (frequencyComboBox.IsNotNull())
                {
                    if ((medSelector.SelectorType == MedicationType.AidType) ||
                    (medSelector.SelectorType == MedicationType.AidAmendment))
                    {
                        frequencyComboBox.Visible = true;
                        frequencyComboBox.PrintIt = true;
                        frequencyComboBox.Enabled = (medSelector.HasMedication) && medSelector.Enabled;
                        if (!medSelector.HasMedication)
                        {
                            continue;
                        }
                        frequencyComboBox.SelectedItem = (frequencyComboBox.Items.Contains(medication.TakingPlan)
                                                              ? medication.TakingPlan : string.Empty);
                        medication.TakingPlan = frequencyComboBox.SelectedItem;
                        medication.DosVorhJ = false;
                    }
                    else if (frequencyComboBox.IsNotNull())
                    {
                        frequencyComboBox.Visible = false;
                        frequencyComboBox.PrintIt = false;
                    }
                }

            }
        }

        /// <summary>
        /// The IK swap runs first on every call, even while handlers are suspended. After that, a
        /// read-only form leads to the repeat-or-copy dialog. An editable form gets the dosage
        /// check, which stops printing with an error box when a slot lacks dosage data. _Printed is
        /// set whatever happened.
        /// </summary>
        private void OnRecipePrinting(FormEventArgs args)
        {
            ReplacePatientIkNumberIfNecessary(args);

            if (!IsPluginExecutionSuspended)
            {
                if (IsFormReadonly(args))
                {
                    // Suspended during the dialog and the repeat copy, so the control changes made
                    // while filling the new form do not run the change handlers.
                    SuspendPluginExecution();
                    var dialogResult = AskUserToCreateRepeatingRecipe();
                    // Yes sets PreventFromPrintButSave on this form, then creates, fills and
                    // prints a repeat copy. Cancel only sets PreventFromPrintButSave. Retry clears
                    // PreventFromPrint so this form prints. Any other result changes nothing here.
                    switch (dialogResult)
                    {
                        case DialogResult.Yes:
                            {
                                CancelPrintOfActualForm(args);
                                CreateRepeatRecipeAndPrint(args);
                                break;
                            }
                        case DialogResult.Cancel:
                            {
                                CancelPrintOfActualForm(args);
                                break;
                            }
                        case DialogResult.Retry:
                            {
                                ResumePrintOfActualForm(args);
                                break;
                            }
                    }
                    ResumePluginExecution();
                }
                else
                {
                    var message = VerifyDosageInstruction(args);
                    if (!string.IsNullOrEmpty(message))
                    {
                        CancelPrintOfActualForm(args);
                        MessageBox.Show(message, "Abbruch",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }
                    else
                    {
                        ResumePrintOfActualForm(args);
                    }
                }
            }
            _Printed = true;
        }

        private static void ReplacePatientIkNumberIfNecessary(FormEventArgs args)
        {
            if (HasToReplacePatientIkNumber(args))
            {
                ChangeHealthInsuranceNumber(args, AlternativeHealthInsuranceNumber);
            }
        }

        /// <summary>
        /// Decides whether the printed insurance number must be replaced. FORM513 for today is
        /// enough on its own. Otherwise FORM907 for today must hold and survive a scan of the
        /// patient's scheine. The result is further limited to the four recipe keys and to recipes
        /// with the auxiliary radio unchecked. A missing patient, cost center or service gives
        /// false.
        /// </summary>
        private static bool HasToReplacePatientIkNumber(FormEventArgs args)
        {
            var patient = args.BindingContext.Get<Patient>();
            var costCenter = args.BindingContext.Get<CostCenterBase>();
            // Here the service comes from the binding context, not from ServiceManager as in
            // CheckForAKA.
            var service = args.BindingContext.Get<IHausarztPlusService>();
            var result = false;

            if ((patient != null) && (costCenter != null) && (service != null))
            {
                result = service.CheckPatientContractSoftwareFunction(patient, costCenter.ID, DateTime.Today, false, "FORM513");

                if (!result)
                {
                    result = service.CheckPatientContractSoftwareFunction(patient, costCenter.ID, DateTime.Today, false, "FORM907");

                    if (result)
                    {
                        if (args.BindingContext != null)
                        {
                            var scheinService = args.BindingContext.Get<IScheinManagementService>();
                            if (scheinService != null)
                            {
                                // The recipe date comes from a "Datum" Label parsed with
                                // DateTime.Parse in the current culture. Failing that, it comes
                                // from a DateTimePicker with the same id, and otherwise it is
                                // today. A label text that cannot be parsed makes DateTime.Parse
                                // throw.
                                DateTime recipeDate = DateTime.MinValue;
                                var recipeDateLabel = args.FindByIdAndCast<Label>(_CreationDateLabelIdentifier);

                                if (recipeDateLabel != null)
                                {
                                    recipeDate = DateTime.Parse(recipeDateLabel.Text);
                                }
                                else
                                {
                                    var recipeDateTimerPicker = args.FindByIdAndCast<DateTimePicker>(_CreationDateLabelIdentifier);

                                    if (recipeDateTimerPicker != null && recipeDateTimerPicker.SelectedDate != null)
                                    {
                                        recipeDate = recipeDateTimerPicker.SelectedDate.Value;
                                    }
                                    else
                                    {
                                        recipeDate = DateTime.Today;
                                    }
                                }

                                if (recipeDate > DateTime.MinValue)
                                {
                                    var scheine = scheinService.GetScheineByPatientID(patient.PatientID, false, ScheinDataToLoad.ScheinTypesValidDates);
                                    if (scheine != null)
                                    {
                                        // Only IvSchein entries valid on the recipe date whose
                                        // contract has FORM907 on that date are examined; others
                                        // leave the result as it is.
                                        foreach (var schein in scheine)
                                        {
                                            if (schein is IvSchein)
                                            {
                                                var ivSchein = schein as IvSchein;
                                                if ((ivSchein.ValidFrom <= recipeDate) && (ivSchein.ValidUntil >= recipeDate))
                                                {
                                                    if (World.Instance.IntegratedCareContracts.hasContractSoftwareFunction(costCenter.ID, ivSchein.PatientParticipation.IdentifyingContractName, recipeDate, "FORM907"))
                                                    {

                                                        // A participation with no end date, or with
                                                        // DateTime.MinValue as its end, is treated as ending
                                                        // three months minus one day after it began. For
                                                        // example a start on the 15th of a month ends on the
                                                        // 14th three months later. When the recipe date lies
                                                        // on or after the start, up to that end, and direct
                                                        // activation is set, the replacement is cancelled
                                                        // and the loop over scheine stops.
                                                        if ((recipeDate >= ivSchein.PatientParticipation.ParticipationFrom.Value) &&
                                                                (recipeDate <= ((ivSchein.PatientParticipation.ParticipationUntil == null || ivSchein.PatientParticipation.ParticipationUntil.Value == DateTime.MinValue) ? ivSchein.PatientParticipation.ParticipationFrom.Value.AddMonths(3).AddDays(-1) : ivSchein.PatientParticipation.ParticipationUntil)) &&
                                                                (ivSchein.PatientParticipation.DirectActivation != null))
                                                        {
                                                            // break leaves the loop over scheine, so later
                                                            // scheine cannot change this false.
                                                            result = false;
                                                            break;
                                                        }

                                                        // The switch is reached only while the result is
                                                        // still true. Once the result is false, later
                                                        // scheine still run the direct-activation test above
                                                        // but skip this part.
                                                        if (result)
                                                        {
                                                            // check contract with 16 weeks check
                                                            switch (ivSchein.PatientParticipation.IdentifyingContractName)
                                                            {
                                                                case "VALRODEX_FA_GASTRO_BW":
                                                                case "VALRODEX_FA_KARDIO_BW":
                                                                case "VALRODEX_FA_NPPP_BW":
                                                                case "VALRODEX_FA_OC_BW":
                                                                case "VALRODEX_FA_OC_URO":
                                                                case "VALRODEX_FA_NEPHRO_BW":
                                                                case "VALRODEX_FA_PNEUMO_BW":
                                                                    {
                                                                        // For the listed contracts, a checked HzVFAPState
                                                                        // greater than 0 with bit 0x2 clear cancels the
                                                                        // replacement. Example: state 5 (binary 101) gives 5
                                                                        // & 2 = 0, so the result becomes false. State 6
                                                                        // (binary 110) gives 2, so the result stays true,
                                                                        // and state 0 also leaves it true.
                                                                        if ((patient.HzVFAPStateChecked != null) &&
                                                                            (patient.HzVFAPState > 0) &&
                                                                            ((patient.HzVFAPState & 0x2) == 0))
                                                                        {
                                                                            result = false;
                                                                        }
                                                                    }
                                                                    // This break ends only the switch; the loop over
                                                                    // scheine goes on.
                                                                    break;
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
                    }
                }
            }

            return (result && IsKvOrBtmRecipe(args) && IsMedicationReceipe(args));
        }

        private static bool IsMedicationReceipe(FormEventArgs args)
        {
            return !isAuxiliaryChecked(args);
        }

        /// <summary>
        /// Before saving, puts the patient's IK back in place of the alternative number printed
        /// earlier; see GetPatientIkNumber for when that IK is empty.
        /// </summary>
        private static void ReplaceAlternativeIkNumberIfNecessary(FormEventArgs args)
        {
            if (HasToReplaceAlternativeIkNumber(args))
            {
                ChangeHealthInsuranceNumber(args, GetPatientIkNumber(args));
            }
        }

        /// <summary>
        /// Returns the IK from the patient's card. The result is empty for BGSchein, IGELSchein and
        /// PrivatSchein, when the card is missing, or when its IK is empty. An empty result clears
        /// the number label.
        /// </summary>
        private static string GetPatientIkNumber(FormEventArgs args)
        {
            Patient patient = null;
            if (args.BindingContext != null)
            {
                patient = args.BindingContext.Get<Patient>();
                var national = args.BindingContext.Get<CostCenterBase>();
            }
            var ikNr = string.Empty;

            // Replace IK empty for BG, IGEL, Private bills
            var schein = args.BindingContext.Get<Schein>();

            if (!((schein is BGSchein) || (schein is IGELSchein) || (schein is PrivatSchein)))
            {
                var kvk = patient.GetKvk();
                if (kvk != null)
                {
                    ikNr = !string.IsNullOrEmpty(kvk.IK) ? kvk.IK : string.Empty;
                }
            }

            return ikNr;
        }

        /// <summary>
        /// True only for one of the four recipe keys when the number label shows exactly
        /// AlternativeHealthInsuranceNumber. A missing label compares as empty and gives false.
        /// </summary>
        private static bool HasToReplaceAlternativeIkNumber(FormEventArgs args)
        {
            return (IsKvOrBtmRecipe(args) &&
                    (GetCurrentHealthInsuranceNumber(args).Equals(AlternativeHealthInsuranceNumber)));
        }

        /// <summary>
        /// Matches the same four keys as _FormResolutionKeys, built from the event's UniqueName and
        /// ValidFrom.
        /// </summary>
        private static bool IsKvOrBtmRecipe(FormEventArgs args)
        {
            return (
                (new FormResolutionKey(args.UniqueName,                       args.ValidFrom)).Equals(KasseRecipe2010)
                ||
                (new FormResolutionKey(args.UniqueName, args.ValidFrom)).Equals(KasseRecipe2013)
                ||
                (new FormResolutionKey(args.UniqueName, args.ValidFrom)).Equals(KasseRecipe2020)
                ||
                (new FormResolutionKey(args.UniqueName, args.ValidFrom)).Equals(KasseRecipe2020Rev2)
                );
        }

        private static void ChangeHealthInsuranceNumber(FormEventArgs args, string number)
        {
            var kassennummerLabel = FindByIdAndCast<Label>(args, _HealthInsuranceNumberLabelIdentifier);
            if (kassennummerLabel != null)
            {
                kassennummerLabel.Text = number;
            }
        }

        private static string GetCurrentHealthInsuranceNumber(FormEventArgs args)
        {
            var kassennummerLabel = FindByIdAndCast<Label>(args, _HealthInsuranceNumberLabelIdentifier);
            if (kassennummerLabel == null)
            {
                return string.Empty;
            }

            return kassennummerLabel.Text;
        }

        /// <summary>
        /// Clears PreventFromPrint on the tracked instance; skipped when that instance is no longer
        /// alive.
        /// </summary>
        private void ResumePrintOfActualForm(FormEventArgs args)
        {
            if (IsTrackedInstanceAlive(args.InstanceId))
            {
                FindTrackedInstance(args.InstanceId).PreventFromPrint = false;
            }
        }

        /// <summary>
        /// The dialog is disposed before its result is returned.
        /// </summary>
        private static DialogResult AskUserToCreateRepeatingRecipe()
        {
            DialogResult result;
            using (var dialog = new RepeatOrCopyFormDialog())
            {
                result = dialog.ShowDialog();
            }
            return result;
        }

        /// <summary>
        /// The copy uses the same form version as the current recipe. It is filled from the current
        /// controls and laid out by LoadRecipe inside FillFormWithCurrentData, then printed.
        /// </summary>
        private void CreateRepeatRecipeAndPrint(IComponentQueryable args)
        {
            var newRecipe = CreateForm(GetFormResolutionKeyOfCurrentRecipe(args));

            FillFormWithCurrentData(newRecipe, args);

            newRecipe.TryPrint();
        }

        /// <summary>
        /// Sets PreventFromPrintButSave on the tracked instance; skipped when that instance is no
        /// longer alive.
        /// </summary>
        private void CancelPrintOfActualForm(FormEventArgs args)
        {
            if (IsTrackedInstanceAlive(args.InstanceId))
            {
                FindTrackedInstance(args.InstanceId).PreventFromPrintButSave = true;
            }
        }

        /// <summary>
        /// Copies control state from the current recipe into a new one, then runs LoadRecipe on the
        /// copy. Aid recipes copy the aid line, and medication recipes copy taking plans and dosage
        /// boxes. Each medication is checked again against package data and copied only if found. A
        /// control found in the new form is read from the current form directly, so both forms are
        /// expected to have the same controls.
        /// </summary>
        private void FillFormWithCurrentData(IClientForm newRecipe, IComponentQueryable currentRecipe)
        {
            RadioButton accidentRadioButton;
            CheckBox checkBox;

            var auxiliariesRadioButton = FindByIdAndCast<RadioButton>(newRecipe, _AuxiliariesRadioButtonIdentifier);
            if (auxiliariesRadioButton != null)
            {
                // The auxiliary state decides which block is copied; the serum radio and
                // everything after it apply to both kinds.
                auxiliariesRadioButton.Checked = FindByIdAndCast<RadioButton>(currentRecipe, _AuxiliariesRadioButtonIdentifier).Checked;

                if (auxiliariesRadioButton.Checked)
                {
                    var currentAuxNum = FindByIdAndCast<TextBox>(currentRecipe, _AuxiliariesNumberTextBoxIdentifier);
                    var newAuxNum = FindByIdAndCast<TextBox>(newRecipe, _AuxiliariesNumberTextBoxIdentifier);
                    newAuxNum.Text = currentAuxNum.Text;
                    newAuxNum.Visible = currentAuxNum.Visible;
                    newAuxNum.PrintIt = currentAuxNum.PrintIt;

                    var currentTBLabel = FindByIdAndCast<Label>(currentRecipe, _TimeBoxLabelIdentifier);
                    var newTBLabel = FindByIdAndCast<Label>(newRecipe, _TimeBoxLabelIdentifier);
                    newTBLabel.Text = currentTBLabel.Text;
                    newTBLabel.Visible = currentTBLabel.Visible;
                    newTBLabel.PrintIt = currentTBLabel.PrintIt;

                    var currentFrequencyComboBox = FindByIdAndCast<ComboBox>(currentRecipe, _FrequencyComboBoxIdentifier);
                    var newFrequencyComboBox = FindByIdAndCast<ComboBox>(newRecipe, _FrequencyComboBoxIdentifier);
                    newFrequencyComboBox.SelectedItem = currentFrequencyComboBox.SelectedItem;
                    newFrequencyComboBox.Visible = currentFrequencyComboBox.Visible;
                    newFrequencyComboBox.PrintIt = currentFrequencyComboBox.PrintIt;

                    var currentAuxSelector = FindByIdAndCast<MedicationSelector>(currentRecipe, _AuxiliariesSelectorIdentifier);
                    var newAidSelector = FindByIdAndCast<MedicationSelector>(newRecipe, _AuxiliariesSelectorIdentifier);
                    newAidSelector.Medication = currentAuxSelector.Medication;
                    newAidSelector.Visible = currentFrequencyComboBox.Visible;
                    newAidSelector.PrintIt = currentFrequencyComboBox.PrintIt;

                    var currentDiaquestTB = FindByIdAndCast<TextBox>(currentRecipe, _DiagnosisTextBoxIdentifier);
                    var newDiaquestTB = FindByIdAndCast<TextBox>(newRecipe, _DiagnosisTextBoxIdentifier);
                    newDiaquestTB.Text = currentDiaquestTB.Text;
                    newDiaquestTB.Visible = currentDiaquestTB.Visible;
                    newDiaquestTB.PrintIt = currentDiaquestTB.PrintIt;

                    var currentFaxLabel = FindByIdAndCast<Label>(currentRecipe, "lblFax");
                    var newFaxLabel = FindByIdAndCast<Label>(newRecipe, "lblFax");
                    newFaxLabel.Text = currentFaxLabel.Text;
                    newFaxLabel.Visible = currentFaxLabel.Visible;
                    newFaxLabel.PrintIt = currentFaxLabel.PrintIt;

                    var currentFaxNumberLabel = FindByIdAndCast<Label>(currentRecipe, "lblFaxNumber");
                    var newFaxNumberLabel = FindByIdAndCast<Label>(newRecipe, "lblFaxNumber");
                    newFaxNumberLabel.Text = currentFaxNumberLabel.Text;
                    newFaxNumberLabel.Visible = currentFaxNumberLabel.Visible;
                    newFaxNumberLabel.PrintIt = currentFaxNumberLabel.PrintIt;

                    var currentTelLabel = FindByIdAndCast<Label>(currentRecipe, "lblTel");
                    var newTelLabel = FindByIdAndCast<Label>(newRecipe, "lblTel");
                    newTelLabel.Text = currentTelLabel.Text;
                    newTelLabel.Visible = currentTelLabel.Visible;
                    newTelLabel.PrintIt = currentTelLabel.PrintIt;

                    var currentTelNumberLabel = FindByIdAndCast<Label>(currentRecipe, "lblTelNumber");
                    var newTelNumberLabel = FindByIdAndCast<Label>(newRecipe, "lblTelNumber");
                    newTelNumberLabel.Text = currentTelNumberLabel.Text;
                    newTelNumberLabel.Visible = currentTelNumberLabel.Visible;
                    newTelNumberLabel.PrintIt = currentTelNumberLabel.PrintIt;
                }
                else
                {
                    // Taking plans and dosage boxes are copied with text or check state and
                    // visibility, but not print state.
                    foreach (var takingPlanId in _TakingPlanTextboxIdentifier)
                    {
                        var currentTextbox = FindByIdAndCast<TextBox>(currentRecipe, takingPlanId);
                        if (currentTextbox != null)
                        {
                            var newTextBox = FindByIdAndCast<TextBox>(newRecipe, takingPlanId);
                            newTextBox.Text = currentTextbox.Text;
                            newTextBox.Visible = currentTextbox.Visible;
                        }
                    }

                    foreach (var dosVorhJId in _DosVorhCheckBoxIdentifier)
                    {
                        var currentCheckbox = FindByIdAndCast<CheckBox>(currentRecipe, dosVorhJId);
                        if (currentCheckbox != null)
                        {
                            checkBox = FindByIdAndCast<CheckBox>(newRecipe, dosVorhJId);
                            checkBox.Checked = currentCheckbox.Checked;
                            checkBox.Visible = currentCheckbox.Visible;
                        }
                    }
                }
            }

            var serumRadioButton = FindByIdAndCast<RadioButton>(currentRecipe, _SerumRadioButtonIdentifier);
            if (serumRadioButton != null)
            {
                var newSerumRadioButton = FindByIdAndCast<RadioButton>(newRecipe, _SerumRadioButtonIdentifier);
                newSerumRadioButton.Checked = serumRadioButton.Checked;
            }

            // Slots are checked one by one. A medication whose PCN returns package data is copied
            // into the next free slot of the new form, tracked by currentMedSelectorIndex; one
            // that fails is listed for the message. Example: old slots 1 and 3 found and slot 2
            // not found puts old slots 1 and 3 into new slots 1 and 2. The message then reports
            // slot 2's PCN and display text.
            var medFehladenList = new List<string>();
            var catMan = Dorrezo.Common.Services.ServiceManager.GetService<SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.ICatalogsService>();
            int currentMedSelectorIndex = 0;
            for (int i = 0; i < _AmountTextBoxIdentifier.Length; i++)
            {
                var currentAmountTextBox =
                FindByIdAndCast<TextBox>(currentRecipe, _AmountTextBoxIdentifier[i]);
                var currentMedSelector =
                    FindByIdAndCast<MedicationSelector>(currentRecipe, _MedicationSelectorIdentifier[i]);

                if (currentAmountTextBox != null && currentMedSelector != null)
                {
                    if (currentMedSelector.HasMedication)
                    {
                        var packageDataRequest = new PackageDataRequest { Pcn = currentMedSelector.Medication.Pcn };
                        var packageDataResult = MedService.GetPackageDataFromRequest(packageDataRequest);

                        if ((packageDataResult != null && packageDataResult.Successful && packageDataResult.HasData))
                        {
                            var newAmountTextBox = FindByIdAndCast<TextBox>(newRecipe, _AmountTextBoxIdentifier[currentMedSelectorIndex]);
                            var newMedSelector =
                                FindByIdAndCast<MedicationSelector>(newRecipe, _MedicationSelectorIdentifier[currentMedSelectorIndex]);

                            newAmountTextBox.Text = currentAmountTextBox.Text;
                            newAmountTextBox.Visible = currentAmountTextBox.Visible;
                            newAmountTextBox.PrintIt = currentAmountTextBox.PrintIt;

                            newMedSelector.Medication = currentMedSelector.Medication;
                            // Example: "1234567" becomes "01234567"; PCNs of any other length are
                            // copied as they are.
                            if (newMedSelector.Medication.Pcn.Length == 7)
                            {
                                //Falls die Pzn 7-stellig ist, mit 0 auffuellen, sonst gibt es Checksummenfehler bei der Berechnung
                                newMedSelector.Medication.Pcn = "0" + newMedSelector.Medication.Pcn;
                            }
                            newMedSelector.Visible = currentMedSelector.Visible;
                            newMedSelector.PrintIt = currentMedSelector.PrintIt;
                            currentMedSelectorIndex++;
                        }
                        else
                        {
                            medFehladenList.Add(currentMedSelector.Medication.Pcn + " - " + currentMedSelector.Medication.DisplayText);
                        }
                    }
                }
            }

            // The message starts with SR.RecipePluginSet_InvalidMedicaments and adds one line per
            // medication that was not found.
            if (medFehladenList != null && medFehladenList.Count > 0)
            {
                string message = SR.RecipePluginSet_InvalidMedicaments;
                foreach (string fehlt in medFehladenList)
                {
                    message = message + Environment.NewLine + fehlt;
                }
                MessageDialog.ShowInformation(message);
            }

            // Aut-idem boxes are copied by id, with check state, visibility and print state.
            foreach (var autIdemCheckBoxId in _AutIdemIdentifier)
            {
                checkBox = FindByIdAndCast<CheckBox>(currentRecipe, autIdemCheckBoxId);

                if (checkBox != null)
                {
                    var newCheckBox = FindByIdAndCast<CheckBox>(newRecipe, autIdemCheckBoxId);
                    newCheckBox.Checked = checkBox.Checked;
                    newCheckBox.Visible = checkBox.Visible;
                    newCheckBox.PrintIt = checkBox.PrintIt;
                }
            }

            // The accident-at-work, accident and bedarf radios and the accident labels are copied
            // when the new form has them.
            accidentRadioButton = FindByIdAndCast<RadioButton>(newRecipe, _AccidentAtWorkRadioButtonIdentifier);

            if (accidentRadioButton != null)
            {
                accidentRadioButton.Checked =
                    FindByIdAndCast<RadioButton>(currentRecipe, _AccidentAtWorkRadioButtonIdentifier).Checked;
            }

            accidentRadioButton = FindByIdAndCast<RadioButton>(newRecipe, _AccidentRadioButtonIdentifier);

            if (accidentRadioButton != null)
            {
                accidentRadioButton.Checked = FindByIdAndCast<RadioButton>(currentRecipe, _AccidentRadioButtonIdentifier).Checked;
            }

            accidentRadioButton = FindByIdAndCast<RadioButton>(newRecipe, _BedarfRadioButtonIdentifer);

            if (accidentRadioButton != null)
            {
                accidentRadioButton.Checked = FindByIdAndCast<RadioButton>(currentRecipe, _BedarfRadioButtonIdentifer).Checked;
            }

            var unfallbetrieblabel = FindByIdAndCast<Label>(newRecipe, _CompanyOfAccidentLabelIdentifier);

            if (unfallbetrieblabel != null)
            {
                unfallbetrieblabel.Text = FindByIdAndCast<Label>(currentRecipe, _CompanyOfAccidentLabelIdentifier).Text;
            }


            var unfalltaglabel = FindByIdAndCast<Label>(newRecipe, _DayOfAccidentLabelIdentifier);

            if (unfalltaglabel != null)
            {
                unfalltaglabel.Text = FindByIdAndCast<Label>(currentRecipe, _DayOfAccidentLabelIdentifier).Text;
            }

            var dispensingTextBox = FindByIdAndCast<TextBox>(newRecipe, _DispensingTextBoxIdentifier);

            if (dispensingTextBox != null)
            {
                var currentDispensingTextbox = FindByIdAndCast<TextBox>(currentRecipe, _DispensingTextBoxIdentifier);
                dispensingTextBox.Text = currentDispensingTextbox.Text;
                dispensingTextBox.Visible = currentDispensingTextbox.Visible;
                dispensingTextBox.PrintIt = currentDispensingTextbox.Visible;
            }

            var unfallversicherungstraegerlabel = FindByIdAndCast<Label>(newRecipe, _UnfallversicherungsTraegerLabelIdentifer);

            if (unfallversicherungstraegerlabel != null)
            {
                unfallversicherungstraegerlabel.Text = FindByIdAndCast<Label>(currentRecipe, _UnfallversicherungsTraegerLabelIdentifer).Text;
            }

            var begrPflichtCheckBox = FindByIdAndCast<CheckBox>(newRecipe, _BegrPflichtCheckBoxIdentifer);
            if (begrPflichtCheckBox != null)
            {
                begrPflichtCheckBox.Checked = FindByIdAndCast<CheckBox>(currentRecipe, _BegrPflichtCheckBoxIdentifer).Checked;
            }

            var noctuCheckBox = FindByIdAndCast<CheckBox>(newRecipe, _NoctuCheckBoxIdentifer);
            if (noctuCheckBox != null)
            {
                noctuCheckBox.Checked = FindByIdAndCast<CheckBox>(currentRecipe, _NoctuCheckBoxIdentifer).Checked;
            }

            var sonstigesCheckBox = FindByIdAndCast<CheckBox>(newRecipe, _SonstigesCheckBoxButtonIdentifer);
            if (sonstigesCheckBox != null)
            {
                sonstigesCheckBox.Checked = FindByIdAndCast<CheckBox>(currentRecipe, _SonstigesCheckBoxButtonIdentifer).Checked;
            }


            // LoadRecipe runs on the new form so its layout matches the copied data. It also
            // resets _VSST923Medicaments and _Printed on this shared instance.
            LoadRecipe(newRecipe);
        }



        /// <summary>
        /// Uses the first Document element found; without one the key is null.
        /// </summary>
        private static FormResolutionKey GetFormResolutionKeyOfCurrentRecipe(IComponentQueryable queryable)
        {
            FormResolutionKey key = null;
            var document = queryable.Find(x => x is Dorrezo.Fxr.Elements.Document) as Dorrezo.Fxr.Elements.Document;
            if (document != null)
            {
                key = new FormResolutionKey(document.UniqueName, document.ValidFrom);
            }

            return key;
        }

        private static IClientForm CreateForm(FormResolutionKey key)
        {
            return ServiceManager.GetService<IFormFactoryService>().CreateForm(From.TemplateIdentifiedBy(key.UniqueName, key.ValidFrom).WhenSavedCreatesPhrEntry());
        }

        /// <summary>
        /// Runs when a slot selector changes, unless handlers are suspended. It first clears slots
        /// holding aids once a real medication is chosen and stores the new value. Then it updates
        /// serum, aut-idem, amount and the taking plan or frequency, and checks the auxiliary radio
        /// for aids. After that come the VSST923 high-prescription check and the restore of a
        /// stored aut-idem flag. Suspension keeps the selector and radio changes made here from
        /// re-entering this and the auxiliary handlers.
        /// </summary>
        private void OnMedicationSelectorChange(ValueUpdateArgs<Medication> args)
        {
            if (!IsPluginExecutionSuspended)
            {
                SuspendPluginExecution();

                // Must run before ApplyMedicationOnSelector, because it empties every selector in
                // aid mode, the changed one included, before the new value is stored.
                ClearAllAuxiliariesIfNecessary(args);

                ApplyMedicationOnSelector(args);
                ChangeCheckedStateOfTheSerumRadioButton(args);
                UpdateAutIdemIfNecessary(args);
                UpdateAmountIfNecessary(args);
                ChangeVisibleStateOfAllTakingPlanTextboxes(args, !IsAuxiliaries(args));
                ChangeVisibleStateOfAllFrequencyComboBoxes(args, IsAuxiliaries(args));
                UpdateCorrespondingTakingPlanOrFrequency(args);

                CheckedAuxiliaryRadioButtonIfNeccessary(args);

                // The creation date is the picker's date, or today when the picker is missing or
                // empty; both the contract check and the request use it.
                var dateControl = args.FindByIdAndCast<DateTimePicker>(_CreationDateLabelIdentifier);

                DateTime creationDate = DateTime.Today;

                if ((dateControl != null))
                {
                    if (dateControl.SelectedDate.HasValue)
                    {
                        creationDate = dateControl.SelectedDate.Value;
                    }
                }

                var patient = args.Form.BindingContext.Get<Patient>();
                // Runs only for contracts with VSST923 on that date and a selected IvSchein
                // participation; otherwise nothing is collected.
                if (CheckForAKA(args.Form, "VSST923", creationDate))
                {
                    IHausarztPlusService ihapService = null;
                    CostCenterBase costCenter = null;
                    CareProvider careProvider = null;
                    PatientParticipation pp = null;

                    ihapService = ServiceManager.GetService<IHausarztPlusService>();
                    costCenter = args.Form.BindingContext.Get<CostCenterBase>();
                    careProvider = args.Form.BindingContext.Get<CareProvider>();
                    pp = GetPatientParticipationOfSelectedSchein(args.Form);

                    if ((patient != null) && (costCenter != null) && (ihapService != null) && (pp != null))
                    {
                        var newMedication = args.NewValue;
                        var oldMedication = args.Value;

                        if (_VSST923Medicaments == null)
                        {
                            _VSST923Medicaments = new Dictionary<string, PcnAtcForHighPrescriptionDosage>();
                        }

                        // remove from high prescription if ATC changed
                        if ((oldMedication != null) && (oldMedication.Pcn != "-1") && (_VSST923Medicaments.ContainsKey(oldMedication.ATC)))
                        {
                            // A replaced medication drops its pending entry, matched by ATC code.
                            // A PCN of "-1" is treated as no medication.
                            _VSST923Medicaments.Remove(oldMedication.ATC);
                        }

                        if ((newMedication != null) && (newMedication.Pcn != "-1"))
                        {
                            var request = new PcnAtcForHighPrescriptionRequest();
                            request.CostCenterId = costCenter.ID;
                            request.CareProviderId = careProvider.ID;
                            request.Date = creationDate;
                            request.PatientId = patient.PatientID;
                            request.IdentifyingName = pp.IdentifyingContractName;
                            request.PCN = newMedication.Pcn; //Pharmazentralnummer

                            PcnAtcForHighPrescriptionResult result = ihapService.GetPatientPcnAtcForHighPrescription(request);

                            bool isOk = true;

                            // Only PCNs found on the high-prescription list go further. With
                            // patient data present, the entry from GetEntryWithHighestDate is kept
                            // for the question only when its date is at least 20 days after the
                            // creation date. Example: with creation on day 1, an entry on day 15
                            // is dropped because it falls before day 21, while one on day 25 is
                            // kept.
                            if ((result != null) && result.FoundInHighPrescriptionList)
                            {
                                PcnAtcForHighPrescriptionDosage patientdata = null;

                                if ((result != null) && result.FoundPatientData)
                                {
                                    patientdata = result.GetEntryWithHighestDate;

                                    if (patientdata.Date < creationDate.AddDays(20))
                                    {
                                        patientdata = null;
                                    }

                                    if (patientdata != null)
                                    {
                                        // Dosage is stored in hundredths and shown as a decimal,
                                        // so a stored 250 appears as 2.5. The question defaults to
                                        // No, and answering No clears the selector below.
                                        var format = string.Format(SR.RecipePluginSet_VSST923Question,
                                                                    newMedication.AgentName,
                                                                    patientdata.ATC,
                                                                    patientdata.PCN,
                                                                    patientdata.Name,
                                                                    patientdata.Date.ToString("dd.MM.yyyy"),
                                                                     (decimal)patientdata.Dosage / 100,
                                                                    patientdata.IntervalText);

                                        if (MessageDialog.YesNo(null, format, MessageBoxDefaultButton.Button2) == DialogResult.No)
                                        {
                                            isOk = false;
                                        }
                                    }
                                }

                                // A new entry is built only when the answer was not No and its ATC
                                // code is not already pending. Its dosage and interval come from
                                // the latest of the kept patient entry and the list items with the
                                // same PCN. With neither, dosage 0 and interval Undefined are
                                // used. The entry is added unless its dialog is cancelled.
                                if (isOk && (!_VSST923Medicaments.ContainsKey(newMedication.ATC)))
                                {
                                    foreach (var item in result.List)
                                    {
                                        if (item.PCN.Equals(newMedication.Pcn))
                                        {
                                            if ((patientdata == null) || (item.Date > patientdata.Date))
                                            {
                                                patientdata = item;
                                            }
                                        }
                                    }

                                    var dos = (long)0;
                                    var interval = PcnAtcForHighPrescriptionInterval.Undefined;

                                    if (patientdata != null)
                                    {
                                        dos = patientdata.Dosage;
                                        interval = patientdata.Interval;
                                    }

                                    patientdata = new PcnAtcForHighPrescriptionDosage();
                                    patientdata.CostCenterId = costCenter.ID;
                                    patientdata.ATC = newMedication.ATC;
                                    patientdata.Date = creationDate;
                                    patientdata.Dosage = dos;
                                    patientdata.IdentifyingName = pp.IdentifyingContractName;
                                    patientdata.Interval = interval;
                                    patientdata.Name = (!string.IsNullOrEmpty(newMedication.PackageName) ? newMedication.PackageName : newMedication.DisplayText);
                                    patientdata.PackageAmount = newMedication.PackageAmount;
                                    patientdata.PatientId = patient.PatientID;
                                    patientdata.PCN = newMedication.Pcn;

                                    using (var form = new HighPrescriptionDialog(patientdata))
                                    {
                                        if (form.ShowDialog(AppRuntime.MainWindow) != DialogResult.Cancel)
                                        {
                                            _VSST923Medicaments.Add(newMedication.ATC, patientdata);
                                        }
                                    }
                                }
                                else if (!isOk)
                                {
                                    // No clears the changed selector; since execution is
                                    // suspended, that change does not run this handler again.
                                    var medSelector = args.Source as MedicationSelector;
                                    medSelector.Medication = null;
                                }

                            }
                        }
                    }
                }

                // newMed counts the slot index while the selector ids are walked, so the matching
                // aut-idem box is found by position. A box that is enabled and unchecked gets
                // checked when the patient property for this PCN holds AutIdem true, as written by
                // OnSaved.
                var newMed = 0;

                if ((args.NewValue != null) && (args.NewValue.HasValidPcn) && (!string.IsNullOrEmpty(args.NewValue.Pcn)))
                {
                    foreach (var medicationSelectorId in _MedicationSelectorIdentifier)
                    {
                        if (medicationSelectorId.Equals(((MedicationSelector)(args.Source)).Id))
                        {
                            var autIdemCheck = args.FindByIdAndCast<CheckBox>(_AutIdemIdentifier[newMed]);
                            if ((autIdemCheck != null) && (autIdemCheck.Enabled) && (!autIdemCheck.Checked))
                            {
                                var propCon =
                            AppRuntime.PropertyService.GetPropertyContainer(patient.PatientID,
                            UncPathHelper.BuildDbsUncPath(string.Format("/Patient/{0}/",
                            args.NewValue.Pcn)), false);
                                if (propCon == null)
                                    throw new ArgumentNullException("property container");
                                if (propCon.GetBoolean("AutIdem", false))
                                {
                                    autIdemCheck.Checked = true;
                                    break;
                                }

                            }
                        }
                        newMed++;
                    }

                }
                ResumePluginExecution();
            }
        }

        /// <summary>
        /// Handles the aid selector, and runs only while that selector is visible or holds
        /// something. It works out the aid mode again and empties all three slots with their
        /// amount, plan and dosage controls. It then re-applies the layout and ties the frequency
        /// combo and time-box label to VSST633. Last, slot 1's amount and frequency are reset and
        /// disabled when both the aid selector and the aid number are empty; otherwise the new aid
        /// is applied and both are enabled.
        /// </summary>
        private void OnAuxiliariesSelectorChange(ValueUpdateArgs<Medication> args)
        {
            if (!IsPluginExecutionSuspended)
            {
                SuspendPluginExecution();

                var medSelector = args.Source as MedicationSelector;
                if ((medSelector.Visible == true) || (medSelector.HasMedication))
                {
                    AdjustAuxiliaryIfNecessary(args, IsRealAuxiliary(args));
                    HandleAuxiliaryRules(args, args.Form, IsRealAuxiliary(args));

                    ClearAllMedicationSelectors(args);
                    ResetAmountTextBoxes(args);
                    ResetTakingPlanTextBoxes(args);
                    ResetDosVorhJCheckBoxes(args);

                    ChangeVisibleStateOfAmountDependingOnAuxiliary(args, IsRealAuxiliary(args));
                    ChangeVisibleStateOfAllTakingPlanTextboxes(args, !IsRealAuxiliary(args));
                    ChangeVisibleStateOfAllDosVorhJCheckBoxes(args, !IsRealAuxiliary(args));
                    ChangeVisibleStateOfAllMedicationSelectors((IComponentQueryable)args, !IsRealAuxiliary(args));

                    EnableSelectorFrequencyComboBoxesWhenMedicationIsAvailable(args);

                    var isKv = CheckForAKA(args.Form, "VSST633", DateTime.Now);
                    ChangeVisibleStateOfAllFrequencyComboBoxes(args, IsRealAuxiliary(args) & isKv);
                    AdjustContractAuxiliaryIfNecessary(args, IsRealAuxiliary(args) & isKv);

                    var auxAmount = FindByIdAndCast<TextBox>(
                          args,
                          _Amount1TextBoxIdentifier);

                    var auxFrequency = FindByIdAndCast<ComboBox>(
                        args,
                        _FrequencyComboBoxIdentifier);

                    var auxNum = FindByIdAndCast<TextBox>(
                        args,
                        _AuxiliariesNumberTextBoxIdentifier);

                    if (auxAmount.IsNotNull() || auxFrequency.IsNotNull())
                    {
                        // Empties the aid selector when the incoming value has a valid PCN and the
                        // selector is in either aid mode, resetting slot 1's controls with it.
                        ClearAuxiliarySelectorIfNecessary(args);
                        if (!medSelector.HasMedication && auxNum.Text == "")
                        {
                            ResetAmountTextBox(args, _Amount1TextBoxIdentifier);
                            auxFrequency.SelectedIndex = -1;
                            auxAmount.Enabled = false;
                            auxAmount.Text = _DefaultAmountValue;
                            auxFrequency.Enabled = false;
                        }
                        else
                        {
                            ApplyAuxiliariyOnSelector(args);
                            ChangeCheckedStateOfTheSerumRadioButton(args);
                            UpdateAutIdemIfNecessary(args);
                            UpdateAmountIfNecessary(args);
                            UpdateFrequencyComboBox(args);
                            auxAmount.Enabled = true;
                            auxFrequency.Enabled = true;
                        }
                    }
                }
                ResumePluginExecution();
            }
}

/// <summary>
/// Keeps slot 1's amount and the frequency combo tied to the aid line. With an empty aid number and
/// no aid medication, the amount is reset to a disabled "1" and the frequency cleared and disabled;
/// any other state enables both. The fax and telephone labels are recomputed because they depend on
/// the typed number.
/// </summary>
private void OnAuxiliariesNumberChange(ValueUpdateArgs<string> args)
{
    if (!IsPluginExecutionSuspended)
    {
        SuspendPluginExecution();

        var auxAmount = FindByIdAndCast<TextBox>(
            args,
            _Amount1TextBoxIdentifier);

        var auxFrequency = FindByIdAndCast<ComboBox>(
            args,
            _FrequencyComboBoxIdentifier);
        var aidSelector = FindByIdAndCast<MedicationSelector>(
            args,
            _AuxiliariesSelectorIdentifier);
        if (auxAmount.IsNotNull() || auxFrequency.IsNotNull())
        {
                    
            if (args.NewValue == "" && !aidSelector.HasMedication)
            {
                ResetAmountTextBox(args, _Amount1TextBoxIdentifier);
                auxFrequency.SelectedIndex = -1;
                        
                auxFrequency.Enabled = false;
            }
            else
            {
                auxAmount.Enabled = true;
                auxFrequency.Enabled = true;
            }
        }
        ChangeVisibleStateOfBkkContactDataIfNecessary(args, args.Form);
        ResumePluginExecution();
    }
}

/// <summary>
/// Checks the auxiliary radio when an aid is chosen in a slot and does not uncheck it here. The
/// caller holds the suspension, so the radio's own guarded handler does not act on this change.
/// </summary>
private static void CheckedAuxiliaryRadioButtonIfNeccessary(ValueUpdateArgs<Medication> args)
{
    var actualAuxiliariesRadioButton =
        args.FindByIdAndCast<RadioButton>(_AuxiliariesRadioButtonIdentifier);
    if (actualAuxiliariesRadioButton.IsNotNull() && args.NewValue.IsNotNull() && args.NewValue.IsAuxilliary)
    {
        actualAuxiliariesRadioButton.Checked = true;
    }
}

/// <summary>
/// Checks the serum radio for a serum; choosing anything else leaves the radio as it is.
/// </summary>
private static void ChangeCheckedStateOfTheSerumRadioButton(ValueUpdateArgs<Medication> args)
{
    if (args.NewValue.IsNotNull() && args.NewValue.IsSerum)
    {
        args.FindByIdAndCast<RadioButton>(_SerumRadioButtonIdentifier).Checked = true;
    }
}

/// <summary>
/// Aids update the frequency combo; everything else updates the taking-plan textbox and dosage box.
/// </summary>
private static void UpdateCorrespondingTakingPlanOrFrequency(ValueUpdateArgs<Medication> args)
{
    if (!IsAuxiliaries(args))
    {
        UpdateTakingPlanTextBox(args);
        UpdateDosVorhJCheckBox(args);
    }
    else
    {
        UpdateFrequencyComboBox(args);
    }
}

/// <summary>
/// Decides by the new medication's Type when there is one, otherwise by the selector's
/// SelectorType; AidType and AidAmendment count as aids. False when the source is not a
/// MedicationSelector.
/// </summary>
private static bool IsAuxiliaries(ValueUpdateArgs<Medication> args)
{
    var medSelector = args.Source as MedicationSelector;
    var medication = args.NewValue;
    if (medication.IsNotNull() && medSelector.IsNotNull())
    {
        return (medication.Type == MedicationType.AidType) || (medication.Type == MedicationType.AidAmendment);
    }
    else if (medSelector.IsNotNull())
    {
        return (medSelector.SelectorType == MedicationType.AidType) || (medSelector.SelectorType == MedicationType.AidAmendment);
    }
    else
    {
        return false;
    }
}

/// <summary>
/// When the new value has a valid PCN, every slot selector in aid or aid free-text mode is emptied,
/// and its amount, plan and dosage controls are reset. pos runs from 1 to 3 in step with the ids,
/// so "medSel2" resets "menge2", "einnahmeplan2" and "DosVorhJa2".
/// </summary>
private void ClearAllAuxiliariesIfNecessary(ValueUpdateArgs<Medication> args)
{
    var pos = 1;
    foreach (var medicationSelectorId in _MedicationSelectorIdentifier)
    {
        var medSelector = args.FindByIdAndCast<MedicationSelector>(medicationSelectorId);
        if (args.NewValue != null && args.NewValue.HasValidPcn)
        {
            if (medSelector.IsInAuxiliariesMode() || medSelector.IsInAuxiliariesFreetextMode())
            {
                medSelector.Medication = Medication.Empty;
                ResetAmountTextBox(args, _AmountTextBoxPrefix + pos);
                ResetTakingPlanTextBox(args, _TakingPlanTextBoxPrefix + pos);
                ResetDosVorhJCheckBox(args, _DosVorhCheckBoxPrefix + pos);
            }
        }
        pos++;
    }
}

/// <summary>
/// Same rule for the aid selector, whose line uses slot 1's controls.
/// </summary>
private void ClearAuxiliarySelectorIfNecessary(ValueUpdateArgs<Medication> args)
{
    var aidSelector =
        args.FindByIdAndCast<MedicationSelector>(_AuxiliariesSelectorIdentifier);

    if (args.NewValue != null && args.NewValue.HasValidPcn)
    {
        if (aidSelector.IsInAuxiliariesMode() || aidSelector.IsInAuxiliariesFreetextMode())
        {
            aidSelector.Medication = Medication.Empty;
            ResetAmountTextBox(args, _AmountTextBoxPrefix + 1);
            ResetTakingPlanTextBox(args, _TakingPlanTextBoxPrefix + 1);
            ResetDosVorhJCheckBox(args, _DosVorhCheckBoxPrefix + 1);
        }
    }
}

/// <summary>
/// After storing the aid, an AidType, or an AidAmendment with a Category, copies the Category into
/// the aid number textbox. It then refreshes the fax and telephone labels that depend on that
/// number.
/// </summary>
private static void ApplyAuxiliariyOnSelector(ValueUpdateArgs<Medication> args)
{
    ApplyMedicationOnSelector(args);

    var medSelector = args.Source as MedicationSelector;
    var medication = medSelector.Medication;
    if (medSelector.HasMedication)
    {
        if (medication.Type == MedicationType.AidType || (medication.Type == MedicationType.AidAmendment && !string.IsNullOrEmpty(medication.Category))) 
        {
            args.FindByIdAndCast<TextBox>(_AuxiliariesNumberTextBoxIdentifier).Text = medication.Category;
            ChangeVisibleStateOfBkkContactDataIfNecessary(args, args.Form);
        }
    }
}

/// <summary>
/// Stores the new value on the source selector, and a value of Type NotFree checks the "frei"
/// radio. A source that is not a selector is ignored.
/// </summary>
private static void ApplyMedicationOnSelector(ValueUpdateArgs<Medication> args)
{
    var medSelector = args.Source as MedicationSelector;
    if (medSelector.IsNotNull())
    {
        medSelector.Medication = args.NewValue;
        if (args.NewValue != null && args.NewValue.Type == MedicationType.NotFree)
        {
            args.FindByIdAndCast<RadioButton>(_FreeOfChargeRadioButtonIdentifier).Checked = true;
        }
        medSelector.ResumeNotifications();
    }
}

private static void DeactivateAuxiliariesRadioButton(ValueUpdateArgs<Medication> args)
{
    var auxRadioButton =
        args.FindByIdAndCast<RadioButton>(_AuxiliariesRadioButtonIdentifier);
    if (auxRadioButton != null)
    {
        if (auxRadioButton.Checked && args.NewValue != null && args.NewValue.HasValidPcn)
        {
            auxRadioButton.Checked = false;
        }
    }
}

/// <summary>
/// An unchecked box takes the medication's AutIdem, and the box state is then written back to the
/// medication. A box that is already checked therefore stays checked and sets AutIdem to true on
/// the next medication chosen in that slot. Example: box checked and new medication with AutIdem
/// false ends with AutIdem true.
/// </summary>
private static void UpdateAutIdemIfNecessary(ValueArgs<Medication> args)
{
    var medSelector = args.Source as MedicationSelector;
    var autIdemCheckBox =
        args.FindByIdAndCast<CheckBox>(_AutIdemCheckBoxPrefix + medSelector.Id.Substring(medSelector.Id.Length - 1, 1));
    if (autIdemCheckBox != null)
    {
        if (!autIdemCheckBox.Checked)
        {
            autIdemCheckBox.Checked = medSelector.HasMedication ? medSelector.Medication.AutIdem : false;
        }

        if (medSelector.HasMedication)
        {
            medSelector.Medication.AutIdem = autIdemCheckBox.Checked;
        }
    }
}

/// <summary>
/// Same rule as ChangeEnableStateOfAmountTextBoxesWhenMedicationIsAvailable, for the changed slot
/// only.
/// </summary>
private static void UpdateAmountIfNecessary(ValueArgs<Medication> args)
{
    var medSelector = args.Source as MedicationSelector;
    var medication = medSelector.Medication;
    var amountTextBox = args.FindByIdAndCast<TextBox>(_AmountTextBoxPrefix + (medSelector.Id.Substring(medSelector.Id.Length - 1, 1)));
    if (amountTextBox != null)
    {
        amountTextBox.Enabled = (medSelector.HasMedication && medSelector.Enabled);
        amountTextBox.Text = medSelector.HasMedication ? Convert.ToString(medication.Count) : _DefaultAmountValue;
    }
}

/// <summary>
/// Enabled only for an enabled selector with a medication; an empty slot gets empty text.
/// </summary>
private static void UpdateTakingPlanTextBox(ValueArgs<Medication> args)
{
    var medSelector = args.Source as MedicationSelector;
    var takingPlanTextBox =
        args.FindByIdAndCast<TextBox>(
            _TakingPlanTextBoxPrefix + medSelector.Id.Substring(medSelector.Id.Length - 1, 1));
    var medication = medSelector.Medication;
    if (takingPlanTextBox != null)
    {
        takingPlanTextBox.Enabled = (medSelector.HasMedication && medSelector.Enabled);
        takingPlanTextBox.Text = medSelector.HasMedication ? medication.TakingPlan : string.Empty;
    }
}

/// <summary>
/// The box is shown only for an enabled selector with a medication and takes its DosVorhJ; an empty
/// slot hides and unchecks it.
/// </summary>
private static void UpdateDosVorhJCheckBox(ValueArgs<Medication> args)
{
    var medSelector = args.Source as MedicationSelector;
    var dosVorhJCheckBox = args.FindByIdAndCast<CheckBox>(_DosVorhCheckBoxPrefix + medSelector.Id.Substring(medSelector.Id.Length - 1, 1));
    var medication = medSelector.Medication;
    if (dosVorhJCheckBox != null)
    {
        dosVorhJCheckBox.Visible = (medSelector.HasMedication && medSelector.Enabled);
        dosVorhJCheckBox.Checked = medSelector.HasMedication ? medication.DosVorhJ : false;
    }
}

/// <summary>
/// Enables the combo for an enabled selector with a medication, and a medication with a TakingPlan
/// has it selected. Without a plan, an AidAmendment under VSST633 gets the plan "Kein", anything
/// else gets an empty plan, and the combo selection is left unchanged.
/// </summary>
private static void UpdateFrequencyComboBox(ValueArgs<Medication> args)
{
    var medSelector = args.Source as MedicationSelector;
    var frequencyComboBox = args.FindByIdAndCast<ComboBox>(
        _FrequencyComboBoxesPrefix + medSelector.Id.Substring(medSelector.Id.Length - 1, 1));
    var medication = medSelector.Medication;
    if (frequencyComboBox != null)
    {
        frequencyComboBox.Enabled = (medSelector.HasMedication && medSelector.Enabled);
        if (string.IsNullOrEmpty(medication.TakingPlan))
        {
            // require user not to select an option if aids contains no 'Nachtnutzung'
            if (medication.Type.Equals(MedicationType.AidAmendment) && CheckForAKA(args.Form, "VSST633", DateTime.Now))
            {
                medication.TakingPlan = _TakingPlanNoValue;
            }
            else
            {
                medication.TakingPlan = string.Empty;
            }                
        }
        else
        {
            frequencyComboBox.SelectedItem = medication.TakingPlan;
        }
    }
}

private static bool IsAccidentAtWorkChecked(IComponentQueryable queryable)
{
    var accidentAtWorkRadioButton = FindByIdAndCast<RadioButton>((IComponentQueryable)queryable, _AccidentAtWorkRadioButtonIdentifier);
    return (accidentAtWorkRadioButton != null) && accidentAtWorkRadioButton.Checked;
}

/// <summary>
/// Runs on every change, suspended or not. Checked shows the BG insurer label, hides the WOP label
/// and checks "frei". Unchecked restores the insurer labels and WOP, and checks "pflicht" unless
/// "frei" was checked at load.
/// </summary>
private void OnAccidentAtWorkRadioButtonChange(ValueUpdateArgs<bool> args)
{
    ChangeEnableStateOfTheAccidentControls(args);
    ChangeVisibleStateOfHealthInsuranceFundElements(args, args.NewValue, true);
    ChangeVisibleStateOfWopLabel(args, args.NewValue);
    ChangeFreeOfChargeRadioButtonValue(args);
}

/// <summary>
/// The BG label follows visible while the insurer name and number labels take the opposite value,
/// so only one insurer block is shown and printed. Labels that are not found are skipped.
/// </summary>
private static void ChangeVisibleStateOfHealthInsuranceFundElements(IComponentQueryable queryable, bool visible, bool clear)
{
    var healthInsuranceFundLabel = queryable.FindByIdAndCast<Label>(_PurchaserLabelIdentifier);
    var healthInsuranceFundBGLabel = queryable.FindByIdAndCast<Label>(_PurchaserBGLabelIdentifier);
    var healthInsuranceNumberLabel = queryable.FindByIdAndCast<Label>(_HealthInsuranceNumberLabelIdentifier);

    if (healthInsuranceFundBGLabel != null)
    {
        healthInsuranceFundBGLabel.Visible = visible;
        healthInsuranceFundBGLabel.PrintIt = visible;
    }

    if (healthInsuranceFundLabel != null)
    {
        healthInsuranceFundLabel.Visible = !visible;
        healthInsuranceFundLabel.PrintIt = !visible;
    }

    if (healthInsuranceNumberLabel != null)
    {
        healthInsuranceNumberLabel.Visible = !visible;
        healthInsuranceNumberLabel.PrintIt = !visible;
    }
}

/// <summary>
/// visible means accident at work, so the WOP label is hidden when it is true.
/// </summary>
private static void ChangeVisibleStateOfWopLabel(IComponentQueryable queryable, bool visible)
{
    var wopLabel = FindByIdAndCast<Label>(queryable, _WopLabelIdentifier);
    wopLabel.Visible = !visible;
    wopLabel.PrintIt = !visible;
}

/// <summary>
/// Unchecking accident at work leaves "frei" checked when it was checked at load, as recorded in
/// _FreeOfChargeBackup.
/// </summary>
private void ChangeFreeOfChargeRadioButtonValue(ValueUpdateArgs<bool> args)
{
    var freeOfChargeRadioButton = FindByIdAndCast<RadioButton>(args, _FreeOfChargeRadioButtonIdentifier);
    var notFreeOfChargeRadioButton = FindByIdAndCast<RadioButton>(args, _NotFreeOfChargeRadioButtonIdentifier);
    if (args.NewValue)
    {
        freeOfChargeRadioButton.Checked = true;
    }
    else
    {
        if (!_FreeOfChargeBackup)
        {
            notFreeOfChargeRadioButton.Checked = true;
        }
    }
}

/// <summary>
/// Writes the box state into the matching medication. With the auxiliary radio checked, every
/// aut-idem box maps to the aid selector. Otherwise the box's last character picks the slot, so
/// "autIdem3" gives "medSel3".
/// </summary>
private static void OnAutIdemCheckboxChange(ValueUpdateArgs<bool> args)
{
    var checkbox = args.Source as CheckBox;
    if (checkbox != null)
    {
        MedicationSelector medicationSelector;

        if (FindByIdAndCast<RadioButton>(args, _AuxiliariesRadioButtonIdentifier).Checked)
        {
            medicationSelector = FindByIdAndCast<MedicationSelector>(args, _AuxiliariesSelectorIdentifier);
        }
        else
        {
            medicationSelector = FindByIdAndCast<MedicationSelector>(
                args,
                _MedSelectorPrefix + checkbox.Id.Substring(checkbox.Id.Length - 1, 1));
        }

        if (medicationSelector != null && medicationSelector.HasMedication)
        {
            medicationSelector.Medication.AutIdem = args.NewValue;
        }

    }
}

private static void OnTakingPlanTextboxChange(ValueUpdateArgs<string> args)
{
    UpdateTakingPlanOfCorrespondingMedicationSelector(args);
}

private static void OnDosVorhJCheckboxChange(ValueUpdateArgs<bool> args)
{
    UpdateDosVorhJOfCorrespondingMedicationSelector(args);
}

/// <summary>
/// Typing a plan stores it on the slot's medication and unchecks the slot's dosage-present box.
/// _SetByPrg is set around the uncheck so UpdateDosVorhJOfCorrespondingMedicationSelector returns
/// at once instead of rewriting this textbox.
/// </summary>
private static void UpdateTakingPlanOfCorrespondingMedicationSelector(ValueUpdateArgs<string> args)
{
    if (!_SetByPrg)
    {
        var textbox = args.Source as TextBox;
        var medicationSelector = args.FindByIdAndCast<MedicationSelector>(
            _MedSelectorPrefix + (textbox.Id.Substring(textbox.Id.Length - 1, 1)));
        if (medicationSelector != null && medicationSelector.HasMedication)
        {
            medicationSelector.Medication.TakingPlan = args.NewValue;
        }

        var checkbox =
            args.FindByIdAndCast<CheckBox>(
                _DosVorhCheckBoxPrefix + (textbox.Id.Substring(textbox.Id.Length - 1, 1)));

        if (checkbox != null)
        {
            _SetByPrg = true;
            checkbox.Checked = false;
            _SetByPrg = false;
        }
    }

}

/// <summary>
/// Reacts to the dosage-present box. Value, which the handlers here treat as the previous state,
/// decides the text. Going from unchecked to checked puts the fixed marker text into the plan
/// textbox, and the reverse empties it. The textbox is disabled while the box is checked. The
/// medication gets the new DosVorhJ and an empty TakingPlan either way, and _SetByPrg keeps the
/// textbox change from unchecking the box again.
/// </summary>
private static void UpdateDosVorhJOfCorrespondingMedicationSelector(ValueUpdateArgs<bool> args)
{
    if (!_SetByPrg)
    {
        var checkbox = args.Source as CheckBox;
        var textbox = args.FindByIdAndCast<TextBox>(
            _TakingPlanTextBoxPrefix + (checkbox.Id.Substring(checkbox.Id.Length - 1, 1)));
        var medicationSelector = args.FindByIdAndCast<MedicationSelector>(
            _MedSelectorPrefix + (checkbox.Id.Substring(checkbox.Id.Length - 1, 1)));
        if (textbox != null)
        {
            _SetByPrg = true;
            if (!args.Value)
            {
                textbox.Text = ">>Dj<<";
            }
            else
            {
                textbox.Text = string.Empty;
            }
            textbox.Enabled = !args.NewValue;
            _SetByPrg = false;
        }
        if (medicationSelector != null && medicationSelector.HasMedication)
        {
            medicationSelector.Medication.DosVorhJ = args.NewValue;
            medicationSelector.Medication.TakingPlan = string.Empty;
        }
    }
}

private static void OnFrequencyComboBoxChange(ValueUpdateArgs<string> args)
{
    UpdateFrequencyOfCorrespondingMedicationSelector(args);
}

/// <summary>
/// With the auxiliary radio checked, the combo belongs to the aid selector; otherwise its last
/// character picks the slot. The selected text becomes that medication's TakingPlan.
/// </summary>
private static void UpdateFrequencyOfCorrespondingMedicationSelector(ValueUpdateArgs<string> args)
{

    var comboBox = args.Source as ComboBox;

    MedicationSelector medSelector;
    if (args.FindByIdAndCast<RadioButton>(_AuxiliariesRadioButtonIdentifier).Checked)
    {
        medSelector =
            args.FindByIdAndCast<MedicationSelector>(_AuxiliariesSelectorIdentifier);
    }
    else
    {
        medSelector = args.FindByIdAndCast<MedicationSelector>(
            _MedSelectorPrefix + (comboBox.Id.Substring(comboBox.Id.Length - 1, 1)));
    }

    if (medSelector != null && medSelector.HasMedication)
    {
        medSelector.Medication.TakingPlan = args.NewValue;


    }

}

/// <summary>
/// Adds the mode-switch button to the first Part in the form. It is inserted two places before the
/// end, so in a part with 10 elements it goes to index 8 and the last two elements stay after it.
/// Its text depends on whether the dispensing textbox is visible. Its click handler is attached to
/// the button itself.
/// </summary>
private void AddChangeRecipeMedicationTypeButton(FormEventArgs args)
{
    var mainPart = args.FindAndCast<Part>(x => x is Part);
    var tb = args.FindByIdAndCast<TextBox>(_DispensingTextBoxIdentifier);
    if (mainPart != null)
    {
        var button = CreateChangeRecipeMedicationTypeButton();

        var buttonText = ((tb != null) && (tb.Visible));
        button.Text = (buttonText
                           ? SR.RecipePluginSet_CreateMedicationButtonText
                           : SR.RecipePluginSet_CreatePrescriptionButtonText);
        button.AddPlugin(FormElementPluginPoints.MouseClick.ToString(),
                                  new LamdaPlugin<MouseArgs>(OnChangeRecipeMedicationType));

        mainPart.Insert(mainPart.Count - 2, button);
    }
}

/// <summary>
/// Not printed; the caller replaces its text. BeginInit and EndInit bracket the property changes.
/// </summary>
private static Button CreateChangeRecipeMedicationTypeButton()
{
    var button = new Button(_ChangeRecipetypeButtonIdentifier);
    button.BeginInit();
    button.Text = SR.RecipePluginSet_CreatePrescriptionButtonText;
    button.Location = new Point(436, 354);
    button.Size = new Size(120, 26);
    button.PrintIt = false;
    button.EndInit();
    return button;
}

/// <summary>
/// Switches between the medication slots and the free-text dispensing textbox, asking first when
/// data exists. ChangeVisibleStateOfAllMedicationSelectors reads the dispensing visibility before
/// ChangeVisibleStateOfTheDispensingTextBox flips it, so the selectors end opposite to the new
/// textbox state; the later calls read the flipped state. Example: starting in medication mode, the
/// selectors are hidden, the textbox appears, and taking plans and amounts are hidden.
/// </summary>
private void OnChangeRecipeMedicationType(MouseArgs args)
{
    if (!IsPluginExecutionSuspended)
    {
        SuspendPluginExecution();

        if (AskUserToAbolishData(args))
        {
            // Both status markers are cleared. Their buttons are enabled or disabled from the
            // dispensing textbox as it is before the switch.
            ResetErsatzVO(args);
            ResetSGBV27a(args);

            ClearAllAuxiliaryControls(args);
            AdjustContractAuxiliaryIfNecessary(args, false);
            AdjustAuxiliaryIfNecessary(args, false);


            ChangeSelectorTypeOfAllMedicationSelectors(args, MedicationType.ProductSearch);
            ClearAllMedicationSelectors(args);
            ResetTakingPlanTextBoxes(args);
            ResetDosVorhJCheckBoxes(args);
            ResetAmountTextBoxes(args);
            ChangeVisibleStateOfAllMedicationSelectors(args, IsDispensingTextBoxVisisble(args));
            ChangeVisibleStateOfTheDispensingTextBox(args);
            ChangeTextOfTheRecipeMedicationTypeButton(args);
            ChangeEnableStateOfTheSerumRadioButton(args);
            ChangeEnableStateOfTheAuxiliariesRadioButton(args);
            ChangeEnabledStateOfAllAutIdemCheckboxes(args);
            ChangeVisibleStateOfAllFrequencyComboBoxes(args, false);
            ChangeVisibleStateOfAllTakingPlanTextboxes(args, !IsDispensingTextBoxVisisble(args));
            ChangeVisibleStateOfAllDosVorhJCheckBoxes(args, false);
            ChangeVisibleStateOfAllAmountTextboxes(args, !IsDispensingTextBoxVisisble(args));
        }
        ResumePluginExecution();
    }
}

/// <summary>
/// A seven-character status with "1" at index 5 gets "0" there, so "xxxxx1x" becomes "xxxxx0x";
/// other values stay. The button is then enabled exactly when the dispensing textbox is hidden at
/// the time of the call.
/// </summary>
private void ResetErsatzVO(MouseArgs args)
{
    var statusLabel = args.FindByIdAndCast<Label>("Status");
    if (statusLabel != null && statusLabel.Text.Length == 7 && string.Compare(statusLabel.Text.Substring(5, 1), "1", true) == 0)
    {
        statusLabel.Text = statusLabel.Text.Substring(0, 5) + "0" + statusLabel.Text.Substring(6);
    }
    var frTb = args.FindByIdAndCast<TextBox>(_DispensingTextBoxIdentifier);
    var evButton = args.FindByIdAndCast<Button>(_ButtonErsatzVerordnung);
    if (frTb != null && evButton != null)
    {
        evButton.Enabled = !frTb.Visible; // button aktivieren wenn nicht freitext
    }
}

/// <summary>
/// Same as ResetErsatzVO, for marker "2" and the §27a button.
/// </summary>
private void ResetSGBV27a(MouseArgs args)
{
    var statusLabel = args.FindByIdAndCast<Label>("Status");
    if (statusLabel != null && statusLabel.Text.Length == 7 && string.Compare(statusLabel.Text.Substring(5, 1), "2", true) == 0)
    {
        statusLabel.Text = statusLabel.Text.Substring(0, 5) + "0" + statusLabel.Text.Substring(6);
    }
    var frTb = args.FindByIdAndCast<TextBox>(_DispensingTextBoxIdentifier);
    var sButton = args.FindByIdAndCast<Button>(_ButtonSGBV27a);
    if (frTb != null && sButton != null)
    {
        sButton.Enabled = !frTb.Visible; // button aktivieren wenn nicht freitext
    }
}

/// <summary>
/// Empties the aid line: aid number, aid selector, diagnosis and frequency selection.
/// </summary>
private void ClearAllAuxiliaryControls(IComponentQueryable args)
{
    FindByIdAndCast<TextBox>(args, _AuxiliariesNumberTextBoxIdentifier).Text = "";
    FindByIdAndCast<MedicationSelector>(args, _AuxiliariesSelectorIdentifier).Medication = Medication.Empty;
    FindByIdAndCast<TextBox>(args, _DiagnosisTextBoxIdentifier).Text = "";
    FindByIdAndCast<ComboBox>(args, _FrequencyComboBoxIdentifier).SelectedIndex = -1;
}


/// <summary>
/// The serum radio is disabled and unchecked while the dispensing textbox is visible, and enabled
/// otherwise. It is left alone when either control is missing.
/// </summary>
private static void ChangeEnableStateOfTheSerumRadioButton(IComponentQueryable args)
{
    var dispensingTextBox = FindByIdAndCast<TextBox>(args, _DispensingTextBoxIdentifier);
    var serumRadioButton = FindByIdAndCast<RadioButton>(args, _SerumRadioButtonIdentifier);
    if (dispensingTextBox != null && serumRadioButton != null)
    {
        serumRadioButton.Enabled = !dispensingTextBox.Visible;

        if (!serumRadioButton.Enabled)
        {
            serumRadioButton.Checked = false;
        }
    }
}

/// <summary>
/// Same rule as the serum radio, applied to the auxiliary radio.
/// </summary>
private static void ChangeEnableStateOfTheAuxiliariesRadioButton(IComponentQueryable args)
{
    var dispensingTextBox = FindByIdAndCast<TextBox>(args, _DispensingTextBoxIdentifier);
    var auxiliariesRadioButton = FindByIdAndCast<RadioButton>(args, _AuxiliariesRadioButtonIdentifier);
    if (dispensingTextBox != null && auxiliariesRadioButton != null)
    {
        auxiliariesRadioButton.Enabled = !dispensingTextBox.Visible;

        if (!auxiliariesRadioButton.Enabled)
        {
            auxiliariesRadioButton.Checked = false;
        }
    }
}

/// <summary>
/// Flips between the two button texts; any text other than the prescription text becomes
/// SR.RecipePluginSet_CreatePrescriptionButtonText.
/// </summary>
private static void ChangeTextOfTheRecipeMedicationTypeButton(IComponentQueryable args)
{
    var button = FindByIdAndCast<Button>(args, _ChangeRecipetypeButtonIdentifier);
    if (button != null)
    {
        button.Text = button.Text.Equals(SR.RecipePluginSet_CreatePrescriptionButtonText)
                          ? SR.RecipePluginSet_CreateMedicationButtonText
                          : SR.RecipePluginSet_CreatePrescriptionButtonText;
    }
}

/// <summary>
/// Toggles rather than sets. Printing follows the new visibility, and hiding also clears the text.
/// </summary>
private static void ChangeVisibleStateOfTheDispensingTextBox(IComponentQueryable args)
{
    var dispensingTextBox = FindByIdAndCast<TextBox>(args, _DispensingTextBoxIdentifier);
    if (dispensingTextBox != null)
    {
        dispensingTextBox.Visible = !dispensingTextBox.Visible;
        dispensingTextBox.PrintIt = dispensingTextBox.Visible;
        if (!dispensingTextBox.Visible)
        {
            dispensingTextBox.Text = string.Empty;
        }
    }
}

/// <summary>
/// Flips each selector's visibility and print flag separately, then sets the type from the new
/// visibility: ProductSearch when shown, Invalid when hidden.
/// </summary>
private void ChangeVisibleStateOfAllMedicationSelectors(IComponentQueryable args)
{
    foreach (var medicationSelectorId in _MedicationSelectorIdentifier)
    {
        var medicationSelector =
            FindByIdAndCast<MedicationSelector>(
                args,
                medicationSelectorId);
        if (medicationSelector != null)
        {
            medicationSelector.Visible = !medicationSelector.Visible;
            medicationSelector.PrintIt = !medicationSelector.PrintIt;
            medicationSelector.SelectorType = medicationSelector.Visible
                                                  ? MedicationType.ProductSearch : MedicationType.Invalid;
        }
    }
}

/// <summary>
/// Sets rather than flips. The type follows the same rule, so hiding the selectors in aid mode
/// leaves their type Invalid.
/// </summary>
private void ChangeVisibleStateOfAllMedicationSelectors(IComponentQueryable args, bool visible)
{
    foreach (var medicationSelectorId in _MedicationSelectorIdentifier)
    {
        var medicationSelector =
            FindByIdAndCast<MedicationSelector>(
                args,
                medicationSelectorId);
        if (medicationSelector != null)
        {
            medicationSelector.Visible = visible;
            medicationSelector.PrintIt = visible;
            medicationSelector.SelectorType = medicationSelector.Visible
                                                  ? MedicationType.ProductSearch : MedicationType.Invalid;
        }
    }
}

/// <summary>
/// Aut-idem boxes are disabled and unchecked while the dispensing textbox is visible; nothing
/// happens when that textbox is missing.
/// </summary>
private void ChangeEnabledStateOfAllAutIdemCheckboxes(IComponentQueryable args)
{
    var dispensingTextBox = FindByIdAndCast<TextBox>(args, _DispensingTextBoxIdentifier);
    foreach (var autIdemCheckBoxId in _AutIdemIdentifier)
    {
        var autIdemCheckBox = FindByIdAndCast<CheckBox>(args, autIdemCheckBoxId);
        if (autIdemCheckBox != null && dispensingTextBox != null)
        {
            autIdemCheckBox.Enabled = !dispensingTextBox.Visible;
            if (!autIdemCheckBox.Enabled)
            {
                autIdemCheckBox.Checked = false;
            }
        }
    }
}

/// <summary>
/// Outside free-text mode, each enabled and checked box from 1 to 3 pushes true into its slot's
/// medication; unchecked boxes leave the medication as it is.
/// </summary>
private static void UpdateAutIdemStateOfAllMedication(IComponentQueryable args)
{
    var dispensingTextBox = FindByIdAndCast<TextBox>(args, _DispensingTextBoxIdentifier);
    if (!((dispensingTextBox != null) && dispensingTextBox.Visible))
    {
        for (int pos = 1; pos < 4; pos++)
        {
            var autIdemCheckBox = FindByIdAndCast<CheckBox>(args, _AutIdemCheckBoxPrefix + pos);
            if (autIdemCheckBox != null && autIdemCheckBox.Enabled && autIdemCheckBox.Checked)
            {
                var medicationSelector = FindByIdAndCast<MedicationSelector>(args, _MedSelectorPrefix + pos);
                if (medicationSelector != null)
                {
                    if (medicationSelector.HasMedication)
                    {
                        medicationSelector.Medication.AutIdem = autIdemCheckBox.Checked;
                    }
                }
            }
        }
    }
}

/// <summary>
/// Handles toggling the auxiliary radio, whose Text serves as a marker. If the radio turns on with
/// Text "AuxiliarySearch", the user is asked about discarding medications; otherwise about
/// discarding aid data. Yes clears slots and aid controls and switches the flyout search. Otherwise
/// aidText becomes "AuxiliarySearch" when Text is empty and aid data exists. Selectors get
/// AidAmendment only for a checked radio with that marker, the layout then follows IsRealAuxiliary,
/// and Text is emptied at the end.
/// </summary>
private void OnAuxiliariesRadioButtonStateChange(ValueUpdateArgs<bool> args)
{
    if (!IsPluginExecutionSuspended)
    {
        SuspendPluginExecution();

        HandleAuxiliaryRules(args, args.Form, IsRealAuxiliary(args));
        IsPcnAuxiliary(args);

        var auxiliariesRadioButton = FindByIdAndCast<RadioButton>(args, _AuxiliariesRadioButtonIdentifier);
        var aidText = auxiliariesRadioButton.Text;

        if ((args.NewValue && aidText.Equals("AuxiliarySearch")) ? AskUserToAbolishMedications(args) : (AskUserToAbolishAuxiliaries(args)))
        {
            ClearAllMedicationSelectors(args);
            ResetAmountTextBoxes(args);
            ResetTakingPlanTextBoxes(args);
            ResetDosVorhJCheckBoxes(args);

            ClearAllAuxiliaryControls(args);
            ForceFlyoutSearchWindow(args.Form, args.NewValue);

            aidText = string.Empty;
        }
        else
        {
            if (string.IsNullOrEmpty(auxiliariesRadioButton.Text) && AreAuxiliariesAvailable(args))
            {
                aidText = "AuxiliarySearch";
            }
        }

        ChangeSelectorTypeOfAllMedicationSelectors(args, auxiliariesRadioButton.Checked && aidText.Equals("AuxiliarySearch") ? MedicationType.AidAmendment : MedicationType.ProductSearch);
        ChangeVisibleStateOfAmountDependingOnAuxiliary(args, IsRealAuxiliary(args));
        ChangeVisibleStateOfAllTakingPlanTextboxes(args, !IsRealAuxiliary(args));
        ChangeVisibleStateOfAllDosVorhJCheckBoxes(args, !IsRealAuxiliary(args));
        ChangeVisibleStateOfAllMedicationSelectors(args, !IsRealAuxiliary(args));

        EnableSelectorFrequencyComboBoxesWhenMedicationIsAvailable(args);
        EnableSelectorTakingPlanTextBoxesWhenMedicationIsAvailable(args);

        AdjustAuxiliaryIfNecessary(args, IsRealAuxiliary(args));

        var isKv = CheckForAKA(args.Form, "VSST633", DateTime.Now);
        ChangeVisibleStateOfAllFrequencyComboBoxes(args, IsRealAuxiliary(args) & isKv);
        AdjustContractAuxiliaryIfNecessary(args, IsRealAuxiliary(args) & isKv);

        auxiliariesRadioButton.Text = string.Empty;
        ChangeVisibleStateOfBkkContactDataIfNecessary(args, args.Form);
        ResumePluginExecution();
    }
}

/// <summary>
/// Only visibility changes; print state and content stay as they are.
/// </summary>
private void ChangeVisibleStateOfAllTakingPlanTextboxes(IComponentQueryable queryable, bool visible)
{
    foreach (var takingPlanId in _TakingPlanTextboxIdentifier)
    {
        var currentTextbox =
            FindByIdAndCast<TextBox>(queryable, takingPlanId);
        if (currentTextbox != null)
        {
            currentTextbox.Visible = visible;
        }
    }
}

/// <summary>
/// The NoDos boxes follow the same visibility as the dosage-present boxes.
/// </summary>
private void ChangeVisibleStateOfAllDosVorhJCheckBoxes(IComponentQueryable queryable, bool visible)
{
    foreach (var medicationSelectorId in _DosVorhCheckBoxIdentifier)
    {
        var dosVorhCheckBox =
            FindByIdAndCast<CheckBox>(queryable, medicationSelectorId);
        if (dosVorhCheckBox != null)
        {
            dosVorhCheckBox.Visible = visible;
        }
    }

    foreach (var medicationSelectorId in _NoDosCheckBoxIdentifier)
    {
        var noDosCheckBox =
            FindByIdAndCast<CheckBox>(queryable, medicationSelectorId);
        if (noDosCheckBox != null)
        {
            noDosCheckBox.Visible = visible;
        }
    }
}

/// <summary>
/// The amount textboxes are shown or hidden, and none of them is printed after this call.
/// </summary>
private void ChangeVisibleStateOfAllAmountTextboxes(IComponentQueryable queryable, bool visible)
{
    FindByIdAndCast<TextBox>(
                            queryable,
                            _AmountTextBoxIdentifier[0]).Visible = visible;
    FindByIdAndCast<TextBox>(
                            queryable,
                            _AmountTextBoxIdentifier[0]).PrintIt = false;
    FindByIdAndCast<TextBox>(
                            queryable,
                            _AmountTextBoxIdentifier[1]).Visible = visible;
    FindByIdAndCast<TextBox>(
                            queryable,
                            _AmountTextBoxIdentifier[1]).PrintIt = false;
    FindByIdAndCast<TextBox>(
                            queryable,
                            _AmountTextBoxIdentifier[2]).Visible = visible;
    FindByIdAndCast<TextBox>(
                            queryable,
                            _AmountTextBoxIdentifier[2]).PrintIt = false;
}

/// <summary>
/// Slot 1's amount is always shown and is printed only in aid mode, where it is the aid amount.
/// Slots 2 and 3 are shown only outside aid mode and are never printed.
/// </summary>
private void ChangeVisibleStateOfAmountDependingOnAuxiliary(IComponentQueryable queryable, bool isAuxiliary)
{
    FindByIdAndCast<TextBox>(
         queryable,
        _AmountTextBoxIdentifier[0]).Visible = true;
    FindByIdAndCast<TextBox>(
                             queryable,
                            _AmountTextBoxIdentifier[0]).PrintIt = isAuxiliary;
    FindByIdAndCast<TextBox>(
        queryable,
       _AmountTextBoxIdentifier[1]).Visible = !isAuxiliary;
    FindByIdAndCast<TextBox>(
                            queryable,
                           _AmountTextBoxIdentifier[1]).PrintIt = false;
    FindByIdAndCast<TextBox>(
        queryable,
       _AmountTextBoxIdentifier[2]).Visible = !isAuxiliary;
    FindByIdAndCast<TextBox>(
                            queryable,
                           _AmountTextBoxIdentifier[2]).PrintIt = false;
}

/// <summary>
/// Guarded by ContainsElement, so forms without "haufigkeit1" are left alone.
/// </summary>
private void ChangeVisibleStateOfAllFrequencyComboBoxes(IComponentQueryable queryable, bool visible)
{
    if (ContainsElement(queryable, _FrequencyComboBoxesIdentifier[0]))
    {
        FindByIdAndCast<ComboBox>(
            queryable,
            _FrequencyComboBoxesIdentifier[0]).Visible = visible;
        FindByIdAndCast<ComboBox>(
            queryable,
            _FrequencyComboBoxesIdentifier[0]).PrintIt = visible;
    }
}

/// <summary>
/// Acts on the active form from IFormInfoService. force true puts the medication search in flyout
/// style and opens the aid flyout. false closes the aid flyout and puts the medication search in
/// window style, as the inline comments describe.
/// </summary>
private static void ForceFlyoutSearchWindow(IForm form, bool force)
{
    var flyin = ServiceManager.GetService<IFormInfoService>().ActiveForm;
    if (flyin != null)
    {
        if (force)
        {
            ServiceManager.GetService<IMedicationService>().AddNewSearchWindowToSubView(flyin.InstanceId, false); //flyout-search                                
            ServiceManager.GetService<IAidService>().FlyoutAidSearch(flyin.InstanceId, true);
        }
        else
        {
            ServiceManager.GetService<IAidService>().FlyoutAidSearch(flyin.InstanceId, false);
            ServiceManager.GetService<IMedicationService>().AddNewSearchWindowToSubView(flyin.InstanceId, true); //window-search;
        }
    }
}

/// <summary>
/// Dots and surrounding spaces are ignored for the length check, which needs at least seven
/// characters, but the service is asked with the text as typed. Example: "12.34.567" becomes
/// "1234567", length 7, so it is looked up; "12.34.5" becomes "12345" and gives null. Null also
/// results when the auxiliary radio is unchecked or the service is missing.
/// </summary>
private static ControllableAid IsControllableAuxiliary(IComponentQueryable args)
{
    var aidTextbox = FindByIdAndCast<TextBox>(args, _AuxiliariesNumberTextBoxIdentifier);
    string aidnumber2 = aidTextbox.Text.Trim().Replace(".", "");
    if (isAuxiliaryChecked(args) && (aidnumber2.Length >= 7))
    {
        var service = ServiceManager.GetService<IHausarztPlusService>();
        if (service != null)
        {
            return service.IsControllableAid(aidTextbox.Text);
        }
    }
    return null;
}

/// <summary>
/// Without validation errors, a new, not yet printed form with a controllable and controlled aid is
/// handled. Under VSST631 an information box is shown. Under VSST628 or VSST629 with a contract
/// name, the matching aid form opens with contract name, aid number and diagnosis. With errors, a
/// real aid under VSST633 gets the asterisk notification style with its header, and any other case
/// gets the default style.
/// </summary>
private void AskUserToControllableAuxiliary(FormValidatingEventArgs args)
{
    if (!args.HasErrors())
    {
        if (args.Form.IsNew && !_Printed)
        {
            _Service = ServiceManager.GetService<IMessageDialogService>();
            ControllableAid ca = IsControllableAuxiliary(args);
            if (ca.IsNotNull() && ca.IsControlled)
            {
                if (CheckForAKA(args.Form, "VSST631", DateTime.Today))
                {
                    _Service.OkInformation(SR.Caption_Information, SR.ControllableAuxiliaryMessageInformation);
                }

                if (CheckForAKA(args.Form, "VSST628", DateTime.Today) ||
                    CheckForAKA(args.Form, "VSST629", DateTime.Today))
                {
                    var contractName = PatientContractName(args.Form);
                    if (!string.IsNullOrEmpty(contractName))
                    {
                        var auxiliaryPosition =
                            FindByIdAndCast<TextBox>(
                                args,
                                _AuxiliariesNumberTextBoxIdentifier).Text;
                        var diaquestDiagnose =
                            FindByIdAndCast<TextBox>(
                                args,
                                _DiagnosisTextBoxIdentifier).Text;
                        OpenControllableAuxiliaryForm(ca.FormName, contractName, auxiliaryPosition, diaquestDiagnose);
                    }
                }
            }
        }

    }
    else
    {
        var isValid = IsRealAuxiliary(args) && CheckForAKA(args.Form, "VSST633", DateTime.Now);
        args.DisplayNotificationsAs = isValid ? new DisplayNotificationsArt(MessageBoxIcon.Asterisk,
                                         SR.NotificationsDialogHeader) : new DisplayNotificationsArt();
    }

}

/// <summary>
/// The handler is disposed when the form run returns.
/// </summary>
private static void OpenControllableAuxiliaryForm(string formName, string contractName, string auxiliaryPositionNumber, string diagnose)
{
    using (var handler = new AuxiliariyFormsHandler())
    {
        handler.RunSpecificForm(formName, contractName, auxiliaryPositionNumber, diagnose);
    }
}

private static bool IsDispensingTextBoxVisisble(IComponentQueryable args)
{
    var dispensingTextBox = FindByIdAndCast<TextBox>(args, _DispensingTextBoxIdentifier);
    if (dispensingTextBox == null)
    {
        return false;
    }
    return dispensingTextBox.Visible;
}

/// <summary>
/// Sets the same type on all three slot selectors.
/// </summary>
private void ChangeSelectorTypeOfAllMedicationSelectors(IComponentQueryable queryable, MedicationType medicationType)
{
    foreach (var medicationSelectorId in _MedicationSelectorIdentifier)
    {
        var medicationSelector =
            FindByIdAndCast<MedicationSelector>(queryable, medicationSelectorId);
        medicationSelector.SelectorType = medicationType;
    }
}

/// <summary>
/// A date change recomputes each pending entry for the new date, or for today when the picker is
/// missing or cleared; nothing happens when no entries are pending.
/// </summary>
private void OnRecipeDateChange(ValueUpdateArgs<DateTime?> args)
{
    if (!IsPluginExecutionSuspended)
    {
        SuspendPluginExecution();

        // neu berechnen ob hochpreisige Ärzneimittel mehr als 12 Monate her ist
        if ((_VSST923Medicaments != null) && (_VSST923Medicaments.Count > 0))
        {
            var dateControl = args.FindByIdAndCast<DateTimePicker>(_CreationDateLabelIdentifier);

            DateTime creationDate = DateTime.Today;

            if ((dateControl != null))
            {
                if (dateControl.SelectedDate.HasValue)
                {
                    creationDate = dateControl.SelectedDate.Value;
                }
            }

            foreach (var a in _VSST923Medicaments.Values)
            {
                a.Recalc(creationDate);
            }
        }

        ResumePluginExecution();
    }
}

private void OnAmountTextBoxSelectorChange(ValueUpdateArgs<string> args)
{
    if (!IsPluginExecutionSuspended)
    {
        SuspendPluginExecution();
        ChangeAmountOfTheCorrespondingMedication (args);
        ResumePluginExecution();
    }
}

/// <summary>
/// The typed text is checked first, and the count is then taken from whatever the textbox holds. In
/// real aid mode every amount box maps to the aid selector; otherwise the box's last character
/// picks the slot. A positive integer becomes Count, and anything else, including empty text, sets
/// 1. Example: "3" gives 3 and "" gives 1.
/// </summary>
private static void ChangeAmountOfTheCorrespondingMedication(ValueUpdateArgs<string> args)
{
    var amountTextbox = args.Source as TextBox;
    MedicationSelector medSel = null;
    ResetAmountTextBoxValueIfNecessary(args);
    if (IsRealAuxiliary(args))
    {
        medSel = args.FindByIdAndCast<MedicationSelector>(
        _AuxiliariesSelectorIdentifier);
    }
    else
    {
        medSel = args.FindByIdAndCast<MedicationSelector>(
        _MedSelectorPrefix + (amountTextbox.Id.Substring(amountTextbox.Id.Length - 1, 1)));
    }

    if (medSel != null && medSel.Medication != null)
    {
        
        int myValue;
        medSel.Medication.Count = (int.TryParse(amountTextbox.Text, out myValue) && (myValue > 0)) ? myValue : 1; 
    }
}

/// <summary>
/// Rejects a new value by restoring the previous one (Value) when it starts with "0", is not an
/// integer, or lies outside 1 to 10. Examples: "05", "11" and "abc" revert, while "7" stays. An
/// empty value is accepted. The caller holds the suspension, so restoring the text does not run
/// this again.
/// </summary>
private static void ResetAmountTextBoxValueIfNecessary(ValueUpdateArgs<string> args)
{
    var amountTextbox = args.Source as TextBox;
    if (amountTextbox != null)
    {
        if (!string.IsNullOrEmpty(args.NewValue))
        {
            if (args.NewValue.StartsWith("0"))
            {
                amountTextbox.Text = args.Value;
            }
            else
            {
                int intValue;
                if (int.TryParse(args.NewValue, out intValue))
                {
                    amountTextbox.Text = ((intValue > 10) || (intValue < 1)) ? args.Value : args.NewValue;
                }
                else
                {
                    amountTextbox.Text = args.Value;
                }
            }
        }
    }
}


/// <summary>
/// Acts only when the click's source is the ErsatzVO button, compared by id case-sensitively. It
/// then fills the placeholder and writes the status marker.
/// </summary>
private void VOButtonClicked(MouseArgs args)
{
    var systemEntries = new List<SystemEntryType>();
    if (args.Source is Button)
    {
        if (string.Compare(((args.Source as Button)).Id, _ButtonErsatzVerordnung, false) == 0)
        {

            bool initializeErsatzVO = true; // true = pflichtfelder für nichtnutzen eraseartzvo ausfüllen, false = nichts tun
            TriggerErsatzVerordnung(initializeErsatzVO, args);
        }
    }
}

/// <summary>
/// Same as VOButtonClicked, for the §27a button.
/// </summary>
private void SGBV27aButtonClicked(MouseArgs args)
{
    var systemEntries = new List<SystemEntryType>();
    if (args.Source is Button)
    {
        if (string.Compare(((args.Source as Button)).Id, _ButtonSGBV27a, false) == 0)
        {
            bool initializeErsatzVO = true; // true = pflichtfelder für nichtnutzen eraseartzvo ausfüllen, false = nichts tun
            TriggerSGBV27a(initializeErsatzVO, args);
        }
    }
}

/// <summary>
/// Checking the bedarf radio shows an information box and locks taking plans and dosage boxes.
/// Unchecking it unlocks them for slots with a medication. Not guarded by the suspension flag.
/// </summary>
private void BvgBedarfClicked(ValueUpdateArgs<bool> args)
{
    var systemEntries = new List<SystemEntryType>();
    if (args.Source is RadioButton)
    {
        RadioButton button = (args.Source as RadioButton);
        if (string.Compare(button.Id, _BedarfRadioButtonIdentifer, false) == 0)
        {
            if (button.Checked)
            {
                _Service = ServiceManager.GetService<IMessageDialogService>();
                _Service.OkInformation(SR.Caption_Question, "Durch die Auswahl des Kennzeichens 'Sprechstundenbedarf' wird das Rezept ohne Dosierungsangaben erstellt.");
                TriggerBvgBedarf(args, true);
            }
            else
            {
                TriggerBvgBedarf(args, false);
            }
        }
    }
}

private void TriggerErsatzVerordnung(bool initializeErsatzVO, IComponentQueryable args)
{
    TriggerErsatzverordnungMain(initializeErsatzVO, args, ErsatzerordnungType.ErsatzVO);
}

private void TriggerSGBV27a(bool initializeErsatzVO, IComponentQueryable args)
{
    TriggerErsatzverordnungMain(initializeErsatzVO, args, ErsatzerordnungType.SGBV27a);
}

private enum ErsatzerordnungType
{
    ErsatzVO,
    SGBV27a,
}

/// <summary>
/// For each slot with initializeErsatzVO, the medication is cleared. Slot 1 then gets a placeholder
/// Medication whose DisplayText names the chosen kind, and its selector is disabled. Taking plans
/// and dosage boxes are disabled for slot indices 0 and 2, and also cleared when initializing.
/// Initializing writes the Status marker. Both buttons are disabled in every case, until
/// ResetErsatzVO, ResetSGBV27a or unchecking bedarf enables them again.
/// </summary>
private void TriggerErsatzverordnungMain(bool initializeErsatzVO, IComponentQueryable args, ErsatzerordnungType ersatzerordnungType)
{
    for (int pos = 0; pos < 3; pos++)
    {
        var medSelector = args.FindByIdAndCast<MedicationSelector>(_MedicationSelectorIdentifier[pos]);
        if (medSelector != null)
        {
            if (initializeErsatzVO)
            {
                if (medSelector.HasMedication)
                {
                    medSelector.Medication = null;
                }
                if (pos == 0)
                {
                    string ersatzvoName = ersatzerordnungType ==  ErsatzerordnungType.ErsatzVO ? "Ersatzverordnung nach § 31 Absatz 3 Satz 7 SGB V" : "Verordnung im Rahmen der Künstlichen Befruchtung nach §27a SGB V";
                    var med = new Medication();
                    med.DisplayText = ersatzvoName;
                    medSelector.Medication = med;
                    medSelector.Enabled = false;
                }
            }
        }
        if (pos != 1)
        {
            var takingPlanTextbox = args.FindByIdAndCast<TextBox>(_TakingPlanTextboxIdentifier[pos]);
            if (takingPlanTextbox != null)
            {
                if (initializeErsatzVO)
                {
                    takingPlanTextbox.Text = null;
                }
                takingPlanTextbox.Enabled = false;
            }

            var dosVorhCheckbox = args.FindByIdAndCast<CheckBox>(_DosVorhCheckBoxIdentifier[pos]);
            if (dosVorhCheckbox != null)
            {
                if (initializeErsatzVO)
                {
                    dosVorhCheckbox.Checked = false;
                }
                dosVorhCheckbox.Enabled = false;
            }
        }
    }

    if (initializeErsatzVO)
    {
        var statusLabel = args.FindByIdAndCast<Label>("Status");
        // The marker is written into index 5: "1" for the replacement prescription and "2" for
        // §27a. Status texts that are not seven characters long
        // are left as they are.
        if (statusLabel != null && statusLabel.Text.Length == 7)
        {
            // Example: "xxxxx0x" becomes "xxxxx2x" for §27a and "xxxxx1x" for the replacement
            // prescription.
            statusLabel.Text = statusLabel.Text.Substring(0, 5) + (ersatzerordnungType == ErsatzerordnungType.SGBV27a ? "2" : "1") + statusLabel.Text.Substring(6);
        }
    }
    // button deaktivieren
    disableButton(args, _ButtonErsatzVerordnung);
    disableButton(args, _ButtonSGBV27a);
}

/// <summary>
/// lockFields true empties the plans, unchecks the dosage boxes, disables both in all three slots
/// and disables both buttons. false enables the fields only for slots with a medication and enables
/// both buttons again, whatever the Status marker says.
/// </summary>
private void TriggerBvgBedarf(IComponentQueryable args, bool lockFields)
{
    for (int pos = 0; pos < 3; pos++)
    {
        var medSelector = args.FindByIdAndCast<MedicationSelector>(_MedicationSelectorIdentifier[pos]);
        var selectorhasMedication = (medSelector != null && medSelector.HasMedication);

        var takingPlanTextbox = args.FindByIdAndCast<TextBox>(_TakingPlanTextboxIdentifier[pos]);
        if (takingPlanTextbox != null)
        {
            if (lockFields)
            {
                takingPlanTextbox.Text = null;
            }
            takingPlanTextbox.Enabled = (selectorhasMedication && !lockFields);
        }

        var dosVorhCheckbox = args.FindByIdAndCast<CheckBox>(_DosVorhCheckBoxIdentifier[pos]);
        if (dosVorhCheckbox != null)
        {
            if (lockFields)
            {
                dosVorhCheckbox.Checked = false;
            }
            dosVorhCheckbox.Enabled = (selectorhasMedication && !lockFields);
        }
    }
    if (lockFields)
    {
        // button deaktivieren
        disableButton(args, _ButtonErsatzVerordnung);
        disableButton(args, _ButtonSGBV27a);
    }
    else
    {

        // button aktivieren
        enableButton(args, _ButtonErsatzVerordnung);
        enableButton(args, _ButtonSGBV27a);
    }
}

private void disableButton (IComponentQueryable args, string buttonID)
{
    var button = args.FindByIdAndCast<Button>(buttonID);
    if (button != null)
    {
        button.Enabled = false;
    }
}

private void enableButton (IComponentQueryable args, string buttonID)
{
    var button = args.FindByIdAndCast<Button>(buttonID);
    if (button != null)
    {
        button.Enabled = true;
    }
}


/// <summary>
/// Returns true without asking when no slot holds anything, the dispensing textbox shows no text
/// and no aid data exists. Otherwise it returns true only for a Yes answer.
/// </summary>
private bool AskUserToAbolishData(IComponentQueryable queryable)
{
    _Service = ServiceManager.GetService<IMessageDialogService>();
    if (!(ArePresecriptionsAvailable(queryable) || (IsDispensingAvailable(queryable)) || (AreAuxiliariesAvailable(queryable))))
    {
        return true;
    }

    return (_Service.YesNo(SR.Caption_Question, SR.RecipePluginSet_AbolishCurrentData, MessageBoxIcon.Question) == DialogResult.Yes);
}

/// <summary>
/// Asks only when a slot holds a medicament; with none it returns false and nothing is cleared. On
/// No, an interceptor for the radio's state notification is added and the checked radio is flipped
/// back, undoing the switch.
/// </summary>
private bool AskUserToAbolishMedications(IComponentQueryable queryable)
{
    _Service = ServiceManager.GetService<IMessageDialogService>();
    var ret = DialogResult.No;

    if (AreMedicationsAvailable(queryable))
    {
        ret = _Service.YesNo(SR.Caption_Question, SR.RecipePluginSet_AbolishCurrentData, MessageBoxIcon.Question);
        if (ret == DialogResult.No)
        {
            var auxiliariesRadioButton = FindByIdAndCast<RadioButton>(queryable, _AuxiliariesRadioButtonIdentifier);
            if (auxiliariesRadioButton.Checked)
            {
                auxiliariesRadioButton.AddInterceptor(FormElementInterceptorPoints.StateNotification.ToString(),
                                   new Interceptor(true, 2));
                auxiliariesRadioButton.Checked = !auxiliariesRadioButton.Checked;
            }
        }
    }
    return (ret == DialogResult.Yes);
}

/// <summary>
/// Asks only when aid data exists. On No, an unchecked radio is checked again to undo the switch.
/// Returns true only for Yes.
/// </summary>
private bool AskUserToAbolishAuxiliaries(IComponentQueryable queryable)
{
    _Service = ServiceManager.GetService<IMessageDialogService>();
    var ret = DialogResult.No;
    if (AreAuxiliariesAvailable(queryable))
    {
        ret = _Service.YesNo(SR.Caption_Question, SR.RecipePluginSet_AbolishCurrentData, MessageBoxIcon.Question);

        if (ret == DialogResult.No)
        {
            var auxiliariesRadioButton = FindByIdAndCast<RadioButton>(queryable, _AuxiliariesRadioButtonIdentifier);
            if (!auxiliariesRadioButton.Checked)
            {
                auxiliariesRadioButton.Checked = !auxiliariesRadioButton.Checked;
            }
        }
    }

    return (ret == DialogResult.Yes);
}

/// <summary>
/// Sets Medication.Empty on every slot selector found.
/// </summary>
private void ClearAllMedicationSelectors(IComponentQueryable queryable)
{
    foreach (var medicationSelectorId in _MedicationSelectorIdentifier)
    {
        var medSel = FindByIdAndCast<MedicationSelector>(queryable, medicationSelectorId);
        if (medSel != null)
        {
            medSel.Medication = Medication.Empty;
        }
    }
}

/// <summary>
/// True when any slot holds a medicament; used for the discard question when switching to aids.
/// </summary>
private bool AreMedicationsAvailable(IComponentQueryable queryable)
{
    foreach (var medicationSelectorId in _MedicationSelectorIdentifier)
    {
        var medSel = FindByIdAndCast<MedicationSelector>(queryable, medicationSelectorId);
        if (medSel.HasMedication && medSel.Medication.IsMedicament)
        {
            return true;
        }
    }
    return false;
}

/// <summary>
/// True when any slot holds anything at all.
/// </summary>
private bool ArePresecriptionsAvailable(IComponentQueryable queryable)
{
    foreach (var medicationSelectorId in _MedicationSelectorIdentifier)
    {
        var medSel = FindByIdAndCast<MedicationSelector>(queryable, medicationSelectorId);
        if (medSel.HasMedication)
        {
            return true;
        }
    }
    return false;
}

/// <summary>
/// Aid data is a slot holding an aid, a non-empty aid number, an aid on the aid selector, or a
/// non-empty diagnosis text.
/// </summary>
private bool AreAuxiliariesAvailable(IComponentQueryable queryable)
{
    foreach (var medicationSelectorId in _MedicationSelectorIdentifier)
    {
        var medSel = FindByIdAndCast<MedicationSelector>(queryable, medicationSelectorId);
        if (medSel.HasMedication && medSel.Medication.IsAuxilliary)
        {
            return true;
        }
    }

    if (FindByIdAndCast<TextBox>(queryable, _AuxiliariesNumberTextBoxIdentifier).Text != "")
    {
        return true;
    }

    var medSelAux = FindByIdAndCast<MedicationSelector>(queryable, _AuxiliariesSelectorIdentifier);
    if (medSelAux.HasMedication && medSelAux.Medication.IsAuxilliary)
    {
        return true;
    }

    if (FindByIdAndCast<TextBox>(queryable, _DiagnosisTextBoxIdentifier).Text != "")
    {
        return true;
    }


    return false;
}

/// <summary>
/// Counts only when the textbox is visible and has text.
/// </summary>
private static bool IsDispensingAvailable(IComponentQueryable queryable)
{
    var dispensingTextbox = FindByIdAndCast<TextBox>(queryable, _DispensingTextBoxIdentifier);
    return (dispensingTextbox.IsNotNull() && dispensingTextbox.Visible && (!string.IsNullOrEmpty(dispensingTextbox.Text)));
}

private static bool isAuxiliaryChecked(IComponentQueryable args)
{
    var auxiliariesRadioButton = FindByIdAndCast<RadioButton>(args, _AuxiliariesRadioButtonIdentifier);
    return (auxiliariesRadioButton != null && auxiliariesRadioButton.Checked);
}

/// <summary>
/// Real aid mode needs both the checked radio and an aid actually on the aid selector. A checked
/// radio with an empty aid selector does not count, which is why the layout calls use this instead
/// of isAuxiliaryChecked.
/// </summary>
private static bool IsRealAuxiliary(IComponentQueryable args)
{
    var isAux = false;
    if (isAuxiliaryChecked(args))
    {
        var auxiliaryMedicationSelector =
            FindByIdAndCast<MedicationSelector>(args, _AuxiliariesSelectorIdentifier);
        if (auxiliaryMedicationSelector != null && auxiliaryMedicationSelector.HasMedication &&
            auxiliaryMedicationSelector.Medication != null && auxiliaryMedicationSelector.Medication.IsAuxilliary)
        {
            isAux = true;
        }
    }
    return isAux;
}

/// <summary>
/// True when the auxiliary radio is checked and any slot selector holds a medication.
/// </summary>
private static bool IsPcnAuxiliary(IComponentQueryable args)
{
    var isAux = false;
    if (isAuxiliaryChecked(args))
    {
        MedicationSelector pcnMedSelector = null;
        foreach (var medicationSelector in _MedicationSelectorIdentifier)
        {
            pcnMedSelector =
                FindByIdAndCast<MedicationSelector>(args, medicationSelector);
            if (pcnMedSelector != null && pcnMedSelector.HasMedication &&
                pcnMedSelector.Medication != null)
            {
                isAux = true;
                break;
            }
        }
    }
    return isAux;
}

/// <summary>
/// Read by the guarded handlers so they skip their work while another handler or LoadRecipe is
/// changing controls.
/// </summary>
private bool IsPluginExecutionSuspended
{
    get { return _Suspend; }
}

private void SuspendPluginExecution()
{
    _Suspend = true;
}

private void ResumePluginExecution()
{
    _Suspend = false;
}
}
}
