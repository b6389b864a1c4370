using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.Aids;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Dialogs;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Extensibility;
using Dorrezo.Fxr.Extensibility.Dsl;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Interception;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Core.SubView;
using StructureMap;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using Dorrezo.Common;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using DialogResult = System.Windows.Forms.DialogResult;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
    using Medication = Dorrezo.Fxr.Elements.Medication;

    /// <summary>
    /// The cached plugin definitions are bound to this instance's methods, so every form built from
    /// these keys calls into the same instance and shares its fields, such as _Suspend,
    /// _FreeOfChargeBackup, _IsAuxiliariesRecipe and _FormInstanceIds.
    /// </summary>
    public class RecipePluginSet : FormPluginSet
    {
        #region Properties


        /// <summary>
        /// True while a handler runs a multi-step update; the handlers that test it do nothing
        /// instead of reacting to the element changes their own steps cause. It is a plain flag,
        /// not a counter, so the first ResumePluginExecution clears it even if an outer handler set
        /// it.
        /// </summary>
        private bool IsPluginExecutionSuspended
        {
            get
            {
                return _Suspend;
            }
        }

        #endregion

        #region 

        /// <summary>
        /// Number written into the "Kassennummer" label at print time when
        /// HasToReplacePatientIkNumber holds. Before saving, HasToReplaceAlternativeIkNumber looks
        /// for this exact text and puts the patient's own card IK back, so the printout shows this
        /// value while the saved label carries the card value.
        /// </summary>
        private const string AlternativeHealthInsuranceNumber = "108095250";

        /// <summary>
        /// Each key pairs a template unique name with the date its layout becomes valid; the same
        /// name with another date is a different key, so each plugin below reaches only the
        /// versions it is cached for. Some keys reuse shared definitions instead of being built
        /// here.
        /// </summary>
        private static readonly FormResolutionKey BtmRecipe2006 = new FormResolutionKey("DORREZO_DE_RezeptBTM", new DateTime(2006, 1, 1));
        private static readonly FormResolutionKey BtmRecipe2010 = new FormResolutionKey("DORREZO_DE_RezeptBTM", new DateTime(2010, 1, 1));
        private static readonly FormResolutionKey BtmRecipe2013 = FormularDefinitions.MusterBTMRezept;
        private static readonly FormResolutionKey BtmRecipe2020 = FormularDefinitions.MusterBTMRezept_Rev1;
        private static readonly FormResolutionKey GreenRecipe2006 = new FormResolutionKey("DORREZO_DE_RezeptGruen", new DateTime(2006, 1, 1));
        private static readonly FormResolutionKey GreenRecipe2010 = new FormResolutionKey("DORREZO_DE_RezeptGruen", new DateTime(2010, 1, 1));
        private static readonly FormResolutionKey QuerRecipe2006 = new FormResolutionKey("DORREZO_DE_RezeptPrivat", new DateTime(2006, 1, 1));
        private static readonly FormResolutionKey QuerRecipe2010 = FormularDefinitions.MusterPRezept;
        private static readonly FormResolutionKey QuerRecipe2020 = FormularDefinitions.MusterPRezept_Rev1;
        private static readonly FormResolutionKey HochRecipe2012 = new FormResolutionKey("CO_DE_RezeptPrivat", new DateTime(2012, 10, 1));

        /// <summary>
        /// Contract identifier placed into the request built by
        /// CreatePatientParticipationInfoRequest.
        /// </summary>
        private const string VALRODEXBadenWürttembergHausarztvertragContractName = "AWH_01";
        /// <summary>
        /// Contract identifier placed into the request built by
        /// CreateAOKFANPPPPatientParticipationInfoRequest; it is also one of the case labels in
        /// HasToReplacePatientIkNumber that demand full participation.
        /// </summary>
        private const string AOKFANPPPBWContractName = "VALRODEX_FA_NPPP_BW";


        /// <summary>
        /// All twelve templates this set handles. The load, close, print, medication-selector,
        /// amount, taking-plan, DosVorhJa and the two button-click plugins are cached for every
        /// entry, while the accident, aut-idem, frequency, insert-button, before-saving and saved
        /// plugins use hand-picked subsets. IsReadOnlyRecipeForm also uses this list to tell recipe
        /// sub-views from other forms.
        /// </summary>
        private readonly FormResolutionKey[] _FormResolutionKeys = new FormResolutionKey[]
        {
            BtmRecipe2006,
            BtmRecipe2010,
            BtmRecipe2013,
            BtmRecipe2020,
            GreenRecipe2006,
            GreenRecipe2010,
            QuerRecipe2006,
            QuerRecipe2010,
            QuerRecipe2020,
            HochRecipe2012,
            FormularDefinitions.Rezept_SSB,
            FormularDefinitions.Rezept_SSB_Rev1
        };

        /// <summary>
        /// Instance ids of sub-views SubViewLoaded has already seen, so search windows are added
        /// only once per form instance; OnRecipeClosed removes the id when the form is disposed.
        /// </summary>
        private readonly IList<string> _FormInstanceIds = new List<string>();

        /// <summary>
        /// Joined with a row digit to reach the aut-idem check box of a medication row, e.g.
        /// "autIdem" + "2".
        /// </summary>
        private const string _AutIdemCheckBoxPrefix = "autIdem";
        /// <summary>
        /// Eight amount boxes, one per medication selector; their ids end in the same digit as the
        /// matching "medSel" id.
        /// </summary>
        private readonly string[] _AmountTextBoxIdentifier = new string[]
        {
            "menge1",
            "menge2",
            "menge3",
            "menge4",
            "menge5",
            "menge6",
            "menge7",
            "menge8"
        };
        /// <summary>
        /// Only rows 1 to 3 have an aut-idem check box; UpdateAutIdemStateOfAllMedication walks the
        /// same range with a counter from 1 to 3.
        /// </summary>
        private readonly string[] _AutIdemIdentifier = new string[]
        {
            "autIdem1",
            "autIdem2",
            "autIdem3"
        };
        /// <summary>
        /// Eight selector ids. Loops that index the three-entry arrays in step with this one stop
        /// at 3 (VerifyDosageInstruction, TriggerErsatzverordnungMain); the other loops derive the
        /// partner id from the last character of the selector id, which only works for single-digit
        /// suffixes.
        /// </summary>
        private static readonly string[] _MedicationSelectorIdentifier = new string[]
        {
            "medSel1",
            "medSel2",
            "medSel3",
            "medSel4",
            "medSel5",
            "medSel6",
            "medSel7",
            "medSel8",
        };
        /// <summary>
        /// Taking-plan text boxes exist for rows 1 to 3 only; code that builds ids for rows 4 to 8
        /// depends on its null checks.
        /// </summary>
        private static readonly string[] _TakingPlanTextboxIdentifier = new string[]
        {
            "einnahmeplan1",
            "einnahmeplan2",
            "einnahmeplan3"
        };
        private const string _AmountTextBoxPrefix = "menge";
        private const string _TakingPlanTextBoxPrefix = "einnahmeplan";
        /// <summary>
        /// A checked DosVorhJa box stands in for the taking-plan text: VerifyDosageInstruction
        /// accepts either a non-empty plan or a checked box, and checking it clears the
        /// Medication's TakingPlan.
        /// </summary>
        private static readonly string[] _DosVorhCheckBoxIdentifier = new string[]
        {
            "DosVorhJa1",
            "DosVorhJa2",
            "DosVorhJa3",
        };
        private const string _DosVorhCheckBoxPrefix = "DosVorhJa";
        /// <summary>
        /// Frequency combo boxes take the place of the taking-plan text boxes when a selector holds
        /// an individual order; only rows 1 to 3 have one.
        /// </summary>
        private readonly string[] _FrequencyComboBoxesIdentifier = new string[]
        {
            "haufigkeit1",
            "haufigkeit2",
            "haufigkeit3",
        };

        private const string _FrequencyComboBoxesPrefix = "haufigkeit";

        /// <summary>
        /// The "Datum" id is looked up first as a Label and, if none is found, as a DateTimePicker;
        /// the result is the date used by the contract checks in HasToReplacePatientIkNumber.
        /// </summary>
        private const string _CreationDateLabelIdentifier = "Datum";
        private const string _MedSelectorPrefix = "medSel";
        private const string _ChangeRecipetypeButtonIdentifier = "recipeTypeButton";
        private const string _DayOfAccidentDateTimePickerIdentifier = "unfalltag";
        private const string _CompanyOfAccidentTextboxIdentifier = "unfallbetrieb";
        private const string _AccidentAtWorkRadioButtonIdentifier = "arbeitsunfall";
        private const string _AccidentRadioButtonIdentifier = "unfall";
        private const string _DispensingTextBoxIdentifier = "rezeptur";
        private const string _PurchaserLabelIdentifier = "KrankenkassenName";
        /// <summary>
        /// This id and the insurer text box and label ids below all share the value
        /// "unfallversicherungstraeger"; the type given to FindByIdAndCast decides whether the text
        /// box or the label is meant.
        /// </summary>
        private const string _PurchaserBGLabelIdentifier = "unfallversicherungstraeger";
        private const string _PurchaserTextboxIdentifier = "unfallversicherungstraeger";
        private const string _HealthInsuranceNumberLabelIdentifier = "Kassennummer";
        private const string _AuxiliariesRadioButtonIdentifier = "hilfsmittel";
        private const string _SerumRadioButtonIdentifier = "impfstoff";
        private const string _FreeOfChargeRadioButtonIdentifier = "frei";
        private const string _NotFreeOfChargeRadioButtonIdentifier = "pflicht";
        private const string _WopLabelIdentifier = "WOP";
        private const string _BedarfRadioButtonIdentifer = "bedarf";
        private const string _UnfallversicherungsTraegerTextBoxIdentifer = "unfallversicherungstraeger";
        private const string _UnfallversicherungsTraegerBGLabelIdentifer = "unfallversicherungstraeger";
        private const string _BegrPflichtCheckBoxIdentifer = "begrPflicht";
        private const string _NoctuCheckBoxIdentifer = "noctu";
        private const string _SonstigesCheckBoxButtonIdentifer = "sonstiges";
        private const string _BvgRadioButtonIdentifier = "bvg";
        /// <summary>
        /// Fallback selection for the frequency combo boxes and the taking plan written into an
        /// individual order whose plan is empty or not among the combo items.
        /// </summary>
        private const string _TakingPlanNoValue = "Kein";
        private const string _ButtonErsatzVerordnung = "btnErsatzVO";
        private const string _ButtonSGBV27a = "btnSGBV27a";
        /// <summary>
        /// Amount shown in a row without medication; it matches the literal 1 that
        /// ChangeAmountOfTheCorrespondingMedication stores when the text does not parse to a
        /// positive number.
        /// </summary>
        private const string _DefaultAmountValue = "1";
        /// <summary>
        /// Display texts of the placeholder medication put into the first selector by
        /// TriggerErsatzverordnungMain; the first is used for the replacement-prescription button,
        /// the second for the §27a button.
        /// </summary>
        private const string _ErsatzVOText = "Ersatzverordnung nach § 31 Absatz 3 Satz 7 SGB V";
        private const string _SGBV27aText = "Verordnung im Rahmen der Künstlichen Befruchtung nach §27a SGB V";


        /// <summary>
        /// Free-of-charge radio state captured at load. When the accident-at-work radio is cleared
        /// later, "pflicht" is re-checked only if "frei" was not checked at load, so a form loaded
        /// as free stays free.
        /// </summary>
        private bool _FreeOfChargeBackup;
        /// <summary>
        /// Reassigned from ServiceManager at the start of each Ask method before it is used.
        /// </summary>
        private IMessageDialogService _Service;
        /// <summary>
        /// Auxiliaries radio state captured by SaveRecipeType at load, after load may have
        /// unchecked the radio for dispensing mode; SubViewLoaded passes it to the aid search
        /// service and its negation to the medication search service.
        /// </summary>
        private bool _IsAuxiliariesRecipe;
        /// <summary>
        /// Backing field of IsPluginExecutionSuspended, written only by SuspendPluginExecution and
        /// ResumePluginExecution.
        /// </summary>
        private bool _Suspend;

        /// <summary>
        /// True while the code itself writes a taking-plan text box or a DosVorhJa check box, so
        /// that the change plugin of the other element skips its echo. Being static, it is shared
        /// by every instance and every open form.
        /// </summary>
        private static bool _SetByPrg;

        #endregion

        #region Overrides of FormPluginSet

        /// <summary>
        /// Each Register method only caches definitions with the form service before
        /// base.OnInitialize runs. RegisterLoadPlugin and RegisterInstertButtonPlugin both attach
        /// to the form-loaded point for some keys, so those forms run two load handlers.
        /// </summary>
        protected override void OnInitialize(IFormFactoryService formService)
        {
            RegisterLoadPlugin(formService);
            RegisterClosePlugin(formService);
            RegisterPrintingPlugin(formService);
            RegisterInstertButtonPlugin(formService);
            RegisterMedicationSelectorStateChangePlugin(formService);
            RegisterAccidentAtWorkRadioButtonStateChangePlugin(formService);
            RegisterAutIdemCheckboxStateChangePlugin(formService);
            RegisterAmountTextBoxStateChangePlugin(formService);
            RegisterTakingPlanTextboxStateChangePlugin(formService);
            RegisterDosVorhCheckBoxStateChangePlugin(formService);
            RegisterFrequencyComboBoxStateChangePlugin(formService);
            RegisterBeforeSavingPlugin(formService);
            RegisterOnSavedPlugin(formService);
            RegisterErsatzVOButtonClicked(formService);
            RegisterSGBV27aButtonClicked(formService);
            base.OnInitialize(formService);
        }

        /// <summary>
        /// Builds one form-loaded definition for OnRecipeLoaded and caches the same installer under
        /// every key.
        /// </summary>
        private void RegisterLoadPlugin(IFormFactoryService formService)
        {
            IPluginContextInstaller loadPluginDefinition = At.FormLoadedPluginPoint().Plugin((Action<FormEventArgs>)OnRecipeLoaded);
            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, loadPluginDefinition);
            }
        }

        /// <summary>
        /// Caches the disposing plugin under every key so each closed recipe removes its tracked id
        /// and the sub-view handler.
        /// </summary>
        private void RegisterClosePlugin(IFormFactoryService formService)
        {
            IPluginContextInstaller closedPluginDefinition = At.FormDisposingPluginPoint().Plugin((Action<FormEventArgs>)OnRecipeClosed);
            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, closedPluginDefinition);
            }
        }

        /// <summary>
        /// Caches the printing plugin under every key; OnRecipePrinting itself decides per form
        /// whether to show the repeat dialog or check dosages.
        /// </summary>
        private void RegisterPrintingPlugin(IFormFactoryService formService)
        {
            IPluginContextInstaller closedPluginDefinition = At.FormPrintingPluginPoint().Plugin((Action<FormEventArgs>)OnRecipePrinting);
            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, closedPluginDefinition);
            }
        }

        /// <summary>
        /// Builds a separate definition per selector id and caches each under every key, giving 8
        /// ids × 12 keys = 96 cache entries, all calling OnMedicationSelectorChange.
        /// </summary>
        private void RegisterMedicationSelectorStateChangePlugin(IFormFactoryService formService)
        {
            foreach (string identifier in _MedicationSelectorIdentifier)
            {
                IPluginContextInstaller medicationSelectorStateChangedPluginDefinition = At.StateChangedPluginPoint().OnMedicationSelector(identifier)
                    .Plugin((Action<ValueUpdateArgs<Medication>>)OnMedicationSelectorChange);
                foreach (FormResolutionKey key in _FormResolutionKeys)
                {
                    formService.CachePlugin(key, medicationSelectorStateChangedPluginDefinition);
                }
            }
        }

        /// <summary>
        /// The accident-at-work radio reaction is cached only for the four BTM keys; on other
        /// templates a change of that radio reaches no handler here.
        /// </summary>
        private void RegisterAccidentAtWorkRadioButtonStateChangePlugin(IFormFactoryService formService)
        {
            IPluginContextInstaller radioButtonStateChangedPluginDefinition = At.StateChangedPluginPoint().OnRadioButton(_AccidentAtWorkRadioButtonIdentifier)
                .Plugin((Action<ValueUpdateArgs<bool>>)OnAccidentAtWorkRadioButtonChange);
            formService.CachePlugin(BtmRecipe2006, radioButtonStateChangedPluginDefinition);
            formService.CachePlugin(BtmRecipe2010, radioButtonStateChangedPluginDefinition);
            formService.CachePlugin(BtmRecipe2013, radioButtonStateChangedPluginDefinition);
            formService.CachePlugin(BtmRecipe2020, radioButtonStateChangedPluginDefinition);
        }

        /// <summary>
        /// Aut-idem changes are cached for the BTM, Quer and Hoch keys, but not for the green
        /// recipe keys or the two SSB keys.
        /// </summary>
        private void RegisterAutIdemCheckboxStateChangePlugin(IFormFactoryService formService)
        {
            foreach (string identifier in _AutIdemIdentifier)
            {
                IPluginContextInstaller checkBoxStateChangedPluginDefinition = At.StateChangedPluginPoint().OnCheckbox(identifier)
                    .Plugin((Action<ValueUpdateArgs<bool>>)OnAutIdemCheckboxChange);
                formService.CachePlugin(BtmRecipe2006, checkBoxStateChangedPluginDefinition);
                formService.CachePlugin(BtmRecipe2010, checkBoxStateChangedPluginDefinition);
                formService.CachePlugin(BtmRecipe2013, checkBoxStateChangedPluginDefinition);
                formService.CachePlugin(BtmRecipe2020, checkBoxStateChangedPluginDefinition);
                formService.CachePlugin(QuerRecipe2006, checkBoxStateChangedPluginDefinition);
                formService.CachePlugin(QuerRecipe2010, checkBoxStateChangedPluginDefinition);
                formService.CachePlugin(QuerRecipe2020, checkBoxStateChangedPluginDefinition);
                formService.CachePlugin(HochRecipe2012, checkBoxStateChangedPluginDefinition);
            }
        }

        /// <summary>
        /// Every amount box id is registered under every key, so typing into any of the eight rows
        /// updates the matching Medication count.
        /// </summary>
        private void RegisterAmountTextBoxStateChangePlugin(IFormFactoryService formService)
        {
            foreach (string identifier in _AmountTextBoxIdentifier)
            {
                IPluginContextInstaller txtBoxStateChangedPluginDefinition = At.StateChangedPluginPoint().OnTextBox(identifier)
                    .Plugin((Action<ValueUpdateArgs<string>>)OnAmountTextBoxSelectorChange);
                foreach (FormResolutionKey key in _FormResolutionKeys)
                {
                    formService.CachePlugin(key, txtBoxStateChangedPluginDefinition);
                }
            }
        }

        /// <summary>
        /// Taking-plan text changes are registered for rows 1 to 3 under every key.
        /// </summary>
        private void RegisterTakingPlanTextboxStateChangePlugin(IFormFactoryService formService)
        {
            foreach (string identifier in _TakingPlanTextboxIdentifier)
            {
                IPluginContextInstaller txtBoxStateChangedPluginDefinition = At.StateChangedPluginPoint().OnTextBox(identifier)
                    .Plugin((Action<ValueUpdateArgs<string>>)OnTakingPlanTextboxChange);
                foreach (FormResolutionKey key in _FormResolutionKeys)
                {
                    formService.CachePlugin(key, txtBoxStateChangedPluginDefinition);
                }
            }
        }

        /// <summary>
        /// DosVorhJa check box changes are registered for rows 1 to 3 under every key.
        /// </summary>
        private void RegisterDosVorhCheckBoxStateChangePlugin(IFormFactoryService formService)
        {
            foreach (string identifier in _DosVorhCheckBoxIdentifier)
            {
                IPluginContextInstaller checkBoxStateChangedPluginDefinition = At.StateChangedPluginPoint().OnCheckbox(identifier)
                    .Plugin((Action<ValueUpdateArgs<bool>>)OnDosVorhJCheckboxChange);
                foreach (FormResolutionKey key in _FormResolutionKeys)
                {
                    formService.CachePlugin(key, checkBoxStateChangedPluginDefinition);
                }
            }
        }

        /// <summary>
        /// Frequency combo changes are cached for the green, Quer and Hoch keys only; the BTM and
        /// SSB templates get no frequency plugin.
        /// </summary>
        private void RegisterFrequencyComboBoxStateChangePlugin(IFormFactoryService formService)
        {
            foreach (string identifier in _FrequencyComboBoxesIdentifier)
            {
                IPluginContextInstaller comboBoxStateChangedPluginDefinition = At.StateChangedPluginPoint().OnCombobox(identifier)
                    .Plugin((Action<ValueUpdateArgs<string>>)OnFrequencyComboBoxChange);
                formService.CachePlugin(GreenRecipe2006, comboBoxStateChangedPluginDefinition);
                formService.CachePlugin(QuerRecipe2006, comboBoxStateChangedPluginDefinition);
                formService.CachePlugin(GreenRecipe2010, comboBoxStateChangedPluginDefinition);
                formService.CachePlugin(QuerRecipe2010, comboBoxStateChangedPluginDefinition);
                formService.CachePlugin(QuerRecipe2020, comboBoxStateChangedPluginDefinition);
                formService.CachePlugin(HochRecipe2012, comboBoxStateChangedPluginDefinition);
            }
        }

        /// <summary>
        /// A second form-loaded plugin that inserts the mode switch button, cached only for Quer,
        /// green and Hoch keys, so BTM and SSB templates never get that button.
        /// </summary>
        private void RegisterInstertButtonPlugin(IFormFactoryService formService)
        {
            IPluginContextInstaller recipePluginDefinition = At.FormLoadedPluginPoint().Plugin((Action<FormEventArgs>)AddChangeRecipeMedicationTypeButton);
            formService.CachePlugin(QuerRecipe2006, recipePluginDefinition);
            formService.CachePlugin(GreenRecipe2006, recipePluginDefinition);
            formService.CachePlugin(QuerRecipe2010, recipePluginDefinition);
            formService.CachePlugin(QuerRecipe2020, recipePluginDefinition);
            formService.CachePlugin(GreenRecipe2010, recipePluginDefinition);
            formService.CachePlugin(HochRecipe2012, recipePluginDefinition);
        }

        /// <summary>
        /// Cached only for BtmRecipe2010, BtmRecipe2013 and BtmRecipe2020, the same three keys
        /// IsKvOrBtmRecipe accepts, so the IK swap-back before saving runs on exactly the templates
        /// where the print-time swap can happen.
        /// </summary>
        private static void RegisterBeforeSavingPlugin(IFormFactoryService formService)
        {
            IPluginContextInstaller beforeSavingPluginDefinition = At.FormBeforeSavingPluginPoint().Plugin((Action<FormEventArgs>)OnBeforeSaving);
            formService.CachePlugin(BtmRecipe2010, beforeSavingPluginDefinition);
            formService.CachePlugin(BtmRecipe2013, beforeSavingPluginDefinition);
            formService.CachePlugin(BtmRecipe2020, beforeSavingPluginDefinition);
        }

        /// <summary>
        /// The saved plugin covers all four BTM keys, including BtmRecipe2006, which has no
        /// before-saving plugin.
        /// </summary>
        private static void RegisterOnSavedPlugin(IFormFactoryService formService)
        {
            IPluginContextInstaller onSavedPluginDefinition = At.FormSavedPluginPoint().Plugin((Action<FormEventArgs>)OnSaved);
            formService.CachePlugin(BtmRecipe2006, onSavedPluginDefinition);
            formService.CachePlugin(BtmRecipe2010, onSavedPluginDefinition);
            formService.CachePlugin(BtmRecipe2013, onSavedPluginDefinition);
            formService.CachePlugin(BtmRecipe2020, onSavedPluginDefinition);
        }

        /// <summary>
        /// Click definitions are cached under every key; VOButtonClicked checks the source id again
        /// before acting.
        /// </summary>
        private void RegisterErsatzVOButtonClicked(IFormFactoryService formService)
        {
            IPluginContextInstaller buttonClickedDefinition = At.MouseClickPluginPoint().OnButton(_ButtonErsatzVerordnung)
                .Plugin((Action<MouseArgs>)VOButtonClicked);
            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, buttonClickedDefinition);
            }
        }

        /// <summary>
        /// Same pattern as the replacement-prescription button, dispatching to
        /// SGBV27aButtonClicked.
        /// </summary>
        private void RegisterSGBV27aButtonClicked(IFormFactoryService formService)
        {
            IPluginContextInstaller buttonClickedDefinition = At.MouseClickPluginPoint().OnButton(_ButtonSGBV27a)
                .Plugin((Action<MouseArgs>)SGBV27aButtonClicked);
            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                formService.CachePlugin(key, buttonClickedDefinition);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// plugin: Before saving
        /// </summary>
        /// <param name="args"></param>
        private static void OnBeforeSaving(FormEventArgs args)
        {
            // Runs before saving so the label holding AlternativeHealthInsuranceNumber from
            // printing is turned back into the patient's IK before the form data is stored.
            ReplaceAlternativeIkNumberIfNecessary(args);
        }

        /// <summary>
        /// plugin: Saved
        /// </summary>
        /// <param name="args"></param>
        private static void OnSaved(FormEventArgs args)
        {
            // The explicit cast throws if Identity is some other type; a null identity skips the
            // step. The treatment contact on the current patient's current Scheine gets the date
            // part of the record's creation time as both dates.
            ReferenceRecord rr = (ReferenceRecord)args.Identity;
            if (rr != null)
            {
                ILeistungsvergabeService leistungsService = ServiceManager.GetService<ILeistungsvergabeService>();
                // Guard stops here when the service cannot be resolved, before the call below
                // would use it.
                Guard.ArgumentNotNull(leistungsService, "leistungsService");
                leistungsService.CreateNewBehandlungsKontaktOnCurrentScheineOfCurrentPatient(rr.DateCreated.Date, rr.DateCreated.Date);

            }
        }

        /// <summary>
        /// plugin: Close
        /// </summary>
        /// <param name="args"></param>
        private void OnRecipeClosed(FormEventArgs args)
        {
            // Forgetting the id lets SubViewLoaded handle a form with that id again; the
            // SubViewLoaded delegate registered by OnRecipeLoaded is deregistered on each close of
            // a recipe form.
            _FormInstanceIds.Remove(args.InstanceId);
            DeregisterSubViewLoadedEventHandler();
        }

        private void DeregisterSubViewLoadedEventHandler()
        {
            // The layout manager is resolved through StructureMap's ObjectFactory on each call.
            ISubViewLayoutManager layoutManager = ObjectFactory.GetInstance<ISubViewLayoutManager>();
            layoutManager.DeregisterSubViewLoadedEventHandler(SubViewLoaded);
        }

        /// <summary>
        /// plugin: Formular: Loaded
        /// </summary>
        /// <param name="args"></param>
        private void OnRecipeLoaded(FormEventArgs args)
        {
            // Suspends first so edits made during setup don't trigger the handlers that test the
            // flag. Later steps read what earlier ones set: dispensing visibility decides the
            // aut-idem, serum and auxiliaries states, CheckForBGSchein can check the radio
            // IsAccidentAtWorkChecked reads, and SaveRecipeType reads the auxiliaries radio after
            // it may have been unchecked.
            SuspendPluginExecution();
            MakeDispensingTextBoxVisibleIfNecessary(args);
            ChangeEnabledStateOfAllAutIdemCheckboxes(args);
            UpdateAutIdemStateOfAllMedication(args);
            ChangeCheckStateOfTheBvgIfNecessary(args);
            ChangeEnableStateOfTheSerumRadioButton(args);
            ChangeEnableStateOfTheAuxiliariesRadioButton(args);
            CheckForBGSchein(args);
            CheckPrivateRBTMRecipe(args);
            // With accident at work checked, the insurer element replaces the fund name and IK
            // label without clearing the saved insurer text, and the WOP label is hidden.
            if (IsAccidentAtWorkChecked(args))
            {
                ChangeVisibleStateOfHealthInsuranceFundElements(args, true, false);
                ChangeVisibleStateOfWopLabel(args, true);
            }

            ChangeEnableStateOfTheAccidentControls(args);
            ChangeEnableStateOfAmountTextBoxesWhenMedicationIsAvailable(args);
            EnableSelectorTakingPlanTextBoxesWhenMedicationIsAvailable(args);
            EnableSelectorFrequencyComboBoxesWhenMedicationIsAvailable(args);
            // SubViewLoaded reads _IsAuxiliariesRecipe, which SaveRecipeType sets below.
            RegisterSubViewLoadedEventHandler();
            SaveNotFreeOfChargeState(args);
            SaveRecipeType(args);
            // A saved status code restores the locked layout of a replacement or §27a prescription
            // without clearing its rows again.
            HandleErsatzVO(args);
            HandleSGBV27a(args);
            ResumePluginExecution();
        }
        /// <summary>
        /// Reads "Status" from the data context, which is cast to KeyedDataContainer and throws if
        /// it is another type.
        /// </summary>
        private void HandleErsatzVO(FormEventArgs args)
        {
            var medDataContainer = args.DataContext;
            string pcnStatus = medDataContainer != null ? ((KeyedDataContainer)medDataContainer).GetData("Status") : null;


            // Only a seven-character code whose sixth character (index 5) is "1" matches:
            // "0000010" does, "0000020" and the six-character "000001" don't. Passing false leaves
            // the rows' content alone and only disables the taking-plan and DosVorhJa controls of
            // rows 1 and 3 and both buttons.
            if (!string.IsNullOrEmpty(pcnStatus) && pcnStatus.Length == 7 && string.Compare(pcnStatus.Substring(5, 1), "1", true) == 0)
            {
                bool initializeErsatzVO = false;
                TriggerErsatzVerordnung(initializeErsatzVO, args);
            }
        }

        /// <summary>
        /// Same check as HandleErsatzVO, with "2" at index 5.
        /// </summary>
        private void HandleSGBV27a(FormEventArgs args)
        {
            var medDataContainer = args.DataContext;
            string pcnStatus = medDataContainer != null ? ((KeyedDataContainer)medDataContainer).GetData("Status") : null;


            // With initialize set to false, TriggerErsatzverordnungMain only disables controls and
            // both buttons; the prescription type it receives matters only for the status rewrite,
            // which false skips.
            if (!string.IsNullOrEmpty(pcnStatus) && pcnStatus.Length == 7 && string.Compare(pcnStatus.Substring(5, 1), "2", true) == 0)
            {
                bool initializeErsatzVO = false;
                TriggerErsatzVerordnung(initializeErsatzVO, args);
            }
        }

        /// <summary>
        /// Keeps the auxiliaries radio state for SubViewLoaded; a form without that radio leaves
        /// the previous value in place.
        /// </summary>
        private void SaveRecipeType(FormEventArgs args)
        {
            RadioButton rbAux = FindByIdAndCast<RadioButton>(args, _AuxiliariesRadioButtonIdentifier);
            if (rbAux.IsNotNull())
            {
                _IsAuxiliariesRecipe = rbAux.Checked;
            }
        }

        private static void CheckPrivateRBTMRecipe(FormEventArgs args)
        {
            // Compares only the unique name, not the valid-from date, so every version sharing
            // that name takes this branch.
            if (args.Form.UniqueName.Equals(BtmRecipe2013.UniqueName))
            {
                // A private or IGeL Schein relabels the purchaser label; other Schein types keep
                // the template text.
                PrivatSchein p = args.BindingContext.Get<Schein>() as PrivatSchein;
                IGELSchein g = args.BindingContext.Get<Schein>() as IGELSchein;

                if (p != null || g != null)
                {
                    Label plabel = args.FindByIdAndCast<Label>(_PurchaserLabelIdentifier);
                    if (plabel != null)
                    {
                        plabel.Text = "P r i v a t";
                    }
                }

            }
            else if (args.Form.UniqueName.Equals(QuerRecipe2010.UniqueName)) // RezeptPrivat (2010)
            {

                // For the private recipe, an emergency contract type shows its display text, any
                // other private Schein shows the spaced label.
                PrivatSchein p = args.BindingContext.Get<Schein>() as PrivatSchein;

                if (p != null)
                {
                    Label plabel = args.FindByIdAndCast<Label>(_PurchaserLabelIdentifier);
                    if (plabel != null)
                    {
                        if (p.Vertragsart == VertragsartPrivat.Notfall)
                        {
                            plabel.Text = p.Vertragsart.GetDisplayText();
                        }
                        else
                            plabel.Text = "P r i v a t";
                    }
                }

            }
        }

        private static void ChangeCheckStateOfTheBvgIfNecessary(FormEventArgs args)
        {
            // A BVG or BG cost bearer checks the bvg radio; nothing here unchecks it for other
            // Scheine.
            Schein schein = args.BindingContext.Get<Schein>();
            if (schein != null)
            {
                if (schein.FK4106 == Ktab.BVG || schein.FK4106 == Ktab.BG)
                {
                    RadioButton rbBvg = FindByIdAndCast<RadioButton>(args, _BvgRadioButtonIdentifier);
                    if (rbBvg != null)
                    {
                        rbBvg.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Captured after the load steps above, so the backup reflects any change they made to the
        /// "frei" radio.
        /// </summary>
        private void SaveNotFreeOfChargeState(FormEventArgs args)
        {
            RadioButton rbFreeOfCharge = FindByIdAndCast<RadioButton>(args, _FreeOfChargeRadioButtonIdentifier);
            if (rbFreeOfCharge != null)
            {
                _FreeOfChargeBackup = rbFreeOfCharge.Checked;
            }
        }

        /// <summary>
        /// Registered on each recipe load; the handler itself filters forms by instance id.
        /// </summary>
        private void RegisterSubViewLoadedEventHandler()
        {
            ISubViewLayoutManager layoutManager = ObjectFactory.GetInstance<ISubViewLayoutManager>();
            layoutManager.RegisterSubViewLoadedEventHandler(SubViewLoaded);
        }

        private void SubViewLoaded(object sender, EventArgs args)
        {
            // Each form instance is handled once; its id is recorded even when the form is
            // read-only or not a recipe, so later loads of that instance are ignored as well.
            IFormView formView = sender as IFormView;
            if (formView != null && !_FormInstanceIds.Contains(formView.InstanceId))
            {
                _FormInstanceIds.Add(formView.InstanceId);
                if (!IsReadOnlyRecipeForm(formView))
                {
                    // The "as SubView" casts yield null for other IFormView types; both search
                    // services get the view key, with the auxiliaries flag deciding which one
                    // receives true.
                    ServiceManager.GetService<IMedicationService>().AddNewSearchWindowToSubView(formView as SubView, formView.Key, !_IsAuxiliariesRecipe);
                    ServiceManager.GetService<IAidService>().AddNewSearchWindowToSubView(formView as SubView, formView.Key, _IsAuxiliariesRecipe, formView.DateCreated);
                }
            }
        }

        /// <summary>
        /// Builds a key from the view's unique name and valid-from date. Views of templates outside
        /// _FormResolutionKeys count as read-only, so they get no search windows; for listed
        /// templates the view's own IsReadOnly decides.
        /// </summary>
        private bool IsReadOnlyRecipeForm(IFormView formView)
        {
            FormResolutionKey formKey = new FormResolutionKey(formView.UniqueName, formView.ValidFrom);
            foreach (FormResolutionKey key in _FormResolutionKeys)
            {
                if (key.Equals(formKey))
                {
                    return formView.IsReadOnly;
                }
            }

            return true;
        }

        /// <summary>
        /// Saved text in the dispensing box means the form was stored in dispensing mode. The
        /// helpers toggle rather than set, so this restores that mode only when the template starts
        /// with the box hidden and the selectors visible.
        /// </summary>
        private void MakeDispensingTextBoxVisibleIfNecessary(IComponentQueryable queryable)
        {
            TextBox txt = FindByIdAndCast<TextBox>(queryable, _DispensingTextBoxIdentifier);
            if (txt != null)
            {
                if (!string.IsNullOrEmpty(txt.Text))
                {
                    ChangeVisibleStateOfTheDispensingTextBox(queryable);
                    ChangeVisibleStateOfAllMedicationSelectors(queryable);
                    ChangeVisibleStateOfAllTakingPlanTextboxes(queryable, false);
                    ChangeVisibleStateOfAllDosVorhJCheckBoxes(queryable, false);
                    // That helper changes only the first three amount boxes.
                    ChangeVisibleStateOfAllAmountTextboxes(queryable, false);
                }
            }
        }

        /// <summary>
        /// Nothing changes unless the date picker, company box and radio all exist. Clearing the
        /// radio also empties the date and company, so switching accident at work off and on again
        /// loses earlier entries.
        /// </summary>
        private static void ChangeEnableStateOfTheAccidentControls(IComponentQueryable args)
        {
            DateTimePicker dp = FindByIdAndCast<DateTimePicker>(args, _DayOfAccidentDateTimePickerIdentifier);
            TextBox txtCompanyOfAccident = FindByIdAndCast<TextBox>(args, _CompanyOfAccidentTextboxIdentifier);
            RadioButton rb = FindByIdAndCast<RadioButton>(args, _AccidentAtWorkRadioButtonIdentifier);

            if (rb != null && dp != null && txtCompanyOfAccident != null)
            {
                if (rb.Checked)
                {
                    dp.Enabled = true;
                    txtCompanyOfAccident.Enabled = true;
                }
                else
                {
                    dp.Enabled = false;
                    dp.SelectedDate = null;
                    txtCompanyOfAccident.Enabled = false;
                    txtCompanyOfAccident.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Partner ids come from the selector's last character, e.g. "medSel5" → "menge5". A row
        /// with medication shows the Medication's Count and is enabled only if its selector is
        /// enabled; an empty row shows "1" and is disabled.
        /// </summary>
        private void ChangeEnableStateOfAmountTextBoxesWhenMedicationIsAvailable(IComponentQueryable args)
        {
            foreach (string identifier in _MedicationSelectorIdentifier)
            {
                MedicationSelector medSelector = FindByIdAndCast<MedicationSelector>(args, identifier);
                if (medSelector != null)
                {
                    TextBox txt = FindByIdAndCast<TextBox>(args, _AmountTextBoxPrefix + medSelector.Id.Substring(medSelector.Id.Length - 1));
                    if (txt != null)
                    {
                        txt.Enabled = medSelector.HasMedication && medSelector.Enabled;
                        txt.Text = medSelector.HasMedication ? medSelector.Medication.Count.ToString() : _DefaultAmountValue;
                    }
                }
            }
        }

        /// <summary>
        /// Resets all eight amount rows.
        /// </summary>
        private void ResetAmountTextBoxes(IComponentQueryable args)
        {
            foreach (string identifier in _AmountTextBoxIdentifier)
            {
                ResetAmountTextBox(args, identifier);
            }
        }

        /// <summary>
        /// Leaves an emptied row disabled and showing the default amount; a missing box is skipped.
        /// </summary>
        private static void ResetAmountTextBox(IComponentQueryable args, string id)
        {
            TextBox txt = FindByIdAndCast<TextBox>(args, id);
            if (txt != null)
            {
                txt.Enabled = false;
                txt.Text = _DefaultAmountValue;
            }
        }
        /// <summary>
        /// Disables the row's taking-plan box and empties it; a missing box is skipped.
        /// </summary>
        private static void ResetTakingPlanTextBox(IComponentQueryable args, string id)
        {
            TextBox txt = FindByIdAndCast<TextBox>(args, id);
            if (txt != null)
            {
                txt.Enabled = false;
                txt.Text = string.Empty;
            }
        }
        /// <summary>
        /// Hides and unchecks the row's DosVorhJa box; a missing box is skipped.
        /// </summary>
        private static void ResetDosVorhJCheckBox(IComponentQueryable args, string id)
        {
            CheckBox cbx = FindByIdAndCast<CheckBox>(args, id);
            if (cbx != null)
            {
                cbx.Visible = false;
                cbx.Checked = false;
            }
        }
        /// <summary>
        /// Resets rows 1 to 3, the only rows with taking-plan boxes.
        /// </summary>
        private void ResetTakingPlanTextBoxes(IComponentQueryable args)
        {
            foreach (string identifier in _TakingPlanTextboxIdentifier)
            {
                ResetTakingPlanTextBox(args, identifier);
            }
        }
        /// <summary>
        /// Resets rows 1 to 3, the only rows with DosVorhJa boxes.
        /// </summary>
        private void ResetDosVorhJCheckBoxes(IComponentQueryable args)
        {
            foreach (string identifier in _DosVorhCheckBoxIdentifier)
            {
                ResetDosVorhJCheckBox(args, identifier);
            }
        }
        /// <summary>
        /// For Auxiliary and Medication selector types the row's taking plan is shown and enabled
        /// only with medication, and DosVorhJa is visible only with medication; values come from
        /// the Medication. Other selector types hide both and drop them from the printout.
        /// </summary>
        private void EnableSelectorTakingPlanTextBoxesWhenMedicationIsAvailable(IComponentQueryable args)
        {
            foreach (string identifier in _MedicationSelectorIdentifier)
            {
                MedicationSelector medSelector = FindByIdAndCast<MedicationSelector>(args, identifier);
                if (medSelector != null)
                {
                    TextBox txtTakingPlan = FindByIdAndCast<TextBox>(args, _TakingPlanTextBoxPrefix + medSelector.Id.Substring(medSelector.Id.Length - 1));
                    if (txtTakingPlan.IsNotNull())
                    {
                        if (medSelector.SelectorType == MedicationType.Auxiliary || medSelector.SelectorType == MedicationType.Medication)
                        {
                            txtTakingPlan.Visible = true;
                            txtTakingPlan.Enabled = medSelector.HasMedication && medSelector.Enabled;
                            txtTakingPlan.Text = medSelector.HasMedication ? medSelector.Medication.TakingPlan : string.Empty;
                        }
                        else
                        {
                            txtTakingPlan.Visible = false;
                            txtTakingPlan.PrintIt = false;
                        }
                    }
                    CheckBox cbxDosVorhJ = FindByIdAndCast<CheckBox>(args, _DosVorhCheckBoxPrefix + medSelector.Id.Substring(medSelector.Id.Length - 1));
                    if (cbxDosVorhJ.IsNotNull())
                    {
                        if (medSelector.SelectorType == MedicationType.Auxiliary || medSelector.SelectorType == MedicationType.Medication)
                        {
                            cbxDosVorhJ.Visible = medSelector.HasMedication && medSelector.Enabled;
                            cbxDosVorhJ.Checked = medSelector.HasMedication ? medSelector.Medication.DosVorhJ : false;

                        }
                        else
                        {
                            cbxDosVorhJ.Visible = false;
                            cbxDosVorhJ.PrintIt = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For individual-order types the row's combo is shown, printed and enabled only with
        /// medication. A TakingPlan that is not among the combo items becomes "Kein" in both combo
        /// and Medication, e.g. an unlisted free-text plan ends up "Kein"; DosVorhJ is cleared.
        /// Other types hide and unprint the combo.
        /// </summary>
        private void EnableSelectorFrequencyComboBoxesWhenMedicationIsAvailable(IComponentQueryable args)
        {
            foreach (string identifier in _MedicationSelectorIdentifier)
            {
                MedicationSelector medSelector = FindByIdAndCast<MedicationSelector>(args, identifier);
                if (medSelector != null)
                {
                    ComboBox cbFrequency = FindByIdAndCast<ComboBox>(args, _FrequencyComboBoxesPrefix + medSelector.Id.Substring(medSelector.Id.Length - 1));
                    // Read before the null check but only used inside the HasMedication branch.
                    Medication med = medSelector.Medication; 
                    if (cbFrequency.IsNotNull())
                    {
                        if (medSelector.SelectorType == MedicationType.IndividualOrder || medSelector.SelectorType == MedicationType.IndividualOrderFreeText)
                        {
                            cbFrequency.Visible = true;
                            cbFrequency.PrintIt = true;
                            cbFrequency.Enabled = medSelector.HasMedication && medSelector.Enabled;
                            if (medSelector.HasMedication)
                            {
                                cbFrequency.SelectedItem = cbFrequency.Items.Contains(med.TakingPlan) ? med.TakingPlan : _TakingPlanNoValue;
                                med.TakingPlan = cbFrequency.SelectedItem;
                                med.DosVorhJ = false;
                            }
                        }
                        else
                        {
                            cbFrequency.Visible = false;
                            cbFrequency.PrintIt = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// plugin: Printing
        /// </summary>
        /// <param name="args"></param>
        private void OnRecipePrinting(FormEventArgs args)
        {
            // The IK swap runs on every print before any decision below, so a blocked print still
            // leaves the label changed until the before-saving plugin turns it back.
            ReplacePatientIkNumberIfNecessary(args);

            // Only a read-only form outside a suspended handler opens the repeat dialog; while
            // suspended, or for an editable form, a print event goes to the dosage check instead.
            if (IsPluginExecutionSuspended == false && IsFormReadonly(args))
            {
                SuspendPluginExecution();

                // Yes saves the current form without printing it and prints a filled copy, Cancel
                // only blocks printing, Retry lets this form print; any other result leaves the
                // print flags as they are.
                switch (CreateRepeatingRecipe())
                {
                    case DialogResult.Yes:
                        CancelPrintOfActualForm(args);
                        CreateRepeatRecipeAndPrint(args);
                        break;
                    case DialogResult.Cancel:
                        CancelPrintOfActualForm(args);
                        break;
                    case DialogResult.Retry:
                        ResumePrintOfActualForm(args);
                        break;
                }

                ResumePluginExecution();
            }
            else
            {
                // An editable form prints only when every medicament row has a dosage; otherwise
                // printing is blocked and the list is shown.
                string message = VerifyDosageInstruction(args);
                if (!string.IsNullOrEmpty(message))
                {
                    CancelPrintOfActualForm(args);
                    MessageBox.Show(message, "Abbruch", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    ResumePrintOfActualForm(args);
                }
            }
        }

        /// <summary>
        /// Checks rows 1 to 3: a row counts when its selector holds a medicament with a valid PCN
        /// and both the plan box and DosVorhJa box exist, and is missing when the plan is empty and
        /// the box unchecked. Returns header, one display text per missing row and a hint, e.g. two
        /// lines plus one name for row 2; returns null when nothing is missing.
        /// </summary>
        private static string VerifyDosageInstruction(FormEventArgs args)
        {
            StringBuilder sb = new StringBuilder("Bei den folgenden Arzneimitteln fehlen Angaben zur Dosierung:");
            sb.AppendLine();
            bool anyDosageMissing = false;
            for (int i = 0; i < 3; i++)
            {
                MedicationSelector medSelector = args.FindByIdAndCast<MedicationSelector>(_MedicationSelectorIdentifier[i]);
                if (medSelector != null && medSelector.HasMedication && medSelector.Medication.HasValidPcn && medSelector.Medication.IsMedicament)
                {
                    TextBox tb = args.FindByIdAndCast<TextBox>(_TakingPlanTextboxIdentifier[i]);
                    CheckBox dosageChecked = args.FindByIdAndCast<CheckBox>(_DosVorhCheckBoxIdentifier[i]);
                    if (tb != null && dosageChecked != null)
                    {
                        if (string.IsNullOrEmpty(tb.Text) && dosageChecked.Checked == false)
                        {
                            anyDosageMissing = true;
                            sb.AppendLine(medSelector.Medication.DisplayText);
                        }
                    }
                }
            }

            if (anyDosageMissing)
            {
                sb.AppendLine("Bitte ergänzen Sie eine Dosierungsangabe oder setzen Sie einen Haken bei '(Schriftliche) Dosierungsanweisung liegt vor'");
                return sb.ToString();
            }

            return null;
        }

        /// <summary>
        /// Runs on print; the swap only touches the "Kassennummer" label if present.
        /// </summary>
        private static void ReplacePatientIkNumberIfNecessary(FormEventArgs args)
        {
            if (HasToReplacePatientIkNumber(args))
            {
                ChangeHealthInsuranceNumber(args, AlternativeHealthInsuranceNumber);
            }
        }

        /// <summary>
        /// Starts from the contract software functions of patient and cost center, then the Schein
        /// loop may withdraw the result; the final value also requires one of the three BTM keys.
        /// </summary>
        private static bool HasToReplacePatientIkNumber(FormEventArgs args)
        {
            Patient currentPatient = null;
            CostCenterBase currentCostCenter = null;
            IHausarztPlusService hausarztPlusService = null;
            if (args.BindingContext != null)
            {
                currentPatient = args.BindingContext.Get<Patient>();
                currentCostCenter = args.BindingContext.Get<CostCenterBase>();
                hausarztPlusService = args.BindingContext.Get<IHausarztPlusService>();
            }

            // Without patient, cost center and service in the binding context the contract flag
            // stays false and the result is false.
            bool patientHasContract = false;
            if (currentPatient != null && currentCostCenter != null && hausarztPlusService != null)
            {
                // Prüfung anhand SoftwareFunction vom PatientHasContract
                patientHasContract = hausarztPlusService.CheckPatientContractSoftwareFunction(currentPatient, currentCostCenter.ID, DateTime.Today, false, "FORM513");
                // The second software function is consulted only when the first fails; it first
                // counts as a contract, then the Schein loop may withdraw it.
                if (patientHasContract == false && hausarztPlusService.CheckPatientContractSoftwareFunction(currentPatient, currentCostCenter.ID, DateTime.Today, false, "FORM907"))
                {
                    patientHasContract = true;
                    if (args.BindingContext != null)
                    {
                        IScheinManagementService scheinManagementService = args.BindingContext.Get<IScheinManagementService>();
                        if (scheinManagementService != null)
                        {
                            // The date comes from DateTime.Parse of the label text in the current
                            // culture, which throws on text it cannot parse; without the label it
                            // is the picker's date or today.
                            DateTime freezeDate = DateTime.MinValue;

                            Label lblDateOfCreation = args.FindByIdAndCast<Label>(_CreationDateLabelIdentifier);
                            DateTimePicker dtpDateOfCreation;
                            if (lblDateOfCreation != null)
                            {
                                freezeDate = DateTime.Parse(lblDateOfCreation.Text);
                            }
                            else
                            {
                                dtpDateOfCreation = args.FindByIdAndCast<DateTimePicker>(_CreationDateLabelIdentifier);
                                freezeDate = dtpDateOfCreation != null && dtpDateOfCreation.SelectedDate.HasValue ? dtpDateOfCreation.SelectedDate.Value : DateTime.Today;
                            }
                            if (freezeDate > DateTime.MinValue)
                            {
                                // Scheine are loaded with full data; only IvSchein entries whose
                                // contract has the software function for this cost center at that
                                // date are examined.
                                List<Schein> currentSchein = scheinManagementService.GetScheineByPatientID(currentPatient.PatientID, false, ScheinDataToLoad.Gesamtdaten);
                                if (currentSchein != null)
                                {
                                    foreach (Schein scheinIterator in currentSchein)
                                    {
                                        if (scheinIterator is IvSchein)
                                        {
                                            IvSchein ivSchein = scheinIterator as IvSchein;

                                            if (World.Instance.IntegratedCareContracts.hasContractSoftwareFunction(currentCostCenter.ID, ivSchein.PatientParticipation.IdentifyingContractName, freezeDate, "FORM907") == true)
                                            {
                                                // Lege den Betrachtungszeitraum fest
                                                if (freezeDate >= ivSchein.PatientParticipation.ParticipationFrom.Value)
                                                {
                                                    // The period ends at the stored participation end
                                                    // when set and not MinValue, otherwise three months
                                                    // after the start minus one day, e.g. a start on the
                                                    // 10th ends on the 9th three months later. A date
                                                    // inside that period withdraws the contract and
                                                    // leaves the loop.
                                                    DateTime? participationEnd = ivSchein.PatientParticipation.ParticipationUntil.HasValue && ivSchein.PatientParticipation.ParticipationUntil.Value != DateTime.MinValue
                                                        ? ivSchein.PatientParticipation.ParticipationUntil
                                                        : ivSchein.PatientParticipation.ParticipationFrom.Value.AddMonths(3).AddDays(-1);
                                                    if (participationEnd.HasValue && freezeDate <= participationEnd.Value)
                                                    {
                                                        patientHasContract = false;
                                                        break;
                                                    }
                                                }

                                                // For the listed contracts, a patient whose state
                                                // was checked and is non-zero but lacks the
                                                // FullParticipant bit loses the contract; unchecked
                                                // or zero states keep it. Once false, no later
                                                // Schein sets it back to true.
                                                if (patientHasContract)
                                                {
                                                    //Special Handling for special Contracts with that ways
                                                    //Don't show IK if Patient does not participate
                                                    switch (ivSchein.PatientParticipation.IdentifyingContractName)
                                                    {
                                                        case "VALRODEX_FA_GASTRO_BW":
                                                        case "VALRODEX_FA_KARDIO_BW":
                                                        case "VALRODEX_FA_NEPHRO_BW":
                                                        case AOKFANPPPBWContractName:
                                                        case "VALRODEX_FA_OC_BW":
                                                        case "VALRODEX_FA_URO_BW":
                                                        case "VALRODEX_FA_PNEUMO_BW":
                                                        {
                                                            if (currentPatient.HzVFAPStateChecked.HasValue)
                                                            {
                                                                if (currentPatient.HzVFAPState > 0)
                                                                {
                                                                    if ((currentPatient.HzVFAPState & (uint)ContractState.FullParticipant) == 0)
                                                                        patientHasContract = false;
                                                                }
                                                            }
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

            // The non-short-circuit & evaluates both sides; the result is true only for
            // BtmRecipe2010, BtmRecipe2013 or BtmRecipe2020 with a contract.
            return IsKvOrBtmRecipe(args) & patientHasContract;
        }


        /// <summary>
        /// Runs before saving and only rewrites the label when it still holds the print-time value.
        /// </summary>
        private static void ReplaceAlternativeIkNumberIfNecessary(FormEventArgs args)
        {
            if (HasToReplaceAlternativeIkNumber(args))
            {
                ChangeHealthInsuranceNumber(args, GetPatientIkNumber(args));
            }
        }

        /// <summary>
        /// Empty for a missing or private patient, a missing card or an empty IK, so the label can
        /// be saved empty.
        /// </summary>
        private static string GetPatientIkNumber(FormEventArgs args)
        {
            Patient currentPatient = null;
            CostCenterBase currentCostCenter = null;

            // muss immer dann geprüft werden wenn die Form aus Formaufrufen stammt, ansonsten gibt es Fehler.
            if (args.BindingContext != null)
            {
                currentPatient = args.BindingContext.Get<Patient>();
                currentCostCenter = args.BindingContext.Get<CostCenterBase>();
            }

            string ikNumber = string.Empty;
            if (currentPatient != null && !currentPatient.IsPrivatePatient)
            {
                KVK result = currentPatient.GetKvk();
                if (result != null)
                {
                    ikNumber = string.IsNullOrEmpty(result.IK) ? string.Empty : result.IK;
                }
            }

            return ikNumber;
        }

        /// <summary>
        /// Exact string equality with the constant; a label holding anything else is left alone.
        /// </summary>
        private static bool HasToReplaceAlternativeIkNumber(FormEventArgs args)
        {
            return IsKvOrBtmRecipe(args) && GetCurrentHealthInsuranceNumber(args).Equals(AlternativeHealthInsuranceNumber);
        }

        /// <summary>
        /// Builds a key from the event's name and valid-from date; only the 2010, 2013 and 2020 BTM
        /// keys match, not BtmRecipe2006 or any non-BTM template.
        /// </summary>
        private static bool IsKvOrBtmRecipe(FormEventArgs args)
        {
            return new FormResolutionKey(args.UniqueName, args.ValidFrom).Equals(BtmRecipe2010)
                || new FormResolutionKey(args.UniqueName, args.ValidFrom).Equals(BtmRecipe2013)
                || new FormResolutionKey(args.UniqueName, args.ValidFrom).Equals(BtmRecipe2020);
        }
        /// <summary>
        /// True when the service exists and returns a response that is not only requested;
        /// BindingContext is dereferenced without a null check.
        /// </summary>
        private static bool PatientParticipateVALRODEXBadenWürttembergHausarztvertragContract(FormEventArgs args)
        {
            IHausarztPlusService hausarztPlusService = args.BindingContext.Get<IHausarztPlusService>();
            if (hausarztPlusService != null)
            {
                PatientParticipationInfoRequest request = CreatePatientParticipationInfoRequest(args);
                PatientParticipationInfoResponse response = hausarztPlusService.GetPatientParticipationInfo(request);
                return response != null && !response.IsOnlyRequested;
            }
            return false;
        }

        /// <summary>
        /// Same test as the method above, built with the other contract request.
        /// </summary>
        private static bool PatientParticipateAOKFANPPPBWContract(FormEventArgs args)
        {
            IHausarztPlusService hausarztPlusService = args.BindingContext.Get<IHausarztPlusService>();
            if (hausarztPlusService != null)
            {
                var request = CreateAOKFANPPPPatientParticipationInfoRequest(args);
                PatientParticipationInfoResponse response = hausarztPlusService.GetPatientParticipationInfo(request);
                return response != null && !response.IsOnlyRequested;
            }
            return false;
        }

        /// <summary>
        /// A form without the "Kassennummer" label is left unchanged.
        /// </summary>
        private static void ChangeHealthInsuranceNumber(FormEventArgs args, string number)
        {
            Label label = FindByIdAndCast<Label>(args, _HealthInsuranceNumberLabelIdentifier);
            if (label != null)
            {
                label.Text = number;
            }
        }

        /// <summary>
        /// An empty string for a missing label makes HasToReplaceAlternativeIkNumber false.
        /// </summary>
        private static string GetCurrentHealthInsuranceNumber(FormEventArgs args)
        {
            Label label = FindByIdAndCast<Label>(args, _HealthInsuranceNumberLabelIdentifier);
            return label == null ? string.Empty : label.Text;
        }

        /// <summary>
        /// Both Get calls are dereferenced directly, so cost center and patient must be in the
        /// binding context.
        /// </summary>
        private static PatientParticipationInfoRequest CreatePatientParticipationInfoRequest(FormEventArgs args)
        {
            PatientParticipationInfoRequest request = new PatientParticipationInfoRequest()
            {
                CostcenterId = args.BindingContext.Get<CostCenterBase>().ID,
                PatientId = args.BindingContext.Get<Patient>().PatientID,
                IdentifiyingName = VALRODEXBadenWürttembergHausarztvertragContractName
            };
            return request;
        }

        /// <summary>
        /// Same request shape as CreatePatientParticipationInfoRequest with the other contract
        /// identifier.
        /// </summary>
        private static PatientParticipationInfoRequest CreateAOKFANPPPPatientParticipationInfoRequest(FormEventArgs args)
        {
            PatientParticipationInfoRequest request = new PatientParticipationInfoRequest()
            {
                CostcenterId = args.BindingContext.Get<CostCenterBase>().ID,
                PatientId = args.BindingContext.Get<Patient>().PatientID,
                IdentifiyingName = AOKFANPPPBWContractName
            };
            return request;
        }

        /// <summary>
        /// Acts only on a tracked instance that is still alive; clearing PreventFromPrint lets this
        /// form print.
        /// </summary>
        private void ResumePrintOfActualForm(FormEventArgs args)
        {
            if (IsTrackedInstanceAlive(args.InstanceId))
            {
                FindTrackedInstance(args.InstanceId).PreventFromPrint = false;
            }
        }

        /// <summary>
        /// The dialog is disposed by the using block after ShowDialog returns; only its result is
        /// kept.
        /// </summary>
        private static DialogResult CreateRepeatingRecipe()
        {
            DialogResult result;
            using (RepeatOrCopyFormDialog lannetor = new RepeatOrCopyFormDialog())
            {
                result = lannetor.ShowDialog();
            }
            return result;
        }

        /// <summary>
        /// The key comes from the current form's Document element, so the copy uses the same
        /// template version; it is filled before the null check and printed only if created.
        /// </summary>
        private void CreateRepeatRecipeAndPrint(IComponentQueryable args)
        {
            IClientForm repeatingRecipe = CreateForm(GetFormResolutionKeyOfCurrentRecipe(args));
            FillFormWithCurrentData(repeatingRecipe, args);
            if (repeatingRecipe != null)
            {
                repeatingRecipe.TryPrint();
            }
        }

        /// <summary>
        /// Marks the tracked instance to be saved but not printed; an instance no longer alive is
        /// left untouched.
        /// </summary>
        private void CancelPrintOfActualForm(FormEventArgs args)
        {
            if (IsTrackedInstanceAlive(args.InstanceId))
            {
                FindTrackedInstance(args.InstanceId).PreventFromPrintButSave = true;
            }
        }

        /// <summary>
        /// Copies row and header values from the current form to the new one. Each copy is guarded
        /// by the new form having the element and assumes the current form has the matching one;
        /// the serum, row and taking-plan copies check the current form instead. The auxiliaries
        /// radio decides whether frequency combos or taking plans are copied.
        /// </summary>
        private void FillFormWithCurrentData(IClientForm newRecipe, IComponentQueryable currentRecipe)
        {
            RadioButton rb = FindByIdAndCast<RadioButton>(newRecipe, _AuxiliariesRadioButtonIdentifier);
            if (rb != null)
            {
                rb.Checked = FindByIdAndCast<RadioButton>(currentRecipe, _AuxiliariesRadioButtonIdentifier).Checked;
                if (rb.Checked)
                {
                    // The three frequency combos are made visible and printable on the copy and
                    // get the current selections.
                    foreach (string key in _FrequencyComboBoxesIdentifier)
                    {
                        ComboBox currentFrequency = FindByIdAndCast<ComboBox>(currentRecipe, key);
                        ComboBox newFrequency = FindByIdAndCast<ComboBox>(newRecipe, key);
                        newFrequency.Visible = true;
                        newFrequency.PrintIt = true;
                        newFrequency.SelectedItem = currentFrequency.SelectedItem;
                    }
                }
                else
                {
                    // Taking plans and DosVorhJa boxes keep their text, checked state and
                    // visibility so the copy prints like the original.
                    foreach (string key in _TakingPlanTextboxIdentifier)
                    {
                        TextBox currentTakingPlan = FindByIdAndCast<TextBox>(currentRecipe, key);
                        if (currentTakingPlan != null)
                        {
                            TextBox newTakingPlan = FindByIdAndCast<TextBox>(newRecipe, key);
                            newTakingPlan.Text = currentTakingPlan.Text;
                            newTakingPlan.Visible = currentTakingPlan.Visible;
                        }
                    }

                    foreach (string key in _DosVorhCheckBoxIdentifier)
                    {
                        CheckBox currentDosVorhJ = FindByIdAndCast<CheckBox>(currentRecipe, key);
                        if (currentDosVorhJ != null)
                        {
                            CheckBox newDosVorhJ = FindByIdAndCast<CheckBox>(newRecipe, key);
                            newDosVorhJ.Checked = currentDosVorhJ.Checked;
                            newDosVorhJ.Visible = currentDosVorhJ.Visible;
                        }
                    }
                }
            }

            // Here the guard checks the current form, while the new form's radio is assumed to
            // exist.
            rb = FindByIdAndCast<RadioButton>(currentRecipe, _SerumRadioButtonIdentifier);
            if (rb != null)
            {
                FindByIdAndCast<RadioButton>(newRecipe, _SerumRadioButtonIdentifier).Checked = rb.Checked;
            }

            foreach (string key in _AmountTextBoxIdentifier)
            {
                TextBox currentAmount = FindByIdAndCast<TextBox>(currentRecipe, key);
                if (currentAmount != null)
                {
                    FindByIdAndCast<TextBox>(newRecipe, key).Text = currentAmount.Text;
                }
            }

            // Selector Medication objects are assigned across with visibility and print flags, so
            // the hidden selectors of dispensing mode stay hidden on the copy.
            foreach (string key in _MedicationSelectorIdentifier)
            {
                MedicationSelector newMedSelector = FindByIdAndCast<MedicationSelector>(newRecipe, key);
                MedicationSelector currentMedSelector = FindByIdAndCast<MedicationSelector>(currentRecipe, key);
                if (newMedSelector != null && currentMedSelector != null)
                {
                    newMedSelector.Medication = currentMedSelector.Medication;
                    newMedSelector.Visible = currentMedSelector.Visible;
                    newMedSelector.PrintIt = currentMedSelector.PrintIt;
                }
            }

            foreach (string key in _AutIdemIdentifier)
            {
                CheckBox newAutIdem = FindByIdAndCast<CheckBox>(newRecipe, key);
                if (newAutIdem != null)
                {
                    newAutIdem.Checked = FindByIdAndCast<CheckBox>(currentRecipe, key).Checked;
                }
            }

            rb = FindByIdAndCast<RadioButton>(newRecipe, _AccidentAtWorkRadioButtonIdentifier);
            if (rb != null)
            {
                rb.Checked = FindByIdAndCast<RadioButton>(currentRecipe, _AccidentAtWorkRadioButtonIdentifier).Checked;
            }

            rb = FindByIdAndCast<RadioButton>(newRecipe, _AccidentRadioButtonIdentifier);
            if (rb != null)
            {
                rb.Checked = FindByIdAndCast<RadioButton>(currentRecipe, _AccidentRadioButtonIdentifier).Checked;
            }

            rb = FindByIdAndCast<RadioButton>(newRecipe, _BedarfRadioButtonIdentifer);
            if (rb != null)
            {
                rb.Checked = FindByIdAndCast<RadioButton>(currentRecipe, _BedarfRadioButtonIdentifer).Checked;
            }

            TextBox tb = FindByIdAndCast<TextBox>(newRecipe, _CompanyOfAccidentTextboxIdentifier);
            if (tb != null)
            {
                tb.Text = FindByIdAndCast<TextBox>(currentRecipe, _CompanyOfAccidentTextboxIdentifier).Text;
            }

            DateTimePicker dp = FindByIdAndCast<DateTimePicker>(newRecipe, _DayOfAccidentDateTimePickerIdentifier);
            if (dp != null)
            {
                dp.SelectedDate = FindByIdAndCast<DateTimePicker>(currentRecipe, _DayOfAccidentDateTimePickerIdentifier).SelectedDate;
            }

            // The dispensing text keeps its visibility and print flag, so a dispensing-mode form
            // copies as dispensing mode.
            tb = FindByIdAndCast<TextBox>(newRecipe, _DispensingTextBoxIdentifier);
            if (tb != null)
            {
                TextBox dispensingTextBox = FindByIdAndCast<TextBox>(currentRecipe, _DispensingTextBoxIdentifier);
                tb.Text = dispensingTextBox.Text;
                tb.Visible = dispensingTextBox.Visible;
                tb.PrintIt = dispensingTextBox.PrintIt;
            }

            // The insurer text box and label share one id; each is copied through its own cast
            // type.
            tb = FindByIdAndCast<TextBox>(newRecipe, _UnfallversicherungsTraegerTextBoxIdentifer);
            if (tb != null)
            {
                tb.Text = FindByIdAndCast<TextBox>(currentRecipe, _UnfallversicherungsTraegerTextBoxIdentifer).Text;
            }

            Label lb = FindByIdAndCast<Label>(newRecipe, _UnfallversicherungsTraegerBGLabelIdentifer);
            if (lb != null)
            {
                lb.Text = FindByIdAndCast<Label>(currentRecipe, _UnfallversicherungsTraegerBGLabelIdentifer).Text;
            }
   
            CheckBox cb = FindByIdAndCast<CheckBox>(newRecipe, _BegrPflichtCheckBoxIdentifer);
            if (cb != null)
            {
                cb.Checked = FindByIdAndCast<CheckBox>(currentRecipe, _BegrPflichtCheckBoxIdentifer).Checked;
            }

            cb = FindByIdAndCast<CheckBox>(newRecipe, _NoctuCheckBoxIdentifer);
            if (cb != null)
            {
                cb.Checked = FindByIdAndCast<CheckBox>(currentRecipe, _NoctuCheckBoxIdentifer).Checked;
            }

            cb = FindByIdAndCast<CheckBox>(newRecipe, _SonstigesCheckBoxButtonIdentifer);
            if (cb != null)
            {
                cb.Checked = FindByIdAndCast<CheckBox>(currentRecipe, _SonstigesCheckBoxButtonIdentifer).Checked;
            }
        }

        /// <summary>
        /// Returns null when the form has no Document element.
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

        /// <summary>
        /// Creates the form through the factory service from the key's unique name and valid-from
        /// date.
        /// </summary>
        private static IClientForm CreateForm(FormResolutionKey key)
        {
            IFormFactoryService formFactoryService = ServiceManager.GetService<IFormFactoryService>();
            return
                formFactoryService.CreateForm(
                    From.TemplateIdentifiedBy(key.UniqueName, key.ValidFrom).WhenSavedCreatesPhrEntry());
        }

        /// <summary>
        /// plugin: State changed of medication selector
        /// </summary>
        /// <param name="args"></param>
        private void OnMedicationSelectorChange(ValueUpdateArgs<Medication> args)
        {
            // Order matters: auxiliary rows are cleared before the value is applied, the value is
            // applied with notifications suspended to avoid re-entry, and later steps read the
            // applied Medication. Visibility of plans and combos follows IsAuxiliaries of the new
            // value.
            if (!IsPluginExecutionSuspended)
            {
                SuspendPluginExecution();
                ClearAllAuxiliariesIfNecessary(args);
                DeactivateAuxiliariesRadioButton(args);
                ApplyMedicationOnSelector(args);
                ChangeCkeckedStateOfTheSerumRadioButton(args);
                UpdateAutIdemIfNecessary(args);
                UpdateAmountIfNecessary(args);
                ChangeVisibleStateOfAllTakingPlanTextboxes(args, !IsAuxiliaries(args));
                ChangeVisibleStateOfAllFrequencyComboBoxes(args, IsAuxiliaries(args));
                UpdateCorrespondingTakingPlanOrFrequency(args);
                CheckedAuxiliaryRadioButtonIfNeccessary(args);
                ResumePluginExecution();
            }
        }

        /// <summary>
        /// Runs last, so a new auxiliary medication re-checks the radio even if
        /// DeactivateAuxiliariesRadioButton unchecked it earlier.
        /// </summary>
        private static void CheckedAuxiliaryRadioButtonIfNeccessary(ValueUpdateArgs<Medication> args)
        {
            RadioButton radioButton = FindByIdAndCast<RadioButton>(args, _AuxiliariesRadioButtonIdentifier);
            if (radioButton.IsNotNull() && args.NewValue.IsNotNull() && args.NewValue.IsAuxilliary)
            {
                radioButton.Checked = true;
            }
        }

        /// <summary>
        /// The serum radio is looked up and checked without a null test whenever the new medication
        /// is a serum.
        /// </summary>
        private static void ChangeCkeckedStateOfTheSerumRadioButton(ValueUpdateArgs<Medication> args)
        {
            if (args.NewValue.IsNotNull() && args.NewValue.IsSerum)
            {
                RadioButton rbSerum = FindByIdAndCast<RadioButton>(args, _SerumRadioButtonIdentifier);
                rbSerum.Checked = true;
            }
        }

        /// <summary>
        /// Regular medication updates the taking plan and DosVorhJa box; individual orders update
        /// the frequency combo.
        /// </summary>
        private static void UpdateCorrespondingTakingPlanOrFrequency(ValueUpdateArgs<Medication> args)
        {
            if (IsAuxiliaries(args) == false)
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
        /// Decides from the new medication's type when both exist, otherwise from the selector
        /// type; individual order or its free-text form counts. Clearing a selector (NewValue null)
        /// in IndividualOrder mode therefore still returns true.
        /// </summary>
        private static bool IsAuxiliaries(ValueUpdateArgs<Medication> args)
        {
            MedicationSelector medicationSelector = args.Source as MedicationSelector;
            Medication medication = args.NewValue;
            if (medication != null && medicationSelector != null)
            {
                return medication.Type == MedicationType.IndividualOrder ||
                       medication.Type == MedicationType.IndividualOrderFreeText;
            }

            if (medicationSelector != null)
            {
                return medicationSelector.SelectorType == MedicationType.IndividualOrder || medicationSelector.SelectorType == MedicationType.IndividualOrderFreeText;
            }

            return false;
        }

        /// <summary>
        /// Runs only when the new value has a valid PCN. Every selector in auxiliaries or
        /// auxiliaries free-text mode is emptied and its row's amount, plan and DosVorhJa reset;
        /// counter follows the identifier order 1 to 8.
        /// </summary>
        private void ClearAllAuxiliariesIfNecessary(ValueUpdateArgs<Medication> args)
        {
            int counter = 1;
            foreach (string identifier in _MedicationSelectorIdentifier)
            {
                MedicationSelector medicationSelector = FindByIdAndCast<MedicationSelector>(args, identifier);
                if (medicationSelector != null && args.NewValue != null && args.NewValue.HasValidPcn)
                {
                    if (medicationSelector.IsInAuxiliariesMode() || medicationSelector.IsInAuxiliariesFreetextMode())
                    {
                        medicationSelector.Medication = Medication.Empty;
                        ResetAmountTextBox(args, _AmountTextBoxPrefix + counter);
                        ResetTakingPlanTextBox(args, _TakingPlanTextBoxPrefix + counter);
                        ResetDosVorhJCheckBox(args, _DosVorhCheckBoxPrefix + counter);
                    }
                }

                counter++;
            }
        }

        /// <summary>
        /// Notifications are suspended so setting the value does not raise the selector's own
        /// change again.
        /// </summary>
        private static void ApplyMedicationOnSelector(ValueUpdateArgs<Medication> args)
        {
            MedicationSelector medicationSelector = args.Source as MedicationSelector;
            if (medicationSelector != null)
            {
                medicationSelector.SuspendNotifications();
                medicationSelector.Medication = args.NewValue;
                medicationSelector.ResumeNotifications();
            }
        }

        /// <summary>
        /// A new medication with a valid PCN unchecks a checked auxiliaries radio.
        /// </summary>
        private static void DeactivateAuxiliariesRadioButton(ValueUpdateArgs<Medication> args)
        {
            RadioButton rb = FindByIdAndCast<RadioButton>(args, _AuxiliariesRadioButtonIdentifier);
            if (rb != null && rb.Checked && args.NewValue != null && args.NewValue.HasValidPcn)
            {
                rb.Checked = false;
            }
        }

        /// <summary>
        /// An unchecked box takes the Medication's flag; the box state is then copied back, so a
        /// checked box wins: box checked and AutIdem false leaves AutIdem true.
        /// </summary>
        private static void UpdateAutIdemIfNecessary(ValueArgs<Medication> args)
        {
            MedicationSelector medicationSelector = args.Source as MedicationSelector;
            CheckBox cb = FindByIdAndCast<CheckBox>(args, _AutIdemCheckBoxPrefix + medicationSelector.Id.Substring(medicationSelector.Id.Length - 1));
            if (cb != null)
            {
                if (cb.Checked == false)
                {
                    cb.Checked = medicationSelector.HasMedication ? medicationSelector.Medication.AutIdem : false;
                }

                if (medicationSelector.HasMedication)
                {
                    medicationSelector.Medication.AutIdem = cb.Checked;
                }
            }
        }

        /// <summary>
        /// A row with medication shows its Count and is enabled only if the selector is enabled; an
        /// empty row shows "1" and is disabled.
        /// </summary>
        private static void UpdateAmountIfNecessary(ValueArgs<Medication> args)
        {
            MedicationSelector medicationSelector = args.Source as MedicationSelector;
            Medication medication = medicationSelector.Medication;
            TextBox tb = FindByIdAndCast<TextBox>(args, _AmountTextBoxPrefix + medicationSelector.Id.Substring(medicationSelector.Id.Length - 1));
            if (tb != null)
            {
                tb.Enabled = medicationSelector.HasMedication && medicationSelector.Enabled;
                tb.Text = medicationSelector.HasMedication ? Convert.ToString(medication.Count) : _DefaultAmountValue;
            }
        }
        /// <summary>
        /// Shows the Medication's plan with medication; an empty row gets empty, disabled text.
        /// </summary>
        private static void UpdateTakingPlanTextBox(ValueArgs<Medication> args)
        {
            MedicationSelector medSelector = args.Source as MedicationSelector;
            TextBox tb = FindByIdAndCast<TextBox>(args, _TakingPlanTextBoxPrefix + medSelector.Id.Substring(medSelector.Id.Length - 1));
            Medication med = medSelector.Medication;
            if (tb != null)
            {
                tb.Enabled = medSelector.HasMedication && medSelector.Enabled;
                tb.Text = medSelector.HasMedication ? med.TakingPlan : string.Empty;
            }
        }
        /// <summary>
        /// Visible only with medication on an enabled selector; checked state comes from the
        /// Medication.
        /// </summary>
        private static void UpdateDosVorhJCheckBox(ValueArgs<Medication> args)
        {
            MedicationSelector medSelector = args.Source as MedicationSelector;
            CheckBox cbx = FindByIdAndCast<CheckBox>(args, _DosVorhCheckBoxPrefix + medSelector.Id.Substring(medSelector.Id.Length - 1));
            Medication med = medSelector.Medication;
            if (cbx != null)
            {
                cbx.Visible = medSelector.HasMedication && medSelector.Enabled;
                cbx.Checked = medSelector.HasMedication ? med.DosVorhJ : false;
            }
        }

        /// <summary>
        /// An empty plan becomes "Kein" on the Medication without changing the combo selection;
        /// otherwise the combo selects the plan.
        /// </summary>
        private static void UpdateFrequencyComboBox(ValueArgs<Medication> args)
        {
            MedicationSelector medSelector = args.Source as MedicationSelector;
            ComboBox cb = FindByIdAndCast<ComboBox>(args, _FrequencyComboBoxesPrefix + medSelector.Id.Substring(medSelector.Id.Length - 1));
            Medication med = medSelector.Medication;
            if (cb != null)
            {
                cb.Enabled = medSelector.HasMedication && medSelector.Enabled;
                if (string.IsNullOrEmpty(med.TakingPlan))
                {
                    med.TakingPlan = _TakingPlanNoValue;
                }
                else
                {
                    cb.SelectedItem = med.TakingPlan;
                }
            }
        }

        /// <summary>
        /// False when the radio is missing.
        /// </summary>
        private static bool IsAccidentAtWorkChecked(IComponentQueryable queryable)
        {
            RadioButton cb = FindByIdAndCast<RadioButton>(queryable, _AccidentAtWorkRadioButtonIdentifier);
            return cb != null && cb.Checked;
        }

        /// <summary>
        /// plugin: State changed
        /// </summary>
        /// <param name="args"></param>
        private void OnAccidentAtWorkRadioButtonChange(ValueUpdateArgs<bool> args)
        {
            // Not gated by suspension, so programmatic changes of the radio run it too. It enables
            // or clears the accident controls, shows the insurer element with its text cleared,
            // hides the WOP label when checked and adjusts the charge radios.
            ChangeEnableStateOfTheAccidentControls(args);
            ChangeVisibleStateOfHealthInsuranceFundElements(args, args.NewValue, true);
            ChangeVisibleStateOfWopLabel(args, args.NewValue);
            ChangeFreeOfChargeRadioButtonValue(args);
        }

        /// <summary>
        /// visible true shows and prints the insurer text box, or the BG label when no text box
        /// exists, and hides the fund label and IK label; false reverses that. clear empties the
        /// insurer box; load passes false to keep saved text. The fund and IK labels are used
        /// without null checks.
        /// </summary>
        private static void ChangeVisibleStateOfHealthInsuranceFundElements(IComponentQueryable queryable, bool visible, bool clear)
        {
            Label lbl = queryable.FindByIdAndCast<Label>(_PurchaserLabelIdentifier);
            TextBox txt = queryable.FindByIdAndCast<TextBox>(_UnfallversicherungsTraegerTextBoxIdentifer);
            Label lbl2 = queryable.FindByIdAndCast<Label>(_UnfallversicherungsTraegerBGLabelIdentifer);
            Label lblIkNumber = queryable.FindByIdAndCast<Label>(_HealthInsuranceNumberLabelIdentifier);
            
            if (clear)
            {
                if (txt != null)
                { 
                    txt.Text = string.Empty;
                }
            }

            if (txt != null)
            {
                txt.Visible = visible;
                txt.PrintIt = visible;
            }
            else if (lbl2 != null)
                {
                    lbl2.Visible = visible;
                    lbl2.PrintIt = visible;
                }
            lbl.Visible = visible == false;
            lbl.PrintIt = visible == false;
            lblIkNumber.Visible = visible == false;
            lblIkNumber.PrintIt = visible == false;
        }

        /// <summary>
        /// Hidden while accident at work is checked; the label is used without a null check.
        /// </summary>
        private static void ChangeVisibleStateOfWopLabel(IComponentQueryable queryable, bool visible)
        {
            Label lbl = FindByIdAndCast<Label>(queryable, _WopLabelIdentifier);
            lbl.Visible = visible == false;
            lbl.PrintIt = visible == false;
        }

        /// <summary>
        /// Checking accident at work forces "frei"; clearing it re-checks "pflicht" only when the
        /// load backup shows "frei" was not checked.
        /// </summary>
        private void ChangeFreeOfChargeRadioButtonValue(ValueUpdateArgs<bool> args)
        {
            RadioButton rbFreeOfCharge = FindByIdAndCast<RadioButton>(args, _FreeOfChargeRadioButtonIdentifier);
            RadioButton rbNotFreeOfCharge = FindByIdAndCast<RadioButton>(args, _NotFreeOfChargeRadioButtonIdentifier);
            if (args.NewValue)
            {
                rbFreeOfCharge.Checked = true;
            }
            else
            {
                if (_FreeOfChargeBackup == false)
                {
                    rbNotFreeOfCharge.Checked = true;
                }
            }
        }

        /// <summary>
        /// plugin: State changed of autIdem checkbox
        /// </summary>
        /// <param name="args"></param>
        private static void OnAutIdemCheckboxChange(ValueUpdateArgs<bool> args)
        {
            // Maps "autIdem2" to "medSel2"; the flag is stored only when the row holds medication.
            CheckBox cb = args.Source as CheckBox;
            if (cb != null)
            {
                MedicationSelector medSelector = FindByIdAndCast<MedicationSelector>(args, _MedSelectorPrefix + cb.Id.Substring(cb.Id.Length - 1));
                if (medSelector != null)
                {
                    if (medSelector.HasMedication)
                    {
                        medSelector.Medication.AutIdem = args.NewValue;
                    }
                }
            }
        }

        /// <summary>
        /// plugin: State changed of takingPlan textbox
        /// </summary>
        /// <param name="args"></param>
        private static void OnTakingPlanTextboxChange(ValueUpdateArgs<string> args)
        {
            // Forwards to UpdateTakingPlanOfCorrespondingMedicationSelector.
            UpdateTakingPlanOfCorrespondingMedicationSelector(args);
        }

        /// <summary>
        /// plugin: State changed of dosVorhJ checkbox
        /// </summary>
        /// <param name="args"></param>
        private static void OnDosVorhJCheckboxChange(ValueUpdateArgs<bool> args)
        {
            // Forwards to UpdateDosVorhJOfCorrespondingMedicationSelector.
            UpdateDosVorhJOfCorrespondingMedicationSelector(args);
        }

        /// <summary>
        /// Skipped while _SetByPrg is set, i.e. when the DosVorhJa handler wrote the text. Typed
        /// text goes into the Medication and the row's DosVorhJa box is unchecked under _SetByPrg,
        /// so the check box handler skips that change.
        /// </summary>
        private static void UpdateTakingPlanOfCorrespondingMedicationSelector(ValueUpdateArgs<string> args)
        {
            if (_SetByPrg == false)
            {
                TextBox tb = args.Source as TextBox;
                MedicationSelector medicationSelector = FindByIdAndCast<MedicationSelector>(args, _MedSelectorPrefix + tb.Id.Substring(tb.Id.Length - 1));
                if (medicationSelector != null && medicationSelector.HasMedication)
                {
                    medicationSelector.Medication.TakingPlan = args.NewValue;
                }

                CheckBox dosVorhJCheckbox = FindByIdAndCast<CheckBox>(args, _DosVorhCheckBoxPrefix + tb.Id.Substring(tb.Id.Length - 1));
                if (dosVorhJCheckbox != null)
                {
                    _SetByPrg = true;
                    dosVorhJCheckbox.Checked = false;
                    _SetByPrg = false;
                }
            }
        }

        /// <summary>
        /// The text box gets a fixed marker when args.Value, the value before the change, was
        /// false, otherwise empty text; it stays disabled while the box is checked. The Medication
        /// takes the new flag and an empty plan.
        /// </summary>
        private static void UpdateDosVorhJOfCorrespondingMedicationSelector(ValueUpdateArgs<bool> args)
        {
            if (_SetByPrg == false)
            {
                CheckBox cbx = args.Source as CheckBox;
                TextBox tbox = FindByIdAndCast<TextBox>(args, _TakingPlanTextBoxPrefix + cbx.Id.Substring(cbx.Id.Length - 1));
                MedicationSelector medicationSelector = FindByIdAndCast<MedicationSelector>(args, _MedSelectorPrefix + cbx.Id.Substring(cbx.Id.Length - 1));
                if (tbox != null)
                {
                    _SetByPrg = true;
                    if (args.Value == false)
                    {
                        tbox.Text = ">>Dj<<";
                    }
                    else
                    {
                        tbox.Text = string.Empty;
                    }
                    tbox.Enabled = !args.NewValue;
                    _SetByPrg = false;
                }
                if (medicationSelector != null && medicationSelector.HasMedication)
                {
                    medicationSelector.Medication.DosVorhJ = args.NewValue;
                    medicationSelector.Medication.TakingPlan = string.Empty;
                }
            }
        }

        /// <summary>
        /// plugin: State changed of frequency combo box
        /// </summary>
        /// <param name="args"></param>
        private static void OnFrequencyComboBoxChange(ValueUpdateArgs<string> args)
        {
            // Forwards to UpdateFrequencyOfCorrespondingMedicationSelector.
            UpdateFrequencyOfCorrespondingMedicationSelector(args);
        }

        /// <summary>
        /// Copies the combo selection into the row's Medication plan; not gated by suspension or
        /// _SetByPrg.
        /// </summary>
        private static void UpdateFrequencyOfCorrespondingMedicationSelector(ValueUpdateArgs<string> args)
        {
            ComboBox cb = args.Source as ComboBox;
            MedicationSelector medicationSelector = FindByIdAndCast<MedicationSelector>(args, _MedSelectorPrefix + cb.Id.Substring(cb.Id.Length - 1));
            if (medicationSelector != null && medicationSelector.HasMedication)
            {
                medicationSelector.Medication.TakingPlan = args.NewValue;
            }
        }

        /// <summary>
        /// plugin: Load
        /// </summary>
        /// <param name="args"></param>
        private void AddChangeRecipeMedicationTypeButton(FormEventArgs args)
        {
            // Uses the first Part found and inserts the button at Count - 2, two places before the
            // end, so a Part with fewer than two elements cannot take it. The caption reflects
            // dispensing visibility at this moment.
            Part part = args.FindAndCast<Part>(x =>x is Part);
            TextBox txt = FindByIdAndCast<TextBox>(args, _DispensingTextBoxIdentifier);
            if (part != null)
            {
                Button button = CreateChangeRecipeMedicationTypeButton();
                button.Text = ((txt != null) && (txt.Visible)) ? (SR.RecipePluginSet_CreateMedicationButtonText) : (SR.RecipePluginSet_CreatePrescriptionButtonText);
                button.AddPlugin(FormElementPluginPoints.MouseClick.ToString(), new LamdaPlugin<MouseArgs>(OnChangeRecipeMedicationType));
                part.Insert(part.Count - 2, button);
            }
        }

        /// <summary>
        /// Fixed position and size; PrintIt false keeps it off the printout, and BeginInit/EndInit
        /// bracket the property setup.
        /// </summary>
        private static Button CreateChangeRecipeMedicationTypeButton()
        {
            Button changeRecipeMedicationTypeButton = new Button(_ChangeRecipetypeButtonIdentifier);
            changeRecipeMedicationTypeButton.BeginInit();
            changeRecipeMedicationTypeButton.Text = SR.RecipePluginSet_CreatePrescriptionButtonText;
            changeRecipeMedicationTypeButton.Location = new Point(436, 354);
            changeRecipeMedicationTypeButton.Size = new Size(120, 26);
            changeRecipeMedicationTypeButton.PrintIt = false;
            changeRecipeMedicationTypeButton.EndInit();
            return changeRecipeMedicationTypeButton;
        }

        /// <summary>
        /// plugin: Button Mouse Click
        /// </summary>
        /// <param name="args"></param>
        private void OnChangeRecipeMedicationType(MouseArgs args)
        {
            // Switches between medication rows and the free-text dispensing box; if the user
            // declines, nothing changes. After clearing rows, selectors and the dispensing box are
            // toggled together, then amount and plan visibility follow the new dispensing state
            // while combos and DosVorhJa boxes are hidden.
            if (IsPluginExecutionSuspended == false)
            {
                SuspendPluginExecution();
                if (AskUserToAbolishData(args))
                {
                    ClearAllMedicationSelectors(args);
                    ResetTakingPlanTextBoxes(args);
                    ResetDosVorhJCheckBoxes(args);
                    ResetAmountTextBoxes(args);
                    ChangeVisibleStateOfAllMedicationSelectors(args);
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
        /// Enabled only while the dispensing box is hidden; disabling also unchecks it.
        /// </summary>
        private static void ChangeEnableStateOfTheSerumRadioButton(IComponentQueryable args)
        {
            TextBox tb = FindByIdAndCast<TextBox>(args, _DispensingTextBoxIdentifier);
            RadioButton rb = FindByIdAndCast<RadioButton>(args, _SerumRadioButtonIdentifier);
            if (tb != null && rb != null)
            {
                rb.Enabled = tb.Visible == false;
                if (rb.Enabled == false)
                {
                    rb.Checked = false;
                }
            }
        }

        /// <summary>
        /// Same rule as the serum radio: disabled and unchecked in dispensing mode.
        /// </summary>
        private static void ChangeEnableStateOfTheAuxiliariesRadioButton(IComponentQueryable args)
        {
            TextBox tb = FindByIdAndCast<TextBox>(args, _DispensingTextBoxIdentifier);
            RadioButton rb = FindByIdAndCast<RadioButton>(args, _AuxiliariesRadioButtonIdentifier);
            if (tb != null && rb != null)
            {
                rb.Enabled = tb.Visible == false;
                if (rb.Enabled == false)
                {
                    rb.Checked = false;
                }
            }
        }

        /// <summary>
        /// Toggles between the two captions, keeping the button text in step with the mode.
        /// </summary>
        private static void ChangeTextOfTheRecipeMedicationTypeButton(IComponentQueryable args)
        {
            Button button = FindByIdAndCast<Button>(args, _ChangeRecipetypeButtonIdentifier);
            if (button != null)
            {
                button.Text = button.Text.Equals(SR.RecipePluginSet_CreatePrescriptionButtonText) ? SR.RecipePluginSet_CreateMedicationButtonText : SR.RecipePluginSet_CreatePrescriptionButtonText;
            }
        }

        /// <summary>
        /// Toggles visibility; hiding also empties the text so a hidden box carries no text into
        /// saving or printing.
        /// </summary>
        private static void ChangeVisibleStateOfTheDispensingTextBox(IComponentQueryable args)
        {
            TextBox tb = FindByIdAndCast<TextBox>(args, _DispensingTextBoxIdentifier);
            if (tb != null)
            {
                tb.Visible = !tb.Visible;
                tb.PrintIt = tb.Visible;

                if (tb.Visible == false)
                {
                    tb.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Visible and PrintIt are toggled separately; a visible selector becomes Auxiliary, a
        /// hidden one Prescription.
        /// </summary>
        private void ChangeVisibleStateOfAllMedicationSelectors(IComponentQueryable args)
        {
            foreach (string identifier in _MedicationSelectorIdentifier)
            {
                MedicationSelector medSelector = FindByIdAndCast<MedicationSelector>(args, identifier);
                if (medSelector != null)
                {
                    medSelector.Visible = !medSelector.Visible;
                    medSelector.PrintIt = !medSelector.PrintIt;
                    medSelector.SelectorType = medSelector.Visible ? MedicationType.Auxiliary : MedicationType.Prescription;
                }
            }
        }

        /// <summary>
        /// In dispensing mode the aut-idem boxes are disabled and unchecked; a form without the
        /// dispensing box is left alone.
        /// </summary>
        private void ChangeEnabledStateOfAllAutIdemCheckboxes(IComponentQueryable args)
        {
            TextBox dispensingTextBox = FindByIdAndCast<TextBox>(args, _DispensingTextBoxIdentifier);
            foreach (string identifier in _AutIdemIdentifier)
            {
                CheckBox tb = FindByIdAndCast<CheckBox>(args, identifier);
                if (tb != null && dispensingTextBox != null)
                {
                    tb.Enabled = dispensingTextBox.Visible == false;
                    if (tb.Enabled == false)
                    {
                        tb.Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Skipped in dispensing mode. Only checked, enabled boxes set AutIdem to true; unchecked
        /// boxes leave the Medication's flag unchanged.
        /// </summary>
        private static void UpdateAutIdemStateOfAllMedication(IComponentQueryable args)
        {
            TextBox dispensingTextBox = FindByIdAndCast<TextBox>(args, _DispensingTextBoxIdentifier);
            if (dispensingTextBox.IsNotNull() && dispensingTextBox.Visible) return;

            for (int counter = 1; counter < 4; ++counter)
            {
                CheckBox currentAutIdemCheckBox = FindByIdAndCast<CheckBox>(args, _AutIdemCheckBoxPrefix + counter);
                if (currentAutIdemCheckBox != null && currentAutIdemCheckBox.Enabled)
                {
                    if (currentAutIdemCheckBox.Checked)
                    {
                        MedicationSelector medicationSelector = FindByIdAndCast<MedicationSelector>(args, _MedSelectorPrefix + counter);
                        if (medicationSelector != null && medicationSelector.HasMedication)
                        {
                            medicationSelector.Medication.AutIdem = currentAutIdemCheckBox.Checked;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// plugin: State Changed Auxiliaries
        /// Trigger when Checked of aux. changed.
        /// </summary>
        /// <param name="args"></param>
        private void OnAuxiliariesRadioButtonStateChange(ValueUpdateArgs<bool> args)
        {
            // NewValue true asks about medicaments, false about auxiliaries; the Ask methods may
            // flip the radio back, so rbtn.Checked read afterwards sets selector types: checked
            // gives IndividualOrderFreeText, unchecked Auxiliary.
            if (IsPluginExecutionSuspended == false)
            {
                SuspendPluginExecution();
                RadioButton rbtn = FindByIdAndCast<RadioButton>(args, _AuxiliariesRadioButtonIdentifier);
                bool abolish = args.NewValue ? AskUserToAbolishMedications(args) : AskUserToAbolishAuxiliaries(args);
                if (abolish)
                {
                    ClearAllMedicationSelectors(args);
                    ResetAmountTextBoxes(args);
                    ResetTakingPlanTextBoxes(args);
                    ResetDosVorhJCheckBoxes(args);
                    ForceFlyoutSearchWindow(args.NewValue);
                }
                ChangeSelectorTypeOfAllMedicationSelectors(args, rbtn.Checked ? MedicationType.IndividualOrderFreeText : MedicationType.Auxiliary);
                ChangeVisibleStateOfAllTakingPlanTextboxes(args, !rbtn.Checked);
                ChangeVisibleStateOfAllDosVorhJCheckBoxes(args, false);
                ChangeVisibleStateOfAllFrequencyComboBoxes(args, rbtn.Checked);
                EnableSelectorFrequencyComboBoxesWhenMedicationIsAvailable(args);
                EnableSelectorTakingPlanTextBoxesWhenMedicationIsAvailable(args);
                ResumePluginExecution();
            }
        }

        /// <summary>
        /// Sets visibility of rows 1 to 3; PrintIt is left as it is.
        /// </summary>
        private void ChangeVisibleStateOfAllTakingPlanTextboxes(IComponentQueryable queryable, bool visible)
        {
            foreach (string identifier in _TakingPlanTextboxIdentifier)
            {
                TextBox tb = FindByIdAndCast<TextBox>(queryable, identifier);
                if (tb != null)
                {
                    tb.Visible = visible;
                }
            }
        }

        /// <summary>
        /// Sets visibility of rows 1 to 3; checked state and PrintIt are left as they are.
        /// </summary>
        private void ChangeVisibleStateOfAllDosVorhJCheckBoxes(IComponentQueryable queryable, bool visible)
        {
            foreach (string identifier in _DosVorhCheckBoxIdentifier)
            {
                CheckBox tb = FindByIdAndCast<CheckBox>(queryable, identifier);
                if (tb != null)
                {
                    tb.Visible = visible;
                }
            }
        }
        /// <summary>
        /// Only the first three of the eight amount boxes change, without null checks, so the
        /// template must contain menge1 to menge3.
        /// </summary>
        private void ChangeVisibleStateOfAllAmountTextboxes(IComponentQueryable queryable, bool visible)
        {
            FindByIdAndCast<TextBox>(queryable, _AmountTextBoxIdentifier[0]).Visible = visible;
            FindByIdAndCast<TextBox>(queryable, _AmountTextBoxIdentifier[0]).PrintIt = visible;
            FindByIdAndCast<TextBox>(queryable, _AmountTextBoxIdentifier[1]).Visible = visible;
            FindByIdAndCast<TextBox>(queryable, _AmountTextBoxIdentifier[1]).PrintIt = visible;
            FindByIdAndCast<TextBox>(queryable, _AmountTextBoxIdentifier[2]).Visible = visible;
            FindByIdAndCast<TextBox>(queryable, _AmountTextBoxIdentifier[2]).PrintIt = visible;
        }

        /// <summary>
        /// Only the first combo's presence is checked; all three are then used, so a template with
        /// "haufigkeit1" must also have the other two.
        /// </summary>
        private void ChangeVisibleStateOfAllFrequencyComboBoxes(IComponentQueryable queryable, bool visible)
        {
            if (ContainsElement(queryable, _FrequencyComboBoxesIdentifier[0]))
            {
                FindByIdAndCast<ComboBox>(queryable, _FrequencyComboBoxesIdentifier[0]).Visible = visible;
                FindByIdAndCast<ComboBox>(queryable, _FrequencyComboBoxesIdentifier[0]).PrintIt = visible;
                FindByIdAndCast<ComboBox>(queryable, _FrequencyComboBoxesIdentifier[1]).Visible = visible;
                FindByIdAndCast<ComboBox>(queryable, _FrequencyComboBoxesIdentifier[1]).PrintIt = visible;
                FindByIdAndCast<ComboBox>(queryable, _FrequencyComboBoxesIdentifier[2]).Visible = visible;
                FindByIdAndCast<ComboBox>(queryable, _FrequencyComboBoxesIdentifier[2]).PrintIt = visible;
            }
        }

        /// <summary>
        /// Acts on the active form; switching on opens the aid search first, switching off closes
        /// it before reopening the medication search.
        /// </summary>
        private static void ForceFlyoutSearchWindow(bool force)
        {
            Contract.FormInfo actualForm = ServiceManager.GetService<IFormInfoService>().ActiveForm;
            if (actualForm != null)
            {
                if (force)
                {
                    ServiceManager.GetService<IMedicationService>().AddNewSearchWindowToSubView(actualForm.InstanceId, false);
                    ServiceManager.GetService<IAidService>().FlyoutAidSearch(actualForm.InstanceId, true);
                }
                else
                {
                    ServiceManager.GetService<IAidService>().FlyoutAidSearch(actualForm.InstanceId, false);
                    ServiceManager.GetService<IMedicationService>().AddNewSearchWindowToSubView(actualForm.InstanceId, true);
                }
            }
        }

        /// <summary>
        /// False for a form without a dispensing box.
        /// </summary>
        private static bool IsDispensingTextBoxVisisble(IComponentQueryable args)
        {
            TextBox txt = FindByIdAndCast<TextBox>(args, _DispensingTextBoxIdentifier);
            if (txt == null)
            {
                return false;
            }

            return txt.Visible;
        }

        /// <summary>
        /// Sets the same type on every present selector.
        /// </summary>
        private void ChangeSelectorTypeOfAllMedicationSelectors(IComponentQueryable queryable, MedicationType medicationType)
        {
            foreach (string identifier in _MedicationSelectorIdentifier)
            {
                MedicationSelector tb = FindByIdAndCast<MedicationSelector>(queryable, identifier);
                if (tb != null)
                {
                    tb.SelectorType = medicationType;
                }
            }
        }

        /// <summary>
        /// plugin: State Changed - AmountTextBox
        /// </summary>
        /// <param name="args"></param>
        private void OnAmountTextBoxSelectorChange(ValueUpdateArgs<string> args)
        {
            // Suspends so that the text rewrite in ResetAmountTextBoxValueIfNecessary does not
            // re-enter this handler.
            if (IsPluginExecutionSuspended == false)
            {
                SuspendPluginExecution();
                ChangeAmountOfTheCorrespondingMedication(args);
                ResumePluginExecution();
            }
        }

        /// <summary>
        /// Reads the box text after the reset; a positive integer becomes Count, anything else 1,
        /// e.g. "3" → 3, "" → 1.
        /// </summary>
        private static void ChangeAmountOfTheCorrespondingMedication(ValueUpdateArgs<string> args)
        {
            TextBox tb = args.Source as TextBox; /* mengeX TextBox */
            ResetAmountTextBoxValueIfNecessary(args);
            MedicationSelector medicationSelector = FindByIdAndCast<MedicationSelector>(args, _MedSelectorPrefix + tb.Id.Substring(tb.Id.Length - 1));
            if (medicationSelector != null && medicationSelector.HasMedication)
            {
                int amount;
                medicationSelector.Medication.Count = int.TryParse(tb.Text, out amount) && amount > 0 ? amount : 1;
            }
        }

        /// <summary>
        /// Empty input is left alone. A leading "0" reverts to the previous value; integers 1 to 10
        /// stay; others revert, e.g. "05" → previous, "11" → previous, "7" stays, "x" → previous.
        /// </summary>
        private static void ResetAmountTextBoxValueIfNecessary(ValueUpdateArgs<string> args)
        {
            TextBox tb = args.Source as TextBox; /* mengeX TextBox */
            if (tb != null && string.IsNullOrEmpty(args.NewValue) == false)
            {
                if (args.NewValue.StartsWith("0"))
                {
                    tb.Text = args.Value;
                }
                else
                {
                    int val;
                    if (int.TryParse(args.NewValue, out val))
                    {
                        tb.Text = (val > 10) || (val < 1) ? args.Value : args.NewValue;
                    }
                    else
                    {
                        tb.Text = args.Value;
                    }
                }
            }
        }

        /// <summary>
        /// The id compare is case-sensitive; initialize true clears the rows before the placeholder
        /// is set.
        /// </summary>
        private void VOButtonClicked(MouseArgs args)
        {
            // Wir prüfen / initialisieren nur dann falls der Button geklickt worden ist.
            if ((args.Source is Button) && (string.Compare((args.Source as Button).Id, _ButtonErsatzVerordnung, false) == 0))
            {
                bool initializeErsatzVO = true;
                TriggerErsatzVerordnung(initializeErsatzVO, args);
            }
        }

        /// <summary>
        /// Same check for the §27a button, dispatching to TriggerSGBV27a.
        /// </summary>
        private void SGBV27aButtonClicked(MouseArgs args)
        {
            // Wir prüfen / initialisieren nur dann falls der Button geklickt worden ist.
            if ((args.Source is Button) && (string.Compare((args.Source as Button).Id, _ButtonSGBV27a, false) == 0))
            {
                bool initializeErsatzVO = true;
                TriggerSGBV27a(initializeErsatzVO, args);
            }
        }
        /// <summary>
        /// Picks the placeholder text and the status digit written by TriggerErsatzverordnungMain.
        /// </summary>
        enum ErsatzerordnungType
        {
            ErsatzVO,
            SGBV27a
        }
        private void TriggerErsatzVerordnung (bool initializeErsatzVO, IComponentQueryable args)
        {
            TriggerErsatzverordnungMain(initializeErsatzVO, args, ErsatzerordnungType.ErsatzVO);
        }

        private void TriggerSGBV27a(bool initializeErsatzVO, IComponentQueryable args)
        {
            TriggerErsatzverordnungMain(initializeErsatzVO, args, ErsatzerordnungType.SGBV27a);
        }
        /// <summary>
        /// Walks rows 1 to 3. With initialize, each row's medication is set to null and row 1 gets
        /// a placeholder medication and is disabled. Rows 1 and 3 (i != 1) get their plan and
        /// DosVorhJa controls disabled, emptied only with initialize.
        /// </summary>
        private void TriggerErsatzverordnungMain(bool initializeErsatzVO, IComponentQueryable args, ErsatzerordnungType ersatzerordnungType)
        {
            // 'mediSelx' mit Medikamenten ==> Medikamente werden gelöscht + Eintrag in einem Ersatzmedikament
            for (int i = 0; i < 3; i++)
            {
                MedicationSelector medSelector = args.FindByIdAndCast<MedicationSelector>(_MedicationSelectorIdentifier[i]);
                if (medSelector != null)
                {
                    if (initializeErsatzVO)
                    {
                        if (medSelector.HasMedication)
                        {
                            medSelector.Medication = null;
                        }

                        if(i ==0)
                        {
                            string medicationString = ersatzerordnungType == ErsatzerordnungType.ErsatzVO ? _ErsatzVOText: _SGBV27aText ;
                            var newMedication = new Medication()
                            {
                                DisplayText = medicationString
                            };
                            medSelector.Medication = newMedication;
                            medSelector.Enabled = false;
                        }
                    }
                }

                if (i != 1) // not aidmedication
                {
                    TextBox txtBoxEinnahmeplanX = args.FindByIdAndCast<TextBox>(_TakingPlanTextboxIdentifier[i]);
                    if (txtBoxEinnahmeplanX != null)
                    {
                        if (initializeErsatzVO)
                        {
                            txtBoxEinnahmeplanX.Text = null;
                        }
                        txtBoxEinnahmeplanX.Enabled = false;
                    }
                    CheckBox cbxDosVorhJX = args.FindByIdAndCast<CheckBox>(_DosVorhCheckBoxIdentifier[i]);
                    if (cbxDosVorhJX != null)
                    {
                        if (initializeErsatzVO)
                        {
                            cbxDosVorhJX.Checked = false;
                        }

                        cbxDosVorhJX.Enabled = false;
                    }
                }
            }

            // Status "XXXXX1X" (Ersatzverordnung) bzw. "XXXXX2X" (§27a) an der 6. Stelle
            if (initializeErsatzVO)
            {
                // A form without a "Status" label keeps no code.
                Label lblStatus = args.FindByIdAndCast<Label>("Status");
                if (lblStatus != null)
                {
                    // The status code is only rewritten when it has exactly seven characters. The
                    // sixth character (index 5) becomes "1", or "2" for §27a; all others are kept.
                    // For example, "0000000" becomes "0000010". Other lengths are left untouched.
                    if (lblStatus.Text.Length == 7)
                    {
                        lblStatus.Text = lblStatus.Text.Substring(0, 5) + (ersatzerordnungType == ErsatzerordnungType.SGBV27a ? "2" : "1") + lblStatus.Text.Substring(6);
                    }
                }

            }

            // Both buttons are disabled after either action or a load-time restore, so only one of
            // them can be applied per form.
            disableButton(args, _ButtonErsatzVerordnung);
            disableButton(args, _ButtonSGBV27a);
        }

        /// <summary>
        /// A missing button is skipped.
        /// </summary>
        private void disableButton(IComponentQueryable args, string buttonID)
        {
            Button buttonVO = args.FindByIdAndCast<Button>(buttonID);
            if (buttonVO != null)
            {
                buttonVO.Enabled = false;
            }
        }

        /// <summary>
        /// Returns true without asking when no selector holds medication and the dispensing box is
        /// not visible with text; otherwise asks.
        /// </summary>
        private bool AskUserToAbolishData(IComponentQueryable queryable)
        {
            _Service = ServiceManager.GetService<IMessageDialogService>();
            return (!ArePresecriptionsAvailable(queryable) && !IsDispensingAvailable(queryable)) || _Service.YesNo(SR.Caption_Question, SR.RecipePluginSet_AbolishCurrentData, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// Asks only when a medicament exists; otherwise the result stays No and nothing is
        /// cleared.
        /// </summary>
        private bool AskUserToAbolishMedications(IComponentQueryable queryable)
        {
            _Service = ServiceManager.GetService<IMessageDialogService>();
            DialogResult result = DialogResult.No;
            if (AreMedicationsAvailable(queryable))
            {
                result = _Service.YesNo(SR.Caption_Question, SR.RecipePluginSet_AbolishCurrentData, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                {
                    RadioButton rb = FindByIdAndCast<RadioButton>(queryable, _AuxiliariesRadioButtonIdentifier);
                    if (rb.Checked) // User cancelled changing the recipe type, so restore the button
                    {
                        // Adds an interceptor built with (true, 2) on the state-notification point
                        // before unchecking the radio.
                        rb.AddInterceptor(FormElementInterceptorPoints.StateNotification.ToString(), new Interceptor(true, 2));
                        rb.Checked = !rb.Checked;
                    }
                }
            }
            return result == DialogResult.Yes;
        }

        /// <summary>
        /// Asks only when an auxiliary exists; on No an unchecked radio is re-checked, without an
        /// interceptor.
        /// </summary>
        private bool AskUserToAbolishAuxiliaries(IComponentQueryable queryable)
        {
            _Service = ServiceManager.GetService<IMessageDialogService>();
            DialogResult result = DialogResult.No;
            if (AreAuxiliariesAvailable(queryable))
            {
                result = _Service.YesNo(SR.Caption_Question, SR.RecipePluginSet_AbolishCurrentData, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                {
                    RadioButton rb = FindByIdAndCast<RadioButton>(queryable, _AuxiliariesRadioButtonIdentifier);
                    if (rb.Checked == false) // User cancelled changing the recipe type, so restore the button
                    {
                        rb.Checked = !rb.Checked;
                    }
                }
            }
            return result == DialogResult.Yes;
        }

        /// <summary>
        /// Sets Medication.Empty, not null, on every present selector.
        /// </summary>
        private void ClearAllMedicationSelectors(IComponentQueryable queryable)
        {
            foreach (string identifier in _MedicationSelectorIdentifier)
            {
                MedicationSelector medSelector = FindByIdAndCast<MedicationSelector>(queryable, identifier);
                if (medSelector != null)
                {
                    medSelector.Medication = Medication.Empty;
                }
            }
        }

        /// <summary>
        /// True at the first selector holding a medicament.
        /// </summary>
        private bool AreMedicationsAvailable(IComponentQueryable queryable)
        {
            foreach (string identifier in _MedicationSelectorIdentifier)
            {
                MedicationSelector medSelector = FindByIdAndCast<MedicationSelector>(queryable, identifier);
                if (medSelector != null)
                    if (medSelector.HasMedication && medSelector.Medication.IsMedicament)
                        return true;
            }

            return false;
        }

        /// <summary>
        /// True at the first selector holding any medication.
        /// </summary>
        private bool ArePresecriptionsAvailable(IComponentQueryable queryable)
        {
            foreach (string identifier in _MedicationSelectorIdentifier)
            {
                MedicationSelector medSelector = FindByIdAndCast<MedicationSelector>(queryable, identifier);
                if (medSelector != null)
                    if (medSelector.HasMedication)
                        return true;
            }

            return false;
        }

        /// <summary>
        /// True at the first selector holding an auxiliary.
        /// </summary>
        private bool AreAuxiliariesAvailable(IComponentQueryable queryable)
        {
            foreach (string identifier in _MedicationSelectorIdentifier)
            {
                MedicationSelector medSelector = FindByIdAndCast<MedicationSelector>(queryable, identifier);
                if (medSelector != null)
                    if (medSelector.HasMedication && medSelector.Medication.IsAuxilliary)
                        return true;
            }

            return false;
        }

        /// <summary>
        /// True only for a visible dispensing box with text.
        /// </summary>
        private static bool IsDispensingAvailable(IComponentQueryable queryable)
        {
            TextBox txt = FindByIdAndCast<TextBox>(queryable, _DispensingTextBoxIdentifier);
            return txt.IsNotNull() && txt.Visible && !string.IsNullOrEmpty(txt.Text);
        }

        /// <summary>
        /// BindingContext is dereferenced directly. A BG Schein checks the accident radio and
        /// empties the WOP label text.
        /// </summary>
        private void CheckForBGSchein(FormEventArgs args)
        {
            // Lasse den Radiobutton BG/Unfall setzen wenn die Schein BG ist, wegen Absetzbarkeit
            BGSchein bgSchein = args.BindingContext.Get<Schein>() as BGSchein;
            if (bgSchein != null)
            {
                RadioButton cbIsBG = FindByIdAndCast<RadioButton>(args, _AccidentAtWorkRadioButtonIdentifier);
                if (cbIsBG != null)
                {
                    cbIsBG.Checked = true;
                }

                Label tbWOP = FindByIdAndCast<Label>(args, _WopLabelIdentifier);
                if (tbWOP != null)
                {
                    tbWOP.Text = string.Empty;
                }
            }

        }

        /// <summary>
        /// Set at the start of a multi-step handler; pair each call with ResumePluginExecution.
        /// </summary>
        private void SuspendPluginExecution()
        {
            _Suspend = true;
        }

        /// <summary>
        /// Clears the flag regardless of how many suspends came before.
        /// </summary>
        private void ResumePluginExecution()
        {
            _Suspend = false;
        }
        #endregion
    }
}
